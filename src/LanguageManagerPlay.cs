/*
 * Localizes the gameplay scene's hints, pause menu, settings and end-of-run scoreboard. It uses
 * the same pattern as LanguageManager: Awake publishes the static instance, and Start reads the
 * shared "selectedLanguage" PlayerPrefs key. Start then sets GameManager.selectedLanguage and
 * calls setLanguageEN or setLanguageTR. Both methods overwrite the same fields, and neither saves
 * the choice.
 */
using UnityEngine;

public class LanguageManagerPlay : MonoBehaviour
{
	/// <summary>
	/// Separate from LanguageManager.instance. Each scene's manager registers itself here in Awake.
	/// </summary>
	public static LanguageManagerPlay instance;

	public tk2dTextMesh TapThisZoneToPlay;
	public tk2dTextMesh UseControllerToPlay;
	public tk2dTextMesh Pause;
	public tk2dTextMesh Pause_Resume;
	public tk2dTextMesh Pause_Reload;
	public tk2dTextMesh Pause_Settings;
	public tk2dTextMesh Pause_MainMenu;
	public tk2dTextMesh Settings;
	public tk2dTextMesh SettingsMenu_Music;
	public tk2dTextMesh SettingsMenu_Sound;
	public tk2dTextMesh SettingsMenu_Control;
	public tk2dTextMesh SettingsMenu_Control_Tap;
	public tk2dTextMesh WindowCompleted;
	public tk2dTextMesh WindowCompleted_TotalScore;
	public tk2dTextMesh WindowCompleted_HighScore;
	public tk2dTextMesh WindowCompleted_Survival;
	public tk2dTextMesh WindowCompleted_Coins;
	public tk2dTextMesh WindowCompleted_Kick;
	public tk2dTextMesh WindowCompleted_Items;
	public tk2dTextMesh WindowCompleted_Destroy;
	public tk2dTextMesh NotEnoughCoin;
	public tk2dTextMesh SaveMeButton;
	public tk2dTextMesh SkipButton;
	public tk2dTextMesh Case;

	private void Awake ()
	{
		instance = this;
	}

	/// <summary>
	/// It uses the same key and default as LanguageManager, so both scenes agree. A missing key
	/// gives English, and a value other than 0 or 1 leaves the scene-authored text and
	/// GameManager.selectedLanguage unchanged.
	/// </summary>
	private void Start ()
	{
		int chosenLanguage = PlayerPrefs.GetInt ("selectedLanguage", 0);
		if(chosenLanguage == 0)
		{
			GameManager.selectedLanguage = 0;
			setLanguageEN ();
		}
		else if (chosenLanguage == 1)
		{
			GameManager.selectedLanguage = 1;
			setLanguageTR();
		}
	}
	
	public void setLanguageTR ()
	{
		TapThisZoneToPlay.text = "OYNAMAK İÇİN BU ALANA BASIN";
		UseControllerToPlay.text = "OYNAMAK İÇİN TUŞLARI KULLAN";

		Pause.text = "Duraklat";
		Pause_Resume.text = "Devam Et";
		Pause_Reload.text = "Tekrar";
		Pause_Settings.text = "Ayarlar";
		Pause_MainMenu.text = "Ana Menü";
		
		Settings.text = "Ayarlar";
		SettingsMenu_Music.text = "Müzik";
		SettingsMenu_Sound.text = "Ses";
		// This field gets the button option's word ("Tuş"/"Button"), not the word LanguageManager
		// uses for its own SettingsMenu_Control.
		SettingsMenu_Control.text = "Tuş";
		SettingsMenu_Control_Tap.text = "Dokun";
		
		WindowCompleted.text = "Skor Tahtası";
		WindowCompleted_TotalScore.text = "Toplam Skor:";
		WindowCompleted_HighScore.text = "Yüksek Skor:";
		WindowCompleted_Survival.text = "Alınan Mesafe:";
		WindowCompleted_Coins.text = "Toplanan Paralar:";
		WindowCompleted_Kick.text = "Vurulan Düşmanlar:";
		WindowCompleted_Items.text = "Toplanan Unsurlar:";
		WindowCompleted_Destroy.text = "Yokedilen Düşman:";

		NotEnoughCoin.text = "Yeterince paranız bulunmamaktadır.";
		
		SaveMeButton.text = "Kurtar Beni";
		SkipButton.text = "Atla";

		Case.text = "Hesabınız:";
	}

	public void setLanguageEN ()
	{
		TapThisZoneToPlay.text = "TAP THIS ZONE TO PLAY";
		UseControllerToPlay.text = "USE BUTTONS TO PLAY";

		Pause.text = "Pause";
		Pause_Resume.text = "Resume";
		Pause_Reload.text = "Reload";
		Pause_Settings.text = "Settings";
		Pause_MainMenu.text = "Main Menu";

		Settings.text = "Settings";
		SettingsMenu_Music.text = "Music";
		SettingsMenu_Sound.text = "Sound";
		SettingsMenu_Control.text = "Button";
		SettingsMenu_Control_Tap.text = "Tap";

		WindowCompleted.text = "Scoreboard";
		WindowCompleted_TotalScore.text = "Total Score:";
		WindowCompleted_HighScore.text = "High Score:";
		WindowCompleted_Survival.text = "Distance Reached:";
		WindowCompleted_Coins.text = "Coins Collected:";
		WindowCompleted_Kick.text = "Enemies Kicked:";
		WindowCompleted_Items.text = "Items Collected:";
		WindowCompleted_Destroy.text = "Enemies Destroyed:";

		NotEnoughCoin.text = "You don't have enough coins.";

		SaveMeButton.text = "Save Me";
		SkipButton.text = "Skip";

		// Case is the last label written in either method, so if all fields are wired, reaching it
		// means every label has been switched.
		Case.text = "Your Account:";
	}
}
