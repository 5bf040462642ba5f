// The scenes, laid out in code with blank placeholder objects (no art): "intro", "menu" and
// "Game Play" (also registered as "gameplay1".."gameplay4", the names Restart loads).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	// Objects of the scene being built, by name, so that scripts that mean the same thing share one.
	static readonly Dictionary<string, UnityEngine.Object> named = new Dictionary<string, UnityEngine.Object>();

	public static void Register()
	{
		Engine.AddScene("intro", Intro);
		Engine.AddScene("menu", Menu);
		Engine.AddScene("Game Play", GamePlay);
		for (int i = 1; i <= 4; i++) Engine.AddScene("gameplay" + i, GamePlay);
	}

	static void Intro()
	{
		named.Clear();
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
		named[name] = go;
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

	/// <summary>
	/// A button for a handler: a public one is sent by the tap, an internal one goes through an
	/// ExitButtonClick, as the menu's scriptToInvoke/methodToInvoke show.
	/// </summary>
	static GameObject Btn(string name, GameObject parent, MonoBehaviour target, string method, bool active = true)
	{
		GameObject go = Obj(name, parent, active);
		MethodInfo handler = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (handler.IsPublic)
		{
			Button button = go.AddComponent<Button>();
			button.target = target;
			button.method = method;
		}
		else
		{
			ExitButtonClick click = go.AddComponent<ExitButtonClick>();
			click.scriptToInvoke = target;
			click.methodToInvoke = method;
		}
		return go;
	}

	/// <summary>
	/// Gives each empty public field of a script (objects, texts, toggles, sounds and arrays of them)
	/// the scene object of that name, made under the parent that parentFor names when there is none.
	/// </summary>
	static void Fill(MonoBehaviour script, Func<string, GameObject> parentFor, int arrayLength = 0)
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
		{
			object current = f.GetValue(script);
			if (current is UnityEngine.Object o ? o : current != null) continue;
			Type type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
			if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type)) continue;
			if (!f.FieldType.IsArray) { f.SetValue(script, Named(f.Name, type, parentFor(f.Name))); continue; }
			Array array = Array.CreateInstance(type, arrayLength);
			for (int i = 0; i < arrayLength; i++) array.SetValue(Named(f.Name + i, type, parentFor(f.Name)), i);
			f.SetValue(script, array);
		}
	}

	static UnityEngine.Object Named(string name, Type type, GameObject parent)
	{
		if (!named.TryGetValue(name, out UnityEngine.Object o)) o = type == typeof(GameObject) ? Picture(name, parent) : Obj(name, parent);
		GameObject go = o as GameObject ?? ((Component)o).gameObject;
		if (type == typeof(GameObject)) return go;
		Component c = (Component)go.GetType().GetMethod("GetComponent").MakeGenericMethod(type).Invoke(go, null);
		return c ?? Add(go, type);
	}

	/// <summary>AddComponent for a script type known only at run time.</summary>
	static Component Add(GameObject go, Type type)
	{
		return (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
	}

	static AudioSource Sound(string name, GameObject parent)
	{
		return Obj(name, parent).AddComponent<AudioSource>();
	}
}
