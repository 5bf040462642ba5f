/*
 * Pools one inactive instance of each prefab under a PowerPool object and shows at most one at a
 * time. Start sets the index range from how many consecutive items of the selected scene are
 * unlocked. GeneratePower hides the previous pick, draws an index and places that instance at the
 * player's x minus 10 at a random height. Start must run before GeneratePower.
 */
using UnityEngine;
using System.Collections.Generic;

public class PowerManager : MonoBehaviour 
{
	public static PowerManager instance;
	
	public List<GameObject> prefabs = new List<GameObject>();
	
	public List<GameObject> prefabPool = new List<GameObject>();
	
	public GameObject tempPool;
	
	protected GameObject containerObject;

	public bool isFirstCall;
	
	private int val;
	
	private Vector3 pos;
	
	private int max;
	private int min;
	
	void Awake()
	{
		instance = this;	
	}

	void Start () 
	{
		containerObject = new GameObject("PowerPool");
		for(int i = 0; i < prefabs.Count; ++i)
		{
			prefabPool.Add((GameObject)Instantiate(prefabs[i]));
			prefabPool[i].SetActive(false);
			prefabPool[i].transform.parent = containerObject.transform;
		}
		
		min=0;
		max=8;
		// max starts at 8 and gains one per consecutively unlocked item, stopping at the first
		// locked one. With items 1 to 3 unlocked max is 11, so Random.Range(int,int) picks 0 to
		// 10. The prefabs list must then hold at least 11 entries.
		for(int i = 1; i <=7; ++i)
		{
			if(PlayerPrefs.GetInt("scene"+GameManager.selectedSceneNo+"_item"+i,0)==1)
			{
				max++;
			}
			else
			{
				break;
			} 
		}
		
		pos=new Vector3(0,0,0);
	}
	
	public void DeactivateObject()
	{
		tempPool.SetActive (false);
		tempPool.transform.position=Vector3.zero;
	}

	
	internal void GeneratePower()
	{
		// return if player is null
		if (Player.instance == null || GameManager.gameState != GameManager.GameState.Playing) 
		{
			return;
		}
		
		// About one call in five returns early and leaves the current item shown.
		if(Random.value<0.2f)
		{
			return;
		}
		
		
		// The first shown item is not preceded by a hide. Every later call deactivates the
		// previous pick before choosing again.
		if(!isFirstCall)
		{
			isFirstCall=true;
		}
		else
		{
			DeactivateObject();
		}
				
		// Until isKolayCompleted is set, only indices from 7 up are drawn, e.g. 7 to 10 when max
		// is 11.
		if(!GameManager.isKolayCompleted)
		{
			min=7;
		}
		else
		{
			min=0;
		}
		
		val = Random.Range (min, max);
		
		// keep z at 0
		pos.x = Player.instance.transform.position.x-10;
		pos.y = Random.Range (-2f, 2f);
		
		// The same instance can be drawn twice in a row. Having just been deactivated, it is
		// simply moved and shown again.
		tempPool=prefabPool[val];

		tempPool.transform.position = pos;
		tempPool.SetActive(true);
		
	}
}
