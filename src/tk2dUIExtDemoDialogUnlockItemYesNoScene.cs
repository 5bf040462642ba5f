/*
 * Backs the dialog that unlocks an item of the selected scene for coins. OnYesClick takes the
 * item's cost in "currency_coin" from the store inventory and refreshes the coin label. It then
 * marks the item unlocked in PlayerPrefs under "scene{scene}_item{item}", redraws all seven unlock
 * buttons through updateItemUnlockStatus and swaps this dialog for the success dialog.
 * updateItemUnlockStatus enforces a chain: item 1 can be bought once its flag is clear, and each
 * later item only once the previous item and the scene itself are unlocked.
 */
using UnityEngine;
using System.Collections.Generic;

// Example menu. This inherits tk2dUIExtNavigationElement so it can be added
// to a tk2dUIExtDialogLayer.

[AddComponentMenu("2D Toolkit UI Extensions/Demo/Dialogs/tk2dUIExtDemoDialogUnlockItemYesNoScene")]
public class tk2dUIExtDemoDialogUnlockItemYesNoScene : tk2dUIExtNavigationElement{

    public GameObject QuitCikisNo;
    public GameObject DialogSuccesfulUnlockScene;

    public tk2dTextMesh totalCoinText;

    /// <summary>
    /// Enabled unlock buttons, one per item slot 1 to 7, shown when that item can be bought now.
    /// </summary>
    public GameObject UnlockButtonItem1;
    public GameObject UnlockButtonItem2;
    public GameObject UnlockButtonItem3;
    public GameObject UnlockButtonItem4;
    public GameObject UnlockButtonItem5;
    public GameObject UnlockButtonItem6;
    public GameObject UnlockButtonItem7;

    /// <summary>
    /// Greyed-out unlock buttons for items 1 to 7, shown when an item is still locked behind the
    /// previous one or behind the scene.
    /// </summary>
    public GameObject UnlockDisabledButtonItem1;
    public GameObject UnlockDisabledButtonItem2;
    public GameObject UnlockDisabledButtonItem3;
    public GameObject UnlockDisabledButtonItem4;
    public GameObject UnlockDisabledButtonItem5;
    public GameObject UnlockDisabledButtonItem6;
    public GameObject UnlockDisabledButtonItem7;

    /// <summary>
    /// Price labels for items 1 to 7, filled from GameVariables.getItemCost when an item becomes
    /// buyable.
    /// </summary>
    public tk2dTextMesh itemCost1;
    public tk2dTextMesh itemCost2;
    public tk2dTextMesh itemCost3;
    public tk2dTextMesh itemCost4;
    public tk2dTextMesh itemCost5;
    public tk2dTextMesh itemCost6;
    public tk2dTextMesh itemCost7;

    public override void OnNavigatedTo(Dictionary<string, object> args) {

    }

    public override void OnNavigatedFrom() {

    }


    /// <summary>
    /// The cost is taken from the store without a balance check here.
    /// </summary>
    public void OnYesClick()
    {
        SoundEffectManager.instance.clickSoundPlay();

        // The cost comes from the item number alone, so the same item slot costs the same in every
        // scene.
        var cost = GameVariables.getItemCost(GameManager.selectedSceneItemNo);

        Soomla.Store.StoreInventory.TakeItem("currency_coin", cost);

        var totalCoin = Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
        totalCoinText.text = totalCoin.ToString();
        
        // Example key: scene 2, item 3 gives "scene2_item3". The value 1 marks the item as
        // unlocked.
        PlayerPrefs.SetInt("scene"+GameManager.selectedSceneNo.ToString()+"_item"+GameManager.selectedSceneItemNo.ToString(), 1);

        // Must run after the flag is written, so that the item just bought is hidden and the next
        // item in the chain can become buyable.
        updateItemUnlockStatus();

        QuitCikisNo.SetActive(false);
        // isDialogOpen is not cleared on this path because the success dialog takes this one's
        // place.
        DialogSuccesfulUnlockScene.SetActive(true);
        
    }

    public void OnNoClick()
    {
        SoundEffectManager.instance.clickSoundPlay();
        QuitCikisNo.SetActive(false);
        GameManager.isDialogOpen = false;
    }

    /// <summary>
    /// Recomputes the state of the seven unlock buttons for GameManager.selectedSceneNo from
    /// PlayerPrefs. An unlocked item hides both of its buttons. Item 1 otherwise shows its price
    /// and enabled button. Items 2 to 7 are enabled only when the previous item's flag and the
    /// scene's own "scene{n}" flag are both 1; otherwise the disabled button is shown. Example: for
    /// scene 2 with "scene2" = 1, "scene2_item1" = 1 and "scene2_item2" = 0, item 2 is enabled with
    /// its price and item 3 is disabled.
    /// </summary>
    public void updateItemUnlockStatus()
    {
        // Missing keys read as 0, so a fresh install treats every item as locked.
        var flag = PlayerPrefs.GetInt("scene"+GameManager.selectedSceneNo.ToString()+"_item1", 0);

        // An unlocked item needs no purchase, so both of its buttons are hidden.
        if (flag == 1)
        {
            UnlockButtonItem1.SetActive(false);
            UnlockDisabledButtonItem1.SetActive(false);
        }
        else
        {
            itemCost1.text = GameVariables.getItemCost(1).ToString();
            UnlockButtonItem1.SetActive(true);
        }


        flag = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item2", 0);

        if (flag == 1)
        {
            UnlockButtonItem2.SetActive(false);
            UnlockDisabledButtonItem2.SetActive(false);
        }
        else
        {
            // Item 2 requires item 1 and the scene itself to be unlocked.
            if (PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item1", 0) == 1 && PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString(), 0) == 1)
            {
                UnlockDisabledButtonItem2.SetActive(false);
                itemCost2.text = GameVariables.getItemCost(2).ToString();
                UnlockButtonItem2.SetActive(true);
            }
            else
            {
                UnlockButtonItem2.SetActive(false);
                UnlockDisabledButtonItem2.SetActive(true);
            }
        }


        flag = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item3", 0);

        if (flag == 1)
        {
            UnlockButtonItem3.SetActive(false);
            UnlockDisabledButtonItem3.SetActive(false);
        }
        else
        {
            // Same rule, one step on: item 3 needs item 2 and the scene flag.
            if (PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item2", 0) == 1 && PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString(), 0) == 1)
            {
                UnlockDisabledButtonItem3.SetActive(false);
                itemCost3.text = GameVariables.getItemCost(3).ToString();
                UnlockButtonItem3.SetActive(true);
            }
            else
            {
                UnlockButtonItem3.SetActive(false);
                UnlockDisabledButtonItem3.SetActive(true);
            }
        }


        flag = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item4", 0);

        if (flag == 1)
        {
            UnlockButtonItem4.SetActive(false);
            UnlockDisabledButtonItem4.SetActive(false);
        }
        else
        {
            // Item 4 needs item 3 and the scene flag.
            if (PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item3", 0) == 1 && PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString(), 0) == 1)
            {
                UnlockDisabledButtonItem4.SetActive(false);
                itemCost4.text = GameVariables.getItemCost(4).ToString();
                UnlockButtonItem4.SetActive(true);
            }
            else
            {
                UnlockButtonItem4.SetActive(false);
                UnlockDisabledButtonItem4.SetActive(true);
            }
        }


        flag = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item5", 0);

        if (flag == 1)
        {
            UnlockButtonItem5.SetActive(false);
            UnlockDisabledButtonItem5.SetActive(false);
        }
        else
        {
            // Item 5 needs item 4 and the scene flag.
            if (PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item4", 0) == 1 && PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString(), 0) == 1)
            {
                UnlockDisabledButtonItem5.SetActive(false);
                itemCost5.text = GameVariables.getItemCost(5).ToString();
                UnlockButtonItem5.SetActive(true);
            }
            else
            {
                UnlockButtonItem5.SetActive(false);
                UnlockDisabledButtonItem5.SetActive(true);
            }
        }


        flag = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item6", 0);

        if (flag == 1)
        {
            UnlockButtonItem6.SetActive(false);
            UnlockDisabledButtonItem6.SetActive(false);
        }
        else
        {
            // Item 6 needs item 5 and the scene flag.
            if (PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item5", 0) == 1 && PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString(), 0) == 1)
            {
                UnlockDisabledButtonItem6.SetActive(false);
                itemCost6.text = GameVariables.getItemCost(6).ToString();
                UnlockButtonItem6.SetActive(true);
            }
            else
            {
                UnlockButtonItem6.SetActive(false);
                UnlockDisabledButtonItem6.SetActive(true);
            }
        }

        flag = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item7", 0);

        if (flag == 1)
        {
            UnlockButtonItem7.SetActive(false);
            UnlockDisabledButtonItem7.SetActive(false);
        }
        else
        {
            // The last link in the chain: item 7 needs item 6 and the scene flag.
            if (PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item6", 0) == 1 && PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString(), 0) == 1)
            {
                UnlockDisabledButtonItem7.SetActive(false);
                itemCost7.text = GameVariables.getItemCost(7).ToString();
                UnlockButtonItem7.SetActive(true);
            }
            else
            {
                UnlockButtonItem7.SetActive(false);
                UnlockDisabledButtonItem7.SetActive(true);
            }
        }

    }
    
}
