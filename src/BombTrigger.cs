/*
 * Handles the player touching a bomb pickup. If the bomb count has already reached the selected
 * plane number, the pickup is kicked away. Otherwise a one-time explanation dialog is shown, the
 * shared `GameManager` counters are raised, floating labels and a sound play, and the pickup is
 * hidden.
 */
using UnityEngine;

public class BombTrigger : MonoBehaviour {

	/// <summary>
	/// Set in `Awake`, so when several pickups exist in a scene this refers to whichever one woke
	/// last.
	/// </summary>
	public static BombTrigger instance;

	private Vector3 posItem = new Vector3 (100, 3.2f, 0);
	private Vector3 posBomb = new Vector3(103.48f, -2.1f, 0);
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
			BombTaken(myTransform);
		}
	}

	public void BombTaken(Transform trans)
	{
		// The cap is `selectedPlaneNo` itself. For example, with plane 2 and `BombSayisi` at 2,
		// the pickup is kicked and no counter changes.
		if (GameManager.BombSayisi >= GameManager.selectedPlaneNo) 
		{
			PlayerTriggerScript.instance.KickEnemy(trans);
			return;
		}
		if (GameManager.isFirstBomb) {
			if (GameManager.selectedLanguage == 0) {
				text = "Bomb: This item destroys all moving enemies nearby.";
			} else {
				text = "Bomba: Bu unsur yakınınızdaki tüm hareketli düşmanları yok eder.";
			}

			GamePlayGUI.instance.showFirstItemDialog (text);
			// The flag is also written to `PlayerPrefs`. Clearing the in-memory flag stops later
			// pickups in this run from showing the dialog again.
			PlayerPrefs.SetInt ("isFirstBomb", 1);
			GameManager.isFirstBomb = false;
		}
		GameManager.noOfItemsCollected ++;
		CoinSaydirma.instance.ActivatePosItemAlma(posItem, GameManager.selectedLanguage == 0 ? "Bomb" : "Bomba");
		GameManager.BombSayisi ++;
		// The returned index addresses the label object that was just activated. Its centre is set
		// to x 103.48 and y -2.72 rather than `posBomb.y`.
		int index = CoinSaydirma.instance.ActivateItemButtonAlma (posBomb, "+1");
		ItemButonAlma itemBtn = CoinSaydirma.instance.itemButonAlmaTextObj[index].GetComponent<ItemButonAlma> ();
		itemBtn.centerX = posBomb.x;
		itemBtn.centerY = -2.72f; 
		GamePlayGUI.instance.UpdateBombText ();
		SoundFxManager.instance.FuzeAlmaSesiPlay ();
		// The pickup is deactivated only after all counters and UI have been updated.
		trans.gameObject.SetActive (false);
	}

}
