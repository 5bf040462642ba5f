/*
 * Drifts the object diagonally while Playing, at a speed read each frame from
 * GameVariables.getEnemySpeed(3); Start shrinks it once and each re-enable restores its first
 * local x.
 */
using UnityEngine;

public class EnemyMeteor : MonoBehaviour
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
		this.speed = GameVariables.getEnemySpeed(3);
		this.pos = new Vector3(0f, 0f, 0f);
	}

	private void OnEnable()
	{
		if (!this.isSet)
		{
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
		this.speed = GameVariables.getEnemySpeed(3);
		this.pos.x = -0.5f * this.speed * Time.deltaTime;
		this.pos.y = 0.5f * this.speed * Time.deltaTime;
		// Subtracting pos moves the object by half the speed along +x and -y: speed 2 at deltaTime
		// 0.02 gives pos (-0.02, 0.02), a shift of +0.02 in x and -0.02 in y.
		this.myTransform.position -= this.pos;
	}
}
