// A plain stand-in for Unity's Input, Time, Random and Debug, not a rebuild of them:
// keys are held and released by the PlayerLoop, time moves by a fixed step a frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { Space, RightArrow, LeftArrow, UpArrow, DownArrow, A, D, S, W }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

		// "right" names KeyCode.RightArrow, "d" names KeyCode.D
		public static bool GetKey(string name) =>
			held.Contains(System.Enum.Parse<KeyCode>(name.Length == 1 ? name : name + "Arrow", true));

		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
	}

	public static class Time
	{
		public static float deltaTime => 0.02f;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static float Range(float minInclusive, float maxInclusive) =>
			minInclusive + (maxInclusive - minInclusive) * (random.Next(16777217) / 16777216f);

		public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
	}

	public static class Debug
	{
		// Unity's log is not the game's screen: it goes to standard error.
		public static void Log(object message) => System.Console.Error.WriteLine(message);
	}
}
