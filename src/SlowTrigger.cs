/*
 * Handles a slow-motion pickup. An accepted one raises slowTimeSayisi and noOfItemsCollected,
 * shows the explanation text once, spawns a "+1" label near posSlow, updates the slow-time GUI
 * text and hides the item. Once slowTimeSayisi reaches selectedPlaneNo, further touches only kick
 * the item.
 */
using UnityEngine;

public class SlowTrigger : MonoBehaviour
{

	public static SlowTrigger instance;
	private string text;

	Vector3 posItem = new Vector3 (100, 3.2f, 0);
	Vector3 posSlow = new Vector3 (104.97f, -0.46f, 0);

	Transform myTransform;


	void Awake ()
	{
		instance = this;
	}

	// Use this for initialization
	void Start ()
	{
		myTransform = transform;

	}

	// this method is called when another object collides with me
	void OnTriggerEnter (Collider other)
	{
		//which triggers it ???
		if (other.tag == "Player") {
			SlowTaken (myTransform);

		}
	}

	// setting all effects
	public  void SlowTaken (Transform trans)
	{

		// If selectedPlaneNo is 1, the first slow item raises slowTimeSayisi to 1, and every later
		// one falls into this branch.
		if (GameManager.slowTimeSayisi >= GameManager.selectedPlaneNo ) {
			PlayerTriggerScript.instance.KickEnemy (trans);

		} else {
			if (GameManager.isFirstSlow) {
				if (GameManager.selectedLanguage == 0) {
					text = "Slow Motion: This item decreases the speed of your plane and surrounding enemies dramatically.";
				} else {
					text = "Ağır Çekim: Bu unsur uçağınızın ve etrafındaki düşmanlarınızın hızlarını önemli ölçüde yavaşlatır.";
				}
				GamePlayGUI.instance.showFirstItemDialog (text);
				PlayerPrefs.SetInt ("isFirstSlow", 1);
				// The dialog text depends on selectedLanguage, where 0 gives English and any other
				// value gives Turkish.
				GameManager.isFirstSlow = false;
			} 

			GameManager.noOfItemsCollected++;

			CoinSaydirma.instance.ActivatePosItemAlma (posItem, (GameManager.selectedLanguage == 0) ? "Slow Motion" : "Ağır Çekim");

			GameManager.slowTimeSayisi++;

			// The returned index points into itemButonAlmaTextObj, so the label that was just
			// activated gets its center fixed.
			int i = CoinSaydirma.instance.ActivateItemButtonAlma (posSlow, "+1");
			ItemButonAlma itembuttonalma = CoinSaydirma.instance.itemButonAlmaTextObj [i].GetComponent<ItemButonAlma> ();
			itembuttonalma.centerX = posSlow.x;
			itembuttonalma.centerY = -1.06f;


			GamePlayGUI.instance.UpdateSlowTimeText ();


			SoundFxManager.instance.shieldCollectedSoundPlay ();
	
			// Hiding comes last, after every counter and GUI update has run.
			trans.gameObject.SetActive (false);

		}


	}
}
