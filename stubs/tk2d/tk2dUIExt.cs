// Stand-ins for the 2D Toolkit UI Extensions: windows reached through the navigation manager, tab
// containers, level indicators and status bars.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public abstract class tk2dUIExtNavigationElement : MonoBehaviour
{
	public abstract void OnNavigatedTo(Dictionary<string, object> args);

	public abstract void OnNavigatedFrom();
}

public class tk2dUIExtNavigationManager : MonoBehaviour
{
	public enum SlideDirection { Left, Right }

	public static tk2dUIExtNavigationManager Instance { get; private set; }

	tk2dUIExtNavigationElement current;

	void Awake() { Instance = this; }

	/// <summary>Shows the element of that name and hides the one shown before it.</summary>
	public void Navigate(string name, Dictionary<string, object> args, SlideDirection slideIn, SlideDirection slideOut)
	{
		tk2dUIExtNavigationElement next = Engine.SceneObjects().Where(g => g.name == name)
			.Select(g => g.GetComponent<tk2dUIExtNavigationElement>()).FirstOrDefault(e => e != null);
		if (current != null && current != next)
		{
			current.OnNavigatedFrom();
			current.gameObject.SetActive(false);
		}
		current = next;
		next.gameObject.SetActive(true);
		next.OnNavigatedTo(args);
	}
}

public class tk2dUIExtTabContainer : MonoBehaviour
{
	public tk2dUIToggleButton[] tabs = new tk2dUIToggleButton[0];
	public GameObject[] contents = new GameObject[0];

	public void SelectTab(int index)
	{
		for (int i = 0; i < tabs.Length; i++)
		{
			tabs[i].IsOn = i == index;
			contents[i].SetActive(i == index);
		}
	}
}

public class tk2dUIExtIndicator : MonoBehaviour
{
	public int maxLevels = 5;

	public int Level { get; private set; }

	public void ChangeLevel(int level) { Level = level; }
}

public class tk2dUIExtStatusBar : MonoBehaviour
{
	public int Status { get; set; }
}
