// The host's part of the stand-in: the little that Unity's player loop and scene loading do for the scripts.
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		// One frame: OnEnable, then Start, once each before a behaviour's first Update; then every Update; then physics.
		public static void Frame()
		{
			var behaviours = GameObject.all.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (var b in behaviours.Where(b => b.isActiveAndEnabled && !b.onEnableCalled))
			{
				b.onEnableCalled = true;
				Call(b, "OnEnable");
			}
			foreach (var b in behaviours.Where(b => b.isActiveAndEnabled && !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			foreach (var b in behaviours.Where(b => b.isActiveAndEnabled && b.started))
				Call(b, "Update");
			foreach (var body in GameObject.all.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<Rigidbody2D>())
				body.transform.position += (Vector3)(body.velocity * Time.deltaTime);
			Input.down.Clear();
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
				Frame();
		}

		// Runs frames until done says so, 2000 at the most.
		public static void Until(System.Func<bool> done)
		{
			for (int frame = 0; frame < 2000 && !done(); frame++)
				Frame();
		}

		public static void Hold(KeyCode key)
		{
			if (Input.held.Add(key))
				Input.down.Add(key);
		}

		public static void Release(KeyCode key) => Input.held.Remove(key);

		// Sets a field by name, private [SerializeField] ones included, as loading a scene does.
		public static void Set(Component component, string field, object value) =>
			component.GetType().GetField(field, GameObject.AnyInstance).SetValue(component, value);

		public static void Clear()
		{
			GameObject.all.Clear();
			Input.held.Clear();
			Input.down.Clear();
			SceneManager.requestedScene = null;
		}

		static void Call(MonoBehaviour behaviour, string method) =>
			behaviour.GetType().GetMethod(method, GameObject.AnyInstance, System.Type.EmptyTypes)?.Invoke(behaviour, null);
	}
}
