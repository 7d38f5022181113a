// Stand-in for the Unity engine's value types and services (Vector3, Mathf, Random, Time, Input,
// Debug, GUI, PlayerPrefs, Application): only the members the game's scripts call, plus those
// marked host. Logs and GUI labels go to standard output; PlayerPrefs are kept in memory.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);

		public static float Distance (Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion ();
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf
	{
		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp (t, 0f, 1f);
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random ();

		/// <summary>An int from min up to, not including, max.</summary>
		public static int Range (int min, int max)
		{
			return generator.Next (min, max);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public enum KeyCode
	{
		None,
		Escape,
		LeftArrow,
		RightArrow
	}

	public static class Input
	{
		internal static HashSet<KeyCode> down = new HashSet<KeyCode> ();

		public static bool GetKeyDown (KeyCode key)
		{
			return down.Contains (key);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class GUI
	{
		public static void Label (Rect position, string text)
		{
			Console.WriteLine (text);
		}
	}

	/// <summary>An int and a float under one key are kept apart: setting one type removes the other.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		static readonly Dictionary<string, float> floats = new Dictionary<string, float> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			return ints.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			floats.Remove (key);
			ints [key] = value;
		}

		public static float GetFloat (string key, float defaultValue)
		{
			return floats.TryGetValue (key, out float value) ? value : defaultValue;
		}

		public static void SetFloat (string key, float value) // host
		{
			ints.Remove (key);
			floats [key] = value;
		}

		public static void DeleteAll ()
		{
			ints.Clear ();
			floats.Clear ();
		}
	}

	public static class Application
	{
		public static void OpenURL (string url)
		{
			Console.WriteLine (url);
		}

		public static AsyncOperation LoadLevelAsync (string name)
		{
			return PlayerLoop.LoadAsync (name);
		}
	}

	public class AsyncOperation
	{
		internal string scene;
		internal int steps;

		public float progress => steps / 10f;
		public bool isDone => steps >= 10;
	}
}
