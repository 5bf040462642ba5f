/*
 * Backs a dialog of other game listings. SpaceClick and Bubbleclick play the click sound and open
 * a store page with Application.OpenURL. OnCloseClick hides the dialog root and clears
 * GameManager.isGames and isDialogOpen. Update calls OnCloseClick when Escape is pressed, but only
 * while isGames is true.
 */
using UnityEngine;
using System.Collections.Generic;

// Example menu. This inherits tk2dUIExtNavigationElement so it can be added
// to a tk2dUIExtDialogLayer.

[AddComponentMenu("2D Toolkit UI Extensions/Demo/Dialogs/tk2dUIExtDemoDialogGame")]
public class tk2dUIExtDemoDialogGame : tk2dUIExtNavigationElement{

    public GameObject QuitCikisNo;

    public override void OnNavigatedTo(Dictionary<string, object> args) {

    }

    public override void OnNavigatedFrom() {

    }

    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            // Guarding on isGames keeps Escape from acting once the dialog has been closed.
            if (GameManager.isGames) {
                OnCloseClick();
            }
        }
    }

    public void SpaceClick() {
        SoundEffectManager.instance.clickSoundPlay();
       Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gametwo");
    }

    public void Bubbleclick() {
        SoundEffectManager.instance.clickSoundPlay();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gamethree");
    }

    public void OnCloseClick() {
        SoundEffectManager.instance.clickSoundPlay();
        QuitCikisNo.SetActive(false);
        GameManager.isGames = false;
        GameManager.isDialogOpen = false;
    }
}
