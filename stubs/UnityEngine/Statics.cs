// Stand-in for the Unity engine: input, screen, time, saved preferences, the application and the
// movie player. Host sets the input and the time; the values live in memory.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		internal static bool down;
		internal static KeyCode? key;

		public static Vector3 mousePosition;

		/// <summary>True in the frame of a click only.</summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && down;

		public static bool GetKeyDown(KeyCode key) => Input.key == key;
	}

	public static class Screen
	{
		public static int width = 1280;

		public static int height = 720;
	}

	public static class Time
	{
		public static float deltaTime = 1f / 60f;

		public static float timeScale = 1f;

		public static float time => (float)Host.now;
	}

	/// <summary>A missing key, or one saved as another type, reads "" or 0.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> store = new Dictionary<string, object>();

		public static string GetString(string key) => store.TryGetValue(key, out object v) && v is string s ? s : "";

		public static int GetInt(string key) => store.TryGetValue(key, out object v) && v is int i ? i : 0;

		public static float GetFloat(string key) => store.TryGetValue(key, out object v) && v is float f ? f : 0f;

		public static void SetString(string key, string value) => store[key] = value;

		public static void SetInt(string key, int value) => store[key] = value;

		public static void SetFloat(string key, float value) => store[key] = value;

		public static void DeleteAll() => store.Clear();
	}

	public static class Application
	{
		/// <summary>Sends OnApplicationQuit and ends the host's loop.</summary>
		public static void Quit()
		{
			Host.Send("OnApplicationQuit");
			Host.quit = true;
		}
	}

	public enum FullScreenMovieControlMode
	{
		Hidden
	}

	/// <summary>There is no movie player here: the movie asked for is kept for the host to show.</summary>
	public static class Handheld
	{
		public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode) => Host.movie = path;
	}
}
