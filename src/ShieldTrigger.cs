/*
 * Handles a shield pickup the same way. It is accepted only while SheildSayisi is below
 * selectedPlaneNo; otherwise the item is kicked. An accepted pickup explains the shield once,
 * counts it as a collected item and a stored shield, shows a "+1" label, updates the shield text,
 * plays a sound and hides the item.
 */
using UnityEngine;

public class ShieldTrigger : MonoBehaviour
{

	public static ShieldTrigger instance;
	private string text;

	Vector3 posItem = new Vector3 (100, 3.2f, 0);
	Vector3 posShield = new Vector3 (104.23f, -2.1f, 0);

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
			ShieldTaken (myTransform);

		}
	}


	// setting all effects
	public  void ShieldTaken (Transform trans)
	{

		// With selectedPlaneNo 3, shields 0, 1 and 2 are accepted and a fourth is kicked, leaving
		// SheildSayisi at 3.
		if (GameManager.SheildSayisi >= GameManager.selectedPlaneNo) {
			PlayerTriggerScript.instance.KickEnemy (trans);

		} else {
			if (GameManager.isFirstShield) {
				if (GameManager.selectedLanguage == 0) {
					text = "Shield: This item protects your plane from moving enemies and to-be-avoided items.";
				} else {
					text = "Kalkan: Bu unsur hareketli düşmanlardan ve kaçınılması gereken unsurlardan korur.";
				}

				GamePlayGUI.instance.showFirstItemDialog (text);
				// Clearing the static flag after saving it makes the explanation dialog appear
				// only on the first accepted shield.
				PlayerPrefs.SetInt ("isFirstShield", 1);
				GameManager.isFirstShield = false;
			}

			GameManager.noOfItemsCollected++;

			CoinSaydirma.instance.ActivatePosItemAlma (posItem, (GameManager.selectedLanguage == 0) ? "Shield" : "Kalkan");

			GameManager.SheildSayisi++;

			int i = CoinSaydirma.instance.ActivateItemButtonAlma (posShield, "+1");
			ItemButonAlma itembuttonalma = CoinSaydirma.instance.itemButonAlmaTextObj [i].GetComponent<ItemButonAlma> ();
			itembuttonalma.centerX = posShield.x;
			// centerY is set directly here and is not taken from posShield.y.
			itembuttonalma.centerY = -2.72f;


			GamePlayGUI.instance.UpdateShieldText ();


			SoundFxManager.instance.KalkanAlmaSesiPlay ();

			// Deactivating the object ends further trigger calls for this pickup.
			trans.gameObject.SetActive (false);

		}


	}
}
