/*
 * Holds game-wide state in static fields, restores saved counters and first-use flags from
 * PlayerPrefs in Awake, and builds three pools of ten hidden effect objects in Start. A repeating
 * timer works out the distance from the player's x position, sends it to the score display, and
 * ends the mission once the distance passes 300 while playing. Effects are handed out from each
 * pool in turn and hidden again 0.7 s later by a coroutine. The clear routines find objects by
 * tag, show a bomb effect at each one and deactivate it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour {
	public static GameManager instance;
	public static GameState gameState;
	public static int oynamaSayisi;
	public GameObject coinParticle;
	public GameObject smokePrefab;
	public GameObject BombPrefab;

	public static bool selectPlaneMi;
	public static bool isSceneSelectMi;
	public static bool isStoreMu;
	public static bool isSettingsMi;
	public static bool isDialogOpen;
	public static bool isSignedIn;
	public static bool isSilent;
	public static bool isHelpMi;
	public static bool isAchievementMi;
	public static bool isLoadingMi;
	public static bool isKolayCompleted;
	public static bool showReklam;
	public static bool isAbout;
	public static bool isGames;
	public static bool isButtonReady;
	public static bool isMusicOn;
	public static bool isSoundOn;
	public static bool isTapSelected;
	public static bool isGameStarted;

	public static int selectedTab;
	public static int selectedLanguage;
	internal static int noOfCoinsCollected;
	internal static int noOfItemsCollected;
	internal static int noOfEnemyDestroyed;
	internal static int magnetSayisi;
	internal static int SheildSayisi;
	internal static int BombSayisi;
	internal static int KickSayisi;
	internal static int fuzeSayisi;
	internal static int healthSayisi;
	internal static int turboSayisi;
	internal static int slowTimeSayisi;
	public static int selectedPlaneNo;
	public static int selectedSceneNo;
	public static int selectedSceneItemNo;
	public static int currentHealth;
	public static int usedSaveMe;
	public static int coinActive;
	public static int smokeActive;
	public static int bombActive;
	internal static float elapsedDistance;
	internal static float tempDistance;

	public static bool oyunuIlkAcis = true;
	public static bool giristeMi = true;

	public static bool isFirstMagnet = true;
	public static bool isFirstHealth = true;
	public static bool isFirstShield = true;
	public static bool isFirstSlow = true;
	public static bool isFirstTurbo = true;
	public static bool isFirstRocket = true;
	public static bool isFirstBomb = true;
	public static bool isFirstGame = true;

	/// <summary>
	/// Only a stored value of 1 clears a first-use flag; a missing key or any other value leaves it
	/// at its true initializer. No code here sets these flags back to true, and being static they
	/// keep their values across scene loads.
	/// </summary>
	private void Awake(){
		instance = this;
		selectedTab = 0;
		usedSaveMe = PlayerPrefs.GetInt ("saveMeCount", 0);
		noOfCoinsCollected = PlayerPrefs.GetInt ("noCoinsCollected", 0);
		noOfItemsCollected = PlayerPrefs.GetInt ("noOfItemsCollected", 0);
		noOfEnemyDestroyed = PlayerPrefs.GetInt ("noOfEnemyDestroyed", 0);
		KickSayisi = PlayerPrefs.GetInt ("kickSayisi", 0);
		elapsedDistance = 0.0f;
		tempDistance = PlayerPrefs.GetFloat ("tempDistance", 0.0f);
		if (PlayerPrefs.GetInt ("isFirstMagnet", 0) == 1) {
			isFirstMagnet = false;
		}
		if (PlayerPrefs.GetInt ("isFirstHealth", 0) == 1) {
			isFirstHealth = false;
		}
		if (PlayerPrefs.GetInt ("isFirstShield", 0) == 1) {
			isFirstShield = false;
		}
		if (PlayerPrefs.GetInt ("isFirstSlow", 0) == 1) {
			isFirstSlow = false;
		}
		if (PlayerPrefs.GetInt ("isFirstTurbo", 0) == 1) {
			isFirstTurbo = false;
		}
		if (PlayerPrefs.GetInt ("isFirstRocket", 0) == 1) {
			isFirstRocket = false;
		}
		if (PlayerPrefs.GetInt ("isFirstBomb", 0) == 1) {
			isFirstBomb = false;
		}
		if (PlayerPrefs.GetInt ("isFirstGame", 0) == 1) {
			isFirstGame = false;
		}
	}

	/// <summary>
	/// ENGLISH is 0, which is the literal that DestroyAllEnemies compares selectedLanguage against.
	/// </summary>
	public static class SUPPORTED_TRANSLATED_LANGAUGES
	{
		public const int ENGLISH = 0;
	}

	/// <summary>
	/// UpdateFunc acts only in Start and Playing, and StartGame moves the state from Start to
	/// Playing and from nowhere else.
	/// </summary>
	public enum GameState
	{
		None,
		Start,
		Playing,
		Pause,
		GameOver,
		Finish
	}

	protected GameObject containerObject;
	private Vector3 posItem;
	public List<GameObject> coinParticleObject = new List<GameObject> ();
	public List<GameObject> smokeObject = new List<GameObject> ();
	public List<GameObject> bombObject = new List<GameObject> ();

	// Use this for initialization
	void Start () {
		// A fixed spot passed to CoinSaydirma in DestroyAllEnemies for the "+count" label.
		posItem = new Vector3 (100.0f, 3.2f, 0.0f);
		GameManager.gameState = GameState.Start;
		// Counts every Start call; being static, the count carries over scene reloads within one
		// run.
		GameManager.oynamaSayisi++;
		containerObject = new GameObject ("GameManagerPool");
		coinActive = 0;
		smokeActive = 0;
		bombActive = 0;
		// The pool size of ten must match the wrap at 9 in the three Activate methods.
		for (int i = 0; i < 10; i++) {
			coinParticleObject.Add ((GameObject)Instantiate (coinParticle, Vector3.zero, Quaternion.identity));
			coinParticleObject [i].SetActive (false);
			coinParticleObject [i].transform.parent = containerObject.transform;
		}
		for (int i = 0; i < 10; i++) {
			smokeObject.Add ((GameObject)Instantiate (smokePrefab, Vector3.zero, Quaternion.identity));
			smokeObject [i].SetActive (false);
			smokeObject [i].transform.parent = containerObject.transform;
		}
		for (int i = 0; i < 10; i++) {
			bombObject.Add ((GameObject)Instantiate (BombPrefab, Vector3.zero, Quaternion.identity));
			bombObject [i].SetActive (false);
			bombObject [i].transform.parent = containerObject.transform;
		}
		// InvokeRepeating finds the method by its name string, so renaming UpdateFunc stops the
		// score updates without any compile error.
		InvokeRepeating ("UpdateFunc", 0.0f, 0.15f);
	}

	void UpdateFunc () {
		if (!Player.instance)
			return;
		if (GameManager.gameState == GameState.Playing) {
			// Distance grows as x decreases, e.g. tempDistance 50 and x = -7 give 50 - (-7 - 3) =
			// 60, while x = 3 gives 50.
			elapsedDistance = tempDistance - (Player.instance.transform.position.x - 3.0f);
			GamePlayGUI.instance.UpdateScore (elapsedDistance);
		} else if (GameManager.gameState == GameState.Start) {
			// Before play starts, the score shows the saved tempDistance, or 0 if the key is
			// missing.
			elapsedDistance = PlayerPrefs.GetFloat ("tempDistance");
			GamePlayGUI.instance.UpdateScore (elapsedDistance);
		}
		// isKolayCompleted is set to true only here, so missionBitis runs at most once while the
		// flag stays true.
		if (elapsedDistance > 300.0f && !isKolayCompleted && GameManager.gameState == GameState.Playing) {
			isKolayCompleted = true;
			GamePlayGUI.instance.missionBitis ();
		}
	}

	/// <summary>
	/// Hands out slots in turn, e.g. coinActive 9 uses slot 9 and then wraps to 0. More than ten
	/// calls within 0.7 s reuse a slot that is still showing, and the older coroutine then hides it
	/// early.
	/// </summary>
	internal void ActivateCoinParticle(Vector3 pos){
		coinParticleObject [coinActive].transform.position = pos;
		coinParticleObject [coinActive].SetActive (true);
		// The coroutine receives the index before the increment below, so it hides the slot that
		// was just shown.
		StartCoroutine (DeActivateCoinParticle (coinActive));
		if (coinActive == 9)
			coinActive = 0;
		else
			coinActive++;
	}

	/// <summary>
	/// Moves the slot back to the origin as well as hiding it, leaving it as Start created it.
	/// </summary>
	public IEnumerator DeActivateCoinParticle(int active)
	{
		yield return new WaitForSeconds (0.7f);
		coinParticleObject [active].SetActive (false);
		coinParticleObject [active].transform.position = Vector3.zero;
	}

	/// <summary>
	/// Uses the same turn-based slots and 0.7 s lifetime as the coin effect.
	/// </summary>
	internal void ActivateSmokeParticle(Vector3 pos){
		smokeObject [smokeActive].transform.position = pos;
		smokeObject [smokeActive].SetActive (true);
		StartCoroutine (DeActivateSmokeParticle (smokeActive));
		if (smokeActive == 9)
			smokeActive = 0;
		else
			smokeActive++;
	}

	public IEnumerator DeActivateSmokeParticle(int active){
		yield return new WaitForSeconds (0.7f);
		smokeObject [active].SetActive (false);
		smokeObject [active].transform.position = Vector3.zero;
	}

	/// <summary>
	/// All the clear routines use this pool, so clearing more than ten objects at once reuses bomb
	/// slots that are still showing.
	/// </summary>
	internal void ActivateBombParticle(Vector3 pos){
		bombObject [bombActive].transform.position = pos;
		bombObject [bombActive].SetActive (true);
		StartCoroutine (DeActivateBombParticle (bombActive));
		if (bombActive == 9)
			bombActive = 0;
		else
			bombActive++;
	}

	public IEnumerator DeActivateBombParticle(int active){
		yield return new WaitForSeconds (0.7f);
		bombObject [active].SetActive (false);
		bombObject [active].transform.position = Vector3.zero;
	}

	/// <summary>
	/// Does nothing unless the state is Start, so repeated taps cannot restart the run or reset the
	/// speed.
	/// </summary>
	internal void StartGame(){
		if (GameManager.gameState == GameManager.GameState.Start) {
			if (isTapSelected) {
				GamePlayGUI.instance.tapToBeginText.gameObject.SetActive (false);
			}else{
				GamePlayGUI.instance.tapToBeginTextSwipe.gameObject.SetActive (false);
			}
			GameManager. gameState = GameState.Playing;
			// Sets the starting speed for the chosen plane when play begins.
			Player.currentSpeed = GameVariables.getPlaneSpeed (selectedPlaneNo);
			isGameStarted = true;
			GamePlayGUI.instance.missionBaslangic ();
		}
	}

	/// <summary>
	/// This is the only clear routine that adds to noOfEnemyDestroyed and shows a count label. The
	/// label is English when selectedLanguage is 0 and uses the other text otherwise.
	/// </summary>
	internal void DestroyAllEnemies(){
		GameObject[] enemyObjects = GameObject.FindGameObjectsWithTag("Enemy");
		// FindGameObjectsWithTag returns only active objects, so enemies deactivated below are not
		// found again.
		if (enemyObjects != null && enemyObjects.Length > 0) {
			CoinSaydirma.instance.ActivatePosItemAlma (posItem, selectedLanguage == 0 ? "Enemy +" + enemyObjects.Length : "Düşman +" + enemyObjects.Length);
			for (int i = 0; i < enemyObjects.Length; i++) {
				if (enemyObjects[i] != null) {
					GameManager.noOfEnemyDestroyed++;
					ActivateBombParticle (enemyObjects [i].transform.position);
					enemyObjects [i].gameObject.SetActive (false);
				}
			}
		}
	}

	/// <summary>
	/// Before a turbo, only balloons and blocks are cleared; enemies and clouds stay.
	/// </summary>
	internal void DestroyTurboOncesi(){
		//destroy balon
		DestroyenemyBalon();
		//destroy block
		DestroyEnemyBlocks();
	}

	/// <summary>
	/// After a turbo, all four enemy kinds are cleared, but unlike DestroyAllEnemies nothing is
	/// counted or labelled.
	/// </summary>
	internal void DestroyTurboSonrasi(){
		SoundFxManager.instance.BombEfectSoundPlay ();
		DestroyEnemies();
		DestroyEnemyClouds ();
		//destroy balon
		DestroyenemyBalon();
		//destroy block
		DestroyEnemyBlocks();
	}

	/// <summary>
	/// Clears everything that DestroyTurboSonrasi clears plus any active rockets, without the
	/// sound.
	/// </summary>
	internal void DestroyGameOver(){
		DestroyEnemies();
		DestroyenemyBalon();
		DestroyEnemyBlocks();
		DestroyEnemyClouds();
		GameObject[] rockets = GameObject.FindGameObjectsWithTag("Rocket");
		for (int i = 0; i < rockets.Length; i++) {
			if (rockets[i] != null) {
				ActivateBombParticle (rockets [i].transform.position);
				rockets [i].gameObject.SetActive (false);
			}
		}

	}

	/// <summary>
	/// Like the three helpers below, this clears one tag with a bomb effect at each object and
	/// keeps no count.
	/// </summary>
	void DestroyEnemyClouds(){
		GameObject[] enemyClouds = GameObject.FindGameObjectsWithTag("EnemyCloud");
		for (int i = 0; i < enemyClouds.Length; i++) {
			if (enemyClouds[i] != null) {
				ActivateBombParticle (enemyClouds [i].transform.position);
				enemyClouds [i].gameObject.SetActive (false);
			}
		}
	}
	void DestroyenemyBalon(){
		GameObject[] enemyBalon = GameObject.FindGameObjectsWithTag("EnemyBalon");
		for (int i = 0; i < enemyBalon.Length; i++) {
			if (enemyBalon[i] != null) {
				ActivateBombParticle (enemyBalon [i].transform.position);
				enemyBalon [i].gameObject.SetActive (false);
			}
		}
	}
	void DestroyEnemyBlocks(){
		GameObject[] enemyBlocks = GameObject.FindGameObjectsWithTag("EnemyBlock");
		for (int i = 0; i < enemyBlocks.Length; i++) {
			if (enemyBlocks[i] != null) {
				ActivateBombParticle (enemyBlocks [i].transform.position);
				enemyBlocks [i].gameObject.SetActive (false);
			}
		}
	}
	void DestroyEnemies(){
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
		for (int i = 0; i < enemies.Length; i++) {
			if (enemies[i] != null) {
				ActivateBombParticle (enemies [i].transform.position);
				enemies [i].gameObject.SetActive (false);
			}
		}
	}
}
