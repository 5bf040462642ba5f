/*
 * Moves a rocket left each frame and resolves its hits. Enemy and EnemyBlock hits give 10 coins
 * and count a destroyed enemy. EnemyBalon hits take up to 500 coins. Every recognised hit
 * refreshes the coin text, spawns smoke at the target, hides both objects and plays the crash
 * sound.
 */
using UnityEngine;

public class RocketTrigger : MonoBehaviour {

	Rocket rocketScript;
	
	Vector3 pos1;
	Vector3 posCoin;
	Vector3 posItem;
	
	float speed;
	
	bool isTriggered;

	// Use this for initialization
	void Start () {
		rocketScript = GetComponent<Rocket> ();
		isTriggered = false;
		
		// Only the x component of pos1 is written later, so y and z stay zero and the rocket moves
		// along x alone.
		pos1 = new Vector3 (0f, 0f, 0f);
		posCoin = new Vector3 (97f, 3.2f, 0f);
		posItem = new Vector3 (100f, 3.2f, 0f);
	}
	
	void OnTriggerEnter (Collider other){
		if (other.tag == "Enemy") {
			isTriggered = true;
			
			GameManager.noOfEnemyDestroyed++;
			CoinSaydirma.instance.ActivatePosItemAlma (posItem,GameManager.selectedLanguage==0? "Enemy +1" : "Düşman +1");

			CoinSaydirma.instance.ActivateCoinSaydirma (posCoin, "+10");
			GameManager.noOfCoinsCollected += 10;
			SoundFxManager.instance.coinSoundPlay ();

		} else if (other.tag == "EnemyBalon") {
			isTriggered = true;
			
			// The loss never takes the total below zero: with 320 coins it shows -320 and leaves
			// 0. With 0 coins nothing is deducted.
			if (GameManager.noOfCoinsCollected < 500 && GameManager.noOfCoinsCollected > 0) {
				CoinSaydirma.instance.ActivateCoinAzaltma (posCoin, "-" + GameManager.noOfCoinsCollected.ToString ());
				GameManager.noOfCoinsCollected = 0;
			} else if (GameManager.noOfCoinsCollected >= 500) {
				CoinSaydirma.instance.ActivateCoinAzaltma (posCoin, "-500");
				GameManager.noOfCoinsCollected -= 500;
			}
			
		} else if (other.tag == "EnemyBlock") {
			isTriggered = true;
			GameManager.noOfEnemyDestroyed++;
			CoinSaydirma.instance.ActivatePosItemAlma (posItem,GameManager.selectedLanguage==0? "Enemy +1" : "Düşman +1");
			
			CoinSaydirma.instance.ActivateCoinSaydirma (posCoin, "+10");
			GameManager.noOfCoinsCollected += 10;
			SoundFxManager.instance.coinSoundPlay ();

		}
		
		// Hits with any other tag leave isTriggered false, so the rocket flies on untouched.
		if (isTriggered) {
			GamePlayGUI.instance.UpdateCoinText ();
			GameManager.instance.ActivateSmokeParticle (other.transform.position);
			other.gameObject.SetActive (false);
			rocketScript.gameObject.SetActive (false);
			SoundFxManager.instance.crashSoundPlay ();
			isTriggered = false;
		}
	}
	
	void Update () {

		// Rockets freeze whenever the game is not in the Playing state.
		if (GameManager.gameState != GameManager.GameState.Playing)
			return;

		// Slow time replaces the rocket's own speed with a fixed 3. At 0.02 seconds per frame that
		// moves it 0.06 units left.
		speed = Player.instance.isSlowTimeOn ? 3f : rocketScript.currentSpeed;
		
		pos1.x = speed * Time.deltaTime;
		rocketScript.myTransform.position -= pos1;
	}
}
