// A plain stand-in for Unity's GameObject and component model, not a rebuild of it:
// only the members that the game's scripts call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
	}

	public class GameObject : Object
	{
		internal const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;
		public int layer;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Only sets the flag; Unity's SetActive also calls OnEnable or OnDisable on the object's
		/// scripts.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T GetComponentInChildren<T>() where T : Component =>
			GetComponent<T>() ?? all.Where(o => o.activeSelf && o.transform.parent == transform)
				.Select(o => o.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

		public static GameObject Find(string name) => all.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		/// <summary>
		/// Components without the method are passed over silently; Unity's SendMessage reaches only
		/// MonoBehaviours and by default logs an error when none has the method.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (var component in components.ToList())
				component.GetType().GetMethod(methodName, AnyInstance)?.Invoke(component, new[] { value });
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public override string name => gameObject.name;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
		public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool onEnableCalled, started;
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		/// <summary>
		/// Kept as set or summed, so -90 stays -90, while Unity gives eulerAngles back between 0
		/// and 360.
		/// </summary>
		public Vector3 eulerAngles { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Transform parent { get; set; }
		public void Rotate(Vector3 eulers) => eulerAngles += eulers;
		public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle));
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class SpriteRenderer : Renderer
	{
		public string sortingLayerName { get; set; } = "Default";
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }
	}

	public class Collider2D : Behaviour { }

	public class Canvas : Behaviour { }

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
	}

	public class SerializeField : System.Attribute { }
}
