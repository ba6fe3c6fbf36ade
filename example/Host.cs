// The host's part: opens the scenes, runs the frames, passes on the player's taps, swipes and
// shots, and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Drives the scenes from typed commands. Main reads a line and Do acts on the current scene's
/// objects through the SceneManager lists. After every command, Screen and the prefs diff report
/// the result.
/// </summary>
public static class Host
{
	const string usage = "commands: click NAME, swipe X1 X2, shoot BEAR|head|legs|miss, wait S, load N, quit";

	// Runs one typed command; returns false for quit.
	public static bool Do (string line)
	{
		// Repeated spaces give no empty words, so "wait   2" reads as "wait 2". A blank line does
		// nothing and keeps the loop going.
		string[] w = line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return true;
		try {
			switch (w [0]) {
			case "click":
				// Clicks, shots and loads end with SceneManager.Run(0), and each swipe touch does
				// the same inside Touch, so scripts react with no game time passing; only "wait"
				// passes time.
				Click (w [1]);
				SceneManager.Run (0);
				break;
			case "swipe":
				// A swipe is two frames with touches at y = 300. "swipe 100 300" puts a Began
				// touch at x = 100, then an Ended touch at x = 300, which is a 200-unit move to
				// the right.
				float from = float.Parse (w [1]), to = float.Parse (w [2]);
				Touch (TouchPhase.Began, from);
				Touch (TouchPhase.Ended, to);
				break;
			case "shoot":
				Shoot (w [1]);
				SceneManager.Run (0);
				break;
			case "wait":
				SceneManager.Run (float.Parse (w [1]));
				break;
			case "load":
				int scene = int.Parse (w [1]);
				// An out-of-range scene index becomes a FormatException, so it prints the usage
				// just like a mistyped number.
				if (scene < 0 || scene >= SceneManager.buildList.Count)
					throw new FormatException ();
				SceneManager.LoadScene (scene);
				SceneManager.Run (0);
				break;
			case "quit":
				return false;
			default:
				Console.WriteLine (usage);
				break;
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException) {
			// A command without its argument, or with a wrong one; the scripts' own errors go to the log.
			Console.WriteLine (usage);
		}
		return true;
	}

	// A button press: the public method NAME of the scene's scripts, unless a button of that name
	// is not interactable.
	static void Click (string name)
	{
		// The button lookup only decides whether the click is refused. The method is then searched
		// on every script, so a NAME with no button at all can still be clicked.
		GameObject button = SceneManager.objects.Find (o => o.name == name && o.GetComponent<Button> () != null);
		if (button != null && !button.GetComponent<Button> ().interactable) {
			Console.WriteLine (name + " is locked");
			return;
		}
		foreach (MonoBehaviour b in Behaviours ()) {
			// Only public parameterless instance methods match. The first one on an active object,
			// in SceneManager.objects order, wins; later scripts with the same method are not
			// called.
			MethodInfo m = b.GetType ().GetMethod (name, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
			if (m != null && b.gameObject.activeInHierarchy) {
				m.Invoke (b, null);
				return;
			}
		}
		Console.WriteLine ("no button calls " + name + " here");
	}

	static void Touch (TouchPhase phase, float x)
	{
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2 (x, 300) } };
		SceneManager.Run (0);
	}

	// The player's shot: every live animal hears it, and the zone of the first live one is hit.
	static void Shoot (string zone)
	{
		// A "die" tag marks an animal as dead, so dead animals neither hear the shot nor take the
		// hit.
		List<MonoBehaviour> live = Animals ().Where (a => a.tag != "die").ToList ();
		foreach (MonoBehaviour a in live)
			a.SendMessage ("hear");
		if (zone == "miss" || live.Count == 0)
			return;
		// The hit goes to the child of the first live animal whose name equals the zone exactly,
		// so a misspelled zone only alerts the animals.
		foreach (Transform z in live [0].transform)
			if (z.gameObject.name == zone)
				z.GetComponent<AS_BulletHiter> ().AddAudio (z.position);
	}

	public static List<MonoBehaviour> Behaviours ()
	{
		return SceneManager.objects.SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToList ();
	}

	public static List<MonoBehaviour> Animals ()
	{
		return Behaviours ().Where (b => b is enemyAi || b is EnemyAi2 || b is EnemyAi3 || b is EnemyAi4).ToList ();
	}

	/// <summary>
	/// An object counts as visible when it is active up the hierarchy and no Canvas on it or on any
	/// ancestor is disabled.
	/// </summary>
	static bool Shown (GameObject o)
	{
		if (!o.activeInHierarchy)
			return false;
		for (Transform t = o.transform; t != null; t = t.parent)
			if (t.GetComponent<Canvas> () != null && !t.GetComponent<Canvas> ().enabled)
				return false;
		return true;
	}

	// What the screen shows: enabled canvases, active panels, texts, bars, popups and animals.
	public static string Screen ()
	{
		List<string> lines = new List<string> ();
		List<GameObject> objects = SceneManager.objects;
		List<MonoBehaviour> animals = Animals ();
		// Each category line is printed only when it has items. "locked" skips the Shown check, so
		// locked level buttons are listed even on hidden pages.
		Add (lines, "canvases", objects.Where (o => o.GetComponent<Canvas> () != null && Shown (o)).Select (o => o.name));
		Add (lines, "panels", objects.Where (o => Shown (o) && (o.name.StartsWith ("LevelselectionArea") || o.name.StartsWith ("gun[") || o.name == "wincanvas" || o.name == "LooseCanvas" || o.name == "popup" || o.name == "bear")).Select (o => o.name));
		Add (lines, "locked", objects.Where (o => o.GetComponent<Button> () != null && o.name.StartsWith ("level") && !o.GetComponent<Button> ().interactable).Select (o => o.name));
		Add (lines, "texts", objects.Where (o => o.GetComponent<Text> () != null && o.GetComponent<Text> ().enabled && o.GetComponent<Text> ().text != "" && Shown (o)).Select (o => o.name + "=" + o.GetComponent<Text> ().text));
		Add (lines, "bars", objects.Where (o => o.GetComponent<EnergyBar> () != null && Shown (o)).Select (o => o.name + "=" + o.GetComponent<EnergyBar> ().value));
		Add (lines, "popups on", objects.Where (o => o.GetComponent<Animator> () != null && o.GetComponent<Animator> ().GetBool ("on")).Select (o => o.name));
		// Animals are listed dead or alive, with their current clip and position. The "playing"
		// category leaves them out so they are not listed twice.
		Add (lines, "animals", animals.Select (a => a.gameObject.name + (a.tag == "die" ? " dead" : "") + " " + a.GetComponent<Animation> ().playing + " at " + a.transform.position));
		Add (lines, "turning", objects.Where (o => o.GetComponent<rotater> () != null).Select (o => o.name + " z=" + o.transform.eulerAngles.z.ToString ("0.0")));
		Add (lines, "turned off", Behaviours ().Where (b => !b.enabled).Select (b => b.GetType ().Name));
		Add (lines, "playing", objects.Where (o => o.GetComponent<Animation> () != null && animals.All (a => a.gameObject != o) && Shown (o)).Select (o => o.name + " " + o.GetComponent<Animation> ().playing));
		return string.Join ("\n", lines);
	}

	static void Add (List<string> lines, string title, IEnumerable<string> items)
	{
		string[] all = items.ToArray ();
		if (all.Length > 0)
			lines.Add (title + ": " + string.Join (" | ", all));
	}

	// What the scripts log (Unity's console, standard error) while run runs.
	public static string Capture (Action run)
	{
		// The previous error writer is restored in finally, so standard error keeps working even
		// when a script exception escapes run.
		TextWriter err = Console.Error;
		StringWriter log = new StringWriter ();
		Console.SetError (log);
		try {
			run ();
		} finally {
			Console.SetError (err);
		}
		return log.ToString ();
	}

	const string prefsFile = "playerprefs.txt";

	public static void Main ()
	{
		// The file holds one "key=value" line per pref with an int value, as written at the end of
		// each command.
		if (File.Exists (prefsFile))
			foreach (string kv in File.ReadAllLines (prefsFile))
				PlayerPrefs.values [kv.Split ('=') [0]] = int.Parse (kv.Split ('=') [1]);
		Scenes.Register ();
		string line = "load 0";
		do {
			// A copy of the prefs taken before the command lets the "prefs:" line show only keys
			// that are new or whose value changed.
			Dictionary<string, int> before = new Dictionary<string, int> (PlayerPrefs.values);
			bool go = true;
			string log = Capture (() => go = Do (line));
			// On quit the loop stops before printing or saving anything for that command.
			if (!go)
				break;
			// Unity's log, each line once with its count.
			foreach (IGrouping<string, string> g in log.Split ('\n', StringSplitOptions.RemoveEmptyEntries).GroupBy (l => l))
				Console.WriteLine ("log: " + g.Key + (g.Count () > 1 ? " (x" + g.Count () + ")" : ""));
			Console.WriteLine (Screen ());
			string changed = string.Join (" ", PlayerPrefs.values.Where (kv => !before.TryGetValue (kv.Key, out int v) || v != kv.Value).Select (kv => kv.Key + "=" + kv.Value));
			if (changed != "")
				Console.WriteLine ("prefs: " + changed);
			// The whole prefs table is rewritten after every command, so progress survives a
			// restart.
			File.WriteAllLines (prefsFile, PlayerPrefs.values.Select (kv => kv.Key + "=" + kv.Value));
			Console.Write ("> ");
		} while ((line = Console.ReadLine ()) != null);
		Console.WriteLine ();
	}
}
