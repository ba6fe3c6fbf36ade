// Stand-in for the Unity engine (not Unity's code): scene loading, and the frame loop that the host runs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// (host) The build list: scene i is built by buildList[i].
		public static List<Action> buildList = new List<Action> ();
		// (host) Every object of the loaded scene.
		public static List<GameObject> objects = new List<GameObject> ();
		// (host) Seconds of one frame, before Time.timeScale.
		public static float step = 0.02f;
		internal static double clock;
		internal static List<(Object obj, double at)> destroys = new List<(Object, double)> ();
		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo> ();
		static int pending = -1;
		static bool inFrame;

		// Takes effect at the end of the current frame; the host's own load, outside a frame, at once.
		public static void LoadScene (int sceneBuildIndex)
		{
			pending = sceneBuildIndex;
			if (!inFrame)
				Load ();
		}

		// (host) Runs the frames of this many seconds, one frame at the least.
		public static void Run (float seconds)
		{
			int frames = Math.Max (1, (int)Math.Round (seconds / step));
			for (int i = 0; i < frames; i++)
				Frame ();
		}

		static void Frame ()
		{
			inFrame = true;
			Time.deltaTime = step * Time.timeScale;
			clock += Time.deltaTime;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
			foreach (GameObject o in objects)
				behaviours.AddRange (o.GetComponents<MonoBehaviour> ());
			foreach (MonoBehaviour b in behaviours)
				if (!b.started && !b.destroyed && b.isActiveAndEnabled) {
					b.started = true;
					Call (b, "Start", null, false);
				}
			foreach (MonoBehaviour b in behaviours)
				if (b.started && !b.destroyed && b.isActiveAndEnabled)
					Call (b, "Update", null, false);
			foreach (MonoBehaviour b in behaviours)
				if (!b.destroyed && b.gameObject.activeInHierarchy)
					b.RunInvokes ();
			foreach (GameObject o in objects.ToArray ())
				if (o.activeInHierarchy) {
					foreach (Animation a in o.GetComponents<Animation> ())
						a.Advance (Time.deltaTime);
					foreach (Animator a in o.GetComponents<Animator> ())
						a.Advance (Time.deltaTime);
				}
			foreach (var d in destroys.ToArray ())
				if (d.at <= clock + 1e-9) {
					destroys.Remove (d);
					Remove (d.obj);
				}
			Input.touches = new Touch[0];
			inFrame = false;
			if (pending >= 0)
				Load ();
		}

		static void Load ()
		{
			foreach (GameObject o in objects.ToArray ())
				Remove (o);
			destroys.Clear ();
			int index = pending;
			pending = -1;
			buildList [index] ();
		}

		static void Remove (Object obj)
		{
			GameObject o = obj as GameObject;
			if (o == null || o.destroyed)
				return;
			foreach (Transform child in o.transform)
				Remove (child.gameObject);
			o.destroyed = true;
			foreach (Component c in o.components)
				c.destroyed = true;
			objects.Remove (o);
		}

		// Calls the method of that name, public or private, passing value when it takes one.
		// Returns whether the target has such a method; an exception in it is logged, as Unity does.
		internal static bool Call (Component target, string name, object value, bool withValue)
		{
			Type type = target.GetType ();
			if (!methods.TryGetValue ((type, name, withValue), out MethodInfo m)) {
				for (Type t = type; m == null && t != null; t = t.BaseType)
					foreach (MethodInfo candidate in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (candidate.Name == name && candidate.GetParameters ().Length <= (withValue ? 1 : 0))
							m = candidate;
				methods [(type, name, withValue)] = m;
			}
			if (m == null)
				return false;
			try {
				m.Invoke (target, m.GetParameters ().Length == 1 ? new object[] { value } : null);
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException.GetType ().Name + ": " + e.InnerException.Message + " in " + type.Name + "." + name);
			}
			return true;
		}
	}
}
