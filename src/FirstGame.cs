/*
 * When GameManager.giristeMi is set, resets the saved per-run values and loads settings into
 * GameManager statics. On the first pass in a process it also writes default unlock and inventory
 * data, but only if PlayerPrefs has no isFirstPlay marker yet. Music, sound and control
 * preferences are then copied into flags, and game music is started.
 */
using UnityEngine;

public class FirstGame : MonoBehaviour {
	
	// Use this for initialization
	void Awake () 
	{
		if(GameManager.giristeMi)
		{	
			
			
			// These per-run counters are zeroed on every pass through this block, whether or not
			// this is the first launch.
			PlayerPrefs.SetInt("saveMeCount",0);
			PlayerPrefs.SetFloat("tempDistance",0);
			PlayerPrefs.SetInt("noCoinsCollected",0);
			PlayerPrefs.SetInt("kickSayisi",0);
			
			if(GameManager.oyunuIlkAcis)
			{
				// Clearing the static flag means the isFirstPlay check below runs at most once per
				// process, even if this object awakes again after a scene reload.
				GameManager.oyunuIlkAcis=false;
				
				// isFirstPlay reads 0 only when the key was never saved, so the defaults below are
				// written on a fresh install or after PlayerPrefs are cleared. Storing 1 keeps
				// later launches from overwriting progress.
				if(PlayerPrefs.GetInt ("isFirstPlay",0)==0)
				{
					PlayerPrefs.SetInt ("isFirstPlay", 1);
					// Scene N starts with its first N items unlocked, e.g. scene3 has items 1 to 3
					// set to 1. PowerManager counts these consecutive unlocked items to size its
					// random pick range.
					PlayerPrefs.SetInt ("scene1_item1", 1);
					PlayerPrefs.SetInt ("scene1_item2", 0);
					PlayerPrefs.SetInt ("scene1_item3", 0);
					PlayerPrefs.SetInt ("scene1_item4", 0);
					PlayerPrefs.SetInt ("scene1_item5", 0);
					PlayerPrefs.SetInt ("scene1_item6", 0);
					PlayerPrefs.SetInt ("scene1_item7", 0);
					
					PlayerPrefs.SetInt ("scene2_item1", 1);
					PlayerPrefs.SetInt ("scene2_item2", 1);
					PlayerPrefs.SetInt ("scene2_item3", 0);
					PlayerPrefs.SetInt ("scene2_item4", 0);
					PlayerPrefs.SetInt ("scene2_item5", 0);
					PlayerPrefs.SetInt ("scene2_item6", 0);
					PlayerPrefs.SetInt ("scene2_item7", 0);
					
					PlayerPrefs.SetInt ("scene3_item1", 1);
					PlayerPrefs.SetInt ("scene3_item2", 1);
					PlayerPrefs.SetInt ("scene3_item3", 1);
					PlayerPrefs.SetInt ("scene3_item4", 0);
					PlayerPrefs.SetInt ("scene3_item5", 0);
					PlayerPrefs.SetInt ("scene3_item6", 0);
					PlayerPrefs.SetInt ("scene3_item7", 0);
					
					PlayerPrefs.SetInt ("scene4_item1", 1);
					PlayerPrefs.SetInt ("scene4_item2", 1);
					PlayerPrefs.SetInt ("scene4_item3", 1);
					PlayerPrefs.SetInt ("scene4_item4", 1);
					PlayerPrefs.SetInt ("scene4_item5", 0);
					PlayerPrefs.SetInt ("scene4_item6", 0);
					PlayerPrefs.SetInt ("scene4_item7", 0);
					
					
					// Only scene1 and plane1 start unlocked.
					PlayerPrefs.SetInt("scene1",1);
					PlayerPrefs.SetInt("scene2",0);
					PlayerPrefs.SetInt("scene3",0);
					PlayerPrefs.SetInt("scene4",0);
					
					PlayerPrefs.SetInt("plane1",1);
					PlayerPrefs.SetInt("plane2",0);
					PlayerPrefs.SetInt("plane3",0);
					PlayerPrefs.SetInt("plane4",0);
					PlayerPrefs.SetInt("plane5",0);
					PlayerPrefs.SetInt("plane6",0);
					PlayerPrefs.SetInt("plane7",0);
					PlayerPrefs.SetInt("plane8",0);
					PlayerPrefs.SetInt("plane9",0);
					PlayerPrefs.SetInt("plane10",0);
					
					
					// Upgrade levels and owned power-up counts all start at zero.
					PlayerPrefs.SetInt("magnetDurationLevel",0);
					PlayerPrefs.SetInt("shieldDurationLevel",0);
					PlayerPrefs.SetInt("slowTimeDurationLevel",0);
					PlayerPrefs.SetInt("turboTimeDurationLevel",0);
					
					PlayerPrefs.SetInt("magnetSayisi",0);
					PlayerPrefs.SetInt("SheildSayisi",0);
					PlayerPrefs.SetInt("BombSayisi",0);
					PlayerPrefs.SetInt("HealthSayisi",0);
					PlayerPrefs.SetInt("SlowTimeSayisi",0);
					PlayerPrefs.SetInt("TurboSayisi",0);
					PlayerPrefs.SetInt("FuzeSayisi",0);
				}
			}
			
			
			// Missing settings read as 1, so music and sound stay on until a 0 is saved.
			int musicData=PlayerPrefs.GetInt("musicSetting",1);
			if(musicData==0)
			{
				GameManager.isMusicOn=false;
			}
			else
			{
				GameManager.isMusicOn=true;
			}
			int soundData=PlayerPrefs.GetInt("soundSetting",1);
			if(soundData==0)
			{
				GameManager.isSoundOn=false;
			}
			else
			{
				GameManager.isSoundOn=true;
			}
			
			// 0 tap 1 vectormap
			int controlData=PlayerPrefs.GetInt("controlSetting",1);
			// A value of 0 selects tap control. Any other value, including the default 1, clears
			// isTapSelected.
			if(controlData==0)
			{
				GameManager.isTapSelected=true;
			}
			else
			{
				GameManager.isTapSelected=false;	
			}
			
			// Called last, after the music and sound flags have been loaded.
			SoundEffectManager.instance.gameMusicAudioSourcePlayInitial();
		}
	}
}
