/*
 * Has no behaviour beyond shrinking local x and y scale once in Start by one minus
 * GameVariables.getCalculatedScale(), keeping z.
 */
using UnityEngine;

public class EnemyNew_Block : MonoBehaviour
{
	private Transform myTransform;

	private void Start()
	{
		this.myTransform = transform;
		this.myTransform.localScale = new Vector3(this.myTransform.localScale.x * (1f - GameVariables.getCalculatedScale()), this.myTransform.localScale.y * (1f - GameVariables.getCalculatedScale()), this.myTransform.localScale.z);
	}
}
