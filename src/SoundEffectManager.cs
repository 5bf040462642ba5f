/*
 * Plays menu music and UI sounds while music or sound is enabled. Two music sources alternate. A
 * check runs once a second and, when neither is playing and nothing is loading, starts the source
 * that was not current. currentMusic is static and starts at 0, meaning no track has been chosen
 * yet. In that case gameMusicAudioSourcePlay defers to the random initial pick.
 */
using UnityEngine;

public class SoundEffectManager : MonoBehaviour {
	
	public AudioSource menuMusicAudioSource1;
	public AudioSource menuMusicAudioSource2;
	public AudioSource kasaZili;
	public AudioSource clickSound;

	public static int currentMusic;

	public static SoundEffectManager instance = null;
	
	void Awake(){
		instance = this;
	}

	void Start () {
		// The first check runs after one second, then once every second.
		InvokeRepeating ("UpdateFunc", 1f, 1f);
	}

	void UpdateFunc () {
		if (GameManager.isMusicOn && !GameManager.isLoadingMi && !menuMusicAudioSource1.isPlaying && !menuMusicAudioSource2.isPlaying) {
			// A finished track 1 starts track 2 and the other way round. With currentMusic at 0
			// nothing starts here.
			if(currentMusic == 1){
				menuMusicAudioSource2.Play();
				currentMusic = 2;
			} else if(currentMusic == 2){
				menuMusicAudioSource1.Play();
				currentMusic = 1;
			}
		}
	}

	public void gameMusicAudioSourcePlayInitial(){
		if(GameManager.isMusicOn){
			// Integer Random.Range excludes 3, so the result is 1 or 2.
			int rand = Random.Range(1,3);
			
			if(rand == 1){
				menuMusicAudioSource1.Play();
				currentMusic = 1;
			} else if(rand == 2){
				menuMusicAudioSource2.Play();
				currentMusic = 2;
			} 
		}
	}

	public void gameMusicAudioSourcePlay(){
		if(GameManager.isMusicOn){
			if (currentMusic == 1){
				menuMusicAudioSource1.Play();
			} else if(currentMusic == 2){
				menuMusicAudioSource2.Play();
			} else if(currentMusic == 0){
				gameMusicAudioSourcePlayInitial();
			}
		}
	}
	
	public void clickSoundPlay(){
		if(GameManager.isSoundOn){
			clickSound.Play();
		}
	}

	public void kasaZiliSoundPlay(){
		if(GameManager.isSoundOn){
			kasaZili.Play();
		}
	}
	
	public void StopMenuMusicSound () {
		// Only the source recorded as current is stopped. currentMusic keeps its value, so a later
		// play call resumes the same source.
		if (currentMusic == 1) {
			menuMusicAudioSource1.Stop();
		} else if (currentMusic == 2) {
			menuMusicAudioSource2.Stop();
		}
		
	}
}
