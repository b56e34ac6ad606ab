// Part of the stand-ins for Unity's PlayerPrefs, the cloud's key-value store and the device's notifications:
// a text file of keys and values, one a line, in the folder named by UNITY_DATA_DIR (else the working folder),
// written on each change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	internal sealed class KeyValueFile
	{
		readonly string fileName;
		readonly SortedDictionary<string, string> values = new SortedDictionary<string, string>(StringComparer.Ordinal);
		string loadedPath;

		internal KeyValueFile(string fileName) { this.fileName = fileName; }

		string Path
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable("UNITY_DATA_DIR");
				return System.IO.Path.Combine(string.IsNullOrEmpty(folder) ? "." : folder, fileName);
			}
		}

		SortedDictionary<string, string> Values
		{
			get
			{
				string path = Path;
				if (path != loadedPath)
				{
					loadedPath = path;
					values.Clear();
					if (File.Exists(path))
					{
						foreach (string line in File.ReadAllLines(path))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0)
								values[line.Substring(0, tab)] = Unescape(line.Substring(tab + 1));
						}
					}
				}
				return values;
			}
		}

		internal string Get(string key) { return Values.TryGetValue(key, out string value) ? value : null; }

		internal int Count { get { return Values.Count; } }

		internal void Set(string key, string value)
		{
			if (value == null)
				Values.Remove(key);
			else
				Values[key] = value;
			// The file is rewritten on every change, whereas Unity's PlayerPrefs writes to disk on
			// Save or on quit.
			Write();
		}

		internal void Clear()
		{
			Values.Clear();
			Write();
		}

		void Write()
		{
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(loadedPath)));
			StringBuilder text = new StringBuilder();
			foreach (KeyValuePair<string, string> pair in values)
				text.Append(pair.Key).Append('\t').Append(pair.Value.Replace("\\", "\\\\").Replace("\n", "\\n")).Append('\n');
			File.WriteAllText(loadedPath, text.ToString());
		}

		static string Unescape(string value)
		{
			StringBuilder text = new StringBuilder();
			for (int i = 0; i < value.Length; i++)
			{
				if (value[i] == '\\' && i + 1 < value.Length)
					text.Append(value[++i] == 'n' ? '\n' : value[i]);
				else
					text.Append(value[i]);
			}
			return text.ToString();
		}
	}
}
