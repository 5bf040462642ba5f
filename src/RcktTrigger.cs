/*
 * Handles a rocket pickup when the Player-tagged object enters this trigger. While the rocket
 * count is below selectedPlaneNo, it shows a one-time explanation, raises the item and rocket
 * counters, spawns floating labels, refreshes the rocket text, plays a sound and hides the item.
 * Otherwise the item is only kicked away.
 */
using UnityEngine;

public class RcktTrigger : MonoBehaviour
{

	public static RcktTrigger instance;
	private string text;

	Vector3 posItem = new Vector3 (100, 3.2f, 0);
	Vector3 posRocket = new Vector3 (104.97f, 0.42f, 0);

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
			RocketTaken (myTransform);

		}
	}

	// setting all effects
	public  void RocketTaken (Transform trans)
	{

		// For example, with selectedPlaneNo 2 and fuzeSayisi 2 the pickup is refused, so this path
		// never raises the count past that value.
		if (GameManager.fuzeSayisi >= GameManager.selectedPlaneNo) {
			PlayerTriggerScript.instance.KickEnemy (trans);

		} else {

			if (GameManager.isFirstRocket) {
				if (GameManager.selectedLanguage == 0) {
					text = "Rocket: This item destroys an enemy on your way.";
				} else {
					text = "Roket: Bu unsur yolunuza çıkan bir düşmanı yok eder.";
				}
				GamePlayGUI.instance.showFirstItemDialog (text);
				PlayerPrefs.SetInt ("isFirstRocket", 1);
				// The flag is saved to PlayerPrefs, and clearing the static field keeps the dialog
				// from reappearing during this run.
				GameManager.isFirstRocket = false;
			}

			GameManager.noOfItemsCollected++;

			CoinSaydirma.instance.ActivatePosItemAlma (posItem, (GameManager.selectedLanguage == 0) ? "Rocket" : "Roket");

			GameManager.fuzeSayisi++;

			int i = CoinSaydirma.instance.ActivateItemButtonAlma (posRocket, "+1");
			// The index returned for the new "+1" label picks its component, which is then given
			// the center values.
			ItemButonAlma itembuttonalma = CoinSaydirma.instance.itemButonAlmaTextObj [i].GetComponent<ItemButonAlma> ();
			itembuttonalma.centerX = posRocket.x;
			itembuttonalma.centerY = -0.22f;


			GamePlayGUI.instance.UpdateRocketText ();


			SoundFxManager.instance.FuzeAlmaSesiPlay ();

			trans.gameObject.SetActive (false);

		}


	}
}
