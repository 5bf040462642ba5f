// The "menu" scene: main menu, plane and scene select, store, settings, help, achievements and
// their dialogs.
using UnityEngine;

public static partial class Scenes
{
	static void Menu()
	{
	}
}
