/*
 * Spins the object about its local Z axis while rotate is true.
 */
using UnityEngine;

public class RotationScript : MonoBehaviour 
{
	public float speed = 1f;
    public bool rotate;

     Transform myTransform;
     
     Vector3 pos;
   
    
    void Start () 
	{
        myTransform = transform;
        pos = new Vector3(0f, 0f, 0f);
    }
    
    
    void Update () 
	{
        if(rotate)
        {
            // Adds speed degrees each frame, not scaled by frame time, so the spin rate follows
            // the frame rate.
            pos.z = speed;
            myTransform.localEulerAngles += pos;
        }
    }
}
