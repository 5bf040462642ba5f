/*
 * Handles the free-coin button by trying three ad sources in order: an HZVideoAd video on the
 * default tag, then a Vungle video, then an AdMob interstitial. Each path plays the cash sound and
 * refreshes totalCoinText from the Soomla coin balance.
 */
using UnityEngine;

public class FreeCoinScript : MonoBehaviour {

	public tk2dTextMesh totalCoinText;
	
	public void FreeCoinClick()
	{
		if (HZVideoAd.isAvailable("default"))
		{
			SoundEffectManager.instance.kasaZiliSoundPlay();
			//REKLAM
			HZVideoAd.show("default");
			// Fetching right after show requests the next default video, so a later click can find
			// one available.
			HZVideoAd.fetch("default");
			
			int noCoinsToAdd;

			noCoinsToAdd=250;
			// 250 coins are granted as soon as a video starts, even if it is skipped; the
			// interstitial fallback grants none.
			Soomla.Store.StoreInventory.GiveItem("currency_coin",noCoinsToAdd);
			int currentCoin=Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
			totalCoinText.text=currentCoin.ToString();
		} 
		else if (VungleAndroid.isVideoAvailable()) // Video is available
		{ 
			SoundEffectManager.instance.kasaZiliSoundPlay();
			VungleAndroid.playAd(false, string.Empty);
			
			int noCoinsToAdd;

			noCoinsToAdd=250;
			Soomla.Store.StoreInventory.GiveItem("currency_coin",noCoinsToAdd);
			int currentCoin=Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
			totalCoinText.text=currentCoin.ToString();
		}
		else
		{
			SoundEffectManager.instance.kasaZiliSoundPlay();
			
			// On this path the label is only refreshed, so it shows the unchanged balance.
			AdMob.displayInterstital ();
			int currentCoin=Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
			totalCoinText.text=currentCoin.ToString();
		}
	}
}
