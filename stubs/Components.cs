// Stand-in for the Unity engine (UnityEngine): the components, assets and input that the scripts use,
// holding what is asked of them. Nothing is rendered, played, simulated or read from a device: the
// host feeds the touches, the mouse and the screen through Host.
using System.Linq;

namespace UnityEngine
{
	public class Camera : Component
	{
		/// <summary>
		/// The camera of the first active object tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get { return Host.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}
	}

	public class AudioClip
	{
		public string name;
	}

	/// <summary>
	/// Plays nothing: the pitch is kept, and each one-shot is reported with Debug.Log.
	/// </summary>
	public class AudioSource : Component
	{
		public float pitch = 1;

		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log("AudioSource on " + name + " plays " + clip.name);
		}
	}

	public class Animation : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	/// <summary>
	/// Keeps its destination; no path is walked.
	/// </summary>
	public class NavMeshAgent : Component
	{
		public Vector3 destination;
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject { get; private set; }

		/// <summary>
		/// The host's part: a collision with that object.
		/// </summary>
		public Collision(GameObject other)
		{
			gameObject = other;
		}
	}

	/// <summary>
	/// Keeps the velocity that the host gives it; no physics runs.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Texture
	{
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public static class Screen
	{
		public static int height { get; internal set; }
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static bool held, wasHeld;

		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Vector3 mousePosition { get; internal set; }

		/// <summary>
		/// True in the frame that the left button went down.
		/// </summary>
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && held && !wasHeld;
		}

		/// <summary>
		/// True in the frame that the left button came up.
		/// </summary>
		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && !held && wasHeld;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}
