/*
 * Handles the player touching this obstacle, unless the player was just hit. It takes up to 500
 * coins, updates the coin label and hides the obstacle. It then either crashes the player on the
 * last health point or removes one point with smoke, camera shake and a short hit-protection flag.
 */
using UnityEngine;

public class EnemyBalonTrigger : MonoBehaviour {
	
	/// <summary>
	/// Awake assigns this static field, so if a scene holds several of these it refers to whichever
	/// one awoke last.
	/// </summary>
	public static EnemyBalonTrigger instance;
	
	private string text;
	private Transform myTransform;
	private Vector3 posShake;
	private Vector3 posCoin;
	
	void Awake()
	{
		instance=this;
	}
	void Start () {
		
		myTransform=transform;
		
		posShake.x=0.5f;
		posShake.y=0;
		posShake.z=0;
		
		posCoin.x=97;
		posCoin.y=3.2f;
		posCoin.z=0;
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		
		if(Player.instance.isHealthDecreased){return;}

		if (other.tag=="Player")
		{
			EnemyBalonTaken();
		}
	}
	
	
	public void EnemyBalonTaken()
	{
		
		// With fewer than 500 coins every coin is taken, e.g. 320 shows "-320" and leaves 0. With
		// 500 or more exactly 500 go, so 740 leaves 240. Zero coins skips both branches.
		if(GameManager.noOfCoinsCollected<500 && GameManager.noOfCoinsCollected>0)
		{
			CoinSaydirma.instance.ActivateCoinAzaltma(posCoin,"-"+GameManager.noOfCoinsCollected);
			GameManager.noOfCoinsCollected=0;
		}
		else if(GameManager.noOfCoinsCollected>=500)
		{
			CoinSaydirma.instance.ActivateCoinAzaltma(posCoin,"-500");
			GameManager.noOfCoinsCollected-=500;
		}

		GamePlayGUI.instance.UpdateCoinText();
		myTransform.gameObject.SetActive(false);
		
		// A health value of zero or below matches neither branch, so the obstacle only disappears.
		if (GameManager.currentHealth==1)
		{
			Player.instance.CrashPlayer();	
			SoundFxManager.instance.BagirmaSesiPlay();
			SoundFxManager.instance.crashSoundPlay();
		}
		
		else if(GameManager.currentHealth>1)
		{
			GameManager.instance.ActivateSmokeParticle(myTransform.position);
			iTween.ShakePosition(CameraFollow.instance.environmentCamera, posShake, 0.6f);
			SoundFxManager.instance.BagirmaSesiPlay();
			SoundFxManager.instance.crashSoundPlay();
			GameManager.currentHealth--;	
			GamePlayGUI.instance.updateHealthDecrease();
			// While this flag is set, the OnTriggerEnter guard in each enemy trigger returns
			// early.
			Player.instance.isHealthDecreased=true;
			Player.instance.afterHealthDecrease.SetActive(true);
			PlayerTriggerScript.instance.countTimeHealthDecrease=2;
		}
		
	}
}
