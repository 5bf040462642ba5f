/*
 * Runs the help window, which closes through the back button or Escape. Closing picks a random
 * background, swaps the help window for HideMenu, resets GameManager's menu-state flags and calls
 * PlaneInitMenu.instance.ActivateObject.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("2D Toolkit UI Extensions/Demo/Windows/tk2dUIExtDemoWindowHelp")]
public class tk2dUIExtDemoWindowHelp : tk2dUIExtNavigationElement
{
    public GameObject HideMenu;
    public GameObject WindowHelp;
    public GameObject backGround;
    public GameObject backGround2;
    public GameObject backGround3;
    public GameObject backGroundBos1;
    public GameObject backGroundBos2;
    public GameObject backGroundBos3;
    private float val;

    private void Update()
    {
        // GoBackButton clears isHelpMi, so further Escape presses are ignored until that flag is
        // set again.
        if (Input.GetKeyDown(KeyCode.Escape) && GameManager.isHelpMi)
        {
            this.GoBackButton();
        }
    }

    private void setBackGroundDolu()
    {
        // The integer overload of Random.Range excludes the upper bound and returns 0, 1 or 2.
        // Each value turns on exactly one of the three backgrounds.
        this.val = UnityEngine.Random.Range(0, 3);
        if ((this.val >= 0f) && (this.val < 1f))
        {
            this.backGround.SetActive(true);
            this.backGround2.SetActive(false);
            this.backGround3.SetActive(false);
        }
        else if ((this.val >= 1f) && (this.val < 2f))
        {
            this.backGround.SetActive(false);
            this.backGround2.SetActive(true);
            this.backGround3.SetActive(false);
        }
        else
        {
            this.backGround.SetActive(false);
            this.backGround2.SetActive(false);
            this.backGround3.SetActive(true);
        }
    }

    public void GoBackButton()
    {
        SoundEffectManager.instance.clickSoundPlay();
        GameManager.isHelpMi = false;
        // The background is chosen before the help window is hidden and the menu is shown.
        this.setBackGroundDolu();
        this.WindowHelp.SetActive(false);
        this.HideMenu.SetActive(true);
        GameManager.giristeMi = true;
        GameManager.selectPlaneMi = false;
        GameManager.isSceneSelectMi = false;
        PlaneInitMenu.instance.ActivateObject();
    }

    public override void OnNavigatedTo(Dictionary<string, object> args)
    {
    }

    public override void OnNavigatedFrom()
    {
    }
}
