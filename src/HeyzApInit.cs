/*
 * Starts the ad SDK in Awake, then prefetches the default video ad in Start.
 */
using UnityEngine;

public class HeyzApInit : MonoBehaviour
{

	// Use this for initialization
	void Awake ()
	{
        HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);        
	}
    void Start()
    {
        HZVideoAd.fetch("default");
    }

}
