// Stand-in for Unity's UnityEngine.PlayerPrefs: saved keys and values, kept in a file the host names, read at start and written on Save.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, string> s_Values = new Dictionary<string, string>();

		private static string s_Path;

		// The host's call: read the prefs from this file (none, or a missing file, starts empty).
		public static void Load(string path)
		{
			PlayerPrefs.s_Values.Clear();
			PlayerPrefs.s_Path = path;
			if (path == null || !File.Exists(path))
			{
				return;
			}
			foreach (string line in File.ReadAllLines(path))
			{
				int split = line.IndexOf('=');
				if (split > 0)
				{
					PlayerPrefs.s_Values[line.Substring(0, split)] = line.Substring(split + 1);
				}
			}
		}

		public static void Save()
		{
			if (PlayerPrefs.s_Path == null)
			{
				return;
			}
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in PlayerPrefs.s_Values)
			{
				lines.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines(PlayerPrefs.s_Path, lines);
		}

		public static int GetInt(string key, int defaultValue)
		{
			string value;
			return PlayerPrefs.s_Values.TryGetValue(key, out value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			PlayerPrefs.s_Values[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static float GetFloat(string key, float defaultValue)
		{
			string value;
			return PlayerPrefs.s_Values.TryGetValue(key, out value) ? float.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetFloat(string key, float value)
		{
			PlayerPrefs.s_Values[key] = value.ToString("R", CultureInfo.InvariantCulture);
		}
	}
}
