/*
 * Plays the game's sound effects and music from AudioSources assigned in the Inspector. Effect
 * methods play only while GameManager.isSoundOn is true and music methods only while
 * GameManager.isMusicOn is true, while the pause and stop methods act regardless. Awake stores the
 * component in the static instance field. Three music sources form a loop 1→2→3→1: currentMusic
 * tracks the active one, Start picks a random first track, and a once-a-second poll starts the
 * next track when the current one has ended during play.
 */
using UnityEngine;

public class SoundFxManager : MonoBehaviour
{
	
	/// <summary>
	/// An unassigned source here makes its matching method throw when called.
	/// </summary>
	public AudioSource coinSound;
	public AudioSource clickSound;
	public AudioSource crashSound;
	public AudioSource tickBombSound;
	public AudioSource bounceSound;
	public AudioSource shieldCollectedSound;
	public AudioSource magnetCollectedSound;
	public AudioSource gameMusicAudioSource1;
	public AudioSource gameMusicAudioSource2;
	public AudioSource gameMusicAudioSource3;
	public AudioSource BombEfect;
	public AudioSource MissileEfect;
	public AudioSource TurboEffect;
	public AudioSource CoinCollect;
	public AudioSource SnailCollectStart;
	public AudioSource SnailCollectEnd;
	public AudioSource FuzeAlmaSesi;
	public AudioSource KalkanAlmaSesi;
	public AudioSource HealthActive;
	public AudioSource MagnetAlmaSesi;
	public AudioSource ShieldActive;
	public AudioSource ShieldEnd;
	public AudioSource MagnetActive;
	public AudioSource healthActive;
	public AudioSource healthDecrease;
	public AudioSource MagnetdEnd;
	public AudioSource SlowIn;
	public AudioSource SlowOut;
	public AudioSource CloudElectric;
	public AudioSource Completed;
	public AudioSource ScoreSaydirmaSesi;
	public AudioSource BagirmaSesi;
	public AudioSource GeriSayma1;
	public AudioSource GeriSayma32;
	public AudioSource ItemAlmaIlkSes;
	
	/// <summary>
	/// Number (1–3) of the music source last chosen, which stays 0 until one is picked; being
	/// static, it keeps its value across scene loads.
	/// </summary>
	public static int currentMusic;
	
	
	
    // Other Variables
    internal static SoundFxManager instance = null;
 
	/// <summary>
	/// Each new instance overwrites instance, so the last one to wake wins.
	/// </summary>
	void Awake ()
    {
		instance = this;
    }
	

	
    void Start()
    {
		gameMusicAudioSourcePlayInitial();
		// UpdateFunc is looked up by name, so renaming it silently stops track advancing; the
		// first poll comes one second after Start.
		InvokeRepeating ("UpdateFunc", 1f, 1f);
    }
	
	void UpdateFunc()
	{
		// Advances only while playing, with the three GamePlayGUI flags clear, music on and no
		// track sounding. Example: currentMusic is 2 and track 2 has ended, so track 3 plays and
		// currentMusic becomes 3. A paused source also reports isPlaying false, so the flags and
		// gameState are what stop a pause from skipping ahead. If currentMusic is still 0 because
		// music was off at Start, no branch matches.
		if(GameManager.gameState == GameManager.GameState.Playing && GamePlayGUI.isPauseScreen == false && GamePlayGUI.isFirstItemScreen == false && GamePlayGUI.saydirmaBaslasinMi == false && GameManager.isMusicOn && (gameMusicAudioSource1.isPlaying == false && gameMusicAudioSource2.isPlaying == false && gameMusicAudioSource3.isPlaying == false))
		{
			if(currentMusic == 1)
			{
				gameMusicAudioSource2.Play();
				currentMusic = 2;
			}
			else if(currentMusic == 2)
			{
				gameMusicAudioSource3.Play();
				currentMusic = 3;
			}
			else if(currentMusic == 3)
			{
				gameMusicAudioSource1.Play();
				currentMusic = 1;
			}					
		}
	}
	
	
	
	/// <summary>
	/// Every effect method below that plays checks isSoundOn first and does nothing when it is
	/// false; Play restarts a source that is already playing.
	/// </summary>
	public void BagirmaSesiPlay()
	{
		 if(GameManager.isSoundOn)
        {
			BagirmaSesi.Play();
		}
		
	}
	
	public void ScoreSaydirPlay()
	{
		 if(GameManager.isSoundOn)
        {
			ScoreSaydirmaSesi.Play();
		}
	}
	
	/// <summary>
	/// Not gated by isSoundOn, so a sound started before sound was switched off can still be
	/// stopped.
	/// </summary>
	public void StopScoreSaydirPlay()
	{
		ScoreSaydirmaSesi.Stop();	
	}
	
	public void CompletedPlay()
	{
		 if(GameManager.isSoundOn)
        {
			Completed.Play();
		}
	}
	
	
	public void CloudElectricPlay()
	{
		  if(GameManager.isSoundOn)
        {
			CloudElectric.Play();
		}
	}
	
	public void healthDecreasePlay()
	{
		 if(GameManager.isSoundOn)
        {
			healthDecrease.Play();
		}
	}
	
	/// <summary>
	/// Plays healthActive, a different field from the HealthActive used by HealthActivePlay; the
	/// names differ only in case.
	/// </summary>
	public void healthActivePlay()
	{
		 if(GameManager.isSoundOn)
        {
			healthActive.Play();
		}
	}
	
	public void SlowDeactivePlay()
	{
		 if(GameManager.isSoundOn)
        {
			SlowOut.Play();
		}
	}
	
	public void SlowActivePlay()
	{
		 if(GameManager.isSoundOn)
        {
			SlowIn.Play();
		}
	}
	
	public void MagnetActivePlay()
	{
		 if(GameManager.isSoundOn)
        {
			MagnetActive.Play();
		}
	}
	
	public void MagnetdEndPlay()
	{
		 if(GameManager.isSoundOn)
        {
			MagnetdEnd.Play();
		}
	}
	
	
	public void ShieldEndPlay()
	{
		 if(GameManager.isSoundOn)
        {
			ShieldEnd.Play();
		}
	}
	
	public void ShieldActivePlay()
	{
		 if(GameManager.isSoundOn)
        {
			ShieldActive.Play();
		}
	}
	
	public void MagnetAlmaSesPlay()
	{
		 if(GameManager.isSoundOn)
        {
			MagnetAlmaSesi.Play();
		}
	}
	
	public void HealthActivePlay()
	{
		 if(GameManager.isSoundOn)
        {
			HealthActive.Play();
		}
	}
	
	public void KalkanAlmaSesiPlay()
	{
		 if(GameManager.isSoundOn)
        {
			KalkanAlmaSesi.Play();
		}
	}
	
	public void FuzeAlmaSesiPlay()
	{
		 if(GameManager.isSoundOn)
        {
			FuzeAlmaSesi.Play();
		}
	}

	
	public void SnailCollectStartPlay()
	{
		 if(GameManager.isSoundOn)
        {
			SnailCollectStart.Play();
		}
	}
	
	public void SnailCollectEndPlay()
	{
		 if(GameManager.isSoundOn)
        {
			SnailCollectEnd.Play();
		}
	}
	

    public void coinSoundPlay()
    {
        if(GameManager.isSoundOn)
        {
			coinSound.Play();
		}
    }
	
	public void coinCollectSoundPuanPlay()
    {
        if(GameManager.isSoundOn)
        {
			CoinCollect.Play();
		}
    }
	
    public void clickSoundPlay()
    {
        if(GameManager.isSoundOn)
        {
			clickSound.Play();
		}
    }
	
    public void crashSoundPlay()
    {
        if(GameManager.isSoundOn)
        {
			crashSound.Play();
		}
    }
	
    public void tickBombSoundPlay()
    {
		if(GameManager.isSoundOn)
        {
			tickBombSound.Play();
		}
    }

    /// <summary>
    /// Like the other stop and pause methods, this skips the isSoundOn check.
    /// </summary>
    public void tickBombSoundPause()
    {
		tickBombSound.Pause();
    }
	
	public void tickBombSoundStop()
    {
		tickBombSound.Stop();
    }
	
    public void bounceSoundPlay()
    {
        if(GameManager.isSoundOn)
        {
			bounceSound.Play();
		}
    }
	
	public void shieldCollectedSoundPlay()
    {
        if(GameManager.isSoundOn)
        {
			shieldCollectedSound.Play();
		}
    }
	public void BombEfectSoundPlay()
    {
        if(GameManager.isSoundOn)
        {
			BombEfect.Play();
		}
    }
	
	public void magnetCollectedSoundPlay()
    {
        if(GameManager.isSoundOn)
        {
			magnetCollectedSound.Play();
		}
    }
	
	public void gameMusicAudioSourcePlayInitial()
	{
		if(GameManager.isMusicOn)
		{
			// The integer overload excludes the upper bound, so rand is 1, 2 or 3 and exactly one
			// branch runs; with music off nothing plays and currentMusic keeps its value.
			int rand = Random.Range(1, 4);
			if(rand == 1)
			{
				gameMusicAudioSource1.Play();
				currentMusic = 1;
			}
			else if(rand == 2)
			{
				gameMusicAudioSource2.Play();
				currentMusic = 2;
			}
			else if(rand == 3)
			{
				gameMusicAudioSource3.Play();
				currentMusic = 3;
			}
			
		}	
	}
	
	public void gameMusicAudioSourcePlay()
	{
		// Same GUI checks as UpdateFunc but no gameState test; replays the source in currentMusic
		// or, when none has been picked yet (0), falls back to a random first track.
		if(GameManager.isMusicOn && GamePlayGUI.isPauseScreen == false && GamePlayGUI.isFirstItemScreen == false && GamePlayGUI.saydirmaBaslasinMi == false)
		{
			if(currentMusic == 1)
			{
				gameMusicAudioSource1.Play();
			}
			else if(currentMusic == 2)
			{
				gameMusicAudioSource2.Play();
			}
			else if(currentMusic == 3)
			{
				gameMusicAudioSource3.Play();
			}
			else if(currentMusic == 0)
			{
				gameMusicAudioSourcePlayInitial();
			}
			
		}
	}
	
	/// <summary>
	/// Acts only on the source named by currentMusic, with no isMusicOn check; at 0 nothing is
	/// paused.
	/// </summary>
	public void gameMusicAudioSourcePause()
	{
			if(currentMusic == 1)
			{
				gameMusicAudioSource1.Pause();
			}
			else if(currentMusic == 2)
			{
				gameMusicAudioSource2.Pause();
			}
			else if(currentMusic == 3)
			{
				gameMusicAudioSource3.Pause();
			}
	}
	
	/// <summary>
	/// After a stop, UpdateFunc starts the following track on its next poll if its conditions hold.
	/// </summary>
	public void gameMusicAudioSourceStop()
	{
			if(currentMusic == 1)
			{
				gameMusicAudioSource1.Stop();
			}
			else if(currentMusic == 2)
			{
				gameMusicAudioSource2.Stop();
			}
			else if(currentMusic == 3)
			{
				gameMusicAudioSource3.Stop();
			}
	}
	
	
	
	public void MissileEfectSoundPlay()
	{
		 if(GameManager.isSoundOn)
        {
			MissileEfect.Play();
		}
	}
	
	
	public void TurboEfectSoundPlay()
	{
			 if(GameManager.isSoundOn)
        {
			TurboEffect.Play();
		}
	}
	
	
	public void ItemAlmaIlkSesSoundPlay()
	{
		 if(GameManager.isSoundOn)
        {
			ItemAlmaIlkSes.Play();
		}
	}
	
	/// <summary>
	/// Stops the source without checking isSoundOn.
	/// </summary>
	public void ItemAlmaIlkSesSoundStop()
	{
		ItemAlmaIlkSes.Stop();	
	}
	
	
	public void GeriSayma1Play()
	{
		 if(GameManager.isSoundOn)
        {
			GeriSayma1.Play();
		}
	}
	
	public void GeriSayma32Play()
	{
		 if(GameManager.isSoundOn)
        {
			GeriSayma32.Play();
		}
	}
	

}
