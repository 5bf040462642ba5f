using UnityEngine;

public class NegTrigger : MonoBehaviour
{

	public static NegTrigger instance;
	private string text;

	Vector3 negItem = new Vector3 (101.5f, 3.2f, 0);
	Vector3 posCoin = new Vector3 (97f, 3.2f, 0);

	Transform myTransform;
	int coinPrice;

	int rand;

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

		//if i am already deaded it means other effect of following effect is there, so no need to calculate following triggers
		if (Player.instance.isHealthDecreased) {
			return;
		}
		//which triggers it ???
		if (other.tag == "Player") {
			//then enemy strikes
			NegTaken ();

		}
	}


	// setting all effects
	public	void NegTaken ()
	{

		// An active shield deflects every outcome, including the coin loss.
		if (Player.instance.isShieldOn) {
			PlayerTriggerScript.instance.KickEnemy (myTransform);

		} else {
			// Random.Range with ints excludes the upper bound, so rand is 0 to 6 and each of the
			// seven outcomes is equally likely.
			rand = Random.Range (0, 7);

			if (rand == 0) {
				DeathTrigger.instance.DeathTaken (myTransform);

			} else if (rand == 1) {
				DeathTimedTrigger.instance.DeathTimedTaken (myTransform);
			} else if (rand == 2) {
				RabbitTrigger.instance.RabbitTaken (myTransform);
			} else if (rand == 3) {
				SnailTrigger.instance.SnailTaken (myTransform);
			} else if (rand == 4) {
				UpTrigger.instance.UpTaken (myTransform);
			} else if (rand == 5) {
				DownTrigger.instance.DownTaken (myTransform);
			} else if (rand == 6)
			{
				// The item count never drops below zero.
				if (GameManager.noOfItemsCollected > 0) {
					GameManager.noOfItemsCollected--;
				}
				CoinSaydirma.instance.ActivateNegItemAlma (negItem, (GameManager.selectedLanguage == 0) ? "Neg. Item" : "K. Süpriz");

				// rand is reused for the price: 1 to 6 gives 100 to 600 coins in steps of 100, so
				// 3 takes 300.
				rand = Random.Range (1, 7);

				coinPrice = 100 * rand;

				SoundFxManager.instance.coinCollectSoundPuanPlay();

				if (GameManager.noOfCoinsCollected >= coinPrice) {
					CoinSaydirma.instance.ActivateCoinAzaltma(posCoin, "-" + coinPrice);
					GameManager.noOfCoinsCollected -= coinPrice;
				
				} else if (GameManager.noOfCoinsCollected > 0) {
					CoinSaydirma.instance.ActivateCoinAzaltma(posCoin, "-" + GameManager.noOfCoinsCollected);
					GameManager.noOfCoinsCollected = 0;

				}
					
				GamePlayGUI.instance.UpdateCoinText ();

				//disable this item
				myTransform.gameObject.SetActive (false);
			} 
		}


	}
}
