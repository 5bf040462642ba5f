/*
 * Handles a turbo pickup when the Player-tagged object enters this trigger. The stock in
 * turboSayisi is limited by selectedPlaneNo: below it, the item is explained once, counted,
 * labelled, shown in the GUI and hidden; at or above it, the item is kicked.
 */
using UnityEngine;

public class TurboTrigger : MonoBehaviour
{

	public static TurboTrigger instance;
	private string text;

	Vector3 posItem = new Vector3 (100, 3.2f, 0);
	Vector3 posTurbo = new Vector3 (102.72f, -2.1f, 0);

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
			TurboTaken (myTransform);

		}
	}

	// setting all effects
	public  void TurboTaken (Transform trans)
	{

		// With selectedPlaneNo 2, turbos push turboSayisi from 0 to 2, and every later one is
		// kicked here.
		if (GameManager.turboSayisi >= GameManager.selectedPlaneNo) {
			PlayerTriggerScript.instance.KickEnemy (trans);

		} else {
			if (GameManager.isFirstTurbo) {
				if (GameManager.selectedLanguage == 0) {
					text = "Turbo: This item increases the speed of your plane significantly and also activates the shield.";
				} else {
					text = "Turbo: Bu unsur uçağınızın hızını önemli ölçüde artırırken aynı zamanda kalkanı aktive eder.";
				}
				GamePlayGUI.instance.showFirstItemDialog (text);
				PlayerPrefs.SetInt ("isFirstTurbo", 1);
				GameManager.isFirstTurbo = false;
			}

			GameManager.noOfItemsCollected++;

			// "Turbo" is passed in both languages because the label does not change with
			// selectedLanguage.
			CoinSaydirma.instance.ActivatePosItemAlma (posItem, "Turbo");

			GameManager.turboSayisi++;


			int i = CoinSaydirma.instance.ActivateItemButtonAlma (posTurbo, "+1");
			ItemButonAlma itembuttonalma = CoinSaydirma.instance.itemButonAlmaTextObj [i].GetComponent<ItemButonAlma> ();
			itembuttonalma.centerX = posTurbo.x;
			// This uses the same y value as the shield label, while x comes from posTurbo.
			itembuttonalma.centerY = -2.72f;

			GamePlayGUI.instance.UpdateTurboText ();



			SoundFxManager.instance.shieldCollectedSoundPlay ();

			// Deactivating the item after the counters change keeps one touch from counting twice.
			trans.gameObject.SetActive (false);

		}


	}
}
