/*
 * Spins the object about its local z axis on each frame while the game is Playing. On every enable
 * after the first, it restores the local x position recorded on the first enable.
 */
using UnityEngine;

public class DonmeHareket : MonoBehaviour
{

    

    public float speed;

    private Transform myTransform;
    private bool isSet;
    private float x;

    

    float tempSpeed;

    void Start()
    {

        myTransform = transform;
    }

    void OnEnable()
    {
        // OnEnable runs before Start, so it reads transform directly because myTransform is not
        // yet set.
        if (!isSet)
        {
            x = transform.localPosition.x;
            isSet = true;
        }
        else {

            transform.localPosition = new Vector3(x, transform.localPosition.y, transform.localPosition.z);

        
        }
    }

    void Update()
    {
        if (GameManager.gameState != GameManager.GameState.Playing)
        {
            return;
        }

        // The slow-time flag on Player lowers the spin from 10 × speed to 3 × speed degrees per
        // second.
        tempSpeed = Player.instance.isSlowTimeOn ? 3 * speed : 10f * speed;

        myTransform.Rotate(0,0,tempSpeed * Time.deltaTime, Space.Self);
    }

    
}
