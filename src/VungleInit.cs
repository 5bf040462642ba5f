/*
 * Initialises the Vungle Android SDK with an app ID when this object wakes.
 */
using UnityEngine;

public class VungleInit : MonoBehaviour {
	
	
	void Awake () 
	{
 
 		VungleAndroid.init("YOUR_VUNGLE_APP_ID");
       
	}            
}
