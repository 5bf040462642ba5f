/*
 * Handles a timed-death pickup: it is ignored during the post-hit grace period, kicked away while
 * the shield is on, and otherwise lowers the item count, shows a negative label and starts the
 * death countdown held in `PlayerTriggerScript`.
 */
using UnityEngine;

public class DeathTimedTrigger : MonoBehaviour {

	public static DeathTimedTrigger instance;
         
	private Vector3 negItem = new Vector3 (101.5f, 3.2f, 0);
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
		// The grace check runs before the tag test, so nothing touching this object reacts while
		// `isHealthDecreased` is true.
		if (Player.instance.isHealthDecreased)
			return;

		if(other.tag == "Player")
		{
			DeathTimedTaken(myTransform);
		}
	}

	public void DeathTimedTaken(Transform trans)
	{
		if (Player.instance.isShieldOn) {
			PlayerTriggerScript.instance.KickEnemy (trans);
			return;
		}
		// The guard keeps the collected-item count from dropping below zero.
		if (GameManager.noOfItemsCollected > 0) {
			GameManager.noOfItemsCollected --;
		}
		CoinSaydirma.instance.ActivateNegItemAlma(negItem, GameManager.selectedLanguage == 0 ? "T. Death" : "Z. Ölüm");
		trans.gameObject.SetActive (false);
		GamePlayGUI.instance.DeathTimePicture.SetActive (true);
		SoundFxManager.instance.tickBombSoundPlay ();
		// The countdown and its on-screen text both take `deathTimedDuration`, so they start from
		// the same value.
		PlayerTriggerScript.instance.countTimeDeath = GameVariables.deathTimedDuration;
		GamePlayGUI.instance.UpdateDeathTimedText (GameVariables.deathTimedDuration.ToString ());
		GamePlayGUI.instance.activateDeathTimed ();
		Player.instance.isDeathTimedOn = true;
	}
	

}
