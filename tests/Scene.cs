using UnityEngine;
using Xunit;

// The stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test lays out its scene anew, as loading a scene would.
public abstract class Scene
{
	protected Scene() => PlayerLoop.Clear();

	protected static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	protected static void Press(KeyCode key)
	{
		PlayerLoop.Hold(key);
		PlayerLoop.Frame();
		PlayerLoop.Release(key);
	}
}
