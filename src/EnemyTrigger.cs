/*
 * Resolves contact with this enemy. A shielded player passes it to PlayerTriggerScript.KickEnemy.
 * Otherwise a crash sound plays, the enemy is hidden, and health is handled as for the block
 * obstacle.
 */
using UnityEngine;

public class EnemyTrigger : MonoBehaviour {
	
	public static EnemyTrigger instance;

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
			EnemyTaken();
		}
	}
	
	
	public void EnemyTaken()
	{
		// With the shield on, this method neither hides the enemy nor costs health.
		if (Player.instance.isShieldOn)
		{
			PlayerTriggerScript.instance.KickEnemy(myTransform);
		}
		else
		{
			SoundFxManager.instance.crashSoundPlay();
			
			// Deactivating before the health branch is harmless for ActivateSmokeParticle below,
			// since an inactive object keeps its transform position.
			myTransform.gameObject.SetActive(false);
			if (GameManager.currentHealth==1)
			{
				Player.instance.CrashPlayer();		
			}
			
			else if(GameManager.currentHealth>1)
			{
				GameManager.instance.ActivateSmokeParticle(myTransform.position);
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
