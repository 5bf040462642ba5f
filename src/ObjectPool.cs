/*
 * Keeps a pool of inactive level pieces and coin groups and places one at a time along the
 * negative x axis ahead of the player. Start instantiates everything once under a single
 * "ObjectPool" container, then shows a coin group first. UpdateFunc runs every 0.2 seconds. When
 * the player has moved far enough past the current piece, it hides that piece and activates a
 * random pooled obstacle 37.1 units further on. It also asks PowerManager for a power on
 * alternating swaps. The shared state is tempPool, the single piece on screen, and currentXPos,
 * where the next one goes.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectPool : MonoBehaviour {

	public static ObjectPool instance;
	public List<GameObject> prefabs = new List<GameObject>();
	public List<GameObject> prefabs2 = new List<GameObject>();
	public List<GameObject> prefabs3 = new List<GameObject>();
	public List<GameObject> prefabs4 = new List<GameObject>();
	public List<GameObject> genelPrefabs = new List<GameObject>();
	public List<GameObject> turboPrefabs = new List<GameObject>();
	/// <summary>
	/// Filled in Start in this order: the scene's own prefab list, then genelPrefabs, then
	/// turboPrefabs, so a piece's range of indices tells which group it came from.
	/// </summary>
	public List<GameObject> prefabPool = new List<GameObject>();

	public List<GameObject> coinPrefabs = new List<GameObject>();
	public List<GameObject> coinPrefabPool = new List<GameObject>();
	public GameObject tempPool;
	Object[] blockList;
	protected GameObject containerObject;
	static int index;
	public float currentXPos;
	/// <summary>
	/// Counts swaps since the last power was generated, so that powers can alternate between swaps.
	/// </summary>
	int powerCount;
	public bool isFirstCall;

	/// <summary>
	/// Only x is ever written, so every placed piece sits at y = 0 and z = 0.
	/// </summary>
	Vector3 pos;
	Transform[] children;
	void Start () {
		instance = this;
		containerObject = new GameObject ("ObjectPool");
		// The first piece is placed 15 units behind the player's x, on the side the player is
		// heading toward.
		currentXPos = GameObject.FindGameObjectWithTag ("Player").transform.position.x-15f;
		int baslangic = 0;
		powerCount = 0;
		pos = new Vector3 (0, 0, 0);
		if (GameManager.selectedSceneNo == 1) {
			// Writing prefabPool[i] right after Add only works because the pool starts empty, so
			// Add's slot equals i.
			for (int i = 0; i < prefabs.Count; i++) {
				prefabPool.Add ((GameObject)Instantiate (prefabs [i]));
				prefabPool [i].SetActive (false);
				prefabPool [i].transform.parent = containerObject.transform;
			}
			baslangic += prefabs.Count;
		} else if (GameManager.selectedSceneNo == 2) {
			for (int i = 0; i < prefabs2.Count; i++) {
				prefabPool.Add ((GameObject)Instantiate (prefabs2 [i]));
				prefabPool [i].SetActive (false);
				prefabPool [i].transform.parent = containerObject.transform;
			}
			baslangic += prefabs2.Count;
		} else if (GameManager.selectedSceneNo == 3) {
			for (int i = 0; i < prefabs3.Count; i++) {
				prefabPool.Add ((GameObject)Instantiate (prefabs3 [i]));
				prefabPool [i].SetActive (false);
				prefabPool [i].transform.parent = containerObject.transform;
			}
			baslangic += prefabs3.Count;
		} else if (GameManager.selectedSceneNo == 4) {
			for (int i = 0; i < prefabs4.Count; i++) {
				prefabPool.Add ((GameObject)Instantiate (prefabs4 [i]));
				prefabPool [i].SetActive (false);
				prefabPool [i].transform.parent = containerObject.transform;
			}
			baslangic += prefabs4.Count;
		}
		int sayac = 0;
		// i keeps counting from baslangic so it matches the slot just added, while sayac walks
		// genelPrefabs from 0.
		for (int i = baslangic; i < baslangic + genelPrefabs.Count; i++) {
			prefabPool.Add ((GameObject)Instantiate (genelPrefabs [sayac]));
			prefabPool [i].SetActive (false);
			prefabPool [i].transform.parent = containerObject.transform;
			sayac++;
		}
		baslangic += genelPrefabs.Count;
		sayac = 0;
		for (int i = baslangic; i < baslangic + turboPrefabs.Count; i++) {
			prefabPool.Add ((GameObject)Instantiate (turboPrefabs [sayac]));
			prefabPool [i].SetActive (false);
			prefabPool [i].transform.parent = containerObject.transform;
			sayac++;
		}

		for (int i = 0; i < coinPrefabs.Count; i++) {
			coinPrefabPool.Add ((GameObject)Instantiate (coinPrefabs [i]));
			coinPrefabPool [i].SetActive (false);
			coinPrefabPool [i].transform.parent = containerObject.transform;
		}
		// The run always starts on a coin group; UpdateFunc then switches to obstacles, with
		// isFirstCall marking that switch.
		ActivateCoinObject ();
		InvokeRepeating ("UpdateFunc", 0.1f, 0.2f);
	}

	public void ActivateCoinObject(){
		// The int overload of Random.Range excludes the upper bound, so every coin group can be
		// picked.
		index = UnityEngine.Random.Range (0, coinPrefabPool.Count);
		tempPool = coinPrefabPool [index];
		pos.x = currentXPos;
		tempPool.transform.position = pos;
		tempPool.SetActive (true);
		foreach (Transform item in tempPool.transform) {
			item.gameObject.SetActive (true);
		}
	}

	public void DeactivateCoinObject(){
		tempPool.SetActive (false);
		tempPool.transform.position = Vector3.zero;
	}

	public void ActivateObject(){
		if (Player.instance!=null && Player.instance.isTurboOn) {
			// During turbo, only slots from 90 to the end of the pool are drawn. Otherwise only
			// slots 0–14 are drawn, or 0–89 once isKolayCompleted is set.
			index = UnityEngine.Random.Range (90, prefabPool.Count);
		} else {
			
			if (!GameManager.isKolayCompleted) {
				index = UnityEngine.Random.Range (0, 15);
			} else {
				index = UnityEngine.Random.Range (0, 90);
			}
		}
		tempPool = prefabPool [index];
		pos.x = currentXPos;
		tempPool.transform.position = pos;
		tempPool.SetActive (true);
		// Passing true also returns inactive children, so coins that were hidden on pickup
		// reappear when the piece is reused.
		children = tempPool.GetComponentsInChildren<Transform> (true);
		foreach (Transform item in children) {
			item.gameObject.SetActive (true);
		}
	}

	public void DeactivateObject(){
		tempPool.SetActive (false);
		tempPool.transform.position = Vector3.zero;
		tempPool = null;
	}


	void UpdateFunc(){
		if (Player.instance == null || GameManager.gameState != GameManager.GameState.Playing)
			return;
		if (!isFirstCall) {
			// The piece is swapped once the player's x is more than 17.1 below its x. For example,
			// a piece at -15 is replaced when the player passes -32.1.
			if (tempPool.transform.position.x-17.1f > Player.instance.transform.position.x) {
				DeactivateCoinObject ();
				currentXPos -= 37.1f;
				ActivateObject ();
				isFirstCall = true;
				PowerManager.instance.GeneratePower ();
				powerCount++;
			}
		} else {
			if (tempPool.transform.position.x-17.1f > Player.instance.transform.position.x) {
				DeactivateObject ();
				currentXPos -= 37.1f;
				ActivateObject ();
				// From the first swap's power on, this alternates: the second swap sets the count
				// to 2 with no power, and the third resets it to 1 and generates one.
				if (powerCount == 1) {
					powerCount++;
				} else {
					powerCount = 1;
					PowerManager.instance.GeneratePower ();
				}
			}
		}
	}
}
