using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's stand-in keeps shared state: tests run one at a time, each in a new world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's world with typed commands, as a player would.</summary>
public abstract class Play
{
	readonly World world = new World();

	protected string Do(params string[] commands) => string.Concat(commands.Select(world.Run));

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static string Pref(string key) => PlayerPrefs.GetString(key);

	protected static string Bubble => Find("dialogbox").GetComponent<Image>().sprite.name;

	protected static string Slot(int i) => Find("slot" + i).GetComponent<SpriteRenderer>().sprite.name;

	protected static float PlayerX => Find("player").transform.position.x;
}
