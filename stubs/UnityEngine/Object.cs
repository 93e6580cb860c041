// Stand-in for the Unity engine: objects, components and behaviours, written from what the game's
// scripts call. Scene objects live in Host's list; Host runs their messages.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

		/// <summary>
		/// Only references are compared here, so a destroyed object is not == null. In Unity, a
		/// destroyed object does compare equal to null.
		/// </summary>
		public static bool operator ==(Object x, Object y) => ReferenceEquals(x, y);

		public static bool operator !=(Object x, Object y) => !ReferenceEquals(x, y);

		public override bool Equals(object o) => ReferenceEquals(this, o);

		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object obj) => Destroy(obj, 0f);

		public static void Destroy(Object obj, float t)
		{
			// Only GameObjects are queued for destruction; Destroy on a component or an asset does
			// nothing here, whereas Unity destroys those as well.
			if (obj is GameObject go)
			{
				Host.destroys.Add((go, Host.now + t));
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			Transform t = ((GameObject)target).transform;
			while (t.parent != null)
			{
				t = t.parent;
			}
			t.gameObject.kept = true;
		}

		/// <summary>
		/// Copies a prefab the way Unity does: a new root object in the scene, with a copy of each
		/// component and its field values.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.activeSelf = source.activeSelf;
			copy.transform.position = position;
			copy.transform.localScale = source.transform.localScale;
			// Only the components of the source object itself are copied, not its children;
			// Unity's Instantiate copies the whole hierarchy.
			foreach (Component c in source.components.Skip(1))
			{
				copy.components.Add(c.CopyTo(copy));
			}
			return copy as T;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Host.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];

		internal bool activeSelf = true;

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

		public T GetComponentInParent<T>() where T : Component
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T c = t.gameObject.GetComponent<T>();
				if (c != null)
				{
					return c;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// Unlike Unity, the new component gets no Awake or OnEnable call when it is added.
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		/// <summary>Finds only objects active in the hierarchy.</summary>
		public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => !o.destroyed && o.activeInHierarchy && o.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public T GetComponentInParent<T>() where T : Component => gameObject.GetComponentInParent<T>();

		internal virtual Component CopyTo(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Calls the named method of this component, private ones too, once the delay has run.</summary>
		public void Invoke(string methodName, float time) => Host.invokes.Add(new Host.Call(this, methodName, Host.now + time));

		public void CancelInvoke(string methodName) => Host.invokes.RemoveAll(c => c.target == this && c.method == methodName);

		public bool IsInvoking() => Host.invokes.Exists(c => c.target == this);

		internal override Component CopyTo(GameObject owner)
		{
			MonoBehaviour b = (MonoBehaviour)base.CopyTo(owner);
			b.started = false;
			return b;
		}
	}

	public class Transform : Component
	{
		public Transform parent;

		public Vector3 localPosition;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public void Translate(Vector3 translation) => position = position + translation;
	}
}
