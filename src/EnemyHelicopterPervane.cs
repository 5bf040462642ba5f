/*
 * Spins the object about its local y axis at 500 degrees per second while Playing; Start shrinks x
 * and y scale once, and each re-enable after the first puts local x back to the value recorded on
 * the first enable.
 */
using UnityEngine;

public class EnemyHelicopterPervane : MonoBehaviour
{
	private Transform myTransform;

	private bool isSet;

	private float x;

	private void Start()
	{
		this.myTransform = transform;
		this.myTransform.localScale = new Vector3(this.myTransform.localScale.x * (1f - GameVariables.getCalculatedScale()), this.myTransform.localScale.y * (1f - GameVariables.getCalculatedScale()), this.myTransform.localScale.z);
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
			return;
		}
		this.myTransform.Rotate(0f, 500f * Time.deltaTime, 0f, Space.Self);
	}
}
