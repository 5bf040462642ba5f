using UnityEngine;

/// <summary>
/// Bad pickup that switches the plane to rabbit speed. NegTrigger also calls it with its own
/// transform, so trans may belong to another object.
/// </summary>
public class RabbitTrigger : MonoBehaviour
{

	public static RabbitTrigger instance;
	private string text;

	Vector3 negItem = new Vector3 (101.5f, 3.2f, 0);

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

		//if i am already deaded it means other effect of following effect is there, so no need to calculate following triggers
		if (Player.instance.isHealthDecreased) {
			return;
		}
		//which triggers it ???
		if (other.tag == "Player") {
			//then enemy strikes
			RabbitTaken (myTransform);

		}
	}

	// setting all effects
	public  void RabbitTaken (Transform trans)
	{

		// Any running shield, slow motion or bad effect kicks it away, so only one bad effect runs
		// at a time.
		if (Player.instance.isShieldOn || Player.instance.isSlowTimeOn || Player.instance.isSnail || Player.instance.isRabbit || Player.instance.isDown || Player.instance.isUp) {
			PlayerTriggerScript.instance.KickEnemy (trans);

		} else {

			// The count stays at zero or above.
			if (GameManager.noOfItemsCollected > 0) {
				GameManager.noOfItemsCollected--;
			}

			CoinSaydirma.instance.ActivateNegItemAlma (negItem, (GameManager.selectedLanguage == 0) ? "Rabbit" : "Tavşan");

			trans.gameObject.SetActive (false);

			SoundFxManager.instance.SnailCollectStartPlay ();



			// The icon timer is shared with the other bad effects and restarts on each one.
			PlayerTriggerScript.instance.countIconGosterTime = 9f;

			GamePlayGUI.instance.RabbitPicture.SetActive (true);


			PlayerTriggerScript.instance.negItemAlindiMi = true;

			//enabling signal
			Player.instance.isRabbit = true;

			//changing speed
			Player.currentSpeed = GameVariables.rabbitSpeed;
			// The timer starts at the base duration each time and is not added to the old one.
			PlayerTriggerScript.instance.countTimeRabbit = GameVariables.rabbitBaseDuration;


		}


	}
}
