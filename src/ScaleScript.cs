/*
 * Narrows the object's x scale on wake by the fraction from GameVariables.getCalculatedScale,
 * leaving y and z unchanged.
 */
using UnityEngine;

public class ScaleScript : MonoBehaviour {
	// Use this for initialization
	void Awake () {
		myTransform = transform;
		myTransform.localScale = new Vector3 (myTransform.localScale.x * (1f - GameVariables.getCalculatedScale ()),
		                                      myTransform.localScale.y, myTransform.localScale.z);

	}

	Transform myTransform;
}
