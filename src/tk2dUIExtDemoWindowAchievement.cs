/*
 * Runs the achievement window's back navigation. Escape or the back button works only while
 * GameManager.isAchievementMi is set. It hides the window and its empty backgrounds, shows one of
 * three filled backgrounds at random, brings back HideMenu and resets the GameManager menu flags,
 * then activates PlaneInitMenu.
 */
using UnityEngine;

[AddComponentMenu("2D Toolkit UI Extensions/Demo/Windows/tk2dUIExtDemoWindowAchievement")]
public class tk2dUIExtDemoWindowAchievement : tk2dUIExtNavigationElement
{
    public GameObject WindowAchievement;
    public GameObject HideMenu;
    public GameObject backGround;
    public GameObject backGround2;
    public GameObject backGround3;
    public GameObject backGroundBos1;
    public GameObject backGroundBos2;
    public GameObject backGroundBos3;
    float val;
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && GameManager.isAchievementMi == true)
        {
            GoBackButton();
        }
    }
    private void setBackGroundDolu()
    {

        // Random.Range with int arguments excludes the upper bound, so val is 0, 1 or 2 and each
        // background has an equal chance. For example, 1 shows only backGround2.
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
    public void GoBackButton()
    {

        // The whole sequence is skipped while GameManager.isButtonReady is false. It is cleared at
        // the start and set back once PlaneInitMenu has been activated.
        if (GameManager.isButtonReady == true)
        {
            SoundEffectManager.instance.clickSoundPlay();
            GameManager.isButtonReady = false;
            GameManager.isAchievementMi = false;
            backGroundBos1.SetActive(false);
            backGroundBos2.SetActive(false);
            backGroundBos3.SetActive(false);
            setBackGroundDolu();
            WindowAchievement.SetActive(false);
            HideMenu.SetActive(true);
            GameManager.giristeMi = true;
            GameManager.selectPlaneMi = false;
            GameManager.isSceneSelectMi = false;
            PlaneInitMenu.instance.ActivateObject();
            
            GameManager.isButtonReady = true;
        }

    }
    public override void OnNavigatedTo(System.Collections.Generic.Dictionary<string, object> args)
    {

    }

    public override void OnNavigatedFrom()
    {

    }
}
