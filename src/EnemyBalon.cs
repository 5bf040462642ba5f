/*
 * Moves the object along world +x each frame while the game is Playing, at a speed read anew every
 * frame from GameVariables.getEnemySpeed(2), after shrinking it once in Start.
 */
using UnityEngine;

public class EnemyBalon : MonoBehaviour
{
	private float speed;

	private Transform myTransform;

	private Vector3 pos;

	private bool isSet;

	private float x;

	private void Start()
	{
		this.speed = GameVariables.getEnemySpeed(2);
		this.myTransform = transform;
		this.pos = new Vector3(0f, 0f, 0f);
		this.myTransform.localScale = new Vector3(this.myTransform.localScale.x * (1f - GameVariables.getCalculatedScale()), this.myTransform.localScale.y * (1f - GameVariables.getCalculatedScale()), this.myTransform.localScale.z);
	}

	private void OnEnable()
	{
		if (!this.isSet)
		{
			// OnEnable runs before Start, so the first call records the starting local x; every
			// later enable puts the object back at that x, keeping y and z.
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
		this.speed = GameVariables.getEnemySpeed(2);
		this.pos.x = this.speed * Time.deltaTime;
		this.myTransform.position += this.pos;
	}
}
