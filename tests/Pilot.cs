// Plays a run interactively: after each command it reads the show, and steers the plane toward the
// power items ahead and around the enemies near it, the way a player would (or into the enemies).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

public sealed class Pilot : IDisposable
{
	static readonly string[] powers = { "Death", "DeathTimed", "Rabbit", "Snail", "Up", "Down", "Neg", "Pos", "Health", "Shield", "Magnet", "Bomb", "SlowTime", "Turbo", "Rckt" };
	static readonly string[] enemies = { "EnemyNew", "EnemyNewMoving", "EnemyHelicopter", "EnemyBalon", "EnemyCloud", "EnemyNew_Block", "EnemyMeteor", "DonmeHareket" };
	readonly Process process;

	public Pilot(Game game)
	{
		process = Process.Start(new ProcessStartInfo("dotnet", "\"" + typeof(Program).Assembly.Location + "\" --prefs \"" + game.Prefs + "\" --seed 1")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			UseShellExecute = false
		});
	}

	/// <summary>Types the command, then show, and returns what both printed.</summary>
	public List<string> Send(string command)
	{
		process.StandardInput.WriteLine(command);
		process.StandardInput.WriteLine("show");
		var lines = new List<string>();
		for (string line; (line = process.StandardOutput.ReadLine()) != "end";) lines.Add(line ?? throw new Exception("the game stopped"));
		return lines;
	}

	internal static (float x, float y) At(string line)
	{
		Match m = Regex.Match(line, @" at \(([-0-9.]+), ([-0-9.]+)");
		return (float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture));
	}

	static string Kind(string line) { return line.Split(' ')[1].Replace("(Clone)", ""); }

	/// <summary>
	/// The next move: toward the nearest power item ahead of a kind not yet taken, else level, and
	/// away from an enemy or an item already taken close ahead; or, to ram, toward the nearest enemy ahead.
	/// </summary>
	public static string Steer(List<string> shown, bool ram = false, ICollection<string> taken = null)
	{
		string plane = shown.FirstOrDefault(l => l.StartsWith("image: Plane"));
		if (plane == null) return "wait 0.1";
		var (px, py) = At(plane);
		var ahead = shown.Where(l => l.StartsWith("image: ") && l.Contains(" at ") && (ram ? enemies : powers).Contains(Kind(l)) && taken?.Contains(Kind(l)) != true).Select(At).Where(p => p.x < px + 0.5f && p.x > px - 12f);
		float target = ahead.Any() ? ahead.First().y : 0f;
		foreach (var (ex, ey) in shown.Where(l => !ram && l.StartsWith("image: ") && (enemies.Contains(Kind(l)) || taken?.Contains(Kind(l)) == true) && l.Contains(" at ")).Select(At))
			if (ex < px + 1f && ex > px - 5f && Math.Abs(target - ey) < 1.2f) target = ey < 0.5f ? ey + 1.5f : ey - 1.5f;
		return target - py > 0.35f ? "hold up 0.08" : target - py < -0.35f ? "hold down 0.08" : "wait 0.1";
	}

	/// <summary>
	/// Types the start commands, then flies (closing the item dialogs, seeking each kind of item once)
	/// until the save-me dialog or the step limit, and returns every show.
	/// </summary>
	public List<List<string>> Fly(IEnumerable<string> start, bool ram, int steps)
	{
		List<string> shown = null;
		foreach (string c in start) shown = Send(c);
		var log = new List<List<string>> { shown };
		var taken = new HashSet<string>();
		while (log.Count <= steps && !shown.Contains("button: OnSaveMeClick"))
		{
			if (shown.Contains("button: OnNoClick")) Send("tap OnNoClick");
			taken.UnionWith(shown.Where(l => l.Contains("ItemAlmaText(Clone): ")).Select(l => l.Split(": ")[1].Replace("T. Death", "DeathTimed")));
			shown = Send(shown.Contains("button: OnNoClick") ? "wait 1.5" : Steer(shown, ram, taken));
			log.Add(shown);
		}
		return log;
	}

	public void Dispose()
	{
		process.StandardInput.WriteLine("quit");
		process.WaitForExit();
		process.Dispose();
	}
}
