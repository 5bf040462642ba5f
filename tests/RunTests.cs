using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests
{
	static readonly string[] toRun = { "tap playButton", "tap nextMenuButton", "tap nextMenuButtonScene", "wait 0.5" };

	/// <summary>A first start (which stores the defaults), the given stored ints, then the commands from the start of a run.</summary>
	static string Play(Game game, string[] prefs, params string[] commands)
	{
		game.Run();
		for (int i = 0; i + 1 < prefs.Length; i += 2) game.SetInt(prefs[i], int.Parse(prefs[i + 1]));
		return game.Run(toRun.Concat(commands).ToArray());
	}

	static string[] Shows(string output)
	{
		return output.Split("end\n").Where(s => s.Contains("scene: ")).ToArray();
	}

	internal static float Number(string[] shown, string name)
	{
		return float.Parse(shown.First(l => l.StartsWith(name + ": ")).Substring(name.Length + 2), System.Globalization.CultureInfo.InvariantCulture);
	}

	internal static float PlaneY(string[] shown)
	{
		string at = shown.First(l => l.StartsWith("image: Plane")).Split(" at (")[1];
		return float.Parse(at.Split(',')[1], System.Globalization.CultureInfo.InvariantCulture);
	}

	[Fact]
	public void StartingARunLoadsTheHudAndTakesOff()
	{
		using var game = new Game();
		string output = Play(game, new[] { "HealthSayisi", "5", "scene1_item2", "1", "SheildSayisi", "0", "isFirstGame", "1" },
			"show", "wait 1", "show", "hold up 0.1", "wait 3", "show");
		string[] before = Game.Shown(Shows(output)[0] + "end");
		Assert.Contains("healthText: 1", before);
		Assert.Contains("shieldText: 0", before);
		Assert.DoesNotContain("button: magnetButton", before);
		Assert.Contains("image: star2", before);
		Assert.DoesNotContain("image: star3", before);
		Assert.Contains("UseControllerToPlay: USE BUTTONS TO PLAY", before);
		Assert.Equal(4, game.Int("HealthSayisi"));
		Assert.Equal(0f, Number(Game.Shown(Shows(output)[1] + "end"), "Score"));
		string[] flying = Game.Shown(output);
		Assert.True(Number(flying, "Score") > 10f);
		Assert.DoesNotContain("UseControllerToPlay: USE BUTTONS TO PLAY", flying);
		Assert.Contains(flying, l => l.StartsWith("image: LayerObject"));
	}

	[Fact]
	public void TapControlClimbsWhilePressedAndButtonsSteer()
	{
		using var game = new Game();
		string output = Play(game, new[] { "controlSetting", "0", "isFirstGame", "1" }, "show", "touch", "wait 0.5", "show", "release", "wait 1", "show");
		string[] shows = Shows(output);
		Assert.Contains("TapThisZoneToPlay: TAP THIS ZONE TO PLAY", Game.Shown(shows[0] + "end"));
		float start = PlaneY(Game.Shown(shows[0] + "end")), up = PlaneY(Game.Shown(shows[1] + "end")), down = PlaneY(Game.Shown(output));
		// At most the plane's 4 a second, plus what its tilt adds to the forward 4 (up to 24 degrees).
		Assert.True(up > start + 0.5f && up < start + 0.5f * 5.7f, "climbs " + up);
		Assert.True(down < up, "sinks " + down);

		using var buttons = new Game();
		output = Play(buttons, new[] { "isFirstGame", "1" }, "hold up 1", "show", "wait 1", "show", "hold down 2", "show");
		shows = Shows(output);
		float top = PlaneY(Game.Shown(shows[0] + "end")), drift = PlaneY(Game.Shown(shows[1] + "end")), low = PlaneY(Game.Shown(output));
		Assert.True(top > 1f && top <= 5.7f, "climb within the plane's speed " + top);
		Assert.InRange(drift - top, 0f, 0.5f);
		Assert.True(low < top - 3f && low >= top - 2f * 5.7f, "sinks within the plane's speed " + low);
	}
}

public class RunEventTests
{
	static readonly string[] toRun = { "tap playButton", "tap nextMenuButton", "tap nextMenuButtonScene", "wait 0.5" };

	static string Play(Game game, string[] prefs, params string[] commands)
	{
		game.Run();
		for (int i = 0; i + 1 < prefs.Length; i += 2) game.SetInt(prefs[i], int.Parse(prefs[i + 1]));
		return game.Run(toRun.Concat(commands).ToArray());
	}

	/// <summary>Level flight near y 0 for the given number of 1.8 s steps, with a show after each.</summary>
	static string[] Level(int steps)
	{
		return Enumerable.Range(0, steps).SelectMany(i => new[] { "hold down 0.06", "wait 0.9", "hold up 0.06", "wait 0.9", "show" }).Prepend("hold up 0.03").ToArray();
	}

	[Fact]
	public void CoinsCountAndMultiply()
	{
		using var game = new Game();
		string output = Play(game, new[] { "isFirstGame", "1" }, Level(12));
		Assert.Contains("coinSaydirmaText(Clone): +1", output);
		int[] coins = output.Split('\n').Where(l => l.StartsWith("Coins: ")).Select(l => int.Parse(l.Substring(7))).ToArray();
		// An x3 coin triples what the run has collected so far.
		Assert.Contains(Enumerable.Range(1, coins.Length - 1), i => coins[i - 1] > 0 && coins[i] >= 3 * coins[i - 1]);
	}

	[Fact]
	public void TheMagnetPullsCoinsInAndTalliesThem()
	{
		using var game = new Game();
		string[] magnet = { "isFirstGame", "1", "scene1_item2", "1", "scene1_item3", "1", "magnetSayisi", "1" };
		string output = Play(game, magnet, "hold up 0.4", "wait 0.2", "tap magnetButton", "show", "wait 2.5", "show");
		Assert.Contains("image: magnetImage", output);
		Assert.Contains("magnetText: 0", output);
		Assert.True(RunTests.Number(Game.Shown(output), "Coins") >= 3, output);
		Assert.Contains("coinSaydirmaText(Clone): +", output);
		using var without = new Game();
		output = Play(without, magnet.Take(6).ToArray(), "hold up 0.4", "wait 0.2", "tap magnetButton", "wait 2.5", "show");
		Assert.Contains("Coins: 0", output);
	}
}
