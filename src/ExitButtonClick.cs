/*
 * Treats a press on this collider and the following release as a click, then invokes
 * methodToInvoke on scriptToInvoke by name.
 */
using UnityEngine;

public class ExitButtonClick : MonoBehaviour
{
	public MonoBehaviour scriptToInvoke;
	public string methodToInvoke;
	
	void Start ()
	{
		
	}
	
	
	private bool isTapped = false;
	private Vector2 touchPos;
	
	void OnMouseDown()
	{
		isTapped = true;
		
	}
	
	
	void OnMouseUp()
	{
		if(isTapped == false)
		{
			return;
		}
	
		isTapped = false;
		
		if(scriptToInvoke)
		{	
			scriptToInvoke.Invoke(methodToInvoke, 0f);
		}
	
	}
	
	
}
