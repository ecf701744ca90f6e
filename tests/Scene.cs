using UnityEngine;
using Xunit;

// The stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test lays out its scene anew, as loading a scene would.
public abstract class Scene
{
	/// <summary>
	/// The loop's state is static, so each test must start from a cleared loop.
	/// </summary>
	protected Scene() => PlayerLoop.Clear();

	protected static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	protected static void Press(KeyCode key)
	{
		PlayerLoop.Hold(key);
		// The key is held for exactly one frame, giving one step of movement.
		PlayerLoop.Frame();
		PlayerLoop.Release(key);
	}

	// Each arrow moves one step that way and turns the walker to face it; isWalking while a key is held.
	protected static void AssertWalksEachWay(Transform walker, Animator anim, float step)
	{
		foreach (var (key, dx, dy, z) in new[] { (KeyCode.RightArrow, step, 0f, -90f), (KeyCode.LeftArrow, -step, 0f, 90f), (KeyCode.DownArrow, 0f, -step, 180f), (KeyCode.UpArrow, 0f, step, 0f) })
		{
			var before = walker.position;
			Press(key);
			Assert.True(anim.GetBool("isWalking"));
			// Checked to 4 places because repeated float steps do not land exactly.
			Assert.Equal(before.x + dx, walker.position.x, 4);
			Assert.Equal(before.y + dy, walker.position.y, 4);
			Assert.Equal(z, walker.eulerAngles.z);
		}
		// A frame with no key held must end the walk.
		PlayerLoop.Frame();
		Assert.False(anim.GetBool("isWalking"));
	}

	// Pressing each key from each start leaves the walker where it was.
	protected static void AssertStopsAt(Transform walker, params (float x, float y, KeyCode key)[] bounds)
	{
		foreach (var (x, y, key) in bounds)
		{
			walker.position = new Vector3(x, y);
			Press(key);
			Assert.Equal(new Vector3(x, y), walker.position);
		}
	}
}
