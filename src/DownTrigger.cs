/*
 * Handles a shrinking pickup. It is kicked away if the shield or any size or speed state is
 * already active. Otherwise it halves the x and y scale of the player and of two optional child
 * objects, shows the icon, and sets the countdowns kept in `PlayerTriggerScript`.
 */
using UnityEngine;

public class DownTrigger : MonoBehaviour {

	/// <summary>
	/// A scratch vector that is overwritten for each transform scaled below.
	/// </summary>
	Vector3 posScale = new Vector3(0,0,0);
	private Vector3 negItem = new Vector3 (101.5f, 3.2f, 0);
	private string text;
	public static DownTrigger instance;

	Transform myTransform;
	Transform playerTransform;
	Transform pervaneTransform;
	Transform pervaneBasTransform;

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
			DownTaken(myTransform);
		}
	}

	public void DownTaken(Transform trans)
	{
		// Including `isDown` stops the effect from stacking: a second pickup while shrunk is
		// kicked, so a scale of 1 becomes 0.5 and never 0.25.
		if (Player.instance.isShieldOn ||
			Player.instance.isSnail ||
			Player.instance.isRabbit ||
			Player.instance.isDown ||
			Player.instance.isUp ) {
			PlayerTriggerScript.instance.KickEnemy (trans);
			return;
		}
		if (GameManager.noOfItemsCollected > 0) {
			GameManager.noOfItemsCollected --;
		}
		CoinSaydirma.instance.ActivateNegItemAlma(negItem, GameManager.selectedLanguage == 0 ? "Down" : "Küçülme");
		trans.gameObject.SetActive (false);
		SoundFxManager.instance.SnailCollectStartPlay ();
		// The icon timer of 9 is set separately from the shrink duration assigned at the end.
		PlayerTriggerScript.instance.countIconGosterTime = 9f;
		GamePlayGUI.instance.DownPicture.SetActive (true);
		PlayerTriggerScript.instance.negItemAlindiMi = true;
		Player.instance.isDown = true;
		playerTransform = Player.instance.transform;
		// Only x and y are halved and z is kept. For example, (2, 2, 1) becomes (1, 1, 1).
		posScale.x = playerTransform.localScale.x * 0.5f;
		posScale.y = playerTransform.localScale.y * 0.5f;
		posScale.z = playerTransform.localScale.z;
		playerTransform.localScale = posScale;
		// The Unity object test skips the child when it is unassigned or destroyed.
		if (Player.instance.pervane) 
		{
			pervaneTransform = Player.instance.pervane.transform;
			posScale.x = pervaneTransform.localScale.x * 0.5f;
			posScale.y = pervaneTransform.localScale.y * 0.5f;
			posScale.z = pervaneTransform.localScale.z;
			pervaneTransform.localScale = posScale;

		}
		if (Player.instance.pervaneBas) 
		{
			pervaneBasTransform = Player.instance.pervaneBas.transform;
			posScale.x = pervaneBasTransform.localScale.x * 0.5f;
			posScale.y = pervaneBasTransform.localScale.y * 0.5f;
			posScale.z = pervaneBasTransform.localScale.z;
			pervaneBasTransform.localScale = posScale;
		}
		// The shrink timer is set last, after all scaling is applied.
		PlayerTriggerScript.instance.countTimeDown = GameVariables.downBaseDuration;
	}

}
