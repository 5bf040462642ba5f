/*
 * Moves the plane along x every physics step by Player.currentSpeed and tilts it with its vertical
 * velocity. In gameplay scenes it also keeps the main camera trailing 3 units on x.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour 
{
	public Transform myTransform;
	Vector3 euler;
	float angle;
	Transform cameraFollow;
	Rigidbody myRigidBody;
	GameObject cameraObject;
	
	Vector3 target;
	
	void Start () 
	{
		myTransform		=	transform;
		myRigidBody		=	rigidbody;
		euler 				= 	new Vector3(0,0,0);
		
		cameraObject = GameObject.FindGameObjectWithTag("MainCamera");
		if (cameraObject != null)
		{
			cameraFollow	=	cameraObject.transform;
		}
		
		if (!GameManager.giristeMi && !GameManager.selectPlaneMi && !GameManager.isSceneSelectMi)
		{
			// Snaps the camera into place at start; gameplay scenes need a MainCamera-tagged
			// object.
			target = new Vector3(myTransform.position.x - 3, cameraFollow.position.y, cameraFollow.position.z);
			cameraFollow.position = target;
		}
			

	}

	void FixedUpdate () 
	{
		if(GameManager.gameState == GameManager.GameState.Start || GamePlayGUI.saydirmaBaslasinMi)
		{
			return;
		}
		
		// Positive speed moves toward -x and negative speed toward +x.
		myTransform.Translate(Vector3.left * Player.currentSpeed * Time.deltaTime);
		
		if (!GameManager.giristeMi && !GameManager.selectPlaneMi && !GameManager.isSceneSelectMi)
		{
			target.x = myTransform.position.x - 3;
			target.y = cameraFollow.position.y;
			target.z = cameraFollow.position.z;
			// The lerp factor is speed × deltaTime, so at speed 10 and a 0.02 s step the camera
			// closes 20 percent of the gap.
			cameraFollow.position = Vector3.Lerp(cameraFollow.position, target, Player.currentSpeed * Time.deltaTime);
		}
		
		Align();
	}
	
	void Align()
	{
		// The target tilt is 6 degrees per unit of vertical speed, so rising at 2 gives 12. It is
		// eased in at 10 × deltaTime and applied on z only.
		angle = Mathf.LerpAngle(angle,myRigidBody.velocity.y*6,10*Time.deltaTime);
		euler.z = -angle;
		myTransform.eulerAngles = euler;	
	}
}
