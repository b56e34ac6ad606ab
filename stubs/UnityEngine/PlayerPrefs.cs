// Stand-in for Unity's PlayerPrefs: the game's saved values, kept in PlayerPrefs.txt, one key a line,
// in the folder that the environment variable UNITY_DATA_DIR names (else the working folder).
using System.Globalization;

namespace UnityEngine
{
	/// <summary>
	/// Keeps each saved value with a leading type letter in the host's KeyValueFile.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly KeyValueFile file = new KeyValueFile("PlayerPrefs.txt");

		static string Get(string key, char type)
		{
			string value = file.Get(key);
			return value != null && value[0] == type ? value.Substring(2) : null;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string value = Get(key, 'i');
			return value == null ? defaultValue : int.Parse(value, CultureInfo.InvariantCulture);
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			string value = Get(key, 'f');
			return value == null ? defaultValue : float.Parse(value, CultureInfo.InvariantCulture);
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Get(key, 's') ?? defaultValue;
		}

		public static void SetInt(string key, int value) { file.Set(key, "i:" + value.ToString(CultureInfo.InvariantCulture)); }

		public static void SetFloat(string key, float value) { file.Set(key, "f:" + value.ToString("R", CultureInfo.InvariantCulture)); }

		public static void SetString(string key, string value) { file.Set(key, "s:" + value); }

		public static bool HasKey(string key) { return file.Get(key) != null; }

		public static void DeleteKey(string key) { file.Set(key, null); }

		public static void DeleteAll() { file.Clear(); }
	}
}
