/*
 * Handles a health pickup. It is kicked away once the banked health count reaches the selected
 * plane number. Otherwise a one-time dialog is shown, and then the pickup either heals one point
 * or, when health is already at the plane's maximum, is banked with a floating "+1" label.
 */
using UnityEngine;

public class HealthTrigger : MonoBehaviour {

	public static HealthTrigger instance;

	private Vector3 posItem = new Vector3 (100, 3.2f, 0);
	private Vector3 posHealth = new Vector3(104.97f, -2.1f, 0);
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
			HealthTaken(myTransform);
		}
	}

	public void HealthTaken(Transform trans)
	{
		// This cap is checked before current health, so a full bank causes a kick even when the
		// player is damaged.
		if (GameManager.healthSayisi >= GameManager.selectedPlaneNo) 
		{
			PlayerTriggerScript.instance.KickEnemy(trans);
			return;
		}

		if (GameManager.isFirstHealth) {
			if (GameManager.selectedLanguage == 0) {
				text = "Health: This item increases the health of your plane by 1 bar if it is not full";
			} else {
				text = "Sağlık: Bu unsur uçağınızın sağlığı tam değilse, sağlığını 1 diş artırır.";
			}
			GamePlayGUI.instance.showFirstItemDialog (text);
			// The flag is saved to `PlayerPrefs`, and the in-memory flag is cleared so the dialog
			// is not repeated this run.
			PlayerPrefs.SetInt ("isFirstHealth", 1);
			GameManager.isFirstHealth = false;
		}
		CoinSaydirma.instance.ActivatePosItemAlma(posItem, GameManager.selectedLanguage == 0 ? "Health" : "Sağlık");
		GameManager.noOfItemsCollected ++;
			// Full health is judged against `getPlaneHealth`. With a maximum of 3, a current value
			// of 3 banks one more, while 2 heals to 3.
			if (GameManager.currentHealth == GameVariables.getPlaneHealth(GameManager.selectedPlaneNo)) {
				GameManager.healthSayisi++;
				int index = CoinSaydirma.instance.ActivateItemButtonAlma (posHealth, "+1");
				// The returned index selects the label object just activated. Its centre is placed
				// at y -2.72, below `posHealth.y`.
				ItemButonAlma itemBtn = CoinSaydirma.instance.itemButonAlmaTextObj[index].GetComponent<ItemButonAlma> ();
				itemBtn.centerX = posHealth.x;
				itemBtn.centerY = -2.72f;
				GamePlayGUI.instance.UpdateHealthText ();
				SoundFxManager.instance.HealthActivePlay ();
			} else {
				GameManager.currentHealth++;
				GamePlayGUI.instance.updateHealthIncrease ();
				SoundFxManager.instance.shieldCollectedSoundPlay ();
			}
		
		// Both branches share this deactivation of the pickup.
		trans.gameObject.SetActive (false);
	}

}
