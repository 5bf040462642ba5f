// Stand-ins for the ad plug-ins (AdMob, Heyzap, Vungle): no ad is ever available; a call that
// would show one prints a line naming it.
using System;

public enum AdMobAndroidAd { smartBanner }

public enum AdMobAdPlacement { TopCenter }

public static class AdMob
{
#pragma warning disable 67
	/// <summary>
	/// Never raised in this stub, so handlers on it never run; the AdMob plug-in raises it once a
	/// requested interstitial has loaded.
	/// </summary>
	public static event Action interstitialReceivedAdEvent;
#pragma warning restore 67

	public static void requestInterstital(string androidUnitId, string iosUnitId) { }

	public static void displayInterstital() { Console.WriteLine("ad: AdMob interstitial"); }
}

public static class AdMobAndroid
{
	public static void createBanner(string unitId, AdMobAndroidAd type, AdMobAdPlacement placement) { }

	public static void hideBanner(bool shouldHide)
	{
		if (!shouldHide) Console.WriteLine("ad: AdMob banner");
	}

	public static void refreshAd() { }

	public static void requestInterstital(string unitId) { }
}

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;

	public static void start(string publisherId, int options) { }
}

public static class HZVideoAd
{
	public static void fetch(string tag) { }

	public static void show(string tag) { Console.WriteLine("ad: Heyzap video"); }

	public static bool isAvailable(string tag) { return false; }
}

public static class HZInterstitialAd
{
	public static void show(string tag) { Console.WriteLine("ad: Heyzap interstitial"); }

	public static bool isAvailable(string tag) { return false; }
}

public static class VungleAndroid
{
	public static void init(string appId) { }

	public static bool isVideoAvailable() { return false; }

	public static void playAd(bool incentivized, string user) { Console.WriteLine("ad: Vungle video"); }
}
