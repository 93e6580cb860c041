// Stand-in for the Unity engine: the assets and components that the game's scripts read and set.
// Nothing is drawn or heard; each keeps the state that a real one would show.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AnimationClip : Object
	{
		public float length;

		public float averageDuration;
	}

	/// <summary>A 2-D orthographic camera over a Screen.width by Screen.height screen.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public static Camera main => Host.objects.Where(o => !o.destroyed && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		float unitsPerPixel => 2f * orthographicSize / Screen.height;

		public Vector3 ScreenToWorldPoint(Vector3 position) => new Vector3(transform.position.x + (position.x - Screen.width / 2f) * unitsPerPixel, transform.position.y + (position.y - Screen.height / 2f) * unitsPerPixel, transform.position.z + position.z);

		public Vector3 WorldToScreenPoint(Vector3 position) => new Vector3((position.x - transform.position.x) / unitsPerPixel + Screen.width / 2f, (position.y - transform.position.y) / unitsPerPixel + Screen.height / 2f, position.z - transform.position.z);
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;

		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;

		double until = -1;

		public bool isPlaying => Host.now < until;

		public void Play() => until = Host.now + clip.length;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public IReadOnlyDictionary<string, bool> Bools => bools;

		public void SetBool(string name, bool value) => bools[name] = value;

		public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
	}

	/// <summary>Plays until stopped; time is how long the clip has played since its last Play.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public float pitch = 1f;

		public float volume = 1f;

		double started;

		public bool isPlaying { get; private set; }

		public float time => isPlaying ? (float)(Host.now - started) : 0f;

		public void Play()
		{
			isPlaying = true;
			started = Host.now;
		}

		public void Stop() => isPlaying = false;
	}
}
