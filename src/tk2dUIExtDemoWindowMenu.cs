/*
 * Drives a game's main menu screens from one component: the title screen, a ten-plane selection
 * carousel, a four-scene selection screen with seven buyable items per scene, the upgrade store,
 * achievements, settings, help and Google Play Games sign-in. Which screen is live is held in
 * static GameManager flags (giristeMi, selectPlaneMi, isSceneSelectMi, isStoreMu and others), and
 * Update reads them to send the Escape key and horizontal swipes to the matching back, previous or
 * next handler. Unlock state lives in PlayerPrefs keys such as "plane{n}", "scene{n}" and
 * "scene{n}_item{m}", where the value 1 means unlocked, while the coin balance is read from the
 * Soomla store inventory each time it is needed. Many click handlers run only while
 * GameManager.isButtonReady is true. The About, Games and unlock dialogs are opened with
 * GameManager.isDialogOpen set, which makes Update ignore input.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GooglePlayGames;

/// <summary>
/// Component for the main menu window. It inherits from tk2dUIExtNavigationElement, so it provides
/// OnNavigatedTo and OnNavigatedFrom, both left empty here. Nearly all of its work happens in its
/// click handlers and in the Escape and swipe handling in Update.
/// </summary>
[AddComponentMenu("2D Toolkit UI Extensions/Demo/Windows/tk2dUIExtDemoWindowMenu")]
public class tk2dUIExtDemoWindowMenu : tk2dUIExtNavigationElement
{
	#region Inspector members
	/// <summary>
	/// Top-level panels this component switches between. The handlers show and hide them directly
	/// with SetActive, and opening one screen turns off the panels it replaces instead of relying
	/// on the navigation manager.
	/// </summary>
	public GameObject HideMenu;
	public GameObject ScenesSelectMenu;
	public GameObject SelectPlayerMenu;
	public GameObject WindowStore;
	public GameObject WindowSettings;
	public GameObject WindowHelpMenu;
	public GameObject WindowAchievement;
	
	/// <summary>
	/// Content roots of the five help tabs. goToHelpClick moves each one back to the local origin,
	/// so every help visit starts from the same position.
	/// </summary>
	public GameObject helpContentTab1;
	public GameObject helpContentTab2;
	public GameObject helpContentTab3;
	public GameObject helpContentTab4;
	public GameObject helpContentTab5;
	/// <summary>
	/// Content root of the store. StoreClick moves it back to vecZero on each open.
	/// </summary>
	public GameObject storeContent;
	/// <summary>
	/// Text meshes that goToHelpClick fills in the chosen language each time help opens. Entries
	/// are addressed by fixed index, so each array must be longer than the highest index used
	/// there, for example 16 entries for helpMenuTextItemList. A shorter array throws an
	/// IndexOutOfRangeException.
	/// </summary>
	public tk2dTextMesh[] helpMenuTextItemList;
	public tk2dTextMesh[] helpMenuTextItemBaslik;
	public tk2dTextMesh[] helpMenuTextEnemyList;
	public tk2dTextMesh[] helpMenuTextEnemyBaslik;
	public tk2dTextMesh[] helpMenuTextControlList;
	public tk2dTextMesh[] helpMenuTextControlBaslik;
	public tk2dTextMesh[] helpMenuTextRulesList;
	public tk2dTextMesh helpMenuTextRulesBaslik;
	public tk2dTextMesh[] helpMenuTextScoreList;
	public tk2dTextMesh helpMenuTextScoreBaslik;
	
	/// <summary>
	/// Shown only on the plane selection screen. OnPlayClick turns it on, and BackToMainMenuClick
	/// and GoToPlayClick turn it off.
	/// </summary>
	public GameObject FreeCoin;
	
	/// <summary>
	/// Sign-in buttons. Start, googleSignIn and googleSignOut keep signInButton and signOutButton
	/// opposite to each other. They show leaderShipButton only when signed in, with
	/// leaderShipButtonDisabled in its place otherwise.
	/// </summary>
	public GameObject signInButton;
	public GameObject signOutButton;
	/// <summary>
	/// Shown on the title screen while the "firstSignIn" pref is still 0, that is, before the
	/// one-time sign-in coin bonus has been paid.
	/// </summary>
	public GameObject firstSignInImage;
	
	public GameObject leaderShipButton;
	public GameObject leaderShipButtonDisabled;
	/// <summary>
	/// Parallel arrays in which tabs[i] goes with contents[i]. StoreClick selects index 0 by
	/// turning on the matching tab and content and turning off every other pair. contents therefore
	/// needs at least as many entries as tabs.
	/// </summary>
	public tk2dUIToggleButton[] tabs;
	
	public GameObject[] contents;
	
	/// <summary>
	/// The same pairing for the help window, driven by goToHelpClick.
	/// </summary>
	public tk2dUIToggleButton[] tabsHelp;
	
	public GameObject[] contentsHelp;
	
	/// <summary>
	/// Language indicators in the settings window. SettingsButtonClicked shows enButton for
	/// language 0 and trButton for language 1.
	/// </summary>
	public GameObject trButton;
	public GameObject enButton;
	
	/// <summary>
	/// Plane unlock controls. updatePlaneUnlockStatus shows unlockButton with planeCost for a
	/// locked plane, and planeCapacity shows the selected plane number as "n/10".
	/// </summary>
	public GameObject unlockButton;
	public tk2dTextMesh planeCost;
	public tk2dTextMesh planeCapacity;
	
	/// <summary>
	/// The scene counterparts of the plane unlock controls, driven by updateSceneUnlockStatus.
	/// </summary>
	public GameObject unlockButtonScene;
	public tk2dTextMesh sceneCost;
	
	/// <summary>
	/// Message text of the signed-in "not enough coins" dialogs. The unlock handlers write a
	/// purchase offer into them that names the coin pack size.
	/// </summary>
	public tk2dTextMesh notEnougCoinSignedInPlaneText;
	public tk2dTextMesh notEnougCoinSignedInSceneText;
	public tk2dTextMesh notEnougCoinSignedInItemSceneText;
	
	/// <summary>
	/// totalCoinText shows the balance on the plane selection screen (set by OnPlayClick), and
	/// totalCoinStore shows it in the store (set by StoreClick).
	/// </summary>
	public GameObject totalCoinLabel;
	public tk2dTextMesh totalCoinText;
	public tk2dTextMesh totalCoinStore;
	
	/// <summary>
	/// Personal bests that AchievementClick reads from PlayerPrefs. Survival is a float shown with
	/// one decimal; the others are ints.
	/// </summary>
	public tk2dTextMesh AchievementsMenu_SurvivalScore;
	public tk2dTextMesh AchievementsMenu_CoinsScore;
	public tk2dTextMesh AchievementsMenu_KickScore;
	public tk2dTextMesh AchievementsMenu_DestroyScore;
	public tk2dTextMesh AchievementsMenu_ScoreScore;
	public tk2dTextMesh AchievementsMenu_ItemsScore;
	
	public GameObject DialogGames;
	public GameObject DialogQuit;
	
	public GameObject DialogNotEnoughCoin;
	public GameObject DialogNotEnoughCoinSignedInPlane;
	public GameObject DialogNotEnoughCoinSignedInScene;
	public GameObject DialogUnlockYesNoPlane;
	public GameObject DialogUnlockYesNoScene;
	public GameObject DialogAbout;
	public GameObject DialogNotEnoughCoinSignedInItemScene;
	public GameObject DialogUnlockItemYesNoScene;
	
	/// <summary>
	/// Shown by GoToPlayClick while the gameplay scene loads.
	/// </summary>
	public GameObject LoadingDialog;
	
	/// <summary>
	/// backGround, backGround2 and backGround3 are the title-screen backgrounds chosen by
	/// setBackGroundDolu. backGroundBos1 to backGroundBos3 are the backgrounds for the other
	/// screens, chosen by setBackGround. Each helper leaves exactly one of its three on.
	/// </summary>
	public GameObject backGround;
	public GameObject backGround2;
	public GameObject backGround3;
	public GameObject backGroundBos2;
	public GameObject backGroundBos3;
	public GameObject backGroundBos1;
	
	/// <summary>
	/// Carousel arrows. The previous arrow is hidden on the first entry, and the next arrow on the
	/// last entry (plane 10 or scene 4).
	/// </summary>
	public GameObject previousPlaneButton;
	public GameObject nextPlaneButton;
	
	public GameObject previousSceneButton;
	public GameObject nextSceneButton;
	
	/// <summary>
	/// Each continue button has a disabled twin. The unlock-status methods show exactly one of the
	/// pair, using the disabled one while the current plane or scene is locked.
	/// </summary>
	public GameObject nextMenuButton;
	public GameObject nextMenuButtonDisabled;
	
	public GameObject nextMenuButtonScene;
	public GameObject nextMenuButtonSceneDisabled;
	
	/// <summary>
	/// Controls for the seven buyable items of the selected scene, numbered 1 to 7 to match the
	/// "scene{n}_item{m}" pref keys. updateItemUnlockStatus decides whether the buy button, the
	/// disabled button or neither is visible.
	/// </summary>
	public GameObject UnlockButtonItem1;
	public GameObject UnlockButtonItem2;
	public GameObject UnlockButtonItem3;
	public GameObject UnlockButtonItem4;
	public GameObject UnlockButtonItem5;
	public GameObject UnlockButtonItem6;
	public GameObject UnlockButtonItem7;
	
	public GameObject UnlockDisabledButtonItem1;
	public GameObject UnlockDisabledButtonItem2;
	public GameObject UnlockDisabledButtonItem3;
	public GameObject UnlockDisabledButtonItem4;
	public GameObject UnlockDisabledButtonItem5;
	public GameObject UnlockDisabledButtonItem6;
	public GameObject UnlockDisabledButtonItem7;
	
	public tk2dTextMesh itemCost1;
	public tk2dTextMesh itemCost2;
	public tk2dTextMesh itemCost3;
	public tk2dTextMesh itemCost4;
	public tk2dTextMesh itemCost5;
	public tk2dTextMesh itemCost6;
	public tk2dTextMesh itemCost7;

	/// <summary>
	/// Scene preview panels, one set per language: scene1 to scene4 for language 0, and scene1tr to
	/// scene4tr for language 1. The methods that set them leave at most one of the eight on.
	/// </summary>
	public GameObject scene1;
	public GameObject scene2;
	public GameObject scene3;
	public GameObject scene4;
	
	public GameObject scene1tr;
	public GameObject scene2tr;
	public GameObject scene3tr;
	public GameObject scene4tr;
	
	/// <summary>
	/// Stat stars for the plane selection screen. Each star has a lit object and an _D object, and
	/// updatePowerStars turns on exactly one of each pair, so a stat shows one to five lit stars.
	/// </summary>
	public GameObject healtStar1;
	public GameObject healtStar1_D;
	public GameObject healtStar2;
	public GameObject healtStar2_D;
	public GameObject healtStar3;
	public GameObject healtStar3_D;
	public GameObject healtStar4;
	public GameObject healtStar4_D;
	public GameObject healtStar5;
	public GameObject healtStar5_D;
	
	public GameObject handlingStar1;
	public GameObject handlingStar1_D;
	public GameObject handlingStar2;
	public GameObject handlingStar2_D;
	public GameObject handlingStar3;
	public GameObject handlingStar3_D;
	public GameObject handlingStar4;
	public GameObject handlingStar4_D;
	public GameObject handlingStar5;
	public GameObject handlingStar5_D;
	
	public GameObject speedStar1;
	public GameObject speedStar1_D;
	public GameObject speedStar2;
	public GameObject speedStar2_D;
	public GameObject speedStar3;
	public GameObject speedStar3_D;
	public GameObject speedStar4;
	public GameObject speedStar4_D;
	public GameObject speedStar5;
	public GameObject speedStar5_D;
	
	/// <summary>
	/// Cached copy of the "firstSignIn" pref. It is 0 until the first successful sign-in pays the
	/// bonus, then 1.
	/// </summary>
	private int firstSignIn;
	
	/// <summary>
	/// Plane positions passed to PlaneInitMenu: vecPlane when the carousel is first shown, and
	/// vecPlaneSelect after each previous or next change. vecZero resets the store content
	/// position.
	/// </summary>
	private Vector3 vecZero;
	private Vector3 vecPlane;
	private Vector3 vecPlaneSelect;
	
	/// <summary>
	/// The best score at the time of the last leaderboard report and the current local best, both
	/// read from PlayerPrefs. A report is sent only when the local best is higher.
	/// </summary>
	private int bestScoreSignIn;
	private int bestScore;
	
	public enum SwipeDirection
	{
		Right,
		Left,
	}
	
	#endregion
	
	/// <summary>
	/// Coin balance. It is read again from the Soomla inventory item "currency_coin" each time it
	/// is used, not kept in sync.
	/// </summary>
	private int totalCoin;
	
	/// <summary>
	/// Stored count of each consumable, read in StoreClick from PlayerPrefs. Each count also serves
	/// as the level of its count panel.
	/// </summary>
	private int magnetCount;
	private int shieldCount;
	private int bombCount;
	private int healthCount;
	private int slowCount;
	private int turboCount;
	private int rocketCount;
	
	/// <summary>
	/// Upgrade panels looked up by name in StoreClick. updateButtons uses them, so StoreClick must
	/// run before updateButtons is called; until then the fields are null.
	/// </summary>
	private tk2dUIExtDemoUpgrade magnetDurationPanel;
	private tk2dUIExtDemoUpgrade shieldDurationPanel;
	
	private tk2dUIExtDemoUpgrade slowTimeDurationPanel;
	private tk2dUIExtDemoUpgrade turboTimeDurationPanel;
	
	private tk2dUIExtDemoUpgrade magnetCountPanel;
	private tk2dUIExtDemoUpgrade shieldCountPanel;
	private tk2dUIExtDemoUpgrade bombCountPanel;
	private tk2dUIExtDemoUpgrade healthCountPanel;
	private tk2dUIExtDemoUpgrade slowCountPanel;
	private tk2dUIExtDemoUpgrade turboCountPanel;
	
	private tk2dUIExtDemoUpgrade rocketCountPanel;
	
	/// <summary>
	/// Scratch fields reused by several methods. Each is assigned before it is read, so no method
	/// depends on a value left from an earlier call.
	/// </summary>
	private bool isSelected;
	
	private bool isLocked;
	
	private int max;
	
	private int maxCapacity;
	
	/// <summary>
	/// Swipe tracking for Update. swiping marks that a moving touch has been seen, and lastPosition
	/// holds where it was. eventSent limits each gesture to at most one previous or next step.
	/// </summary>
	private bool swiping = false;
	private bool eventSent = false;
	private Vector2 lastPosition;
	
	/// <summary>
	/// Random pick made in setBackGround and setBackGroundDolu. It is stored as a float but only
	/// ever holds 0, 1 or 2.
	/// </summary>
	private float val;
	
	private int unlockStatus;
	
	private tk2dUIExtDemoWindowSettings settings;
	
	/// <summary>
	/// Shortfall, pack size and product ID that the unlock handlers compute for the signed-in offer
	/// dialogs.
	/// </summary>
	private int diff;
	private int neededCoin;
	private int planeCostInt;
	
	private string productID;
	
	private string text;
	
	/// <summary>
	/// Dialog components found by name when a purchase offer is made. They are used only to pass
	/// the chosen productID to the dialog.
	/// </summary>
	private tk2dUIExtDemoDialogNotEnoughCoinSignedInPlane notEnoughCoin;
	private tk2dUIExtDemoDialogNotEnoughCoinSignedInScene notEnoughCoinScene;
	
	private int sceneCostInt;
	
	private int itemCost;
	private tk2dUIExtDemoDialogNotEnoughCoinSignedInItemScene notEnoughCoinItem;
	
	// Use this for initialization
	void Start () {
		vecZero = new Vector3(0f,0f,0f);
		vecPlane = new Vector3(0f,0.7f,0f);
		vecPlaneSelect = new Vector3(-5.5f,0.7f,0f);
		
		// Setup happens only when the component starts on the title screen. If giristeMi is false,
		// the flags, background and sign-in buttons are left untouched.
		if(GameManager.giristeMi){
			GameManager.isButtonReady = false;
			GameManager.isDialogOpen = false;
			setBackGroundDolu();
			// The sign-in hint stays visible until the bonus has been paid once. After that it is
			// hidden on every start.
			firstSignIn = PlayerPrefs.GetInt("firstSignIn",0);
			if(firstSignIn == 1){
				firstSignInImage.SetActive(false);
			}else{
				firstSignInImage.SetActive(true);
			}
			// An existing signed-in session overrides the above: the sign-in button and hint are
			// hidden, and the sign-out and leaderboard buttons are shown.
			if(GameManager.isSignedIn){
			signInButton.SetActive(false);
			signOutButton.SetActive(true);
			firstSignInImage.SetActive(false);
			leaderShipButton.SetActive(true);
			leaderShipButtonDisabled.SetActive(false);
			}
			GameManager.isButtonReady = true;
		}
	}

    /// <summary>
    /// Signs in through Google Play Games and updates the buttons inside the callback. Activate
    /// makes PlayGamesPlatform the active Social platform, which googleSignOut and LeaderboardClick
    /// rely on when they cast Social.Active. The click sound plays even when isButtonReady is false
    /// and the click is ignored.
    /// </summary>
    public void googleSignIn()
    {
		SoundEffectManager.instance.clickSoundPlay();
		
		if(GameManager.isButtonReady){
			GameManager.isButtonReady = false;
			GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
			Debug.Log("PlayGamesActivated");
			GooglePlayGames.PlayGamesPlatform.Activate();
			// The result arrives through this callback, so all button, pref and flag changes
			// happen inside it. Only a success changes the visible buttons.
			Social.localUser.Authenticate((bool success) => {
				if (success) {
					signInButton.SetActive(false);
					signOutButton.SetActive(true);
					leaderShipButtonDisabled.SetActive(false);
					leaderShipButton.SetActive(true);
					
					// One-time bonus. The first successful sign-in adds 500 coins to the Soomla
					// balance and sets "firstSignIn" to 1, so later sign-ins skip this block.
					firstSignIn = PlayerPrefs.GetInt("firstSignIn",0);
					if(firstSignIn == 0){
						Soomla.Store.StoreInventory.GiveItem("currency_coin", 500);
						PlayerPrefs.SetInt("firstSignIn",1);
						firstSignInImage.SetActive(false);
					}
					
					// Example: with bestScore 1200 and bestScoreSignIn 900, 1200 is stored as
					// bestScoreSignIn and reported. A later sign-in with bestScore still 1200
					// reports nothing. bestScoreSignIn is updated before the report result is
					// known, and the result is only printed.
					bestScoreSignIn = PlayerPrefs.GetInt("bestScoreSignIn", 0);
					bestScore = PlayerPrefs.GetInt("bestScore", 0);
				  	if(bestScore > bestScoreSignIn)
				  	{
				   		PlayerPrefs.SetInt("bestScoreSignIn",bestScore);
				  	  	Social.ReportScore(PlayerPrefs.GetInt("bestScore"), "YOUR_LEADERBOARD_ID", (bool succes) => {
    				   		print (succes ? "Score reported successfully" : "Score failed to report");
    					});
				   	}
					
					GameManager.isSignedIn = true;
					Debug.Log ("Authentication succeded");
				} else {
					Debug.Log ("Authentication failed");
					
					// A failed sign-in leaves the buttons as they were and only clears the
					// signed-in flag.
					GameManager.isSignedIn = false;
				}
			});
			GameManager.isButtonReady = true;
		}
    }
     
    public void googleSignOut()
    {
		SoundEffectManager.instance.clickSoundPlay();
    	// The cast below needs PlayGamesPlatform to be the active Social platform, which
    	// googleSignIn's Activate call sets. With any other platform active, the cast throws
    	// InvalidCastException.
    	if(GameManager.isButtonReady){
			GameManager.isButtonReady = false;
			((PlayGamesPlatform) Social.Active).SignOut();
			GameManager.isSignedIn = false;
			leaderShipButton.SetActive(false);
			leaderShipButtonDisabled.SetActive(true);
			signOutButton.SetActive(false);
			signInButton.SetActive(true);
			GameManager.isButtonReady = true;
		}
    }
	
	/// <summary>
	/// Opens the upgrade store. It hides the title and selection panels, picks a random plain
	/// background and selects the first tab. It then shows the coin balance and loads each panel's
	/// level or count from PlayerPrefs, after which updateButtons sets each panel's locked, cost,
	/// no-coin or maxed label. isStoreMu stops Update from treating Escape as an exit request while
	/// the store is open.
	/// </summary>
	public void StoreClick(){
		if(GameManager.isButtonReady){
			SoundEffectManager.instance.clickSoundPlay();
			GameManager.isButtonReady = false;
			GameManager.isStoreMu = true;
			
			// The title backgrounds are swapped for one of the plain backgrounds chosen by
			// setBackGround.
			backGround.SetActive(false);
			backGround2.SetActive(false);
			backGround3.SetActive(false);
			setBackGround();
			
			PlaneInitMenu.instance.DeactivateObject();
			
			storeContent.transform.localPosition = vecZero;
			
			WindowStore.SetActive(true);
			
			HideMenu.SetActive(false);
			ScenesSelectMenu.SetActive(false);
			SelectPlayerMenu.SetActive(false);
			
			// Tab 0 is selected on every open, whatever tab was viewed last.
			// GameManager.selectedTab is shared with the help window, which also resets it to 0.
			GameManager.selectedTab = 0;
			for (int i = 0; i < tabs.Length; i++)
            {
                isSelected = i == GameManager.selectedTab;
                tabs[i].IsOn = isSelected;
                contents[i].SetActive(isSelected);
            }
            
            PlaneInitMenu.instance.ActivateObject();
			
			totalCoin = Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
			totalCoinStore.text = totalCoin.ToString();
			
			// GameObject.Find searches only active objects, so each named panel must be active at
			// this point; WindowStore and tab 0's content are turned on above. If a name is not
			// found, GetComponent is called on a null result and throws. The lookups run on every
			// open rather than being cached.
			magnetDurationPanel = GameObject.Find("UpgradeMagnetDuration").GetComponent<tk2dUIExtDemoUpgrade>();
			// Duration panels store an upgrade level under a "...DurationLevel" key, defaulting to
			// 0 when the key is missing.
			magnetDurationPanel.level = PlayerPrefs.GetInt("magnetDurationLevel", 0);
			
			shieldDurationPanel = GameObject.Find("UpgradeShieldDuration").GetComponent<tk2dUIExtDemoUpgrade>();
			shieldDurationPanel.level = PlayerPrefs.GetInt("shieldDurationLevel", 0);
			
			slowTimeDurationPanel = GameObject.Find("UpgradeSlowTimeDuration").GetComponent<tk2dUIExtDemoUpgrade>();
			slowTimeDurationPanel.level = PlayerPrefs.GetInt("slowTimeDurationLevel", 0);
			
			turboTimeDurationPanel = GameObject.Find("UpgradeTurboTimeDuration").GetComponent<tk2dUIExtDemoUpgrade>();
			turboTimeDurationPanel.level = PlayerPrefs.GetInt("turboTimeDurationLevel", 0);
			
			magnetCountPanel = GameObject.Find("UpgradeMagnetCount").GetComponent<tk2dUIExtDemoUpgrade>();
			// Count panels reuse level for the number owned, and the label reads like "x 3". The
			// pref keys do not follow the panel names (rockets use "FuzeSayisi"), so they must be
			// copied exactly wherever they are read or written.
			magnetCount = PlayerPrefs.GetInt("magnetSayisi", 0);
			magnetCountPanel.level = magnetCount;
			magnetCountPanel.totalMagnetCount.text = "x " + magnetCount;
			
			shieldCountPanel = GameObject.Find("UpgradeShieldCount").GetComponent<tk2dUIExtDemoUpgrade>();
			shieldCount = PlayerPrefs.GetInt("SheildSayisi", 0);
			shieldCountPanel.level = shieldCount;
			shieldCountPanel.totalShieldCount.text = "x " + shieldCount;
			
			bombCountPanel = GameObject.Find("UpgradeBombCount").GetComponent<tk2dUIExtDemoUpgrade>();
			bombCount = PlayerPrefs.GetInt("BombSayisi", 0);
			bombCountPanel.level = bombCount;
			bombCountPanel.totalBombCount.text = "x " + bombCount;
			
			healthCountPanel = GameObject.Find("UpgradeHealthCount").GetComponent<tk2dUIExtDemoUpgrade>();
			healthCount = PlayerPrefs.GetInt("HealthSayisi", 0);
			healthCountPanel.level = healthCount;
			healthCountPanel.totalHealthCount.text = "x " + healthCount;
			
			slowCountPanel = GameObject.Find("UpgradeSlowTimeCount").GetComponent<tk2dUIExtDemoUpgrade>();
			slowCount = PlayerPrefs.GetInt("SlowTimeSayisi", 0);
			slowCountPanel.level = slowCount;
			slowCountPanel.totalSlowTimeCount.text = "x " + slowCount;
			
			turboCountPanel = GameObject.Find("UpgradeTurboCount").GetComponent<tk2dUIExtDemoUpgrade>();
			turboCount = PlayerPrefs.GetInt("TurboSayisi", 0);
			turboCountPanel.level = turboCount;
			turboCountPanel.totalTurboCount.text = "x " + turboCount;
			
			rocketCountPanel = GameObject.Find("UpgradeRocketCount").GetComponent<tk2dUIExtDemoUpgrade>();
			rocketCount = PlayerPrefs.GetInt("FuzeSayisi", 0);
			rocketCountPanel.level = rocketCount;
			rocketCountPanel.totalRocketCount.text = "x " + rocketCount;
			
			// Must come after the lookups above, because updateButtons reads the panel fields set
			// here.
			updateButtons();
			
			GameManager.isButtonReady = true;
		}
		
	}
	
	/// <summary>
	/// Refreshes the label state of all eleven upgrade panels against the current coin balance.
	/// Each call pairs a panel with the item number whose scene unlock gates it: health 1, shield
	/// 2, magnet 3, bomb 4, slow time 5, turbo 6 and rocket 7. The last argument marks duration
	/// panels, whose maximum comes from the level indicator rather than from plane capacity.
	/// </summary>
	public void updateButtons()
	{
		totalCoin = Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
			
		updateButtonIfPart(3,magnetDurationPanel,totalCoin,true);
		updateButtonIfPart(2,shieldDurationPanel,totalCoin,true);
		
		updateButtonIfPart(3,magnetCountPanel,totalCoin,false);
		updateButtonIfPart(2,shieldCountPanel,totalCoin,false);
		updateButtonIfPart(1,healthCountPanel,totalCoin,false);
		updateButtonIfPart(4,bombCountPanel,totalCoin,false);
		updateButtonIfPart(5,slowCountPanel,totalCoin,false);
		updateButtonIfPart(5,slowTimeDurationPanel,totalCoin,true);
		updateButtonIfPart(6,turboCountPanel,totalCoin,false);
		updateButtonIfPart(6,turboTimeDurationPanel,totalCoin,true);
		updateButtonIfPart(7,rocketCountPanel,totalCoin,false);
	}
	
	/// <summary>
	/// Opens the achievements window filled with stored personal bests. Missing keys show as 0, or
	/// as "0.0" for survival. isAchievementMi stops Escape from opening the exit dialog while the
	/// window is open.
	/// </summary>
	public void AchievementClick(){
		if(GameManager.isButtonReady){
			SoundEffectManager.instance.clickSoundPlay();
			GameManager.isButtonReady = false;
			GameManager.isAchievementMi = true;
			
			backGround.SetActive(false);
			backGround2.SetActive(false);
			backGround3.SetActive(false);
			setBackGround();
			
			PlaneInitMenu.instance.DeactivateObject();
			
			// "f1" formats the survival value with one decimal, so 73.46 becomes "73.5".
			AchievementsMenu_SurvivalScore.text = PlayerPrefs.GetFloat("bestSurvival", 0.0f).ToString("f1");
			AchievementsMenu_CoinsScore.text = PlayerPrefs.GetInt("bestCoins", 0).ToString();
			AchievementsMenu_KickScore.text = PlayerPrefs.GetInt("bestKicked", 0).ToString();
			AchievementsMenu_DestroyScore.text = PlayerPrefs.GetInt("bestDestroyed", 0).ToString();
			AchievementsMenu_ScoreScore.text = PlayerPrefs.GetInt("bestScore", 0).ToString();
			AchievementsMenu_ItemsScore.text = PlayerPrefs.GetInt("bestItems", 0).ToString();
			
			WindowAchievement.SetActive(true);
			WindowSettings.SetActive(false);
			
			HideMenu.SetActive(false);
			ScenesSelectMenu.SetActive(false);
			SelectPlayerMenu.SetActive(false);
			WindowStore.SetActive(false);
			GameManager.isButtonReady = true;	
		}
		
	}
	
	/// <summary>
	/// Shows the Play Games leaderboard for the given ID without checking isButtonReady. The cast
	/// requires PlayGamesPlatform to be the active Social platform, which googleSignIn's Activate
	/// call sets.
	/// </summary>
	public void LeaderboardClick(){
		SoundEffectManager.instance.clickSoundPlay();
		((PlayGamesPlatform) Social.Active).ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
	}
	
	/// <summary>
	/// Opens the About dialog and sets isDialogOpen, so Update stops handling Escape and swipes
	/// until the flag is cleared again.
	/// </summary>
	public void OnAboutClick()
    {
		SoundEffectManager.instance.clickSoundPlay();
		GameManager.isAbout = true;
		GameManager.isDialogOpen = true;
		DialogAbout.SetActive(true);
    }
	
	/// <summary>
	/// Opens the games dialog the same way, flagged with isGames.
	/// </summary>
	public void OnGameClick()
    {
		SoundEffectManager.instance.clickSoundPlay();
		GameManager.isGames = true;
		GameManager.isDialogOpen = true;
		DialogGames.SetActive(true);
    }
	
	/// <summary>
	/// Chooses which label a store panel shows: locked, cost, not-enough-coins or maxed. The item
	/// counts as unlocked when at least one scene from 1 to 4 has its "scene{i}" pref at 1 and its
	/// "scene{i}_item{itemNo}" pref at 1. For example, scene 2 unlocked with "scene2_item5" at 1
	/// unlocks both slow-time panels. The totalCoin parameter hides the field of the same name
	/// inside this method.
	/// </summary>
	private void updateButtonIfPart(int itemNo, tk2dUIExtDemoUpgrade panel, int totalCoin, bool isDuration)
	{
		isLocked = true;
		for (int i = 1; i <= 4; i++)
		{	
			if(PlayerPrefs.GetInt("scene" + i,0) == 1){
				if(PlayerPrefs.GetInt("scene" + i + "_item" + itemNo,0) == 1){
					isLocked = false;
					break;
				}
			}
		}
		
		// Duration panels redraw their level indicator even when locked, so the bars match the
		// stored level.
		if(isDuration){
			panel.levelIndicator.ChangeLevel(panel.level);
		}
		
		// A locked panel shows only the locked label; cost, coins and maximum are not checked.
		if(isLocked){
			panel.labelMaxed.SetActive(false);
			panel.labelNoCoin.gameObject.SetActive(false);
			panel.labelCost.gameObject.SetActive(false);
			panel.labelLocked.SetActive(true);
		}else{
			panel.labelLocked.SetActive(false);
			// The cap depends on the panel type. Duration panels stop at the indicator's
			// maxLevels, and count panels stop at the highest unlocked plane number from
			// getMaxCapacity.
			if(isDuration){
				max = panel.levelIndicator.maxLevels;
			}else{
				max = getMaxCapacity();
			}
			
			// costs is indexed by the current level, so it needs an entry for every level below
			// max. Example: at level 2 with max 5 and costs[2] of 800, a balance of 500 shows
			// labelNoCoin with "800", while 900 coins shows labelCost at 800. Once the level
			// reaches 5, only labelMaxed shows.
			if(panel.level < max){
				if(totalCoin < panel.costs[panel.level]){
							panel.labelCost.gameObject.SetActive(false);
							panel.labelMaxed.SetActive(false);
							panel.labelNoCoin.text = panel.costs[panel.level].ToString();
							panel.labelNoCoin.gameObject.SetActive(true);
				}else{
							panel.labelMaxed.SetActive(false);
							panel.labelNoCoin.gameObject.SetActive(false);
							panel.labelCost.Status = panel.costs[panel.level];
							panel.labelCost.gameObject.SetActive(true);
				}
			}else{
					panel.labelCost.gameObject.SetActive(false);
					panel.labelNoCoin.gameObject.SetActive(false);
					panel.labelMaxed.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Returns the highest plane number from 1 to 10 whose "plane{n}" pref is 1, or 1 when none is
	/// set. For example, planes 3 and 7 unlocked gives 7. Each step compares with the running
	/// maximum, so the downward scan order does not change the result.
	/// </summary>
	private int getMaxCapacity()
	{
		maxCapacity = 1;
		
		for (int i = 10; i > 0; i--)
		{
			if(PlayerPrefs.GetInt("plane" +  i,0) == 1){
				if(i > maxCapacity){
					maxCapacity = i;
				}
			}
		}
		
		return maxCapacity;
	}


	/// <summary>
	/// Per-frame input. The Escape key steps back one screen or opens the exit dialog. On the plane
	/// or scene selection screen, a horizontal swipe calls the next or previous handler. Nothing is
	/// handled while a dialog is open.
	/// </summary>
	void Update ()
	{
		if(GameManager.isDialogOpen){
			return;
		}
		
		// isButtonReady is false while a plane change waits on its Invoke, so Escape is ignored
		// until the change completes.
		if(Input.GetKeyDown(KeyCode.Escape) && GameManager.isButtonReady)
		{
			// Exit is offered only on the title screen when no store, settings or achievements
			// window is open over it.
			if(GameManager.giristeMi && !GameManager.isStoreMu && !GameManager.isSettingsMi && !GameManager.isAchievementMi){
				ExitButtonClicked();
			}	
			
			// The plane check runs before the scene check on purpose. BackToPlaneSelectMenuClick
			// turns selectPlaneMi on, so with the opposite order one Escape in scene selection
			// would go back two screens; in this order each press moves back one step.
			if(GameManager.selectPlaneMi && GameManager.isButtonReady){
				BackToMainMenuClick();
			}
			if(GameManager.isSceneSelectMi && GameManager.isButtonReady){
				BackToPlaneSelectMenuClick();
			}
			
		}
		
		
		
		// Swipes are not handled on the title screen.
		if(GameManager.giristeMi){
			return;
		}
		
		if(GameManager.isSceneSelectMi || GameManager.selectPlaneMi)
		{
			// With no touch, the swipe flags are left as they are. They reset only on a frame in
			// which the first touch does not move.
			if(Input.touchCount == 0)
				    return;
			
			if(Input.GetTouch(0).deltaPosition.sqrMagnitude != 0)
			{
				// Moving touches within 150 pixels of the screen bottom are ignored, so a drag
				// that stays in that strip never starts a swipe.
				if (Input.GetTouch(0).position.y < 150)
						return;
				
				// The first moving frame only records the start point. The direction is judged on
				// the next moving frame.
				if(!swiping)
				{
					swiping = true;
					lastPosition = Input.GetTouch(0).position;
					
				}
				else if(!eventSent)
				{
					// Only horizontal distance counts. Example: a start at x 300 and a next moving
					// frame at x 330 gives +30 and calls the next handler, x 270 gives -30 and
					// calls the previous handler, and x 310 gives +10, which does nothing.
					Vector2 currentDirection = Input.GetTouch(0).position - lastPosition;
				if(currentDirection.x>20){
					if(GameManager.isSceneSelectMi){
						NextScene();
					}else if(GameManager.selectPlaneMi){
						NextPlane();
					}
				 }else if(currentDirection.x<-20){
				 	if(GameManager.isSceneSelectMi){
						PreviousScene();
					}else if(GameManager.selectPlaneMi){
						PreviousPlane();
					}
				 }
				
				// Set even when the distance was under 20, so a slow drag gets no second try until
				// the touch stops moving and the flags reset.
				eventSent = true;
				}
					
				
			}else{
				// A frame with zero movement ends the gesture, so the next movement starts a new
				// swipe.
				swiping=false;
				eventSent = false;
			}
		}
	}
	
	/// <summary>
	/// Shows one of the three plain backgrounds at random and hides the other two.
	/// </summary>
	private void setBackGround()
	{
		// The int overload of Random.Range excludes its upper bound, so val is 0, 1 or 2 with
		// equal chance. Each branch below matches exactly one of these values.
		val = UnityEngine.Random.Range(0,3);
					if(val >= 0 && val < 1){
						backGroundBos1.SetActive(true);
						backGroundBos2.SetActive(false);
						backGroundBos3.SetActive(false);
					}else if(val >= 1 && val < 2){
						backGroundBos1.SetActive(false);
						backGroundBos2.SetActive(true);
						backGroundBos3.SetActive(false);
					}else{
						backGroundBos1.SetActive(false);
						backGroundBos2.SetActive(false);
						backGroundBos3.SetActive(true);
					}
	}
	
	/// <summary>
	/// The same random pick, applied to the three title-screen backgrounds.
	/// </summary>
	private void setBackGroundDolu()
	{
		val = UnityEngine.Random.Range(0,3);
		if(val >= 0 && val < 1){
			backGround.SetActive(true);
			backGround2.SetActive(false);
			backGround3.SetActive(false);
		}else if(val >= 1 && val < 2){
			backGround.SetActive(false);
			backGround2.SetActive(true);
			backGround3.SetActive(false);
		}else{
			backGround.SetActive(false);
			backGround2.SetActive(false);
			backGround3.SetActive(true);
		}
	}
	
	/// <summary>
	/// Returns from plane or scene selection to the title screen. It clears both selection flags
	/// and sets giristeMi, so Escape offers exit again, and it shows a new random title background.
	/// The plain backgrounds are hidden separately because setBackGroundDolu only handles the title
	/// set. It does not clear isButtonReady while it runs.
	/// </summary>
	public void BackToMainMenuClick(){
		if(GameManager.isButtonReady){
			SoundEffectManager.instance.clickSoundPlay();
			GameManager.isSceneSelectMi = false;
			GameManager.selectPlaneMi = false;
			
			GameManager.giristeMi = true;
			
			// Player.currentSpeed is reset to 0 between the deactivate and activate calls,
			// replacing whatever value PreviousPlane or NextPlane left there.
			PlaneInitMenu.instance.DeactivateObject();
			Player.currentSpeed = 0.0f;
			PlaneInitMenu.instance.ActivateObject();
			setBackGroundDolu();
			
			backGroundBos1.SetActive(false);
			backGroundBos2.SetActive(false);
			backGroundBos3.SetActive(false);
			
			FreeCoin.SetActive(false);
			SelectPlayerMenu.SetActive(false);
			totalCoinLabel.SetActive(false);
			
			HideMenu.SetActive(true);
		}
		
	}
	
	/// <summary>
	/// Moves from plane selection to scene selection, always starting at scene 1. Scene 1's buttons
	/// are set directly to the unlocked layout, which matches updateSceneUnlockStatus treating
	/// scene 1 as open whatever its pref says. The plane model and plain backgrounds are hidden.
	/// </summary>
	public void SceneSelectMenuClick(){
		
		if(GameManager.isButtonReady){
			SoundEffectManager.instance.clickSoundPlay();
			GameManager.isSceneSelectMi = true;
			// The carousel restarts at scene 1 on every entry, so further down the previous arrow
			// is hidden and the next arrow shown.
			GameManager.selectedSceneNo = 1;
			GameManager.selectPlaneMi = false;
			
			PlaneInitMenu.instance.DeactivateObject();
			
			SelectPlayerMenu.SetActive(false);
			ScenesSelectMenu.SetActive(true);
		
			backGroundBos1.SetActive(false);
			backGroundBos2.SetActive(false);
			backGroundBos3.SetActive(false);
			
			// Language 0 uses the scene1 to scene4 panels and language 1 uses the tr set. Any
			// other value leaves all eight panels as they were.
			if(GameManager.selectedLanguage == 0){
				scene1.SetActive(true);
				scene2.SetActive(false);
				scene3.SetActive(false);
				scene4.SetActive(false);
				
				scene1tr.SetActive(false);
				scene2tr.SetActive(false);
				scene3tr.SetActive(false);
				scene4tr.SetActive(false);
			}else if(GameManager.selectedLanguage == 1){
				scene1.SetActive(false);
				scene2.SetActive(false);
				scene3.SetActive(false);
				scene4.SetActive(false);
				
				scene1tr.SetActive(true);
				scene2tr.SetActive(false);
				scene3tr.SetActive(false);
				scene4tr.SetActive(false);
			}
			
			previousSceneButton.SetActive(false);
			nextSceneButton.SetActive(true);
			
			unlockButtonScene.SetActive(false);
			nextMenuButtonSceneDisabled.SetActive(false);
			nextMenuButtonScene.SetActive(true);
			
			// Runs last, after selectedSceneNo has been set to 1, because the item controls are
			// read for that scene number.
			updateItemUnlockStatus();
			
		}
	}
	
	/// <summary>
	/// Sets the buy controls of items 1 to 7 for the selected scene from its "scene{n}_item{m}"
	/// prefs. An owned item hides both of its buttons, and item 1 is offered whenever it is not
	/// owned. A later item can be bought only when the item before it is owned and the scene's own
	/// "scene{n}" pref is 1; otherwise its disabled button shows. Example: scene 3 with items 1 and
	/// 2 owned and "scene3" at 1 hides items 1 and 2, offers item 3 with its cost and disables
	/// items 4 to 7.
	/// </summary>
	public void updateItemUnlockStatus(){
		
		unlockStatus = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo + "_item1",0);
		if(unlockStatus == 1){
			UnlockButtonItem1.SetActive(false);
			UnlockDisabledButtonItem1.SetActive(false);
		}else{
			// Costs come from GameVariables.getItemCost by item number and are written only when
			// the buy button is shown.
			itemCost1.text = GameVariables.getItemCost(1).ToString();
			UnlockButtonItem1.SetActive(true);
		}
		
		
		unlockStatus = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo + "_item2",0);
		if(unlockStatus == 1){
			UnlockButtonItem2.SetActive(false);
			UnlockDisabledButtonItem2.SetActive(false);
		}else{
			// The gate checks the previous item, so within one scene items can only be bought in
			// order.
			if(PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo + "_item1",0) == 1 &&
				PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo,0) == 1){
				UnlockDisabledButtonItem2.SetActive(false);
				itemCost2.text = GameVariables.getItemCost(2).ToString();
				UnlockButtonItem2.SetActive(true);
			}else{
				UnlockButtonItem2.SetActive(false);
				UnlockDisabledButtonItem2.SetActive(true);
			}
		}
		
		unlockStatus = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo + "_item3",0);
		if(unlockStatus == 1){
			UnlockButtonItem3.SetActive(false);
			UnlockDisabledButtonItem3.SetActive(false);
		}else{
			if(PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo + "_item2",0) == 1 &&
				PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo,0) == 1){
				UnlockDisabledButtonItem3.SetActive(false);
				itemCost3.text = GameVariables.getItemCost(3).ToString();
				UnlockButtonItem3.SetActive(true);
			}else{
				UnlockButtonItem3.SetActive(false);
				UnlockDisabledButtonItem3.SetActive(true);
			}
		}
		
		unlockStatus = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo + "_item4",0);
		if(unlockStatus == 1){
			UnlockButtonItem4.SetActive(false);
			UnlockDisabledButtonItem4.SetActive(false);
		}else{
			if(PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo + "_item3",0) == 1 &&
				PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo,0) == 1){
				UnlockDisabledButtonItem4.SetActive(false);
				itemCost4.text = GameVariables.getItemCost(4).ToString();
				UnlockButtonItem4.SetActive(true);
			}else{
				UnlockButtonItem4.SetActive(false);
				UnlockDisabledButtonItem4.SetActive(true);
			}
		}
		
		unlockStatus = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo + "_item5",0);
		if(unlockStatus == 1){
			UnlockButtonItem5.SetActive(false);
			UnlockDisabledButtonItem5.SetActive(false);
		}else{
			if(PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo + "_item4",0) == 1 &&
				PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo,0) == 1){
				UnlockDisabledButtonItem5.SetActive(false);
				itemCost5.text = GameVariables.getItemCost(5).ToString();
				UnlockButtonItem5.SetActive(true);
			}else{
				UnlockButtonItem5.SetActive(false);
				UnlockDisabledButtonItem5.SetActive(true);
			}
		}
		
		unlockStatus = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo + "_item6",0);
		if(unlockStatus == 1){
			UnlockButtonItem6.SetActive(false);
			UnlockDisabledButtonItem6.SetActive(false);
		}else{
			if(PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo + "_item5",0) == 1 &&
				PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo,0) == 1){
				UnlockDisabledButtonItem6.SetActive(false);
				itemCost6.text = GameVariables.getItemCost(6).ToString();
				UnlockButtonItem6.SetActive(true);
			}else{
				UnlockButtonItem6.SetActive(false);
				UnlockDisabledButtonItem6.SetActive(true);
			}
		}
		
		unlockStatus = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo + "_item7",0);
		if(unlockStatus == 1){
			UnlockButtonItem7.SetActive(false);
			UnlockDisabledButtonItem7.SetActive(false);
		}else{
			if(PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo + "_item6",0) == 1 &&
				PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo,0) == 1){
				UnlockDisabledButtonItem7.SetActive(false);
				itemCost7.text = GameVariables.getItemCost(7).ToString();
				UnlockButtonItem7.SetActive(true);
			}else{
				UnlockButtonItem7.SetActive(false);
				UnlockDisabledButtonItem7.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Returns from scene selection to plane selection and resets the carousel to plane 1, not to
	/// the plane chosen before. It clears the scene panels, picks a plain background and redraws
	/// the stars and capacity label. Plane 1 is shown at vecPlane with the same flag that
	/// OnPlayClick uses for the first display.
	/// </summary>
	public void BackToPlaneSelectMenuClick(){
		
		if(GameManager.isButtonReady){
			SoundEffectManager.instance.clickSoundPlay();
			GameManager.isSceneSelectMi = false;
			
			SelectPlayerMenu.SetActive(true);
			ScenesSelectMenu.SetActive(false);
			scene1.SetActive(false);
			scene2.SetActive(false);
			scene3.SetActive(false);
			scene4.SetActive(false);
			scene1tr.SetActive(false);
			scene2tr.SetActive(false);
			scene3tr.SetActive(false);
			scene4tr.SetActive(false);
			
			setBackGround();
			
			GameManager.selectPlaneMi = true;
			GameManager.selectedPlaneNo = 1;
			
			updatePowerStars();
			
			planeCapacity.text = GameManager.selectedPlaneNo + "/10";
			
			// Plane numbers start at 1 while PlaneInitMenu takes a 0-based index, hence the -1:
			// plane 1 is index 0.
			PlaneInitMenu.instance.ActivateObjectPos(vecPlane,GameManager.selectedPlaneNo-1,true);
			
			previousPlaneButton.SetActive(false);
			nextPlaneButton.SetActive(true);
			
		}
	
	}
	
	/// <summary>
	/// Shows the preview for selectedSceneNo in the current language and hides the other seven
	/// panels. A scene number outside 1 to 4, or a language other than 0 or 1, leaves every panel
	/// as it was.
	/// </summary>
	private void updateScene()
	{
		if(GameManager.selectedSceneNo == 1){
			if(GameManager.selectedLanguage == 0){
				scene1.SetActive(true);
				scene2.SetActive(false);
				scene3.SetActive(false);
				scene4.SetActive(false);
				
				scene1tr.SetActive(false);
				scene2tr.SetActive(false);
				scene3tr.SetActive(false);
				scene4tr.SetActive(false);
			}else if(GameManager.selectedLanguage == 1){
				scene1.SetActive(false);
				scene2.SetActive(false);
				scene3.SetActive(false);
				scene4.SetActive(false);
				
				scene1tr.SetActive(true);
				scene2tr.SetActive(false);
				scene3tr.SetActive(false);
				scene4tr.SetActive(false);
			}
		}else if(GameManager.selectedSceneNo == 2){
			if(GameManager.selectedLanguage == 0){
				scene1.SetActive(false);
				scene2.SetActive(true);
				scene3.SetActive(false);
				scene4.SetActive(false);
				
				scene1tr.SetActive(false);
				scene2tr.SetActive(false);
				scene3tr.SetActive(false);
				scene4tr.SetActive(false);
			}else if(GameManager.selectedLanguage == 1){
				scene1.SetActive(false);
				scene2.SetActive(false);
				scene3.SetActive(false);
				scene4.SetActive(false);
				
				scene1tr.SetActive(false);
				scene2tr.SetActive(true);
				scene3tr.SetActive(false);
				scene4tr.SetActive(false);
			}
		}else if(GameManager.selectedSceneNo == 3){
			if(GameManager.selectedLanguage == 0){
				scene1.SetActive(false);
				scene2.SetActive(false);
				scene3.SetActive(true);
				scene4.SetActive(false);
				
				scene1tr.SetActive(false);
				scene2tr.SetActive(false);
				scene3tr.SetActive(false);
				scene4tr.SetActive(false);
			}else if(GameManager.selectedLanguage == 1){
				scene1.SetActive(false);
				scene2.SetActive(false);
				scene3.SetActive(false);
				scene4.SetActive(false);
				
				scene1tr.SetActive(false);
				scene2tr.SetActive(false);
				scene3tr.SetActive(true);
				scene4tr.SetActive(false);
			}
		}else if(GameManager.selectedSceneNo == 4){
			if(GameManager.selectedLanguage == 0){
				scene1.SetActive(false);
				scene2.SetActive(false);
				scene3.SetActive(false);
				scene4.SetActive(true);
				
				scene1tr.SetActive(false);
				scene2tr.SetActive(false);
				scene3tr.SetActive(false);
				scene4tr.SetActive(false);
			}else if(GameManager.selectedLanguage == 1){
				scene1.SetActive(false);
				scene2.SetActive(false);
				scene3.SetActive(false);
				scene4.SetActive(false);
				
				scene1tr.SetActive(false);
				scene2tr.SetActive(false);
				scene3tr.SetActive(false);
				scene4tr.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Steps the scene carousel back one entry. It refreshes the preview, then the scene unlock
	/// controls, then the item controls. At scene 1, only the click sound and the next arrow
	/// change.
	/// </summary>
	public void PreviousScene(){
		
		if(GameManager.isButtonReady){
			SoundEffectManager.instance.clickSoundPlay();
			// Any step back leaves a scene ahead, so the next arrow is shown before the range
			// check.
			nextSceneButton.SetActive(true);
			if(GameManager.selectedSceneNo > 1){
				GameManager.isButtonReady = false;
				GameManager.selectedSceneNo = GameManager.selectedSceneNo - 1;
				
				updateScene();
				
				updateSceneUnlockStatus();
				
				updateItemUnlockStatus();
				
				// The previous arrow hides when scene 1 is reached. Example: from scene 2 the
				// number becomes 1 and the arrow hides; from scene 4 it becomes 3 and the arrow
				// stays.
				if(GameManager.selectedSceneNo == 1){
					previousSceneButton.SetActive(false);
				}else{
					previousSceneButton.SetActive(true);
				}
				
				GameManager.isButtonReady = true;
			}
		}
	}
	
	/// <summary>
	/// Mirror of PreviousScene, capped at scene 4, where the next arrow is hidden.
	/// </summary>
	public void NextScene(){
		
		if(GameManager.isButtonReady){
			SoundEffectManager.instance.clickSoundPlay();
			previousSceneButton.SetActive(true);
			// At scene 4, only the click sound plays and the previous arrow is shown.
			if(GameManager.selectedSceneNo < 4){
				GameManager.isButtonReady = false;
				GameManager.selectedSceneNo = GameManager.selectedSceneNo + 1;
				
				updateScene();
				
				updateSceneUnlockStatus();
				
				updateItemUnlockStatus();
				
				if(GameManager.selectedSceneNo == 4){
					nextSceneButton.SetActive(false);
				}else{
					nextSceneButton.SetActive(true);
				}
				GameManager.isButtonReady = true;
			}
		}
	}
	
	/// <summary>
	/// Leaves the menu for gameplay. It clears the selection flags and menu panels, stops the menu
	/// music, shows the loading dialog and loads the scene named "Game Play", which must be
	/// included in the build. GameManager.selectedPlaneNo and selectedSceneNo are left as set on
	/// the selection screens.
	/// </summary>
	public void GoToPlayClick(){
		
		if(GameManager.isButtonReady){
			SoundEffectManager.instance.clickSoundPlay();
			GameManager.selectPlaneMi = false;
			GameManager.isSceneSelectMi = false;
			ScenesSelectMenu.SetActive(false);
			scene1.SetActive(false);
			scene2.SetActive(false);
			scene3.SetActive(false);
			scene4.SetActive(false);
			scene1tr.SetActive(false);
			scene2tr.SetActive(false);
			scene3tr.SetActive(false);
			scene4tr.SetActive(false);
			FreeCoin.SetActive(false);
			totalCoinLabel.SetActive(false);
			
			SoundEffectManager.instance.StopMenuMusicSound();
			// isLoadingMi is set before Application.LoadLevel, which replaces the current scene
			// and, with it, this component.
			GameManager.isLoadingMi = true;
			LoadingDialog.SetActive(true);
			Application.LoadLevel("Game Play");
		}
		
	}
	
	/// <summary>
	/// Starts the switch to the previous plane. It hides the unlock button, sets the plane moving
	/// at speed -10 and schedules showPreviousPlane half a second later. Nothing happens at plane
	/// 1.
	/// </summary>
	public void PreviousPlane(){
		
		if(GameManager.isButtonReady){
			SoundEffectManager.instance.clickSoundPlay();
			if(GameManager.selectedPlaneNo > 1){
				unlockButton.SetActive(false);
				GameManager.isButtonReady = false;
				
				Player.currentSpeed = -10.0f;
				Player.isPlaneMoving = true;
				// The plane moves for 0.5 s before it is swapped. isButtonReady stays false until
				// showPreviousPlane turns it back on, so taps and swipes are ignored during the
				// move.
				Invoke("showPreviousPlane",0.5f);
			}
		}
	}
	
	/// <summary>
	/// Completes the step started by PreviousPlane. It is called through Invoke by its string name,
	/// so renaming it breaks the call without a compile error. The number is decremented before
	/// updatePowerStars, updatePlaneUnlockStatus and ActivateObjectPos run, because all three read
	/// GameManager.selectedPlaneNo.
	/// </summary>
	internal void showPreviousPlane(){
		PlaneInitMenu.instance.DeactivateObject();
		Player.isPlaneMoving = false;
		GameManager.selectedPlaneNo = GameManager.selectedPlaneNo - 1;
		updatePowerStars();
		updatePlaneUnlockStatus();
		// Example: moving back from plane 3 leaves selectedPlaneNo at 2, which is index 1 here.
		// Planes reached this way appear at vecPlaneSelect, not vecPlane.
		PlaneInitMenu.instance.ActivateObjectPos(vecPlaneSelect,GameManager.selectedPlaneNo-1,false);
		if(GameManager.selectedPlaneNo == 1){
			previousPlaneButton.SetActive(false);
		}else{
			previousPlaneButton.SetActive(true);
		}
		
		// A step back always leaves a plane ahead, so the next arrow is shown. isButtonReady is
		// restored last, which re-enables input.
		nextPlaneButton.SetActive(true);
		GameManager.isButtonReady = true;
	}
	
	/// <summary>
	/// Mirror of PreviousPlane, capped at plane 10.
	/// </summary>
	public void NextPlane(){
		
		if(GameManager.isButtonReady){
			SoundEffectManager.instance.clickSoundPlay();
			if(GameManager.selectedPlaneNo < 10){
				unlockButton.SetActive(false);
				GameManager.isButtonReady = false;
				
				Player.isPlaneMoving = true;
				Player.currentSpeed = -10.0f;
				
				// Invoke finds showNextPlane by name, so this string must match the method name
				// exactly.
				Invoke("showNextPlane",0.5f);
			}
		}
	}
	
	/// <summary>
	/// Mirror of showPreviousPlane. It hides the next arrow on plane 10 and shows the previous
	/// arrow, since a plane now lies behind.
	/// </summary>
	internal void showNextPlane(){
		PlaneInitMenu.instance.DeactivateObject();
		Player.isPlaneMoving = false;
		GameManager.selectedPlaneNo = GameManager.selectedPlaneNo + 1;
		updatePowerStars();
		updatePlaneUnlockStatus();
		PlaneInitMenu.instance.ActivateObjectPos(vecPlaneSelect,GameManager.selectedPlaneNo-1,false);
		if(GameManager.selectedPlaneNo == 10){
			nextPlaneButton.SetActive(false);
		}else{
			nextPlaneButton.SetActive(true);
		}
		
		previousPlaneButton.SetActive(true);
		GameManager.isButtonReady = true;
	}
	
	/// <summary>
	/// Plane 1 counts as unlocked whatever its pref says; any other plane needs "plane{n}" at 1. A
	/// locked plane shows its price from GameVariables.getPlaneCost and the unlock button, with the
	/// disabled continue button in place of the continue button.
	/// </summary>
	public void updatePlaneUnlockStatus(){
		planeCapacity.text = GameManager.selectedPlaneNo + "/10";
		unlockStatus = PlayerPrefs.GetInt("plane" + GameManager.selectedPlaneNo,0);
		if(unlockStatus == 1 || GameManager.selectedPlaneNo == 1){
			unlockButton.SetActive(false);
			nextMenuButtonDisabled.SetActive(false);
			nextMenuButton.SetActive(true);
		}else{
			planeCost.text = GameVariables.getPlaneCost(GameManager.selectedPlaneNo).ToString();
			unlockButton.SetActive(true);
			nextMenuButton.SetActive(false);
			nextMenuButtonDisabled.SetActive(true);
		}
	}
	
	/// <summary>
	/// Applies the same rule to scenes. Scene 1 counts as unlocked, other scenes need "scene{n}" at
	/// 1, and a locked scene shows its getSceneCost price, the unlock button and the disabled
	/// continue button.
	/// </summary>
	public void updateSceneUnlockStatus(){
		unlockStatus = PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo,0);
		if(unlockStatus == 1 || GameManager.selectedSceneNo == 1){
			unlockButtonScene.SetActive(false);
			nextMenuButtonSceneDisabled.SetActive(false);
			nextMenuButtonScene.SetActive(true);
		}else{
			sceneCost.text = GameVariables.getSceneCost(GameManager.selectedSceneNo).ToString();
			unlockButtonScene.SetActive(true);
			nextMenuButtonScene.SetActive(false);
			nextMenuButtonSceneDisabled.SetActive(true);
		}
	}
	
	/// <summary>
	/// Sets the number of lit stars per stat for the selected plane, given as
	/// health/handling/speed: plane 1 2/5/1, plane 2 2/5/2, plane 3 2/4/3, plane 4 3/5/2, plane 5
	/// 3/4/4, plane 6 4/3/4, plane 7 5/3/4, plane 8 4/5/4, plane 9 4/5/5 and plane 10 5/5/5. In
	/// every case the lit stars come first. A plane number outside 1 to 10 leaves the stars
	/// unchanged.
	/// </summary>
	public void updatePowerStars(){
		if(GameManager.selectedPlaneNo == 1){
			healtStar1.SetActive(true);
			healtStar1_D.SetActive(false);
			healtStar2.SetActive(true);
			healtStar2_D.SetActive(false);
			healtStar3.SetActive(false);
			healtStar3_D.SetActive(true);
			healtStar4.SetActive(false);
			healtStar4_D.SetActive(true);
			healtStar5.SetActive(false);
			healtStar5_D.SetActive(true);
			
			handlingStar1.SetActive(true);
			handlingStar1_D.SetActive(false);
			handlingStar2.SetActive(true);
			handlingStar2_D.SetActive(false);
			handlingStar3.SetActive(true);
			handlingStar3_D.SetActive(false);
			handlingStar4.SetActive(true);
			handlingStar4_D.SetActive(false);
			handlingStar5.SetActive(true);
			handlingStar5_D.SetActive(false);
			
			speedStar1.SetActive(true);
			speedStar1_D.SetActive(false);
			speedStar2.SetActive(false);
			speedStar2_D.SetActive(true);
			speedStar3.SetActive(false);
			speedStar3_D.SetActive(true);
			speedStar4.SetActive(false);
			speedStar4_D.SetActive(true);
			speedStar5.SetActive(false);
			speedStar5_D.SetActive(true);
		}else if(GameManager.selectedPlaneNo == 2){
			healtStar1.SetActive(true);
			healtStar1_D.SetActive(false);
			healtStar2.SetActive(true);
			healtStar2_D.SetActive(false);
			healtStar3.SetActive(false);
			healtStar3_D.SetActive(true);
			healtStar4.SetActive(false);
			healtStar4_D.SetActive(true);
			healtStar5.SetActive(false);
			healtStar5_D.SetActive(true);
			
			handlingStar1.SetActive(true);
			handlingStar1_D.SetActive(false);
			handlingStar2.SetActive(true);
			handlingStar2_D.SetActive(false);
			handlingStar3.SetActive(true);
			handlingStar3_D.SetActive(false);
			handlingStar4.SetActive(true);
			handlingStar4_D.SetActive(false);
			handlingStar5.SetActive(true);
			handlingStar5_D.SetActive(false);
			
			speedStar1.SetActive(true);
			speedStar1_D.SetActive(false);
			speedStar2.SetActive(true);
			speedStar2_D.SetActive(false);
			speedStar3.SetActive(false);
			speedStar3_D.SetActive(true);
			speedStar4.SetActive(false);
			speedStar4_D.SetActive(true);
			speedStar5.SetActive(false);
			speedStar5_D.SetActive(true);
		}
		// The chain is split into separate if statements here. selectedPlaneNo does not change
		// inside the method, so still only one block runs.
		if(GameManager.selectedPlaneNo == 3){
			healtStar1.SetActive(true);
			healtStar1_D.SetActive(false);
			healtStar2.SetActive(true);
			healtStar2_D.SetActive(false);
			healtStar3.SetActive(false);
			healtStar3_D.SetActive(true);
			healtStar4.SetActive(false);
			healtStar4_D.SetActive(true);
			healtStar5.SetActive(false);
			healtStar5_D.SetActive(true);
			
			handlingStar1.SetActive(true);
			handlingStar1_D.SetActive(false);
			handlingStar2.SetActive(true);
			handlingStar2_D.SetActive(false);
			handlingStar3.SetActive(true);
			handlingStar3_D.SetActive(false);
			handlingStar4.SetActive(true);
			handlingStar4_D.SetActive(false);
			handlingStar5.SetActive(false);
			handlingStar5_D.SetActive(true);
			
			speedStar1.SetActive(true);
			speedStar1_D.SetActive(false);
			speedStar2.SetActive(true);
			speedStar2_D.SetActive(false);
			speedStar3.SetActive(true);
			speedStar3_D.SetActive(false);
			speedStar4.SetActive(false);
			speedStar4_D.SetActive(true);
			speedStar5.SetActive(false);
			speedStar5_D.SetActive(true);
		}
		if(GameManager.selectedPlaneNo == 4){
			healtStar1.SetActive(true);
			healtStar1_D.SetActive(false);
			healtStar2.SetActive(true);
			healtStar2_D.SetActive(false);
			healtStar3.SetActive(true);
			healtStar3_D.SetActive(false);
			healtStar4.SetActive(false);
			healtStar4_D.SetActive(true);
			healtStar5.SetActive(false);
			healtStar5_D.SetActive(true);
			
			handlingStar1.SetActive(true);
			handlingStar1_D.SetActive(false);
			handlingStar2.SetActive(true);
			handlingStar2_D.SetActive(false);
			handlingStar3.SetActive(true);
			handlingStar3_D.SetActive(false);
			handlingStar4.SetActive(true);
			handlingStar4_D.SetActive(false);
			handlingStar5.SetActive(true);
			handlingStar5_D.SetActive(false);
			
			speedStar1.SetActive(true);
			speedStar1_D.SetActive(false);
			speedStar2.SetActive(true);
			speedStar2_D.SetActive(false);
			speedStar3.SetActive(false);
			speedStar3_D.SetActive(true);
			speedStar4.SetActive(false);
			speedStar4_D.SetActive(true);
			speedStar5.SetActive(false);
			speedStar5_D.SetActive(true);
		}
		if(GameManager.selectedPlaneNo == 5){
			healtStar1.SetActive(true);
			healtStar1_D.SetActive(false);
			healtStar2.SetActive(true);
			healtStar2_D.SetActive(false);
			healtStar3.SetActive(true);
			healtStar3_D.SetActive(false);
			healtStar4.SetActive(false);
			healtStar4_D.SetActive(true);
			healtStar5.SetActive(false);
			healtStar5_D.SetActive(true);
			
			handlingStar1.SetActive(true);
			handlingStar1_D.SetActive(false);
			handlingStar2.SetActive(true);
			handlingStar2_D.SetActive(false);
			handlingStar3.SetActive(true);
			handlingStar3_D.SetActive(false);
			handlingStar4.SetActive(true);
			handlingStar4_D.SetActive(false);
			handlingStar5.SetActive(false);
			handlingStar5_D.SetActive(true);
			
			speedStar1.SetActive(true);
			speedStar1_D.SetActive(false);
			speedStar2.SetActive(true);
			speedStar2_D.SetActive(false);
			speedStar3.SetActive(true);
			speedStar3_D.SetActive(false);
			speedStar4.SetActive(true);
			speedStar4_D.SetActive(false);
			speedStar5.SetActive(false);
			speedStar5_D.SetActive(true);
		}
		if(GameManager.selectedPlaneNo == 6){
			healtStar1.SetActive(true);
			healtStar1_D.SetActive(false);
			healtStar2.SetActive(true);
			healtStar2_D.SetActive(false);
			healtStar3.SetActive(true);
			healtStar3_D.SetActive(false);
			healtStar4.SetActive(true);
			healtStar4_D.SetActive(false);
			healtStar5.SetActive(false);
			healtStar5_D.SetActive(true);
			
			handlingStar1.SetActive(true);
			handlingStar1_D.SetActive(false);
			handlingStar2.SetActive(true);
			handlingStar2_D.SetActive(false);
			handlingStar3.SetActive(true);
			handlingStar3_D.SetActive(false);
			handlingStar4.SetActive(false);
			handlingStar4_D.SetActive(true);
			handlingStar5.SetActive(false);
			handlingStar5_D.SetActive(true);
			
			speedStar1.SetActive(true);
			speedStar1_D.SetActive(false);
			speedStar2.SetActive(true);
			speedStar2_D.SetActive(false);
			speedStar3.SetActive(true);
			speedStar3_D.SetActive(false);
			speedStar4.SetActive(true);
			speedStar4_D.SetActive(false);
			speedStar5.SetActive(false);
			speedStar5_D.SetActive(true);
		}
		if(GameManager.selectedPlaneNo == 7){
			healtStar1.SetActive(true);
			healtStar1_D.SetActive(false);
			healtStar2.SetActive(true);
			healtStar2_D.SetActive(false);
			healtStar3.SetActive(true);
			healtStar3_D.SetActive(false);
			healtStar4.SetActive(true);
			healtStar4_D.SetActive(false);
			healtStar5.SetActive(true);
			healtStar5_D.SetActive(false);
			
			handlingStar1.SetActive(true);
			handlingStar1_D.SetActive(false);
			handlingStar2.SetActive(true);
			handlingStar2_D.SetActive(false);
			handlingStar3.SetActive(true);
			handlingStar3_D.SetActive(false);
			handlingStar4.SetActive(false);
			handlingStar4_D.SetActive(true);
			handlingStar5.SetActive(false);
			handlingStar5_D.SetActive(true);
			
			speedStar1.SetActive(true);
			speedStar1_D.SetActive(false);
			speedStar2.SetActive(true);
			speedStar2_D.SetActive(false);
			speedStar3.SetActive(true);
			speedStar3_D.SetActive(false);
			speedStar4.SetActive(true);
			speedStar4_D.SetActive(false);
			speedStar5.SetActive(false);
			speedStar5_D.SetActive(true);
		}else if(GameManager.selectedPlaneNo == 8){
			healtStar1.SetActive(true);
			healtStar1_D.SetActive(false);
			healtStar2.SetActive(true);
			healtStar2_D.SetActive(false);
			healtStar3.SetActive(true);
			healtStar3_D.SetActive(false);
			healtStar4.SetActive(true);
			healtStar4_D.SetActive(false);
			healtStar5.SetActive(false);
			healtStar5_D.SetActive(true);
			
			handlingStar1.SetActive(true);
			handlingStar1_D.SetActive(false);
			handlingStar2.SetActive(true);
			handlingStar2_D.SetActive(false);
			handlingStar3.SetActive(true);
			handlingStar3_D.SetActive(false);
			handlingStar4.SetActive(true);
			handlingStar4_D.SetActive(false);
			handlingStar5.SetActive(true);
			handlingStar5_D.SetActive(false);
			
			speedStar1.SetActive(true);
			speedStar1_D.SetActive(false);
			speedStar2.SetActive(true);
			speedStar2_D.SetActive(false);
			speedStar3.SetActive(true);
			speedStar3_D.SetActive(false);
			speedStar4.SetActive(true);
			speedStar4_D.SetActive(false);
			speedStar5.SetActive(false);
			speedStar5_D.SetActive(true);
		}else if(GameManager.selectedPlaneNo == 9){
			healtStar1.SetActive(true);
			healtStar1_D.SetActive(false);
			healtStar2.SetActive(true);
			healtStar2_D.SetActive(false);
			healtStar3.SetActive(true);
			healtStar3_D.SetActive(false);
			healtStar4.SetActive(true);
			healtStar4_D.SetActive(false);
			healtStar5.SetActive(false);
			healtStar5_D.SetActive(true);
			
			handlingStar1.SetActive(true);
			handlingStar1_D.SetActive(false);
			handlingStar2.SetActive(true);
			handlingStar2_D.SetActive(false);
			handlingStar3.SetActive(true);
			handlingStar3_D.SetActive(false);
			handlingStar4.SetActive(true);
			handlingStar4_D.SetActive(false);
			handlingStar5.SetActive(true);
			handlingStar5_D.SetActive(false);
			
			speedStar1.SetActive(true);
			speedStar1_D.SetActive(false);
			speedStar2.SetActive(true);
			speedStar2_D.SetActive(false);
			speedStar3.SetActive(true);
			speedStar3_D.SetActive(false);
			speedStar4.SetActive(true);
			speedStar4_D.SetActive(false);
			speedStar5.SetActive(true);
			speedStar5_D.SetActive(false);
		}else if(GameManager.selectedPlaneNo == 10){
			healtStar1.SetActive(true);
			healtStar1_D.SetActive(false);
			healtStar2.SetActive(true);
			healtStar2_D.SetActive(false);
			healtStar3.SetActive(true);
			healtStar3_D.SetActive(false);
			healtStar4.SetActive(true);
			healtStar4_D.SetActive(false);
			healtStar5.SetActive(true);
			healtStar5_D.SetActive(false);
			
			handlingStar1.SetActive(true);
			handlingStar1_D.SetActive(false);
			handlingStar2.SetActive(true);
			handlingStar2_D.SetActive(false);
			handlingStar3.SetActive(true);
			handlingStar3_D.SetActive(false);
			handlingStar4.SetActive(true);
			handlingStar4_D.SetActive(false);
			handlingStar5.SetActive(true);
			handlingStar5_D.SetActive(false);
			
			speedStar1.SetActive(true);
			speedStar1_D.SetActive(false);
			speedStar2.SetActive(true);
			speedStar2_D.SetActive(false);
			speedStar3.SetActive(true);
			speedStar3_D.SetActive(false);
			speedStar4.SetActive(true);
			speedStar4_D.SetActive(false);
			speedStar5.SetActive(true);
			speedStar5_D.SetActive(false);
		}
	}
	
	// TK2D UI EXT ####################################################
	
	public override void OnNavigatedTo(Dictionary<string, object> args)
    {

	}

	/// <summary>
	/// Left empty, so leaving this window through the navigation manager changes no state here.
	/// </summary>
	public override void OnNavigatedFrom()
	{
	}
	
	/// <summary>
	/// Moves from the title screen to plane selection. It sets isButtonReady directly rather than
	/// checking it, switches the screen flags, shows the free-coin and coin-total panels, and shows
	/// plane 1 with its stars at vecPlane.
	/// </summary>
	public void OnPlayClick()
	{
		SoundEffectManager.instance.clickSoundPlay();
		GameManager.gameState = GameManager.GameState.None;
		
		GameManager.isButtonReady = true;
		GameManager.isSceneSelectMi = false;
		GameManager.giristeMi = false;
		GameManager.selectPlaneMi = true;
		
		HideMenu.SetActive(false);
		
		backGround.SetActive(false);
		backGround2.SetActive(false);
		backGround3.SetActive(false);

		PlaneInitMenu.instance.DeactivateObject();
		
		FreeCoin.SetActive(true);
		SelectPlayerMenu.SetActive(true);
		
		setBackGround();
		
		totalCoinLabel.SetActive(true);
		totalCoin = Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
		totalCoinText.text = totalCoin.ToString();

		// The carousel starts at plane 1 on every entry from the title screen.
		GameManager.selectedPlaneNo = 1;
		updatePowerStars();
		
		planeCapacity.text = GameManager.selectedPlaneNo + "/10";
		
		PlaneInitMenu.instance.ActivateObjectPos(vecPlane,GameManager.selectedPlaneNo-1,true);
		
		previousPlaneButton.SetActive(false);
		nextPlaneButton.SetActive(true);
		
		// Plane 1's unlock controls are set straight to the unlocked layout, matching
		// updatePlaneUnlockStatus, which treats plane 1 as unlocked.
		unlockButton.SetActive(false);
		nextMenuButtonDisabled.SetActive(false);
		nextMenuButton.SetActive(true);
	}
	
	/// <summary>
	/// Opens the store window through the navigation manager instead of StoreClick. It passes tab 0
	/// under tk2dUIExtDemoWindowStore.NavigationArgKeyTab, with the slide directions given.
	/// </summary>
	public void OnUpgradesClick()
	{
		Dictionary<string, object> args = new Dictionary<string, object>()
            {
                { tk2dUIExtDemoWindowStore.NavigationArgKeyTab, 0 },
            };
		tk2dUIExtNavigationManager.Instance.Navigate("WindowStore", args, 
		tk2dUIExtNavigationManager.SlideDirection.Left, tk2dUIExtNavigationManager.SlideDirection.Right);
	}
	
	/// <summary>
	/// The same navigation, opening the store on tab 1.
	/// </summary>
	public void OnCoinsClick()
	{
		Dictionary<string, object> args = new Dictionary<string, object>()
            {
                { tk2dUIExtDemoWindowStore.NavigationArgKeyTab, 1 },
            };
		tk2dUIExtNavigationManager.Instance.Navigate("WindowStore", args, 
		tk2dUIExtNavigationManager.SlideDirection.Left, tk2dUIExtNavigationManager.SlideDirection.Right);
	}
	
	/// <summary>
	/// Runs a full garbage collection, then shows the quit dialog; Update calls it for Escape on
	/// the title screen. Unlike the About and Games handlers, it does not set isDialogOpen.
	/// </summary>
	internal void ExitButtonClicked()
	{
		SoundEffectManager.instance.clickSoundPlay();
		System.GC.Collect();	
		DialogQuit.SetActive(true);
	}
	
	/// <summary>
	/// Opens the settings window and matches its controls to GameManager. The music and sound "off"
	/// markers show when the matching setting is off, and the tap or swipe button follows
	/// isTapSelected. The current language is applied again through LanguageManager and its
	/// indicator is shown. isSettingsMi stops Escape from opening the exit dialog meanwhile.
	/// </summary>
	internal void SettingsButtonClicked()
	{
		if(GameManager.isButtonReady){
			SoundEffectManager.instance.clickSoundPlay();
			GameManager.isButtonReady = false;
			GameManager.isSettingsMi = true;
			backGround.SetActive(false);
			backGround2.SetActive(false);
			backGround3.SetActive(false);
			setBackGround();
			
			PlaneInitMenu.instance.DeactivateObject();
			
			
		
			WindowSettings.SetActive(true);
			HideMenu.SetActive(false);
			ScenesSelectMenu.SetActive(false);
			SelectPlayerMenu.SetActive(false);
			WindowStore.SetActive(false);
			
			PlaneInitMenu.instance.ActivateObject();
		
			// The lookup comes after WindowSettings.SetActive(true) because GameObject.Find only
			// finds active objects.
			settings = GameObject.Find("WindowSettings").GetComponent<tk2dUIExtDemoWindowSettings>();
		
			if(!GameManager.isMusicOn){
				settings.musicOff.SetActive(true);
			}else{
				settings.musicOff.SetActive(false);
			}
		
			if(!GameManager.isSoundOn){
				settings.soundOff.SetActive(true);
			}else{
				settings.soundOff.SetActive(false);
			}
		
			if(GameManager.isTapSelected){
				settings.tapButton.SetActive(true);
				settings.swipeButton.SetActive(false);
			}else{
				settings.tapButton.SetActive(false);
				settings.swipeButton.SetActive(true);
			}
		
			// A language value other than 0 or 1 applies no language and leaves both indicators as
			// they were.
			if(GameManager.selectedLanguage == 0){
				LanguageManager.instance.setLanguageEN();
				trButton.SetActive(false);
				enButton.SetActive(true);
			}else if(GameManager.selectedLanguage == 1){
				LanguageManager.instance.setLanguageTR();
				trButton.SetActive(true);
				enButton.SetActive(false);
			}
			
			GameManager.isButtonReady = true;
		}
	}
	
	/// <summary>
	/// Starts unlocking the selected plane. With enough coins, it opens the yes/no confirmation.
	/// Otherwise a signed-in player gets an offer for the smallest coin pack that covers the
	/// shortfall, and a signed-out player gets the plain not-enough-coins dialog. isDialogOpen is
	/// set in every case, so Update stops handling input.
	/// </summary>
	internal void UnlockButtonClicked()
	{
		SoundEffectManager.instance.clickSoundPlay();
		GameManager.isDialogOpen = true;
		totalCoin = Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
		planeCostInt = GameVariables.getPlaneCost(GameManager.selectedPlaneNo);
		if(totalCoin >= planeCostInt){
			DialogUnlockYesNoPlane.SetActive(true);
		}else{
			if(GameManager.isSignedIn){
					DialogNotEnoughCoinSignedInPlane.SetActive(true);
					// Shortfall tiers: up to 10000 coins picks the 10000 pack, up to 50000 the
					// 50000 pack, up to 100000 the 100000 pack, and anything larger the 200000
					// pack. Example: a cost of 25000 with 18000 coins leaves 7000, so the 10000
					// pack is offered; a shortfall of 60000 offers the 100000 pack.
					diff = planeCostInt - totalCoin;
					
					neededCoin = 0;
					
					productID = string.Empty;
					if(diff <= 10000){
						neededCoin = 10000;
						productID = "coin_10000";
					}else if(diff <= 50000){
						neededCoin = 50000;
						productID = "coin_50000_2";
					}else if(diff <= 100000){
						neededCoin = 100000;
						productID = "coin_100000";
					}else{
						neededCoin = 200000;
						productID = "coin_200000";
					}
					
					text = string.Empty;
					// The message is written in the current language. Any other language value
					// leaves the text empty.
					if(GameManager.selectedLanguage == 0){
						text = "You don't have enough coins. Do you want to buy " + neededCoin + " coins?";
					}else if(GameManager.selectedLanguage == 1){
						text = "Yeterince paranız bulunmamaktadır. " + neededCoin + " para almak ister misiniz?";
					}
					
					notEnougCoinSignedInPlaneText.text = text;
					
					// Found after the dialog is activated, because GameObject.Find skips inactive
					// objects. The dialog component receives the product ID chosen above.
					notEnoughCoin = GameObject.Find("DialogNotEnoughCoinSignedInPlane").GetComponent<tk2dUIExtDemoDialogNotEnoughCoinSignedInPlane>();
					notEnoughCoin.productID = productID;
			}else{
				DialogNotEnoughCoin.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// The same flow as UnlockButtonClicked, applied to the selected scene. It uses getSceneCost,
	/// the scene dialogs and the same coin pack tiers.
	/// </summary>
	internal void UnlockButtonClickedForScene()
	{
		SoundEffectManager.instance.clickSoundPlay();
		GameManager.isDialogOpen = true;
		totalCoin = Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
		sceneCostInt = GameVariables.getSceneCost(GameManager.selectedSceneNo);
		if(totalCoin >= sceneCostInt){
			DialogUnlockYesNoScene.SetActive(true);
		}else{
			if(GameManager.isSignedIn){
					DialogNotEnoughCoinSignedInScene.SetActive(true);
					diff = sceneCostInt - totalCoin;
					
					neededCoin = 0;
					
					productID = string.Empty;
					if(diff <= 10000){
						neededCoin = 10000;
						productID = "coin_10000";
					}else if(diff <= 50000){
						neededCoin = 50000;
						productID = "coin_50000_2";
					}else if(diff <= 100000){
						neededCoin = 100000;
						productID = "coin_100000";
					}else{
						neededCoin = 200000;
						productID = "coin_200000";
					}
					
					text = string.Empty;
					if(GameManager.selectedLanguage == 0){
						text = "You don't have enough coins. Do you want to buy " + neededCoin + " coins?";
					}else if(GameManager.selectedLanguage == 1){
						text = "Yeterince paranız bulunmamaktadır. " + neededCoin + " para almak ister misiniz?";
					}
					
					notEnougCoinSignedInSceneText.text = text;
					
					notEnoughCoinScene = GameObject.Find("DialogNotEnoughCoinSignedInScene").GetComponent<tk2dUIExtDemoDialogNotEnoughCoinSignedInScene>();
					notEnoughCoinScene.productID = productID;
			}else{
				DialogNotEnoughCoin.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Starts buying item 1 of the selected scene, using the same coin checks and pack tiers as the
	/// plane unlock. All seven item handlers share one item confirmation dialog and one item offer
	/// dialog.
	/// </summary>
	internal void UnlockItem1()
	{
		SoundEffectManager.instance.clickSoundPlay();
		GameManager.isDialogOpen = true;
		totalCoin = Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
		itemCost = GameVariables.getItemCost(1);
		if(totalCoin >= itemCost){
			// The item number is stored in GameManager.selectedSceneItemNo just before the
			// confirmation opens. The not-enough-coins paths leave it unchanged.
			GameManager.selectedSceneItemNo = 1;
			DialogUnlockItemYesNoScene.SetActive(true);
		}else{
			if(GameManager.isSignedIn){
					DialogNotEnoughCoinSignedInItemScene.SetActive(true);
					diff = itemCost - totalCoin;
					
					neededCoin = 0;
					
					productID = string.Empty;
					if(diff <= 10000){
						neededCoin = 10000;
						productID = "coin_10000";
					}else if(diff <= 50000){
						neededCoin = 50000;
						productID = "coin_50000_2";
					}else if(diff <= 100000){
						neededCoin = 100000;
						productID = "coin_100000";
					}else{
						neededCoin = 200000;
						productID = "coin_200000";
					}
					
					text = string.Empty;
					if(GameManager.selectedLanguage == 0){
						text = "You don't have enough coins. Do you want to buy " + neededCoin + " coins?";
					}else if(GameManager.selectedLanguage == 1){
						text = "Yeterince paranız bulunmamaktadır. " + neededCoin + " para almak ister misiniz?";
					}
					
					notEnougCoinSignedInItemSceneText.text = text;
					
					notEnoughCoinItem = GameObject.Find("DialogNotEnoughCoinSignedInItemScene").GetComponent<tk2dUIExtDemoDialogNotEnoughCoinSignedInItemScene>();
					notEnoughCoinItem.productID = productID;
			}else{
				DialogNotEnoughCoin.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Same as UnlockItem1 for item 2; only the cost lookup and the stored item number differ.
	/// </summary>
	internal void UnlockItem2()
	{
		SoundEffectManager.instance.clickSoundPlay();
		GameManager.isDialogOpen = true;
		totalCoin = Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
		itemCost = GameVariables.getItemCost(2);
		if(totalCoin >= itemCost){
			GameManager.selectedSceneItemNo = 2;
			DialogUnlockItemYesNoScene.SetActive(true);
		}else{
			if(GameManager.isSignedIn){
					DialogNotEnoughCoinSignedInItemScene.SetActive(true);
					diff = itemCost - totalCoin;
					
					neededCoin = 0;
					
					productID = string.Empty;
					if(diff <= 10000){
						neededCoin = 10000;
						productID = "coin_10000";
					}else if(diff <= 50000){
						neededCoin = 50000;
						productID = "coin_50000_2";
					}else if(diff <= 100000){
						neededCoin = 100000;
						productID = "coin_100000";
					}else{
						neededCoin = 200000;
						productID = "coin_200000";
					}
					
					text = string.Empty;
					if(GameManager.selectedLanguage == 0){
						text = "You don't have enough coins. Do you want to buy " + neededCoin + " coins?";
					}else if(GameManager.selectedLanguage == 1){
						text = "Yeterince paranız bulunmamaktadır. " + neededCoin + " para almak ister misiniz?";
					}
					
					notEnougCoinSignedInItemSceneText.text = text;
					
					notEnoughCoinItem = GameObject.Find("DialogNotEnoughCoinSignedInItemScene").GetComponent<tk2dUIExtDemoDialogNotEnoughCoinSignedInItemScene>();
					notEnoughCoinItem.productID = productID;
			}else{
				DialogNotEnoughCoin.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Same as UnlockItem1 for item 3; only the cost lookup and the stored item number differ.
	/// </summary>
	internal void UnlockItem3()
	{
		SoundEffectManager.instance.clickSoundPlay();
		GameManager.isDialogOpen = true;
		totalCoin = Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
		itemCost = GameVariables.getItemCost(3);
		if(totalCoin >= itemCost){
			GameManager.selectedSceneItemNo = 3;
			DialogUnlockItemYesNoScene.SetActive(true);
		}else{
			if(GameManager.isSignedIn){
					DialogNotEnoughCoinSignedInItemScene.SetActive(true);
					diff = itemCost - totalCoin;
					
					neededCoin = 0;
					
					productID = string.Empty;
					if(diff <= 10000){
						neededCoin = 10000;
						productID = "coin_10000";
					}else if(diff <= 50000){
						neededCoin = 50000;
						productID = "coin_50000_2";
					}else if(diff <= 100000){
						neededCoin = 100000;
						productID = "coin_100000";
					}else{
						neededCoin = 200000;
						productID = "coin_200000";
					}
					
					text = string.Empty;
					if(GameManager.selectedLanguage == 0){
						text = "You don't have enough coins. Do you want to buy " + neededCoin + " coins?";
					}else if(GameManager.selectedLanguage == 1){
						text = "Yeterince paranız bulunmamaktadır. " + neededCoin + " para almak ister misiniz?";
					}
					
					notEnougCoinSignedInItemSceneText.text = text;
					
					notEnoughCoinItem = GameObject.Find("DialogNotEnoughCoinSignedInItemScene").GetComponent<tk2dUIExtDemoDialogNotEnoughCoinSignedInItemScene>();
					notEnoughCoinItem.productID = productID;
			}else{
				DialogNotEnoughCoin.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Same as UnlockItem1 for item 4; only the cost lookup and the stored item number differ.
	/// </summary>
	internal void UnlockItem4()
	{
		SoundEffectManager.instance.clickSoundPlay();
		GameManager.isDialogOpen = true;
		totalCoin = Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
		itemCost = GameVariables.getItemCost(4);
		if(totalCoin >= itemCost){
			GameManager.selectedSceneItemNo = 4;
			DialogUnlockItemYesNoScene.SetActive(true);
		}else{
			if(GameManager.isSignedIn){
					DialogNotEnoughCoinSignedInItemScene.SetActive(true);
					diff = itemCost - totalCoin;
					
					neededCoin = 0;
					
					productID = string.Empty;
					if(diff <= 10000){
						neededCoin = 10000;
						productID = "coin_10000";
					}else if(diff <= 50000){
						neededCoin = 50000;
						productID = "coin_50000_2";
					}else if(diff <= 100000){
						neededCoin = 100000;
						productID = "coin_100000";
					}else{
						neededCoin = 200000;
						productID = "coin_200000";
					}
					
					text = string.Empty;
					if(GameManager.selectedLanguage == 0){
						text = "You don't have enough coins. Do you want to buy " + neededCoin + " coins?";
					}else if(GameManager.selectedLanguage == 1){
						text = "Yeterince paranız bulunmamaktadır. " + neededCoin + " para almak ister misiniz?";
					}
					
					notEnougCoinSignedInItemSceneText.text = text;
					
					notEnoughCoinItem = GameObject.Find("DialogNotEnoughCoinSignedInItemScene").GetComponent<tk2dUIExtDemoDialogNotEnoughCoinSignedInItemScene>();
					notEnoughCoinItem.productID = productID;
			}else{
				DialogNotEnoughCoin.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Same as UnlockItem1 for item 5; only the cost lookup and the stored item number differ.
	/// </summary>
	internal void UnlockItem5()
	{
		SoundEffectManager.instance.clickSoundPlay();
		GameManager.isDialogOpen = true;
		totalCoin = Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
		itemCost = GameVariables.getItemCost(5);
		if(totalCoin >= itemCost){
			GameManager.selectedSceneItemNo = 5;
			DialogUnlockItemYesNoScene.SetActive(true);
		}else{
			if(GameManager.isSignedIn){
					DialogNotEnoughCoinSignedInItemScene.SetActive(true);
					diff = itemCost - totalCoin;
					
					neededCoin = 0;
					
					productID = string.Empty;
					if(diff <= 10000){
						neededCoin = 10000;
						productID = "coin_10000";
					}else if(diff <= 50000){
						neededCoin = 50000;
						productID = "coin_50000_2";
					}else if(diff <= 100000){
						neededCoin = 100000;
						productID = "coin_100000";
					}else{
						neededCoin = 200000;
						productID = "coin_200000";
					}
					
					text = string.Empty;
					if(GameManager.selectedLanguage == 0){
						text = "You don't have enough coins. Do you want to buy " + neededCoin + " coins?";
					}else if(GameManager.selectedLanguage == 1){
						text = "Yeterince paranız bulunmamaktadır. " + neededCoin + " para almak ister misiniz?";
					}
					
					notEnougCoinSignedInItemSceneText.text = text;
					
					notEnoughCoinItem = GameObject.Find("DialogNotEnoughCoinSignedInItemScene").GetComponent<tk2dUIExtDemoDialogNotEnoughCoinSignedInItemScene>();
					notEnoughCoinItem.productID = productID;
			}else{
				DialogNotEnoughCoin.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Same as UnlockItem1 for item 6; only the cost lookup and the stored item number differ.
	/// </summary>
	internal void UnlockItem6()
	{
		SoundEffectManager.instance.clickSoundPlay();
		GameManager.isDialogOpen = true;
		totalCoin = Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
		itemCost = GameVariables.getItemCost(6);
		if(totalCoin >= itemCost){
			GameManager.selectedSceneItemNo = 6;
			DialogUnlockItemYesNoScene.SetActive(true);
		}else{
			if(GameManager.isSignedIn){
					DialogNotEnoughCoinSignedInItemScene.SetActive(true);
					diff = itemCost - totalCoin;
					
					neededCoin = 0;
					
					productID = string.Empty;
					if(diff <= 10000){
						neededCoin = 10000;
						productID = "coin_10000";
					}else if(diff <= 50000){
						neededCoin = 50000;
						productID = "coin_50000_2";
					}else if(diff <= 100000){
						neededCoin = 100000;
						productID = "coin_100000";
					}else{
						neededCoin = 200000;
						productID = "coin_200000";
					}
					
					text = string.Empty;
					if(GameManager.selectedLanguage == 0){
						text = "You don't have enough coins. Do you want to buy " + neededCoin + " coins?";
					}else if(GameManager.selectedLanguage == 1){
						text = "Yeterince paranız bulunmamaktadır. " + neededCoin + " para almak ister misiniz?";
					}
					
					notEnougCoinSignedInItemSceneText.text = text;
					
					notEnoughCoinItem = GameObject.Find("DialogNotEnoughCoinSignedInItemScene").GetComponent<tk2dUIExtDemoDialogNotEnoughCoinSignedInItemScene>();
					notEnoughCoinItem.productID = productID;
			}else{
				DialogNotEnoughCoin.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Same as UnlockItem1 for item 7; only the cost lookup and the stored item number differ.
	/// </summary>
	internal void UnlockItem7()
	{
		SoundEffectManager.instance.clickSoundPlay();
		GameManager.isDialogOpen = true;
		totalCoin = Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
		itemCost = GameVariables.getItemCost(7);
		if(totalCoin >= itemCost){
			GameManager.selectedSceneItemNo = 7;
			DialogUnlockItemYesNoScene.SetActive(true);
		}else{
			if(GameManager.isSignedIn){
					DialogNotEnoughCoinSignedInItemScene.SetActive(true);
					diff = itemCost - totalCoin;
					
					neededCoin = 0;
					
					productID = string.Empty;
					if(diff <= 10000){
						neededCoin = 10000;
						productID = "coin_10000";
					}else if(diff <= 50000){
						neededCoin = 50000;
						productID = "coin_50000_2";
					}else if(diff <= 100000){
						neededCoin = 100000;
						productID = "coin_100000";
					}else{
						neededCoin = 200000;
						productID = "coin_200000";
					}
					
					text = string.Empty;
					if(GameManager.selectedLanguage == 0){
						text = "You don't have enough coins. Do you want to buy " + neededCoin + " coins?";
					}else if(GameManager.selectedLanguage == 1){
						text = "Yeterince paranız bulunmamaktadır. " + neededCoin + " para almak ister misiniz?";
					}
					
					notEnougCoinSignedInItemSceneText.text = text;
					
					notEnoughCoinItem = GameObject.Find("DialogNotEnoughCoinSignedInItemScene").GetComponent<tk2dUIExtDemoDialogNotEnoughCoinSignedInItemScene>();
					notEnoughCoinItem.productID = productID;
			}else{
				DialogNotEnoughCoin.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Opens the help window. It clears the other screen flags, hides all backgrounds, fills every
	/// help text in the current language, moves each tab's content back to the origin and selects
	/// tab 0. Update's exit check does not look at isHelpMi, but giristeMi, selectPlaneMi and
	/// isSceneSelectMi are all cleared here, so Escape has no effect while these flags stay as set.
	/// </summary>
	internal void goToHelpClick()
	{
		SoundEffectManager.instance.clickSoundPlay();
		
		GameManager.gameState = GameManager.GameState.None;
		
		GameManager.isButtonReady = true;
		GameManager.isSceneSelectMi = false;
		GameManager.giristeMi = false;
		GameManager.selectPlaneMi = false;
		GameManager.isHelpMi = true;
		
		PlaneInitMenu.instance.DeactivateObject();
		
		HideMenu.SetActive(false);
		
		backGround.SetActive(false);
		backGround2.SetActive(false);
		backGround3.SetActive(false);
		
		backGroundBos1.SetActive(false);
		backGroundBos2.SetActive(false);
		backGroundBos3.SetActive(false);
		
		// All texts are rewritten on every visit, so a language change takes effect the next time
		// help opens. A language other than 0 or 1 leaves the texts from the previous fill.
		if(GameManager.selectedLanguage == 0){
			helpMenuTextItemBaslik[0].text = "Power-up Items";
			helpMenuTextItemBaslik[1].text = "To-be-avoided Items";
			helpMenuTextItemBaslik[2].text = "Suprise Items";
			helpMenuTextItemList[0].text = "Health: This item increases the health of your plane by 1 bar if it is not full";
			helpMenuTextItemList[1].text = "Shield: This item protects your plane from moving enemies and to-be-avoided items.";
			helpMenuTextItemList[2].text = "Magnet: This item collects nearby coins without need of passing over them.";
			helpMenuTextItemList[3].text = "Bomb: This item destroys all moving enemies nearby.";
			helpMenuTextItemList[4].text = "Slow Motion: This item decreases the speed of your plane and surrounding enemies dramatically.";
			helpMenuTextItemList[5].text = "Turbo: This item increases the speed of your plane significantly and also activates the shield.";
			helpMenuTextItemList[6].text = "Rocket: This item destroys an enemy on your way.";
			helpMenuTextItemList[8].text = "Death: This item decreases the health of your plane by 1 bar.";
			helpMenuTextItemList[9].text = "Timed Death: This item decreases the health of your plane by 1 bar after 5 seconds you took the item.";
			helpMenuTextItemList[10].text = "Rabbit: This item increases the speed of your plane significantly without activating the shield.";
			helpMenuTextItemList[11].text = "Snail: This item decreases the speed of your plane dramatically.";
			helpMenuTextItemList[12].text = "Grow: This item increases the size of your plane significantly.";
			helpMenuTextItemList[13].text = "Shrink: This item decreases the size of your plane dramatically.";
			helpMenuTextItemList[14].text = "Green Suprise: This item gives one of the power-up items or some amount of coins.";
			helpMenuTextItemList[15].text = "Red Suprise: This item gives one of the to-be-avoided items or takes some amount of coins.";

			helpMenuTextEnemyBaslik[0].text = "Moving Enemies";
			helpMenuTextEnemyBaslik[1].text = "Stationary Enemies";
			helpMenuTextEnemyBaslik[2].text = "Civil Baloons";
			helpMenuTextEnemyBaslik[3].text = "Undestructible Enemies";
			helpMenuTextEnemyBaslik[4].text = "Scene Ground";
			helpMenuTextEnemyList[0].text = "You can avoid these enemies by just passing by them without hitting; you can demolish them by using Bomb or Rocket items; you can kick them away with Shield or Turbo items.";
			helpMenuTextEnemyList[1].text = "You can avoid these enemies by just passing by them without hitting or you can demolish them by using Rocket item.";
			helpMenuTextEnemyList[2].text = "If you dash into civil baloons, the health of your plane decreases 1 bar besides a fine of 500 coins.";
			helpMenuTextEnemyList[3].text = "You can avoid these enemies by just passing by them without hitting or you can pass through them without taking any damage after activating Shield or Turbo items.";
			helpMenuTextEnemyList[4].text = "You have to fly your plane not too close to the ground unless your plane crashes regardless of the amount of your plane’s health and the game is over.";

			helpMenuTextControlBaslik[0].text = "Tapping";
			helpMenuTextControlBaslik[1].text = "Direction Buttons";
			helpMenuTextControlList[0].text = "You can fly your plane by tapping the screen. If you tap the screen, your plane flies on and if you release tapping, your plane descends.";
			helpMenuTextControlList[1].text = "You can fly your plane by using two direction buttons placed at the right bottom corner of the screen. If you press the up-direction button, your plane rises and if you the down-direction button, your plane descends. If you don’t press any button, your plane keeps going on its way with its velocity at the moment of latest button press.";

			helpMenuTextRulesBaslik.text = "Usage Rules of In-game Items";
			helpMenuTextRulesList[0].text = "> You can keep as much items as the capacity of your selected plane. If you try to take more, that item will be thrown away.";
			helpMenuTextRulesList[1].text = "> If you dash into a power-up item, it is stored in your account to be used during the game except health item.";
			helpMenuTextRulesList[2].text = "> If the health of your plane is not full; when you dash into a health item, it will be used instantly and the health of your plane will increase 1 bar.";
			helpMenuTextRulesList[3].text = "> You can use or activate a power-up item only if you have at least one of it stored.";
			helpMenuTextRulesList[4].text = "> You can use the health item only if the health of your plane is not full.";
			helpMenuTextRulesList[5].text = "> Whenever you activate a durational item, you can’t activate the same durational item unless the duration time of that item passes.";
			helpMenuTextRulesList[6].text = "> You can’t activate Turbo and Shield item simultaneously. You have to wait until the duration time of the firstly activated one passes.";
			helpMenuTextRulesList[7].text = "> You can’t activate Turbo and Slow Motion item simultaneously. You have to wait until the duration time of the firstly activated one passes.";
			helpMenuTextRulesList[8].text = "> If you have already activated Turbo or Slow Motion item and dash into Rabbit or Snail item, it will be sent away and you will not be able to collect it.";
			helpMenuTextRulesList[9].text = "> If you have already collected Snail or Rabbit item, you can’t activate Slow Motion or Turbo item until the duration time of collected item passes.";
			helpMenuTextRulesList[10].text = "> If you have already collected one of the Rabbit, Snail, Grow or Shrink items and dash into another one, it will be sent away and you will not be able to collect it.";
			helpMenuTextRulesList[11].text = "> Except the rules above, you can use or activate power-up items and collect to-be-avoided items simultaneously and together.";
			
			helpMenuTextScoreBaslik.text = "How To Get Higher Scores?";
			helpMenuTextScoreList[0].text = "> Your travel distance during the game is counted and added to the score you did. So you can get higher scores by surviving longer and reaching farther distances.";
			helpMenuTextScoreList[1].text = "> You can get higher scores by unlocking faster planes and reaching farther distances with them.";
			helpMenuTextScoreList[2].text = "> Number of enemies you sent away by hitting them while Shield or Turbo item is activated during the game is counted and added to the score you did. So you can get higher scores by hitting and sending away more enemies.";
			helpMenuTextScoreList[3].text = "> Number of enemies you destroyed with Rocket or Bomb item during the game is counted and added to the score you did. So you can get higher scores by destroying more enemies with these items.";
			helpMenuTextScoreList[4].text = "> Number of coins you collected during the game is counted and added to the score you did. So you can get higher scores by collecting more coins.";
			helpMenuTextScoreList[5].text = "> Number of power-up and positive surprise game items you collected during the game is counted and added to the score you did. So you can get higher scores by collecting these game items.";
			helpMenuTextScoreList[6].text = "> Number of to-be-avoided and negative surprise game items you collected during the game is counted and subtracted from the score you did. So you should avoid these game items.";
		}else if(GameManager.selectedLanguage == 1){
			helpMenuTextItemBaslik[0].text = "Güçlenme Unsurları";
			helpMenuTextItemBaslik[1].text = "Kaçınılan Unsurlar";
			helpMenuTextItemBaslik[2].text = "Süpriz Unsurlar";
			helpMenuTextItemList[0].text = "Sağlık: Bu unsur uçağınızın sağlığı tam değilse, sağlığını 1 diş artırır.";
			helpMenuTextItemList[1].text = "Kalkan: Bu unsur hareketli düşmanlardan ve kaçınılması gereken unsurlardan korur.";
			helpMenuTextItemList[2].text = "Mıknatıs: Bu unsur yakınınızdaki paraları, üzerlerinden geçmenize gerek kalmadan toplar.";
			helpMenuTextItemList[3].text = "Bomba: Bu unsur yakınınızdaki tüm hareketli düşmanları yok eder.";
			helpMenuTextItemList[4].text = "Ağır Çekim: Bu unsur uçağınızın ve etrafındaki düşmanlarınızın hızlarını önemli ölçüde yavaşlatır.";
			helpMenuTextItemList[5].text = "Turbo: Bu unsur uçağınızın hızını önemli ölçüde artırırken aynı zamanda kalkanı aktive eder.";
			helpMenuTextItemList[6].text = "Roket: Bu unsur yolunuza çıkan bir düşmanı yok eder.";
			helpMenuTextItemList[8].text = "Ölüm: Bu unsur uçağınızın sağlığını 1 diş azaltır.";
			helpMenuTextItemList[9].text = "Zamanlı Ölüm: Bu unsur uçağınızın sağlığını, unsuru aldıktan 5 saniye sonra 1 diş azaltır.";
			helpMenuTextItemList[10].text = "Tavşan: Bu unsur uçağınızın hızını, kalkanı aktive etmeden önemli ölçüde artırır.";
			helpMenuTextItemList[11].text = "Salyangoz: Bu unsur uçağınızın hızını önemli ölçüde yavaşlatır.";
			helpMenuTextItemList[12].text = "Büyüme: Bu unsur uçağınızın büyüklüğünü önemli derecede artırır.";
			helpMenuTextItemList[13].text = "Küçülme: Bu unsur uçağınızın büyüklüğünü önemli derecede azaltır.";
			helpMenuTextItemList[14].text = "Yeşil Süpriz: Bu unsur ya güçlenme unsurlarından birini veya bir miktar para hediye eder.";
			helpMenuTextItemList[15].text = "Kırmızı Süpriz: Bu unsur ya kaçınılması gereken öğelerden birini verir ya da bir miktar para götürür.";

			helpMenuTextEnemyBaslik[0].text = "Hareketli Düşmanlar";
			helpMenuTextEnemyBaslik[1].text = "Hareketsiz Düşmanlar";
			helpMenuTextEnemyBaslik[2].text = "Sivil Balonlar";
			helpMenuTextEnemyBaslik[3].text = "Yok Edilemeyen Düşmanlar";
			helpMenuTextEnemyBaslik[4].text = "Sahne Zemini";
			helpMenuTextEnemyList[0].text = "Bu türdeki düşmanlara çarpmadan yanından geçebilir; Bomba veya Roket unsurları ile yok edebilir; Kalkan veya Turbo unsurları ile uzaklaştırabilirsiniz.";
			helpMenuTextEnemyList[1].text = "Bu türdeki düşmanlara çarpmadan yanından geçebilir; Roket unsuru ile yok edebilirsiniz.";
			helpMenuTextEnemyList[2].text = "Eğer sivil balonlara çarparsanız, 500 para cezası ile birlikte uçağınızın sağlığı 1 diş azalır.";
			helpMenuTextEnemyList[3].text = "Bu türdeki düşmanlara çarpmadan yanından geçebilir; Kalkan veya Turbo unsuruları ile zarar görmeden içlerinden geçebilirsiniz.";
			helpMenuTextEnemyList[4].text = "Uçağınızı zemine çok yakın uçurmamalısınız, aksi takdirde uçağınızın sağlığına bakmaksınız uçağınız düşer ve oyun sona erer.";

			helpMenuTextControlBaslik[0].text = "Dokunma";
			helpMenuTextControlBaslik[1].text = "Yön Tuşları";
			helpMenuTextControlList[0].text = "Uçağınızı ekrana dokunarak uçurabiliriz. Her ekrana dokunduğunuzda, uçağınız yükselecek ve ekrana dokunma işlemini bıraktığınızda uçağınız alçalacaktır.";
			helpMenuTextControlList[1].text = "Uçağınızı, ekranın sağ alt köşesinde bulunan iki yön tuşuyla ile uçurabilirsiniz. Eğer yukarı yöndeki ok tuşuna basarsanız, uçağınız yükselecektir; eğer aşağı yöndeki ok tuşuna basarsanız, uçağınız alçalacaktır. Herhangi bir tuşa basmadığınız takdirde, uçağınız en son tuşa basma anındaki ivmelenmesi ile yoluna devam edecektir.";

			helpMenuTextRulesBaslik.text = "Oyun-içi Unsurların Kullanım Kuralları";
			helpMenuTextRulesList[0].text = "> Seçtiğiniz uçağın kapasitesi kadar unsuru saklayabilirsiniz, daha fazlasını almak istediğinizde o unsur uzağa fırlatılır.";
			helpMenuTextRulesList[1].text = "> Sağlık unsuru hariç herhangi bir güçlenme unsuru alacak olursanız, bu unsur oyun içinde daha ileride kullanabilmek üzere hesabınızda saklı tutulur.";
			helpMenuTextRulesList[2].text = "> Eğer uçağınızın sağlığı tam değilse, Sağlık unsurunu aldığınızda, bu unsur otomatik olarak kullanılır ve uçağınızın sağlığı 1 diş artar.";
			helpMenuTextRulesList[3].text = "> Güçlenme unsurlarından herhangi birini, hesabınızda en az 1 adedi saklı tutulmak kaydıyla istediğiniz zaman kullanabilirsiniz.";
			helpMenuTextRulesList[4].text = "> Sağlık unsurunu yalnızca uçağınızın sağlığının tam olmadığı durumlarda kullanabilirsiniz.";
			helpMenuTextRulesList[5].text = "> Süreli unsurlardan herhangi birini kullandıktan sonra, aynı unsuru ancak unsurun etki süresi tamamlandıktan sonra kullanabilirsiniz.";
			helpMenuTextRulesList[6].text = "> Turbo ve Kalkan unsurlarını aynı anda kullanamazsınız. Bunlardan birini kullanabilmek için, daha önceden aktive edilmiş olan unsurun etki süresinin tamamlanmasını beklemelisiniz.";
			helpMenuTextRulesList[7].text = "> Turbo ve Ağır Çekim unsurlarını aynı anda kullanamazsınız. Bunlardan birini kullanmak için, daha önceden kullanılmış olan unsurun etki süresinin tamamlanmasını beklemelisiniz.";
			helpMenuTextRulesList[8].text = "> Turbo ve Ağır Çekim unsurlarından birini kullanmışken ve o unsurun etki süresi dolmamışken, Tavşan ve Salyangoz unsurlarını alamayacaksınız.";
			helpMenuTextRulesList[9].text = "> Tavşan ve Salyangoz unsurlarından birini almışken ve o unsurun etki süresi dolmamışken, Turbo ve Ağır Çekim unsurlarını alamayacaksınız";
			helpMenuTextRulesList[10].text = "> Tavşan, Salyangoz, Büyüme ve Küçülme unsurlarından birini almışken ve o unsurun etki süresi dolmamışken, yine bu unsurlardan birini alamayacaksınız.";
			helpMenuTextRulesList[11].text = "> Yukarıdaki kuralların dışında, herhangi bir öğeyi dilediğiniz gibi alabilecek, kullanabilecek veya aktive edebileceksiniz.";
			
			helpMenuTextScoreBaslik.text = "Nasıl Yüksek Skor Yapılır?";
			helpMenuTextScoreList[0].text = "> Oyunda katettiğiniz mesafe hesaplanıp skorunuza eklendiği için, daha uzun süre hayatta kalıp daha uzun mesafeler katederek daha yüksek skorlar yapabilirsiniz.";
			helpMenuTextScoreList[1].text = "> Oyunda daha hızlı uçakların kilitlerini açtıktan sonra bu uçakları seçerek daha fazla mesafe katedip daha yüksek skorlar yapabilirsiniz.";
			helpMenuTextScoreList[2].text = "> Turbo veya Kalkan unsurlarını aktive ettikten sonra çarparak uzağa gönderdiğiniz düşmanlar sayılarak skorunuza eklendiği için, daha fazla düşmana çarpıp onları uzağa göndererek daha yüksek skorlar yapabilirsiniz.";
			helpMenuTextScoreList[3].text = "> Roket veya Bomba unsurları ile yok ettiğiniz düşmanlar sayılarak skorunuza eklendiği için, daha fazla düşmanı bu unsurlarla yok ederek daha yüksek skorlar yapabilirsiniz.";
			helpMenuTextScoreList[4].text = "> Oyunda ilerlerken toplamış olduğunuz paralar sayılarak skorunuza eklendiği için, daha fazla para toplayarak daha yüksek skorlar yapabilirsiniz.";
			helpMenuTextScoreList[5].text = "> Oyunda ilerlerken toplamış olduğunuz güçlenme ve pozitif sürpriz oyun unsurları sayılarak skorunuza eklendiği için, daha fazla bu unsurlardan toplayarak daha yüksek skorlar yapabilirsiniz.";
			helpMenuTextScoreList[6].text = "> Oyunda ilerlerken toplamış olduğunuz kaçınılması gereken ve negatif sürpriz oyun unsurları sayılarak skorunuzdan çıkarıldığı için, bu unsurlardan kaçmalısınız.";
		}
		
		// Each tab's content starts at its local origin on every visit.
		helpContentTab1.transform.localPosition = new Vector3(0,0,0);
		helpContentTab2.transform.localPosition = new Vector3(0,0,0);
		helpContentTab3.transform.localPosition = new Vector3(0,0,0);
		helpContentTab4.transform.localPosition = new Vector3(0,0,0);
		helpContentTab5.transform.localPosition = new Vector3(0,0,0);
		
		WindowHelpMenu.SetActive(true);
			
		// The same tab selection loop as the store, using tabsHelp and contentsHelp;
		// GameManager.selectedTab is reset to 0 here as well.
		GameManager.selectedTab = 0;
		for (int i = 0; i < tabsHelp.Length; i++)
        {
            isSelected = i == GameManager.selectedTab;
            tabsHelp[i].IsOn = isSelected;
            contentsHelp[i].SetActive(isSelected);
        }
	}
	
}
