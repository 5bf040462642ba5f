/*
 * Flies the object along +x while it bobs between about y -2 and 2.5, halving both speeds while
 * Player.instance.isSlowTimeOn and stopping when the game is not Playing; Start shrinks it once
 * and each re-enable restores the first recorded local x.
 */
using UnityEngine;

public class EnemyHelicopter : MonoBehaviour
{
	private float horSpeed = 1f;

	private float verSpeed = 1.5f;

	private Transform myTransform;

	private Vector3 posX;

	private Vector3 posY;

	private bool isSet;

	private float x;

	private void Start()
	{
		this.myTransform = transform;
		this.myTransform.localScale = new Vector3(this.myTransform.localScale.x * (1f - GameVariables.getCalculatedScale()), this.myTransform.localScale.y * (1f - GameVariables.getCalculatedScale()), this.myTransform.localScale.z);
		this.horSpeed = 1f;
		this.verSpeed = 1.5f;
		this.posX = new Vector3(0f, 0f, 0f);
		this.posY = new Vector3(0f, 0f, 0f);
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
			this.horSpeed = 0f;
			return;
		}
		// The vertical speed is ±0.75 in slow time and ±1.5 otherwise, with the current direction
		// kept.
		float slowVerSpeed = 0f;
		// Only the sign of verSpeed is used here, so the bounce direction survives the recompute
		// below; a verSpeed of 0 would leave vertical motion stopped for good.
		if (this.verSpeed < 0f)
		{
			slowVerSpeed = -0.75f;
		}
		else if (this.verSpeed > 0f)
		{
			slowVerSpeed = 0.75f;
		}
		this.horSpeed = Player.instance.isSlowTimeOn ? 0.5f : 1f;
		this.verSpeed = Player.instance.isSlowTimeOn ? slowVerSpeed : slowVerSpeed * 2f;
		this.posX.x = this.horSpeed * Time.deltaTime;
		this.posY.y = this.verSpeed * Time.deltaTime;
		this.myTransform.position += this.posX;
		this.myTransform.position += this.posY;
		// A flip happens only while moving outward, so the object cannot flip back and forth while
		// still past an edge: at y 2.6 rising, 1.5 becomes -1.5, and next frame -0.75 doubled
		// stays -1.5.
		if (this.myTransform.position.y > 2.5f && this.verSpeed > 0f)
		{
			this.verSpeed = -this.verSpeed;
		}
		if (this.myTransform.position.y < -2f && this.verSpeed < 0f)
		{
			this.verSpeed = -this.verSpeed;
		}
	}
}
