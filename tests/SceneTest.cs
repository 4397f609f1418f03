using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh engine with the example's scenes, as the game starts.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Host.Reset();
		Scenes.Register();
		VehicleDamage.count = 4;
	}

	/// <summary>
	/// Loads the scene and runs its first frame, a quarter second long so that game time adds up
	/// exactly in floats.
	/// </summary>
	protected static void Open(string scene)
	{
		Application.LoadLevel(scene);
		Host.Frame(0.25f);
	}

	protected static void Press(string objectName, string method, object value = null)
	{
		GameObject.Find(objectName).SendMessage(method, value);
	}

	/// <summary>
	/// Which of the named objects are active, space-separated.
	/// </summary>
	protected static string Shown(params string[] names)
	{
		return string.Join(" ", names.Where(n => GameObject.Find(n) != null));
	}

	protected static bool Logged(string line)
	{
		return Host.log.Contains(line);
	}
}
