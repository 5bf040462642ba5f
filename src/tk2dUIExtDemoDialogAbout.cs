/*
 * Backs the About dialog. Each public click handler plays the shared click sound, then either
 * opens an external page or a prefilled mail draft through Application.OpenURL, or closes the
 * dialog. Closing hides the dialog root and clears the GameManager flags isAbout and isDialogOpen.
 * Update lets the Escape key run the same close path, but only while isAbout is set, so Escape
 * does nothing once the dialog is closed.
 */
using UnityEngine;
using System.Collections.Generic;

// Example menu. This inherits tk2dUIExtNavigationElement so it can be added
// to a tk2dUIExtDialogLayer.

[AddComponentMenu("2D Toolkit UI Extensions/Demo/Dialogs/tk2dUIExtDemoDialogAbout")]
public class tk2dUIExtDemoDialogAbout : tk2dUIExtNavigationElement{

    /// <summary>
    /// Root object of the dialog that OnCloseClick deactivates; it is assigned in the Inspector,
    /// and closing throws if it is left empty.
    /// </summary>
    public GameObject QuitCikisNo;

    public override void OnNavigatedTo(Dictionary<string, object> args) {

    }

    public override void OnNavigatedFrom() {

    }

    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            // The isAbout check keeps Escape from closing, or replaying the click sound for, a
            // dialog that is not showing.
            if (GameManager.isAbout) {
                OnCloseClick();
            }
        }
    }

    public void OnFacebookClick() {
        SoundEffectManager.instance.clickSoundPlay();
        Application.OpenURL("https://www.facebook.com/examplegame");
    }

    public void OnTwitterClick() {
        SoundEffectManager.instance.clickSoundPlay();
        Application.OpenURL("https://twitter.com/ExampleGame");
    }

    public void OnGooglePlusClick() {
        SoundEffectManager.instance.clickSoundPlay();
        Application.OpenURL("https://plus.google.com/+ExampleGame/posts");
    }

    public void YoutubeClick() {
        SoundEffectManager.instance.clickSoundPlay();
        Application.OpenURL("https://www.youtube.com/channel/ExampleGameChannel");
    }

    public void StarClick() {
        SoundEffectManager.instance.clickSoundPlay();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gameone");
    }
    
    public void MailToClick() {
        SoundEffectManager.instance.clickSoundPlay();
        // Opens the device's default mail client with the subject and body already filled in.
        Application.OpenURL("mailto:support@mail.example?subject=Please write a Thread / Lütfen Bir Konu Belirtiniz &body=Write your message in the / Mesajınızı Yazınız");
    }

    public void OnCloseClick() {
        SoundEffectManager.instance.clickSoundPlay();
        QuitCikisNo.SetActive(false);
        GameManager.isAbout = false;
        GameManager.isDialogOpen = false;
    }
}
