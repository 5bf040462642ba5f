/*
 * Shows four power-up timer bars and turns each power off on the Player when its bar runs out.
 * startCheck(i) fills one bar for index 0 shield, 1 energy (magnet), 2 turbo or 3 slow time. It
 * then restarts a repeating CheckForProgress. Each tick lowers every running power's bar by
 * deltaTime over that power's base duration and hides bars whose power is already off. Polling
 * stops once checkStarted is false and no power flag is set. BeforeStartGame empties and hides all
 * four bars.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("2D Toolkit UI Extensions/Demo/Windows/tk2dUIExtDemoWindowGame")]
public class tk2dUIExtDemoWindowGame : tk2dUIExtNavigationElement
{
    public tk2dUIProgressBar progressBarShield;
    public tk2dUIProgressBar progressBarEnergy;
    public tk2dUIProgressBar progressBarSlow;
    public tk2dUIProgressBar progressBarTurbo;
    /// <summary>
    /// Set by startCheck and cleared by stopCheck or by any bar running out; it is only one of the
    /// conditions for ending the polling.
    /// </summary>
    private bool checkStarted;

    public override void OnNavigatedTo(Dictionary<string, object> args)
    {
    }

    public override void OnNavigatedFrom()
    {
    }

    internal void BeforeStartGame()
    {
        this.progressBarShield.Value = 0f;
        this.progressBarShield.gameObject.SetActive(false);
        this.progressBarEnergy.Value = 0f;
        this.progressBarEnergy.gameObject.SetActive(false);
        this.progressBarSlow.Value = 0f;
        this.progressBarTurbo.gameObject.SetActive(false);
        this.progressBarTurbo.Value = 0f;
        this.progressBarSlow.gameObject.SetActive(false);
    }

    internal void startCheck(int i)
    {
        // An index outside 0 to 3 fills no bar but still restarts polling.
        if (i == 0)
        {
            this.progressBarShield.Value = 1f;
            this.progressBarShield.gameObject.SetActive(true);
        }
        else if (i == 1)
        {
            this.progressBarEnergy.Value = 1f;
            this.progressBarEnergy.gameObject.SetActive(true);
        }
        else if (i == 2)
        {
            this.progressBarTurbo.Value = 1f;
            this.progressBarTurbo.gameObject.SetActive(true);
        }
        else if (i == 3)
        {
            this.progressBarSlow.Value = 1f;
            this.progressBarSlow.gameObject.SetActive(true);
        }
        this.checkStarted = true;
        // Polls at the current frame's delta time; one repeating invoke drains all active bars.
        CancelInvoke("CheckForProgress");
        InvokeRepeating("CheckForProgress", 0f, Time.deltaTime);
    }

    internal void stopCheck()
    {
        // Polling continues while any power flag is still on; only the final check in
        // CheckForProgress cancels it.
        this.checkStarted = false;
    }

    private void CheckForProgress()
    {
        // While GamePlayGUI.saydirmaBaslasinMi is true, or no Player exists, ticks do nothing, so
        // the bars pause.
        if (GamePlayGUI.saydirmaBaslasinMi || !Player.instance)
        {
            return;
        }
        if (Player.instance.isShieldOn)
        {
            if (this.progressBarShield.Value <= 0f)
            {
                this.progressBarShield.gameObject.SetActive(false);
                Player.instance.DeActivateShieldPower();
                this.checkStarted = false;
            }
            // Example: a base duration of 5 and deltaTime of 0.02 take 0.004 per tick, so a full
            // bar lasts 250 ticks.
            this.progressBarShield.Value += (-Time.deltaTime) * (1f / GameVariables.sheildBaseDuration);
        }
        else if (this.progressBarShield.gameObject.activeSelf)
        {
            this.progressBarShield.gameObject.SetActive(false);
        }
        if (Player.instance.isMagnetOn)
        {
            if (this.progressBarEnergy.Value <= 0f)
            {
                this.progressBarEnergy.gameObject.SetActive(false);
                // Only the magnet expiry also calls Player.stopCheck.
                Player.instance.DisableMagneticField();
                Player.instance.stopCheck();
                this.checkStarted = false;
            }
            this.progressBarEnergy.Value += (-Time.deltaTime) * (1f / GameVariables.magnetBaseDuration);
        }
        else if (this.progressBarEnergy.gameObject.activeSelf)
        {
            this.progressBarEnergy.gameObject.SetActive(false);
        }
        if (Player.instance.isTurboOn)
        {
            if (this.progressBarTurbo.Value <= 0f)
            {
                this.progressBarTurbo.gameObject.SetActive(false);
                Player.instance.DeActivateTurboPower();
                this.checkStarted = false;
            }
            this.progressBarTurbo.Value += (-Time.deltaTime) * (1f / GameVariables.turboBaseDuration);
        }
        else if (this.progressBarTurbo.gameObject.activeSelf)
        {
            this.progressBarTurbo.gameObject.SetActive(false);
        }
        if (Player.instance.isSlowTimeOn)
        {
            if (this.progressBarSlow.Value <= 0f)
            {
                this.progressBarSlow.gameObject.SetActive(false);
                Player.instance.DisableSlowTime();
                this.checkStarted = false;
            }
            this.progressBarSlow.Value += (-Time.deltaTime) * (1f / GameVariables.slowTimeBaseDuration);
        }
        else if (this.progressBarSlow.gameObject.activeSelf)
        {
            this.progressBarSlow.gameObject.SetActive(false);
        }
        if (!this.checkStarted && !Player.instance.isSlowTimeOn && !Player.instance.isTurboOn && !Player.instance.isMagnetOn && !Player.instance.isShieldOn)
        {
            // The parameterless CancelInvoke stops every pending Invoke on this component, not
            // just CheckForProgress.
            CancelInvoke();
        }
    }
}
