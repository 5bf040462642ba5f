/*
 * A yes/no dialog for unlocking the selected scene with coins, and for refreshing that scene's
 * chain of item-unlock buttons. Confirming deducts the scene's cost from the Soomla
 * "currency_coin" balance and saves a per-scene PlayerPrefs flag. It then rebuilds the item
 * buttons from the saved flags, swaps the unlock button for the next-menu button, and shows a
 * success dialog. Declining only closes the prompt and clears GameManager.isDialogOpen.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Yes/No Dialog Box that shows when the Scene is about to unlock.
/// </summary>
[AddComponentMenu("2D Toolkit UI Extensions/Demo/Dialogs/tk2dUIExtDemoDialogUnlockYesNoScene")]
public class tk2dUIExtDemoDialogUnlockYesNoScene : tk2dUIExtNavigationElement
{
  /// <summary>
  /// Both click handlers hide this object, closing the yes/no prompt.
  /// </summary>
  public GameObject QuitCikisNo;
  public GameObject DialogSuccesfulUnlockScene;
  /// <summary>
  /// Set from the store balance read back after the coins are taken.
  /// </summary>
  public tk2dTextMesh totalCoinText;

  /// <summary>
  /// OnYesClick hides the unlock button and the disabled next-menu button, and shows the enabled
  /// one.
  /// </summary>
  public GameObject unlockButton;
  public GameObject nextMenuButton;
  public GameObject nextMenuButtonDisabled;
  
  /// <summary>
  /// Buyable button for each item; updateItemUnlockStatus shows it only when the item is not yet
  /// owned and its prerequisites hold.
  /// </summary>
  public GameObject UnlockButtonItem1;
  public GameObject UnlockButtonItem2;
  public GameObject UnlockButtonItem3;
  public GameObject UnlockButtonItem4;
  public GameObject UnlockButtonItem5;
  public GameObject UnlockButtonItem6;
  public GameObject UnlockButtonItem7;
  public GameObject UnlockButtonItem8;

  /// <summary>
  /// Greyed-out counterpart of each item button; shown while the item is still locked behind
  /// earlier unlocks, hidden once the item is owned.
  /// </summary>
  public GameObject UnlockDisabledButtonItem1;
  public GameObject UnlockDisabledButtonItem2;
  public GameObject UnlockDisabledButtonItem3;
  public GameObject UnlockDisabledButtonItem4;
  public GameObject UnlockDisabledButtonItem5;
  public GameObject UnlockDisabledButtonItem6;
  public GameObject UnlockDisabledButtonItem7;
  public GameObject UnlockDisabledButtonItem8;

  /// <summary>
  /// Filled from GameVariables.getItemCost only when the matching item button is made buyable.
  /// </summary>
  public tk2dTextMesh itemCost1;
  public tk2dTextMesh itemCost2;
  public tk2dTextMesh itemCost3;
  public tk2dTextMesh itemCost4;
  public tk2dTextMesh itemCost5;
  public tk2dTextMesh itemCost6;
  public tk2dTextMesh itemCost7;
  public tk2dTextMesh itemCost8;

	/// <summary>
	/// No per-navigation setup is done here; all state changes come from the click handlers.
	/// </summary>
	public override void OnNavigatedTo(Dictionary<string, object> args)
	{
	}

	public override void OnNavigatedFrom()
	{
	}
	
	public void OnYesClick() {
    SoundEffectManager.instance.clickSoundPlay();

    // The cost depends on which scene GameManager.selectedSceneNo points to at click time.
    int sceneUnlockCost = GameVariables.getSceneCost(GameManager.selectedSceneNo);

    Soomla.Store.StoreInventory.TakeItem("currency_coin", sceneUnlockCost);

    // The displayed total is re-read from the store rather than computed locally, so it matches
    // the stored balance.
    int currentCoin = Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
    totalCoinText.text = currentCoin.ToString();


    // Must be saved before updateItemUnlockStatus, which reads this "scene<N>" flag to decide
    // whether items 2 and later can become buyable.
    PlayerPrefs.SetInt("scene" + GameManager.selectedSceneNo.ToString(), 1);
    updateItemUnlockStatus();


    unlockButton.SetActive(false);
    nextMenuButtonDisabled.SetActive(false);
    nextMenuButton.SetActive(true);

		// Replaces the prompt with the success dialog.
		QuitCikisNo.SetActive(false);
		DialogSuccesfulUnlockScene.SetActive(true);
  }

  public void OnNoClick() {

    SoundEffectManager.instance.clickSoundPlay();
		QuitCikisNo.SetActive(false);
    // Only the No path clears this flag here.
    GameManager.isDialogOpen = false;
  }

  /// <summary>
  /// Rebuilds item buttons from PlayerPrefs keys "scene&lt;N&gt;_item&lt;k&gt;", where 1 means
  /// owned and a missing key reads as 0. An owned item hides both its buttons.
  /// </summary>
  public void updateItemUnlockStatus() {
    // Item 1 needs no prerequisite: if not owned, its cost is shown and its buyable button is
    // enabled.
    int iItem1 = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item1", 0);
    if(iItem1 == 1) {
      UnlockButtonItem1.SetActive(false);
      UnlockDisabledButtonItem1.SetActive(false);
    }
    else {
      itemCost1.text = GameVariables.getItemCost(1).ToString();
      UnlockButtonItem1.SetActive(true);
    }

    int iItem2 = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item2", 0);
    if(iItem2 == 1) {
      UnlockButtonItem2.SetActive(false);
      UnlockDisabledButtonItem2.SetActive(false);
    }
    else {
      // Items 2 and later need both the previous item and the scene unlocked. For example, with
      // selectedSceneNo 3, item 2 is buyable only when "scene3_item1" and "scene3" are both 1;
      // otherwise its disabled button shows.
      if(PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item1", 0) == 1 && PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString(), 0) == 1) {
        UnlockDisabledButtonItem2.SetActive(false);
        itemCost2.text = GameVariables.getItemCost(2).ToString();
        UnlockButtonItem2.SetActive(true);
      }
      else {
        UnlockButtonItem2.SetActive(false);
        UnlockDisabledButtonItem2.SetActive(true);
      }
    }

    int iItem3 = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item3", 0);
    if(iItem3 == 1) {
      UnlockButtonItem3.SetActive(false);
      UnlockDisabledButtonItem3.SetActive(false);
    }
    else {
      // Same rule one step along: item 3 requires item 2 and the scene.
      if(PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item2", 0) == 1 && PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString(), 0) == 1) {
        UnlockDisabledButtonItem3.SetActive(false);
        itemCost3.text = GameVariables.getItemCost(3).ToString();
        UnlockButtonItem3.SetActive(true);
      }
      else {
        UnlockButtonItem3.SetActive(false);
        UnlockDisabledButtonItem3.SetActive(true);
      }
    }

    int iItem4 = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item4", 0);
    if(iItem4 == 1) {
      UnlockButtonItem4.SetActive(false);
      UnlockDisabledButtonItem4.SetActive(false);
    }
    else {
      if(PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item3", 0) == 1 && PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString(), 0) == 1) {
        UnlockDisabledButtonItem4.SetActive(false);
        itemCost4.text = GameVariables.getItemCost(4).ToString();
        UnlockButtonItem4.SetActive(true);
      }
      else {
        UnlockButtonItem4.SetActive(false);
        UnlockDisabledButtonItem4.SetActive(true);
      }
    }

    int iItem5 = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item5", 0);
    if(iItem5 == 1) {
      UnlockButtonItem5.SetActive(false);
      UnlockDisabledButtonItem5.SetActive(false);
    }
    else {
      if(PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item4", 0) == 1 && PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString(), 0) == 1) {
        UnlockDisabledButtonItem5.SetActive(false);
        itemCost5.text = GameVariables.getItemCost(5).ToString();
        UnlockButtonItem5.SetActive(true);
      }
      else {
        UnlockButtonItem5.SetActive(false);
        UnlockDisabledButtonItem5.SetActive(true);
      }
    }

    int iItem6 = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item6", 0);
    if(iItem6 == 1) {
      UnlockButtonItem6.SetActive(false);
      UnlockDisabledButtonItem6.SetActive(false);
    }
    else {
      if(PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item5", 0) == 1 && PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString(), 0) == 1) {
        UnlockDisabledButtonItem6.SetActive(false);
        itemCost6.text = GameVariables.getItemCost(6).ToString();
        UnlockButtonItem6.SetActive(true);
      }
      else {
        UnlockButtonItem6.SetActive(false);
        UnlockDisabledButtonItem6.SetActive(true);
      }
    }

    int iItem7 = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item7", 0);
    if(iItem7 == 1) {
      UnlockButtonItem7.SetActive(false);
      UnlockDisabledButtonItem7.SetActive(false);
    }
    else {
      // Last link of the chain handled here: item 7 requires item 6 and the scene.
      if(PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item6", 0) == 1 && PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString(), 0) == 1) {
        UnlockDisabledButtonItem7.SetActive(false);
        itemCost7.text = GameVariables.getItemCost(7).ToString();
        UnlockButtonItem7.SetActive(true);
      }
      else {
        UnlockButtonItem7.SetActive(false);
        UnlockDisabledButtonItem7.SetActive(true);
      }
    }

  }

}
