/*
 * Backs the coin purchase dialog for the scene screen. OnYesClick buys the item named by
 * productID, writes the new "currency_coin" balance to CoinTotal, hides the dialog and clears
 * isDialogOpen. OnNoClick only does the closing steps.
 */
using UnityEngine;
using System.Collections.Generic;

// Example menu. This inherits tk2dUIExtNavigationElement so it can be added
// to a tk2dUIExtDialogLayer.

[AddComponentMenu("2D Toolkit UI Extensions/Demo/Dialogs/tk2dUIExtDemoDialogNotEnoughCoinSignedInScene")]
public class tk2dUIExtDemoDialogNotEnoughCoinSignedInScene : tk2dUIExtNavigationElement{
    
    public GameObject QuitCikisNo;

    public tk2dTextMesh CoinTotal;

    /// <summary>
    /// Store item id bought on Yes; set in the Inspector.
    /// </summary>
    public string productID;

    public override void OnNavigatedTo(Dictionary<string, object> args) {
                
    }

    public override void OnNavigatedFrom() {
        
    }

    public void OnYesClick()
    {
        SoundEffectManager.instance.clickSoundPlay();
        Soomla.Store.StoreInventory.BuyItem(productID);
        // The balance is read back after BuyItem so that CoinTotal mirrors the store's value.
        var totalCoin = Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
        CoinTotal.text = totalCoin.ToString();

        QuitCikisNo.SetActive(false);
        GameManager.isDialogOpen = false;

    }

    public void OnNoClick()
    {
        SoundEffectManager.instance.clickSoundPlay();
        QuitCikisNo.SetActive(false);
        GameManager.isDialogOpen = false;
    }

    
}
