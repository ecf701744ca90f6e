// A plain stand-in for Unity's UI, events and scene loading, not a rebuild of them: only what the game's scripts call.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) => listeners.Add(call);
		public void Invoke() => listeners.ForEach(call => call());
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public Events.UnityEvent onClick { get; } = new Events.UnityEvent();
	}

	public class Text : Behaviour
	{
		public string text { get; set; } = "";
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Scenes are not written: the scene asked for is recorded for the PlayerLoop to read.
		public static string requestedScene { get; internal set; }
		public static void LoadScene(string sceneName) => requestedScene = sceneName;
	}
}
