// Stand-in for UnityEngine's Application, Debug, Time, Screen, SystemInfo, Handheld and their enums.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	/// <summary>
	/// Supplies Application, Debug, Time, Screen, SystemInfo, Handheld and Random on top of Engine.
	/// Scene loads, quit requests and log lines are passed to Engine as trace output, and Time's
	/// values are written by Engine's frame loop and by Engine.Reset.
	/// </summary>
	public enum RuntimePlatform
	{
		OSXPlayer = 1, WindowsPlayer = 2, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13
	}

	public enum LogType { Error = 0, Warning = 2, Log = 3, Exception = 4 }

	public sealed class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		internal static LogCallback s_logCallback;

		// A desktop player: the branches for Android and iPhone stay off.
		public static RuntimePlatform platform
		{
			get { return OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer; }
		}
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static bool runInBackground { get; set; }

		// Environment variable GAME_DATA_PATH, else a folder under the user's local application data.
		public static string persistentDataPath
		{
			get
			{
				string p = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
				if (string.IsNullOrEmpty(p))
				{
					string local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
					if (string.IsNullOrEmpty(local)) local = Path.GetTempPath();
					p = Path.Combine(local, "GameData");
				}
				return p;
			}
		}
		// Environment variable GAME_STREAMING_ASSETS, else a StreamingAssets folder beside the program.
		public static string streamingAssetsPath
		{
			get
			{
				string p = Environment.GetEnvironmentVariable("GAME_STREAMING_ASSETS");
				return string.IsNullOrEmpty(p) ? Path.Combine(AppContext.BaseDirectory, "StreamingAssets") : p;
			}
		}

		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		/// <summary>
		/// Unlike Unity, which opens the address in the system browser, this stub only writes a
		/// trace line. Quit does not end the process either: it sets Engine.QuitRequested, which
		/// stops Engine.Run.
		/// </summary>
		public static void OpenURL(string url) { Engine.Trace("url", url); }
		public static void Quit() { Engine.Trace("quit", ""); Engine.QuitRequested = true; }
		public static void RegisterLogCallback(LogCallback handler) { s_logCallback = handler; }
	}

	public sealed class Debug
	{
		static bool s_inCallback;
		public static void Log(object message) { Write("log", message, LogType.Log, null); }
		public static void LogWarning(object message) { Write("warning", message, LogType.Warning, null); }
		public static void LogError(object message) { Write("error", message, LogType.Error, null); }
		public static void LogException(Exception exception)
		{
			Write("exception", exception.GetType().Name + ": " + exception.Message, LogType.Exception, exception.StackTrace ?? "");
		}
		static void Write(string kind, object message, LogType type, string stack)
		{
			string text = message == null ? "Null" : message.ToString();
			Engine.Trace(kind, text);
			Application.LogCallback cb = Application.s_logCallback;
			if (cb == null || s_inCallback) return;
			s_inCallback = true;
			try { cb(text, stack ?? Environment.StackTrace, type); }
			catch (Exception e) { Engine.Trace("exception", e.GetType().Name + ": " + e.Message); }
			finally { s_inCallback = false; }
		}
	}

	// Simulated time: Engine.Step advances it by Engine.FrameStep; game time is scaled by timeScale.
	public sealed class Time
	{
		internal static float s_time, s_deltaTime, s_timeScale = 1f;
		internal static int s_frameCount;
		public static float time { get { return s_time; } }
		public static float deltaTime { get { return s_deltaTime; } }
		public static float timeScale { get { return s_timeScale; } set { s_timeScale = value < 0 ? 0 : value; } }
		public static int frameCount { get { return s_frameCount; } }
	}

	public sealed class Screen
	{
		internal static int s_width = 1024, s_height = 768;
		internal static bool s_fullScreen = true;
		public static int width { get { return s_width; } }
		public static int height { get { return s_height; } }
		public static bool fullScreen { get { return s_fullScreen; } set { s_fullScreen = value; } }
		public static bool showCursor { get; set; } = true;
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			s_width = width; s_height = height; s_fullScreen = fullscreen;
			Engine.Trace("screen", width + "x" + height + " fullscreen=" + (fullscreen ? "true" : "false"));
		}
		internal static void Reset() { s_width = 1024; s_height = 768; s_fullScreen = true; showCursor = true; }
	}

	public sealed class SystemInfo
	{
		static string s_id;
		// A stable id of this machine: SHA-1 of /etc/machine-id, else of the host name.
		public static string deviceUniqueIdentifier
		{
			get
			{
				if (s_id == null)
				{
					string seed = Environment.MachineName;
					try { if (File.Exists("/etc/machine-id")) seed = File.ReadAllText("/etc/machine-id").Trim(); } catch (Exception) { }
					byte[] h = SHA1.HashData(Encoding.UTF8.GetBytes(seed));
					s_id = Convert.ToHexString(h).ToLowerInvariant();
				}
				return s_id;
			}
		}
	}

	public enum FullScreenMovieControlMode { CancelOnInput = 2 }
	public enum FullScreenMovieScalingMode { Fill = 3 }

	public sealed class Handheld
	{
		/// <summary>
		/// Unlike Unity, which plays the movie full screen on the device, this stub shows nothing
		/// and returns true at once.
		/// </summary>
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
		{
			Engine.Trace("movie", path);
			return true;
		}
	}

	public sealed class AssetBundle : Object { }

	// UnityEngine.Random: Range(int, int) excludes max.
	// Environment variable GAME_SEED (an integer) makes runs repeatable.
	public static class Random
	{
		static System.Random s_rng;
		static System.Random Rng { get { if (s_rng == null) Reseed(); return s_rng; } }
		internal static void Reseed()
		{
			int seed;
			string s = Environment.GetEnvironmentVariable("GAME_SEED");
			s_rng = !string.IsNullOrEmpty(s) && int.TryParse(s, out seed) ? new System.Random(seed) : new System.Random();
		}
		public static int seed { set { s_rng = new System.Random(value); } }
		public static int Range(int min, int max) { return max <= min ? min : Rng.Next(min, max); }
	}
}
