/*
 * Sets a rocket's speed from GameVariables on wake. It also shrinks the rocket's x and y scale by
 * the calculated scale fraction, so a value of 0.2 leaves 80 percent.
 */
using UnityEngine;

public class Rocket : MonoBehaviour {
	
	public GameObject myImage;
	public Transform myTransform;
	
	public float currentSpeed = 0f;

	void Awake(){
		currentSpeed = GameVariables.rocketSpeed;
		myTransform = transform;
		myTransform.localScale = new Vector3 (myTransform.localScale.x * (1f - GameVariables.getCalculatedScale ()),
		                                      myTransform.localScale.y * (1f - GameVariables.getCalculatedScale ()), myTransform.localScale.z);
	}
}
