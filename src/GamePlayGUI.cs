/*
 * Runs the in-game HUD. On Start it lays out the item buttons, moves part of each saved item stock
 * into GameManager's per-run counters, and shows the health stars and the saved score and coins.
 * Other classes call its internal methods to refresh counters, stars and dialogs, while its
 * private handlers spend items, pause, resume and leave the run. Pausing sets Time.timeScale to 0,
 * and resuming a started game runs a three-step countdown with the player frozen before
 * resumeGerekli restores play. Game over, MenuBack and ReloadButon each first run oyunSonuAktarma,
 * which gives the run's coins to the Soomla store and returns unspent items to PlayerPrefs.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Soomla.Store;

/// <summary>
/// Awake stores this component in the static instance field, so instance points to whichever HUD
/// ran Awake last.
/// </summary>
public class GamePlayGUI : MonoBehaviour
{
    private Transform myTransform;
    public GameObject SnailPicture;
    public GameObject RabbitPicture;
    public GameObject DeathTimePicture;
    public GameObject DownPicture;
    public GameObject UpPicture;
    public GameObject menuPause;
    public GameObject menuSettings;
    public GameObject menuGameOver;
    public GameObject menuHide;
    public GameObject menuSaveMe;
    public GameObject menuFirstItem;
    public tk2dTextMesh menuFirstItemText;
    public GameObject tapToBeginText;
    public GameObject tapToBeginTextSwipe;

    public GameObject upButton;
    public GameObject downButton;

    public TextMesh coinText;
    public TextMesh scoreText;

    public GameObject healthButton;
    public GameObject shieldButton;
    public GameObject magnetButton;
    public GameObject bombButton;
    public GameObject slowTimeButton;
    public GameObject turboButton;
    public GameObject rocketButton;
    
    public tk2dTextMesh magnetText;
    public tk2dTextMesh bombText;
    public tk2dTextMesh shieldText;
    public tk2dTextMesh rocketText;
    public tk2dTextMesh healthText;
    public tk2dTextMesh turboText;

    public tk2dTextMesh deathTimedText;
    public tk2dTextMesh slowTimeText;
    public tk2dTextMesh geriSayimText;

    public tk2dTextMesh saveMeCost;
    public tk2dTextMesh yourCoinTotal;

    /// <summary>
    /// Each star has a lit object and a _d object. Lit stars count the current health, and the _d
    /// copies mark health that was lost.
    /// </summary>
    public GameObject star1;
    public GameObject star1_d;

    public GameObject star2;
    public GameObject star2_d;
    
    public GameObject star3;
    public GameObject star3_d;

    public GameObject star4;
    public GameObject star4_d;

    public GameObject star5;
    public GameObject star5_d;

    /// <summary>
    /// These static flags outlive scene loads, so MenuBack and ReloadButon clear isPauseScreen
    /// before leaving. Update reads all three flags to decide whether Escape is handled.
    /// </summary>
    public static bool isPauseScreen = false;
    public static bool isSettingsScreen = false;
    public static bool isFirstItemScreen = false;
    public GameObject yildizPatlamasiYesil;
    public GameObject yildizPatlamasiKirmizi;

    /// <summary>
    /// True from geriSaymaBaslasin until DecreaseTime ends the countdown. While it is true, Escape
    /// and PauseGame are ignored and Update shrinks the digit.
    /// </summary>
    public static bool saydirmaBaslasinMi;

    public GameObject BombparticleEffect;

    public GameObject rocket;
    /// <summary>
    /// Index of the pooled rocket that ActivateRocket uses next. It cycles from 0 to 7 and Start
    /// resets it to 0.
    /// </summary>
    public static int rocketActive;
    /// <summary>
    /// pressHealth and pressBomb check these flags. Each method clears its flag at the start of its
    /// work and sets it again before returning.
    /// </summary>
    public bool isHealthReady=true;
    public bool isBombReady=true;
    protected GameObject containerObject;
    /// <summary>
    /// Holds the eight rockets made in Start, parented under the RocketPool object. ActivateRocket
    /// reuses them in turn.
    /// </summary>
    public List<GameObject> rocketObj = new List<GameObject>();
    
    internal static GamePlayGUI instance=null;
    /// <summary>
    /// Scales only the x axis by one minus GameVariables.getCalculatedScale(). For example, a
    /// calculated scale of 0.1 on a local x of 1 gives 0.9. The shake has a zero amount, so the
    /// position does not change.
    /// </summary>
    private void Awake()
    {
        GameManager.isLoadingMi = false;
        instance=this;
        iTween.ShakePosition(this.gameObject, new Vector3(0f, 0f, 0f), 0.1f);
        
        myTransform = transform;
        myTransform.localScale = new Vector3(myTransform.localScale.x * (1f - GameVariables.getCalculatedScale()), myTransform.localScale.y, myTransform.localScale.z);
    }
    /// <summary>
    /// Looked up by object name in Start. Its startCheck gets a different number for each item:
    /// shield 0, magnet 1, turbo 2, slow time 3.
    /// </summary>
    tk2dUIExtDemoWindowGame windowGame;
    // Use this for initialization
    Vector3 posScaleSmall, posScaleBig;
    /// <summary>
    /// World positions of the item buttons, where CoinSaydirma shows a "-1" label when an item is
    /// used. Each press method copies the x into the label's centerX and sets its own y.
    /// </summary>
    Vector3 posMagnet, posSlow, posShield, posTurbo, posHealth, posBomb,posRocket;
    void Start()
    {
        QualitySettings.vSyncCount = 1;
        // Scales for the countdown digit. Each digit starts at posScaleBig and Update eases it
        // toward posScaleSmall; both have a negative x.
        posScaleSmall = new Vector3(-0.1f, 0.1f, 0.0f);
        posScaleBig = new Vector3(-1.0f, 1.0f, 0f);
        posMagnet = new Vector3(104.97f, -1.28f, 0f);
        posSlow = new Vector3(104.97f, -0.46f, 0f);
        posShield = new Vector3(104.23f, -2.10f, 0f);
        posTurbo = new Vector3(102.72f, -2.10f, 0f);
        posHealth = new Vector3(104.97f, -2.10f, 0f);
        posBomb = new Vector3(103.48f, -2.10f, 0f);
        posRocket = new Vector3(104.97f, 0.42f, 0f);
        // Builds the rocket pool up front, inactive, so that firing only moves and enables an
        // existing object.
        containerObject = new GameObject("RocketPool");
        rocketActive = 0;
        for (int i = 0; i < 8; i++)
        {
            rocketObj.Add((GameObject)Instantiate(rocket, Vector3.zero, Quaternion.identity));
            rocketObj[i].gameObject.SetActive(false);
            rocketObj[i].transform.parent = containerObject.transform;
        }
        
        // The window object is found by this exact name. If no object has that name, Find returns
        // null and the GetComponent call throws.
        windowGame = GameObject.Find("WindoGame").GetComponent<tk2dUIExtDemoWindowGame>();
        windowGame.BeforeStartGame();
        GameManager.isKolayCompleted = false;
        // Shows the saved distance cut to a whole number and the saved coin count. UpdateScore
        // later shows the distance with one decimal.
        scoreText.text = ((int)PlayerPrefs.GetFloat("tempDistance", 0f)).ToString();
        coinText.text = PlayerPrefs.GetInt("noCoinsCollected", 0).ToString();
        
        deathTimedText.gameObject.SetActive(false);
        // Each of the seven items below follows one rule. If the scene flag sceneN_itemK is 1, its
        // button shows and the run takes at most selectedPlaneNo units from the saved stock,
        // leaving the rest saved. With 5 saved and selectedPlaneNo 2, the run gets 2 and 3 stay
        // saved; with 2 saved it gets both and 0 stay. oyunSonuAktarma adds whatever the run did
        // not use back to the stock.
        int itemSayisi=0;
        if (PlayerPrefs.GetInt("scene"+GameManager.selectedSceneNo.ToString()+"_item1", 0) == 1)
        {
            healthButton.SetActive(true);
            itemSayisi = PlayerPrefs.GetInt("HealthSayisi", 0);
            if (itemSayisi > GameManager.selectedPlaneNo)
            {
                GameManager.healthSayisi = GameManager.selectedPlaneNo;
                PlayerPrefs.SetInt("HealthSayisi", itemSayisi - GameManager.healthSayisi);
            }
            else {
                GameManager.healthSayisi = PlayerPrefs.GetInt("HealthSayisi", 0);
                PlayerPrefs.SetInt("HealthSayisi", 0);
            }
            healthText.text = GameManager.healthSayisi.ToString();
        }
        else
        {
            // When a button is hidden, that item's GameManager counter keeps whatever value it
            // already had.
            healthButton.SetActive(false);
        }

        if (PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item2", 0) == 1)
        {
            shieldButton.SetActive(true);
            itemSayisi = PlayerPrefs.GetInt("SheildSayisi", 0);
            if (itemSayisi > GameManager.selectedPlaneNo)
            {
                GameManager.SheildSayisi = GameManager.selectedPlaneNo;
                PlayerPrefs.SetInt("SheildSayisi", itemSayisi - GameManager.SheildSayisi);
            }
            else
            {
                GameManager.SheildSayisi = PlayerPrefs.GetInt("SheildSayisi", 0);
                PlayerPrefs.SetInt("SheildSayisi", 0);
            }
            shieldText.text = GameManager.SheildSayisi.ToString();
        }
        else
        {
            shieldButton.SetActive(false);
        }
        
        if (PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item3", 0) == 1)
        {
            magnetButton.SetActive(true);
            itemSayisi = PlayerPrefs.GetInt("magnetSayisi", 0);
            if (itemSayisi > GameManager.selectedPlaneNo)
            {
                GameManager.magnetSayisi = GameManager.selectedPlaneNo;
                PlayerPrefs.SetInt("magnetSayisi", itemSayisi - GameManager.magnetSayisi);
            }
            else
            {
                GameManager.magnetSayisi = PlayerPrefs.GetInt("magnetSayisi", 0);
                PlayerPrefs.SetInt("magnetSayisi", 0);
            }
            magnetText.text = GameManager.magnetSayisi.ToString();
        }
        else
        {
            magnetButton.SetActive(false);
        }

        if (PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item4", 0) == 1)
        {
            bombButton.SetActive(true);
            itemSayisi = PlayerPrefs.GetInt("BombSayisi", 0);
            if (itemSayisi > GameManager.selectedPlaneNo)
            {
                GameManager.BombSayisi = GameManager.selectedPlaneNo;
                PlayerPrefs.SetInt("BombSayisi", itemSayisi - GameManager.BombSayisi);
            }
            else
            {
                GameManager.BombSayisi = PlayerPrefs.GetInt("BombSayisi", 0);
                PlayerPrefs.SetInt("BombSayisi", 0);
            }
            bombText.text = GameManager.BombSayisi.ToString();
        }
        else
        {
            bombButton.SetActive(false);
        }

        if (PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item5", 0) == 1)
        {
            slowTimeButton.SetActive(true);
            itemSayisi = PlayerPrefs.GetInt("SlowTimeSayisi", 0);
            if (itemSayisi > GameManager.selectedPlaneNo)
            {
                GameManager.slowTimeSayisi = GameManager.selectedPlaneNo;
                PlayerPrefs.SetInt("SlowTimeSayisi", itemSayisi - GameManager.slowTimeSayisi);
            }
            else
            {
                GameManager.slowTimeSayisi = PlayerPrefs.GetInt("SlowTimeSayisi", 0);
                PlayerPrefs.SetInt("SlowTimeSayisi", 0);
            }
            slowTimeText.text = GameManager.slowTimeSayisi.ToString();
        }
        else
        {
            slowTimeButton.SetActive(false);
        }

        if (PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item6", 0) == 1)
        {
            turboButton.SetActive(true);
            itemSayisi = PlayerPrefs.GetInt("TurboSayisi", 0);
            if (itemSayisi > GameManager.selectedPlaneNo)
            {
                GameManager.turboSayisi = GameManager.selectedPlaneNo;
                PlayerPrefs.SetInt("TurboSayisi", itemSayisi - GameManager.turboSayisi);
            }
            else
            {
                GameManager.turboSayisi = PlayerPrefs.GetInt("TurboSayisi", 0);
                PlayerPrefs.SetInt("TurboSayisi", 0);
            }
            turboText.text = GameManager.turboSayisi.ToString();
        }
        else
        {
            turboButton.SetActive(false);
        }

        if (PlayerPrefs.GetInt("scene" + GameManager.selectedSceneNo.ToString() + "_item7", 0) == 1)
        {
            rocketButton.SetActive(true);
            itemSayisi = PlayerPrefs.GetInt("FuzeSayisi", 0);
            if (itemSayisi > GameManager.selectedPlaneNo)
            {
                GameManager.fuzeSayisi = GameManager.selectedPlaneNo;
                PlayerPrefs.SetInt("FuzeSayisi", itemSayisi - GameManager.fuzeSayisi);
            }
            else
            {
                GameManager.fuzeSayisi = PlayerPrefs.GetInt("FuzeSayisi", 0);
                PlayerPrefs.SetInt("FuzeSayisi", 0);
            }
            rocketText.text = GameManager.fuzeSayisi.ToString();
        }
        else
        {
            rocketButton.SetActive(false);
        }

        // Fixes the environment camera's aspect at 1.5, whatever the screen shape.
        GameObject.Find("Environment Camera").camera.aspect = 1.5f;
        // Hides every lit and dimmed star, then lights stars 1 through currentHealth. Dimmed stars
        // start hidden, and a health above 5 still lights only five stars.
        star1.SetActive(false);
        star1_d.SetActive(false);
        star2.SetActive(false);
        star2_d.SetActive(false);
        star3.SetActive(false);
        star3_d.SetActive(false);
        star4.SetActive(false);
        star4_d.SetActive(false);
        star5.SetActive(false);
        star5_d.SetActive(false);
        for (int i = 1; i <= GameManager.currentHealth; i++ )
        {
            if (i == 1)
            {
                star1.SetActive(true);
            }

            if (i == 2)
            {
                star2.SetActive(true);
            }
            if (i == 3)
            {
                star3.SetActive(true);
            }
            if (i == 4)
            {
                star4.SetActive(true);
            }
            if (i == 5)
            {
                star5.SetActive(true);
            }
        }

        // In tap mode the up and down buttons are hidden and the tap prompt shows. Otherwise the
        // swipe prompt and both buttons show.
        if (GameManager.isTapSelected)
        {
            tapToBeginText.SetActive(true);
            tapToBeginTextSwipe.SetActive(false);
            upButton.SetActive(false);
            downButton.SetActive(false);
        }
        else
        {
            tapToBeginText.SetActive(false);
            tapToBeginTextSwipe.SetActive(true);
            upButton.SetActive(true);
            downButton.SetActive(true);
        }
    }

    /// <summary>
    /// Places the next pooled rocket, starts its timed deactivation and advances the index
    /// round-robin. After index 7 it wraps to 0, so a ninth shot reuses the first rocket.
    /// </summary>
    internal void ActivateRocket(Vector3 pos)
    {
        rocketObj[rocketActive].transform.position = pos;
        rocketObj[rocketActive].gameObject.SetActive(true);
        StartCoroutine(DeActivateRocket(rocketActive));
        if (rocketActive == 7)
        {
            rocketActive = 0;
        }
        else
        {
            rocketActive++;
        }
    }
    
    /// <summary>
    /// Waits 5 seconds if slow time is on when the coroutine starts, otherwise 1 second, then hides
    /// the rocket and parks it at the origin. WaitForSeconds follows Time.timeScale, so a pause
    /// keeps the rocket out longer. Nothing happens if no player exists or the rocket is already
    /// inactive at the start.
    /// </summary>
    public IEnumerator DeActivateRocket(int active)
    {
        if (Player.instance != null && rocketObj[active].gameObject.activeSelf)
        {
            if (Player.instance.isSlowTimeOn)
            {
                yield return new WaitForSeconds(5f);
            }
            else
            {
                yield return new WaitForSeconds(1f);
            }
            rocketObj[active].gameObject.SetActive(false);
            rocketObj[active].transform.position = Vector3.zero;
        }
    }
    /// <summary>
    /// Lights the star at the new currentHealth and hides its dimmed copy, so
    /// GameManager.currentHealth must already be raised. For example, going from 2 to 3 lights
    /// star3. A value outside 1 to 5 changes no star but still plays the effect and the sound.
    /// </summary>
    internal void updateHealthIncrease()
    {
        yildizPatlamasiYesil.SetActive(true);
        SoundFxManager.instance.healthActivePlay();
        if (GameManager.currentHealth == 1)
        {
            star1.SetActive(true);
            star1_d.SetActive(false);
        }
        if (GameManager.currentHealth == 2)
        {
            star2.SetActive(true);
            star2_d.SetActive(false);
        }
        if (GameManager.currentHealth == 3)
        {
            star3.SetActive(true);
            star3_d.SetActive(false);
        }
        if (GameManager.currentHealth == 4)
        {
            star4.SetActive(true);
            star4_d.SetActive(false);
        }
        if (GameManager.currentHealth == 5)
        {
            star5.SetActive(true);
            star5_d.SetActive(false);
        }
    }

    /// <summary>
    /// Dims the star just above currentHealth, so the caller must lower currentHealth first. At 2,
    /// star3 goes dim. Only values 1 to 4 change a star.
    /// </summary>
    internal void updateHealthDecrease()
    {
        yildizPatlamasiKirmizi.SetActive(true);
        SoundFxManager.instance.healthDecreasePlay();
        if (GameManager.currentHealth == 1)
        {
            star2.SetActive(false);
            star2_d.SetActive(true);
        }
        if (GameManager.currentHealth == 2)
        {
            star3.SetActive(false);
            star3_d.SetActive(true);
        }
        if (GameManager.currentHealth == 3)
        {
            star4.SetActive(false);
            star4_d.SetActive(true);
        }
        if (GameManager.currentHealth == 4)
        {
            star5.SetActive(false);
            star5_d.SetActive(true);
        }
    }

    /// <summary>
    /// This method and the Update* methods below only copy a GameManager counter into its label.
    /// Call them after changing the counter.
    /// </summary>
    internal void UpdateCoinText()
    {
        coinText.text = GameManager.noOfCoinsCollected.ToString();
    }

    internal void UpdateMagnetText()
    {
        magnetText.text = GameManager.magnetSayisi.ToString();
    }
    internal void UpdateShieldText()
    {
        shieldText.text = GameManager.SheildSayisi.ToString();
    }
    internal void UpdateBombText()
    {
        bombText.text = GameManager.BombSayisi.ToString();
    }
    internal void UpdateRocketText()
    {
        rocketText.text = GameManager.fuzeSayisi.ToString();
    }
    internal void UpdateHealthText()
    {
        healthText.text = GameManager.healthSayisi.ToString();
    }

    /// <summary>
    /// Takes its text from the caller instead of a GameManager counter. activateDeathTimed and
    /// deactivateDeathTimed show and hide that label.
    /// </summary>
    internal void UpdateDeathTimedText(string text)
    {
        deathTimedText.text = text;
    }

    internal void UpdateTurboText()
    {
        turboText.text = GameManager.turboSayisi.ToString();
    }
    internal void UpdateSlowTimeText()
    {
        slowTimeText.text = GameManager.slowTimeSayisi.ToString();
    }

    internal void activateDeathTimed()
    {
        deathTimedText.gameObject.SetActive(true);
    }
    internal void deactivateDeathTimed()
    {
        deathTimedText.gameObject.SetActive(false);
    }
    /// <summary>
    /// The F1 format gives one decimal, so 12.34 shows as 12.3.
    /// </summary>
    internal void UpdateScore(float dist)
    {
        scoreText.text = dist.ToString("F1");
    }

    /// <summary>
    /// Stops the environment camera's iTween, hides the swipe buttons and opens the save-me dialog,
    /// marking a dialog as open. The total shown is the store balance plus this run's coins, which
    /// reach the store only in oyunSonuAktarma.
    /// </summary>
    internal void checkSaveMe()
    {
        menuHide.SetActive(false);
        Destroy(CameraFollow.instance.environmentCamera.GetComponent<iTween>());
        if (!GameManager.isTapSelected)
        {
            upButton.SetActive(false);
            downButton.SetActive(false);
        }
        menuSaveMe.SetActive(true);
        GameManager.isDialogOpen = true;
        int currentBalance = Soomla.Store.StoreInventory.GetItemBalance("currency_coin");
        currentBalance += GameManager.noOfCoinsCollected;
        yourCoinTotal.text = currentBalance.ToString();
        // The price doubles with each use: usedSaveMe 0, 1 and 2 give 5000, 10000 and 20000. The
        // int product stays in range up to usedSaveMe 18 and wraps past it.
        int cost = 5000 * (int)Mathf.Pow(2, GameManager.usedSaveMe);
        saveMeCost.text = cost.ToString();
    }

    /// <summary>
    /// Settles a run. It gives this run's coins to the store, adds each item counter back to its
    /// saved stock, and zeroes the saved run stats that Start reads. It leaves the GameManager
    /// counters unchanged, so a second call in the same run adds the same amounts again.
    /// </summary>
    private void oyunSonuAktarma()
    {
        Soomla.Store.StoreInventory.GiveItem("currency_coin", GameManager.noOfCoinsCollected);
        
        int itemSayisi = PlayerPrefs.GetInt("magnetSayisi", 0);
        itemSayisi += GameManager.magnetSayisi;
        PlayerPrefs.SetInt("magnetSayisi", itemSayisi);
        
        itemSayisi=PlayerPrefs.GetInt("SheildSayisi", 0);
        itemSayisi += GameManager.SheildSayisi;
        PlayerPrefs.SetInt("SheildSayisi", itemSayisi);

        itemSayisi = PlayerPrefs.GetInt("BombSayisi", 0);
        itemSayisi += GameManager.BombSayisi;
        PlayerPrefs.SetInt("BombSayisi", itemSayisi);

        itemSayisi = PlayerPrefs.GetInt("FuzeSayisi", 0);
        itemSayisi += GameManager.fuzeSayisi;
        PlayerPrefs.SetInt("FuzeSayisi", itemSayisi);

        itemSayisi = PlayerPrefs.GetInt("HealthSayisi", 0);
        itemSayisi += GameManager.healthSayisi;
        PlayerPrefs.SetInt("HealthSayisi", itemSayisi);

        itemSayisi = PlayerPrefs.GetInt("TurboSayisi", 0);
        itemSayisi += GameManager.turboSayisi;
        PlayerPrefs.SetInt("TurboSayisi", itemSayisi);

        itemSayisi = PlayerPrefs.GetInt("SlowTimeSayisi", 0);
        itemSayisi += GameManager.slowTimeSayisi;
        PlayerPrefs.SetInt("SlowTimeSayisi", itemSayisi);

        // Clearing tempDistance and noCoinsCollected makes the next Start show 0 for both score
        // and coins.
        PlayerPrefs.SetInt("saveMeCount", 0);
        PlayerPrefs.SetFloat("tempDistance", 0);
        PlayerPrefs.SetInt("noCoinsCollected", 0);
        PlayerPrefs.SetInt("kickSayisi", 0);
        PlayerPrefs.SetInt("noOfItemsCollected", 0);
        PlayerPrefs.SetInt("noOfEnemyDestroyed", 0);
        System.GC.Collect();
    }

    /// <summary>
    /// Settles the run before showing the menu, then zeroes the HUD texts because the run totals
    /// are now stored elsewhere.
    /// </summary>
    internal void ShowGameOverScreen()
    {
        oyunSonuAktarma();
        scoreText.text = "0";
        coinText.text = "0";
        menuGameOver.SetActive(true);
        SoundFxManager.instance.CompletedPlay();
    }

    /// <summary>
    /// Starts a three-step countdown. It shows a big "3" with its sound, ticks DecreaseTime every
    /// half second, and freezes the player's rigidbody completely until the countdown ends.
    /// </summary>
    internal void geriSaymaBaslasin()
    {
        time = 3;
        saydirmaBaslasinMi = true;
        geriSayimText.text = "3";
        
        geriSayimText.transform.localScale = posScaleBig;
        geriSayimText.gameObject.SetActive(true);
        SoundFxManager.instance.GeriSayma32Play();
        // The first tick comes after 0.5 seconds and later ticks every 0.5 seconds, in scaled
        // time. This is why ResumePlay sets timeScale to 1 before calling.
        InvokeRepeating("DecreaseTime", 0.5f, 0.5f);
        Player.instance.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
    }
    private int time = 0;
    /// <summary>
    /// Trace from 3: the tick at 0.5 s shows 2, the tick at 1.0 s shows 1, and at 1.5 s time is 1,
    /// so the countdown stops. Each new digit snaps back to the big scale.
    /// </summary>
    private void DecreaseTime()
    {
        if (time > 1)
        {
            time--;
            if (time == 2)
            {
                SoundFxManager.instance.GeriSayma32Play();
            }
            else if (time == 1)
            {
                SoundFxManager.instance.GeriSayma1Play();
            }
            geriSayimText.text = time.ToString();
            geriSayimText.transform.localScale = posScaleBig;
        }
        else
        {
            CancelInvoke("DecreaseTime");
            saydirmaBaslasinMi = false;
            geriSayimText.gameObject.SetActive(false);
            // Restores the constraints so that only the Y position stays free, then resumeGerekli
            // hands control back.
            Player.instance.rigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
            resumeGerekli();
        }
    }

    /// <summary>
    /// Does nothing until a player exists.
    /// </summary>
    private void Update()
    {
        if (!Player.instance)
        {
            return;
        }
        // Escape toggles pause, except while settings, the first-item dialog or the countdown is
        // up. In the Start state the isPauseScreen flag decides which way it goes, because
        // PauseGame leaves Start unchanged.
        if (Input.GetKeyDown(KeyCode.Escape) && !isSettingsScreen && !isFirstItemScreen && !saydirmaBaslasinMi)
        {
            if (GameManager.gameState == GameManager.GameState.Playing || (GameManager.gameState == GameManager.GameState.Start && !isPauseScreen))
            {
                PauseGame();
            }
            else if (GameManager.gameState == GameManager.GameState.Pause || (GameManager.gameState == GameManager.GameState.Start && isPauseScreen))
            {
                ResumePlay();
            }
        }
        if (saydirmaBaslasinMi)
        {
            // Eases the countdown digit from the big scale toward the small one every frame; it
            // shrinks at a rate that depends on the frame rate.
            geriSayimText.transform.localScale = Vector3.Lerp(geriSayimText.transform.localScale, posScaleSmall, Time.deltaTime * 5);
        }
    }

    /// <summary>
    /// Freezes the game. It stops the camera's iTween, hides the swipe buttons, pauses the ticking
    /// sound and the music, and sets timeScale to 0. Only Playing becomes Pause; a game still in
    /// Start stays Start and is marked only by isPauseScreen.
    /// </summary>
    private void PauseGame()
    {
        if (GameManager.gameState == GameManager.GameState.Pause || saydirmaBaslasinMi)
        {
            return;
        }
        SoundFxManager.instance.clickSoundPlay();
        isPauseScreen = true;
        
        Destroy(CameraFollow.instance.environmentCamera.GetComponent<iTween>());
        if (!GameManager.isTapSelected)
        {
            upButton.SetActive(false);
            downButton.SetActive(false);
        }
        if (Player.instance != null && Player.instance.isDeathTimedOn)
        {
            SoundFxManager.instance.tickBombSoundPause();
        }
        if (GameManager.gameState == GameManager.GameState.Playing) {
            GameManager.gameState = GameManager.GameState.Pause;
        }
        Time.timeScale = 0;
        menuPause.SetActive(true);
        
        SoundFxManager.instance.gameMusicAudioSourcePause();
    }

    /// <summary>
    /// A game that has started resumes through the countdown. A game that has not started yet
    /// resumes at once through resumeGerekli.
    /// </summary>
    private void ResumePlay()
    {
        SoundFxManager.instance.clickSoundPlay();
        isPauseScreen = false;
        menuPause.SetActive(false);

        Time.timeScale = 1;
        if (GameManager.isGameStarted)
        {
            geriSaymaBaslasin();
        }
        else
        {
            resumeGerekli();
        }
    }
    /// <summary>
    /// Undoes the pause. It shows the swipe buttons again, restarts the ticking sound only if sound
    /// is on, turns Pause back into Playing and plays the music. Start is left as it is.
    /// </summary>
    void resumeGerekli()
    {
        if (!GameManager.isTapSelected)
        {
            upButton.SetActive(true);
            downButton.SetActive(true);
        }

        if (Player.instance != null && Player.instance.isDeathTimedOn
            && GameManager.isSoundOn)
        {
            SoundFxManager.instance.tickBombSoundPlay();
        }
            if (GameManager.gameState == GameManager.GameState.Pause)
            {
                GameManager.gameState = GameManager.GameState.Playing;
            }
        SoundFxManager.instance.gameMusicAudioSourcePlay();
    }

    /// <summary>
    /// Settles the run through oyunSonuAktarma and resets timeScale before loading the menu, so a 0
    /// left from the pause does not carry over. The static GameManager flags set after LoadLevel
    /// survive the scene change.
    /// </summary>
    private void MenuBack()
    {
        SoundFxManager.instance.clickSoundPlay();
        isPauseScreen = false;
        oyunSonuAktarma();
        Time.timeScale = 1;
        Application.LoadLevel("menu");
        GameManager.selectPlaneMi = false;
        GameManager.giristeMi = true;
    }

    /// <summary>
    /// Puts GameManager back to its pre-start state before reloading this scene, because static
    /// state outlives the reload.
    /// </summary>
    private void ReloadButon()
    {
        SoundFxManager.instance.clickSoundPlay();
        isPauseScreen = false;
        GameManager.isGameStarted = false;
        GameManager.gameState = GameManager.GameState.Start;
        oyunSonuAktarma();
        Application.LoadLevel(Application.loadedLevel);
        Time.timeScale = 1;
    }

    /// <summary>
    /// Each press method follows one pattern. It checks the stock, the Playing state and any
    /// clashing powers, starts the power and passes its number to windowGame. It then shows a "-1"
    /// label at the item's button through CoinSaydirma's pooled text objects, lowers the counter
    /// and refreshes its text.
    /// </summary>
    private void pressMagnet()
    {
        if (GameManager.magnetSayisi > 0 && !Player.instance.isMagnetOn && GameManager.gameState == GameManager.GameState.Playing)
        {
            Player.instance.startCheck();
            Player.instance.EnableMagneticField();
            windowGame.startCheck(1);
            // ActivateItemButtonKullanma returns the pool index of the label it used. That label's
            // center is set to the button's x and to a fixed y below the button.
            int index = CoinSaydirma.instance.ActivateItemButtonKullanma(posMagnet, "-1");
            ItemButonKullanma itemBtn = CoinSaydirma.instance.itemButonKullanmaTextObj[index].GetComponent<ItemButonKullanma>();
            itemBtn.centerX = posMagnet.x;
            itemBtn.centerY = -1.88f;
            GameManager.magnetSayisi--;
            UpdateMagnetText();
        }
    }

    /// <summary>
    /// Refused while snail, rabbit, slow time or turbo is on, so slow time never overlaps another
    /// speed change.
    /// </summary>
    private void pressSlowMotion()
    {
        if (GameManager.slowTimeSayisi > 0
            && !Player.instance.isSnail
            && !Player.instance.isRabbit
            && !Player.instance.isSlowTimeOn
            && !Player.instance.isTurboOn
            && GameManager.gameState == GameManager.GameState.Playing)
        {
            Player.instance.EnableSlowTime();
            windowGame.startCheck(3);
            int index = CoinSaydirma.instance.ActivateItemButtonKullanma(posSlow, "-1");
            ItemButonKullanma itemBtn = CoinSaydirma.instance.itemButonKullanmaTextObj[index].GetComponent<ItemButonKullanma>();
            itemBtn.centerX = posSlow.x;
            itemBtn.centerY = -1.06f;
            GameManager.slowTimeSayisi--;
            UpdateSlowTimeText();
        }
    }

    /// <summary>
    /// Refused while turbo is on or a shield is already up.
    /// </summary>
    private void pressShield()
    {
        if (GameManager.SheildSayisi > 0 && !Player.instance.isShieldOn
            && !Player.instance.isTurboOn && GameManager.gameState == GameManager.GameState.Playing)
        {
            Player.instance.ActivateShieldPower();
            windowGame.startCheck(0);
            GameManager.SheildSayisi--;
            int index = CoinSaydirma.instance.ActivateItemButtonKullanma(posShield, "-1");
            ItemButonKullanma itemBtn = CoinSaydirma.instance.itemButonKullanmaTextObj[index].GetComponent<ItemButonKullanma>();
            itemBtn.centerX = posShield.x;
            itemBtn.centerY = -2.72f;
            UpdateShieldText();
        }
    }

    /// <summary>
    /// Blocked by snail, rabbit, turbo, slow time or shield. The speed is set after
    /// ActivateTurboPower, so turboBaseSpeed is the value in place when this method returns.
    /// </summary>
    private void pressTurbo()
    {
        if (GameManager.turboSayisi > 0 && !Player.instance.isSnail && !Player.instance.isRabbit
            && !Player.instance.isTurboOn && !Player.instance.isSlowTimeOn && !Player.instance.isShieldOn
            && GameManager.gameState == GameManager.GameState.Playing)
        {
            GameManager.instance.DestroyTurboOncesi();
            Player.instance.ActivateTurboPower();
            windowGame.startCheck(2);
            Player.currentSpeed = GameVariables.turboBaseSpeed;
             
            GameManager.turboSayisi--;
            int index = CoinSaydirma.instance.ActivateItemButtonKullanma(posTurbo, "-1");
            ItemButonKullanma itemBtn = CoinSaydirma.instance.itemButonKullanmaTextObj[index].GetComponent<ItemButonKullanma>();
            itemBtn.centerX = posTurbo.x;
            itemBtn.centerY = -2.72f;
            UpdateTurboText();
            SoundFxManager.instance.shieldCollectedSoundPlay();
        }
    }

    /// <summary>
    /// Heals only below the plane's maximum from GameVariables.getPlaneHealth. currentHealth is
    /// raised before updateHealthIncrease, which reads it to choose the star.
    /// </summary>
    private void pressHealth()
    {
        if (GameManager.healthSayisi > 0 &&
            GameManager.currentHealth < GameVariables.getPlaneHealth(GameManager.selectedPlaneNo)
            && GameManager.gameState == GameManager.GameState.Playing && isHealthReady)
        {
            SoundFxManager.instance.shieldCollectedSoundPlay();
            isHealthReady = false;
            GameManager.currentHealth++;
            updateHealthIncrease();
            GameManager.healthSayisi--;
            int index = CoinSaydirma.instance.ActivateItemButtonKullanma(posHealth, "-1");
            ItemButonKullanma itemBtn = CoinSaydirma.instance.itemButonKullanmaTextObj[index].GetComponent<ItemButonKullanma>();
            itemBtn.centerX = posHealth.x;
            itemBtn.centerY = -2.72f;
            
            UpdateHealthText();
            isHealthReady = true;
        }
    }

    

    /// <summary>
    /// Clears all enemies through GameManager. There is no check for clashing powers, only stock,
    /// the Playing state and isBombReady.
    /// </summary>
    private void pressBomb()
    {
        if (GameManager.BombSayisi > 0 && GameManager.gameState == GameManager.GameState.Playing && isBombReady)
        {
            SoundFxManager.instance.shieldCollectedSoundPlay();
            isBombReady = false;
            GameManager.instance.DestroyAllEnemies();
            SoundFxManager.instance.BombEfectSoundPlay();
            GameManager.BombSayisi--;
            int index = CoinSaydirma.instance.ActivateItemButtonKullanma(posBomb, "-1");
            ItemButonKullanma itemBtn = CoinSaydirma.instance.itemButonKullanmaTextObj[index].GetComponent<ItemButonKullanma>();
            itemBtn.centerX = posBomb.x;
            itemBtn.centerY = -2.72f;
            UpdateBombText();
            isBombReady = true;
        }
    }

    /// <summary>
    /// Fires a pooled rocket at the player's height, 0.7 units left of the player's x, on z 0.
    /// </summary>
    private void pressRocket()
    {
        if (GameManager.fuzeSayisi > 0 && GameManager.gameState == GameManager.GameState.Playing)
        {
            SoundFxManager.instance.shieldCollectedSoundPlay();
            ActivateRocket(new Vector3(Player.instance.transform.position.x-0.7f, Player.instance.transform.position.y, 0));
            SoundFxManager.instance.MissileEfectSoundPlay();
            GameManager.fuzeSayisi--;
            int index = CoinSaydirma.instance.ActivateItemButtonKullanma(posRocket, "-1");
            ItemButonKullanma itemBtn = CoinSaydirma.instance.itemButonKullanmaTextObj[index].GetComponent<ItemButonKullanma>();
            itemBtn.centerX = posRocket.x;
            itemBtn.centerY = -0.22f;
            UpdateRocketText();
        }
    }
    /// <summary>
    /// Swaps the pause menu for the settings menu. While isSettingsScreen is true, Update ignores
    /// Escape.
    /// </summary>
    private void settingsPressed()
    {
        SoundFxManager.instance.clickSoundPlay();
        isSettingsScreen = true;
        menuPause.SetActive(false);
        menuSettings.SetActive(true);
    }
    /// <summary>
    /// Pauses in the same way as PauseGame but sets isFirstItemScreen and isDialogOpen instead of
    /// isPauseScreen. Escape therefore cannot close this dialog, and MissionGoster will not open
    /// another on top of it.
    /// </summary>
    internal void showFirstItemDialog(string itemText)
    {
        SoundFxManager.instance.gameMusicAudioSourcePause();
            if (!GameManager.isTapSelected)
            {
                upButton.SetActive(false);
                downButton.SetActive(false);
            }
            if (Player.instance != null && Player.instance.isDeathTimedOn)
            {
                SoundFxManager.instance.tickBombSoundPause();
            }
            if (GameManager.gameState == GameManager.GameState.Playing)
            {
                GameManager.gameState = GameManager.GameState.Pause;
            }
            Time.timeScale = 0;
        isFirstItemScreen = true;
        GameManager.isDialogOpen = true;
        menuFirstItemText.text = itemText;
        menuFirstItem.SetActive(true);
        SoundFxManager.instance.ItemAlmaIlkSesSoundPlay();
    }
    /// <summary>
    /// A selectedLanguage of 0 picks the English text; any other value picks the Turkish one.
    /// </summary>
    internal void missionBitis()
    {
        string text;
        if (GameManager.selectedLanguage == 0)
        {
            text = "Challengin parts are to be start. Don't forget to use your items!";
        }
        else
        {
            text = "Zorlu bölümlere başlıyorsun. Unsurlarını kullanmayı unutma!";
        }
        showFirstItemDialog(text);
    }

    /// <summary>
    /// Acts only on the first game. It saves isFirstGame as 1, clears the static flag so later runs
    /// skip this, and schedules MissionGoster 2 scaled seconds later.
    /// </summary>
    internal void missionBaslangic()
    {
        if (GameManager.isFirstGame)
        {
            PlayerPrefs.SetInt("isFirstGame", 1);
            GameManager.isFirstGame = false;
            Invoke("MissionGoster",2f);
        }
    }
    /// <summary>
    /// Shows the hint only if the game is still Playing, unpaused and without an open dialog.
    /// Otherwise the hint is dropped and not retried.
    /// </summary>
    void MissionGoster()
    {
        if (GameManager.gameState==GameManager.GameState.Playing && Time.timeScale == 1 && !GameManager.isDialogOpen)
        {
            string text;
            if (GameManager.selectedLanguage == 0)
            {
                text = "You can pass 300 mt easily but challenging parts will be waiting for you!";
            }
            else
            {
                text = "Kolaylıkla 300 mt ilerleyebilirsin ama ilerde zorlu bölümler seni bekliyor olacak!";
            }
            showFirstItemDialog(text);
        }
    }

    /// <summary>
    /// Both up and down start the game only from the Start state while not paused. Once the game
    /// has started, they do nothing here.
    /// </summary>
    private void UpPress()
    {
        if (GameManager.gameState == GameManager.GameState.Start && !isPauseScreen)
        {
            GameManager.instance.StartGame();
        }
    }
    private void DownPress()
    {
        if (GameManager.gameState == GameManager.GameState.Start && !isPauseScreen)
        {
            GameManager.instance.StartGame();
        }
    }
}
