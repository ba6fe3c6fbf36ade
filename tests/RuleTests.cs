// The rules that the jobs rest on, related cases grouped in one table each.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class RuleTests
{
	/// <summary>
	/// Indexed by level number 0 to 8. Winning level 2, for example, pays rewards[2] = 220.
	/// </summary>
	static readonly int[] rewards = { 100, 200, 220, 300, 350, 360, 370, 380, 390 };

	// Each round's hunt, its unlock key, the key's value after level 1, and the next round's key.
	static readonly (int scene, string key, int first, string next)[] rounds = {
		(1, "level", 1, "level2"), (3, "level2", 2, "level3"), (5, "level3", 2, "level4"), (7, "level4", 2, "level5"),
	};

	public static IEnumerable<object[]> Goals ()
	{
		(int level, string shots, string outcome, int preset)[] rows = {
			(0, "BEAR", "win", 0),
			(1, "BEAR", "none", 0), (1, "BEAR BEAR", "win", 0), (1, "BEAR BEAR", "win", 6),
			(2, "head", "win", 0), (2, "BEAR legs BEAR", "lose", 0),
			(3, "head", "none", 0), (3, "BEAR head", "win", 0), (3, "legs legs BEAR", "lose", 0),
			(4, "legs", "none", 0), (4, "BEAR legs", "win", 0), (4, "head head BEAR", "lose", 0),
			(5, "head BEAR", "none", 0), (5, "legs head", "win", 0), (5, "head head BEAR", "lose", 0),
			(6, "BEAR", "none", 0), (6, "BEAR BEAR", "win", 0), (6, "head legs head", "lose", 0),
			(7, "BEAR head", "none", 0), (7, "legs BEAR", "win", 0), (7, "BEAR BEAR BEAR", "lose", 0),
			(8, "legs BEAR head", "win", 0), (8, "head head BEAR", "lose", 0),
		};
		// Every shot row runs in each of the four hunt scenes, so all rounds share the same
		// per-level goals: 4 rounds × 23 rows gives 92 cases.
		foreach (var r in rounds)
			foreach (var row in rows)
				yield return new object[] { r.scene, r.key, r.first, r.next, row.level, row.shots, row.outcome, row.preset };
	}

	// died(): the level's goal by kills and hit zones, a loss on the third kill without it, the
	// unlock key only ever raised, the reward, and level 9 opening the next round.
	[Theory]
	[MemberData (nameof (Goals))]
	public void DiedJudgesTheLevelsGoal (int scene, string key, int first, string next, int level, string shots, string outcome, int preset)
	{
		// The preset value shows that the unlock key is only ever raised. In round 1 (first 1),
		// the row (1, "BEAR BEAR", "win", 6) expects max(6, 1 + 1) = 6, so the stored 6 stays.
		Open (scene, ("currentlevel", level), (key, preset));
		foreach (string zone in shots.Split (' '))
			Do ("shoot " + zone);
		// The two-second wait gives the result canvases time to appear.
		Do ("wait 2");
		bool win = outcome == "win";
		Assert.Equal (win, Find ("wincanvas").activeSelf);
		Assert.Equal (outcome == "lose", Find ("LooseCanvas").activeSelf);
		// Cash starts at zero because Open cleared the prefs, so a win leaves exactly that level's
		// reward.
		Assert.Equal (win ? rewards [level] : 0, PlayerPrefs.GetInt ("totalcash"));
		// For example, in the round at scene 3 (key level2, first 2), winning level 4 from preset
		// 0 stores max(0, 4 + 2) = 6.
		Assert.Equal (win ? Math.Max (preset, level + first) : preset, PlayerPrefs.GetInt (key));
		// The next round's key becomes 1 only when level 8 is won.
		Assert.Equal (win && level == 8 ? 1 : 0, PlayerPrefs.GetInt (next));
	}

	// Markers at another height than the walk height of -10.44.
	static void Raise (string markers)
	{
		// Only the y coordinate changes, so x and z still match the walk path.
		foreach (GameObject o in UnityEngine.SceneManagement.SceneManager.objects.Where (o => o.name.StartsWith (markers)))
			o.transform.position = new Vector3 (o.transform.position.x, 0, o.transform.position.z);
	}

	[Theory]
	[InlineData (1, false)]
	[InlineData (3, false)]
	[InlineData (5, false)]
	[InlineData (7, false)]
	[InlineData (1, true)]
	[InlineData (3, true)]
	[InlineData (5, true)]
	[InlineData (7, true)]
	public void AnAnimalThatEscapesLosesTheLevel (int scene, bool raised)
	{
		// A missed shot startles the animals, and the ten-second wait gives them time to reach the
		// end point.
		Open (scene, ("currentlevel", 3));
		if (raised)
			Raise ("endpoint");
		string log = Log ("shoot miss", "wait 10");
		Assert.True (Find ("LooseCanvas").activeSelf);
		Assert.False (Find ("wincanvas").activeSelf);
		// The loss must also write a line containing "ad:" to the log.
		Assert.Contains ("ad:", log);
		// All three player components must be disabled once the level is lost.
		Assert.False (Get<FPSController> ("player").enabled || Get<GunHanddle> ("player").enabled || Get<FPSInputController> ("player").enabled);
	}

	// The bears lose only once all three have escaped or died; one escape counts once.
	[Fact]
	public void OneBearThatEscapesDoesNotLoseTheLevel ()
	{
		Open (1, ("currentlevel", 3));
		// Only bear 1 gets the message, so it alone runs to endpoint[0]. Its arrival must not lose
		// the level by itself.
		Find ("bear 1").SendMessage ("hear");
		Do ("wait 10");
		Assert.True (Find ("bear 1").transform.position == Find ("endpoint[0]").transform.position);
		Assert.False (Find ("LooseCanvas").activeSelf);
		// After the miss the others flee as well, and the loss comes when they arrive. Bear 1's
		// earlier escape is not counted a second time.
		Do ("shoot miss", "wait 10");
		Assert.True (Find ("LooseCanvas").activeSelf);
	}

	// Grazing goes on from spot to spot, back to a spot left before, whatever the markers' height.
	[Theory]
	[InlineData (1)]
	[InlineData (3)]
	[InlineData (5)]
	[InlineData (7)]
	public void AnimalsGrazeBackToASpotLeftBefore (int scene)
	{
		Open (scene);
		Raise ("grazingpositions");
		// After Raise this position has y 0, which is why the animals' positions are flattened
		// before they are compared with it.
		Vector3 home = Find ("grazingpositions[0]").transform.position;
		Dictionary<MonoBehaviour, string> path = Host.Animals ().ToDictionary (a => a, a => "");
		// The loop allows at most 600 half-second steps (300 seconds) and stops early once any
		// trail contains "x0x".
		for (int i = 0; i < 600 && !path.Values.Any (p => p.Contains ("x0x")); i++) {
			Do ("wait 0.5");
			foreach (MonoBehaviour a in path.Keys.ToList ()) {
				string at = new Vector3 (a.transform.position.x, 0, a.transform.position.z) == home ? "0" : "x";
				// A letter is added only when the state changes, so "x0x" means: away, then at
				// spot 0, then away again.
				if (!path [a].EndsWith (at))
					path [a] += at;
			}
		}
		Assert.Contains (path.Values, p => p.Contains ("x0x"));
	}

	[Theory]
	[InlineData (0, "level", 0, 1, 0)]
	[InlineData (0, "level", 2, 3, 0)]
	[InlineData (0, "level", 3, 4, 1)]
	[InlineData (0, "level", 5, 6, 1)]
	[InlineData (0, "level", 6, 7, 2)]
	[InlineData (0, "level", 9, 9, 2)]
	[InlineData (2, "level2", 1, 1, 0)]
	[InlineData (2, "level2", 3, 3, 0)]
	[InlineData (4, "level3", 4, 4, 1)]
	[InlineData (4, "level3", 6, 6, 1)]
	[InlineData (6, "level4", 7, 7, 2)]
	[InlineData (6, "level4", 10, 9, 2)]
	public void LocksAboveTheProgressAndOpensItsPage (int scene, string key, int progress, int open, int page)
	{
		// The "level" key opens one more button than its value, while level2 to level4 open
		// exactly their value, capped at 9. For example, level 0 opens 1 button, level4 = 10 opens
		// 9.
		Open (scene, (key, progress));
		for (int n = 1; n <= 9; n++) {
			Assert.Equal (n <= open, Get<Button> ("level" + n).interactable);
			// Child 1 of each button must be active exactly on the locked buttons.
			Assert.Equal (n > open, Find ("level" + n).transform.GetChild (1).gameObject.activeSelf);
		}
		// The page shown is the one that holds the highest open button: buttons 1–3 are page 0,
		// 4–6 page 1, 7–9 page 2.
		Assert.Equal ("LevelselectionArea[" + page + "]", Page ());
	}

	[Theory]
	[InlineData (0, 0, 0, false, false, "4 5 6", "main")]
	[InlineData (1, 1, 1, false, true, "1 2 3", "levels")]
	[InlineData (1, 0, 1, true, true, "1 5 3", "rounds")]
	public void MainMenuShowsRoundSpritesAndOpensItsCanvas (int deer, int fox, int zebra, bool animalselect, bool levelopen, string sprites, string canvas)
	{
		Open (0, ("level2", deer), ("level3", fox), ("level4", zebra));
		shopuicontroller.animalselect = animalselect;
		shopuicontroller.levelopen = levelopen;
		// The flags set after Open take effect only on a reload.
		Do ("load 0");
		shopuicontroller menu = Get<shopuicontroller> ("menu");
		// Lists the sprite index shown by each button after the first. All keys 0 give "4 5 6" and
		// all keys 1 give "1 2 3", so a key of 0 shows the sprite three places above the unlocked
		// one, as with fox in "1 5 3".
		Assert.Equal (sprites, string.Join (" ", menu.LevelButtons.Skip (1).Select (b => Array.IndexOf (menu.LevelButtonSprite, b.image.sprite))));
		Assert.Equal (canvas, Canvases ());
		// animalselect is always cleared again after the load, whatever it was set to.
		Assert.False (shopuicontroller.animalselect);
	}

	[Theory]
	[InlineData (0, "power", "gunonepower", 0, 1000, 1, false, 0, 1, 70, false, "1200")]
	[InlineData (0, "power", "gunonepower", 0, 999, 1, false, 999, 0, 60, true, "1000")]
	[InlineData (0, "bullets", "gunonebullets", 2, 1400, 1, false, 0, 3, 100, false, "Max")]
	[InlineData (0, "stability", "gunonestabiity", 3, 5000, 1, false, 5000, 3, 100, false, "Max")]
	[InlineData (0, "power", "gunonepower", 0, 9000, 1, true, 9000, 0, 85, true, "1000")]
	[InlineData (2, "power", "gunonepower", 0, 2200, 2, false, 0, 2, 85, false, "1500")]
	[InlineData (4, "stability", "gunonestabiity", 1, 2699, 2, false, 1499, 2, 80, true, "1500")]
	[InlineData (6, "zoom", "gunonezoom", 0, 2400, 2, false, 0, 2, 75, false, "1500")]
	[InlineData (6, "bullets", "gunonebullets", 3, 5000, 1, false, 5000, 3, 100, false, "1500")]
	[InlineData (4, "zoom", "gunonezoom", 0, 9000, 1, true, 9000, 0, 78, true, "1100")]
	public void PurchaseChargesTheNextTierOrRefuses (int scene, string stat, string key, int tier, int cash, int presses, bool otherRifle, int cashAfter, int tierAfter, int bar, bool refused, string price)
	{
		// Two traced rows: in scene 2, tier 0 with 2200 cash pays 1000 then 1200, ending at 0 cash
		// and tier 2. In scene 4, tier 1 with 2699 pays 1200, then the 1500 price is refused with
		// 1499 left.
		Open (scene, (key, tier), ("totalcash", cash));
		string[] buttons = { "powerbutton", "Stabilitybutton", "Zoombutton", "Bulletsbutton" };
		// The stat button is picked by the lower-case prefix of the stat name.
		Do ("click Shop", "click " + buttons.First (b => b.ToLower ().StartsWith (stat)));
		// On the other rifle the purchase is refused and the cash is kept, as the rows with true
		// show.
		if (otherRifle)
			Do ("click nextgunbutton");
		for (int i = 0; i < presses; i++)
			Do ("click purchasebutton");
		Assert.Equal (cashAfter, PlayerPrefs.GetInt ("totalcash"));
		Assert.Equal (cashAfter.ToString (), Text ("totalCash[1]"));
		Assert.Equal (tierAfter, PlayerPrefs.GetInt (key));
		Assert.Equal (bar, Bar (stat));
		Assert.Equal (refused, Get<Animator> ("cash").GetBool ("on"));
		// The fourth AudioSource on the menu plays only on a refusal.
		Assert.Equal (refused, Sounds ("menu") [3].isPlaying);
		Assert.Equal (price, Text ("purchasetext"));
	}

	// Left on another rifle, the shop opens again on the first one, with its label and price.
	[Theory]
	[InlineData (0)]
	[InlineData (2)]
	[InlineData (4)]
	[InlineData (6)]
	public void ShopReopensOnTheFirstRifle (int scene)
	{
		Open (scene);
		Do ("click Shop", "click nextgunbutton", "click shopback", "click Shop");
		// The label and the price are joined with a space, so the first rifle must read "Purchase
		// 1000".
		Assert.Equal ("Purchase 1000", Text ("purchaseTextLabel") + " " + Text ("purchasetext"));
		Assert.True (Get<Text> ("purchasetext").enabled);
		Assert.False (Get<Text> ("otherGunsText").enabled);
	}

	[Theory]
	[InlineData (0, 100, 201, false, 1)]
	[InlineData (0, 100, 200, false, 0)]
	[InlineData (2, 250, 100, false, 2)]
	[InlineData (4, 100, 300, true, 0)]
	[InlineData (6, 300, 100, false, 2)]
	public void HorizontalSwipePagesTheLevels (int scene, float from, float to, bool onTaskScreen, int page)
	{
		Open (scene, ("level3", 1));
		shopuicontroller.levelopen = true;
		Do ("load " + scene);
		if (onTaskScreen)
			Do ("click level1");
		// The first two rows differ only in distance: a swipe of 101 turns the page, while 100
		// leaves page 0. On the task screen the swipe leaves page 0 as well.
		Do ("swipe " + from + " " + to);
		Assert.Equal ("LevelselectionArea[" + page + "]", Page ());
	}

	public static IEnumerable<object[]> LevelButtons ()
	{
		// Four menu scenes × 9 buttons give 36 cases.
		foreach (int scene in new[] { 0, 2, 4, 6 })
			for (int n = 1; n <= 9; n++)
				yield return new object[] { scene, n };
	}

	// levelN stores level N-1, shows its reward; in the main menu the bear bites once, then idles.
	[Theory]
	[MemberData (nameof (LevelButtons))]
	public void LevelButtonStoresTheLevelAndShowsItsReward (int scene, int n)
	{
		// Every key is set high, so all nine buttons are open in each round.
		Open (scene, ("level", 9), ("level2", 10), ("level3", 10), ("level4", 10));
		// In the main menu the level buttons are reached through play and then round1.
		if (scene == 0)
			Do ("click play", "click round1");
		Do ("click level" + n, "wait 2");
		Assert.Equal (n - 1, PlayerPrefs.GetInt ("currentlevel"));
		// For example, level9 stores 8 and shows 390.
		Assert.Equal (rewards [n - 1].ToString (), Text ("DefinerRewardText"));
		Assert.Equal ("level start", Canvases ());
		if (scene == 0)
			Assert.Equal ("idle4Legs", Get<Animation> ("bear").playing);
	}

	[Theory]
	[InlineData (0.2f, 0.5f)]
	[InlineData (1.5f, 1.5f)]
	public void HitSoundPitchFollowsTheTimeScaleNotUnderHalf (float timeScale, float pitch)
	{
		Open (1, ("currentlevel", 1));
		Time.timeScale = timeScale;
		Do ("shoot head");
		// The pitch follows the time scale but never goes below 0.5: a scale of 0.2 gives 0.5,
		// while 1.5 stays 1.5.
		Assert.Equal (pitch, Get<AudioSource> ("SoundHit(Clone)").pitch);
	}

	[Fact]
	public void ZebraIdlesAndWalksInAllThreeWays ()
	{
		HashSet<string> played = new HashSet<string> ();
		// The scene is loaded 30 times because the chosen motions vary between loads. Each load is
		// sampled right away and again after 0.3 seconds.
		for (int i = 0; i < 30; i++) {
			Open (7);
			played.UnionWith (Host.Animals ().Select (a => a.GetComponent<Animation> ().playing));
			Do ("wait 0.3");
			played.UnionWith (Host.Animals ().Select (a => a.GetComponent<Animation> ().playing));
		}
		// All six motion names must turn up somewhere across the samples, and other names may
		// appear too.
		Assert.Superset (new HashSet<string> { "idleEat", "idleBreathe", "idleLookAround", "walk", "walkEat", "trot" }, played);
	}
}
