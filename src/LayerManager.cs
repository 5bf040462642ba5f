using UnityEngine;

public class LayerManager : MonoBehaviour {
	
	public GameObject objectPrefabs;
	public float percentageSpeed = 100;
	
	private float xPos;
	private float minXPos;
	
	private Transform myTransform;
	
	private float speed;
	private float width;
	private float layerSpeed;
	
	private Vector3 pos2;
	Vector3 pos;

	private GameObject temp;
	
	// Use this for initialization
	void Start () 
	{
		
		xPos=5;
		minXPos=-15;
		
		myTransform = transform;
		
		// For example, 50 gives 0.5, so the layer moves at half the player's speed.
		layerSpeed = percentageSpeed * 0.01f; // convert percentage to a 0-1 number.	
		pos=new Vector3(0,0,0);
		pos2=new Vector3(0,0,0);
		
		// Remove child objects -- the reason for this routine is so that you can quickly
		// arrange your scene in the Unity editor to see how different layers overlap.
		// Then in playmode the layers will be prepped and ready for the game. 
		
		for (int i=0;i<myTransform.childCount;i++)
		{
			Destroy(myTransform.GetChild(i).gameObject);
		}
		
		// add objects at start	
		for (int i=0;i<myTransform.childCount;i++)
		{
			AddObject(null);			
		}
	}
	
	// Adds an instance of the object prefab at a position offset to the last one added.	
	// Pass in null / left empty for the object prefab and it will instantiate one.
	
	internal void AddObject(GameObject go)
	{
		
		// Stops placing objects once the next slot is past minXPos in world space; with xPos 5 and
		// the layer at 0, slots continue until xPos drops below -15.
		if((xPos+myTransform.position.x)<minXPos)
		{
			return;
		}
		
		// Create an object. The purpose of this is so if a derived class inherits from LayerManager
		// it can pass in an prefab object (such as to add partcles or something else.) 
		
		temp = go;
		
		if (temp == null) // only created if no other game object is going to be passed in.
		{
			temp = (GameObject) Instantiate(objectPrefabs,Vector3.zero, Quaternion.identity);
			// Width is half the prefab's x scale and is only updated for new instances; recycled
			// objects reuse the last value.
			width = temp.transform.localScale.x*0.5f;
		}

		temp.transform.parent = myTransform; // child to this game object.
		
		// Moves back half a width to the centre of the new object, then another half below to its
		// far edge, so objects tile edge to edge leftward.
		xPos-=width;	
		pos2.x=xPos;
		
		
		
		temp.transform.localPosition = pos2;
		xPos-=width;	// find next position.
	}
	
	void FixedUpdate () 
	{

		if(GameManager.gameState!= GameManager.GameState.Playing)
		{
			return;
		}

		speed = Player.currentSpeed * layerSpeed;
		pos=myTransform.position;
		pos.x+=speed;
		// Lerping toward a point speed units ahead moves the layer by about speed times deltaTime
		// per step.
		myTransform.position=Vector3.Lerp(myTransform.position,pos,Time.deltaTime);
	} 
}
