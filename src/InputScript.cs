/*
 * Moves the player's Rigidbody up and down using per-plane limits from GameVariables. Press and
 * release on this object's collider set pressed, which in tap mode selects climbing or falling;
 * otherwise the up and down buttons decide. FixedUpdate applies the motion and then clamps
 * vertical speed.
 */
using UnityEngine;

public class InputScript : MonoBehaviour
{
    public static InputScript instance;
    private Rigidbody playerRigidBody;

    internal bool pressed;

    public tk2dUIItem upButton;
    public tk2dUIItem downButton;

    private Transform myTransform;

    private Vector3 posDown, posUp, velMaxDown, velMaxUp, velDriftUp, velDriftDown;

    float maxDownVelocity, maxUpVelocity, downAcc, upAcc;


    void Awake()
    {

        instance = this;
        myTransform = transform;

        // This zeroes gravity for the whole physics scene, so vertical motion comes only from the
        // forces applied here.
        Physics.gravity = new Vector3(0, 0, 0);

        // The down values are negated so that all four are signed world-y numbers; for plane 6
        // this gives -2, 2, -4 and 4.
        maxDownVelocity = -GameVariables.getMaxDownVelocity(GameManager.selectedPlaneNo);
        maxUpVelocity = GameVariables.getMaxUpVelocity(GameManager.selectedPlaneNo);
        downAcc = -GameVariables.getDownAcceleration(GameManager.selectedPlaneNo);
        upAcc = GameVariables.getUpAcceleration(GameManager.selectedPlaneNo);

        posDown = new Vector3(0, downAcc, 0);
        posUp = new Vector3(0, upAcc, 0);

        velMaxDown = new Vector3(0, 0, 0);
        velMaxUp = new Vector3(0, 0, 0);
        velDriftUp = new Vector3(0, 0, 0);
        velDriftDown = new Vector3(0, 0, 0);

        // Narrows the object on narrower screens: on 4:3, the width becomes 1 - 0.262 = 0.738 of
        // its original value.
        myTransform.localScale = new Vector3(myTransform.localScale.x * (1f - GameVariables.getCalculatedScale()), myTransform.localScale.y, myTransform.localScale.z); 
    }

    void Start()
    {

        // Until Start1 finds the player, FixedUpdate returns early because playerRigidBody is
        // still null.
        Invoke("Start1", 0.2f);
    }

    void Start1()
    {

        playerRigidBody = GameObject.FindGameObjectWithTag("Player").rigidbody;
    }

    void OnMouseDown()
    {

        if (Time.timeScale == 0 && !GamePlayGUI.isPauseScreen)
        {

            Time.timeScale = 1;
        }

        if (GameManager.gameState == GameManager.GameState.Start && !GamePlayGUI.isPauseScreen)
        {

            GameManager.instance.StartGame();
        }

        if (GameManager.gameState == GameManager.GameState.Playing && GameManager.isTapSelected)
        {

            // Adds upAcc to velocity at once, for example +8 for plane 1, and the next FixedUpdate
            // clamps it to the plane's top climbing speed.
            playerRigidBody.AddForce(posUp, ForceMode.VelocityChange);
        }

        pressed = true;
    }

    void OnMouseUp()
    {

        pressed = false;
    }

    void FixedUpdate()
    {

        if (!playerRigidBody)
            return;

        if (GameManager.gameState != GameManager.GameState.Playing)
            return;

        if (GamePlayGUI.saydirmaBaslasinMi)
            return;



        // In tap mode, releasing always means falling. In button mode with no button held, any
        // vertical motion is replaced by a slow 0.1 drift in the same direction.
        if (GameManager.isTapSelected)
        {
            if (pressed)
            {

                ScreenPressed();
            }
            else
            {
                ScreenNotPressed();
            }
        }
        else
        {
            if (upButton.IsPressed || downButton.IsPressed)
            {

                if (upButton.IsPressed)
                    ScreenPressed();
                else if (downButton.IsPressed)
                    ScreenNotPressed();

            }
            else if (playerRigidBody.velocity.y > 0)
            {

                velDriftUp.x = playerRigidBody.velocity.x;
                velDriftUp.y = 0.1f;
                velDriftUp.z = playerRigidBody.velocity.z;
                
                playerRigidBody.velocity = velDriftUp;
            }
            else if (playerRigidBody.velocity.y < 0)
            {

                velDriftDown.x = playerRigidBody.velocity.x;
                velDriftDown.y = -0.1f;
                velDriftDown.z = playerRigidBody.velocity.z;

                playerRigidBody.velocity = velDriftDown;
            }
        }

        // Clamping runs after the input step, so no force can exceed the plane's limits; x and z
        // are kept.
        if (playerRigidBody.velocity.y < maxDownVelocity)
        {

            velMaxDown.x = playerRigidBody.velocity.x;
            velMaxDown.y = maxDownVelocity;
            velMaxDown.z = playerRigidBody.velocity.z;

            playerRigidBody.velocity = velMaxDown;
        }

        if (playerRigidBody.velocity.y > maxUpVelocity)
        {

            velMaxUp.x = playerRigidBody.velocity.x;
            velMaxUp.y = maxUpVelocity;
            velMaxUp.z = playerRigidBody.velocity.z;

            playerRigidBody.velocity = velMaxUp;
        }

    }

    /// <summary>
    /// When still rising, pulls the whole velocity toward zero before pushing down. At a 0.02 step
    /// that removes 20% per step, twice the braking used in ScreenPressed.
    /// </summary>
    public void ScreenNotPressed()
    {
        if (playerRigidBody.velocity.y > 0)
        {
            playerRigidBody.velocity = Vector3.Lerp(playerRigidBody.velocity, Vector3.zero, 10f * Time.deltaTime);
        }
        playerRigidBody.AddForce(posDown, ForceMode.Acceleration);
    }
    public void ScreenPressed()
    {
        if (playerRigidBody.velocity.y < 0)
        {
            playerRigidBody.velocity = Vector3.Lerp(playerRigidBody.velocity, Vector3.zero, 5f * Time.deltaTime);
        }
        playerRigidBody.AddForce(posUp, ForceMode.Acceleration);
    }
}
