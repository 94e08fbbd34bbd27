// Stand-in for the Unity engine: Application, Screen, Time, PlayerPrefs, Debug and Handheld (the
// phone's movie player: a device stand-in that only logs the movie it plays).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		Android = 11,
	}

	public enum ScreenOrientation
	{
		Portrait = 1,
		LandscapeLeft = 3,
	}

	public enum FullScreenMovieControlMode
	{
		Full = 0,
	}

	public enum FullScreenMovieScalingMode
	{
		AspectFit = 1,
	}

	public static class Application
	{
		// Set by the host.
		public static string dataPath = string.Empty;
		public static string streamingAssetsPath = string.Empty;
		public static string persistentDataPath = string.Empty;
		public static string temporaryCachePath = string.Empty;

		public static bool runInBackground;
		public static int targetFrameRate = -1;

		/// <summary>
		/// The player stands in for the phone.
		/// </summary>
		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.Android; }
		}

		/// <summary>
		/// At the end of the frame the scene's objects go and the named scene is built.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Host.levelToLoad = name;
		}

		public static void Quit()
		{
			Host.quitRequested = true;
		}
	}

	public static class Screen
	{
		private static int screenWidth = 720;
		private static int screenHeight = 1280;
		private static ScreenOrientation screenOrientation = ScreenOrientation.Portrait;

		public static int width
		{
			get { return screenWidth; }
		}

		public static int height
		{
			get { return screenHeight; }
		}

		/// <summary>
		/// Turning the phone swaps width and height to match.
		/// </summary>
		public static ScreenOrientation orientation
		{
			get { return screenOrientation; }
			set
			{
				screenOrientation = value;
				if ((value == ScreenOrientation.Portrait) == (screenWidth > screenHeight))
					(screenWidth, screenHeight) = (screenHeight, screenWidth);
			}
		}

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			screenWidth = width;
			screenHeight = height;
			screenOrientation = width > height ? ScreenOrientation.LandscapeLeft : ScreenOrientation.Portrait;
		}
	}

	public static class Time
	{
		private static double now;

		public static float deltaTime { get; private set; }

		public static float time
		{
			get { return (float)now; }
		}

		public static float realtimeSinceStartup
		{
			get { return (float)now; }
		}

		internal static void Advance(float frame)
		{
			deltaTime = frame;
			now += frame;
		}

		internal static void Reset()
		{
			now = 0;
			deltaTime = 0;
		}
	}

	/// <summary>
	/// Whole numbers kept by key in a file in persistentDataPath, read on first use.
	/// </summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, int> values;

		private static string file
		{
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
		}

		private static Dictionary<string, int> Values()
		{
			if (values == null)
			{
				values = new Dictionary<string, int>();
				if (File.Exists(file))
				{
					foreach (string line in File.ReadAllLines(file))
					{
						int cut = line.LastIndexOf('=');
						if (cut > 0)
							values[line.Substring(0, cut)] = int.Parse(line.Substring(cut + 1), CultureInfo.InvariantCulture);
					}
				}
			}
			return values;
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			return Values().TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
		}

		public static void DeleteKey(string key)
		{
			Values().Remove(key);
		}

		public static void Save()
		{
			if (values == null)
				return;
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));
		}

		internal static void Reset()
		{
			values = null;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Out.WriteLine(message);
		}
	}

	public static class Handheld
	{
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
		{
			Debug.Log("Movie playing: " + path);
			return true;
		}
	}
}
