// Stand-in for the Unity engine: the frame loop that Unity runs for the game's scripts, and the
// small surface through which a host program builds scenes, clicks, presses keys and steps frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class Host
	{
		internal sealed class Call
		{
			internal readonly MonoBehaviour target;
			internal readonly string method;
			internal readonly double due;

			internal Call(MonoBehaviour target, string method, double due)
			{
				this.target = target;
				this.method = method;
				this.due = due;
			}
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Call> invokes = new List<Call>();
		internal static readonly List<(GameObject obj, double due)> destroys = new List<(GameObject, double)>();
		internal static double now;
		internal static string pendingScene;
		internal static string scene = "";
		static GameObject clicked;

		/// <summary>Builds the named scene's objects; set by the host.</summary>
		public static Action<string> BuildScene;

		/// <summary>Set once the application quits.</summary>
		public static bool quit;

		/// <summary>The last movie asked for, for the host to show.</summary>
		public static string movie;

		/// <summary>What the scripts threw, as Unity's console would list it.</summary>
		public static readonly List<string> errors = new List<string>();

		public static IReadOnlyList<GameObject> Objects => objects;

		public static Dictionary<string, object> Prefs => PlayerPrefs.store;

		/// <summary>Empties the world, the saved preferences and the clock.</summary>
		public static void Reset()
		{
			objects.Clear();
			invokes.Clear();
			destroys.Clear();
			PlayerPrefs.store.Clear();
			errors.Clear();
			now = 0;
			pendingScene = movie = null;
			scene = "";
			clicked = null;
			quit = Input.down = false;
			Input.key = null;
		}

		/// <summary>A click on an object for the next frame: the mouse at its screen point, OnMouseDown to it.</summary>
		public static void Click(GameObject target)
		{
			Vector3 p = target.transform.position;
			Click(target.GetComponent<Image>() ? p : Camera.main.WorldToScreenPoint(p));
			clicked = target;
		}

		/// <summary>A click on a screen point where nothing is hit.</summary>
		public static void Click(Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			Input.down = true;
			clicked = null;
		}

		public static void Press(KeyCode key) => Input.key = key;

		/// <summary>
		/// One frame: Start, the click, Update, FixedUpdate, the due Invokes and Destroys, then a
		/// scene load if one was asked for.
		/// </summary>
		public static void Frame()
		{
			now += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started))
			{
				if (Live(b))
				{
					b.started = true;
					Run(b, "Start", false);
				}
			}
			if (clicked && clicked.activeInHierarchy)
			{
				foreach (MonoBehaviour b in clicked.components.OfType<MonoBehaviour>().ToList())
				{
					Run(b, "OnMouseDown", false);
				}
				Button button = clicked.GetComponent<Button>();
				if (button && button.interactable)
				{
					Guard("Button " + clicked.name, button.onClick);
				}
			}
			Send("Update", true);
			Send("FixedUpdate", true);
			foreach (Call c in invokes.Where(c => c.due <= now + 1e-6).OrderBy(c => c.due).ToList())
			{
				if (invokes.Remove(c) && !c.target.destroyed)
				{
					Run(c.target, c.method, true);
				}
			}
			foreach ((GameObject obj, double due) d in destroys.Where(d => d.due <= now + 1e-6).ToList())
			{
				destroys.Remove(d);
				DestroyNow(d.obj);
			}
			Input.down = false;
			Input.key = null;
			clicked = null;
			if (pendingScene != null)
			{
				string name = pendingScene;
				pendingScene = null;
				foreach (GameObject o in objects.ToList().Where(o => !Root(o).kept))
				{
					DestroyNow(o);
				}
				invokes.RemoveAll(c => c.target.destroyed);
				scene = name;
				BuildScene(name);
				Send("OnLevelWasLoaded");
			}
		}

		internal static void Send(string message, bool startedOnly = false)
		{
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started || !startedOnly))
			{
				if (Live(b))
				{
					Run(b, message, false);
				}
			}
		}

		static List<MonoBehaviour> Behaviours() => objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>().ToList()).ToList();

		static bool Live(MonoBehaviour b) => !b.destroyed && b.gameObject.activeInHierarchy;

		static GameObject Root(GameObject o) => o.transform.parent == null ? o : Root(o.transform.parent.gameObject);

		static void DestroyNow(GameObject o)
		{
			if (o.destroyed)
			{
				return;
			}
			o.destroyed = true;
			o.components.ForEach(c => c.destroyed = true);
			objects.Remove(o);
			foreach (GameObject child in objects.Where(c => c.transform.parent == o.transform).ToList())
			{
				DestroyNow(child);
			}
		}

		/// <summary>Calls a script's own method by name, private ones too.</summary>
		static void Run(MonoBehaviour b, string method, bool required)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null && required)
			{
				errors.Add($"{b.GetType().Name} has no method {method} to invoke");
			}
			else if (m != null)
			{
				Guard(b.GetType().Name + "." + method, () => m.Invoke(b, null));
			}
		}

		static void Guard(string where, Action action)
		{
			try
			{
				action?.Invoke();
			}
			catch (Exception e)
			{
				Exception inner = e is TargetInvocationException t ? t.InnerException : e;
				errors.Add($"{where}: {inner.GetType().Name}: {inner.Message}");
			}
		}
	}
}
