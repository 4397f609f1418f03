// Stand-in for the Unity engine's host loop (not part of Unity's API): what the engine does around
// the scripts. It runs a frame, names the build order and what builds each scene, feeds the touches,
// the mouse and the screen, keeps the log, and resets all of the engine's static state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public float due;
			public float repeatRate;
		}

		/// <summary>
		/// Scene names by build index, as Application.LoadLevel sees them.
		/// </summary>
		public static string[] BuildOrder = new string[0];

		/// <summary>
		/// What builds each scene when it loads; a scene without an entry loads empty.
		/// </summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

		/// <summary>
		/// Every line that Debug.Log printed.
		/// </summary>
		public static readonly List<string> log = new List<string>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Timer> timers = new List<Timer>();

		/// <summary>
		/// One frame of that many seconds: Start once before a script's first Update, Update on the
		/// scripts of active objects, then the invokes and coroutine waits that fall due in game time.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts())
			{
				if (!script.started && IsLive(script))
				{
					script.started = true;
					Call(script, "Start", null);
				}
			}
			foreach (MonoBehaviour script in Scripts())
			{
				if (IsLive(script)) Call(script, "Update", null);
			}
			Timer timer;
			while ((timer = timers.Where(t => t.due <= Time.time).OrderBy(t => t.due).FirstOrDefault()) != null)
			{
				Run(timer);
			}
			Input.wasHeld = Input.held;
		}

		/// <summary>
		/// As on a device, where the mouse is simulated with touches: the first touch moves the mouse and
		/// holds its left button until it ends or the last touch is gone.
		/// </summary>
		public static void SetTouches(params Touch[] touches)
		{
			bool touched = Input.touchCount > 0;
			Input.touches = touches;
			if (touches.Length > 0) SetMouse(new Vector3(touches[0].position.x, touches[0].position.y, 0), touches[0].phase != TouchPhase.Ended && touches[0].phase != TouchPhase.Canceled);
			else if (touched) Input.held = false;
		}

		/// <summary>
		/// Where the mouse is, and whether its left button is held this frame.
		/// </summary>
		public static void SetMouse(Vector3 position, bool held)
		{
			Input.mousePosition = position;
			Input.held = held;
		}

		public static void SetScreenHeight(int height)
		{
			Screen.height = height;
		}

		public static void Reset()
		{
			objects.Clear();
			timers.Clear();
			log.Clear();
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1;
			Time.time = 0;
			Time.deltaTime = 0;
			Application.loadedLevel = -1;
			Application.loadedLevelName = null;
			SetTouches();
			SetMouse(new Vector3(), false);
			Input.wasHeld = false;
			Screen.height = 0;
		}

		static MonoBehaviour[] Scripts()
		{
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
		}

		/// <summary>
		/// False once a scene load has removed the script's object, or while the object is inactive.
		/// </summary>
		static bool IsLive(MonoBehaviour script)
		{
			return objects.Contains(script.gameObject) && script.gameObject.activeInHierarchy;
		}

		internal static void Run(Timer timer)
		{
			if (timer.routine == null)
			{
				if (timer.repeatRate < 0) timers.Remove(timer);
				else timer.due += timer.repeatRate;
				Call(timer.owner, timer.method, null);
			}
			else if (timer.routine.MoveNext())
			{
				timer.due = Time.time + ((WaitForSeconds)timer.routine.Current).seconds;
				if (!timers.Contains(timer)) timers.Add(timer);
			}
			else
			{
				timers.Remove(timer);
			}
		}

		/// <summary>
		/// Calls a script's method by name, public or not, passing the value when the method takes one.
		/// </summary>
		internal static void Call(Component target, string methodName, object value)
		{
			if (!(target is MonoBehaviour)) return;
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
		}
	}
}
