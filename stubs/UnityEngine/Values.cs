// A stand-in for the Unity engine: vectors, time, input, logging, levels and random numbers, with
// only the members that the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public struct Vector2 {
		public float x;
		public float y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static float Distance(Vector2 a, Vector2 b) {
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		}

		public static implicit operator Vector2(Vector3 v) {
			return new Vector2(v.x, v.y);
		}

		public static implicit operator Vector3(Vector2 v) {
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance(Vector3 a, Vector3 b) {
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		/// <summary>
		/// The point at fraction t of the way from a to b, with t kept between 0 and 1.
		/// </summary>
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			t = Math.Clamp(t, 0, 1);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	/// <summary>
	/// A rotation; the stand-in only passes it on.
	/// </summary>
	public struct Quaternion {
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Input {
		internal static readonly HashSet<string> heldKeys = new HashSet<string>();
		internal static readonly HashSet<int> buttonsDown = new HashSet<int>();

		public static bool GetKey(string name) {
			return heldKeys.Contains(name);
		}

		public static bool GetMouseButtonDown(int button) {
			return buttonsDown.Contains(button);
		}
	}

	public static class Debug {
		/// <summary>
		/// Writes to standard error, so the log stays apart from what the game prints.
		/// </summary>
		public static void Log(object message) {
			Console.Error.WriteLine(message);
		}
	}

	public static class Application {
		public static int loadedLevel { get; private set; }

		/// <summary>
		/// Records the level by its build index; the stand-in has no scenes to load.
		/// </summary>
		public static void LoadLevel(int index) {
			loadedLevel = index;
		}
	}

	public static class Random {
		static readonly System.Random generator = new System.Random();

		public static float value => (float)generator.NextDouble();
	}

	public static class Mathf {
		/// <summary>
		/// Rounds to the nearest whole number, a half to the even one.
		/// </summary>
		public static float Round(float f) {
			return (float)Math.Round(f);
		}
	}
}
