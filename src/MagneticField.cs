/*
 * Marks a coin as attracted the first time this trigger touches it: it adds the attractor, counts
 * the coin, refreshes the coin text and plays the coin sound.
 */
using UnityEngine;

public class MagneticField : MonoBehaviour {
	internal static MagneticField instance;
	
	
	Transform playerTransform;
	
	Vector3 pos;
	void Start () {
		
		instance = this;

	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Coin")
		{
			if (other.GetComponent<CoinAttractToPlayer>() == null)
			{
				other.gameObject.AddComponent<CoinAttractToPlayer>();
				GameManager.noOfCoinsCollected ++;
				GamePlayGUI.instance.UpdateCoinText();
				SoundFxManager.instance.coinSoundPlay();
			}
		}
			
	}
}
