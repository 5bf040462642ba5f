using UnityEngine;

public class GoToMenuFromIntro : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Moves straight to the menu scene as soon as the intro scene starts, so the scene named
        // "menu" must be in the build.
        Application.LoadLevel("menu");
	}
}
