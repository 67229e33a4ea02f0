using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Every test starts from an empty scene: the engine stand-in is one global host.</summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Engine.Reset();
	}

	protected static T Make<T>(string name, string tag = "Untagged") where T : Component
	{
		var go = new GameObject(name) { tag = tag };
		return go.AddComponent<T>();
	}

	/// <summary>Presses a key for one frame and lets it go in the next.</summary>
	protected static void Tap(string key)
	{
		Input.SetKey(key, true);
		Engine.Frame();
		Input.SetKey(key, false);
		Engine.Frame();
	}

	protected static Collider Body(string name, string tag)
	{
		return Make<Collider>(name, tag);
	}
}
