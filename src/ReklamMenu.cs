/*
 * Shows the banner and requests an interstitial on wake. It then polls every 0.1 seconds to show
 * one interstitial when GameManager.showReklam is set.
 */
using UnityEngine;

public class ReklamMenu : MonoBehaviour {

	public static ReklamMenu instance = null;
	
	void Awake(){
		instance = this;
		if (GameManager.oynamaSayisi > 0) {
			// The banner is refreshed only when oynamaSayisi is above zero.
			ReklamManager.refreshBanner();
		}
		ReklamManager.showBanner();
		ReklamManager.requestInterstitial ();
		InvokeRepeating ("showReklam", 0f, 0.1f);
	}

	void showReklam () {
		if(!GameManager.showReklam){
			CancelInvoke();
		}
		// The HZInterstitialAd "default" placement is used when it is available, and AdMob
		// otherwise. Each branch clears the flag and stops polling, so one ad is shown per
		// request.
		if (GameManager.showReklam && HZInterstitialAd.isAvailable ("default")) {
						HZInterstitialAd.show ("default");
						GameManager.showReklam = false;
						CancelInvoke ();
					} else if (GameManager.showReklam) {
						AdMob.displayInterstital ();
						GameManager.showReklam = false;
						CancelInvoke ();
					}
	}
}
