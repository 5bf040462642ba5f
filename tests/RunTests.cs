/*
 * End-to-end tests that feed scripted command lists to the game through Game, then check the
 * printed show blocks, the stored ints and the coin wallet. Play is the shared entry point: it
 * runs the game once bare, writes the given key/value ints, then replays toRun so each command
 * list starts inside a run. RunEventTests reuses Play and adds Level for steady flight near y 0.
 * Number and PlaneY pull a value or the plane's y out of one show. PowerItemTests instead hand the
 * Game to Pilot, whose Fly steers by each show until the save-me dialog or a step limit.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests
{
	/// <summary>
	/// Menu taps that lead from the title into a flying run, then half a second before the test's
	/// own commands.
	/// </summary>
	static readonly string[] toRun = { "tap playButton", "tap nextMenuButton", "tap nextMenuButtonScene", "wait 0.5" };

	/// <summary>A first start (which stores the defaults), the given stored ints, then the commands from the start of a run.</summary>
	internal static string Play(Game game, string[] prefs, params string[] commands)
	{
		game.Run();
		// prefs is a flat key, value list; the i + 1 bound skips a trailing key with no value, and
		// each value must parse as an int or int.Parse throws.
		for (int i = 0; i + 1 < prefs.Length; i += 2) game.SetInt(prefs[i], int.Parse(prefs[i + 1]));
		// The ints are written between the two runs, after the bare first start has stored its
		// defaults.
		return game.Run(toRun.Concat(commands).ToArray());
	}

	internal static float Number(string[] shown, string name)
	{
		// Takes the first line that starts with the name plus ': ' and parses the rest
		// invariantly, so "Score: 12.5" with name Score gives 12.5; First throws when no such line
		// exists.
		return float.Parse(shown.First(l => l.StartsWith(name + ": ")).Substring(name.Length + 2), System.Globalization.CultureInfo.InvariantCulture);
	}

	internal static float PlaneY(string[] shown)
	{
		// Any image line starting with Plane matches, Plane2 included; At reads the numbers after
		// " at (".
		return Pilot.At(shown.First(l => l.StartsWith("image: Plane"))).y;
	}

	[Fact]
	public void StartingARunLoadsTheHudAndTakesOff()
	{
		using var game = new Game();
		// With 5 health stored and scene1_item2 set, the asserts expect healthText 1 in the run
		// and 4 left in storage.
		string output = Play(game, new[] { "HealthSayisi", "5", "scene1_item2", "1", "SheildSayisi", "0", "isFirstGame", "1" },
			"show", "wait 1", "show", "hold up 0.1", "wait 3", "show");
		// The first show comes before any input, so it holds the starting HUD and the controls
		// hint.
		string[] before = Game.Shows(output)[0];
		Assert.Contains("healthText: 1", before);
		Assert.Contains("shieldText: 0", before);
		Assert.DoesNotContain("button: magnetButton", before);
		Assert.Contains("image: star2", before);
		Assert.DoesNotContain("image: star3", before);
		Assert.Contains("UseControllerToPlay: USE BUTTONS TO PLAY", before);
		Assert.Equal(4, game.Int("HealthSayisi"));
		// The second show, after 1 s with no input, still reads Score 0.
		Assert.Equal(0f, Number(Game.Shows(output)[1], "Score"));
		string[] flying = Game.Shown(output);
		Assert.True(Number(flying, "Score") > 10f);
		Assert.DoesNotContain("UseControllerToPlay: USE BUTTONS TO PLAY", flying);
		Assert.Contains(flying, l => l.StartsWith("image: LayerObject"));
	}

	[Fact]
	public void TapControlClimbsWhilePressedAndButtonsSteer()
	{
		using var game = new Game();
		// With controlSetting 0 the hint asks for taps; touch is held for 0.5 s, then released for
		// 1 s.
		string output = Play(game, new[] { "controlSetting", "0", "isFirstGame", "1" }, "show", "touch", "wait 0.5", "show", "release", "wait 1", "show");
		string[][] shows = Game.Shows(output);
		Assert.Contains("TapThisZoneToPlay: TAP THIS ZONE TO PLAY", shows[0]);
		float start = PlaneY(shows[0]), up = PlaneY(shows[1]), down = PlaneY(Game.Shown(output));
		// At most the plane's 4 a second, plus what its tilt adds to the forward 4 (up to 24 degrees).
		Assert.True(up > start + 0.5f && up < start + 0.5f * 5.7f, "climbs " + up);
		// After the release only the direction is checked: the plane must end below its highest
		// point.
		Assert.True(down < up, "sinks " + down);

		using var buttons = new Game();
		output = Play(buttons, new[] { "isFirstGame", "1" }, "hold up 1", "show", "wait 1", "show", "hold down 2", "show");
		shows = Game.Shows(output);
		float top = PlaneY(shows[0]), drift = PlaneY(shows[1]), low = PlaneY(Game.Shown(output));
		// One second of hold up must rise more than 1 and at most 5.7, the same per-second bound
		// as above.
		Assert.True(top > 1f && top <= 5.7f, "climb within the plane's speed " + top);
		// A 1 s wait after releasing may drift up by at most 0.5 and never down.
		Assert.InRange(drift - top, 0f, 0.5f);
		// Two seconds of hold down must lose more than 3 and at most 2 × 5.7 = 11.4.
		Assert.True(low < top - 3f && low >= top - 2f * 5.7f, "sinks within the plane's speed " + low);
	}
}

public class RunEventTests
{
	static string Play(Game game, string[] prefs, params string[] commands) { return RunTests.Play(game, prefs, commands); }

	/// <summary>Level flight near y 0 for the given number of 1.8 s steps, with a show after each.</summary>
	static string[] Level(int steps)
	{
		// Each step is down 0.06, 0.9 s, up 0.06, 0.9 s, show: 1.8 s of flight with equal down and
		// up presses, behind a single up 0.03 at the front; Level(12) gives 1 + 12 × 5 = 61
		// commands.
		return Enumerable.Range(0, steps).SelectMany(i => new[] { "hold down 0.06", "wait 0.9", "hold up 0.06", "wait 0.9", "show" }).Prepend("hold up 0.03").ToArray();
	}

	[Fact]
	public void CoinsCountAndMultiply()
	{
		using var game = new Game();
		// Twelve level steps are about 21.6 s of flight and twelve shows.
		string output = Play(game, new[] { "isFirstGame", "1" }, Level(12));
		Assert.Contains("coinSaydirmaText(Clone): +1", output);
		// The Coins values of every show in order; Substring(7) drops "Coins: ".
		int[] coins = output.Split('\n').Where(l => l.StartsWith("Coins: ")).Select(l => int.Parse(l.Substring(7))).ToArray();
		// An x3 coin triples what the run has collected so far.
		Assert.Contains(Enumerable.Range(1, coins.Length - 1), i => coins[i - 1] > 0 && coins[i] >= 3 * coins[i - 1]);
	}

	[Fact]
	public void TheMagnetPullsCoinsInAndTalliesThem()
	{
		using var game = new Game();
		// The first three pairs unlock the item slots; magnetSayisi and SheildSayisi give one
		// magnet and one shield.
		string[] magnet = { "isFirstGame", "1", "scene1_item2", "1", "scene1_item3", "1", "magnetSayisi", "1", "SheildSayisi", "1", "isFirstShield", "1" };
		string output = Play(game, magnet, "hold up 0.4", "wait 0.2", "tap magnetButton", "wait 1", "tap shieldButton", "wait 1.5", "show", "wait 4.5", "show");
		string[][] shows = Game.Shows(output);
		Assert.Contains("image: magnetImage", shows[0]);
		Assert.Contains("magnetText: 0", shows[0]);
		Assert.True(RunTests.Number(shows[0], "Coins") >= 3, output);
		Assert.Contains("coinSaydirmaText(Clone): +", output);
		// Each timed item keeps its own 9 s: 7 s after the magnet both bars still run.
		Assert.InRange(RunTests.Number(shows[1], "progressBarEnergy"), 0.1f, 0.3f);
		Assert.InRange(RunTests.Number(shows[1], "progressBarShield"), 0.2f, 0.4f);
		using var without = new Game();
		// Take(6) keeps only the first three pairs, leaving no stored magnet, so the tap pulls
		// nothing in and Coins stays 0.
		output = Play(without, magnet.Take(6).ToArray(), "hold up 0.4", "wait 0.2", "tap magnetButton", "wait 2.5", "show");
		Assert.Contains("Coins: 0", output);
		// Plane 2 carries two magnets; the second one tallies the coins it pulls too, leaving none on the plane.
		using var twice = new Game();
		twice.Run();
		// plane2 is unlocked and two magnets stored; one nextPlaneButton tap below selects that
		// plane.
		foreach (string key in new[] { "isFirstGame", "scene1_item2", "scene1_item3", "plane2" }) twice.SetInt(key, 1);
		twice.SetInt("magnetSayisi", 2);
		// The first magnet is used at the start and the second after six level steps (10.8 s),
		// followed by six more; only the last show is checked.
		string[] last = Game.Shown(twice.Run(new[] { "tap playButton", "tap nextPlaneButton", "wait 0.6", "tap nextMenuButton", "tap nextMenuButtonScene", "wait 0.5",
			"hold up 0.03", "tap magnetButton" }.Concat(Level(6)).Append("tap magnetButton").Concat(Level(6)).ToArray()));
		// The text after " at " is the plane's position; a coin image line with the same text
		// would be lying on the plane.
		string plane = last.First(l => l.StartsWith("image: Plane2")).Split(" at ")[1];
		Assert.DoesNotContain(last, l => l.StartsWith("image: Coin at " + plane));
	}

	[Fact]
	public void AFirstPickUpExplainsItselfPausedAndResumesThroughTheCountdown()
	{
		using var game = new Game();
		// 27 level steps (48.6 s) reach the first health item; the dialog is read after a further
		// 1 s, then OnNoClick starts the countdown.
		string output = Play(game, new[] { "isFirstGame", "1" }, Level(27).Concat(new[] { "wait 1", "show", "tap OnNoClick", "wait 0.6", "show", "wait 1.5", "show" }).ToArray());
		string[][] shows = Game.Shows(output);
		// The last three shows are the dialog, 0.6 s into the countdown, and 1.5 s after that.
		string[] dialog = shows[^3], countdown = shows[^2], resumed = Game.Shown(output);
		Assert.Contains("menuFirstItemText: Health: This item increases the health of your plane by 1 bar if it is not full", dialog);
		Assert.Contains("healthText: 1", dialog);
		// An unchanged score between dialog and countdown shows the run stays paused until the
		// countdown ends.
		Assert.Equal(RunTests.Number(dialog, "Score"), RunTests.Number(countdown, "Score"));
		Assert.Contains("geriSayimText: 2", countdown);
		Assert.True(RunTests.Number(resumed, "Score") > RunTests.Number(countdown, "Score"));
		Assert.Equal(1, game.Int("isFirstHealth"));
	}

	[Fact]
	public void AHitTakesAStarUnlessTheShieldKicksTheEnemyAway()
	{
		using var game = new Game();
		// A slight climb then 11.5 s of waiting flies into an enemy, turning star2 into star2_d.
		string[] hit = Game.Shown(Play(game, new[] { "isFirstGame", "1" }, "hold up 0.05", "wait 11.5", "show"));
		Assert.Contains("image: star2_d", hit);
		Assert.Contains("image: afterHealthDecrease", hit);
		using var shielded = new Game();
		string output = Play(shielded, new[] { "isFirstGame", "1", "scene1_item2", "1", "SheildSayisi", "1", "isFirstShield", "1" },
			"hold up 0.05", "wait 9", "tap shieldButton", "wait 2.5", "show");
		Assert.Contains("image: star2", Game.Shown(output));
		Assert.Contains("posItemAlmaText(Clone): Kick +1", Game.Shown(output));
	}

	// On the first game, flying low from the start crashes into the last star after about a minute.
	static readonly string[] crash = { "hold down 0.6", "wait 2.5", "tap OnNoClick", "wait 59.5" };

	[Fact]
	public void ACrashOffersSaveMeWhichReloadsTheRunFromTheSavedDistance()
	{
		using var game = new Game();
		// 12000 coins cover the 5000 save-me cost, leaving 7000 in the wallet.
		string output = Play(game, new[] { "soomla_balance_currency_coin", "12000" }, crash.Append("show").Append( "tap OnSaveMeClick").Append("wait 0.5").Append("show").ToArray());
		string[] saveMe = Game.Shows(output)[0];
		Assert.Contains("saveMeCost: 5000", saveMe);
		Assert.Contains("yourCoinTotal: 12000", saveMe);
		Assert.Equal(7000, game.Coins);
		Assert.Equal(1, game.Int("saveMeCount"));
		string[] again = Game.Shown(output);
		// A score above 200 after the save shows the run continues from its distance instead of
		// restarting at 0.
		Assert.True(RunTests.Number(again, "Score") > 200f);
		Assert.Contains("button: upButton", again);
	}

	[Fact]
	public void WithoutCoinsSaveMeEndsTheRunAndTheTallyIsStored()
	{
		using var game = new Game();
		// No coin balance is stored, so the save-me tap shows the not-enough message; OnNoClick
		// then leads to the tally 4 s later.
		string output = Play(game, new string[0], crash.Concat(new[] { "tap OnSaveMeClick", "show", "tap OnNoClick", "wait 4", "show",
			"tap ShareTwitter", "tap ShareFacebook", "tap OnMenuClick", "wait 0.5" }).ToArray());
		Assert.Contains("NotEnoughCoin: You don't have enough coins.", output);
		string[] tally = Game.Shown(output);
		int survival = (int)RunTests.Number(tally, "survivalScore");
		Assert.True(survival > 20000);
		// The tally's scoreText must equal the survival score, which is also stored as bestScore.
		Assert.Equal(survival, (int)RunTests.Number(tally, "scoreText"));
		Assert.Contains("image: newHighScore", tally);
		Assert.Equal(survival, game.Int("bestScore"));
		// The tweet text ends with the survival score.
		Assert.Contains("open: http://twitter.com/intent/tweet?text=My+Air+Run%3ASnappy+Plane+Score%3A+" + survival, output);
		Assert.Contains("open: http://www.facebook.com/dialog/feed?app_id=", output);
		// Banner lines are removed so the output must end with the menu scene followed by one
		// interstitial request.
		Assert.EndsWith("scene: menu\nad: AdMob interstitial\n", output.Replace("ad: AdMob banner\n", ""));
	}

	static string[] AllItems()
	{
		string[] counts = { "magnetSayisi", "SheildSayisi", "BombSayisi", "HealthSayisi", "SlowTimeSayisi", "TurboSayisi", "FuzeSayisi" };
		string[] firsts = { "isFirstGame", "isFirstMagnet", "isFirstHealth", "isFirstShield", "isFirstSlow", "isFirstTurbo", "isFirstRocket", "isFirstBomb" };
		// Range(2, 6) yields scene1_item2 to scene1_item7; every slot, count and first-use key
		// gets the value 1, so each item has one use.
		return Enumerable.Range(2, 6).Select(i => "scene1_item" + i).Concat(counts).Concat(firsts).SelectMany(k => new[] { k, "1" }).ToArray();
	}

	[Fact]
	public void TheItemButtonsFollowTheirRules()
	{
		using var game = new Game();
		// Shows in order: after health, after the bomb at 8.5 s, after the rocket, 1 s and 10 s
		// into slow time, 1 s and 10 s into turbo.
		string output = Play(game, AllItems(), "hold up 0.05", "tap healthButton", "show", "wait 8.5", "tap bombButton", "show", "wait 0.5", "tap rocketButton", "show",
			"wait 1", "tap slowTimeButton", "wait 1", "show", "wait 9", "show", "tap turboButton", "wait 1", "show", "wait 9", "show");
		string[][] shows = Game.Shows(output);
		Assert.Contains("healthText: 1", shows[0]);
		Assert.Contains("bombText: 0", shows[1]);
		Assert.Contains("posItemAlmaText(Clone): Enemy +1", shows[1]);
		Assert.DoesNotContain(shows[1], l => l.StartsWith("image: EnemyNewMoving"));
		Assert.Contains("rocketText: 0", shows[2]);
		Assert.Contains(shows[2], l => l.StartsWith("image: Rocket(Clone) at"));
		Assert.Contains(shows[3], l => l.StartsWith("progressBarSlow: "));
		float slow = RunTests.Number(shows[4], "Score") - RunTests.Number(shows[3], "Score");
		// Nine seconds of slow time add only 5 to 20 to the score, while the same nine seconds
		// under turbo must add over 100.
		Assert.InRange(slow, 5f, 20f);
		Assert.Contains(shows[5], l => l.StartsWith("progressBarTurbo: "));
		Assert.Contains("image: shieldImage", shows[5]);
		float turbo = RunTests.Number(shows[6], "Score") - RunTests.Number(shows[5], "Score");
		Assert.True(turbo > 100f, "turbo " + turbo);
		Assert.DoesNotContain(shows[6], l => l.StartsWith("progressBarTurbo: "));
		Assert.Contains("slowTimeText: 0", shows[6]);
		Assert.Contains("turboText: 0", shows[6]);
	}

	[Fact]
	public void PauseFreezesTheRunAndMenuBackPutsUnusedItemsBack()
	{
		using var game = new Game();
		// Escape pauses the run; the settings taps and ResumePlay follow, then a 0.6 s countdown
		// check and a 2 s flight check, and a second pause leaves by MenuBack.
		string output = Play(game, new[] { "isFirstGame", "1", "HealthSayisi", "3" }, "hold up 0.05", "wait 1", "key escape", "show", "wait 1", "show",
			"tap settingsPressed", "tap controlClick", "tap OnNoClick", "tap ResumePlay", "wait 0.6", "show", "wait 2", "show", "key escape", "tap MenuBack", "wait 0.5");
		string[][] shows = Game.Shows(output);
		Assert.Contains("button: ResumePlay", shows[0]);
		// Two shows 1 s apart in the pause must hold the same score.
		Assert.Equal(RunTests.Number(shows[0], "Score"), RunTests.Number(shows[1], "Score"));
		Assert.Contains("geriSayimText: 2", shows[2]);
		Assert.True(RunTests.Number(shows[3], "Score") > RunTests.Number(shows[2], "Score"));
		Assert.Equal(0, game.Int("controlSetting"));
		Assert.EndsWith("scene: menu\n", output.Replace("ad: AdMob banner\n", ""));
		// Leaving through MenuBack leaves the stored health count at 3.
		Assert.Equal(3, game.Int("HealthSayisi"));
		// A helicopter paused on screen moves up and down again after the countdown, at 1.5 a second once slow time is over.
		using var helicopter = new Game();
		string[] slow = { "isFirstGame", "1", "scene1_item2", "1", "scene1_item3", "1", "scene1_item4", "1", "scene1_item5", "1", "SlowTimeSayisi", "1", "isFirstSlow", "1" };
		shows = Game.Shows(Play(helicopter, slow, "hold up 0.05", "wait 46", "key escape", "wait 1", "tap ResumePlay", "wait 3.5", "show", "wait 0.5", "show",
			"tap slowTimeButton", "wait 11.25", "show", "wait 0.75", "show"));
		// The helicopter's y in each of the four shows; First throws if a show holds none.
		float[] y = shows.Select(s => Pilot.At(s.First(l => l.StartsWith("image: EnemyHelicopter"))).y).ToArray();
		Assert.NotEqual(y[0], y[1]);
		// By the 11.25 s show slow time is over, so 0.75 s at 1.5 a second moves it 1.125, inside
		// 1 to 1.2.
		Assert.InRange(Math.Abs(y[3] - y[2]), 1f, 1.2f);
	}

	[Fact]
	public void TheEasyPartEndsAt300MetresAndTheFirstGameHasAHint()
	{
		using var game = new Game();
		// Flying low for 76 s with isFirstGame set reaches the end of the easy part and its hint.
		string output = Play(game, new[] { "isFirstGame", "1" }, "hold down 0.6", "wait 76", "show");
		Assert.Contains("menuFirstItemText: Challengin parts are to be start. Don't forget to use your items!", Game.Shown(output));
		using var first = new Game();
		output = Play(first, new string[0], "hold up 0.05", "wait 1.5", "show", "wait 1", "show");
		// The text up to the first "end" line is the first show, taken 1.5 s in, which must not
		// hold the hint yet.
		Assert.DoesNotContain("menuFirstItemText", output.Substring(0, output.IndexOf("end\n")));
		Assert.Contains("menuFirstItemText: You can pass 300 mt easily but challenging parts will be waiting for you!", Game.Shown(output));
		// After the first game isFirstGame is stored as 1.
		Assert.Equal(1, first.Int("isFirstGame"));
	}

	[Fact]
	public void UnansweredSaveMeTimesOutRestartReplaysAndASignedInBestIsReported()
	{
		using var game = new Game();
		game.Run();
		// The sign-in tap comes before the same start taps as toRun; after the crash script 3.5 s
		// more pass unanswered, then restart, back to the menu and the leaderboard.
		string output = game.Run(new[] { "tap signInButton" }.Concat(new[] { "tap playButton", "tap nextMenuButton", "tap nextMenuButtonScene", "wait 0.5" })
			.Concat(crash).Concat(new[] { "wait 3.5", "show", "tap RestartButton", "wait 0.5", "key escape", "tap MenuBack", "wait 0.5", "tap leaderShipButton" }).ToArray());
		// After the unanswered wait the restart button appears.
		Assert.Contains("button: OnRestartClick", Game.Shown(output));
		Assert.Matches("scene: gameplay[1-4]\n", output);
		Assert.Contains("Score reported successfully", output);
		// The reported leaderboard line carries the stored bestScore.
		Assert.Contains("leaderboard YOUR_LEADERBOARD_ID: " + game.Int("bestScore"), output);
	}

	[Fact]
	public void ABalloonFinesTheRunsCoinsAndTakesAStar()
	{
		using var game = new Game();
		// Thirteen level steps (23.4 s) collect 47 coins, then sinking for 6.5 s meets a balloon
		// that takes all 47 and a star.
		string output = Play(game, new[] { "isFirstGame", "1" }, Level(13).Concat(new[] { "hold down 0.45", "wait 6.5", "show" }).ToArray());
		string[] shown = Game.Shown(output);
		Assert.Contains("Coins: 47", output);
		Assert.Contains("Coins: 0", shown);
		Assert.Contains("coinAzaltmaText(Clone): -47", shown);
		Assert.Contains("image: star2_d", shown);
	}
}

public class PowerItemTests
{
	[Fact]
	public void AfterTheEasyPartTheSurpriseAndHazardItemsApplyTheirEffects()
	{
		using var game = new Game();
		game.Run();
		game.SetInt("isFirstGame", 1);
		// plane10 is unlocked so that nine nextPlaneButton taps below can select it.
		game.SetInt("plane10", 1);
		using var pilot = new Pilot(game);
		List<List<string>> log = pilot.Fly(new[] { "tap playButton" }.Concat(Enumerable.Repeat(new[] { "tap nextPlaneButton", "wait 0.6" }, 9).SelectMany(p => p))
			.Concat(new[] { "tap nextMenuButton", "tap nextMenuButtonScene", "wait 0.5", "hold up 0.03" }), false, 4000);
		// Counts lines that are exactly star1 to star5, so a lost star2_d is not counted.
		int Stars(List<string> s) => s.Count(l => Regex.IsMatch(l, "^image: star[1-5]$"));
		// The index of the first show holding the line, or -1 if none does.
		int At(string line) => log.FindIndex(s => s.Contains(line));
		int death = At("negItemAlmaText(Clone): Death");
		// death > 0 also fails the test when the Death item was never picked up.
		Assert.True(death > 0 && Stars(log[death]) == Stars(log[death - 1]) - 1, "death takes a star");
		int timed = At("negItemAlmaText(Clone): T. Death");
		// The first show after the timed pickup with no deathTimedText line, where its countdown
		// has ended.
		int over = log.FindIndex(timed + 1, s => !s.Any(l => l.StartsWith("deathTimedText: ")));
		Assert.True(timed > 0 && over - timed > 40 && Stars(log[over]) == Stars(log[timed]) - 1, "timed death takes a star after its countdown");
		Assert.Contains(log[At("negItemAlmaText(Clone): Up")], l => l.StartsWith("image: UpPicture"));
		Assert.Contains(log[At("negItemAlmaText(Clone): Down")], l => l.StartsWith("image: DownPicture"));
		Assert.Contains(log[At("negItemAlmaText(Clone): Snail")], l => l.StartsWith("image: SnailPicture"));
		Assert.True(At("negItemAlmaText(Clone): Neg. Item") > 0);
	}

	[Fact]
	public void TheThirdPlayAsksForTheInterstitialWhenItCrashesAndTheTallyPaysTheCoinsOnce()
	{
		using var game = new Game();
		game.Run();
		game.SetInt("isFirstGame", 1);
		game.SetInt("isFirstHealth", 1);
		int coins;
		// The using block quits the pilot's process and waits for it before the wallet is read
		// below.
		using (var pilot = new Pilot(game))
		{
			// Two pause-and-reload cycles make the flown run the third play; Fly then rams enemies
			// for up to 2000 steps.
			List<List<string>> log = pilot.Fly(new[] { "tap playButton", "tap nextMenuButton", "tap nextMenuButtonScene", "wait 0.5", "key escape", "tap ReloadButon", "wait 0.5",
				"key escape", "tap ReloadButon", "wait 0.5", "hold up 0.03" }, true, 2000);
			// log[0] is the show after the start commands, before the crash.
			Assert.DoesNotContain("ad: AdMob interstitial", log[0]);
			Assert.Contains("button: OnSaveMeClick", log[^1]);
			Assert.Contains("ad: AdMob interstitial", log[^1]);
			pilot.Send("tap OnSaveMeClick");
			pilot.Send("tap OnNoClick");
			// Save-me with no coins, then OnNoClick, then 4 s bring the tally, whose coinCount is
			// read.
			coins = (int)RunTests.Number(pilot.Send("wait 4").ToArray(), "coinCount");
		}
		// The tally pays the run's coins into the wallet once.
		Assert.True(coins > 0);
		Assert.Equal(coins, game.Coins);
	}
}
