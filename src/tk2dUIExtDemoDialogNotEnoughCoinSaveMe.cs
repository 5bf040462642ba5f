/*
 * Backs the not-enough-coin dialog reached from the save-me offer. OnYesClick only plays the click
 * sound. OnNoClick closes the dialog, clears isDialogOpen and then shows the game over screen.
 */
using UnityEngine;
using System.Collections.Generic;

// Example menu. This inherits tk2dUIExtNavigationElement so it can be added
// to a tk2dUIExtDialogLayer.

[AddComponentMenu("2D Toolkit UI Extensions/Demo/Dialogs/tk2dUIExtDemoDialogNotEnoughCoinSaveMe")]
public class tk2dUIExtDemoDialogNotEnoughCoinSaveMe : tk2dUIExtNavigationElement{
    
    public GameObject QuitCikisNo;
    
    public override void OnNavigatedTo(Dictionary<string, object> args) {
                
    }

    public override void OnNavigatedFrom() {
        
    }

    public void OnYesClick()
    {
        SoundFxManager.instance.clickSoundPlay();
    }

    public void OnNoClick()
    {
        SoundFxManager.instance.clickSoundPlay();
        QuitCikisNo.SetActive(false);
        GameManager.isDialogOpen = false;
        // Declining here ends the run, so the game over screen is shown only after the dialog flag
        // is cleared.
        GamePlayGUI.instance.ShowGameOverScreen();
    }

    
}
