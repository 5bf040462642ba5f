/*
 * Hides the banner on wake, and requests an interstitial while oynamaSayisi is still zero.
 */
using UnityEngine;

public class ReklamHide : MonoBehaviour {
	
	void Awake(){
		ReklamManager.hideBanner();
		
		if (GameManager.oynamaSayisi == 0) {
			AdMobAndroid.requestInterstital("ca-app-pub-0000000000000000/0000000001");
		}
	}
}
