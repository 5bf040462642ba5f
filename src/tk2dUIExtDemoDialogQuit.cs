using UnityEngine;
using System.Collections.Generic;

// Example menu. This inherits tk2dUIExtNavigationElement so it can be added
// to a tk2dUIExtDialogLayer.

[AddComponentMenu("2D Toolkit UI Extensions/Demo/Dialogs/tk2dUIExtDemoDialogQuit")]
public class tk2dUIExtDemoDialogQuit : tk2dUIExtNavigationElement{
    
    public GameObject QuitCikisNo;
    
    public override void OnNavigatedTo(Dictionary<string, object> args) {
                
    }

    public override void OnNavigatedFrom() {
        
    }

    public void OnYesClick()
    {
        SoundEffectManager.instance.clickSoundPlay();
        Application.Quit();
    }

    /// <summary>
    /// Hides this dialog and clears isDialogOpen, so the menu goes on.
    /// </summary>
    public void OnNoClick()
    {
        SoundEffectManager.instance.clickSoundPlay();
        QuitCikisNo.SetActive(false);
        GameManager.isDialogOpen = false;
    }

    
}
