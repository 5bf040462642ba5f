/*
 * Localizes the menu scene. Designer-wired tk2dTextMesh fields get English or Turkish text, and
 * the playButton/oynaButton pair is switched to match. Awake publishes the component through the
 * static instance. Start reads the saved choice from PlayerPrefs, copies it into
 * GameManager.selectedLanguage and applies the matching method. setLanguageEN and setLanguageTR
 * are public, so they can be called again at runtime. Each overwrites the same set of labels, so
 * whichever runs last decides what is shown. Neither method saves the choice, so a runtime switch
 * lasts only until Start reads PlayerPrefs again.
 */
using UnityEngine;

/// <summary>
/// Every public field below has to be assigned in the Inspector. The language methods write to them
/// with no null checks, so an unassigned field throws at that line, and the labels after it in the
/// same method keep their previous text.
/// </summary>
public class LanguageManager : MonoBehaviour {

	/// <summary>
	/// Set in Awake to the most recently awakened LanguageManager. Nothing in this class resets it,
	/// so with two of these in a scene only the last one to wake is reachable through it.
	/// </summary>
	public static LanguageManager instance;

	/// <summary>
	/// Each field below is one on-screen label whose text both language methods replace.
	/// </summary>
	public tk2dTextMesh MainMenu_SignIn;
	public tk2dTextMesh MainMenu_SignOut;
	public tk2dTextMesh MainMenu_DialogAbout;
	public tk2dTextMesh MainMenu_DialogAboutText;
	public tk2dTextMesh MainMenu_DialogQuit;
	public tk2dTextMesh SettingsMenu;
	public tk2dTextMesh SettingsMenu_Back;
	public tk2dTextMesh SettingsMenu_Music;
	public tk2dTextMesh SettingsMenu_Sound;
	public tk2dTextMesh SettingsMenu_Language;
	public tk2dTextMesh SettingsMenu_Control;
	public tk2dTextMesh SettingsMenu_Control_Tap;
	public tk2dTextMesh SettingsMenu_Control_Button;
	public tk2dTextMesh StoreMenu_Upgrades;
	public tk2dTextMesh StoreMenu_Coins;
	public tk2dTextMesh StoreMenu_Back;
	public tk2dTextMesh StoreMenu_Health_Title;
	public tk2dTextMesh StoreMenu_Health_Description;
	public tk2dTextMesh StoreMenu_Health_Maxed;
	public tk2dTextMesh StoreMenu_MagnetDur_Title;
	public tk2dTextMesh StoreMenu_MagnetDur_Description;
	public tk2dTextMesh StoreMenu_MagnetDur_Maxed;
	public tk2dTextMesh StoreMenu_MagnetDur_Locked;
	public tk2dTextMesh StoreMenu_MagnetCount_Title;
	public tk2dTextMesh StoreMenu_MagnetCount_Description;
	public tk2dTextMesh StoreMenu_MagnetCount_Maxed;
	public tk2dTextMesh StoreMenu_MagnetCount_Locked;
	public tk2dTextMesh StoreMenu_ShieldCount_Title;
	public tk2dTextMesh StoreMenu_ShieldCount_Description;
	public tk2dTextMesh StoreMenu_ShieldCount_Maxed;
	public tk2dTextMesh StoreMenu_ShieldCount_Locked;
	public tk2dTextMesh StoreMenu_ShieldDur_Title;
	public tk2dTextMesh StoreMenu_ShieldDur_Description;
	public tk2dTextMesh StoreMenu_ShieldDur_Maxed;
	public tk2dTextMesh StoreMenu_ShieldDur_Locked;
	public tk2dTextMesh StoreMenu_Bomb_Title;
	public tk2dTextMesh StoreMenu_Bomb_Description;
	public tk2dTextMesh StoreMenu_Bomb_Maxed;
	public tk2dTextMesh StoreMenu_Bomb_Locked;
	public tk2dTextMesh StoreMenu_SlowDur_Title;
	public tk2dTextMesh StoreMenu_SlowDur_Description;
	public tk2dTextMesh StoreMenu_SlowDur_Maxed;
	public tk2dTextMesh StoreMenu_SlowDur_Locked;
	public tk2dTextMesh StoreMenu_SlowCount_Title;
	public tk2dTextMesh StoreMenu_SlowCount_Description;
	public tk2dTextMesh StoreMenu_SlowCount_Maxed;
	public tk2dTextMesh StoreMenu_SlowCount_Locked;
	public tk2dTextMesh StoreMenu_TurboCount_Title;
	public tk2dTextMesh StoreMenu_TurboCount_Description;
	public tk2dTextMesh StoreMenu_TurboCount_Maxed;
	public tk2dTextMesh StoreMenu_TurboCount_Locked;
	public tk2dTextMesh StoreMenu_TurboDur_Title;
	public tk2dTextMesh StoreMenu_TurboDur_Description;
	public tk2dTextMesh StoreMenu_TurboDur_Maxed;
	public tk2dTextMesh StoreMenu_TurboDur_Locked;
	public tk2dTextMesh StoreMenu_RocketCount_Title;
	public tk2dTextMesh StoreMenu_RocketCount_Description;
	public tk2dTextMesh StoreMenu_RocketCount_Maxed;
	public tk2dTextMesh StoreMenu_RocketCount_Locked;
	public tk2dTextMesh StoreMenu_HugeCoin_Title;
	public tk2dTextMesh StoreMenu_HugeCoin_Description;
	public tk2dTextMesh StoreMenu_HugeCoin_Save;
	public tk2dTextMesh StoreMenu_LargeCoin_Title;
	public tk2dTextMesh StoreMenu_LargeCoin_Description;
	public tk2dTextMesh StoreMenu_LargeCoin_Save;
	public tk2dTextMesh StoreMenu_MediumCoin_Title;
	public tk2dTextMesh StoreMenu_MediumCoin_Description;
	public tk2dTextMesh StoreMenu_MediumCoin_Save;
	public tk2dTextMesh StoreMenu_SmallCoin_Title;
	public tk2dTextMesh StoreMenu_SmallCoin_Description;
	public tk2dTextMesh PlaneMenu_Back;
	public tk2dTextMesh PlaneMenu_Next;
	public tk2dTextMesh PlaneMenu_NextDisabled;
	public tk2dTextMesh PlaneMenu_Health;
	public tk2dTextMesh PlaneMenu_Handling;
	public tk2dTextMesh PlaneMenu_Speed;
	public tk2dTextMesh PlaneMenu_Capacity;
	public tk2dTextMesh NotEnoughCoin;
	public tk2dTextMesh UnlockPlane;
	public tk2dTextMesh Successfull_UnlockPlane;
	public tk2dTextMesh UnlockScene;
	public tk2dTextMesh Successfull_UnlockScene;
	public tk2dTextMesh UnlockItemScene;
	public tk2dTextMesh Successfull_UnlockItemScene;
	public tk2dTextMesh SceneMenu_Back;
	public tk2dTextMesh SceneMenu_Play;
	public tk2dTextMesh SceneMenu_PlayDisabled;
	/// <summary>
	/// playButton and oynaButton are shown alternately: setLanguageEN activates playButton and
	/// hides oynaButton, and setLanguageTR does the reverse. After either call exactly one of the
	/// pair is active.
	/// </summary>
	public GameObject playButton;
	public GameObject oynaButton;
	/// <summary>
	/// Both of these receive the same string in each language, so they always read alike.
	/// </summary>
	public tk2dTextMesh kilitAcPlane;
	public tk2dTextMesh kilitAcScene;
	public tk2dTextMesh Help_Back;
	public tk2dTextMesh Help_Items;
	public tk2dTextMesh Help_Enemies;
	public tk2dTextMesh Help_Scores;
	public tk2dTextMesh Help_Controls;
	public tk2dTextMesh Help_Rules;
	public tk2dTextMesh AchievementsMenu;
	public tk2dTextMesh AchievementsMenu_Back;
	public tk2dTextMesh AchievementsMenu_Survival;
	public tk2dTextMesh AchievementsMenu_Coins;
	public tk2dTextMesh AchievementsMenu_Kick;
	public tk2dTextMesh AchievementsMenu_Destroy;
	public tk2dTextMesh AchievementsMenu_Score;
	public tk2dTextMesh AchievementsMenu_Items;
	public tk2dTextMesh Loading;
	public tk2dTextMesh games;
	public tk2dTextMesh rate;
	
	/// <summary>
	/// Awake runs before any Start in the scene, so other scripts can reach instance from their own
	/// Start even if this Start has not yet applied a language.
	/// </summary>
	private void Awake ()
	{
		instance = this;
	}
	
	/// <summary>
	/// The text is applied in Start rather than Awake, so it happens after every Awake in the scene
	/// has run.
	/// </summary>
	private void Start ()
	{
		// The default of 0 means that when the "selectedLanguage" key has never been saved, as on
		// a first launch, English is chosen. For example, with no saved key this returns 0,
		// GameManager.selectedLanguage becomes 0 and setLanguageEN runs.
		int chosenLanguage = PlayerPrefs.GetInt ("selectedLanguage", 0);
		// Only 0 and 1 are handled. Any other saved value, such as 2, matches neither branch:
		// GameManager.selectedLanguage is left as it was and every label keeps the text it was
		// given in the scene.
		if(chosenLanguage == 0)
		{
			GameManager.selectedLanguage = 0;
			setLanguageEN();
		}
		else if (chosenLanguage == 1)
		{
			GameManager.selectedLanguage = 1;
			setLanguageTR();
		}
	}

	/// <summary>
	/// Assigns Turkish text to exactly the same fields that setLanguageEN assigns. A label added to
	/// one method must also be added to the other, or switching languages leaves that label in the
	/// previous language.
	/// </summary>
	public void setLanguageTR ()
	{
		// The button visibility is switched first, so an unassigned text field later in the method
		// does not stop the buttons from changing.
		oynaButton.SetActive(true);
		playButton.SetActive (false);
		
		kilitAcPlane.text = "Kilit Aç";
		kilitAcScene.text = "Kilit Aç";
		
		MainMenu_SignIn.text = "Bağlan";
		MainMenu_SignOut.text = "Ot. Kapat";
		MainMenu_DialogAbout.text = "Hakkında";
		MainMenu_DialogAboutText.text = "Bluepeak Studio tarafından geliştirilmiştir.";
		MainMenu_DialogQuit.text = "Çıkmak istediğinize emin misiniz?";
		
		SettingsMenu.text = "Ayarlar";
		SettingsMenu_Back.text = "Geri";
		SettingsMenu_Music.text = "Müzik";
		SettingsMenu_Sound.text = "Ses";
		SettingsMenu_Control.text = "Kontrol";
		SettingsMenu_Control_Tap.text = "Dokun";
		SettingsMenu_Language.text = "Dil";
		SettingsMenu_Control_Button.text = "Tuş";
		
		StoreMenu_Coins.text = "Paralar";
		StoreMenu_Upgrades.text = "Geliştirme";
		StoreMenu_Back.text = "Geri";
		
		StoreMenu_Health_Title.text = "Sağlık Sayısı";
		// These "+1" and "2s" values are plain text inside the string. Changing them changes only
		// what the label says.
		StoreMenu_Health_Description.text = "Sayıyı 1 artırır";
		StoreMenu_Health_Maxed.text = "Azami";
		
		StoreMenu_MagnetDur_Title.text = "Mıknatıs Süresi";
		StoreMenu_MagnetDur_Maxed.text = "Azami";
		StoreMenu_MagnetDur_Locked.text = "Kilitli";
		StoreMenu_MagnetDur_Description.text = "Süreyi 2s artırır";
		
		StoreMenu_ShieldDur_Title.text = "Kalkan Süresi";
		StoreMenu_ShieldDur_Maxed.text = "Azami";
		StoreMenu_ShieldDur_Locked.text = "Kilitli";
		StoreMenu_ShieldDur_Description.text = "Süreyi 2s artırır";
		
		StoreMenu_MagnetCount_Title.text = "Mıknatıs Sayısı";
		StoreMenu_MagnetCount_Description.text = "Sayıyı 1 artırır";
		StoreMenu_MagnetCount_Maxed.text = "Azami";
		StoreMenu_MagnetCount_Locked.text = "Kilitli";
		
		StoreMenu_ShieldCount_Title.text = "Kalkan Sayısı";
		StoreMenu_ShieldCount_Description.text = "Sayıyı 1 artırır";
		StoreMenu_ShieldCount_Maxed.text = "Azami";
		StoreMenu_ShieldCount_Locked.text = "Kilitli";
		
		StoreMenu_Bomb_Title.text = "Bomba Sayısı";
		StoreMenu_Bomb_Description.text = "Sayıyı 1 artırır";
		StoreMenu_Bomb_Maxed.text = "Azami";
		StoreMenu_Bomb_Locked.text = "Kilitli";
		
		StoreMenu_SlowDur_Title.text = "Ağır Çekim Süresi";
		StoreMenu_SlowDur_Description.text = "Süreyi 2s artırır";
		StoreMenu_SlowDur_Maxed.text = "Azami";
		StoreMenu_SlowDur_Locked.text = "Kilitli";
		
		StoreMenu_SlowCount_Title.text = "Ağır Çekim Sayısı";
		StoreMenu_SlowCount_Description.text = "Sayıyı 1 artırır";
		StoreMenu_SlowCount_Maxed.text = "Azami";
		StoreMenu_SlowCount_Locked.text = "Kilitli";
		
		StoreMenu_TurboCount_Title.text = "Turbo Sayısı";
		StoreMenu_TurboCount_Description.text = "Sayıyı 1 artırır";
		StoreMenu_TurboCount_Maxed.text = "Azami";
		StoreMenu_TurboCount_Locked.text = "Kilitli";
		
		StoreMenu_TurboDur_Title.text = "Turbo Süresi";
		StoreMenu_TurboDur_Description.text = "Süreyi 2s artırır";
		StoreMenu_TurboDur_Maxed.text = "Azami";
		StoreMenu_TurboDur_Locked.text = "Kilitli";
		
		StoreMenu_RocketCount_Title.text = "Roket Sayısı";
		StoreMenu_RocketCount_Description.text = "Sayıyı 1 artırır";
		StoreMenu_RocketCount_Maxed.text = "Azami";
		StoreMenu_RocketCount_Locked.text = "Kilitli";
		
		StoreMenu_HugeCoin_Title.text = "Dev Para Paketi";
		// The thousands separators and the percent sign are written literally in the strings, not
		// formatted for a culture. So "200,000" keeps its comma and "%40" keeps the sign before
		// the number whatever the device locale is.
		StoreMenu_HugeCoin_Description.text = "200,000 para kazandırır";
		StoreMenu_HugeCoin_Save.text = "%40 tasarruf edin";
		
		StoreMenu_LargeCoin_Title.text = "Büyük Para Paketi";
		StoreMenu_LargeCoin_Description.text = "100,000 para kazandırır";
		StoreMenu_LargeCoin_Save.text = "%30 tasarruf edin";
		
		StoreMenu_MediumCoin_Title.text = "Orta Para Paketi";
		StoreMenu_MediumCoin_Description.text = "50,000 para kazandırır";
		StoreMenu_MediumCoin_Save.text = "%20 tasarruf edin";
		
		StoreMenu_SmallCoin_Title.text = "Küçük Para Paketi";
		// The small pack gets a title and description but no Save label, because no such field
		// exists for it.
		StoreMenu_SmallCoin_Description.text = "10,000 para kazandırır";
		
		PlaneMenu_Back.text = "Geri";
		PlaneMenu_Next.text = "İleri";
		
		// The disabled Next label gets the same word as the enabled one, so the text does not
		// change when one is swapped for the other.
		PlaneMenu_NextDisabled.text = "İleri";
		
		PlaneMenu_Health.text = "Sağlık";
		PlaneMenu_Handling.text = "Manevra";
		PlaneMenu_Speed.text = "Hız";
		PlaneMenu_Capacity.text = "Kapasite";
		
		NotEnoughCoin.text = "Yeterince paranız bulunmamaktadır.";
		
		UnlockPlane.text = "Bu uçağı açmak istediğinize emin misiniz?";
		Successfull_UnlockPlane.text = "Bu uçağı başarıyla açtınız.";
		
		UnlockScene.text = "Bu sahneyi açmak istediğinize emin misiniz?";
		Successfull_UnlockScene.text = "Bu sahneyi başarıyla açtınız.";
		
		UnlockItemScene.text = "Bu öğeyi açmak istediğinize emin misiniz?";
		Successfull_UnlockItemScene.text = "Bu öğeyi başarıyla açtınız.";
		
		SceneMenu_Back.text = "Geri";
		SceneMenu_Play.text = "Oyna";
		
		// As with Next, the disabled Play label gets the same text as the enabled one.
		SceneMenu_PlayDisabled.text = "Oyna";
		
		Help_Back.text = "Geri";
		Help_Items.text = "Unsurlar";
		Help_Enemies.text = "Düşmanlar";
		Help_Scores.text = "Skorlar";
		Help_Controls.text = "Kontroller";
		Help_Rules.text = "Kurallar";
		
		// The statistics labels end with a colon and carry no number of their own.
		AchievementsMenu.text = "Veriler";
		AchievementsMenu_Back.text = "Geri";
		AchievementsMenu_Survival.text = "En Yüksek Alınan Mesafe:";
		AchievementsMenu_Coins.text = "En Yüksek Toplanan Para:";
		AchievementsMenu_Kick.text = "En Yüksek Vurulan Düşman:";
		AchievementsMenu_Destroy.text = "En Yüksek Yokedilen Düşman:";
		AchievementsMenu_Score.text = "En Yüksek Skor:";
		AchievementsMenu_Items.text = "En Yüksek Toplanan Unsur:";
		
		// Loading is localized along with everything else, so it shows the chosen language once
		// this method has run.
		Loading.text = "Yükleniyor...";

		games.text = "Diğer Oyunlar";
		
		rate.text = "Oyla";
		
	}

	/// <summary>
	/// The English counterpart of setLanguageTR. It writes the same fields in the same grouping.
	/// The assignments are independent of one another, so their order matters only in that an
	/// unassigned field stops the rest of the method.
	/// </summary>
	public void setLanguageEN ()
	{
		// The reverse of the Turkish toggle: playButton becomes visible and oynaButton is hidden.
		oynaButton.SetActive(false);
		playButton.SetActive (true);
		
		kilitAcPlane.text = "Unlock";
		kilitAcScene.text = "Unlock";
		
		MainMenu_SignIn.text = "Sign In";
		MainMenu_SignOut.text = "Sign Out";
		MainMenu_DialogAbout.text = "About";
		MainMenu_DialogAboutText.text = "Developed by Bluepeak Studio.";
		MainMenu_DialogQuit.text = "Do you really want to quit?";
		
		SettingsMenu.text = "Settings";
		SettingsMenu_Back.text = "Back";
		SettingsMenu_Music.text = "Music";
		SettingsMenu_Sound.text = "Sound";
		SettingsMenu_Control.text = "Control";
		SettingsMenu_Control_Tap.text = "Tap";
		SettingsMenu_Language.text = "Language";
		SettingsMenu_Control_Button.text = "Button";
		
		StoreMenu_Coins.text = "Coins";
		StoreMenu_Upgrades.text = "Upgrades";
		StoreMenu_Back.text = "Back";
		
		StoreMenu_Health_Title.text = "Health Count";
		StoreMenu_Health_Description.text = "Increases count by 1";
		StoreMenu_Health_Maxed.text = "Maxed";
		
		StoreMenu_MagnetDur_Title.text = "Magnet Duration";
		StoreMenu_MagnetDur_Maxed.text = "Maxed";
		StoreMenu_MagnetDur_Locked.text = "Locked";
		StoreMenu_MagnetDur_Description.text = "Increases duration by 2s";
		
		StoreMenu_ShieldDur_Title.text = "Shield Duration";
		StoreMenu_ShieldDur_Maxed.text = "Maxed";
		StoreMenu_ShieldDur_Locked.text = "Locked";
		StoreMenu_ShieldDur_Description.text = "Increases duration by 2s";
		
		StoreMenu_MagnetCount_Title.text = "Magnet Count";
		StoreMenu_MagnetCount_Description.text = "Increases count by 1";
		StoreMenu_MagnetCount_Maxed.text = "Maxed";
		StoreMenu_MagnetCount_Locked.text = "Locked";
		
		StoreMenu_ShieldCount_Title.text = "Shield Count";
		StoreMenu_ShieldCount_Description.text = "Increases count by 1";
		StoreMenu_ShieldCount_Maxed.text = "Maxed";
		StoreMenu_ShieldCount_Locked.text = "Locked";
		
		StoreMenu_Bomb_Title.text = "Bomb Count";
		StoreMenu_Bomb_Description.text = "Increases count by 1";
		StoreMenu_Bomb_Maxed.text = "Maxed";
		StoreMenu_Bomb_Locked.text = "Locked";
		
		StoreMenu_SlowDur_Title.text = "Slow Motion Duration";
		StoreMenu_SlowDur_Description.text = "Increases duration by 2s";
		StoreMenu_SlowDur_Maxed.text = "Maxed";
		StoreMenu_SlowDur_Locked.text = "Locked";
		
		StoreMenu_SlowCount_Title.text = "Slow Motion Count";
		StoreMenu_SlowCount_Description.text = "Increases count by 1";
		StoreMenu_SlowCount_Maxed.text = "Maxed";
		StoreMenu_SlowCount_Locked.text = "Locked";
		
		StoreMenu_TurboCount_Title.text = "Turbo Count";
		StoreMenu_TurboCount_Description.text = "Increases count by 1";
		StoreMenu_TurboCount_Maxed.text = "Maxed";
		StoreMenu_TurboCount_Locked.text = "Locked";
		
		StoreMenu_TurboDur_Title.text = "Turbo Duration";
		StoreMenu_TurboDur_Description.text = "Increases duration by 2s";
		StoreMenu_TurboDur_Maxed.text = "Maxed";
		StoreMenu_TurboDur_Locked.text = "Locked";
		
		StoreMenu_RocketCount_Title.text = "Rocket Count";
		StoreMenu_RocketCount_Description.text = "Increases count by 1";
		StoreMenu_RocketCount_Maxed.text = "Maxed";
		StoreMenu_RocketCount_Locked.text = "Locked";
		
		StoreMenu_HugeCoin_Title.text = "Huge Coin Pack";
		StoreMenu_HugeCoin_Description.text = "Provides 200,000 coins";
		// The English text also puts the percent sign before the number ("Save %40"), matching the
		// Turkish string.
		StoreMenu_HugeCoin_Save.text = "Save %40";
		
		StoreMenu_LargeCoin_Title.text = "Large Coin Pack";
		StoreMenu_LargeCoin_Description.text = "Provides 100,000 coins";
		StoreMenu_LargeCoin_Save.text = "Save %30";
		
		StoreMenu_MediumCoin_Title.text = "Medium Coin Pack";
		StoreMenu_MediumCoin_Description.text = "Provides 50,000 coins";
		StoreMenu_MediumCoin_Save.text = "Save %20";
		
		StoreMenu_SmallCoin_Title.text = "Small Coin Pack";
		StoreMenu_SmallCoin_Description.text = "Provides 10,000 coins";
		
		PlaneMenu_Back.text = "Back";
		PlaneMenu_Next.text = "Next";
		
		// Like the Turkish version, the disabled Next label gets the same text as the enabled one.
		PlaneMenu_NextDisabled.text = "Next";

		PlaneMenu_Health.text = "Health";
		PlaneMenu_Handling.text = "Handling";
		PlaneMenu_Speed.text = "Speed";
		PlaneMenu_Capacity.text = "Capacity";
		
		NotEnoughCoin.text = "You don't have enough coins.";
		
		UnlockPlane.text = "Do you really want to unlock this plane?";
		Successfull_UnlockPlane.text = "You have succesfully unlocked this plane.";
		
		UnlockScene.text = "Do you really want to unlock this scene?";
		Successfull_UnlockScene.text = "You have succesfully unlocked this scene.";
		
		UnlockItemScene.text = "Do you really want to unlock this item?";
		Successfull_UnlockItemScene.text = "You have succesfully unlocked this item.";
		
		SceneMenu_Back.text = "Back";
		SceneMenu_Play.text = "Play";
		
		// The disabled Play label reads "Play" too, matching SceneMenu_Play.
		SceneMenu_PlayDisabled.text = "Play";
		
		Help_Back.text = "Back";
		Help_Items.text = "Items";
		Help_Enemies.text = "Enemies";
		Help_Scores.text = "Scores";
		Help_Controls.text = "Controls";
		Help_Rules.text = "Rules";
		
		AchievementsMenu.text = "Stats";
		AchievementsMenu_Back.text = "Back";
		AchievementsMenu_Survival.text = "Highest Distance Reached:";
		AchievementsMenu_Coins.text = "Highest Coins Collected:";
		AchievementsMenu_Kick.text = "Highest Enemies Kicked:";
		AchievementsMenu_Destroy.text = "Highest Enemies Destroyed:";
		AchievementsMenu_Score.text = "Highest Score:";
		AchievementsMenu_Items.text = "Highest Items Collected:";
		
		Loading.text = "Loading...";
		
		games.text = "Other Games";
		
		// rate is the last label written. Once this line runs, every field listed above holds
		// English text.
		rate.text = "Rate";
	}
}
