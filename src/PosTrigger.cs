/*
 * Turns a random pickup into one reward when the player touches it. Start counts how many items in
 * a row, from item 1, are marked 1 in PlayerPrefs for the selected scene, and sets min to that
 * count plus one. PosTaken then draws a number below min: 0 pays a random coin bonus and hides the
 * pickup, and 1 to 7 hand the pickup's transform to the matching trigger singleton. More unlocked
 * items therefore widen the possible outcomes.
 */
using UnityEngine;

public class PosTrigger : MonoBehaviour {

	//singleton pattern
	public static PosTrigger instance = null;

	Vector3 posItem = new Vector3 (100f, 3.2f, 0f);
	Vector3 posCoin = new Vector3 (97f, 3.2f, 0f);
	
	string text;
	
	Transform myTransform;
	
	void Awake () {
		// Each Awake overwrites the static reference, so the last instance to wake is the one
		// reachable.
		instance = this;
	}
	
	// Use this for initialization
	void Start () {
		myTransform = transform;
		min = 1;
		// Counting stops at the first item not set to 1. With items 1 and 2 set and item 3 not,
		// min is 3 and only outcomes 0 to 2 can occur.
		for (int i=1; i<=7; i++) {
			if (PlayerPrefs.GetInt("scene"+GameManager.selectedSceneNo+"_item"+i,0)==1)
				min++;
			else break;
		}
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player") {
			PosTaken ();
		}	
	}

	int min;
	int coinPrice;
	int rand;

	public void PosTaken() { 
		// The upper bound is exclusive, so rand runs from 0 to min minus 1, at most 7.
		rand = Random.Range (0, min);
		if (rand == 0) {
			GameManager.noOfItemsCollected++;
			// The first label is shown when selectedLanguage is 0, otherwise the second.
			CoinSaydirma.instance.ActivatePosItemAlma (posItem, GameManager.selectedLanguage == 0 ? "Pos. Item" : "Y. Süpriz");

			// Integer Random.Range excludes 7, giving 1 to 6, so coinPrice is 500 to 3000.
			rand = Random.Range(1,7);
			coinPrice = 500 * rand;
			
			SoundFxManager.instance.coinCollectSoundPuanPlay();
			CoinSaydirma.instance.ActivateCoinSaydirma (posCoin, "+"+coinPrice.ToString());
			GameManager.noOfCoinsCollected += coinPrice;	
			GamePlayGUI.instance.UpdateCoinText();				
			SoundFxManager.instance.coinSoundPlay();
			
			myTransform.gameObject.SetActive (false);	

		} else if (rand == 1) {
			HealthTrigger.instance.HealthTaken (myTransform);
		} else if (rand == 2) {
			ShieldTrigger.instance.ShieldTaken (myTransform);
		} else if (rand == 3) {
			MagnetTrigger.instance.MagnetTaken (myTransform);
		} else if (rand == 4) {
			BombTrigger.instance.BombTaken (myTransform);
		} else if (rand == 5) {
			SlowTrigger.instance.SlowTaken (myTransform);
		} else if (rand == 6) {
			TurboTrigger.instance.TurboTaken (myTransform);
		} else if (rand == 7) {
			RcktTrigger.instance.RocketTaken (myTransform);
		}
	}
}
