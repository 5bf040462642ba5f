/*
 * Moves this object each physics step while the game is playing. It drifts toward negative x and
 * bounces vertically between about y 2.5 and -2. Speeds are rebuilt every step from the object's
 * tag and the player's slow-time state.
 */
using UnityEngine;

public class PowerMovement : MonoBehaviour {
	
	private float horSpeed;
	private float verSpeed;
	
	private float slowVerSpeed;
	private float fastVerSpeed;
	
	private float tempHorSpeed;
	
	private Transform myTransform;
	
	private Vector3 posX;
	
	void Start () 
	{
		myTransform=transform;
		posX=new Vector3(0,0,0);
		
		// Shrinks x and y by the same GameVariables fraction and leaves z unchanged, e.g. a
		// fraction of 0.2 turns a 1x1 scale into 0.8x0.8.
		myTransform.localScale=new Vector3(myTransform.localScale.x*(1-GameVariables.getCalculatedScale()),myTransform.localScale.y*(1-GameVariables.getCalculatedScale()),myTransform.localScale.z);


		horSpeed=2.5f;
		verSpeed=3f;
		
	}
	void FixedUpdate () 
	{
		if(GameManager.gameState!= GameManager.GameState.Playing)
		{
			// This zero does not last, because horSpeed is reassigned on the next playing step.
			horSpeed=0;
			return;
		}

		// Only the sign of verSpeed carries over between steps, and it chooses the up or down
		// branch below. If verSpeed is 0, these defaults apply.
		slowVerSpeed=0;
		fastVerSpeed=3f;
		tempHorSpeed=2.5f;
		
		if (this.tag!="Death" && this.tag!="DeathTimed" && this.tag!="Rabbit" && this.tag!="Snail")
		{
			if(verSpeed<0)
			{
				slowVerSpeed=-0.6f;
				fastVerSpeed=-3f;
			}
			else if(verSpeed>0)
			{
				slowVerSpeed=0.6f;
				fastVerSpeed=3f;
			}
		}
		else
		{
			tempHorSpeed=1.75f;
			
			if(verSpeed<0)
			{
				slowVerSpeed=-0.6f;
				fastVerSpeed=-2.25f;
			}
			else if(verSpeed>0)
			{
				slowVerSpeed=0.6f;
				fastVerSpeed=2.25f;
			}
		}
		
		
		// With slow time on, every tag moves at 0.5 horizontally and 0.6 vertically. Otherwise
		// most objects move at 2.5 and 3, and the four listed tags at 1.75 and 2.25.
		horSpeed= Player.instance.isSlowTimeOn== true ? 0.5f : tempHorSpeed;
		verSpeed= Player.instance.isSlowTimeOn== true ? slowVerSpeed : fastVerSpeed;
		
		// Because posX is subtracted, x falls by horSpeed and y rises by verSpeed per second. For
		// example, at 2.5 and a 0.02 step, x drops by 0.05.
		posX.x=horSpeed*Time.deltaTime;
		posX.y=-verSpeed*Time.deltaTime;
		myTransform.position-=posX;
		
		// The sign flips only while moving outward past a bound, so an object already beyond it
		// turns back once instead of jittering.
		if (myTransform.position.y > 2.5f && verSpeed>0)
		{
			verSpeed = -verSpeed;
		}
		
		if (myTransform.position.y < -2 && verSpeed<0)
		{
			verSpeed = -verSpeed;
		}
	}
}
