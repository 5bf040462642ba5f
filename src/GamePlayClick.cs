/*
 * Loads the scene named "Game Play" when this collider is pressed.
 */
using UnityEngine;

public class GamePlayClick : MonoBehaviour
{
	
	void OnMouseDown()
	{
		Application.LoadLevel("Game Play");
	}
}
