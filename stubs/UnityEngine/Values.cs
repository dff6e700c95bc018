// Stand-in for the Unity engine (not Unity): values, input, physics, time, scenes and IMGUI labels as the
// game's scripts use them.
using System;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public static readonly Vector2 zero = new Vector2 (0, 0);

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3 (0, 0, 0);
		public static readonly Vector3 up = new Vector3 (0, 1, 0);
		public static readonly Vector3 down = new Vector3 (0, -1, 0);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion
	{
		public static readonly Quaternion identity = new Quaternion ();
	}

	/// <summary>Nothing is drawn, so the GUI matrix does nothing.</summary>
	public struct Matrix4x4
	{
		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4 ();
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public static readonly Color white = new Color (1, 1, 1, 1);
		public static readonly Color red = new Color (1, 0, 0, 1);
		public static readonly Color yellow = new Color (1, 0.92f, 0.016f, 1);

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public enum KeyCode { None = 0, Escape = 27 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum Space { World, Self }

	public struct Touch
	{
		public TouchPhase phase;
	}

	/// <summary>Set by the engine for one frame: a tap on an object, or the back key. There is no touch screen.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool mouseUp;
		internal static KeyCode keyDown;

		public static int touchCount {
			get { return 0; }
		}

		public static Touch GetTouch (int index)
		{
			return new Touch ();
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && mouseUp;
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return key == keyDown;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	/// <summary>Colliders are squares one unit wide around their object.</summary>
	public static class Physics2D
	{
		/// <summary>A point test at origin: the enabled collider of the active object there, when that object
		/// lies in the view.</summary>
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction)
		{
			GameObject hit = Engine.Active ().FirstOrDefault (o => Engine.InView (o.transform.position)
				&& o.GetComponent<Collider2D> () != null && o.GetComponent<Collider2D> ().enabled
				&& Math.Abs (o.transform.position.x - origin.x) <= 0.5f && Math.Abs (o.transform.position.y - origin.y) <= 0.5f);
			return new RaycastHit2D { collider = hit?.GetComponent<Collider2D> () };
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>Frames are a fixed step of game time.</summary>
	public static class Time
	{
		public static float deltaTime {
			get { return 1f / 32; }
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		/// <summary>max is excluded.</summary>
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		/// <summary>The scene is loaded at the end of this frame.</summary>
		public static void LoadLevel (string name)
		{
			Engine.pendingLevel = name;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Engine.Out.WriteLine (message);
		}
	}

	public static class Screen
	{
		public static int width {
			get { return 1280; }
		}

		public static int height {
			get { return 800; }
		}
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState ();
		public int fontSize;
		public Font font;
	}

	public enum EventType { Layout, Repaint }

	/// <summary>The GUI event that OnGUI runs for: each frame a layout, then a repaint.</summary>
	public class Event
	{
		public EventType type;

		public static Event current {
			get { return new Event { type = Engine.repaint ? EventType.Repaint : EventType.Layout }; }
		}
	}

	/// <summary>Draws nothing: a label's text is kept for the frame's repaint.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix;

		public static void Label (Rect position, string text, GUIStyle style)
		{
			if (Engine.repaint)
				Engine.labels.Add (text);
		}
	}
}
