/*
 * On awake, spawns the prefab for the one-based selected plane number at x 3.
 */
using UnityEngine;

public class PlaneInit : MonoBehaviour
{
	public GameObject[] planes;
	
	void Awake()
	{
		GameObject go = Instantiate(planes[GameManager.selectedPlaneNo - 1]) as GameObject;
		go.transform.position = new Vector3(3f,0f,0f);
	}
}
