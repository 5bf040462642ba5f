using UnityEngine;

public class LayerObject : MonoBehaviour {
	
	private LayerManager layerManager;
	private Transform myTransform;
	// Use this for initialization
	void Start () 
	{
		myTransform=transform;
		layerManager = myTransform.parent.GetComponent<LayerManager>(); // get parent
	}


	// Called when another collider (such as the object detector) passes over the parent object.
	// This will if (by chance) the detector passes over two game objects simultaneously, but that
	// should hopefully never happen!!!
	void OnTriggerEnter(Collider other)
	{
		// Matched by object name, so renaming the detector object stops layer recycling.
		if (other.name == "Layer Object Detector") // check colliding object is the detector
		{		
			// Reparents and moves this same object to the next free slot instead of instantiating
			// a new one.
			layerManager.AddObject(gameObject); // sends "this" object to the layer manager to add again, in a
			                                    // different position. 
			
		}
	}
}
