/*
 * Runs the player plane: hover physics on the plane-select and intro screens, power-up state for
 * shield, turbo, slow time and magnet, collection of attracted coins, and the crash sequence. The
 * static instance and currentSpeed are shared with other scripts; PlayerMovement moves the plane
 * by currentSpeed every physics step. Most power-up toggles act only while the game is Playing.
 * CrashPlayer switches to GameOver, after which those toggles do nothing.
 */
using UnityEngine;

public class Player : MonoBehaviour {
	public static Player instance = null;
	
	
	internal Rigidbody myRigidBody;
	public CFX_AutoDestructShuriken fire;
	

	/// <summary>
	/// Shared sideways speed: zeroed by menus and crashes, set to the plane's base speed when turbo
	/// or slow time ends.
	/// </summary>
	internal static float currentSpeed;

	public GameObject afterHealthDecrease;
	public GameObject smoke;
	public GameObject shieldImage;
	public GameObject magnetImage;
	public GameObject magneticCollider;
	public GameObject myImage;
	public GameObject pervane;
	public GameObject pervaneBas;
		
	internal bool isShieldOn;
	internal bool isMagnetOn;
	internal bool isSlowTimeOn;
	internal bool isTurboOn;
	internal bool isDeathTimedOn;
	internal static bool isPlaneMoving;
	
	internal bool isRabbit;
	internal bool isSnail;
	internal bool isUp;
	internal bool isDown;
	internal bool isHealthDecreased;
	
	private Transform myTransform;
	
	Vector3 posDown;
	Vector3 posUp;
	Vector3 posZero;
	Vector3 posCoin;
	/// <summary>
	/// Cleared by stopCheck; the repeating coin check cancels itself on its next run once this is
	/// false.
	/// </summary>
	bool checkStarted = false;	
	int coinCount = 0;
	
	void Awake () {
		instance = this;
		
		posDown = new Vector3(0f,-1f,0f);
		posUp = new Vector3(0f,1f,0f);
		posZero = new Vector3(0f,0f,0f);
		// Fixed spot where the "+N" coin popup appears.
		posCoin = new Vector3(97f,3.2f,0f);
		
		myTransform			=	transform;
		myRigidBody			= 	rigidbody;
 
		// Shrinks x and y by the calculated factor; a factor of 0.2 turns a scale of 1 into 0.8.
		myTransform.localScale = new Vector3(myTransform.localScale.x * (1 - GameVariables.getCalculatedScale())
		                                     ,myTransform.localScale.y * (1 - GameVariables.getCalculatedScale())
		                                     ,myTransform.localScale.z);
		// Outside plane select and the intro, the turbo fire starts hidden.
		if (!GameManager.selectPlaneMi && !GameManager.giristeMi)
			fire.gameObject.SetActive(false);
	}
	void Start () {
		
		
		myRigidBody			= 	rigidbody;
		
		if (!GameManager.selectPlaneMi && !GameManager.giristeMi)
		{
			magnetImage.SetActive(false);
			magneticCollider.SetActive(false);
			shieldImage.SetActive(false);
		}
		checkStarted = true;
	}
	
	internal void startCheck()
	{
		checkStarted = true;
		// First run after 0.05 s, then every 0.3 s.
		InvokeRepeating("CheckForPlayerCoin",0.05f,0.3f);
	}
	internal void stopCheck()
	{
		checkStarted = false;
	}
	
	void CheckForPlayerCoin()
	{
		// Collects only during normal-speed play with no countdown running; otherwise the pass
		// just reaches the cancel check.
		if (GameManager.gameState == GameManager.GameState.Playing && Time.timeScale == 1 &&
		    	!GamePlayGUI.saydirmaBaslasinMi)
		{
			
			coinCount = 0;
			// Goes backwards because re-parenting removes a child and shifts the indices of the
			// children after it.
			for (int i = myTransform.childCount - 1; i >= 0; i--)
			{
				Transform child = myTransform.GetChild(i);
				
				if(child.tag == "Coin" && child.gameObject)
				{
					
					CoinAttractToPlayer attractor = child.gameObject.GetComponent<CoinAttractToPlayer>();
					// Puts the coin back under its old parent at its saved local position, drops
					// the attractor and hides the coin; three coins in one pass show "+3".
					child.parent = attractor.oldParent;
					child.transform.localPosition = attractor.pos;
					Destroy(attractor);
					child.gameObject.SetActive(false);
					coinCount ++;
				}
			}
			
			if (coinCount > 0) 
			{
				CoinSaydirma.instance.ActivateCoinSaydirma(posCoin, "+"+coinCount);
			}
				
		}
		
		if (!checkStarted)
			CancelInvoke();
		
	}
	
	void Update () {
		
		if (GameManager.gameState == GameManager.GameState.Start || GameManager.gameState == GameManager.GameState.Playing)
		{
			
			// Only the plane-select and intro screens hover on their own; in other scenes Update
			// applies no force.
			if (GameManager.selectPlaneMi || GameManager.giristeMi)
			{
				
				if (GamePlayGUI.saydirmaBaslasinMi) return;
				
				// A vertical speed of exactly zero gets an upward push so the hover never stalls.
				if (myRigidBody.velocity.y == 0)
				{
					ScreenPressed();
				}
				
				if (GameManager.selectPlaneMi && !GameManager.giristeMi)
				{
					// Below y 0.6 it pushes up and above 0.8 it lets the plane sink, so the plane
					// bobs inside that band.
					if (myTransform.position.y < 0.6f)
					{
						ScreenPressed();
					}
					
					if(myTransform.position.y > 0.8f)
					{
						ScreenNotPressed();
					}
					// Once the plane reaches x 0 and isPlaneMoving is false, sideways motion
					// stops.
					if (myTransform.position.x >= 0 && isPlaneMoving == false)
					{
						currentSpeed = 0;
					}
				}
				if (!GameManager.selectPlaneMi && GameManager.giristeMi)
				{
					// The intro uses a lower band, from -0.8 to -0.7.
					if (myTransform.position.y < -0.8f)
						ScreenPressed();
					if(myTransform.position.y > -0.7f)	
						ScreenNotPressed();
				}
			}
		}
	}

	internal void ScreenNotPressed()
	{
		// Damps any rise before pulling down. With 5 × deltaTime at 50 fps, the factor is 0.1, so
		// the velocity loses 10 percent per call. It then adds 1 unit/s² downward, so the
		// direction turns smoothly.
		if(myRigidBody.velocity.y > 0)
		{
			myRigidBody.velocity = Vector3.Lerp(myRigidBody.velocity, posZero,5* Time.deltaTime);
		}
		myRigidBody.AddForce(posDown, ForceMode.Acceleration);
		
	}
	
	internal void ScreenPressed()
	{
		// Mirror of ScreenNotPressed: damps any fall, then adds upward acceleration.
		if(myRigidBody.velocity.y < 0)
		{
			myRigidBody.velocity = Vector3.Lerp(myRigidBody.velocity, posZero, 5*Time.deltaTime);
		}
		myRigidBody.AddForce(posUp, ForceMode.Acceleration);
	}
	
	internal void ActivateShieldPower()
	{
		if(GameManager.gameState == GameManager.GameState.Playing)
		{
			SoundFxManager.instance.ShieldActivePlay();
			shieldImage.SetActive(true);
			isShieldOn = true;
		}
		
	}
	
	internal void DeActivateShieldPower()
	{
		// While turbo runs, ending the shield does nothing, because turbo supplies its own shield.
		if(GameManager.gameState == GameManager.GameState.Playing && !isTurboOn)
		{
			isShieldOn = false;
			shieldImage.SetActive(false);
			
			SoundFxManager.instance.ShieldEndPlay();
		}
	}
	
	internal void ActivateTurboPower()
	{
		if(GameManager.gameState == GameManager.GameState.Playing)
		{
			SoundFxManager.instance.TurboEfectSoundPlay();
			// Turbo also turns the shield on, and DeActivateTurboPower clears both.
			shieldImage.SetActive(true);
			
			smoke.SetActive(false);
			fire.gameObject.SetActive(true);
			
			isShieldOn = true;
			isTurboOn = true;
		}
	}
	internal void DeActivateTurboPower()
	{
		if(GameManager.gameState == GameManager.GameState.Playing)
		{
			GameManager.instance.DestroyTurboSonrasi();
			
			isTurboOn = false;
			isShieldOn = false;
			shieldImage.SetActive(false);
			
			
			smoke.SetActive(true);
			fire.gameObject.SetActive(false);
			
			SoundFxManager.instance.TurboEffect.Stop();
			
			// Speed goes back to the selected plane's base value.
			currentSpeed = GameVariables.getPlaneSpeed(GameManager.selectedPlaneNo);
		}
	}
	
	internal void EnableSlowTime()
	{
		if(GameManager.gameState == GameManager.GameState.Playing)
		{
			SoundFxManager.instance.SlowActivePlay();
			currentSpeed = GameVariables.slowBaseSpeed;
			isSlowTimeOn = true;
		}
	}
	internal void DisableSlowTime()
	{
		if(GameManager.gameState == GameManager.GameState.Playing)
		{
			isSlowTimeOn = false;
			SoundFxManager.instance.SlowDeactivePlay();

			currentSpeed = GameVariables.getPlaneSpeed(GameManager.selectedPlaneNo);
		}
	}
	
	internal void EnableMagneticField()
	{
		if (GameManager.gameState == GameManager.GameState.Playing)
		{
			SoundFxManager.instance.MagnetActivePlay();
			
			isMagnetOn = true;
			magnetImage.SetActive(true);
			magneticCollider.SetActive(true);
		}
	}
	
	internal void DisableMagneticField()
	{

		// Flags and objects are always cleared; only the end sound is skipped after game over.
		isMagnetOn = false;
		magneticCollider.SetActive(false);
		magnetImage.SetActive(false);
		
		if (GameManager.gameState == GameManager.GameState.GameOver)
			return;
		
		SoundFxManager.instance.MagnetdEndPlay();
	}
	
	/// <summary>
	/// Ends the run: stops sounds, hides power-up icons, shakes the camera, freezes the body, hides
	/// the plane's visuals, then shows an interstitial and the save-me check.
	/// </summary>
	internal void CrashPlayer()
	{
		
		SoundFxManager.instance.tickBombSoundStop();
		SoundFxManager.instance.gameMusicAudioSourceStop();
		SoundFxManager.instance.TurboEffect.Stop();
		
		GamePlayGUI.instance.SnailPicture.SetActive(false);
		GamePlayGUI.instance.RabbitPicture.SetActive(false);
		GamePlayGUI.instance.DeathTimePicture.SetActive(false);
		GamePlayGUI.instance.DownPicture.SetActive(false);
		GamePlayGUI.instance.UpPicture.SetActive(false);
		
		isDeathTimedOn = false;
		
		GameManager.instance.DestroyGameOver();
		
		GameManager.instance.ActivateSmokeParticle(myTransform.position);
		
		iTween.ShakePosition(CameraFollow.instance.environmentCamera, new Vector3(0.5f,0,0), 0.6f);
		
		
		// A kinematic body no longer responds to forces or gravity.
		rigidbody.isKinematic = true;
		
		GameManager.gameState = GameManager.GameState.GameOver;
		
		currentSpeed = 0f;
		// Changes iTween's global default ease for later tweens that set none.
		iTween.Defaults.easeType = iTween.EaseType.easeOutExpo;
		
		isShieldOn = false;
		shieldImage.SetActive(false);
		isMagnetOn = false;
		magnetImage.SetActive(false);
		magneticCollider.SetActive(false);
		
		myImage.SetActive(false);
		// The propeller parts may be unassigned on some planes.
		if(pervane != null)
			pervane.SetActive(false);
		if(pervaneBas != null)
			pervaneBas.SetActive(false);
		
		smoke.SetActive(false);
		fire.gameObject.SetActive(false);
		
		afterHealthDecrease.SetActive(false);
		
		ReklamManager.showInterstitial();
		
		GamePlayGUI.instance.checkSaveMe();
	}
}
