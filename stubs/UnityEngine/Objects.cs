// Stand-in for the Unity engine (not Unity): game objects and the components that the game's scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		/// <summary>Null public array fields are left empty, as Unity's serializer leaves them.</summary>
		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			foreach (FieldInfo f in typeof (T).GetFields (BindingFlags.Instance | BindingFlags.Public))
				if (f.FieldType.IsArray && f.GetValue (component) == null)
					f.SetValue (component, Array.CreateInstance (f.FieldType.GetElementType (), 0));
			components.Add (component);
			return component;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>Only an active object of the loaded scene is found.</summary>
		public static GameObject Find (string name)
		{
			return Engine.Active ().FirstOrDefault (o => o.name == name);
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;

		public bool isActiveAndEnabled {
			get { return enabled && gameObject != null && gameObject.activeInHierarchy; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the routine to its first yield at once; the engine goes on with it in later frames.</summary>
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.StartRoutine (routine);
		}
	}

	/// <summary>No rotation or scale: a child's position is its parent's plus its local position.</summary>
	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public void Translate (Vector3 translation)
		{
			position += translation;
		}

		public void Translate (Vector3 translation, Space relativeTo)
		{
			position += translation;
		}
	}

	/// <summary>An orthographic view 10 units high around the origin, on a 1280 x 800 screen.</summary>
	public class Camera : Behaviour
	{
		internal const float halfHeight = 5, halfWidth = halfHeight * 1280 / 800;
		public static Camera main = new Camera ();
		public float nearClipPlane = 0.3f;

		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			return new Vector3 ((p.x / Screen.width * 2 - 1) * halfWidth, (p.y / Screen.height * 2 - 1) * halfHeight, p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			return new Vector3 ((p.x / halfWidth + 1) / 2 * Screen.width, (p.y / halfHeight + 1) / 2 * Screen.height, p.z);
		}

		public Vector3 ViewportToWorldPoint (Vector3 p)
		{
			return new Vector3 ((p.x * 2 - 1) * halfWidth, (p.y * 2 - 1) * halfHeight, p.z);
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class PolygonCollider2D : Collider2D
	{
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
	}

	public class Sprite
	{
		public string name;

		public Sprite (string name)
		{
			this.name = name;
		}
	}

	public class AudioClip
	{
		public string name;
		public float length;

		public AudioClip (string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		/// <summary>Says which clip plays, and at the listener's volume.</summary>
		public void Play ()
		{
			if (clip != null)
				Engine.Out.WriteLine ("sound: " + clip.name + " (volume " + AudioListener.volume.ToString (System.Globalization.CultureInfo.InvariantCulture) + ")");
		}
	}

	public class Font
	{
	}

	public class GUIText : Behaviour
	{
	}

	public class TextAsset
	{
		public string text;
	}

	/// <summary>Reads the files under Resources/ beside the program; the path is given without its ending.</summary>
	public static class Resources
	{
		public static T Load<T> (string path) where T : class
		{
			string folder = Path.Combine (AppContext.BaseDirectory, "Resources", Path.GetDirectoryName (path));
			string file = Directory.Exists (folder) ? Directory.GetFiles (folder, Path.GetFileName (path) + ".*").FirstOrDefault () : null;
			return file == null ? null : new TextAsset { text = File.ReadAllText (file) } as T;
		}
	}
}

namespace UnityEngine.UI
{
	public class Slider : Behaviour
	{
		public float value;
	}
}
