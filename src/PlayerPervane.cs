/*
 * On awake, shrinks x and y scale by the same calculated factor as Player. While the game is
 * Playing or Start, it spins about its local x axis at 700 degrees per second.
 */
using UnityEngine;

public class PlayerPervane : MonoBehaviour {
	
	private Transform myTransform;
	
	void Awake () 
	{
		myTransform		=	transform;
		
		myTransform.localScale = new Vector3(myTransform.localScale.x * (1 - GameVariables.getCalculatedScale())
		                                     ,myTransform.localScale.y * (1 - GameVariables.getCalculatedScale())
		                                     ,myTransform.localScale.z);
	}
	
	void FixedUpdate () 
	{
		if(GameManager.gameState != GameManager.GameState.Playing && GameManager.gameState != GameManager.GameState.Start)
		{
			return;
		}
		
		myTransform.Rotate(700 * Time.deltaTime,0,0,Space.Self);
	}
} 
