/*
 * Damages the player on entering this cloud, unless a shield is on or the player was just hit. It
 * plays an electric sound, then crashes the player at one health point or removes a point with
 * camera shake. Unlike the other obstacles it is never deactivated and spawns no smoke.
 */
using UnityEngine;

public class EnemyCloudTrigger : MonoBehaviour {
	
	public static EnemyCloudTrigger instance;
	private string text;
	private Vector3 posShake;

	void Awake()
	{
		instance=this;
	}
	void Start () {
		
		posShake.x=0.5f;
		posShake.y=0;
		posShake.z=0;
	}

	void OnTriggerEnter(Collider other)
	{
		
		if(Player.instance.isHealthDecreased){return;}

		if (other.tag=="Player")
		{
			EnemyCloudTaken();
		}
	}
	
	
	public void EnemyCloudTaken()
	{
		
		// A shielded contact does nothing at all: no sound and no damage. The cloud also stays
		// active.
		if(!Player.instance.isShieldOn)
		{
		
			SoundFxManager.instance.CloudElectricPlay();
			if (GameManager.currentHealth==1)
			{
				Player.instance.CrashPlayer();		
				SoundFxManager.instance.crashSoundPlay();
			}
			
			else if(GameManager.currentHealth>1)
			{
				iTween.ShakePosition(CameraFollow.instance.environmentCamera, posShake, 0.6f);
				GameManager.currentHealth--;
				GamePlayGUI.instance.updateHealthDecrease();
				Player.instance.isHealthDecreased=true;
				Player.instance.afterHealthDecrease.SetActive(true);
				PlayerTriggerScript.instance.countTimeHealthDecrease=2;
			}
		}
	}
}
