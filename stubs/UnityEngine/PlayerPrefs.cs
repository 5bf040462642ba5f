// Stand-in for UnityEngine.PlayerPrefs: int and float settings kept in a plain text file (one
// "key type value" line each), so progress lasts between starts.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		static string path;
		static bool dirty;

		public static int GetInt(string key, int defaultValue) { return ints.TryGetValue(key, out int v) ? v : defaultValue; }

		public static int GetInt(string key) { return GetInt(key, 0); }

		public static float GetFloat(string key, float defaultValue) { return floats.TryGetValue(key, out float v) ? v : defaultValue; }

		public static float GetFloat(string key) { return GetFloat(key, 0f); }

		public static void SetInt(string key, int value) { floats.Remove(key); ints[key] = value; dirty = true; }

		public static void SetFloat(string key, float value) { ints.Remove(key); floats[key] = value; dirty = true; }

		internal static void Load(string file)
		{
			path = file;
			if (!File.Exists(file)) return;
			foreach (string[] p in File.ReadAllLines(file).Select(l => l.Split(' ')).Where(p => p.Length == 3))
			{
				if (p[1] == "int") ints[p[0]] = int.Parse(p[2], CultureInfo.InvariantCulture);
				else floats[p[0]] = float.Parse(p[2], CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Internal here, unlike Unity's public PlayerPrefs.Save. It writes only after a Set call
		/// since the last save, and only once Load has given a path.
		/// </summary>
		internal static void Save()
		{
			if (!dirty || path == null) return;
			dirty = false;
			File.WriteAllLines(path, ints.Select(e => e.Key + " int " + e.Value.ToString(CultureInfo.InvariantCulture))
				.Concat(floats.Select(e => e.Key + " float " + e.Value.ToString("R", CultureInfo.InvariantCulture))));
		}
	}
}
