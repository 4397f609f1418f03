// Stand-in for the Unity engine (UnityEngine): the scene objects, the script base class, time,
// prefs, scene loading and the log, with only the members that the scripts use and the behaviour
// that Unity documents for them. Not the engine: nothing is drawn, simulated or played.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		/// <summary>
		/// The object joins the scene that is loaded now.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			active = value;
		}

		/// <summary>
		/// Awake runs as the component is added.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Host.Call(component, "Awake", null);
			return component;
		}

		/// <summary>
		/// Only a component type or an interface can be asked for; any other type throws.
		/// </summary>
		public T GetComponent<T>()
		{
			if (!typeof(Component).IsAssignableFrom(typeof(T)) && !typeof(T).IsInterface)
			{
				throw new ArgumentException(typeof(T).Name + " is neither a Component nor an interface, so GetComponent can't look it up");
			}
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Calls the method of that name on every script of this object, with the value when it takes one.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				Host.Call(component, methodName, value);
			}
		}

		/// <summary>
		/// Sees active objects only.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		public Transform parent { get; private set; }
		public Vector3 position;
		public Vector3 localEulerAngles;

		public void SetParent(Transform newParent)
		{
			if (parent != null) parent.children.Remove(this);
			parent = newParent;
			if (newParent != null) newParent.children.Add(this);
		}

		/// <summary>
		/// Children keep the order in which they were added.
		/// </summary>
		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>
		/// Adds the angles to the Euler angles: exact for a turn about one axis, which is all the scripts make.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localEulerAngles = new Vector3(localEulerAngles.x + xAngle, localEulerAngles.y + yAngle, localEulerAngles.z + zAngle);
		}

		/// <summary>
		/// Turns the forward axis (z) to the target: yaw about y, and a positive x angle looks down.
		/// </summary>
		public void LookAt(Transform target)
		{
			float x = target.position.x - position.x, y = target.position.y - position.y, z = target.position.z - position.z;
			localEulerAngles = new Vector3(-Degrees(Math.Atan2(y, Math.Sqrt(x * x + z * z))), Degrees(Math.Atan2(x, z)), 0);
		}

		static float Degrees(double radians)
		{
			return (float)(radians * 180 / Math.PI);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Host.timers.Add(new Host.Timer { owner = this, method = methodName, due = Time.time + time, repeatRate = -1 });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.timers.Add(new Host.Timer { owner = this, method = methodName, due = Time.time + time, repeatRate = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			Host.timers.RemoveAll(t => t.owner == this && t.method == methodName);
		}

		/// <summary>
		/// Runs the routine up to its first yield; it goes on when its WaitForSeconds has passed in game time.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Host.Run(new Host.Timer { owner = this, routine = routine });
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>
		/// The frame's seconds times timeScale.
		/// </summary>
		public static float deltaTime { get; internal set; }

		/// <summary>
		/// Game time: the sum of deltaTime, so a timeScale of 0 holds it.
		/// </summary>
		public static float time { get; internal set; }
	}

	/// <summary>
	/// Kept for the whole run; a missing key reads 0 or "".
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return prefs.TryGetValue(key, out object value) && value is int number ? number : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return prefs.TryGetValue(key, out object value) && value is string text ? text : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; } = -1;
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name)
		{
			int index = Array.IndexOf(Host.BuildOrder, name);
			if (index < 0)
			{
				Debug.Log("Scene '" + name + "' couldn't be loaded because it is not in the build order");
				return;
			}
			LoadLevel(index);
		}

		/// <summary>
		/// Empties the scene, with its pending invokes and coroutines, and builds the scene at that index
		/// of the build order.
		/// </summary>
		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= Host.BuildOrder.Length)
			{
				Debug.Log("Scene " + index + " couldn't be loaded because it is not in the build order");
				return;
			}
			Host.objects.Clear();
			Host.timers.Clear();
			loadedLevel = index;
			loadedLevelName = Host.BuildOrder[index];
			Debug.Log("Loaded scene " + loadedLevelName);
			if (Host.Scenes.TryGetValue(loadedLevelName, out Action build))
			{
				build();
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			string line = message == null ? "Null" : message.ToString();
			Host.log.Add(line);
			Console.WriteLine(line);
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString()
		{
			return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ")";
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
	}
}
