/*
 * Handles a magnet pickup the same way the bomb pickup is handled, but raises `magnetSayisi`. It
 * is kicked away once that count reaches the selected plane number, and otherwise shows a one-time
 * dialog, raises the counters, shows labels, plays a sound and hides the pickup.
 */
using UnityEngine;

public class MagnetTrigger : MonoBehaviour {

	public static MagnetTrigger instance;

	private Vector3 posItem = new Vector3 (100, 3.2f, 0);
	private Vector3 posMagnet = new Vector3(104.97f, -1.28f, 0);
	private string text;
	Transform myTransform;

	void Awake()
	{
		instance = this;
	}


	void Start () {
		myTransform = transform;
	}

	void OnTriggerEnter (Collider other)
	{
		if(other.tag == "Player")
		{
			MagnetTaken(myTransform);
		}
	}

	public void MagnetTaken(Transform trans)
	{
		// For example, with plane 3 and three magnets already held, the pickup is kicked and
		// nothing is counted.
		if (GameManager.magnetSayisi >= GameManager.selectedPlaneNo) 
		{
			PlayerTriggerScript.instance.KickEnemy(trans);
			return;
		}
		if (GameManager.isFirstMagnet) {
			if (GameManager.selectedLanguage == 0) {
				text = "Magnet: This item collects nearby coins without need of passing over them.";
			} else {
				text = "Mıknatıs: Bu unsur yakınınızdaki paraları, üzerlerinden geçmenize gerek kalmadan toplar.";
			}

			GamePlayGUI.instance.showFirstItemDialog (text);
			// The flag is persisted in `PlayerPrefs`, and the static flag is cleared so the dialog
			// appears once per run at most.
			PlayerPrefs.SetInt ("isFirstMagnet", 1);
			GameManager.isFirstMagnet = false;
		}
		GameManager.noOfItemsCollected ++;
		CoinSaydirma.instance.ActivatePosItemAlma(posItem, GameManager.selectedLanguage == 0 ? "Magnet" : "Mıknatıs");
		GameManager.magnetSayisi ++;
		// The index refers to the activated "+1" label. Its centre is set to x 104.97 and y -1.88,
		// which differs from `posMagnet.y` of -1.28.
		int index = CoinSaydirma.instance.ActivateItemButtonAlma (posMagnet, "+1");
		ItemButonAlma itemBtn = CoinSaydirma.instance.itemButonAlmaTextObj[index].GetComponent<ItemButonAlma> ();
		itemBtn.centerX = posMagnet.x;
		itemBtn.centerY = -1.88f;
		GamePlayGUI.instance.UpdateMagnetText ();
		SoundFxManager.instance.MagnetAlmaSesPlay ();
		// Hiding the pickup comes last, after the counters, UI and sound.
		trans.gameObject.SetActive (false);
	}

}
