/*
 * Handles a damaging pickup. After the grace and shield checks, it either crashes the player on
 * their last health point or removes one point with smoke, a camera shake and a short grace
 * period.
 */
using UnityEngine;

public class DeathTrigger : MonoBehaviour {

	public static DeathTrigger instance;

	/// <summary>
	/// Used as the shake amount: 0.5 units on x only, applied for 0.6 seconds.
	/// </summary>
	private Vector3 posShake = new Vector3(0.5f, 0, 0);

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
		if (Player.instance.isHealthDecreased)
			return;
		
		if(other.tag == "Player")
		{
			DeathTaken(myTransform);
		}
	}

	public void DeathTaken(Transform trans)
	{
		if (Player.instance.isShieldOn) {
			PlayerTriggerScript.instance.KickEnemy (trans);
			return;
		}
		if (GameManager.noOfItemsCollected > 0) {
			GameManager.noOfItemsCollected --;
		}
		CoinSaydirma.instance.ActivateNegItemAlma(negItem, GameManager.selectedLanguage == 0 ? "Death" : "Ölüm");
		trans.gameObject.SetActive (false);
		// With `currentHealth` at 1 the player crashes and health is not decremented. At 3 it
		// drops to 2. At 0 or below neither branch runs, so only the item count and the pickup are
		// affected.
		if (GameManager.currentHealth == 1) {
			Player.instance.CrashPlayer ();
			SoundFxManager.instance.crashSoundPlay ();
		} else if (GameManager.currentHealth > 1) {
			GameManager.instance.ActivateSmokeParticle (Player.instance.transform.position);
			iTween.ShakePosition (CameraFollow.instance.environmentCamera, posShake, 0.6f);
			SoundFxManager.instance.crashSoundPlay ();
			GameManager.currentHealth --;
			GamePlayGUI.instance.updateHealthDecrease ();
			// While this stays true, every `OnTriggerEnter` in the death, timed-death and shrink
			// pickups returns early. The countdown set just below runs alongside it.
			Player.instance.isHealthDecreased = true;
			Player.instance.afterHealthDecrease.SetActive (true);
			PlayerTriggerScript.instance.countTimeHealthDecrease = 2;
		}
	}

}
