// Part of the engine stand-in: Resources, Application, Screen, Time, Debug, Random, QualitySettings, enums and the Android bridge.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		IPhonePlayer, Android, LinuxPlayer
	}

	public enum SystemLanguage
	{
		Chinese, English, French, German, Polish, Russian, Spanish, Unknown
	}

	public enum TextAnchor
	{
		UpperLeft, UpperCenter, MiddleLeft, MiddleCenter, MiddleRight, LowerCenter
	}

	// Every path gives a blank placeholder of the asked type, named after the path's last part.
	// The same path and kind give the same object, as Unity's loaded assets do.
	public static class Resources
	{
		const int TextureSize = 1024;
		static readonly Dictionary<string, Object> sCache = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			return Load(path, typeof(GameObject));
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (path == null) throw new ArgumentNullException("path");
			Type type = systemTypeInstance ?? typeof(GameObject);
			string name = path.Substring(path.LastIndexOf('/') + 1);
			string kind = typeof(Texture).IsAssignableFrom(type) ? "Texture" : type.FullName;
			string key = kind + "|" + path;
			Object found;
			if (sCache.TryGetValue(key, out found) && found) return found;
			Object made = Make(name, type);
			sCache[key] = made;
			return made;
		}

		static Object Make(string name, Type type)
		{
			if (type == typeof(GameObject) || type == typeof(Object)) return GameObject.CreatePrefab(name);
			if (typeof(Texture).IsAssignableFrom(type)) return Blank(name);
			if (type == typeof(Material))
			{
				Material m = new Material();
				m.name = name;
				m.mainTexture = Blank(name);
				return m;
			}
			if (typeof(Object).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
			{
				Object o = (Object)Activator.CreateInstance(type, true);
				o.name = name;
				return o;
			}
			throw new ArgumentException("Resources.Load: no placeholder for type " + type);
		}

		static Texture2D Blank(string name)
		{
			Texture2D t = new Texture2D(TextureSize, TextureSize);
			t.name = name;
			return t;
		}

		public static void UnloadUnusedAssets()
		{
		}

		// The scene's objects of the type, active or not (no loaded assets: Load makes them on demand).
		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject root in EngineHost.Roots()) Collect(root.transform, found);
			return found.FindAll(o => type.IsInstanceOfType(o)).ToArray();
		}

		static void Collect(Transform transform, List<Object> found)
		{
			found.Add(transform.gameObject);
			foreach (Transform child in transform) Collect(child, found);
		}
	}

	public static class Application
	{
		static string sPersistentDataPath;

		public static RuntimePlatform platform { get; } = RuntimePlatform.LinuxPlayer;

		// Default: the folder "save" under the current directory (made when first asked for).
		public static string persistentDataPath
		{
			get
			{
				if (sPersistentDataPath == null) sPersistentDataPath = Path.GetFullPath("save");
				Directory.CreateDirectory(sPersistentDataPath);
				return sPersistentDataPath;
			}
			set { sPersistentDataPath = value == null ? null : Path.GetFullPath(value); }
		}

		// The device language: LC_ALL, else LC_MESSAGES, else LANG, else the current UI culture.
		public static SystemLanguage systemLanguage
		{
			get
			{
				string code = null;
				foreach (string v in new string[] { "LC_ALL", "LC_MESSAGES", "LANG" })
				{
					string value = Environment.GetEnvironmentVariable(v);
					if (!string.IsNullOrEmpty(value)) { code = value; break; }
				}
				if (code != null)
				{
					string bare = code.Split('.', '@')[0];
					if (bare == "C" || bare == "POSIX") code = null;
				}
				if (code == null) code = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
				code = code.Length >= 2 ? code.Substring(0, 2).ToLowerInvariant() : code;
				switch (code)
				{
					case "pl": return SystemLanguage.Polish;
					case "ru": return SystemLanguage.Russian;
					case "de": return SystemLanguage.German;
					case "fr": return SystemLanguage.French;
					case "es": return SystemLanguage.Spanish;
					case "zh": return SystemLanguage.Chinese;
					case "en": return SystemLanguage.English;
					default: return SystemLanguage.Unknown;
				}
			}
		}

		public static bool runInBackground { get; set; }

		// Prints the address on standard error.
		public static void OpenURL(string url)
		{
			Console.Error.WriteLine("OpenURL " + url);
		}
	}

	public static class Screen
	{
		public static int width { get; private set; } = 800;
		public static int height { get; private set; } = 480;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	// Set by EngineHost.Frame.
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	// Writes to standard error.
	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
	}

	public static class Random
	{
		static System.Random sRandom = new System.Random();

		public static void InitState(int seed)
		{
			sRandom = new System.Random(seed);
		}

		// max is excluded; with max < min the range is (max, min].
		public static int Range(int min, int max)
		{
			if (max == min) return min;
			if (max < min) return sRandom.Next(max + 1, min + 1);
			return sRandom.Next(min, max);
		}
	}

	public static class QualitySettings
	{
		public static int pixelLightCount { get; set; } = 4;
	}

	// Only reached on Android; every call quietly returns the default value.
	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className, params object[] args)
		{
		}

		public T Call<T>(string methodName, params object[] args) { return default(T); }
		public T GetStatic<T>(string fieldName) { return default(T); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
