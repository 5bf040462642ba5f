// Runs the built start program as a child process with its own prefs file and a fixed seed,
// types commands into it and keeps what it printed.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

public sealed class Game : IDisposable
{
	public readonly string Prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");

	/// <summary>Starts the program, types the commands (then quit) and returns what it printed.</summary>
	public string Run(params string[] commands)
	{
		var info = new ProcessStartInfo("dotnet", "\"" + typeof(Program).Assembly.Location + "\" --prefs \"" + Prefs + "\" --seed 1")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			UseShellExecute = false
		};
		using Process p = Process.Start(info);
		var errors = p.StandardError.ReadToEndAsync();
		foreach (string c in commands) p.StandardInput.WriteLine(c);
		p.StandardInput.WriteLine("quit");
		p.StandardInput.Close();
		string output = p.StandardOutput.ReadToEnd().Replace("\r", "");
		p.WaitForExit();
		string err = errors.Result;
		if (err.Length > 0) throw new Exception("the game raised: " + err + "\noutput:\n" + output);
		return output;
	}

	/// <summary>The lines of the last show in the output.</summary>
	public static string[] Shown(string output)
	{
		string[] lines = output.Split('\n');
		int end = Array.LastIndexOf(lines, "end"), start = Array.FindLastIndex(lines, end, l => l.StartsWith("scene: "));
		return lines[start..end];
	}

	/// <summary>The lines of each show in the output, in order.</summary>
	public static string[][] Shows(string output)
	{
		return output.Split("end\n").Where(b => b.Contains("scene: ")).Select(b => Shown(b + "end")).ToArray();
	}

	/// <summary>The stored int of a key, or null when the prefs file holds none.</summary>
	public int? Int(string key)
	{
		if (!File.Exists(Prefs)) return null;
		string[] line = File.ReadAllLines(Prefs).Select(l => l.Split(' ')).FirstOrDefault(l => l[0] == key && l[1] == "int");
		return line == null ? null : int.Parse(line[2]);
	}

	public int Coins { get { return Int("soomla_balance_currency_coin") ?? 0; } }

	public void SetInt(string key, int value)
	{
		List<string> lines = File.Exists(Prefs) ? File.ReadAllLines(Prefs).Where(l => l.Split(' ')[0] != key).ToList() : new List<string>();
		lines.Add(key + " int " + value);
		File.WriteAllLines(Prefs, lines);
	}

	public void Dispose() { File.Delete(Prefs); }
}
