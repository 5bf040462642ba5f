/*
 * Handles the player touching a block the same way as the balloon obstacle, but without the coin
 * penalty. The player either crashes on the last health point or loses a point with smoke, shake
 * and the hit flag.
 */
using UnityEngine;

public class EnemyBlockTrigger : MonoBehaviour {
	
	public static EnemyBlockTrigger instance;

	private string text;
	private Transform myTransform;
	private Vector3 posShake;
	void Awake()
	{
		instance=this;
	}
	void Start () {
		myTransform=transform;
		
		posShake.x=0.5f;
		posShake.y=0;
		posShake.z=0;
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(Player.instance.isHealthDecreased){return;}

		if (other.tag=="Player")
		{
			EnemyBlockTaken();
		}
	}
	
	
	public void EnemyBlockTaken()
	{
		// Health of zero or below takes neither branch.
		if (GameManager.currentHealth==1)
		{
			Player.instance.CrashPlayer();		
			SoundFxManager.instance.crashSoundPlay();
		}
		
		else if(GameManager.currentHealth>1)
		{
			GameManager.instance.ActivateSmokeParticle(myTransform.position);
			iTween.ShakePosition(CameraFollow.instance.environmentCamera, posShake, 0.6f);
			SoundFxManager.instance.crashSoundPlay();
			GameManager.currentHealth--;
			GamePlayGUI.instance.updateHealthDecrease();
			Player.instance.isHealthDecreased=true;
			Player.instance.afterHealthDecrease.SetActive(true);
			PlayerTriggerScript.instance.countTimeHealthDecrease=2;
		}
		// This runs after the health branches for every health value, so the block disappears on
		// any contact that passes the guard.
		myTransform.gameObject.SetActive(false);
	}
}
