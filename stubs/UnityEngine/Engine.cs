// A stand-in for the Unity engine: the host's part, which holds the one scene, runs its frames and
// passes on clicks and input, so that the game's scripts run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		/// <summary>
		/// The scene's GameObjects.
		/// </summary>
		public static IReadOnlyList<GameObject> Objects => objects;

		/// <summary>
		/// Starts an empty scene, at time 0, with no key held.
		/// </summary>
		public static void NewScene() {
			objects.Clear();
			started.Clear();
			Input.heldKeys.Clear();
			Input.buttonsDown.Clear();
			Time.time = 0;
			Time.deltaTime = 0;
		}

		public static void HoldKey(string name, bool held) {
			if (held) {
				Input.heldKeys.Add(name);
			}
			else {
				Input.heldKeys.Remove(name);
			}
		}

		/// <summary>
		/// Presses a mouse button for the next frame only.
		/// </summary>
		public static void PressMouseButton(int button) {
			Input.buttonsDown.Add(button);
		}

		/// <summary>
		/// Runs one frame: Start once on each enabled script of an active object before its first
		/// Update, then Update on each.
		/// </summary>
		public static void Frame(float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> scripts = objects.Where(o => o.activeSelf)
				.SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(s => s.enabled).ToList();
			foreach (MonoBehaviour script in scripts.Where(started.Add).ToList()) {
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in scripts) {
				if (script.enabled && script.gameObject.activeSelf && objects.Contains(script.gameObject)) {
					Call(script, "Update");
				}
			}
			Input.buttonsDown.Clear();
		}

		/// <summary>
		/// Clicks a GameObject: OnMouseDown on the scripts of an active object.
		/// </summary>
		public static void Click(GameObject target) {
			if (target.activeSelf) {
				foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>()) {
					Call(script, "OnMouseDown");
				}
			}
		}

		// Unity calls these methods by name, whether they are public or private.
		static void Call(MonoBehaviour script, string method) {
			script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
				?.Invoke(script, null);
		}
	}
}
