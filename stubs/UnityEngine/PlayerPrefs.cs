// Stand-in for the Unity engine (not Unity's code): PlayerPrefs kept in a plain text file, one key a
// line ("int Coins 200"), read at first use. The path is the PLAYERPREFS variable, else PlayerPrefs.txt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values;

		static string Path
		{
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt"; }
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, object>();
					if (File.Exists(Path))
					{
						foreach (string line in File.ReadAllLines(Path))
						{
							string[] part = line.Split(' ', 3);
							// Only int and float lines are read back, matching the only two kinds
							// that can be set here; Unity's PlayerPrefs also stores strings.
							if (part[0] == "int")
								values[part[1]] = int.Parse(part[2], CultureInfo.InvariantCulture);
							else if (part[0] == "float")
								values[part[1]] = float.Parse(part[2], CultureInfo.InvariantCulture);
						}
					}
				}
				return values;
			}
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			object value;
			return Values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static float GetFloat(string key)
		{
			object value;
			return Values.TryGetValue(key, out value) && value is float ? (float)value : 0f;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			Values[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines(Path, Values.Select(pair => (pair.Value is int ? "int " : "float ") + pair.Key + " "
				+ ((IFormattable)pair.Value).ToString(null, CultureInfo.InvariantCulture)));
		}
	}
}
