// Stand-in for UnityEngine's PlayerPrefs: a text file PlayerPrefs.txt in Application.persistentDataPath,
// one key a line: "i|f|s <tab> key <tab> value" (tab, newline, backslash escaped). Loaded on first use,
// written on every change, so a killed run keeps what it set.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public sealed class PlayerPrefs
	{
		static Dictionary<string, object> s_values;
		/// <summary>
		/// Unity allows PlayerPrefs calls only from the main thread; here any thread may call, and
		/// this lock serializes them.
		/// </summary>
		static readonly object s_lock = new object();

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, object> Values
		{
			get
			{
				if (s_values != null) return s_values;
				s_values = new Dictionary<string, object>();
				// Unity itself keeps PlayerPrefs in the registry on Windows and in a plist on
				// macOS, not in a file under persistentDataPath, so values set in the editor or a
				// real build are not seen here.
				try
				{
					if (File.Exists(FilePath))
						foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
						{
							string[] p = line.Split('\t');
							if (p.Length != 3) continue;
							string key = Unescape(p[1]), v = Unescape(p[2]);
							if (p[0] == "i") s_values[key] = int.Parse(v, CultureInfo.InvariantCulture);
							else if (p[0] == "f") s_values[key] = float.Parse(v, CultureInfo.InvariantCulture);
							else s_values[key] = v;
						}
				}
				catch (Exception e) { Debug.LogWarning("PlayerPrefs: " + e.Message); }
				return s_values;
			}
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}
		/// <summary>
		/// Unity writes preferences to disk only on Save or when the application quits; here each
		/// Set and DeleteKey rewrites the whole file at once.
		/// </summary>
		static void Set(string key, object value) { lock (s_lock) { Values[key] = value; Save(); } }
		static T Get<T>(string key, T defaultValue)
		{
			object v;
			lock (s_lock) return Values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static int GetInt(string key) { return Get(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static string GetString(string key) { return Get(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
		public static bool HasKey(string key) { lock (s_lock) return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { lock (s_lock) { if (Values.Remove(key)) Save(); } }

		public static void Save()
		{
			lock (s_lock)
			{
				StringBuilder sb = new StringBuilder();
				foreach (KeyValuePair<string, object> kv in Values)
				{
					string tag = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
					string v = kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
					sb.Append(tag).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(v)).Append('\n');
				}
				try
				{
					Directory.CreateDirectory(Application.persistentDataPath);
					string tmp = FilePath + ".tmp";
					File.WriteAllText(tmp, sb.ToString(), new UTF8Encoding(false));
					File.Move(tmp, FilePath, true);
				}
				catch (Exception e) { Debug.LogWarning("PlayerPrefs: " + e.Message); }
			}
		}

		// Engine.Reset: forget the loaded values; the file is read again on next use.
		internal static void Forget() { lock (s_lock) s_values = null; }
	}
}
