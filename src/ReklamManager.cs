/*
 * Persists across scene loads and holds the static ad helpers used by other scripts. It keeps the
 * screen awake, creates a top-centre smart banner that starts hidden, and exposes calls to show,
 * hide or refresh it. It also requests and shows interstitials.
 */
using UnityEngine;

public class ReklamManager : MonoBehaviour {
	
	void Awake() {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Keeping this object alive lets the banner and the event subscription survive scene
		// changes.
		DontDestroyOnLoad (this.gameObject);
		
	}

	void Start () {
		// Hiding before creating means the banner stays out of view until showBanner is called.
		AdMobAndroid.hideBanner (true);
		AdMobAndroid.createBanner ("ca-app-pub-0000000000000000/0000000002",
		                           AdMobAndroidAd.smartBanner,
		                           AdMobAdPlacement.TopCenter);
	}

	void OnEnable()
	{
		// Subscribing here and unsubscribing in OnDisable keeps the handler from staying attached
		// after the object is disabled.
		AdMob.interstitialReceivedAdEvent += interstitialReceivedAdEvent;
	}
	void OnDisable()
	{
		AdMob.interstitialReceivedAdEvent -= interstitialReceivedAdEvent;

	}
	
	void interstitialReceivedAdEvent()
	{
	}


	//only for game lost!!!
	public static void showInterstitial() {
		// The counter is reset once it passes 2, even when the state is not GameOver. In that case
		// no ad is shown and counting starts over.
		if (GameManager.oynamaSayisi > 2) {
			GameManager.oynamaSayisi = 0;
			if (GameManager.gameState == GameManager.GameState.GameOver) {
				AdMob.displayInterstital ();
				// A fresh interstitial is requested right after one is displayed, so the next call
				// has one loaded.
				requestInterstitial();
			}
		}
	}

	public static void requestInterstitial()
	{
		AdMob.requestInterstital("ca-app-pub-0000000000000000/0000000001","ca-app-pub-0000000000000000/0000000001");
	}
	


	public static void hideBanner(){
		AdMobAndroid.hideBanner (true);
	}

	public static void showBanner () {
		AdMobAndroid.hideBanner (false);
	}


	public static void refreshBanner () {
		AdMobAndroid.refreshAd ();
	}

	public static void interstitalGoster () {
		AdMob.displayInterstital ();
	}
	
}
