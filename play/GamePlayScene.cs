// The "Game Play" scene: the plane, the level chunks, power items, the HUD and its windows.
using UnityEngine;

public static partial class Scenes
{
	static void GamePlay()
	{
	}
}
