// The host's part: builds the scenes of the build list in code, the way the Inspector fills them,
// with blank placeholders for art and sound.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Builds each scene from GameObjects and components made in code, with one builder per scene
/// index. Attach runs a script's Awake as soon as it is added, so the order of AddComponent calls
/// and field assignments matters.
/// </summary>
public static class Scenes
{
	public static void Register ()
	{
		// Even indices are menus and odd ones are hunts. The main menu (0) loads 1, 2, 4 and 6.
		// Each round menu loads 0 and its own hunt. Each hunt's back loader returns to the menu
		// before it; for example, the deer hunt at 3 returns to 2.
		SceneManager.buildList = new List<Action> {
			() => Menu (typeof (shopuicontroller), 1, 2, 4, 6),
			() => Hunt (typeof (enemyAi), "bear", 0, "idle4Legs", "walk", "run", "4LegsDeath"),
			() => Menu (typeof (shopuicontroller2), 0, 3),
			() => Hunt (typeof (EnemyAi2), "deer", 2, "idle", "idle2", "walk", "run", "death"),
			() => Menu (typeof (shopuicontroller3), 0, 5),
			() => Hunt (typeof (EnemyAi3), "fox", 4, "idle1", "walk", "run", "death"),
			() => Menu (typeof (shopuicontroller4), 0, 7),
			() => Hunt (typeof (EnemyAi4), "zebra", 6, "idleEat", "idleBreathe", "idleLookAround", "walk", "walkEat", "trot", "galop", "death"),
		};
	}

	/// <summary>
	/// Array lengths keyed by field name. Fill throws KeyNotFoundException for any array field of
	/// Unity objects missing here, other than "canvases". Menu relies on these sizes: nine
	/// UnlockLevels spread three per LevelselectionArea page, and four entries per shop stat.
	/// </summary>
	static readonly Dictionary<string, int> sizes = new Dictionary<string, int> {
		{ "LevelButtonSprite", 7 }, { "LevelButtons", 4 }, { "selectbuttons", 4 }, { "ShopBarsText", 4 },
		{ "GunOneBars", 4 }, { "BarsSelectionImage", 4 }, { "gun", 3 }, { "LevelselectionArea", 3 },
		{ "SoundMusic", 2 }, { "buybuttonsSprite", 2 }, { "UnlockLevels", 9 }, { "totalCash", 2 },
		{ "grazingpositions", 3 }, { "endpoint", 2 }, { "guns", 2 }, { "Sounds", 1 },
	};

	// Fills the script's empty public fields with new objects of the field's type, named after the
	// field, and arrays at the sizes above.
	static void Fill (MonoBehaviour script, int canvases)
	{
		foreach (FieldInfo f in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
			Type type = f.FieldType.IsArray ? f.FieldType.GetElementType () : f.FieldType;
			// Fields that are already set are kept, which is how the bear given in Menu survives.
			// Fields of non-Unity types, such as numbers, are left alone.
			if (f.GetValue (script) != null || !typeof (Object).IsAssignableFrom (type))
				continue;
			if (!f.FieldType.IsArray) {
				f.SetValue (script, Make (type, f.Name));
				continue;
			}
			// Items are named after the field and index, e.g. "gun[0]" to "gun[2]", and the tests
			// find objects by these names.
			Array a = Array.CreateInstance (type, f.Name == "canvases" ? canvases : sizes [f.Name]);
			for (int i = 0; i < a.Length; i++)
				a.SetValue (Make (type, f.Name + "[" + i + "]"), i);
			f.SetValue (script, a);
		}
	}

	/// <summary>
	/// Every component gets a fresh GameObject named after the field. GameObject's constructor adds
	/// it to SceneManager.objects, so Host's lookups and listings see it.
	/// </summary>
	static object Make (Type type, string name)
	{
		if (type == typeof (GameObject))
			return new GameObject (name);
		if (!typeof (Component).IsAssignableFrom (type))
			return Activator.CreateInstance (type);
		GameObject o = new GameObject (name);
		if (type == typeof (Button))
			o.AddComponent<Image> ();
		return o.AddComponent (type);
	}

	static GameObject Make (string name, string tag, Transform parent = null)
	{
		GameObject o = new GameObject (name);
		o.tag = tag;
		o.transform.parent = parent;
		return o;
	}

	/// <summary>
	/// GetField with only a name finds public fields. A missing name gives a
	/// NullReferenceException, and a field of another type gives an InvalidCastException.
	/// </summary>
	static T Field<T> (object script, string name)
	{
		return (T)script.GetType ().GetField (name).GetValue (script);
	}

	static void Under (Component c, object parent)
	{
		c.transform.parent = parent is Component p ? p.transform : ((GameObject)parent).transform;
	}

	static Animator Popup (string name, string tag)
	{
		// The tests expect every popup's "on" flag to be off again within 1.5 s.
		Animator animator = Make (name, tag).AddComponent<Animator> ();
		animator.behaviours.Add (new hitpopupcloser ());
		return animator;
	}

	static Animation Clips (GameObject o, params string[] loops)
	{
		Animation anim = o.AddComponent<Animation> ();
		foreach (string clip in loops) {
			// Clip names ending in "eath" play once for 1.5 s, while the rest loop at 1.2 s. For
			// example, "4LegsDeath" is one-shot and "idle4Legs" loops.
			bool death = clip.EndsWith ("eath");
			anim.AddClip (new AnimationClip { length = death ? 1.5f : 1.2f, wrapMode = death ? WrapMode.Once : WrapMode.Loop }, clip);
		}
		return anim;
	}

	// A menu: the controller with its four AudioSources (music, click, level pick, refusal), and
	// the loaders "load2", "load", "load3", "load4" (main menu) or "load", "load2" (round menus).
	static void Menu (Type type, params int[] loads)
	{
		bool main = type == typeof (shopuicontroller);
		GameObject menu = new GameObject ("menu");
		// The four AudioSources come before the controller so they already exist when its Awake
		// runs.
		for (int i = 0; i < 4; i++)
			menu.AddComponent<AudioSource> ();
		MonoBehaviour c = (MonoBehaviour)menu.AddComponent (type);
		GameObject stand = Make ("gun stand", "gun");
		if (main) {
			stand.AddComponent<rotater> ();
			GameObject bear = new GameObject ("bear");
			Clips (bear, "4LegsBiteAttack", "idle4Legs");
			// The bear is set before Fill so it keeps its clips instead of being replaced by a
			// blank object.
			c.GetType ().GetField ("bear").SetValue (c, bear);
		}
		// The main menu has six canvases and the round menus five, so only the main menu has
		// "rounds" at index 5.
		Fill (c, main ? 6 : 5);
		type.GetField ("minSwipeDistX").SetValue (c, 100f);
		type.GetField ("minSwipeDistY").SetValue (c, 100f);
		Canvas[] canvases = Field<Canvas[]> (c, "canvases");
		string[] names = { "main", "shop", "settings", "levels", "level start", "rounds" };
		for (int i = 0; i < canvases.Length; i++)
			canvases [i].gameObject.name = names [i];
		foreach (GameObject g in Field<GameObject[]> (c, "gun"))
			Under (g.transform, stand);
		Button[] select = Field<Button[]> (c, "selectbuttons");
		Sprite[] buy = Field<Sprite[]> (c, "buybuttonsSprite");
		string[] stats = { "power", "stability", "zoom", "bullets" };
		for (int i = 0; i < 4; i++) {
			select [i].image.sprite = buy [i == 0 ? 0 : 1];
			Field<Text[]> (c, "ShopBarsText") [i].text = stats [i];
			GameObject bar = Field<GameObject[]> (c, "GunOneBars") [i];
			bar.AddComponent<EnergyBar> ();
			bar.name = stats [i] + " bar";
			Under (bar.transform, canvases [1]);
			Under (select [i], canvases [1]);
			Under (Field<Text[]> (c, "ShopBarsText") [i], canvases [1]);
		}
		foreach (string f in new[] { "purchasetext", "purchaseTextLabel", "otherGunsText" })
			Under (Field<Text> (c, f), canvases [1]);
		Field<Text> (c, "purchaseTextLabel").text = "Purchase";
		Field<Text> (c, "otherGunsText").enabled = false;
		Under (Field<Text> (c, "TaskDefinerText"), canvases [4]);
		Under (Field<Text> (c, "DefinerRewardText"), canvases [4]);
		Text[] cash = Field<Text[]> (c, "totalCash");
		Under (cash [0], canvases [0]);
		Under (cash [1], canvases [1]);
		foreach (Text t in Field<Text[]> (c, "SoundMusic"))
			Under (t, canvases [2]);
		GameObject[] pages = Field<GameObject[]> (c, "LevelselectionArea");
		GameObject[] levels = Field<GameObject[]> (c, "UnlockLevels");
		for (int i = 0; i < 9; i++) {
			levels [i].name = "level" + (i + 1);
			levels [i].AddComponent<Button> ();
			// Each level button's child 0 is "label" and child 1 is a hidden "lock"; the tests
			// read GetChild(1) as the lock.
			Make ("label", "Untagged", levels [i].transform);
			Make ("lock", "Untagged", levels [i].transform).SetActive (false);
			// i / 3 places level1–level3 on page 0, level4–level6 on page 1 and level7–level9 on
			// page 2.
			Under (levels [i].transform, pages [i / 3]);
		}
		foreach (GameObject page in pages)
			Under (page.transform, canvases [3]);
		if (main) {
			Under (Field<GameObject> (c, "popup").transform, canvases [5]);
			foreach (Button b in Field<Button[]> (c, "LevelButtons"))
				Under (b, canvases [5]);
		}
		Popup ("cash", "cash");
		// Tags pair with loads by position. In the main menu "load2" goes to 1, "load" to 2,
		// "load3" to 4 and "load4" to 6. For Menu(shopuicontroller2, 0, 3), "load" goes to 0 and
		// "load2" to 3.
		string[] tags = main ? new[] { "load2", "load", "load3", "load4" } : new[] { "load", "load2" };
		for (int i = 0; i < loads.Length; i++)
			Make ("loader " + tags [i], tags [i]).AddComponent<levelloader> ().level = loads [i];
	}

	// A hunt: three animals, each with its script, its clips and the hit zones "BEAR", "head" and
	// "legs"; grazing spots and endpoints at y = -10.44; the win and lose screens and the player.
	static void Hunt (Type type, string animal, int menu, params string[] clips)
	{
		List<MonoBehaviour> animals = new List<MonoBehaviour> ();
		for (int n = 1; n <= 3; n++) {
			GameObject a = Make (animal + " " + n, "animal");
			Clips (a, clips);
			foreach (string zone in new[] { "BEAR", "head", "legs" })
				Make (zone, "animal", a.transform).AddComponent<AS_BulletHiter> ().Sounds = new[] { new AudioClip () };
			animals.Add ((MonoBehaviour)a.AddComponent (type));
		}
		MonoBehaviour first = animals [0];
		Fill (first, 0);
		type.GetField ("runspeed").SetValue (first, 8f);
		type.GetField ("positionMoveTime").SetValue (first, 2);
		// Only the first animal is filled; every declared public field is then copied from it. As
		// a result all three share the same spots, endpoint, canvases and other objects, and all
		// get runspeed 8 and positionMoveTime 2.
		foreach (MonoBehaviour s in animals)
			foreach (FieldInfo f in type.GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				f.SetValue (s, f.GetValue (first));
		Field<GameObject> (first, "wincanvas").SetActive (false);
		GameObject[] spots = Field<GameObject[]> (first, "grazingpositions");
		for (int i = 0; i < spots.Length; i++)
			spots [i].transform.position = new Vector3 (10 * i, -10.44f, 10 * (i % 2));
		object end = type.GetField ("endpoint").GetValue (first);
		// Depending on the script, endpoint is either one GameObject or an array; either way every
		// endpoint goes to (40, -10.44, 40).
		foreach (GameObject e in end is GameObject[] ends ? ends : new[] { (GameObject)end })
			e.transform.position = new Vector3 (40, -10.44f, 40);
		// The reward text sits under wincanvas, so it only counts as shown once the win screen is
		// active.
		GameObject reward = Make ("reward", "rewardtext", Field<GameObject> (first, "wincanvas").transform);
		reward.AddComponent<Text> ();
		reward.AddComponent<AudioSource> ();
		reward.AddComponent<AudioSource> ();
		reward.AddComponent<rewardtexteffect> ();
		Make ("goal", "levelinfo").AddComponent<Text> ();
		GameObject player = Make ("player", "Player");
		player.AddComponent<FPSController> ();
		player.AddComponent<GunHanddle> ();
		player.AddComponent<FPSInputController> ();
		Make ("ads", "ads").AddComponent<Ads> ();
		Make ("hit", "Untagged", Popup ("hitpopup", "hitpopup").transform).AddComponent<Text> ();
		Make ("loader back", "load").AddComponent<levelloader> ().level = menu;
	}
}
