// A stand-in for the Unity engine: objects, game objects and their components, with only the
// members that the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		static int lastId;
		int id = ++lastId;

		public int GetInstanceID() {
			return id;
		}

		/// <summary>
		/// Copies a GameObject with copies of its components into the scene, at the given place.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject { tag = source.tag };
			foreach (Component component in source.components.Skip(1)) {
				Component copied = (Component)component.MemberwiseClone();
				copied.id = ++lastId;
				copied.gameObject = copy;
				copy.components.Add(copied);
			}
			copy.SetActive(source.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// Takes a GameObject out of the scene.
		/// </summary>
		public static void Destroy(Object obj) {
			if (obj is GameObject gameObject) {
				Engine.objects.Remove(gameObject);
			}
		}

		/// <summary>
		/// The components of type T on the scene's active objects.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Object {
			return Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<T>()).ToArray();
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject() {
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public Component GetComponent(Type type) {
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public T[] GetComponents<T>() {
			return components.OfType<T>().ToArray();
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Engine.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		/// <summary>
		/// The AudioSource on the same object.
		/// </summary>
		public AudioSource audio => GetComponent<AudioSource>();

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>() {
			return gameObject.GetComponents<T>();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;

		/// <summary>
		/// Moves by the given amounts; the stand-in keeps no rotation, so its own axes are the world's.
		/// </summary>
		public void Translate(float x, float y, float z) {
			position = new Vector3(position.x + x, position.y + y, position.z + z);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Canvas : Behaviour {
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) {
			bools[name] = value;
		}

		public bool GetBool(string name) {
			return bools.TryGetValue(name, out bool value) && value;
		}
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}
	}
}
