/*
 * Pushes the object along world +x while Playing, using GameVariables.getEnemySpeed(1) read every
 * frame so speed changes act at once; outside Playing it stands still.
 */
using UnityEngine;

public class EnemyNew : MonoBehaviour
{
	private float speed;

	private Transform myTransform;

	private Vector3 pos;

	private bool isSet;

	private float x;

	private void Start()
	{
		this.myTransform = transform;
		this.myTransform.localScale = new Vector3(this.myTransform.localScale.x * (1f - GameVariables.getCalculatedScale()), this.myTransform.localScale.y * (1f - GameVariables.getCalculatedScale()), this.myTransform.localScale.z);
		this.speed = GameVariables.getEnemySpeed(1);
		this.pos = new Vector3(0f, 0f, 0f);
	}

	private void OnEnable()
	{
		if (!this.isSet)
		{
			// The first enable comes before Start and stores the start x; later enables snap local
			// x back to it, so a re-shown object starts from the same column.
			this.x = transform.localPosition.x;
			this.isSet = true;
		}
		else
		{
			transform.localPosition = new Vector3(this.x, transform.localPosition.y, transform.localPosition.z);
		}
	}

	private void Update()
	{
		if (GameManager.gameState != GameManager.GameState.Playing)
		{
			this.speed = 0f;
			return;
		}
		this.speed = GameVariables.getEnemySpeed(1);
		this.pos.x = this.speed * Time.deltaTime;
		this.myTransform.position += this.pos;
	}
}
