using UnityEngine;

public class CameraFollow : MonoBehaviour
{
	public static CameraFollow instance;
	
	// The environment camera is the one the hit and crash effects shake.
	public GameObject environmentCamera;
	
	void Awake ()
	{
		instance = this;
	}
}
