using UnityEngine;

/// <summary>
/// Bad pickup that switches the plane to snail speed. NegTrigger also calls it with its own
/// transform, so trans may be another object.
/// </summary>
public class SnailTrigger : MonoBehaviour
{

	public static SnailTrigger instance;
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
			SnailTaken (myTransform);

		}
	}

	// setting all effects
	public  void SnailTaken (Transform trans)
	{

		// A running shield, slow motion or any bad effect kicks it away, so bad effects never
		// stack.
		if (Player.instance.isShieldOn || Player.instance.isSlowTimeOn || Player.instance.isSnail || Player.instance.isRabbit || Player.instance.isDown || Player.instance.isUp) {
			PlayerTriggerScript.instance.KickEnemy (trans);

		} else {

			// The count stays at zero or above.
			if (GameManager.noOfItemsCollected > 0) {
				GameManager.noOfItemsCollected--;
			}

			CoinSaydirma.instance.ActivateNegItemAlma (negItem, (GameManager.selectedLanguage == 0) ? "Snail" : "Salyangoz");

			trans.gameObject.SetActive (false);

			SoundFxManager.instance.SnailCollectStartPlay ();



			// The icon timer is shared with the other bad effects and restarts on each one.
			PlayerTriggerScript.instance.countIconGosterTime = 9f;

			GamePlayGUI.instance.SnailPicture.SetActive (true);


			PlayerTriggerScript.instance.negItemAlindiMi = true;

			//enabling signal
			Player.instance.isSnail = true;

			//changing speed
			Player.currentSpeed = GameVariables.snailSpeed;
			// The timer is reset to the base duration, not extended.
			PlayerTriggerScript.instance.countTimeSnail = GameVariables.snailBaseDuration;


		}


	}
}
