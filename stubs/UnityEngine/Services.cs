// Stand-in for the Unity engine, not Unity itself: input set by the host, the application, screen, time,
// saved preferences, resources (blank placeholders: no art ships), immediate-mode GUI and the Android bridge.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		None,
		Escape
	}

	// What the host set for this frame.
	public static class Input
	{
		public static Vector3 mousePosition, acceleration;
		public static bool mouseDown;
		public static KeyCode keyDown;
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static bool GetMouseButtonDown (int button)
		{
			return mouseDown && button == 0;
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return key == keyDown;
		}

		public static float GetAxis (string name)
		{
			float value;
			axes.TryGetValue (name, out value);
			return value;
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		// Takes effect at the end of the frame.
		public static void LoadLevel (int level)
		{
			Engine.nextLevel = level;
		}

		public static void Quit ()
		{
			Engine.Print ("quit");
			Engine.quit = true;
		}

		public static void OpenURL (string url)
		{
			Engine.Print ("url " + url);
		}
	}

	public enum ScreenOrientation
	{
		LandscapeLeft
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
		public static ScreenOrientation orientation;
	}

	public static class Time
	{
		public static float timeScale = 1, deltaTime, time, timeSinceLevelLoad;
	}

	public static class Handheld
	{
		public static void Vibrate ()
		{
			Engine.Print ("vibrate");
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Engine.Print (message.ToString ());
		}
	}

	// Kept in memory, with Unity's defaults.
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> entries = new SortedDictionary<string, object> (StringComparer.Ordinal);

		static T Get<T> (string key, T defaultValue)
		{
			object value;
			return entries.TryGetValue (key, out value) && value is T ? (T)value : defaultValue;
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			return Get (key, defaultValue);
		}

		public static string GetString (string key, string defaultValue = "")
		{
			return Get (key, defaultValue);
		}

		public static void SetInt (string key, int value)
		{
			entries [key] = value;
		}

		public static void SetString (string key, string value)
		{
			entries [key] = value;
		}

		public static void SetFloat (string key, float value)
		{
			entries [key] = value;
		}

		public static void Save ()
		{
		}
	}

	// A blank placeholder of the asked type, named by its path; a prefab is an empty GameObject.
	public static class Resources
	{
		public static Object Load (string path)
		{
			return Load (path, typeof(GameObject));
		}

		public static Object Load (string path, Type type)
		{
			Object asset = type == typeof(GameObject) ? new GameObject (path) : (Object)Activator.CreateInstance (type);
			asset.name = path;
			return asset;
		}
	}

	// Labels and textures draw nothing; each button is remembered with its text and rect for the host.
	public static class GUI
	{
		public static int depth;
		public static GUISkin skin;
		public static bool enabled = true;
		internal static bool repaint;
		public static readonly List<KeyValuePair<string, Rect>> buttons = new List<KeyValuePair<string, Rect>> ();

		public static void DrawTexture (Rect position, Texture image)
		{
		}

		public static void Label (Rect position, string text)
		{
		}

		// GUI y counts from the top of the screen.
		public static bool Button (Rect r, string text)
		{
			buttons.Add (new KeyValuePair<string, Rect> (text, r));
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			return !repaint && enabled && Input.mouseDown && x >= r.x && x <= r.x + r.width && y >= r.y && y <= r.y + r.height;
		}
	}

	// The main menu's Android-only branch: compiles, never runs here.
	public class AndroidJavaObject
	{
		public void Call (string method)
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className)
		{
		}

		public T CallStatic<T> (string method)
		{
			return default(T);
		}
	}
}
