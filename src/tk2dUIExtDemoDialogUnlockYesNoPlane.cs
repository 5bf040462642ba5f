/*
 * Backs the dialog that unlocks the selected plane for coins. Yes deducts
 * GameVariables.getPlaneCost from "currency_coin", shows the new balance and stores "plane{n}" = 1
 * in PlayerPrefs. It then replaces the unlock and disabled-next buttons with the enabled next
 * button and opens the success dialog. No only closes the dialog and clears isDialogOpen.
 */
using UnityEngine;
using System.Collections.Generic;

// Example menu. This inherits tk2dUIExtNavigationElement so it can be added
// to a tk2dUIExtDialogLayer.

[AddComponentMenu("2D Toolkit UI Extensions/Demo/Dialogs/tk2dUIExtDemoDialogUnlockYesNoPlane")]
public class tk2dUIExtDemoDialogUnlockYesNoPlane : tk2dUIExtNavigationElement{

    public GameObject QuitCikisNo;
    public GameObject DialogSuccesfulUnlockPlane;

    public tk2dTextMesh totalCoinText;
    public GameObject unlockButton;
    public GameObject nextMenuButton;
    public GameObject nextMenuButtonDisabled;

    public override void OnNavigatedTo(Dictionary<string, object> args) {

    }

    public override void OnNavigatedFrom() {

    }

    public void OnYesClick()
    {
        SoundEffectManager.instance.clickSoundPlay();

        var cost = GameVariables.getPlaneCost(GameManager.selectedPlaneNo);

        // The plane's price is taken without checking the balance in this method.
        Soomla.Store.StoreInventory.TakeItem("currency_coin", cost);

        var totalCoin = Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
        totalCoinText.text = totalCoin.ToString();
        
        // Example: plane 3 stores "plane3" = 1, marking it unlocked.
        PlayerPrefs.SetInt("plane" + GameManager.selectedPlaneNo.ToString(), 1);

        // Once the plane is owned, the unlock button is hidden and the player can move on with the
        // enabled next button.
        unlockButton.SetActive(false);
        nextMenuButtonDisabled.SetActive(false);
        nextMenuButton.SetActive(true);

        QuitCikisNo.SetActive(false);
        DialogSuccesfulUnlockPlane.SetActive(true);
        
    }

    public void OnNoClick()
    {
        SoundEffectManager.instance.clickSoundPlay();
        QuitCikisNo.SetActive(false);
        GameManager.isDialogOpen = false;
    }

    
}
