/*
 * A settings window that toggles music, sound, control scheme and language, saving each choice in
 * PlayerPrefs and mirroring it in GameManager static flags and indicator objects. Each click
 * handler plays the click sound and switches one setting. Leaving through the back button or
 * Escape hides the window, shows the menu, picks a random background and resets the menu plane.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("2D Toolkit UI Extensions/Demo/Windows/tk2dUIExtDemoWindowSettings")]
public class tk2dUIExtDemoWindowSettings : tk2dUIExtNavigationElement {
	
	/// <summary>
	/// backGround, backGround2 and backGround3 are alternatives, and setBackGroundDolu leaves one
	/// of them active; the Off and button objects show the current settings.
	/// </summary>
	public GameObject HideMenu,WindowSettings,backGround,backGround2,backGround3,backGroundBos1,backGroundBos2,backGroundBos3,soundOff,musicOff,tapButton,swipeButton,trButton,enButton;
	private float val;
	
	void Update()
	{
		// Escape acts only while GameManager.isSettingsMi is set, and GoBackButton clears it, so
		// later presses after leaving do nothing here.
		if(Input.GetKeyDown(KeyCode.Escape) && GameManager.isSettingsMi)
			GoBackButton();
	}
	
	void setBackGroundDolu()
	{
		// With integer bounds Random.Range excludes the maximum, so val is 0, 1 or 2 and each
		// background is equally likely; the float ranges below match those three values.
		val = Random.Range(0,3);
		
		if (val >= 0 && val < 1)
		{
			backGround.SetActive(true);
			backGround2.SetActive(false);
			backGround3.SetActive(false);
		}
		
		else if (val >= 1 && val < 2)
		{
			backGround.SetActive(false);
			backGround2.SetActive(true);
			backGround3.SetActive(false);
		}
		
		else
		{
			backGround.SetActive(false);
			backGround2.SetActive(false);
			backGround3.SetActive(true);
		}
	}
	
	public void GoBackButton()
	{
		// Runs only when GameManager.isButtonReady is set; the flag is cleared for these steps and
		// set again at the end.
		if(GameManager.isButtonReady){
			SoundEffectManager.instance.clickSoundPlay();
			GameManager.isButtonReady = false;
			GameManager.isSettingsMi = false;
			backGroundBos1.SetActive(false);
			backGroundBos2.SetActive(false);
			backGroundBos3.SetActive(false);
			setBackGroundDolu();
			// The menu plane is deactivated here and activated again only after the menu flags
			// below are set.
			PlaneInitMenu.instance.DeactivateObject();
			WindowSettings.SetActive(false);
			HideMenu.SetActive(true);
			GameManager.giristeMi = true;
			GameManager.selectPlaneMi = false;
			GameManager.isSceneSelectMi = false;
			PlaneInitMenu.instance.ActivateObject();
			GameManager.isButtonReady = true;
		}
	}
	
	public void musicClick()
	{
		SoundEffectManager.instance.clickSoundPlay();
		
		if(GameManager.isMusicOn)
		{
			GameManager.isMusicOn = false;
			PlayerPrefs.SetInt("musicSetting", 0);
			musicOff.SetActive(true);
			SoundEffectManager.instance.StopMenuMusicSound();
		} else
		{
			GameManager.isMusicOn = true;
			PlayerPrefs.SetInt("musicSetting", 1);
			musicOff.SetActive(false);
			// Advances the track index with a wrap: 1 becomes 2, and 2 becomes 3 and then 1, so
			// turning music back on alternates between tracks 1 and 2.
			SoundEffectManager.currentMusic += 1;
			if(SoundEffectManager.currentMusic == 3)
				SoundEffectManager.currentMusic = 1;
			SoundEffectManager.instance.gameMusicAudioSourcePlay();
		}
	}
	
	public void soundClick()
	{
		if(GameManager.isSoundOn)
		{
			GameManager.isSoundOn = false;
			PlayerPrefs.SetInt("soundSetting", 0);
			soundOff.SetActive(true);
		} else
		{
			GameManager.isSoundOn = true;
			PlayerPrefs.SetInt("soundSetting", 1);
			soundOff.SetActive(false);	
		}
		
		SoundEffectManager.instance.clickSoundPlay();
	}
	
	public void controlClick()
	{
		SoundEffectManager.instance.clickSoundPlay();
		
		if(GameManager.isTapSelected)
		{
			GameManager.isTapSelected = false;
			// controlSetting stores 1 for swipe and 0 for tap, the inverse of isTapSelected.
			PlayerPrefs.SetInt("controlSetting", 1);
			tapButton.SetActive(false);
			swipeButton.SetActive(true);
		} else
		{
			GameManager.isTapSelected = true;
			PlayerPrefs.SetInt("controlSetting", 0);
			swipeButton.SetActive(false);
			tapButton.SetActive(true);
		}
	}
	
	public void languageClick()
	{
		SoundEffectManager.instance.clickSoundPlay();
		
		// selectedLanguage 0 is English and 1 is Turkish; each click swaps them, and any other
		// value leaves everything unchanged.
		if(GameManager.selectedLanguage == 0)
		{
			GameManager.selectedLanguage = 1;
			PlayerPrefs.SetInt("selectedLanguage", 1);
			LanguageManager.instance.setLanguageTR();
			enButton.SetActive(false);
			trButton.SetActive(true);
		} else if (GameManager.selectedLanguage == 1)
		{
			GameManager.selectedLanguage = 0;
			PlayerPrefs.SetInt("selectedLanguage", 0);
			LanguageManager.instance.setLanguageEN();
			trButton.SetActive(false);
			enButton.SetActive(true);
		}
	}
	
	/// <summary>
	/// The navigation hooks have empty bodies, so navigating to or from this window changes no
	/// state.
	/// </summary>
	public override void OnNavigatedTo( Dictionary<string, object> args ) {
	}
	
	public override void OnNavigatedFrom() {
	}
	
}
