/*
 * Backs the settings dialog opened from the pause menu. Start shows the music-off, sound-off and
 * tap/swipe indicators to match the current GameManager flags. Each toggle handler flips its flag,
 * stores it in PlayerPrefs and updates the matching indicator. OnNoClick, also reached with Escape
 * while GamePlayGUI.isSettingsScreen is true, hides this dialog and shows the pause menu again.
 */
using UnityEngine;
using System.Collections.Generic;

// Example menu. This inherits tk2dUIExtNavigationElement so it can be added
// to a tk2dUIExtDialogLayer.

[AddComponentMenu("2D Toolkit UI Extensions/Demo/Dialogs/tk2dUIExtDemoDialogSettings")]
public class tk2dUIExtDemoDialogSettings : tk2dUIExtNavigationElement{

    public GameObject QuitCikisNo;
    /// <summary>
    /// Pause menu that is reactivated when this dialog closes.
    /// </summary>
    public GameObject menuPause;

    public GameObject musicOff;
    public GameObject soundOff;
    public GameObject tapButton;
    public GameObject swipeButton;

    /// <summary>
    /// The tap and swipe variants of the start prompt; only one is shown at a time, and they are
    /// swapped only before the game starts.
    /// </summary>
    public GameObject tapToBeginText;
    public GameObject tapToBeginTextSwipe;

    /// <summary>
    /// Indicators are synced once, when the component starts. After that, only the toggle handlers
    /// change them.
    /// </summary>
    void Start()
    {
        if(GameManager.isMusicOn)
        {
            musicOff.SetActive(false);
        }
        else
        {
            musicOff.SetActive(true);
        }

        if (GameManager.isSoundOn)
        {
            soundOff.SetActive(false);
        }
        else
        {
            soundOff.SetActive(true);
        }

        if (GameManager.isTapSelected)
        {
            tapButton.SetActive(true);
            swipeButton.SetActive(false);
        }
        else
        {
            tapButton.SetActive(false);
            swipeButton.SetActive(true);
        }
    }

    public override void OnNavigatedTo(Dictionary<string, object> args) {
    }

    public override void OnNavigatedFrom() {

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (GamePlayGUI.isSettingsScreen)
            {
                OnNoClick();
            }
        }
    }
   
    /// <summary>
    /// Returns to the pause menu rather than to gameplay, so isDialogOpen is left unchanged here.
    /// </summary>
    public void OnNoClick() {
        SoundFxManager.instance.clickSoundPlay();
        GamePlayGUI.isSettingsScreen = false;
        QuitCikisNo.SetActive(false);
        
        menuPause.SetActive(true);
    }

    /// <summary>
    /// Toggles music and stores "musicSetting" as 1 for on and 0 for off. It also starts or stops
    /// the game music source right away.
    /// </summary>
    public void musicClick()
    {
        SoundFxManager.instance.clickSoundPlay();
       if (GameManager.isMusicOn)
       {
           GameManager.isMusicOn = false;
           PlayerPrefs.SetInt("musicSetting", 0);

           musicOff.SetActive(true);
           SoundFxManager.instance.gameMusicAudioSourceStop();
       }
       else
       {
           GameManager.isMusicOn = true;
           PlayerPrefs.SetInt("musicSetting", 1);

           musicOff.SetActive(false);
           SoundFxManager.instance.gameMusicAudioSourcePlay();
       }
    }

    /// <summary>
    /// Toggles sound effects and stores "soundSetting" as 1 for on and 0 for off.
    /// </summary>
    public void soundClick()
    {
       
        if (GameManager.isSoundOn)
        {
            GameManager.isSoundOn = false;
            PlayerPrefs.SetInt("soundSetting", 0);
            soundOff.SetActive(true);
        }
        else
        {
            GameManager.isSoundOn = true;
            PlayerPrefs.SetInt("soundSetting", 1);
            soundOff.SetActive(false);
        }
        // The click is played after the flag has already been flipped.
        SoundFxManager.instance.clickSoundPlay();
    }

    /// <summary>
    /// Switches between tap and swipe control. Note the encoding: "controlSetting" stores 0 for tap
    /// and 1 for swipe, the reverse of the on=1 pattern used for music and sound.
    /// </summary>
    public void controlClick()
    {
        
        SoundFxManager.instance.clickSoundPlay();
        if (GameManager.isTapSelected)
        {
            GameManager.isTapSelected = false;
            PlayerPrefs.SetInt("controlSetting", 1);
            tapButton.SetActive(false);
            swipeButton.SetActive(true);
            // The start prompt is swapped only while the game is still in the Start state; once
            // play has begun, it is left alone.
            if (GameManager.gameState == GameManager.GameState.Start)
            {
                tapToBeginText.SetActive(false);
                tapToBeginTextSwipe.SetActive(true);
            }
        }
        else
        {
            GameManager.isTapSelected = true;
            PlayerPrefs.SetInt("controlSetting", 0);
            tapButton.SetActive(true);
            swipeButton.SetActive(false);
            if (GameManager.gameState == GameManager.GameState.Start)
            {
                tapToBeginText.SetActive(true);
                tapToBeginTextSwipe.SetActive(false);
            }
        }
        
    }
}
