/*
 * Drives the store window: it shows the coin balance, sells coin packs and upgrades, grants coins
 * for watched ads, and closes back to the main menu. Each upgrade panel is a tk2dUIExtDemoUpgrade
 * found by GameObject name; its level is stored in PlayerPrefs and copied into the panel's level.
 * Every upgrade purchase follows one path: raise and persist the level, take that level's cost
 * from the Soomla coin balance, then call updateButtons. updateButtons reloads all levels and runs
 * updateButtonIfPart to show exactly one label per panel: locked, cost, not enough coins, or
 * maxed. The fields totalCoin, isLocked, max and maxCapacity are scratch state that is rewritten
 * on each of those calls.
 */
using UnityEngine;
using Soomla.Store;
using System.Collections.Generic;

[AddComponentMenu("2D Toolkit UI Extensions/Demo/Windows/tk2dUIExtDemoWindowStore")]
public class tk2dUIExtDemoWindowStore : tk2dUIExtNavigationElement
{
    /// <summary>
    /// Assigned in Awake, so it refers to the most recently awakened store window.
    /// </summary>
    public static tk2dUIExtDemoWindowStore instance;
    public GameObject HideMenu;
    public GameObject WindowStore;
    public GameObject backGround;
    public GameObject backGround2;
    public GameObject backGround3;
    public GameObject backGroundBos1;
    public GameObject backGroundBos2;
    public GameObject backGroundBos3;
    public tk2dUIExtTabContainer tabContainer;
    /// <summary>
    /// Key that a navigator puts in the OnNavigatedTo args, with a boxed int value, to open the
    /// store on a chosen tab.
    /// </summary>
    public static readonly string NavigationArgKeyTab = "tk2dUIExtDemoWindowStoreTab";
    public tk2dTextMesh totalCoinText;
    /// <summary>
    /// Cached coin balance. Methods that change coins reread it from StoreInventory instead of
    /// adjusting it locally.
    /// </summary>
    private int totalCoin;
    /// <summary>
    /// Coins granted by each of the two video branches of FreeCoinClick.
    /// </summary>
    private int amount = 250;
    private int healthCount;
    private int shieldCount;
    private int magnetCount;
    private int bombCount;
    private int slowCount;
    private int turboCount;
    private int rocketCount;
    /// <summary>
    /// Panel references are looked up again by name on every refresh, so these fields only hold the
    /// result of the last lookup.
    /// </summary>
    private tk2dUIExtDemoUpgrade healthCountPanel;
    private tk2dUIExtDemoUpgrade shieldDurationPanel;
    private tk2dUIExtDemoUpgrade shieldCountPanel;
    private tk2dUIExtDemoUpgrade magnetDurationPanel;
    private tk2dUIExtDemoUpgrade magnetCountPanel;
    private tk2dUIExtDemoUpgrade bombCountPanel;
    private tk2dUIExtDemoUpgrade slowTimeDurationPanel;
    private tk2dUIExtDemoUpgrade slowTimeCountPanel;
    private tk2dUIExtDemoUpgrade turboTimeDurationPanel;
    private tk2dUIExtDemoUpgrade turboCountPanel;
    private tk2dUIExtDemoUpgrade rocketCountPanel;
    float val;
    /// <summary>
    /// isLocked and max are per-panel values that each updateButtonIfPart call overwrites.
    /// </summary>
    bool isLocked;
    int max;

    int maxCapacity;
    /// <summary>
    /// Each of these holds the count last read and written by the matching increase method.
    /// </summary>
    int magnetSayisi;
    int SheildSayisi;
    int healthSayisi;
    int bombSayisi;
    int slowSayisi;
    int turboSayisi;
    int rocketSayisi;
    int tabIndex;
    void Awake()
    {
        instance = this;
    }
    /// <summary>
    /// Grants a fixed 250 coins per click. The first provider that reports a video is used; AdMob
    /// interstitial is the fallback when neither video network has one and gives no coins. In
    /// every branch the screen is refreshed straight after the show call returns.
    /// </summary>
    public void FreeCoinClick()
    {
        if (HZVideoAd.isAvailable("default"))
        {
            SoundEffectManager.instance.kasaZiliSoundPlay();
            HZVideoAd.show("default");
            // Requests the next default video right after showing this one, ahead of the next
            // isAvailable check.
            HZVideoAd.fetch("default");
            StoreInventory.GiveItem("currency_coin", amount);
            videoIzlemeSonrasi();
        }
        else if (VungleAndroid.isVideoAvailable())
        {
            SoundEffectManager.instance.kasaZiliSoundPlay();
            VungleAndroid.playAd(false, string.Empty);
            StoreInventory.GiveItem("currency_coin", amount);
            videoIzlemeSonrasi();
        }
        else
        {
            SoundEffectManager.instance.kasaZiliSoundPlay();
            AdMob.displayInterstital();
            videoIzlemeSonrasi();
        }
    }

    /// <summary>
    /// Reloads the balance text and every panel level from PlayerPrefs, and sets the "x N" labels
    /// of the seven count panels. It then hands off to updateButtons, which repeats the lookups and
    /// level loads, chooses the labels and plays the click sound.
    /// </summary>
    private void videoIzlemeSonrasi()
    {
        totalCoin = StoreInventory.GetItemBalance("currency_coin");
        totalCoinText.text = totalCoin.ToString();
        healthCountPanel = GameObject.Find("UpgradeHealthCount").GetComponent<tk2dUIExtDemoUpgrade>();
        healthCount = PlayerPrefs.GetInt("HealthSayisi", 0);
        healthCountPanel.level = healthCount;
        healthCountPanel.totalHealthCount.text = "x " + healthCount.ToString();
        shieldDurationPanel = GameObject.Find("UpgradeShieldDuration").GetComponent<tk2dUIExtDemoUpgrade>();
        shieldDurationPanel.level = PlayerPrefs.GetInt("shieldDurationLevel", 0);
        shieldCountPanel = GameObject.Find("UpgradeShieldCount").GetComponent<tk2dUIExtDemoUpgrade>();
        shieldCount = PlayerPrefs.GetInt("SheildSayisi", 0);
        shieldCountPanel.level = shieldCount;
        shieldCountPanel.totalShieldCount.text = "x " + shieldCount.ToString();
        magnetDurationPanel = GameObject.Find("UpgradeMagnetDuration").GetComponent<tk2dUIExtDemoUpgrade>();
        magnetDurationPanel.level = PlayerPrefs.GetInt("magnetDurationLevel", 0);
        magnetCountPanel = GameObject.Find("UpgradeMagnetCount").GetComponent<tk2dUIExtDemoUpgrade>();
        magnetCount = PlayerPrefs.GetInt("magnetSayisi", 0);
        magnetCountPanel.level = magnetCount;
        magnetCountPanel.totalMagnetCount.text = "x " + magnetCount.ToString();
        bombCountPanel = GameObject.Find("UpgradeBombCount").GetComponent<tk2dUIExtDemoUpgrade>();
        bombCount = PlayerPrefs.GetInt("BombSayisi", 0);
        bombCountPanel.level = bombCount;
        bombCountPanel.totalBombCount.text = "x " + bombCount.ToString();
        slowTimeDurationPanel = GameObject.Find("UpgradeSlowTimeDuration").GetComponent<tk2dUIExtDemoUpgrade>();
        slowTimeDurationPanel.level = PlayerPrefs.GetInt("slowTimeDurationLevel", 0);
        slowTimeCountPanel = GameObject.Find("UpgradeSlowTimeCount").GetComponent<tk2dUIExtDemoUpgrade>();
        slowCount = PlayerPrefs.GetInt("SlowTimeSayisi", 0);
        slowTimeCountPanel.level = slowCount;
        slowTimeCountPanel.totalSlowTimeCount.text = "x " + slowCount.ToString();
        turboTimeDurationPanel = GameObject.Find("UpgradeTurboTimeDuration").GetComponent<tk2dUIExtDemoUpgrade>();
        turboTimeDurationPanel.level = PlayerPrefs.GetInt("turboTimeDurationLevel", 0);
        turboCountPanel = GameObject.Find("UpgradeTurboCount").GetComponent<tk2dUIExtDemoUpgrade>();
        turboCount = PlayerPrefs.GetInt("TurboSayisi", 0);
        turboCountPanel.level = turboCount;
        turboCountPanel.totalTurboCount.text = "x " + turboCount.ToString();
        rocketCountPanel = GameObject.Find("UpgradeRocketCount").GetComponent<tk2dUIExtDemoUpgrade>();
        rocketCount = PlayerPrefs.GetInt("FuzeSayisi", 0);
        rocketCountPanel.level = rocketCount;
        rocketCountPanel.totalRocketCount.text = "x " + rocketCount.ToString();
        updateButtons();
    }
    /// <summary>
    /// Escape acts as the back button only while GameManager.isStoreMu marks the store as open;
    /// GoBackButtonStore clears that flag, so a second press does nothing.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && GameManager.isStoreMu == true)
        {
            GoBackButtonStore();
        }
    }
    private void setBackGroundDolu()
    {

        // Same three-way pick as the achievement window: integer Random.Range(0, 3) yields 0, 1 or
        // 2. For example, 2 falls through to the else branch and shows only backGround3.
        val = Random.Range(0, 3);
        if (val >= 0 && val < 1) // background select
        {

            backGround.SetActive(true);
            backGround2.SetActive(false);
            backGround3.SetActive(false);
        }
        else if (val >= 1 && val < 2)
        {
            backGround.SetActive(false);
            backGround2.SetActive(true);
            backGround3.SetActive(false);
        }
        else
        {
            backGround.SetActive(false);
            backGround2.SetActive(false);
            backGround3.SetActive(true);
        }
    }
    /// <summary>
    /// Does nothing unless GameManager.isButtonReady is true. The flag is cleared on entry and set
    /// again at the end. PlaneInitMenu is deactivated before the store is hidden, and activated
    /// again only after HideMenu is shown and the menu flags are reset.
    /// </summary>
    public void GoBackButtonStore()
    {
        if (GameManager.isButtonReady == true)
        {
            SoundEffectManager.instance.clickSoundPlay();
            GameManager.isButtonReady = false;
            GameManager.isStoreMu = false;
            backGroundBos1.SetActive(false);
            backGroundBos2.SetActive(false);
            backGroundBos3.SetActive(false);
            setBackGroundDolu();
            PlaneInitMenu.instance.DeactivateObject();
            WindowStore.SetActive(false);

            HideMenu.SetActive(true);
            GameManager.giristeMi = true;
            GameManager.selectPlaneMi = false;
            GameManager.isSceneSelectMi = false;
            PlaneInitMenu.instance.ActivateObject();
            GameManager.isButtonReady = true;
        }
    }

    /// <summary>
    /// Rereads the balance and rewrites the label. The increase methods call it after TakeItem.
    /// </summary>
    public void updateCoin()
    {
        totalCoin = StoreInventory.GetItemBalance("currency_coin");
        totalCoinText.text = totalCoin.ToString();
    }
    /// <summary>
    /// The four coin-pack methods differ only in the Soomla item id passed to BuyItem. Each plays
    /// the click, asks to buy, and shows the balance as read right after BuyItem returns.
    /// </summary>
    public void purchaseCoinSmall()
    {
        SoundEffectManager.instance.clickSoundPlay();
        StoreInventory.BuyItem("coin_10000");
        totalCoin = StoreInventory.GetItemBalance("currency_coin");
        totalCoinText.text = totalCoin.ToString();
    }
    public void purchaseCoinMedium()
    {
        SoundEffectManager.instance.clickSoundPlay();
        StoreInventory.BuyItem("coin_50000_2");
        totalCoin = StoreInventory.GetItemBalance("currency_coin");
        totalCoinText.text = totalCoin.ToString();
    }
    public void purchaseCoinLarge()
    {
        SoundEffectManager.instance.clickSoundPlay();
        StoreInventory.BuyItem("coin_100000");
        totalCoin = StoreInventory.GetItemBalance("currency_coin");
        totalCoinText.text = totalCoin.ToString();
    }
    public void purchaseCoinHuge()
    {
        SoundEffectManager.instance.clickSoundPlay();
        StoreInventory.BuyItem("coin_200000");
        totalCoin = StoreInventory.GetItemBalance("currency_coin");
        totalCoinText.text = totalCoin.ToString();
    }

    /// <summary>
    /// Chooses which of a panel's four labels is visible. itemNo picks the PlayerPrefs unlock keys.
    /// isDuration picks whether the level indicator is redrawn and where the level cap comes from.
    /// </summary>
    private void updateButtonIfPart(int itemNo, tk2dUIExtDemoUpgrade panel, bool isDuration)
    {
        totalCoin = StoreInventory.GetItemBalance("currency_coin");
        totalCoinText.text = totalCoin.ToString();
        // The item starts locked. The first of scenes 1 to 4 that is marked 1 and also has
        // sceneN_itemM marked 1 unlocks it. For example, itemNo 3 with scene2 = 1 and scene2_item3
        // = 1 unlocks on i = 2, and scenes 3 and 4 are not checked.
        isLocked = true;

        // 4 scenes
        for (int i = 1; i <= 4; i++)
        {
            if (PlayerPrefs.GetInt("scene" + i, 0) == 1)
            {
                if (PlayerPrefs.GetInt("scene" + i + "_item" + itemNo, 0) == 1)
                {
                    isLocked = false;
                    break;
                }
            }
        }

        // Only duration panels have their indicator redrawn, and this happens even when the item
        // turns out to be locked.
        if (isDuration)
        {
            panel.levelIndicator.ChangeLevel(panel.level);
        }

        if (isLocked)
        {
            panel.labelMaxed.gameObject.SetActive(false);
            panel.labelNoCoin.gameObject.SetActive(false);
            panel.labelCost.gameObject.SetActive(false);
            panel.labelLocked.gameObject.SetActive(true);
        }
        else
        {
            panel.labelLocked.gameObject.SetActive(false);
            if (isDuration)
            {
                // Duration upgrades cap at the indicator's maxLevels. Count upgrades cap at the
                // highest owned plane number from getMaxCapacity.
                max = panel.levelIndicator.maxLevels;
            }
            else
            {
                max = getMaxCapacity();
            }

            // panel.level is how many have already been bought, so costs[panel.level] is the price
            // of the next one. costs needs an entry for every level below max.
            if (panel.level < max)
            {
                // Example: at level 2 with costs[2] = 500, a balance of 300 shows the no-coin
                // label with text 500. A balance of 600 gives the cost label Status 500.
                if (totalCoin < panel.costs[panel.level])
                {
                    panel.labelCost.gameObject.SetActive(false);
                    panel.labelMaxed.gameObject.SetActive(false);
                    panel.labelNoCoin.text = "" + panel.costs[panel.level];
                    panel.labelNoCoin.gameObject.SetActive(true);
                }
                else
                {
                    panel.labelMaxed.gameObject.SetActive(false);
                    panel.labelNoCoin.gameObject.SetActive(false);
                    panel.labelCost.Status = panel.costs[panel.level];
                    panel.labelCost.gameObject.SetActive(true);
                }
            }
            else
            {
                // At or above the cap only the maxed label is shown, whatever the balance.
                panel.labelCost.gameObject.SetActive(false);
                panel.labelNoCoin.gameObject.SetActive(false);
                panel.labelMaxed.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Returns the highest i from 10 down to 1 whose PlayerPrefs key plane{i} equals 1, or 1 when
    /// none does. Because the scan runs downward, the first owned plane sets the value and every
    /// lower one fails i &gt; maxCapacity. For example, owning plane3 and plane7 gives 7.
    /// </summary>
    private int getMaxCapacity()
    {

        maxCapacity = 1;
        for (int i = 10; i > 0; i--)
        {
            if (PlayerPrefs.GetInt("plane" + i, 0) == 1 && i > maxCapacity)
            {
                maxCapacity = i;
            }
        }
        return maxCapacity;
    }

    /// <summary>
    /// Reloads every panel's level from PlayerPrefs before labeling, since updateButtonIfPart reads
    /// panel.level. It also plays the click sound, so each purchase and each video refresh that
    /// ends here clicks too.
    /// </summary>
    public void updateButtons()
    {
        SoundEffectManager.instance.clickSoundPlay();
        healthCountPanel = GameObject.Find("UpgradeHealthCount").GetComponent<tk2dUIExtDemoUpgrade>();
        healthCount = PlayerPrefs.GetInt("HealthSayisi", 0);
        healthCountPanel.level = healthCount;

        shieldDurationPanel = GameObject.Find("UpgradeShieldDuration").GetComponent<tk2dUIExtDemoUpgrade>();
        shieldDurationPanel.level = PlayerPrefs.GetInt("shieldDurationLevel", 0);
        shieldCountPanel = GameObject.Find("UpgradeShieldCount").GetComponent<tk2dUIExtDemoUpgrade>();
        shieldCount = PlayerPrefs.GetInt("SheildSayisi", 0);
        shieldCountPanel.level = shieldCount;

        magnetDurationPanel = GameObject.Find("UpgradeMagnetDuration").GetComponent<tk2dUIExtDemoUpgrade>();
        magnetDurationPanel.level = PlayerPrefs.GetInt("magnetDurationLevel", 0);
        magnetCountPanel = GameObject.Find("UpgradeMagnetCount").GetComponent<tk2dUIExtDemoUpgrade>();
        magnetCount = PlayerPrefs.GetInt("magnetSayisi", 0);
        magnetCountPanel.level = magnetCount;

        bombCountPanel = GameObject.Find("UpgradeBombCount").GetComponent<tk2dUIExtDemoUpgrade>();
        bombCount = PlayerPrefs.GetInt("BombSayisi", 0);
        bombCountPanel.level = bombCount;

        slowTimeDurationPanel = GameObject.Find("UpgradeSlowTimeDuration").GetComponent<tk2dUIExtDemoUpgrade>();
        slowTimeDurationPanel.level = PlayerPrefs.GetInt("slowTimeDurationLevel", 0);
        slowTimeCountPanel = GameObject.Find("UpgradeSlowTimeCount").GetComponent<tk2dUIExtDemoUpgrade>();
        slowCount = PlayerPrefs.GetInt("SlowTimeSayisi", 0);
        slowTimeCountPanel.level = slowCount;

        turboTimeDurationPanel = GameObject.Find("UpgradeTurboTimeDuration").GetComponent<tk2dUIExtDemoUpgrade>();
        turboTimeDurationPanel.level = PlayerPrefs.GetInt("turboTimeDurationLevel", 0);
        turboCountPanel = GameObject.Find("UpgradeTurboCount").GetComponent<tk2dUIExtDemoUpgrade>();
        turboCount = PlayerPrefs.GetInt("TurboSayisi", 0);
        turboCountPanel.level = turboCount;

        rocketCountPanel = GameObject.Find("UpgradeRocketCount").GetComponent<tk2dUIExtDemoUpgrade>();
        rocketCount = PlayerPrefs.GetInt("FuzeSayisi", 0);
        rocketCountPanel.level = rocketCount;

        // The shield, magnet, slow-time and turbo pairs share one itemNo, so their duration and
        // count panels lock and unlock together. The health, bomb and rocket panels each have
        // their own itemNo.
        updateButtonIfPart(1, healthCountPanel, false);
        updateButtonIfPart(2, shieldDurationPanel, true);
        updateButtonIfPart(2, shieldCountPanel, false);
        updateButtonIfPart(3, magnetDurationPanel, true);
        updateButtonIfPart(3, magnetCountPanel, false);
        updateButtonIfPart(4, bombCountPanel, false);
        updateButtonIfPart(5, slowTimeCountPanel, false);
        updateButtonIfPart(5, slowTimeDurationPanel, true);
        updateButtonIfPart(6, turboCountPanel, false);
        updateButtonIfPart(6, turboTimeDurationPanel, true);
        updateButtonIfPart(7, rocketCountPanel, false);
    }
    /// <summary>
    /// Adds 2.0 to the shared magnet base duration and persists it. It then raises the level and
    /// charges costs[level - 1], which is the price shown before the increment. For example, level
    /// 1 becomes 2 and costs[1] is taken.
    /// </summary>
    public void increaseMagnetDuration()
    {
        GameVariables.magnetBaseDuration = GameVariables.magnetBaseDuration + 2.0f;
        PlayerPrefs.SetFloat("magnetBaseDuration", GameVariables.magnetBaseDuration);
        magnetDurationPanel = GameObject.Find("UpgradeMagnetDuration").GetComponent<tk2dUIExtDemoUpgrade>();
        magnetDurationPanel.level++;
        PlayerPrefs.SetInt("magnetDurationLevel", magnetDurationPanel.level);
        StoreInventory.TakeItem("currency_coin", magnetDurationPanel.costs[magnetDurationPanel.level - 1]);
        totalCoin = StoreInventory.GetItemBalance("currency_coin");
        // totalCoin is read just above and again inside updateCoin, which also sets the label.
        // updateButtons then relabels every panel against the new balance.
        updateCoin();
        updateButtons();
    }

    /// <summary>
    /// Same steps as increaseMagnetDuration, using the shield keys sheildBaseDuration and
    /// shieldDurationLevel.
    /// </summary>
    public void increaseShieldDuration()
    {
        GameVariables.sheildBaseDuration = GameVariables.sheildBaseDuration + 2.0f;
        PlayerPrefs.SetFloat("sheildBaseDuration", GameVariables.sheildBaseDuration);
        shieldDurationPanel = GameObject.Find("UpgradeShieldDuration").GetComponent<tk2dUIExtDemoUpgrade>();
        shieldDurationPanel.level++;
        PlayerPrefs.SetInt("shieldDurationLevel", shieldDurationPanel.level);
        StoreInventory.TakeItem("currency_coin", shieldDurationPanel.costs[shieldDurationPanel.level - 1]);
        totalCoin = StoreInventory.GetItemBalance("currency_coin");
        updateCoin();
        updateButtons();
    }

    /// <summary>
    /// Count upgrades read the stored count rather than the panel level, add one, persist it, and
    /// set the panel level to the new count before charging costs[count - 1]. For example, a stored
    /// 0 becomes 1 and costs[0] is taken, which matches the price updateButtonIfPart showed at
    /// level 0.
    /// </summary>
    public void increaseMagnetCount()
    {
        magnetSayisi = PlayerPrefs.GetInt("magnetSayisi", 0);
        magnetSayisi++;
        PlayerPrefs.SetInt("magnetSayisi", magnetSayisi);
        magnetCountPanel = GameObject.Find("UpgradeMagnetCount").GetComponent<tk2dUIExtDemoUpgrade>();
        magnetCountPanel.level = magnetSayisi;
        magnetCountPanel.totalMagnetCount.text = "x " + magnetSayisi.ToString();
        StoreInventory.TakeItem("currency_coin", magnetCountPanel.costs[magnetCountPanel.level - 1]);
        totalCoin = StoreInventory.GetItemBalance("currency_coin");
        updateCoin();
        updateButtons();
    }

    /// <summary>
    /// Same steps as increaseMagnetCount; the shield count is kept under SheildSayisi, the key the
    /// refresh methods read.
    /// </summary>
    public void increaseShieldCount()
    {
        SheildSayisi = PlayerPrefs.GetInt("SheildSayisi", 0);
        SheildSayisi++;
        PlayerPrefs.SetInt("SheildSayisi", SheildSayisi);
        shieldCountPanel = GameObject.Find("UpgradeShieldCount").GetComponent<tk2dUIExtDemoUpgrade>();
        shieldCountPanel.level = SheildSayisi;
        shieldCountPanel.totalShieldCount.text = "x " + SheildSayisi.ToString();
        StoreInventory.TakeItem("currency_coin", shieldCountPanel.costs[shieldCountPanel.level - 1]);
        totalCoin = StoreInventory.GetItemBalance("currency_coin");
        updateCoin();
        updateButtons();
    }

    /// <summary>
    /// Same count steps, stored under HealthSayisi and shown on the health panel's totalHealthCount
    /// label.
    /// </summary>
    public void increaseHealthCount()
    {
        healthSayisi = PlayerPrefs.GetInt("HealthSayisi", 0);
        healthSayisi++;
        PlayerPrefs.SetInt("HealthSayisi", healthSayisi);
        healthCountPanel = GameObject.Find("UpgradeHealthCount").GetComponent<tk2dUIExtDemoUpgrade>();
        healthCountPanel.level = healthSayisi;
        healthCountPanel.totalHealthCount.text = "x " + healthSayisi.ToString();
        StoreInventory.TakeItem("currency_coin", healthCountPanel.costs[healthCountPanel.level - 1]);
        totalCoin = StoreInventory.GetItemBalance("currency_coin");
        updateCoin();
        updateButtons();
    }

    /// <summary>
    /// Same count steps, stored under BombSayisi; the bomb panel uses itemNo 4 for its unlock
    /// check.
    /// </summary>
    public void increaseBombCount()
    {
        bombSayisi = PlayerPrefs.GetInt("BombSayisi", 0);
        bombSayisi++;
        PlayerPrefs.SetInt("BombSayisi", bombSayisi);
        bombCountPanel = GameObject.Find("UpgradeBombCount").GetComponent<tk2dUIExtDemoUpgrade>();
        bombCountPanel.level = bombSayisi;
        bombCountPanel.totalBombCount.text = "x " + bombSayisi.ToString();
        StoreInventory.TakeItem("currency_coin", bombCountPanel.costs[bombCountPanel.level - 1]);
        totalCoin = StoreInventory.GetItemBalance("currency_coin");
        updateCoin();
        updateButtons();
    }

    /// <summary>
    /// Same count steps, stored under SlowTimeSayisi; it shares itemNo 5 with the slow-time
    /// duration panel.
    /// </summary>
    public void increaseSlowTimeCount()
    {
        slowSayisi = PlayerPrefs.GetInt("SlowTimeSayisi", 0);
        slowSayisi++;
        PlayerPrefs.SetInt("SlowTimeSayisi", slowSayisi);
        slowTimeCountPanel = GameObject.Find("UpgradeSlowTimeCount").GetComponent<tk2dUIExtDemoUpgrade>();
        slowTimeCountPanel.level = slowSayisi;
        slowTimeCountPanel.totalSlowTimeCount.text = "x " + slowSayisi.ToString();
        StoreInventory.TakeItem("currency_coin", slowTimeCountPanel.costs[slowTimeCountPanel.level - 1]);
        totalCoin = StoreInventory.GetItemBalance("currency_coin");
        updateCoin();
        updateButtons();
    }

    /// <summary>
    /// Same duration steps, adding 2.0 to slowTimeBaseDuration and storing the level under
    /// slowTimeDurationLevel.
    /// </summary>
    public void increaseSlowTimeDuration()
    {
        GameVariables.slowTimeBaseDuration = GameVariables.slowTimeBaseDuration + 2.0f;
        PlayerPrefs.SetFloat("slowTimeBaseDuration", GameVariables.slowTimeBaseDuration);
        slowTimeDurationPanel = GameObject.Find("UpgradeSlowTimeDuration").GetComponent<tk2dUIExtDemoUpgrade>();
        slowTimeDurationPanel.level++;
        PlayerPrefs.SetInt("slowTimeDurationLevel", slowTimeDurationPanel.level);
        StoreInventory.TakeItem("currency_coin", slowTimeDurationPanel.costs[slowTimeDurationPanel.level - 1]);
        totalCoin = StoreInventory.GetItemBalance("currency_coin");
        updateCoin();
        updateButtons();
    }

    /// <summary>
    /// Same count steps, stored under TurboSayisi; it shares itemNo 6 with the turbo duration
    /// panel.
    /// </summary>
    public void increaseTurboCount()
    {
        turboSayisi = PlayerPrefs.GetInt("TurboSayisi", 0);
        turboSayisi++;
        PlayerPrefs.SetInt("TurboSayisi", turboSayisi);
        turboCountPanel = GameObject.Find("UpgradeTurboCount").GetComponent<tk2dUIExtDemoUpgrade>();
        turboCountPanel.level = turboSayisi;
        turboCountPanel.totalTurboCount.text = "x " + turboSayisi.ToString();
        StoreInventory.TakeItem("currency_coin", turboCountPanel.costs[turboCountPanel.level - 1]);
        totalCoin = StoreInventory.GetItemBalance("currency_coin");
        updateCoin();
        updateButtons();
    }

    /// <summary>
    /// The saved key is turboTimeBaseDuration while the GameVariables field is turboBaseDuration.
    /// Anything reading the saved value back must use this key.
    /// </summary>
    public void increaseTurboTimeDuration()
    {
        GameVariables.turboBaseDuration = GameVariables.turboBaseDuration + 2.0f;
        PlayerPrefs.SetFloat("turboTimeBaseDuration", GameVariables.turboBaseDuration);
        turboTimeDurationPanel = GameObject.Find("UpgradeTurboTimeDuration").GetComponent<tk2dUIExtDemoUpgrade>();
        turboTimeDurationPanel.level++;
        PlayerPrefs.SetInt("turboTimeDurationLevel", turboTimeDurationPanel.level);
        StoreInventory.TakeItem("currency_coin", turboTimeDurationPanel.costs[turboTimeDurationPanel.level - 1]);
        totalCoin = StoreInventory.GetItemBalance("currency_coin");
        updateCoin();
        updateButtons();
    }

    /// <summary>
    /// The rocket count is stored under FuzeSayisi, the same key that videoIzlemeSonrasi and
    /// updateButtons read.
    /// </summary>
    public void increaseRocketCount()
    {
        rocketSayisi = PlayerPrefs.GetInt("FuzeSayisi", 0);
        rocketSayisi++;
        PlayerPrefs.SetInt("FuzeSayisi", rocketSayisi);
        rocketCountPanel = GameObject.Find("UpgradeRocketCount").GetComponent<tk2dUIExtDemoUpgrade>();
        rocketCountPanel.level = rocketSayisi;
        rocketCountPanel.totalRocketCount.text = "x " + rocketSayisi.ToString();
        StoreInventory.TakeItem("currency_coin", rocketCountPanel.costs[rocketCountPanel.level - 1]);
        totalCoin = StoreInventory.GetItemBalance("currency_coin");
        updateCoin();
        updateButtons();
    }
    /// <summary>
    /// Opens tab 0 unless args carries NavigationArgKeyTab. That value is unboxed with (int), so
    /// any value other than a boxed int throws InvalidCastException.
    /// </summary>
    public override void OnNavigatedTo(Dictionary<string, object> args)
    {
        tabIndex = 0;
        if (args != null && args.ContainsKey(NavigationArgKeyTab))
            tabIndex = (int)args[NavigationArgKeyTab];

        tabContainer.SelectTab(tabIndex);
    }

    public override void OnNavigatedFrom()
    {
    }
}
