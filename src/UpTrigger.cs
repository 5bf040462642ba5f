using UnityEngine;

/// <summary>
/// Bad pickup that enlarges the plane. NegTrigger also calls it with its own transform, so trans
/// may be another object.
/// </summary>
public class UpTrigger : MonoBehaviour
{

	public static UpTrigger instance;
	private string text;

	Vector3 negItem = new Vector3 (101.5f, 3.2f, 0);

	Transform myTransform;
	Transform playerTransform;

	Vector3 posScale = new Vector3 (0f, 0f, 0f);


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
			UpTaken (myTransform);

		}
	}

	// setting all effects
	public  void UpTaken (Transform trans)
	{

		// Unlike rabbit and snail, slow motion does not block it. Only a shield or another bad
		// effect does.
		if (Player.instance.isShieldOn || Player.instance.isSnail || Player.instance.isRabbit || Player.instance.isDown || Player.instance.isUp) {
			PlayerTriggerScript.instance.KickEnemy (trans);

		} else {

			// The count stays at zero or above.
			if (GameManager.noOfItemsCollected > 0) {
				GameManager.noOfItemsCollected--;
			}

			CoinSaydirma.instance.ActivateNegItemAlma (negItem, (GameManager.selectedLanguage == 0) ? "Up" : "Büyüme");

			trans.gameObject.SetActive (false);

			SoundFxManager.instance.SnailCollectStartPlay ();



			PlayerTriggerScript.instance.countIconGosterTime = 9f;

			GamePlayGUI.instance.UpPicture.SetActive (true);


			PlayerTriggerScript.instance.negItemAlindiMi = true;

			//enabling signal
			Player.instance.isUp = true;

			// Width and height are multiplied by 1.5 and depth is kept, so 1x1 becomes 1.5x1.5.
			// The scale is multiplied rather than set, so only the isUp guard above stops it
			// compounding.
			playerTransform = Player.instance.transform;
			//changing size
			posScale.x = playerTransform.localScale.x * 1.5f;
			posScale.y = playerTransform.localScale.y * 1.5f;
			posScale.z = playerTransform.localScale.z;

			playerTransform.localScale = posScale;

			// The timer is reset to the base duration, not extended.
			PlayerTriggerScript.instance.countTimeUp = GameVariables.upBaseDuration;


		}


	}
}
