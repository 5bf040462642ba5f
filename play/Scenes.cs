// The scenes, laid out in code with blank placeholder objects (no art): "intro", "menu" and
// "Game Play" (also registered as "gameplay1".."gameplay4", the names Restart loads).
using UnityEngine;

public static partial class Scenes
{
	public static void Register()
	{
		Engine.AddScene("intro", Intro);
		Engine.AddScene("menu", Menu);
		Engine.AddScene("Game Play", GamePlay);
		for (int i = 1; i <= 4; i++) Engine.AddScene("gameplay" + i, GamePlay);
	}

	static void Intro()
	{
		Obj("GoToMenuFromIntro").AddComponent<GoToMenuFromIntro>();
		Obj("DefaultManager").AddComponent<DefaultManager>();
		Obj("ReklamManager").AddComponent<ReklamManager>();
		Obj("InAppPurchase").AddComponent<InAppPurchase>();
		Obj("HeyzApInit").AddComponent<HeyzApInit>();
		Obj("VungleInit").AddComponent<VungleInit>();
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		if (tag != null) go.tag = tag;
		if (!active) go.SetActive(false);
		return go;
	}

	static GameObject Picture(string name, GameObject parent, bool active = true)
	{
		GameObject go = Obj(name, parent, active);
		go.AddComponent<Image>();
		return go;
	}

	static tk2dTextMesh Text(string name, GameObject parent, string text = "", bool active = true)
	{
		tk2dTextMesh mesh = Obj(name, parent, active).AddComponent<tk2dTextMesh>();
		mesh.text = text;
		return mesh;
	}

	static GameObject Tap(string name, GameObject parent, MonoBehaviour target, string method, bool active = true)
	{
		GameObject go = Obj(name, parent, active);
		Button button = go.AddComponent<Button>();
		button.target = target;
		button.method = method;
		return go;
	}

	/// <summary>A button whose handler is internal: it goes through an ExitButtonClick.</summary>
	static GameObject Click(string name, GameObject parent, MonoBehaviour target, string method, bool active = true)
	{
		GameObject go = Obj(name, parent, active);
		ExitButtonClick click = go.AddComponent<ExitButtonClick>();
		click.scriptToInvoke = target;
		click.methodToInvoke = method;
		return go;
	}

	static AudioSource Sound(string name, GameObject parent)
	{
		return Obj(name, parent).AddComponent<AudioSource>();
	}
}
