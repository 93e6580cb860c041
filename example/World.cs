/*
 * Runs the game for a text host and reports what a player would notice. The constructor resets the
 * shared static Host, installs Scenes.Build and loads saved preferences from a tab-separated file.
 * Run turns a command into a click, key press, wait, load or quit, then steps frames. After every
 * frame, Report compares a snapshot of visible and audible state and of the preferences with the
 * previous one and writes one line per difference. Flush adds the player position if it changed,
 * rewrites the preferences file and hands back the collected text. Host is static, so only one
 * World can run at a time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for the game's scripts: builds the scenes, runs frames at a fixed 1/60 s,
/// takes typed commands and tells, as text, what a player would see change.
/// </summary>
public class World
{
	/// <summary>How long a command runs, long enough for the scripts' own short delays.</summary>
	public const float CommandSeconds = 1f;

	readonly string prefsFile;
	readonly StringWriter output = new StringWriter();
	readonly HashSet<string> errorsShown = new HashSet<string>();
	/// <summary>
	/// The previous frame's snapshot, keyed by object and aspect; the empty aspect holds shown or
	/// hidden.
	/// </summary>
	Dictionary<(GameObject, string), string> seen = new Dictionary<(GameObject, string), string>();
	Dictionary<string, string> prefsSeen = new Dictionary<string, string>();
	/// <summary>
	/// Starts empty so the first Report always announces a scene.
	/// </summary>
	string scene = "";
	string playerX;

	/// <summary>A new world; saves are kept in prefsFile when one is given, else in memory.</summary>
	public World(string prefsFile = null)
	{
		// The invariant culture makes numbers parse and print with '.', both in commands such as
		// "wait 1.5" and in the preferences file.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Host.Reset();
		Host.BuildScene = Scenes.Build;
		this.prefsFile = prefsFile;
		if (prefsFile != null && File.Exists(prefsFile))
		{
			// Each line holds key, type and value separated by tabs; lines without exactly three
			// parts are skipped. A line "k", "float", "0.5" stores a float of 0.5, and any type
			// other than int or float is kept as a string.
			foreach (string[] p in File.ReadAllLines(prefsFile).Select(l => l.Split('\t')).Where(p => p.Length == 3))
			{
				Host.Prefs[p[0]] = p[1] == "int" ? int.Parse(p[2]) : p[1] == "float" ? float.Parse(p[2]) : p[2];
			}
		}
		// Sets the baseline so that preferences loaded from the file are not reported as newly
		// saved.
		prefsSeen = Prefs();
	}

	/// <summary>Runs one typed command and returns what changed.</summary>
	public string Run(string command)
	{
		// Splits at most once, so the argument keeps its inner spaces: "click 3 4" gives "click"
		// and "3 4", and then xy is "3" and "4".
		string[] words = command.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string arg = words.Length > 1 ? words[1] : "";
		string[] xy = arg.Split(' ');
		// Cleared once per command, so each distinct error is shown once per command even when it
		// repeats every frame.
		errorsShown.Clear();
		switch (words.FirstOrDefault())
		{
			// A pair of numbers is tried before an object name, so a two-number argument is always
			// taken as a screen point.
			case "click" when xy.Length == 2 && float.TryParse(xy[0], out float x) && float.TryParse(xy[1], out float y):
				Host.Click(new Vector3(x, y, 0));
				break;
			case "click" when GameObject.Find(arg):
				Host.Click(GameObject.Find(arg));
				break;
			case "click":
				// Returns at once without running any frames, so nothing changes.
				return $"nothing named {arg} is shown here\n";
			case "key" when Enum.TryParse(arg, out KeyCode key):
				Host.Press(key);
				break;
			case "wait" when float.TryParse(arg, out float seconds):
				// Runs only the requested time, without the extra CommandSeconds that the other
				// commands get.
				Frames(seconds);
				return Flush();
			case "load":
				SceneManager.LoadScene(arg);
				break;
			case "quit":
				Application.Quit();
				// Reports once without stepping frames.
				Report();
				return Flush();
			default:
				// Also covers a known command whose argument fails, such as a key name that is not
				// a KeyCode or a wait without a number.
				return "commands: click NAME | click X Y | key Escape | wait SECONDS | load SCENE | quit\n";
		}
		Frames(CommandSeconds);
		return Flush();
	}

	void Frames(float seconds)
	{
		// The count is seconds divided by the frame time, rounded: at 1/60 s, one second gives 60
		// frames. The loop stops early once the application quits.
		for (int i = 0; i < Math.Round(seconds / Time.deltaTime) && !Host.quit; i++)
		{
			Host.Frame();
			Report();
		}
	}

	string Flush()
	{
		GameObject player = GameObject.Find("player");
		// Position, facing and camera x are compared as one string, so a change in any of them
		// prints the line.
		string x = player ? $"{player.transform.position.x:0.00} facing {(player.transform.localScale.x < 0 ? "left" : "right")}, camera x: {Camera.main.transform.position.x:0.00}" : null;
		if (x != null && x != playerX)
		{
			output.WriteLine($"player x: {x}");
		}
		playerX = x;
		if (prefsFile != null)
		{
			// Rewritten after every command. The type tag follows the value's runtime type, in the
			// format the constructor reads back.
			File.WriteAllLines(prefsFile, Host.Prefs.Select(p => $"{p.Key}\t{(p.Value is int ? "int" : p.Value is float ? "float" : "string")}\t{p.Value}"));
		}
		string text = output.ToString();
		output.GetStringBuilder().Clear();
		return text;
	}

	/// <summary>Writes what changed in the last frame.</summary>
	void Report()
	{
		string active = SceneManager.GetActiveScene().name;
		bool newScene = active != scene;
		if (newScene)
		{
			scene = active;
			output.WriteLine($"scene {scene}; clickable: {string.Join(", ", Host.Objects.Where(Clickable).Select(o => o.name))}");
		}
		Dictionary<(GameObject, string), string> now = Snapshot();
		foreach (KeyValuePair<(GameObject obj, string what), string> s in now)
		{
			bool known = seen.TryGetValue(s.Key, out string old);
			// A flag set for the first time on an object already seen counts as a change from off.
			if (known ? old != s.Value : seen.ContainsKey((s.Key.obj, "")) ? s.Value != "off" : s.Key.what == "" ? !newScene : s.Value.StartsWith("plays"))
			{
				string value = s.Value.Split('|')[0];
				string shows = now.TryGetValue((s.Key.obj, "sprite"), out string sprite) ? " showing " + sprite : "";
				// For the empty aspect, a known object prints "shown X" or "hidden X", and a new
				// one prints "made X" with its sprite if it has one.
				output.WriteLine(s.Key.what == "" ? (known ? $"{value} {s.Key.obj.name}" : $"made {s.Key.obj.name}{shows}") : $"{s.Key.obj.name} {s.Key.what}: {value}");
			}
		}
		// A destroyed child whose parent is also gone is skipped, so only the topmost destroyed
		// object is named. Nothing is reported on a scene change.
		foreach ((GameObject obj, string what) gone in seen.Keys.Where(k => k.Item2 == "" && !now.ContainsKey(k) && !newScene && !(k.Item1.transform.parent is Transform p && !now.ContainsKey((p.gameObject, "")))))
		{
			output.WriteLine($"destroyed {gone.obj.name}");
		}
		seen = now;
		Dictionary<string, string> prefs = Prefs();
		// When every key disappears, this single line is written, and the per-key deletions below
		// are suppressed by their prefs.Count > 0 test.
		if (prefs.Count == 0 && prefsSeen.Count > 0)
		{
			output.WriteLine("saved keys: all deleted");
		}
		foreach (KeyValuePair<string, string> p in prefs.Where(p => !prefsSeen.TryGetValue(p.Key, out string old) || old != p.Value))
		{
			output.WriteLine($"saved {p.Key} = \"{p.Value}\"");
		}
		foreach (string key in prefsSeen.Keys.Where(k => prefs.Count > 0 && !prefs.ContainsKey(k)))
		{
			output.WriteLine($"saved {key} deleted");
		}
		prefsSeen = prefs;
		if (Host.movie != null)
		{
			output.WriteLine($"movie: {Host.movie}");
			Host.movie = null;
		}
		// HashSet.Add returns false for a message already shown, so duplicates within one command
		// are dropped.
		foreach (string error in Host.errors.Where(errorsShown.Add))
		{
			output.WriteLine($"error: {error}");
		}
		Host.errors.Clear();
	}

	/// <summary>
	/// Values are compared as invariant text, so a float 1.5 compares as "1.5".
	/// </summary>
	static Dictionary<string, string> Prefs() => Host.Prefs.ToDictionary(p => p.Key, p => Convert.ToString(p.Value, CultureInfo.InvariantCulture));

	/// <summary>
	/// Clickable means active with a Button, or with any script declaring OnMouseDown, public or
	/// not.
	/// </summary>
	static bool Clickable(GameObject o) => o.activeInHierarchy && (o.GetComponent<Button>() || o.GetComponents<MonoBehaviour>().Any(b => b.GetType().GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null));

	/// <summary>What can be seen or heard of each object; a value's part after '|' is compared, not shown.</summary>
	static Dictionary<(GameObject, string), string> Snapshot()
	{
		Dictionary<(GameObject, string), string> s = new Dictionary<(GameObject, string), string>();
		foreach (GameObject o in Host.Objects)
		{
			s[(o, "")] = o.activeInHierarchy ? "shown" : "hidden";
			if (o.GetComponent<SpriteRenderer>() is SpriteRenderer r)
			{
				s[(o, "sprite")] = r.sprite?.name;
				s[(o, "color")] = r.color.ToString();
			}
			if (o.GetComponent<Image>() is Image i)
			{
				s[(o, "sprite")] = i.sprite?.name;
				s[(o, "color")] = i.color.ToString();
			}
			if (o.GetComponent<TextMesh>() is TextMesh t)
			{
				s[(o, "text")] = t.text;
			}
			if (o.GetComponent<Animation>() is Animation n)
			{
				s[(o, "animation")] = n.isPlaying ? "plays " + n.clip.name : "still";
			}
			if (o.GetComponent<Button>() is Button b)
			{
				s[(o, "interactable")] = b.interactable ? "yes" : "no";
			}
			if (o.GetComponent<AudioSource>() is AudioSource a)
			{
				// The part after '|' is the rounded time the clip started. It stays the same from
				// frame to frame while the clip plays, but changes on a restart, so replaying the
				// same clip is reported again.
				s[(o, "sound")] = a.isPlaying ? $"plays {a.clip?.name}|{Math.Round(Time.time - a.time, 3)}" : "stopped";
			}
			foreach (KeyValuePair<string, bool> flag in o.GetComponent<Animator>()?.Bools ?? new Dictionary<string, bool>())
			{
				s[(o, "flag " + flag.Key)] = flag.Value ? "on" : "off";
			}
		}
		return s;
	}
}
