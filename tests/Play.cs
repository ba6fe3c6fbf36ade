// Test helpers: open a scene of the example's build list from given prefs, and look into it.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Play
{
	/// <summary>
	/// Open clears every stored pref so that only the given pairs exist when the scene loads. The
	/// static menu flags and the time scale are reset too, because static state keeps its value
	/// from one test into the next. Only then does it register the scenes and load the requested
	/// one by number.
	/// </summary>
	public static void Open (int scene, params (string key, int value)[] prefs)
	{
		PlayerPrefs.values.Clear ();
		foreach (var p in prefs)
			PlayerPrefs.SetInt (p.key, p.value);
		shopuicontroller.levelopen = false;
		shopuicontroller.animalselect = false;
		// A test that changes the time scale, such as the hit-pitch test, would otherwise leave
		// that speed for the next test.
		Time.timeScale = 1;
		Scenes.Register ();
		Host.Do ("load " + scene);
	}

	public static void Do (params string[] commands)
	{
		foreach (string c in commands)
			Host.Do (c);
	}

	public static GameObject Find (string name)
	{
		// Matches the exact object name. Every lookup helper below goes through this method.
		return SceneManager.objects.Find (o => o.name == name);
	}

	public static T Get<T> (string name)
	{
		return Find (name).GetComponent<T> ();
	}

	public static string Text (string name)
	{
		return Get<Text> (name).text;
	}

	public static AudioSource[] Sounds (string name)
	{
		return Find (name).GetComponents<AudioSource> ();
	}

	public static string Canvases ()
	{
		// Checks the Canvas component's enabled flag, not whether its object is active. The result
		// is the names joined by commas, such as "level start".
		return string.Join (",", SceneManager.objects.Where (o => o.GetComponent<Canvas> () != null && o.GetComponent<Canvas> ().enabled).Select (o => o.name));
	}

	public static string Page ()
	{
		// Only active level-selection pages count, so a single open page gives one name, such as
		// LevelselectionArea[1].
		return string.Join (",", SceneManager.objects.Where (o => o.name.StartsWith ("LevelselectionArea") && o.activeSelf).Select (o => o.name));
	}

	public static int Bar (string stat)
	{
		// The bar is found by the stat name plus " bar", such as "power bar".
		return Get<EnergyBar> (stat + " bar").value;
	}

	// What the scripts log while the commands run.
	public static string Log (params string[] commands)
	{
		return Host.Capture (() => Do (commands));
	}
}
