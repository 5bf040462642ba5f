// The start program: does what Unity's player does for this game. It registers the scenes, runs
// the frame loop and turns the commands typed on standard input into taps, keys and swipes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		string prefs = "playerprefs.txt";
		int seed = 0;
		// Arguments come in pairs; unknown keys and a final unpaired argument are ignored, leaving
		// playerprefs.txt and seed 0 as defaults.
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--prefs") prefs = args[i + 1];
			else if (args[i] == "--seed") seed = int.Parse(args[i + 1], CultureInfo.InvariantCulture);
		}
		// Scenes are registered before Engine.Start, and ten frames run before the first command
		// is read.
		Scenes.Register();
		Engine.Start(prefs, seed);
		Frames(10);
		string line;
		// Reads commands until end of input or quit; repeated spaces between words are dropped.
		while ((line = Console.ReadLine()) != null && Run(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries))) { }
		Engine.Quit();
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++) Engine.Frame();
	}

	/// <summary>
	/// Seconds become whole frames, rounded: with a frame time of 0.02 s, 1.5 gives 75.
	/// </summary>
	static int Seconds(string s) { return (int)Math.Round(float.Parse(s, CultureInfo.InvariantCulture) / Time.frameTime); }

	/// <summary>The buttons a tap reaches: while a dialog is on screen, only that dialog's.</summary>
	static IEnumerable<GameObject> Buttons()
	{
		// A dialog is a shown object whose navigation element's concrete type name starts with
		// tk2dUIExtDemoDialog; while any is shown, only buttons under one of them count.
		GameObject[] shown = Engine.SceneObjects().Where(g => g.activeInHierarchy).ToArray();
		Transform[] dialogs = shown.Where(g => g.GetComponent<tk2dUIExtNavigationElement>()?.GetType().Name.StartsWith("tk2dUIExtDemoDialog") == true).Select(g => g.transform).ToArray();
		return shown.Where(g => IsButton(g) && (dialogs.Length == 0 || dialogs.Any(d => Under(g.transform, d))));
	}

	/// <summary>
	/// True when root is t itself or one of its ancestors.
	/// </summary>
	static bool Under(Transform t, Transform root) { return t != null && (t == root || Under(t.parent, root)); }

	static bool Run(string[] c)
	{
		if (c.Length == 0) return true;
		switch (c[0])
		{
			case "quit":
				return false;
			case "wait":
				Frames(Seconds(c[1]));
				break;
			case "tap":
				// The name may contain spaces; when several reachable buttons share it, the last
				// in scene order is pressed.
				string name = string.Join(" ", c.Skip(1));
				GameObject button = Buttons().LastOrDefault(g => g.name == name);
				if (button == null) { Console.WriteLine("no button: " + name); break; }
				Press(button);
				Frames(1);
				break;
			case "touch":
			case "release":
				// The first shown object with an InputScript gets the message; with none, a frame
				// still passes.
				GameObject area = Engine.SceneObjects().FirstOrDefault(g => g.GetComponent<InputScript>() != null && g.activeInHierarchy);
				if (area != null) area.SendMessage(c[0] == "touch" ? "OnMouseDown" : "OnMouseUp");
				Frames(1);
				break;
			case "hold":
				// IsPressed stays true for the whole hold and the handler also runs once if the
				// button is shown; without an InputScript instance nothing happens and no time
				// passes.
				tk2dUIItem item = c[1] == "up" ? InputScript.instance?.upButton : InputScript.instance?.downButton;
				if (item == null) break;
				item.IsPressed = true;
				if (item.gameObject.activeInHierarchy) Press(item.gameObject);
				Frames(Seconds(c[2]));
				item.IsPressed = false;
				break;
			case "swipe":
				// Three touch frames: at x = 640, then 100 to the side with a delta of 100, then
				// resting there; touches are then cleared and one more frame runs. A right swipe
				// ends at x = 740.
				float step = c[1] == "right" ? 100f : -100f;
				Engine.SetTouches(new Touch { position = new Vector2(640f, 400f), deltaPosition = new Vector2(step / 10f, 0f) });
				Engine.Frame();
				Engine.SetTouches(new Touch { position = new Vector2(640f + step, 400f), deltaPosition = new Vector2(step, 0f) });
				Engine.Frame();
				Engine.SetTouches(new Touch { position = new Vector2(640f + step, 400f) });
				Engine.Frame();
				Engine.SetTouches();
				Frames(1);
				break;
			case "key":
				// Always Escape, whatever follows key.
				Engine.PressKey(KeyCode.Escape);
				Frames(1);
				break;
			case "show":
				Show();
				break;
			case "buttons":
				foreach (GameObject g in Buttons()) Console.WriteLine("button: " + g.name);
				break;
			default:
				Console.WriteLine("unknown command: " + c[0]);
				break;
		}
		return true;
	}

	static bool IsButton(GameObject g)
	{
		return g.GetComponent<Button>() != null || g.GetComponent<ExitButtonClick>() != null
			|| g.GetComponent<Restart>() != null || g.GetComponent<GamePlayClick>() != null;
	}

	/// <summary>A tap: the button's handler, or OnMouseDown then, a frame later, OnMouseUp.</summary>
	static void Press(GameObject button)
	{
		// A Button's handler runs through Engine.Call with no frame passing; other buttons get
		// OnMouseDown, one frame, then OnMouseUp.
		Button b = button.GetComponent<Button>();
		if (b != null)
		{
			Engine.Call(b.target, b.method, b.argument);
			return;
		}
		button.SendMessage("OnMouseDown");
		Engine.Frame();
		button.SendMessage("OnMouseUp");
	}

	static void Show()
	{
		Console.WriteLine("scene: " + Engine.sceneName);
		// One line per readable component, so an object with several prints several lines; images
		// show a position only with a box collider.
		foreach (GameObject g in Engine.SceneObjects().Where(g => g.activeInHierarchy))
		{
			tk2dTextMesh text = g.GetComponent<tk2dTextMesh>();
			if (text != null) Console.WriteLine(g.name + ": " + text.text);
			TextMesh mesh = g.GetComponent<TextMesh>();
			if (mesh != null) Console.WriteLine(g.name + ": " + mesh.text);
			tk2dUIExtStatusBar bar = g.GetComponent<tk2dUIExtStatusBar>();
			if (bar != null) Console.WriteLine(g.name + ": " + bar.Status);
			tk2dUIProgressBar progress = g.GetComponent<tk2dUIProgressBar>();
			if (progress != null) Console.WriteLine(g.name + ": " + progress.Value.ToString("F2", CultureInfo.InvariantCulture));
			tk2dUIExtIndicator indicator = g.GetComponent<tk2dUIExtIndicator>();
			if (indicator != null) Console.WriteLine(g.name + ": " + indicator.Level + "/" + indicator.maxLevels);
			AudioSource sound = g.GetComponent<AudioSource>();
			if (sound != null && sound.isPlaying) Console.WriteLine("sound: " + g.name);
			if (g.GetComponent<Image>() != null) Console.WriteLine("image: " + g.name + (g.GetComponent<BoxCollider>() != null ? " at " + g.transform.position : ""));
			if (IsButton(g)) Console.WriteLine("button: " + g.name);
		}
		Console.WriteLine("end");
	}
}

/// <summary>A button: a tap sends its handler's message to its target.</summary>
public class Button : MonoBehaviour
{
	public MonoBehaviour target;
	public string method;
	/// <summary>
	/// Stays null unless set, as for the help tabs, which pass their index.
	/// </summary>
	public object argument;
}

/// <summary>A blank placeholder for a picture of the game's art.</summary>
public class Image : MonoBehaviour
{
}
