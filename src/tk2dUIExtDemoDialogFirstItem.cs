/*
 * Backs a dialog shown for a first item. OnNoClick plays the click sound, stops the item sound,
 * hides the dialog and clears isDialogOpen and GamePlayGUI.isFirstItemScreen. It then sets
 * Time.timeScale back to 1 and calls GamePlayGUI.instance.geriSaymaBaslasin.
 */
using UnityEngine;
using System.Collections.Generic;

// Example menu. This inherits tk2dUIExtNavigationElement so it can be added
// to a tk2dUIExtDialogLayer.

[AddComponentMenu("2D Toolkit UI Extensions/Demo/Dialogs/tk2dUIExtDemoDialogFirstItem")]
public class tk2dUIExtDemoDialogFirstItem : tk2dUIExtNavigationElement{

    public GameObject QuitCikisNo;

    public override void OnNavigatedTo(Dictionary<string, object> args) {

    }

    public override void OnNavigatedFrom() {

    }


    public void OnNoClick() {
        SoundFxManager.instance.clickSoundPlay();
        SoundFxManager.instance.ItemAlmaIlkSesSoundStop();
        QuitCikisNo.SetActive(false);

        GameManager.isDialogOpen = false;
        GamePlayGUI.isFirstItemScreen = false;
        // Time.timeScale is restored before geriSaymaBaslasin is called.
        Time.timeScale = 1;

        GamePlayGUI.instance.geriSaymaBaslasin();                               
    }
}
