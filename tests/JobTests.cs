// One test a job of the game, through the example's scenes and input.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>
/// Each test opens a scene through Play with the given key–value pairs and drives it with the same
/// command strings Host.Do takes. Scene numbers follow Scenes.Register.
/// </summary>
public class JobTests
{
	/// <summary>
	/// Scenes 0, 2, 4 and 6 are the four menus, and key is the progress pref each one reads. Only
	/// the main menu opens on its "main" canvas.
	/// </summary>
	[Theory]
	[InlineData (0, "level", "main")]
	[InlineData (2, "level2", "levels")]
	[InlineData (4, "level3", "levels")]
	[InlineData (6, "level4", "levels")]
	public void MenusOpenFromSavedProgress (int scene, string key, string canvas)
	{
		// Progress 5 unlocks level5 but not level7, whose child 1 is the lock. Level5 sits on page
		// 1 because its index 4 divided by 3 is 1. Music and sound at 1 mean off.
		Open (scene, ("music", 1), ("sound", 1), ("totalcash", 1234), (key, 5));
		Assert.Equal ("off off", Text ("SoundMusic[0]") + " " + Text ("SoundMusic[1]"));
		Assert.All (Sounds ("menu"), s => Assert.Equal (0, s.volume));
		Assert.Equal ("1234", Text ("totalCash[0]"));
		Assert.Equal ("1000", Text ("purchasetext"));
		Assert.True (Get<Button> ("level5").interactable);
		Assert.False (Get<Button> ("level7").interactable);
		Assert.True (Find ("level7").transform.GetChild (1).gameObject.activeSelf);
		Assert.Equal ("LevelselectionArea[1]", Page ());
		Assert.Equal (canvas, Canvases ());
	}

	[Fact]
	public void SettingsSwitchLabelsAndVolumesAndAreKept ()
	{
		Open (0);
		Do ("click setting", "click soundonoff", "click musiconoff");
		Assert.Equal ("off off", Text ("SoundMusic[0]") + " " + Text ("SoundMusic[1]"));
		Assert.All (Sounds ("menu"), s => Assert.Equal (0, s.volume));
		// Switching both off leaves sound plus music at 2.
		Assert.Equal (1, PlayerPrefs.GetInt ("sound") + PlayerPrefs.GetInt ("music") - 1);
		Do ("load 0");
		Assert.Equal ("off off", Text ("SoundMusic[0]") + " " + Text ("SoundMusic[1]"));
		Do ("click soundonoff");
		Assert.Equal ("on", Text ("SoundMusic[1]"));
		// With only sound back on, the first menu AudioSource (music) stays at 0 and the other
		// three return to 1.
		Assert.Equal (new float[] { 0, 1, 1, 1 }, Sounds ("menu").Select (s => s.volume));
		Assert.Equal (0, PlayerPrefs.GetInt ("sound"));
	}

	[Fact]
	public void RifleShopBuysTheNextTierOrRefuses ()
	{
		Open (0, ("totalcash", 1000), ("gunonezoom", 2));
		Do ("click Shop");
		// 1000 cash with zoom already at tier 2. Zoom's shown price of 1500 is unaffordable. Power
		// costs the whole 1000, taking cash to 0 and the power bar from 60 to 70.
		Assert.Equal (new[] { 60, 40, 75, 50 }, new[] { Bar ("power"), Bar ("stability"), Bar ("zoom"), Bar ("bullets") });
		Do ("click Zoombutton");
		Assert.Equal ("1500", Text ("purchasetext"));
		Do ("click powerbutton", "click purchasebutton");
		Assert.Equal (0, PlayerPrefs.GetInt ("totalcash"));
		Assert.Equal (1, PlayerPrefs.GetInt ("gunonepower"));
		Assert.Equal (70, Bar ("power"));
		Assert.Equal ("0", Text ("totalCash[1]"));
		// With no cash left the purchase is refused: the cash popup opens, the fourth menu sound
		// plays and the tier stays at 1.
		Do ("click purchasebutton");
		Assert.True (Get<Animator> ("cash").GetBool ("on"));
		Assert.True (Sounds ("menu") [3].isPlaying);
		Assert.Equal (1, PlayerPrefs.GetInt ("gunonepower"));
		Do ("click nextgunbutton");
		Assert.True (Find ("gun[1]").activeSelf);
		Assert.Equal ("9000", Text ("otherGunsText"));
		Assert.Equal (85, Bar ("power"));
		Do ("click previousgunbutton");
		Assert.True (Find ("gun[0]").activeSelf);
		Assert.Equal (70, Bar ("power"));
		Do ("click shopback");
		Assert.Equal (new[] { 1, 1, 1, 1 }, new[] { Bar ("power"), Bar ("stability"), Bar ("zoom"), Bar ("bullets") });
		Assert.Equal ("main", Canvases ());
	}

	[Fact]
	public void LevelSelectionPagesShowsTheTaskAndStartsTheHunt ()
	{
		// Progress 8 opens the level pages on page 2, since index 7 divided by 3 is 2. Next wraps
		// from page 2 to 0, and back wraps from 0 to 2.
		Open (0, ("level", 8));
		Do ("click play", "click round1");
		Assert.Equal ("levels", Canvases ());
		Assert.Equal ("LevelselectionArea[2]", Page ());
		Do ("click levelselectionnext");
		Assert.Equal ("LevelselectionArea[0]", Page ());
		Do ("click levelselectionback");
		Assert.Equal ("LevelselectionArea[2]", Page ());
		// A 200-unit swipe to the right, over the 100 threshold set in Scenes.Menu, also turns
		// page 2 to page 0.
		Do ("swipe 100 300");
		Assert.Equal ("LevelselectionArea[0]", Page ());
		Do ("click level3");
		Assert.Equal (2, PlayerPrefs.GetInt ("currentlevel"));
		Assert.Equal ("Kill a bear with a headshot 220", Text ("TaskDefinerText") + " " + Text ("DefinerRewardText"));
		Assert.Equal ("level start", Canvases ());
		Assert.Equal ("4LegsBiteAttack", Get<Animation> ("bear").playing);
		Do ("wait 2");
		Assert.Equal ("idle4Legs", Get<Animation> ("bear").playing);
		Do ("click levelstartback");
		Assert.Equal ("levels", Canvases ());
		Assert.False (Find ("bear").activeSelf);
		Do ("click level3", "click Startlevelbutton");
		Assert.Equal ("kill a bear with a head shot", Text ("goal"));
	}

	[Fact]
	public void RoundsOpenWhenUnlockedAndLeadBack ()
	{
		// level3 = 1 unlocks round 3 only. The locked round 2 shows the popup, and round 3 loads
		// the menu with shopuicontroller3.
		Open (0, ("level3", 1));
		Do ("click play");
		Assert.Equal ("rounds", Canvases ());
		Do ("click round2");
		Assert.True (Find ("popup").activeSelf);
		Do ("click popupback");
		Assert.False (Find ("popup").activeSelf);
		Do ("click round3");
		Assert.NotNull (Get<shopuicontroller3> ("menu"));
		Do ("click Levelselectionback");
		Assert.NotNull (Get<shopuicontroller> ("menu"));
		Assert.Equal ("rounds", Canvases ());
		Do ("click roundselectionback");
		Assert.Equal ("main", Canvases ());
		Do ("click play", "click round1");
		Assert.Equal ("levels", Canvases ());
		Do ("click mainback");
		Assert.Equal ("levels", Canvases ());
		Assert.False (Find ("popup").activeSelf);
	}

	[Theory]
	[InlineData (1, "level", 1, "Kill One Bear")]
	[InlineData (3, "level2", 2, "Kill One Deer")]
	[InlineData (5, "level3", 2, "Kill One Fox")]
	[InlineData (7, "level4", 2, "Kill One Zebra")]
	public void HuntOfEachAnimalWinsLevelOne (int scene, string key, int unlocked, string goal)
	{
		// Waits up to 40 steps of 0.5 s, 20 s in all, for any animal to start a walk clip before
		// the shot.
		Open (scene, ("currentlevel", 0));
		Assert.Equal (goal, Text ("goal"));
		for (int i = 0; i < 40 && !Host.Animals ().Any (a => a.GetComponent<Animation> ().playing.StartsWith ("walk")); i++)
			Do ("wait 0.5");
		Assert.Contains (Host.Animals (), a => a.GetComponent<Animation> ().playing.StartsWith ("walk"));
		Do ("shoot head");
		// The shot kills the first animal, so the others, reached with Skip(1), must be running;
		// the zebra's run clip is "galop".
		Assert.All (Host.Animals ().Skip (1), a => Assert.Contains (a.GetComponent<Animation> ().playing, new[] { "run", "galop" }));
		Assert.Equal (unlocked, PlayerPrefs.GetInt (key));
		Assert.False (Get<FPSController> ("player").enabled);
		Assert.False (Find ("wincanvas").activeSelf);
		Do ("wait 2");
		Assert.True (Find ("wincanvas").activeSelf);
		// Two seconds after the hit, winning level one is expected to have banked 100 cash.
		Assert.Equal (100, PlayerPrefs.GetInt ("totalcash"));
	}

	[Fact]
	public void ShotZoneShowsTheHitKillsRetagsAndSounds ()
	{
		Open (1, ("currentlevel", 1));
		Do ("shoot legs");
		Assert.Equal ("Leg hit", Text ("hit"));
		Assert.True (Get<Animator> ("hitpopup").GetBool ("on"));
		// A leg hit sets the static legs flag on all four animal scripts.
		Assert.True (enemyAi.legs && EnemyAi2.legs && EnemyAi3.legs && EnemyAi4.legs);
		GameObject bear = Find ("bear 1");
		Assert.Equal ("4LegsDeath", bear.GetComponent<Animation> ().playing);
		Assert.Equal ("die", bear.tag);
		// The dead bear and each of its zones are retagged "die", which also makes Host.Shoot skip
		// it.
		Assert.All (bear.transform.Cast<Transform> (), z => Assert.Equal ("die", z.tag));
		Assert.True (Get<AudioSource> ("SoundHit(Clone)").isPlaying);
		Do ("wait 3");
		// Three seconds later, neither the hit sound clone nor a "SoundHit" object is left.
		Assert.Null (Find ("SoundHit(Clone)"));
		Assert.Null (Find ("SoundHit"));
	}

	[Theory]
	[InlineData (0, 1f)]
	[InlineData (1, 0f)]
	public void RewardCountsUpBanksOnceAndAsksForAnAd (int sound, float volume)
	{
		// Sound pref 0 gives reward volume 1, and 1 gives 0. From 50 cash, the 100 reward must be
		// banked once, ending at 150 even after three more seconds.
		Open (1, ("currentlevel", 0), ("sound", sound), ("totalcash", 50));
		Do ("shoot head", "wait 1.9");
		int shown = int.Parse (Text ("reward"));
		// At 1.9 s the count is still between 1 and 99, short of the full 100.
		Assert.InRange (shown, 1, 99);
		string log = Log ("wait 3");
		Assert.Equal ("100", Text ("reward"));
		Assert.Equal (150, PlayerPrefs.GetInt ("totalcash"));
		AudioSource[] sounds = Sounds ("reward");
		Assert.False (sounds [0].isPlaying);
		Assert.True (sounds [1].isPlaying);
		Assert.Equal (new[] { volume, volume }, sounds.Select (s => s.volume));
		Assert.Contains ("ad:", log);
	}

	[Fact]
	public void HitAndCashPopupsCloseThemselves ()
	{
		Open (0);
		Do ("click Shop", "click purchasebutton");
		Assert.True (Get<Animator> ("cash").GetBool ("on"));
		Do ("wait 1.5");
		Assert.False (Get<Animator> ("cash").GetBool ("on"));
		Open (1, ("currentlevel", 1));
		Do ("shoot head");
		Assert.True (Get<Animator> ("hitpopup").GetBool ("on"));
		Do ("wait 1.5");
		Assert.False (Get<Animator> ("hitpopup").GetBool ("on"));
	}

	[Fact]
	public void GunStandTurnsFiveDegreesASecond ()
	{
		Open (0);
		float start = Find ("gun stand").transform.eulerAngles.z;
		Do ("wait 2");
		// eulerAngles wraps into [0, 360), so this expects a start angle below 350. The comparison
		// uses 3 decimal places.
		Assert.Equal (start + 10, Find ("gun stand").transform.eulerAngles.z, 3);
	}
}
