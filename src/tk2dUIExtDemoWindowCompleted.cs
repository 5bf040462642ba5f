/*
 * Builds and shows the end-of-run results screen, then counts the displayed score up to the run's
 * total. Start reads the run counters from GameManager and multiplies each by its point value. It
 * saves any new personal bests to PlayerPrefs and reports a new best score when signed in. It then
 * schedules paraSaydir, which starts the count that FixedUpdate advances. OnMenuClick and
 * OnRestartClick clear the same GameManager counters before loading a scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("2D Toolkit UI Extensions/Demo/Windows/tk2dUIExtDemoWindowCompleted")]
public class tk2dUIExtDemoWindowCompleted : tk2dUIExtNavigationElement
{
    public tk2dTextMesh coinScore;
    public tk2dTextMesh coinCount;
    public tk2dTextMesh scoreText;
    public tk2dTextMesh bestScoreText;
    public tk2dTextMesh kickScore;
    public tk2dTextMesh kickCount;
    public tk2dTextMesh itemScore;
    public tk2dTextMesh itemCount;
    public tk2dTextMesh destroyScore;
    public tk2dTextMesh destroyCount;
    public tk2dTextMesh survivalScore;
    public tk2dTextMesh survivalCount;
    public GameObject newHighScore;
    public GameObject yeniYuksekSkor;
    /// <summary>
    /// True from paraSaydir until the shown score reaches totalScore; it drives FixedUpdate and
    /// makes Update ignore Escape.
    /// </summary>
    private bool isScoreCharging;
    private int totalScore;
    /// <summary>
    /// tempScore is the value currently shown while counting; addScore is the per-step increment
    /// chosen at the end of Start.
    /// </summary>
    private int tempScore;
    private int addScore;
    /// <summary>
    /// Set in Start when the total beats the stored best, and consumed once when the count
    /// finishes.
    /// </summary>
    private bool isHighScore;
    private int totalCoin;
    private int totalCoinScore;
    private int totalKick;
    private int totalKickScore;
    private int totalItem;
    private int totalItemScore;
    private int totalDestroy;
    private int totalDestroyScore;
    private int totalSurvivalScore;
    private int bestCoin;
    private int bestScore;
    private int bestKicked;
    private int bestDestroyed;
    private int bestItems;
    private float totalSurvival;
    private float bestSurvival;

    public override void OnNavigatedTo(Dictionary<string, object> args)
    {
    }

    public override void OnNavigatedFrom()
    {
    }

    private void Update()
    {
        // Escape works only before the count starts (the 0.7 s before paraSaydir) or after it
        // ends.
        if (Input.GetKeyDown(KeyCode.Escape) && !this.isScoreCharging)
        {
            this.OnMenuClick();
        }
    }

    private void FixedUpdate()
    {
        if (this.isScoreCharging)
        {
            // Example: totalScore 1414 gives addScore 35. After 40 steps tempScore is 1400; 1400 +
            // 35 is not below 1414, so the next step clamps to 1414 and stops. This means the last
            // step never overshoots.
            if (this.tempScore + this.addScore < this.totalScore)
            {
                this.tempScore += this.addScore;
            }
            else
            {
                this.tempScore = this.totalScore;
                this.isScoreCharging = false;
                SoundFxManager.instance.StopScoreSaydirPlay();
                // Runs once, on the step that reaches the total, because isScoreCharging is
                // cleared just above.
                GameManager.showReklam = true;
                if (this.isHighScore)
                {
                    // The high-score badge appears 0.1 s after the count lands, and only if Start
                    // found a new best.
                    Invoke("highSkorGoster", 0.1f);
                    this.isHighScore = false;
                }
            }
            this.scoreText.text = this.tempScore.ToString();
        }
    }

    private void Start()
    {
        transform.position = new Vector3(99.4f, 0f, 0f);
        // Animates from a mirrored, three-times-larger scale back to the current scale over 0.2 s.
        iTween.ScaleFrom(gameObject, new Vector3(-3f, 3f, 3f), 0.2f);
        this.totalCoin = GameManager.noOfCoinsCollected;
        this.coinCount.text = this.totalCoin.ToString();
        // Point values are 10 per coin, 50 per kick, item or destroyed enemy, and 100 per unit of
        // elapsedDistance.
        this.totalCoinScore = this.totalCoin * 10;
        this.coinScore.text = this.totalCoinScore.ToString();
        this.totalKick = GameManager.KickSayisi;
        this.kickCount.text = this.totalKick.ToString();
        this.totalKickScore = this.totalKick * 50;
        this.kickScore.text = this.totalKickScore.ToString();
        this.totalItem = GameManager.noOfItemsCollected;
        this.itemCount.text = this.totalItem.ToString();
        this.totalItemScore = this.totalItem * 50;
        this.itemScore.text = this.totalItemScore.ToString();
        this.totalDestroy = GameManager.noOfEnemyDestroyed;
        this.destroyCount.text = this.totalDestroy.ToString();
        this.totalDestroyScore = this.totalDestroy * 50;
        this.destroyScore.text = this.totalDestroyScore.ToString();
        this.totalSurvival = GameManager.elapsedDistance;
        this.survivalCount.text = this.totalSurvival.ToString("f1");
        // The cast truncates, so a distance of 12.5 gives 1250, while "f1" above shows "12.5".
        this.totalSurvivalScore = (int)(this.totalSurvival * 100f);
        this.survivalScore.text = this.totalSurvivalScore.ToString();
        // Example: 3 coins, 2 kicks, 1 item, 0 destroyed and 12.5 distance give 30 + 100 + 50 + 0
        // + 1250 = 1430.
        this.totalScore = this.totalCoinScore + this.totalKickScore + this.totalItemScore + this.totalDestroyScore + this.totalSurvivalScore;
        this.bestScore = PlayerPrefs.GetInt("bestScore", 0);
        // Only a strictly higher total replaces the stored best; a tie leaves it and sets no
        // high-score flag.
        if (this.totalScore > this.bestScore)
        {
            PlayerPrefs.SetInt("bestScore", this.totalScore);
            if (GameManager.isSignedIn)
            {
                PlayerPrefs.SetInt("bestScoreSignIn", this.totalScore);
                // Reports the value just written, which equals totalScore, and only when
                // GameManager.isSignedIn is true.
                UnityEngine.Social.ReportScore((long) PlayerPrefs.GetInt("bestScore"), "YOUR_LEADERBOARD_ID", delegate (bool success) {
                    print(success ? "Score reported successfully" : "Score failed to report");
                });
            }
            this.isHighScore = true;
        }
        // Read back after the possible write, so a beaten record already shows the new total here.
        this.bestScoreText.text = PlayerPrefs.GetInt("bestScore", 0).ToString();
        this.bestSurvival = PlayerPrefs.GetFloat("bestSurvival", 0f);
        // These per-stat records are kept separately from the score, each replaced only when this
        // run is strictly higher.
        if (this.totalSurvival > this.bestSurvival)
        {
            PlayerPrefs.SetFloat("bestSurvival", this.totalSurvival);
        }
        this.bestCoin = PlayerPrefs.GetInt("bestCoins", 0);
        if (this.totalCoin > this.bestCoin)
        {
            PlayerPrefs.SetInt("bestCoins", this.totalCoin);
        }
        this.bestKicked = PlayerPrefs.GetInt("bestKicked", 0);
        if (this.totalKick > this.bestKicked)
        {
            PlayerPrefs.SetInt("bestKicked", this.totalKick);
        }
        this.bestDestroyed = PlayerPrefs.GetInt("bestDestroyed", 0);
        if (this.totalDestroy > this.bestDestroyed)
        {
            PlayerPrefs.SetInt("bestDestroyed", this.totalDestroy);
        }
        this.bestItems = PlayerPrefs.GetInt("bestItems", 0);
        if (this.totalItem > this.bestItems)
        {
            PlayerPrefs.SetInt("bestItems", this.totalItem);
        }
        // About 40 steps count up to the total: 4000 adds 100 per step. Below 40, totalScore / 40
        // would be 0 and the count would never end, so the step is 1.
        if (this.totalScore >= 40)
        {
            this.addScore = this.totalScore / 40;
        }
        else
        {
            this.addScore = 1;
        }
        iTween.ShakePosition(CameraFollow.instance.environmentCamera, new Vector3(0.5f, 0.5f, 0f), 0.2f);
        GameManager.isGameStarted = false;
        // The count starts 0.7 s after the screen appears, which lets the scale and shake
        // animations play first.
        Invoke("paraSaydir", 0.7f);
    }

    private void highSkorGoster()
    {
        // Any language other than ENGLISH shows the yeniYuksekSkor object instead.
        if (GameManager.selectedLanguage == GameManager.SUPPORTED_TRANSLATED_LANGAUGES.ENGLISH)
        {
            this.newHighScore.SetActive(true);
        }
        else
        {
            this.yeniYuksekSkor.SetActive(true);
        }
    }

    private void paraSaydir()
    {
        SoundFxManager.instance.ScoreSaydirPlay();
        this.isScoreCharging = true;
    }

    public void OnMenuClick()
    {
        SoundFxManager.instance.StopScoreSaydirPlay();
        SoundFxManager.instance.clickSoundPlay();
        // Zeroing these static counters keeps the next run from starting with this run's totals.
        GameManager.noOfCoinsCollected = 0;
        GameManager.KickSayisi = 0;
        GameManager.noOfItemsCollected = 0;
        GameManager.noOfEnemyDestroyed = 0;
        GameManager.elapsedDistance = 0f;
        GameManager.tempDistance = 0f;
        GameManager.isSceneSelectMi = false;
        GameManager.selectPlaneMi = false;
        GameManager.giristeMi = true;
        GC.Collect();
        // Restores normal time before loading the menu, in case the game left timeScale changed.
        Time.timeScale = 1f;
        Application.LoadLevel("menu");
    }

    public void OnRestartClick()
    {
        SoundFxManager.instance.StopScoreSaydirPlay();
        SoundFxManager.instance.clickSoundPlay();
        GameManager.noOfCoinsCollected = 0;
        GameManager.KickSayisi = 0;
        GameManager.noOfItemsCollected = 0;
        GameManager.noOfEnemyDestroyed = 0;
        GameManager.elapsedDistance = 0f;
        GameManager.tempDistance = 0f;
        GC.Collect();
        Application.LoadLevel(Application.loadedLevel);
        Time.timeScale = 1f;
    }

    public void ShareFacebook()
    {
        string shareTitle = "My New Score";
        // Uses totalScore from Start, so sharing mid-count still posts the full total, not the
        // partly counted value.
        string shareMessage = "My Air Run:Snappy Plane Score: " + this.totalScore.ToString() + " Can you beat it?";
        string extraText = "Challenge with your friends. A fun and easy-to-use game.";
        FacebookManager.ShareToFacebook(shareTitle, shareMessage, extraText);
    }

    public void ShareTwitter()
    {
        string shareMessage = "My Air Run:Snappy Plane Score: " + this.totalScore.ToString() + " Can you beat it?";
        TwitterManager.ShareToTwitter(shareMessage);
    }
}
