/*
 * Runs the player's trigger pickups, its timed effects and enemy kicks. OnTriggerEnter sends coin
 * colliders to a handler that adds to or multiplies the coin total, updates the GUI, sound and
 * particles, and hides the coin. Update counts down the public timers for each active Player flag,
 * but only while playing, with timeScale at 1 and saydirmaBaslasinMi false. When a timer runs out,
 * the matching Disable method or activateDeathTimed undoes the effect and clears the flag, so each
 * one fires once. KickEnemy pushes an enemy away with iTween and queues it so setActiveFalse can
 * hide it later.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerTriggerScript : MonoBehaviour {

	public static PlayerTriggerScript instance;
	private Player playerScript;



	public bool negItemAlindiMi;
	public float countTimeDeath;
	public float countTimeUp, countTimeDown;
	/// <summary>
	/// These counters are read and lowered here. Of them, this class only ever sets
	/// countTimeHealthDecrease; the others are expected to be loaded before their flag is turned
	/// on.
	/// </summary>
	public float countTimeRabbit, countTimeSnail, countTimeHealthDecrease, countIconGosterTime;
	Transform playerTransform, pervaneTransform, pervaneBasTransform;
	/// <summary>
	/// posItem and posCoin are the fixed positions where pickup labels appear. posScale3 and
	/// direction are reused as scratch vectors, and direction.z stays 0.
	/// </summary>
	Vector3 posItem, posShake, posScale3, posCoin;
	Vector3 direction;
	Queue<GameObject> kickedObjects = new Queue<GameObject>();
	void Awake(){
		instance = this;
	}

	void Start () {
		playerScript = GetComponent<Player> ();
		negItemAlindiMi = false;
		posItem = new Vector3 (100, 3.2f, 0.0f);
		posCoin = new Vector3 (97, 3.2f, 0.0f);
		posShake = new Vector3 (0.5f, 0, 0);
		posScale3 = new Vector3 (0, 0, 0);
		direction = new Vector3 (0, 0, 0);
	}

	void afterHealthDecrease(){
		if (playerScript) {
			playerScript.isHealthDecreased = false;
			playerScript.afterHealthDecrease.SetActive (false);
		}
	}

	void OnTriggerEnter(Collider other){
		if (other.tag == "Coin") {
			CoinTaken (other);
		} else if (other.tag == "Coinx2") {
			CoinTaken2 (other);
		} else if (other.tag == "Coinx3") {
			CoinTaken3 (other);
		}
	}

	void CoinTaken(Collider other){
		GameManager.noOfCoinsCollected++;
		GamePlayGUI.instance.UpdateCoinText ();
		CoinSaydirma.instance.ActivateCoinSaydirma (posCoin, "+1");
		GameManager.instance.ActivateCoinParticle (playerScript.transform.position);
		SoundFxManager.instance.coinSoundPlay ();
		other.gameObject.SetActive (false);
	}

	void CoinTaken2(Collider other){
		// This multiplies the whole running total. For example, 5 coins become 10, and a total of
		// 0 stays 0.
		GameManager.noOfCoinsCollected *= 2;
		GamePlayGUI.instance.UpdateCoinText ();
		CoinSaydirma.instance.ActivateCoinSaydirma (posCoin, "x2");
		GameManager.instance.ActivateCoinParticle (playerScript.transform.position);
		SoundFxManager.instance.coinSoundPlay ();
		other.gameObject.SetActive (false);
	}

	void CoinTaken3(Collider other){
		// This triples the total, so 5 becomes 15.
		GameManager.noOfCoinsCollected *= 3;
		GamePlayGUI.instance.UpdateCoinText ();
		CoinSaydirma.instance.ActivateCoinSaydirma (posCoin, "x3");
		GameManager.instance.ActivateCoinParticle (playerScript.transform.position);
		SoundFxManager.instance.coinSoundPlay ();
		other.gameObject.SetActive (false);
	}

	internal void DisableUp(){
		
		if (GameManager.gameState == GameManager.GameState.Playing) {
			SoundFxManager.instance.SnailCollectEndPlay ();
			playerScript.isUp = false;
			// This sets x and y to 1 minus the calculated scale and keeps z, rather than reversing
			// the earlier change by a factor.
			playerScript.transform.localScale = new Vector3 (1.0f - GameVariables.getCalculatedScale (), 1.0f - GameVariables.getCalculatedScale (), playerScript.transform.localScale.z);
		}
	}

	internal void DisableDown(){
		if (GameManager.gameState == GameManager.GameState.Playing) {
			SoundFxManager.instance.SnailCollectEndPlay ();
			playerScript.isDown = false;
			playerTransform = playerScript.transform;
			// The player's x and y scale are doubled and z is kept. For example, 0.5 becomes 1.0.
			posScale3.x = playerTransform.localScale.x * 2.0f;
			posScale3.y = playerTransform.localScale.y * 2.0f;
			posScale3.z = playerTransform.localScale.z;
			playerTransform.localScale = posScale3;
			// The two attached parts are doubled the same way, but only if they are assigned.
			if (playerScript.pervane) {
				pervaneTransform = playerScript.pervane.transform;
				posScale3.x = pervaneTransform.localScale.x * 2.0f;
				posScale3.y = pervaneTransform.localScale.y * 2.0f;
				posScale3.z = pervaneTransform.localScale.z;
				pervaneTransform.localScale = posScale3;
			}
			if (playerScript.pervaneBas) {
				pervaneBasTransform = playerScript.pervaneBas.transform;
				posScale3.x = pervaneBasTransform.localScale.x * 2.0f;
				posScale3.y = pervaneBasTransform.localScale.y * 2.0f;
				posScale3.z = pervaneBasTransform.localScale.z;
				pervaneBasTransform.localScale = posScale3;
			}
		
		}
	}

	internal void DisableRabbit(){
		if (GameManager.gameState == GameManager.GameState.Playing) {
			SoundFxManager.instance.SnailCollectEndPlay ();
			playerScript.isRabbit = false;
			// The speed is reset to the selected plane's base speed, whatever it was before.
			Player.currentSpeed = GameVariables.getPlaneSpeed (GameManager.selectedPlaneNo);
		}
	}

	internal void DisableSnail(){
		if (GameManager.gameState == GameManager.GameState.Playing) {
			SoundFxManager.instance.SnailCollectEndPlay ();
			playerScript.isSnail = false;
			Player.currentSpeed = GameVariables.getPlaneSpeed (GameManager.selectedPlaneNo);
		}
	}

	internal void activateDeathTimed(){
		GamePlayGUI.instance.deactivateDeathTimed ();
		playerScript.isDeathTimedOn = false;
		GamePlayGUI.instance.DeathTimePicture.SetActive (false);
		// With exactly 1 health the player crashes. Above 1, one health is lost and a 2-second
		// afterHealthDecrease window starts. At 0 or less, only the icon and flag are cleared.
		if (GameManager.currentHealth == 1) {
			playerScript.CrashPlayer ();
			SoundFxManager.instance.crashSoundPlay ();
		} else if (GameManager.currentHealth > 1) {
			GameManager.instance.ActivateSmokeParticle (playerScript.transform.position);
			iTween.ShakePosition (CameraFollow.instance.environmentCamera, posShake, 0.6f);
			SoundFxManager.instance.crashSoundPlay ();
			GameManager.currentHealth--;
			GamePlayGUI.instance.updateHealthDecrease ();
			playerScript.isHealthDecreased = true;
			playerScript.afterHealthDecrease.SetActive (true);
			countTimeHealthDecrease = 2f;
		}
	}

	void Update(){
		if (GameManager.gameState != GameManager.GameState.Playing)
			return;
		if (!GamePlayGUI.saydirmaBaslasinMi && Time.timeScale == 1) {
			if (playerScript.isDeathTimedOn) {
				countTimeDeath -= Time.deltaTime;
				if (countTimeDeath > 0) {
					// The remaining time is shown with one decimal place. Once it reaches zero,
					// activateDeathTimed clears isDeathTimedOn, so it runs only once.
					GamePlayGUI.instance.UpdateDeathTimedText (countTimeDeath.ToString ("F1"));
				} else if (countTimeDeath <= 0) {
					activateDeathTimed ();
				}
			}

			if (playerScript.isRabbit) {
				countTimeRabbit -= Time.deltaTime;
				if (countTimeRabbit <= 0) {
					DisableRabbit ();
				}
			}
			if (playerScript.isSnail) {
				countTimeSnail -= Time.deltaTime;
				if (countTimeSnail <= 0) {
					DisableSnail ();
				}
			}

			if (playerScript.isUp) {
				countTimeUp -= Time.deltaTime;
				if (countTimeUp <= 0) {
					DisableUp ();
				}
			}

			if (playerScript.isDown) {
				countTimeDown -= Time.deltaTime;
				if (countTimeDown <= 0) {
					DisableDown ();
				}
			}

			if (playerScript.isHealthDecreased) {
				countTimeHealthDecrease -= Time.deltaTime;
				if (countTimeHealthDecrease <= 0){
					// Clears isHealthDecreased only when playerScript exists, so the window ends
					// once.
					afterHealthDecrease ();
				}
			}

			if (negItemAlindiMi) {
				countIconGosterTime -= Time.deltaTime;
				if (countIconGosterTime <= 0) {
					// All five effect icons are hidden together when the shared display time runs
					// out, whichever one was shown.
					GamePlayGUI.instance.SnailPicture.SetActive (false);
					GamePlayGUI.instance.RabbitPicture.SetActive (false);
					GamePlayGUI.instance.DeathTimePicture.SetActive (false);
					GamePlayGUI.instance.UpPicture.SetActive (false);
					GamePlayGUI.instance.DownPicture.SetActive (false);
					negItemAlindiMi = false;
				}
			}
		}
	}

	public void KickEnemy(Transform other){
		
		GameManager.KickSayisi++;
		CoinSaydirma.instance.ActivatePosItemAlma(posItem, GameManager.selectedLanguage==0?"Kick +1":"Vurma +1");
		SoundFxManager.instance.bounceSoundPlay ();
		// This sets iTween's shared default ease, so it also applies to later iTween calls that
		// rely on the default.
		iTween.Defaults.easeType = iTween.EaseType.easeOutExpo;

		float angle;
		// A zero vertical velocity takes the +3 branch.
		if (playerScript.myRigidBody.velocity.y < 0){
			angle = -3f;
		} else {
			angle = 3f;
		}

		float strength = 8f;

		direction.x = -strength;
		// The push direction is normalized and scaled to 24 units over 3 seconds. For example,
		// with vertical velocity 0, (-8, 3) becomes about (-22.5, 8.4).
		direction.y = playerScript.myRigidBody.velocity.y+angle;
		iTween.MoveBy (other.gameObject, direction.normalized * strength * 3, 3f);
		kickedObjects.Enqueue (other.gameObject);
		// The enemy is hidden after 1.2 seconds, before the 3-second move ends. Each call hides
		// the oldest kicked object still waiting, so two kicks within 1.2 seconds hide both.
		Invoke ("setActiveFalse", 1.2f);
	}

	void setActiveFalse(){
		// Kicked objects are dequeued in the order they were queued. The Unity truth test skips an
		// object that has been destroyed in the meantime.
		GameObject kicked = kickedObjects.Dequeue ();
		if (kicked) {
			kicked.SetActive (false);
		}
	}
}
