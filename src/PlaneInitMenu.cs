/*
 * Builds one hidden, shrunken copy of each plane prefab under a PlanePool object, then shows a
 * random copy at the menu spot. Other callers show a chosen copy at a given position or hide the
 * last one shown. tempPool holds that last copy, so only one shown plane is tracked at a time.
 */
using UnityEngine;
using System.Collections.Generic;


public class PlaneInitMenu : MonoBehaviour
{

	internal static PlaneInitMenu instance;
	
	protected GameObject containerObject;
	
	public List<GameObject> planes = new List<GameObject>();
	public List<GameObject> prefabPool = new List<GameObject>();
	
	public GameObject tempPool;
	public Vector3 planePos;
	
	void Awake()
	{
		instance = this;
		
		containerObject = new GameObject("PlanePool");
		
		// Create the initial pool
		for (int i = 0 ; i < planes.Count ; i++)
		{
			prefabPool.Add( (GameObject)Instantiate(planes[i]) );
			prefabPool[i].SetActive(false);
			// Width and height drop to 70 percent; depth is left unchanged.
			prefabPool[i].transform.localScale = new Vector3(prefabPool[i].transform.localScale.x * 0.7f ,prefabPool[i].transform.localScale.y * 0.7f ,prefabPool[i].transform.localScale.z );
			prefabPool[i].transform.parent = containerObject.transform;
		}
		
		planePos = new Vector3 (-2f, -0.8f, 0f);
		ActivateObject();
	}
	
	/*
	 * We activate a randomly chosen plane from the pool at the menu position
	 */
	
	internal void ActivateObject()
	{
		// The integer overload excludes 10, so the choice is 0 to 9 and the pool needs at least
		// ten planes.
		int planeChoice = Random.Range(0,10);
		tempPool = prefabPool[planeChoice];
		tempPool.transform.position = planePos;
		Player.currentSpeed = 0f;
		tempPool.SetActive(true);
	}
	
	internal void ActivateObjectPos (Vector3 pos, int index, bool menuToSelect)
	{
		tempPool = prefabPool[index];
		tempPool.transform.position = pos;
		
		// Staying on the select screen keeps the plane still; otherwise speed -10 sends it toward
		// +x.
		if (menuToSelect == true)
		{
			Player.currentSpeed = 0f;
		}
		else
		{
			Player.currentSpeed = -10f;
		}
		tempPool.SetActive(true);
	}
	
	/*
	 * We disable the object from the scenario
	 */
	
	internal void DeactivateObject()
	{
		// Hides the copy and parks it at the origin.
		tempPool.SetActive(false);
		tempPool.transform.position = Vector3.zero;
	}
	
	
}
