// Stand-in for the engine's static services (PlayerPrefs, Time, Screen, Application, Debug, Input,
// GUI, Physics) and contact and wait types: plain state that the host sets and the scripts read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.ContainsKey(key) && values[key] is int ? (int)values[key] : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return values.ContainsKey(key) && values[key] is string ? (string)values[key] : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;
		public static float time;
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	// LoadLevel records the level asked for; levelsLoaded counts the requests.
	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName = "";
		public static int levelsLoaded;

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			levelsLoaded++;
		}

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			levelsLoaded++;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	// The host says which keys and buttons are held or went down this frame, the axes and the tilt.
	public static class Input
	{
		public static HashSet<string> held = new HashSet<string>();
		public static HashSet<string> down = new HashSet<string>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 acceleration;

		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetButton(string name) { return held.Contains(name); }
		public static bool GetButtonDown(string name) { return down.Contains(name); }
		public static float GetAxis(string name) { return axes.ContainsKey(name) ? axes[name] : 0; }
	}

	// Draws nothing: a button records its label and answers true for the label the host clicked.
	public static class GUI
	{
		public static GUISkin skin;
		public static Color color;
		public static Color contentColor;
		public static List<string> labels = new List<string>();
		public static string clicked;

		public static bool Button(Rect position, string text)
		{
			labels.Add(text);
			return text == clicked;
		}
	}

	// No physics: a ray hits nothing.
	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			return false;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public class Collision
	{
		public GameObject gameObject;

		public Collision(GameObject other)
		{
			gameObject = other;
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
