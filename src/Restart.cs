using UnityEngine;

public class Restart : MonoBehaviour {
	
	public MonoBehaviour scriptToInvoke;
	public string methodToInvoke;

	// Use this for initialization
	void Start () {

	}
	
	void OnMouseDown(){
		string[] scenes = {"gameplay1","gameplay2","gameplay3","gameplay4"};
		// The int overload excludes 4, so 0..3 indexes all four scenes evenly.
		int rand = Random.Range(0,4);
		Application.LoadLevel (scenes [rand]);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
