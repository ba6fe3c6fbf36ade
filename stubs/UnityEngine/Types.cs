// Stand-in for the Unity engine (not Unity's code): values, time, input, prefs and the other statics the scripts use.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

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

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static bool operator == (Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f;
		}

		public static bool operator != (Vector3 a, Vector3 b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return other is Vector3 v && this == v;
		}

		public override int GetHashCode ()
		{
			return x.GetHashCode () ^ y.GetHashCode () ^ z.GetHashCode ();
		}

		public override string ToString ()
		{
			return "(" + x.ToString ("0.00") + ", " + y.ToString ("0.00") + ", " + z.ToString ("0.00") + ")";
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float distance = d.magnitude;
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			float f = maxDistanceDelta / distance;
			return new Vector3 (current.x + d.x * f, current.y + d.y * f, current.z + d.z * f);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	// Holds Euler angles in degrees.
	public struct Quaternion
	{
		internal Vector3 euler;

		/// <summary>
		/// Here the default value is the identity, with all angles zero. A default Unity Quaternion
		/// is all zeros and is not the identity.
		/// </summary>
		public static Quaternion identity { get { return new Quaternion (); } }

		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion { euler = new Vector3 (Wrap (x), Wrap (y), Wrap (z)) };
		}

		static float Wrap (float angle)
		{
			angle %= 360;
			return angle < 0 ? angle + 360 : angle;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color (1, 1, 1, 1); } }
	}

	public static class Mathf
	{
		public static float Sign (float f)
		{
			return f >= 0 ? 1 : -1;
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random ();

		// max is excluded.
		public static int Range (int min, int max)
		{
			return max <= min ? min : generator.Next (min, max);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Application
	{
		public static void LoadLevel (int index)
		{
			SceneManager.LoadScene (index);
		}
	}

	public static class Debug
	{
		// Unity's log is not the screen: it goes to standard error.
		public static void Log (object message)
		{
			Console.Error.WriteLine (message);
		}
	}

	public static class PlayerPrefs
	{
		// (host) The values, in memory; the host may keep them in a file.
		public static Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			values.TryGetValue (key, out int value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}
	}

	/// <summary>
	/// Unity's TouchPhase also has Moved, Stationary and Canceled; this stub has only Began and
	/// Ended.
	/// </summary>
	public enum TouchPhase { Began, Ended }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		// The host sets the touches of the next frame; they are cleared after it.
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }
	}

	public struct RaycastHit
	{
	}
}
