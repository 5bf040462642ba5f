/*
 * Offers to continue the run for coins. Start schedules OnSkipClick after 3 seconds, so doing
 * nothing leads to the game over screen. OnSaveMeClick cancels that timer and compares the coin
 * balance with a cost that doubles with each save-me already used. If the player can pay, it
 * charges the coins, stores the run's progress and power-up counts in PlayerPrefs and reloads the
 * current level. If not, it swaps this dialog for the notEnougCoin dialog.
 */
using UnityEngine;
using System.Collections.Generic;

// Example menu. This inherits tk2dUIExtNavigationElement so it can be added
// to a tk2dUIExtDialogLayer.

[AddComponentMenu("2D Toolkit UI Extensions/Demo/Dialogs/tk2dUIExtDemoDialogSaveMe")]
public class tk2dUIExtDemoDialogSaveMe : tk2dUIExtNavigationElement{
    
    public GameObject QuitCikisNo;
    /// <summary>
    /// Dialog shown in place of this one when the balance is below the save-me cost.
    /// </summary>
    public GameObject notEnougCoin;

 	public static bool saydirmaBaslasinMi = false;

    int time;
    int beforeCount ;
    void Start()
    {        	
        // Timed auto-skip: if no button is pressed within 3 seconds, OnSkipClick runs.
        Invoke("OnSkipClick",3f);
    }

    
    public override void OnNavigatedTo(Dictionary<string, object> args) {
                
    }

    public override void OnNavigatedFrom() {
        
    }

     public void OnSkipClick()
    {
        // Cancelling here stops the timed call from running a second time after a manual skip.
        CancelInvoke("OnSkipClick");
        SoundFxManager.instance.clickSoundPlay();
       
        QuitCikisNo.SetActive(false);
        GameManager.isDialogOpen = false;
        GamePlayGUI.instance.ShowGameOverScreen();
    }

    public void OnSaveMeClick()
    {
        // Cancelling the pending skip keeps the timer from showing game over after the player has
        // chosen to save.
        CancelInvoke("OnSkipClick");
         SoundFxManager.instance.clickSoundPlay();
        int totalCoinAmount = Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
        // The cost doubles per save-me used: usedSaveMe 0 gives 5000, 1 gives 10000, 2 gives
        // 20000.
        int costMe = 5000 * (int)Mathf.Pow(2,GameManager.usedSaveMe);

        if(totalCoinAmount>=costMe)
        {
            Soomla.Store.StoreInventory.TakeItem("currency_coin", costMe);

            // The incremented count is persisted together with the run's distance, coins, kicks,
            // items and enemies so that they are stored before the level reload below.
            GameManager.usedSaveMe++;
            PlayerPrefs.SetInt("saveMeCount", GameManager.usedSaveMe);
            PlayerPrefs.SetFloat("tempDistance", GameManager.elapsedDistance);
			PlayerPrefs.SetInt("noCoinsCollected", GameManager.noOfCoinsCollected);
			PlayerPrefs.SetInt("kickSayisi", GameManager.KickSayisi);
			PlayerPrefs.SetInt("noOfItemsCollected", GameManager.noOfItemsCollected);
			PlayerPrefs.SetInt("noOfEnemyDestroyed", GameManager.noOfEnemyDestroyed);

			// Each power-up count is added to the value already stored instead of replacing it;
			// for example, a stored 2 plus a current 1 stores 3.
			beforeCount = PlayerPrefs.GetInt("magnetSayisi", 0) + GameManager.magnetSayisi;
			PlayerPrefs.SetInt("magnetSayisi", beforeCount);
			beforeCount = PlayerPrefs.GetInt("SheildSayisi", 0) + GameManager.SheildSayisi;
			PlayerPrefs.SetInt("SheildSayisi", beforeCount);
			beforeCount = PlayerPrefs.GetInt("BombSayisi", 0) + GameManager.BombSayisi;
			PlayerPrefs.SetInt("BombSayisi", beforeCount);
			beforeCount = PlayerPrefs.GetInt("FuzeSayisi", 0) + GameManager.fuzeSayisi;
			PlayerPrefs.SetInt("FuzeSayisi", beforeCount);

			beforeCount = PlayerPrefs.GetInt("HealthSayisi", 0) + GameManager.healthSayisi;
			PlayerPrefs.SetInt("HealthSayisi", beforeCount);
			beforeCount = PlayerPrefs.GetInt("TurboSayisi", 0) + GameManager.turboSayisi;
			PlayerPrefs.SetInt("TurboSayisi", beforeCount);
			beforeCount = PlayerPrefs.GetInt("SlowTimeSayisi", 0) + GameManager.slowTimeSayisi;
			PlayerPrefs.SetInt("SlowTimeSayisi", beforeCount);

            QuitCikisNo.SetActive(false);
            GameManager.isDialogOpen = false;
            GameManager.isGameStarted = false;
            GameManager.gameState = GameManager.GameState.Start;
            // Reloads the active level so play starts again from the Start state set just above.
            Application.LoadLevel(Application.loadedLevel);
            Time.timeScale = 1;
            
            
        }
        else
        {
            // Not enough coins: only this dialog is hidden. isDialogOpen stays set because the
            // notEnougCoin dialog replaces it.
            QuitCikisNo.SetActive(false);
            notEnougCoin.SetActive(true);
        }

        
    }

    
}
