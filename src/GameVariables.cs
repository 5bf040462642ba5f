/*
 * Keeps the game's shared tuning numbers in static fields and lookup methods, so any script can
 * read them without an instance. The only runtime work is in Awake: it replaces four power-up
 * durations with values from PlayerPrefs and sets GameManager.currentHealth from the health table.
 * GameManager.selectedPlaneNo must already hold the chosen plane when Awake runs. Every lookup
 * method returns 0 for a number outside its table.
 */
using UnityEngine;

public class GameVariables : MonoBehaviour
{
    /// <summary>
    /// Picks a speed by enemy type: 1 reads enemySpeed, 2 enemySpeedBalon and 3 enemySpeedMeteor.
    /// While Player.instance.isSlowTimeOn is set, each is swapped for a fixed value, so with the
    /// defaults slow time cuts type 1 from 3.5 to 1 and halves types 2 and 3. Game over and any
    /// other type give 0.
    /// </summary>
    public static float getEnemySpeed(int type)
    {
        if (GameManager.gameState == GameManager.GameState.GameOver)
            return 0;

        if (type == 1)
        {
            return Player.instance.isSlowTimeOn ? 1f : enemySpeed;
        }
        else if (type == 2)
        {
            return Player.instance.isSlowTimeOn ? 0.5f : enemySpeedBalon;
        }
        else if (type == 3)
        {
            return Player.instance.isSlowTimeOn ? 0.35f : enemySpeedMeteor;
        }


        return 0;
    }

    /// <summary>
    /// Being static, these are shared by every caller of getEnemySpeed.
    /// </summary>
    internal static float enemySpeed = 3.5f;
    internal static float enemySpeedBalon = 1f;
    internal static float enemySpeedMeteor = .7f;
    internal static float turboBaseSpeed = 15;

    internal static float slowBaseSpeed = 1;
    internal static float rabbitSpeed = 15f;
    internal static float snailSpeed = 1f;
    internal static float rocketSpeed = 17;

    public static int distanceScoreMultiplier = 14;
    /// <summary>
    /// All default to 9. Awake replaces only the magnet, shield, slow-time and turbo values from
    /// PlayerPrefs; the rest keep these initial numbers.
    /// </summary>
    public static float magnetBaseDuration = 9;
    public static float sheildBaseDuration = 9;
    public static float turboBaseDuration = 9;
    public static float slowTimeBaseDuration = 9;
    public static float rabbitBaseDuration = 9;
    public static float snailBaseDuration = 9;
    public static float upBaseDuration = 9;
    public static float downBaseDuration = 9;
    public static float deathTimedDuration = 5;
    void Awake()
    {
        // A missing key falls back to 9. The turbo value is read from the key
        // turboTimeBaseDuration, not its field name, so it must be saved under that key.
        magnetBaseDuration = PlayerPrefs.GetFloat("magnetBaseDuration", 9);
        sheildBaseDuration = PlayerPrefs.GetFloat("sheildBaseDuration", 9);
        slowTimeBaseDuration = PlayerPrefs.GetFloat("slowTimeBaseDuration", 9);
        turboBaseDuration = PlayerPrefs.GetFloat("turboTimeBaseDuration", 9);

        // A plane number outside 1 to 10 gives a health of 0.
        GameManager.currentHealth = getPlaneHealth(GameManager.selectedPlaneNo);
    }

    /// <summary>
    /// Measures how far the monitor's aspect ratio falls short of 16:9 and scales that gap. For 4:3
    /// the gap is 1.7778 - 1.3333 = 0.4444, which is cut to 0.4; then 0.4444 * (6.3 - 0.4) = 2.622,
    /// giving 0.262. A 16:9 screen gives 0, and wider screens give a negative value.
    /// </summary>
    public static float getCalculatedScale()
    {

        float aspectRatio = (16 / 9f);
        float currentAspectRatio = (Screen.currentResolution.width / (float)Screen.currentResolution.height);
        float aspectRatioDifferenceMax = aspectRatio - currentAspectRatio;

        // The int cast truncates toward zero, so a gap of -0.22 on a 2:1 screen becomes -0.2.
        int differenceTenths = (int)(aspectRatioDifferenceMax * 10);
        float truncatedDifference = differenceTenths / 10f;

        float divide = aspectRatioDifferenceMax * (6.3f - truncatedDifference);
        // Multiplying by 100 but dividing by 1000 rounds to two decimals and also shrinks the
        // value tenfold.
        divide = Mathf.Round(divide * 100) / 1000;


        return divide;
    }
    //screen  : 4.8 inch yaklaşık merkezi
    public static float getScreenRatio()
    {
        // The pixel diagonal divided by dots per inch is the diagonal in inches, and dividing by
        // 4.8 makes a 4.8-inch screen return 1. For 1920x1080 at 440 dpi this gives about 5.01
        // inches and a result near 1.04.
        int pw = Screen.width * Screen.width;
        int ph = Screen.height * Screen.height;
        float ds = pw + ph;
        ds = Mathf.Sqrt(ds);

        float ratio = ds / Screen.dpi;
        float newRatio = ratio / 4.8f;

        return newRatio;
    }

    /// <summary>
    /// For each plane, the up acceleration is twice this top climbing speed; InputScript uses this
    /// value as the upper limit on vertical velocity.
    /// </summary>
    public static float getMaxUpVelocity(int planeNo)
    {
        if (planeNo == 1)
            return 4f;
        else if (planeNo == 2)
            return 4f;
        else if (planeNo == 3)
            return 3f;
        else if (planeNo == 4)
            return 4f;
        else if (planeNo == 5)
            return 3f;
        else if (planeNo == 6)
            return 2f;
        else if (planeNo == 7)
            return 2f;
        else if (planeNo == 8)
            return 4f;
        else if (planeNo == 9)
            return 4f;
        else if (planeNo == 10)
            return 4f;
        else return 0;
    }
    /// <summary>
    /// Returned positive; InputScript negates it before clamping.
    /// </summary>
    public static float getMaxDownVelocity(int planeNo)
    {
        if (planeNo == 1)
            return 4f;
        else if (planeNo == 2)
            return 4f;
        else if (planeNo == 3)
            return 3f;
        else if (planeNo == 4)
            return 4f;
        else if (planeNo == 5)
            return 3f;
        else if (planeNo == 6)
            return 2f;
        else if (planeNo == 7)
            return 2f;
        else if (planeNo == 8)
            return 4f;
        else if (planeNo == 9)
            return 4f;
        else if (planeNo == 10)
            return 4f;
        else return 0;
    }

    /// <summary>
    /// Used as the held climb acceleration and, in tap mode, as the instant velocity added on each
    /// press.
    /// </summary>
    public static float getUpAcceleration(int planeNo)
    {
        if (planeNo == 1)
            return 8f;
        else if (planeNo == 2)
            return 8f;
        else if (planeNo == 3)
            return 6f;
        else if (planeNo == 4)
            return 8f;
        else if (planeNo == 5)
            return 6f;
        else if (planeNo == 6)
            return 4f;
        else if (planeNo == 7)
            return 4f;
        else if (planeNo == 8)
            return 8f;
        else if (planeNo == 9)
            return 8f;
        else if (planeNo == 10)
            return 8f;
        else return 0;
    }
    public static float getDownAcceleration(int planeNo)
    {
        if (planeNo == 1)
            return 6f;
        else if (planeNo == 2)
            return 6f;
        else if (planeNo == 3)
            return 5f;
        else if (planeNo == 4)
            return 6f;
        else if (planeNo == 5)
            return 5f;
        else if (planeNo == 6)
            return 4f;
        else if (planeNo == 7)
            return 4f;
        else if (planeNo == 8)
            return 6f;
        else if (planeNo == 9)
            return 6f;
        else if (planeNo == 10)
            return 6f;
        else return 0;
    }

    public static int getPlaneHealth(int planeNo)
    {
        if (planeNo == 1)
            return 2;
        else if (planeNo == 2)
            return 2;
        else if (planeNo == 3)
            return 2;
        else if (planeNo == 4)
            return 3;
        else if (planeNo == 5)
            return 3;
        else if (planeNo == 6)
            return 4;
        else if (planeNo == 7)
            return 5;
        else if (planeNo == 8)
            return 4;
        else if (planeNo == 9)
            return 4;
        else if (planeNo == 10)
            return 5;
        else return 0;
    }

    /// <summary>
    /// Plane 1 and unknown numbers both return 0, so 0 alone cannot tell a free plane from a bad
    /// number; the scene and item tables behave the same way.
    /// </summary>
    public static int getPlaneCost(int planeNo)
    {
        if (planeNo == 1)
            return 0;
        else if (planeNo == 2)
            return 10000;
        else if (planeNo == 3)
            return 30000;
        else if (planeNo == 4)
            return 50000;
        else if (planeNo == 5)
            return 70000;
        else if (planeNo == 6)
            return 90000;
        else if (planeNo == 7)
            return 110000;
        else if (planeNo == 8)
            return 140000;
        else if (planeNo == 9)
            return 170000;
        else if (planeNo == 10)
            return 200000;
        else return 0;
    }

    public static int getSceneCost(int sceneNo)
    {
        if (sceneNo == 1)
            return 0;
        else if (sceneNo == 2)
            return 100000;
        else if (sceneNo == 3)
            return 200000;
        else if (sceneNo == 4)
            return 300000;
        else return 0;
    }

    public static int getItemCost(int itemNo)
    {
        if (itemNo == 1)
            return 0;
        else if (itemNo == 2)
            return 10000;
        else if (itemNo == 3)
            return 20000;
        else if (itemNo == 4)
            return 30000;
        else if (itemNo == 5)
            return 40000;
        else if (itemNo == 6)
            return 50000;
        else if (itemNo == 7)
            return 60000;
        else if (itemNo == 8)
            return 70000;
        else return 0;
    }

    public static float getPlaneSpeed(int planeNo)
    {
        if (planeNo == 1)
            return 4;
        else if (planeNo == 2)
            return 4.5f;
        else if (planeNo == 3)
            return 5;
        else if (planeNo == 4)
            return 4.5f;
        else if (planeNo == 5)
            return 5.5f;
        else if (planeNo == 6)
            return 5.5f;
        else if (planeNo == 7)
            return 5.5f;
        else if (planeNo == 8)
            return 5.5f;
        else if (planeNo == 9)
            return 6;
        else if (planeNo == 10)
            return 6;
        else return 0;
    }
}
