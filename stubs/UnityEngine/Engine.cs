// Stand-in for the Unity engine (not Unity): the host side that the console player drives. It holds the
// loaded scene's objects, runs the frames in Unity's order and takes the input of one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Where sounds, Debug.Log lines, scene loads and script errors are printed.</summary>
		public static TextWriter Out = Console.Out;
		/// <summary>Builders of the scenes by name; a builder makes the scene's objects in code.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		/// <summary>The labels of the last repaint.</summary>
		public static readonly List<string> labels = new List<string> ();

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly Vector3 nowhere = new Vector3 (-100000, -100000, 0);
		internal static double time;
		static int frame;
		internal static string pendingLevel;
		internal static bool repaint;

		class Routine
		{
			public IEnumerator body;
			public double resumeAt;
			public int yieldFrame;
		}

		/// <summary>Makes the named scene at once, the old scene's objects and coroutines gone.</summary>
		public static bool Load (string name)
		{
			pendingLevel = null;
			if (!scenes.TryGetValue (name, out Action build)) {
				Out.WriteLine ("error: scene '" + name + "' couldn't be loaded");
				return false;
			}
			objects.Clear ();
			routines.Clear ();
			Application.loadedLevelName = name;
			build ();
			Out.WriteLine ("scene: " + name);
			return true;
		}

		/// <summary>Runs one frame; true when it ended by loading a scene.</summary>
		public static bool RunFrame ()
		{
			frame++;
			time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours ().Where (b => !b.started && b.isActiveAndEnabled)) {
				b.started = true;
				Call (b, "Start");
			}
			foreach (MonoBehaviour b in Behaviours ())
				Call (b, "Update");
			foreach (Routine r in routines.ToList ())
				if (routines.Contains (r) && frame > r.yieldFrame && time >= r.resumeAt - 1e-9)
					Step (r);
			labels.Clear ();
			foreach (bool pass in new[] { false, true }) {
				repaint = pass;
				foreach (MonoBehaviour b in Behaviours ())
					Call (b, "OnGUI");
			}
			repaint = false;
			Input.mousePosition = nowhere;
			Input.mouseUp = false;
			Input.keyDown = KeyCode.None;
			return pendingLevel != null && Load (pendingLevel);
		}

		/// <summary>Puts the pointer on the named object for the next frame, with the mouse button released
		/// there. Of several objects with that name, one in the view is taken.</summary>
		public static bool Tap (string name)
		{
			GameObject target = objects.Where (o => o.name == name)
				.OrderBy (o => o.activeInHierarchy && InView (o.transform.position) ? 0 : 1).FirstOrDefault ();
			if (target == null)
				return false;
			Input.mousePosition = Camera.main.WorldToScreenPoint (target.transform.position);
			Input.mouseUp = true;
			return true;
		}

		/// <summary>The back key (Escape) for the next frame, with the pointer on nothing.</summary>
		public static void Back ()
		{
			Input.keyDown = KeyCode.Escape;
		}

		public static bool InView (Vector3 p)
		{
			return Math.Abs (p.x) <= Camera.halfWidth && Math.Abs (p.y) <= Camera.halfHeight;
		}

		/// <summary>The active objects of the scene whose enabled sprite lies in the view.</summary>
		public static IEnumerable<GameObject> Shown ()
		{
			return objects.Where (o => o.activeInHierarchy && InView (o.transform.position)
				&& o.GetComponent<SpriteRenderer> () != null && o.GetComponent<SpriteRenderer> ().enabled);
		}

		internal static IEnumerable<GameObject> Active ()
		{
			return objects.Where (o => o.activeInHierarchy);
		}

		static List<MonoBehaviour> Behaviours ()
		{
			return objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
		}

		static void Call (MonoBehaviour b, string method)
		{
			if (!b.started || !b.isActiveAndEnabled)
				return;
			MethodInfo m = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				m?.Invoke (b, null);
			} catch (TargetInvocationException e) {
				Error (e.InnerException, b.GetType ().Name + "." + method);
			}
		}

		internal static void StartRoutine (IEnumerator body)
		{
			Routine r = new Routine { body = body };
			routines.Add (r);
			Step (r);
		}

		static void Step (Routine r)
		{
			try {
				if (!r.body.MoveNext ()) {
					routines.Remove (r);
					return;
				}
			} catch (Exception e) {
				routines.Remove (r);
				Error (e, "coroutine");
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.resumeAt = time + (wait == null ? 0 : wait.seconds);
			r.yieldFrame = frame;
		}

		static void Error (Exception e, string where)
		{
			Out.WriteLine ("error: " + e.GetType ().Name + ": " + e.Message + " (" + where + ")");
		}
	}
}
