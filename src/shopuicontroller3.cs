/*
 * Runs a menu scene that switches five canvases and keeps its settings in PlayerPrefs. The five
 * canvases are a home canvas, a shop, settings, a level grid and a level briefing. Start reads the
 * saved music and sound switches, the four upgrade levels of the first gun, the cash total and the
 * unlocked level count, then builds the matching UI. In the shop, a stat button picks one of four
 * stats, purchasebutton spends cash to raise that stat by one level and redraw its bar, and the
 * gun buttons cycle a three-gun showcase. Level buttons store the chosen level index and open the
 * briefing, and Startlevelbutton messages the object tagged load2. While swipe is true, a
 * horizontal touch swipe in Update pages the level grid.
 */
using UnityEngine;


using UnityEngine.UI;

/// <summary>
/// Start indexes sounds up to 3, so this GameObject needs at least four AudioSource components.
/// Index 0 is music, 1 is the click played by every button, 2 plays when a level is picked, and 3
/// plays on a refused purchase.
/// </summary>
public class shopuicontroller3 : MonoBehaviour {
	/// <summary>
	/// Minimum screen-space distances, in pixels, a touch must travel between Began and Ended
	/// before Update counts it as a vertical or horizontal swipe.
	/// </summary>
	public float minSwipeDistY, minSwipeDistX;
    public GameObject bear,textfx;
	/// <summary>
	/// Touch position saved on TouchPhase.Began and compared with the position at TouchPhase.Ended.
	/// </summary>
	private Vector2 startPos;
	/// <summary>
	/// Element 0 is the sprite that marks the selected stat button and element 1 the unselected
	/// one; purchasebutton finds the selected stat by comparing each button's sprite against
	/// element 0.
	/// </summary>
	public Sprite[] buybuttonsSprite;
	public Button[] selectbuttons;
	/// <summary>
	/// Index 0 is the canvas every back button returns to, 1 is opened by Shop, 2 by setting, 3
	/// holds the level grid, and 4 is the briefing shown by the level methods.
	/// </summary>
	public Canvas[] canvases;
	/// <summary>
	/// Element 0 labels music and element 1 labels sound; soundonoff and musiconoff read the label
	/// text "on" or "off" as the current state.
	/// </summary>
	public Text[] SoundMusic;
	public GameObject[] gun;
	/// <summary>
	/// Four bar objects in the order power, stability, zoom, bullets; each gets a value by
	/// SendMessage to a method of that stat's name.
	/// </summary>
	public GameObject[] GunOneBars;
	public Image[] BarsSelectionImage;
	public Text purchasetext,purchaseTextLabel;
	public Text otherGunsText;
    public Text[] totalCash;
	/// <summary>
	/// Cash shown in the totalCash labels, reloaded from the "totalcash" preference after each
	/// purchase and compared against prices in purchasebutton.
	/// </summary>
	int t;
	/// <summary>
	/// Upgrade levels of the first gun, each 0 to 3 as stored in PlayerPrefs; 0 is also what an
	/// unset key reads as.
	/// </summary>
	int gunonepower,gunonezoom,gunonestabiity,gunonebullets;
    public Text[] ShopBarsText;
	AudioSource[] sounds;
	public Text TaskDefinerText,DefinerRewardText;
	/// <summary>
	/// Three pages of the level grid; exactly one is kept active by Start and by the paging
	/// methods.
	/// </summary>
	public GameObject[] LevelselectionArea;
	/// <summary>
	/// Level buttons by slot; Start indexes slots 0 to 8, and each slot's child 1 is shown when
	/// that slot is locked.
	/// </summary>
	public GameObject[] UnlockLevels;
	/// <summary>
	/// Gates swipe paging in Update. It is set true whenever the level grid is shown and false
	/// while a briefing is open, so a swipe cannot page the grid behind the briefing.
	/// </summary>
	bool swipe;
	/// <summary>
	/// Rotation of the tag "gun" object captured once in Start; the gun buttons restore it so each
	/// shown gun starts unrotated.
	/// </summary>
	Quaternion gunposition;

    // Use this for initialization
    void Start () {
        // The bear is only shown with the level briefing, so it starts hidden.
        bear.SetActive(false);
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// This runs before any gun is deactivated below, so it captures the rotation while the
		// tagged object can still be found; FindGameObjectWithTag only returns active objects.
		gunposition = GameObject.FindGameObjectWithTag ("gun").transform.rotation;
		// Time.timeScale is global and survives scene loads, so a pause (timeScale 0) left by a
		// previous scene would otherwise carry into this one.
		Time.timeScale = 1;
		sounds = GetComponents<AudioSource> ();
		// Both branches show only the level grid canvas; the difference is that only a set
		// shopuicontroller.levelopen enables swipe paging from the start.
		if (shopuicontroller.levelopen) {
			canvases [1].enabled = false;
			canvases [2].enabled = false;
			canvases [4].enabled = false;
			canvases [0].enabled = false;
                textfx.SetActive(false);
			canvases [3].enabled = true;
            swipe = true;
		} else {
			canvases [1].enabled = false;
			canvases [2].enabled = false;
			canvases [4].enabled = false;
			canvases [0].enabled = false;
                textfx.SetActive(false);
			canvases [3].enabled = true;

		}
		// A selected stat label gets this orange-like colour and the other three get white, the
		// same scheme the four stat buttons apply; power starts selected.
		ShopBarsText [0].color = new Color (255f, 120f/255f,0/255f,255f/255f);
		for (int i = 0; i < gun.Length; i++) {
			gun [i].SetActive (false);
		}
		// Stored value 0 means on and 1 means off, so a fresh install with no key starts with
		// music on.
		if (PlayerPrefs.GetInt ("music") == 0) {
			SoundMusic [0].text = "on";
			sounds [0].volume = 1;
		} else {
			SoundMusic [0].text = "off";
			sounds [0].volume = 0;
		}
		// One "sound" switch covers the click, level-pick and refused-purchase sources together.
		if (PlayerPrefs.GetInt("sound") == 0) {
			SoundMusic [1].text = "on";
			sounds [1].volume = 1;
			sounds [2].volume = 1;
			sounds [3].volume = 1;
		} else {
			SoundMusic [1].text = "off";
			sounds [1].volume = 0;
			sounds [2].volume = 0;
			sounds [3].volume = 0;
		}
		gunonepower = PlayerPrefs.GetInt ("gunonepower");
		gunonezoom = PlayerPrefs.GetInt ("gunonezoom");
		gunonestabiity = PlayerPrefs.GetInt ("gunonestabiity");
		gunonebullets = PlayerPrefs.GetInt ("gunonebullets");
		// The power row starts highlighted to match the power label colour set above and the power
		// price chosen below.
		BarsSelectionImage [2].enabled = false;
		BarsSelectionImage [1].enabled = false;
		BarsSelectionImage [0].enabled = true;
		BarsSelectionImage [3].enabled = false;
		Debug.Log (PlayerPrefs.GetInt ("level3"));
		int currentnumofLevel = PlayerPrefs.GetInt ("level3");
		// Levels from the saved "level3" count onward are locked. With currentnumofLevel = 4, slots
		// 8 down to 4 become non-interactable and show child 1, leaving slots 0 to 3 playable. The
		// loop indexes UnlockLevels[8], so that array needs at least nine entries. A
		// currentnumofLevel of 0 locks all nine; a currentnumofLevel of 10 or more locks none.
		for (int i = 8; i > currentnumofLevel-1; i--) {
			UnlockLevels [i].GetComponent<Button> ().interactable = false;
			UnlockLevels [i].transform.GetChild (1).gameObject.SetActive(true);
		}
		// This opens the level page that holds the highest unlocked slot. A currentnumofLevel of 1
		// to 3 opens page 0, 4 to 6 opens page 1, and 7 or more opens page 2. A currentnumofLevel
		// of 0 or below also falls into page 0.
		if (currentnumofLevel <= 3) {
			LevelselectionArea [0].SetActive (true);
			LevelselectionArea [1].SetActive (false);
			LevelselectionArea [2].SetActive (false);
		} else if (currentnumofLevel <= 6) {
			LevelselectionArea [1].SetActive (true);
			LevelselectionArea [0].SetActive (false);
			LevelselectionArea [2].SetActive (false);
		} else {
			LevelselectionArea [2].SetActive (true);
			LevelselectionArea [1].SetActive (false);
			LevelselectionArea [0].SetActive (false);
		}
		// Every cash label shows the same value, so each refresh loops over all of them.
		t = PlayerPrefs.GetInt ("totalcash");
		for (int i = 0; i < totalCash.Length; i++) {
			totalCash [i].text = t.ToString();
		}
		// The label shows the price of the next power level. For example, a saved gunonepower of 2
		// shows "1500". At level 3 it shows "1800", but purchasebutton has no branch for level 3,
		// so that price is never charged.
		if (gunonepower == 0) {
			purchasetext.text = "1000";

		} else if (gunonepower == 1) {
			purchasetext.text = "1200";

		} else if (gunonepower == 2) {
			purchasetext.text = "1500";

		} else if (gunonepower == 3) {
			purchasetext.text = "1800";

		}

    }
	/// <summary>
	/// Spends cash on one upgrade level of the first gun for the stat whose select button shows
	/// buybuttonsSprite[0], checking power, then stability, then zoom, then bullets. Example: with
	/// t = 1100 and power at 0, 1100 &gt; 999 passes, power becomes 1, the stored cash drops to
	/// 100, the power bar gets 70 and the label shows "1200". A stat already at level 3 matches no
	/// branch, so the press does nothing.
	/// </summary>
	public void purchasebutton()
	{
			// Only the first gun has upgrades; with any other gun shown, the press falls through
			// to the refused-purchase feedback at the end.
			if (gun [0].activeSelf) {
			if (selectbuttons [0].image.sprite == buybuttonsSprite [0]) {
				if (gunonepower == 0) {
					// t > 999 is the integer form of t >= 1000, the price shown for this level;
					// each later branch uses its price minus one in the same way.
					if (t > 999) {
						PlayerPrefs.SetInt ("gunonepower", 1);
						gunonepower=1;
						purchasetext.text = "1200";
						// The new total is computed from the stored value, not from t, and t is
						// reloaded from it right after, so the label and the stored total stay
						// equal.
						PlayerPrefs.SetInt ("totalcash", PlayerPrefs.GetInt ("totalcash") - 1000);

					// The bar value sent here matches what Shop sends for the new level (70 for
					// power level 1), so reopening the shop draws the same bar.
					GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 70);
						t = PlayerPrefs.GetInt ("totalcash");
						for (int i = 0; i < totalCash.Length; i++) {
							totalCash [i].text = t.ToString();
						}
					} else {
                        // Refused purchase: sets the "on" bool on the Animator of the object
                        // tagged cash and plays sounds[3]. Nothing is deducted.
                        GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on", true);
                        sounds [3].Play ();
					}
				} else if (gunonepower == 1) {
					if (t > 1199) {
						PlayerPrefs.SetInt ("gunonepower", 2);
						gunonepower=2;
						purchasetext.text = "1500";
						PlayerPrefs.SetInt ("totalcash", PlayerPrefs.GetInt ("totalcash") - 1200);

					GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 85);
						t = PlayerPrefs.GetInt ("totalcash");
						for (int i = 0; i < totalCash.Length; i++) {
							totalCash [i].text = t.ToString();
						}
					} else {
                        GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on", true);
                        sounds [3].Play ();
					}
				} else if (gunonepower == 2) {
					if (t > 1499) {
						PlayerPrefs.SetInt ("gunonepower", 3);
						gunonepower=3;
						purchasetext.text = "1800";
						PlayerPrefs.SetInt ("totalcash", PlayerPrefs.GetInt ("totalcash") - 1500);

						GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 100);
						t = PlayerPrefs.GetInt ("totalcash");
						for (int i = 0; i < totalCash.Length; i++) {
							totalCash [i].text = t.ToString();
						}
					} else {
                        GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on", true);
                        sounds [3].Play ();
					}
				}
				
			} else if (selectbuttons [1].image.sprite == buybuttonsSprite [0]) {
				// Stability uses the same prices as power (1000, 1200, 1500), and its bar moves
				// 40, 60, 80, 100 across levels 0 to 3.
				if (gunonestabiity == 0) {
					if (t > 999) {
						PlayerPrefs.SetInt ("gunonestabiity", 1);
						gunonestabiity=1;
						purchasetext.text = "1200";
						PlayerPrefs.SetInt ("totalcash", PlayerPrefs.GetInt ("totalcash") - 1000);

             
						GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 60);
						t = PlayerPrefs.GetInt ("totalcash");
						for (int i = 0; i < totalCash.Length; i++) {
							totalCash [i].text = t.ToString();
						}
					} else {
                        GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on", true);
                        sounds [3].Play ();
					}
				} else if (gunonestabiity == 1) {
					if (t > 1199) {
						PlayerPrefs.SetInt ("gunonestabiity", 2);
						gunonestabiity=2;
						purchasetext.text = "1500";
						PlayerPrefs.SetInt ("totalcash", PlayerPrefs.GetInt ("totalcash") - 1200);

						GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 80);
						t = PlayerPrefs.GetInt ("totalcash");
						for (int i = 0; i < totalCash.Length; i++) {
							totalCash [i].text = t.ToString();
						}
					} else {
                        GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on", true);
                        sounds [3].Play ();
					}
				} else if (gunonestabiity == 2) {
					if (t > 1499) {
						PlayerPrefs.SetInt ("gunonestabiity", 3);
						gunonestabiity=3;
						purchasetext.text = "1800";
						PlayerPrefs.SetInt ("totalcash", PlayerPrefs.GetInt ("totalcash") - 1500);

						GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 100);
						t = PlayerPrefs.GetInt ("totalcash");
						for (int i = 0; i < totalCash.Length; i++) {
							totalCash [i].text = t.ToString();
						}
					} else {
                        GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on", true);
                        sounds [3].Play ();
					}
				}

			}

			else if (selectbuttons [2].image.sprite == buybuttonsSprite [0]) {
				// Zoom prices run 1100, 1300, 1500, so its thresholds are 1099, 1299 and 1499, and
				// its bar moves 30, 50, 75, 100.
				if (gunonezoom == 0) {
					if (t > 1099) {
						PlayerPrefs.SetInt ("gunonezoom", 1);
						gunonezoom=1;
						purchasetext.text = "1300";
						PlayerPrefs.SetInt ("totalcash", PlayerPrefs.GetInt ("totalcash") - 1100);

              
						GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 50);
						t = PlayerPrefs.GetInt ("totalcash");
						for (int i = 0; i < totalCash.Length; i++) {
							totalCash [i].text = t.ToString();
						}
					} else {
                        GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on", true);
                        sounds [3].Play ();
					}
				} else if (gunonezoom == 1) {
					if (t > 1299) {
						PlayerPrefs.SetInt ("gunonezoom", 2);
						gunonezoom=2;
						purchasetext.text = "1500";
						PlayerPrefs.SetInt ("totalcash", PlayerPrefs.GetInt ("totalcash") - 1300);

						GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 75);
						t = PlayerPrefs.GetInt ("totalcash");
						for (int i = 0; i < totalCash.Length; i++) {
							totalCash [i].text = t.ToString();
						}
					} else {
                        GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on", true);
                        sounds [3].Play ();
					}
				} else if (gunonezoom == 2) {
					if (t > 1499) {
						PlayerPrefs.SetInt ("gunonezoom", 3);
						gunonezoom=3;
						purchasetext.text = "1800";
						PlayerPrefs.SetInt ("totalcash", PlayerPrefs.GetInt ("totalcash") - 1500);

						GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 100);
						t = PlayerPrefs.GetInt ("totalcash");
						for (int i = 0; i < totalCash.Length; i++) {
							totalCash [i].text = t.ToString();
						}
					} else {
                        GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on", true);
                        sounds [3].Play ();
					}
				}

			} else if (selectbuttons [3].image.sprite == buybuttonsSprite [0]) {
				// Bullet prices run 1200, 1300, 1400, and the bar moves 50, 75, 90, 100.
				if (gunonebullets == 0) {
					if (t > 1199) {
						PlayerPrefs.SetInt ("gunonebullets", 1);
						gunonebullets=1;
						purchasetext.text = "1300";
						PlayerPrefs.SetInt ("totalcash", PlayerPrefs.GetInt ("totalcash") - 1200);

              
						GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 75);
						t = PlayerPrefs.GetInt ("totalcash");
						for (int i = 0; i < totalCash.Length; i++) {
							totalCash [i].text = t.ToString();
						}
					} else {
                        GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on", true);
                        sounds [3].Play ();
					}
				} else if (gunonebullets == 1) {
					if (t > 1299) {
						PlayerPrefs.SetInt ("gunonebullets", 2);
						gunonebullets=2;
						purchasetext.text = "1400";
						PlayerPrefs.SetInt ("totalcash", PlayerPrefs.GetInt ("totalcash") - 1300);

						GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 90);
						t = PlayerPrefs.GetInt ("totalcash");
						for (int i = 0; i < totalCash.Length; i++) {
							totalCash [i].text = t.ToString();
						}
					} else {
                        GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on", true);
                        sounds [3].Play ();
					}
				} else if (gunonebullets == 2) {
					if (t > 1399) {
						PlayerPrefs.SetInt ("gunonebullets", 3);
						gunonebullets=3;
						purchasetext.text = "1500";
						PlayerPrefs.SetInt ("totalcash", PlayerPrefs.GetInt ("totalcash") - 1400);

						GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 100);
						t = PlayerPrefs.GetInt ("totalcash");
						for (int i = 0; i < totalCash.Length; i++) {
							totalCash [i].text = t.ToString();
						}
					} else {
                        GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on", true);
                        sounds [3].Play ();
					}
				}
			}
		} else {
            // Reached when gun[0] is inactive; the shown gun has no upgrade path here, so the
            // press only plays the refusal feedback.
            GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on", true);
            sounds [3].Play ();
		}
	}

    /// <summary>
    /// Opens the shop on the first gun and draws all four bars from the saved levels. The
    /// level-to-value tables are power 60/70/85/100, stability 40/60/80/100, zoom 30/50/75/100 and
    /// bullets 50/75/90/100, the same ones used by purchasebutton and the gun buttons.
    /// </summary>
    public void Shop()
    {
        sounds[1].Play();
        canvases[0].enabled = false;
            textfx.SetActive(false);
        canvases[1].enabled = true;

        // gun[0] is activated before the activeSelf check below, so that check passes on every
        // call.
        gun[0].SetActive(true);
        purchaseTextLabel.text = "Purchase";
        // The first gun shows its upgrade price in purchasetext; the other guns use otherGunsText
        // for a fixed gun price instead.
        purchasetext.enabled = true;
        otherGunsText.enabled = false;

        if (gun[0].activeSelf)
        {
            if (gunonepower == 0)
            {

                GunOneBars[0].GetComponent("EnergyBar").SendMessage("power", 60);

            }
            else if (gunonepower == 1)
            {
                GunOneBars[0].GetComponent("EnergyBar").SendMessage("power", 70);

            }
            else if (gunonepower == 2)
            {
                GunOneBars[0].GetComponent("EnergyBar").SendMessage("power", 85);

            }
            else if (gunonepower == 3)
            {
                GunOneBars[0].GetComponent("EnergyBar").SendMessage("power", 100);

            }
            if (gunonestabiity == 0)
            {
                GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability", 40);

            }
            else if (gunonestabiity == 1)
            {
                GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability", 60);
            }
            else if (gunonestabiity == 2)
            {
                GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability", 80);
            }
            else if (gunonestabiity == 3)
            {
                GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability", 100);
            }
            if (gunonezoom == 0)
            {
                GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom", 30);
            }
            else if (gunonezoom == 1)
            {
                GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom", 50);
            }
            else if (gunonezoom == 2)
            {
                GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom", 75);
            }
            else if (gunonezoom == 3)
            {
                GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom", 100);
            }
            if (gunonebullets == 0)
            {
                GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets", 50);

            }
            else if (gunonebullets == 1)
            {
                GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets", 75);

            }
            else if (gunonebullets == 2)
            {
                GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets", 90);

            }
            else if (gunonebullets == 3)
            {
                GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets", 100);

            }
        }
    }
	/// <summary>
	/// Leaves the shop for the home canvas, drops every bar to 1 and hides all guns, so the next
	/// Shop call starts from a known state.
	/// </summary>
	public void shopback()
	{
        sounds[1].Play();
		canvases [1].enabled = false;
		canvases [0].enabled = true;
            textfx.SetActive(true);
		GunOneBars [0].GetComponent("EnergyBar").SendMessage("power",1);
		GunOneBars [1].GetComponent("EnergyBar").SendMessage("stability",1);
		GunOneBars [2].GetComponent("EnergyBar").SendMessage("zoom",1);
		GunOneBars [3].GetComponent("EnergyBar").SendMessage("bullets",1);
		for (int i = 0; i < gun.Length; i++) {
			gun [i].SetActive (false);
		}

	}
	/// <summary>
	/// Cycles the showcase forward, gun 0 to 1 to 2 and back to 0. Guns 1 and 2 show fixed stat
	/// bars and fixed prices, while returning to gun 0 redraws the bars from the saved upgrade
	/// levels. If no gun is active, only the rotation reset and the click happen.
	/// </summary>
	public void nextgunbutton ()
	{
        // Restores the rotation captured in Start on whichever object FindGameObjectWithTag
        // returns for "gun", undoing any rotation from the previous view.
        GameObject.FindGameObjectWithTag("gun").transform.rotation=gunposition;
		sounds [1].Play ();
		if (gun [0].activeSelf) {
			gun [0].SetActive (false);
			gun [1].SetActive (true);
			purchaseTextLabel.text = "Buy gun";
			purchasetext.enabled = false;
			otherGunsText.enabled = true;
			// Gun 1 shows a fixed price of 9000 and gun 2 shows 9999; purchasebutton has no branch
			// that buys either one.
			otherGunsText.text = "9000";
			GunOneBars [0].GetComponent("EnergyBar").SendMessage("power", 85);
			GunOneBars [1].GetComponent("EnergyBar").SendMessage("stability", 70);
			GunOneBars [2].GetComponent("EnergyBar").SendMessage("zoom", 78);
			GunOneBars [3].GetComponent("EnergyBar").SendMessage("bullets", 90);

		} else if (gun [1].activeSelf) {
			gun [1].SetActive (false);
			gun [2].SetActive (true);
			purchaseTextLabel.text = "Buy gun";
			purchasetext.enabled = false;
			otherGunsText.enabled = true;
			otherGunsText.text = "9999";
			GunOneBars [0].GetComponent("EnergyBar").SendMessage("power",95);
			GunOneBars [1].GetComponent("EnergyBar").SendMessage("stability", 85);
			GunOneBars [2].GetComponent("EnergyBar").SendMessage("zoom", 90);
			GunOneBars [3].GetComponent("EnergyBar").SendMessage("bullets", 99);

		} else if (gun [2].activeSelf) {
			gun [2].SetActive (false);
			gun [0].SetActive (true);
			purchaseTextLabel.text = "Purchase";
			purchasetext.enabled = true;
			otherGunsText.enabled = false;
			// Returning to the first gun must redraw its four bars from the saved levels, because
			// guns 1 and 2 overwrote them with their fixed values.
			if (gunonepower == 0) {
				GunOneBars [0].GetComponent("EnergyBar").SendMessage("power", 60);

			} else if (gunonepower == 1) {
				GunOneBars [0].GetComponent("EnergyBar").SendMessage("power", 70);

			} else if (gunonepower == 2) {
				GunOneBars [0].GetComponent("EnergyBar").SendMessage("power", 85);

			} else if (gunonepower == 3) {
				GunOneBars [0].GetComponent("EnergyBar").SendMessage("power", 100);

			}
			if (gunonestabiity == 0) {
				GunOneBars [1].GetComponent("EnergyBar").SendMessage("stability", 40);

			} else if (gunonestabiity == 1) {
				GunOneBars [1].GetComponent("EnergyBar").SendMessage("stability", 60);
			} else if (gunonestabiity == 2) {
				GunOneBars [1].GetComponent("EnergyBar").SendMessage("stability", 80);
			} else if (gunonestabiity == 3) {
				GunOneBars [1].GetComponent("EnergyBar").SendMessage("stability", 100);
			}
			if (gunonezoom == 0) {
				GunOneBars [2].GetComponent("EnergyBar").SendMessage("zoom", 30);

			} else if (gunonezoom == 1) {
				GunOneBars [2].GetComponent("EnergyBar").SendMessage("zoom", 50);

			} else if (gunonezoom == 2) {
				GunOneBars [2].GetComponent("EnergyBar").SendMessage("zoom", 75);

			} else if (gunonezoom == 3) {
				GunOneBars [2].GetComponent("EnergyBar").SendMessage("zoom", 100);

			}
			if (gunonebullets == 0) {
				GunOneBars [3].GetComponent("EnergyBar").SendMessage("bullets", 50);

			} else if (gunonebullets == 1) {
				GunOneBars [3].GetComponent("EnergyBar").SendMessage("bullets", 75);

			} else if (gunonebullets == 2) {
				GunOneBars [3].GetComponent("EnergyBar").SendMessage("bullets", 90);

			} else if (gunonebullets == 3) {
				GunOneBars [3].GetComponent("EnergyBar").SendMessage("bullets", 100);

			}

			
		} 
	
		
		
		            }

	/// <summary>
	/// Cycles the showcase backward, gun 0 to 2 to 1 and back to 0, setting the same bars and
	/// labels that nextgunbutton sets for each gun.
	/// </summary>
	public void previousgunbutton()
	{
		GameObject.FindGameObjectWithTag("gun").transform.rotation=gunposition;
		sounds [1].Play ();
		if (gun [0].activeSelf) {
			purchaseTextLabel.text = "Buy gun";
			purchasetext.enabled = false;
			otherGunsText.enabled = true;
			otherGunsText.text = "9999";
			gun [0].SetActive (false);
			gun [2].SetActive (true);
			GunOneBars [0].GetComponent("EnergyBar").SendMessage("power", 95);
			GunOneBars [1].GetComponent("EnergyBar").SendMessage("stability", 85);
			GunOneBars [2].GetComponent("EnergyBar").SendMessage("zoom", 90);
			GunOneBars [3].GetComponent("EnergyBar").SendMessage("bullets", 99);


		} else if (gun [1].activeSelf) {
			gun [1].SetActive (false);
			gun [0].SetActive (true);
			purchaseTextLabel.text = "purchase";
			purchasetext.enabled = true;
			otherGunsText.enabled = false;
			// Same level-to-bar tables as Shop and nextgunbutton; a level outside 0 to 3 leaves
			// that bar unchanged.
			if (gunonepower == 0) {
				GunOneBars [0].GetComponent("EnergyBar").SendMessage("power", 60);

			} else if (gunonepower == 1) {
				GunOneBars [0].GetComponent("EnergyBar").SendMessage("power", 70);

			} else if (gunonepower == 2) {
				GunOneBars [0].GetComponent("EnergyBar").SendMessage("power", 85);

			} else if (gunonepower == 3) {
				GunOneBars [0].GetComponent("EnergyBar").SendMessage("power", 100);
				}
			if (gunonestabiity == 0) {
				GunOneBars [1].GetComponent("EnergyBar").SendMessage("stability", 40);

			} else if (gunonestabiity == 1) {
				GunOneBars [1].GetComponent("EnergyBar").SendMessage("stability", 60);
			} else if (gunonestabiity == 2) {
				GunOneBars [1].GetComponent("EnergyBar").SendMessage("stability", 80);
			} else if (gunonestabiity == 3) {
				GunOneBars [1].GetComponent("EnergyBar").SendMessage("stability", 100);
			}
			if (gunonezoom == 0) {
				GunOneBars [2].GetComponent("EnergyBar").SendMessage("zoom", 30);

			} else if (gunonezoom == 1) {
				GunOneBars [2].GetComponent("EnergyBar").SendMessage("zoom", 50);

			} else if (gunonezoom == 2) {
				GunOneBars [2].GetComponent("EnergyBar").SendMessage("zoom", 75);

			} else if (gunonezoom == 3) {
				GunOneBars [2].GetComponent("EnergyBar").SendMessage("zoom", 100);

			}
			if (gunonebullets == 0) {
				GunOneBars [3].GetComponent("EnergyBar").SendMessage("bullets", 50);

			} else if (gunonebullets == 1) {
				GunOneBars [3].GetComponent("EnergyBar").SendMessage("bullets", 75);

			} else if (gunonebullets == 2) {
				GunOneBars [3].GetComponent("EnergyBar").SendMessage("bullets", 90);

			} else if (gunonebullets == 3) {
				GunOneBars [3].GetComponent("EnergyBar").SendMessage("bullets", 100);

			}

		
	

		
		} else if (gun [2].activeSelf) {
			purchaseTextLabel.text = "Buy gun";
			purchasetext.enabled = false;
			otherGunsText.enabled = true;
			otherGunsText.text = "9000";
			gun [2].SetActive (false);
			gun [1].SetActive (true);
			GunOneBars [0].GetComponent("EnergyBar").SendMessage("power", 85);
			GunOneBars [1].GetComponent("EnergyBar").SendMessage("stability", 70);
			GunOneBars [2].GetComponent("EnergyBar").SendMessage("zoom", 78);
			GunOneBars [3].GetComponent("EnergyBar").SendMessage("bullets", 90);

		}
	}
	/// <summary>
	/// Swaps the home canvas for the settings canvas and hides textfx, which is only shown
	/// alongside the home canvas.
	/// </summary>
	public void setting()
	{
        sounds[1].Play();
        canvases[0].enabled = false;
            textfx.SetActive(false);
        canvases[2].enabled=true;

	}
     /// <summary>
     /// Returns from settings to the home canvas and shows textfx again.
     /// </summary>
     public void settingback()
	{
        sounds[1].Play();
        canvases[2].enabled = false;
            textfx.SetActive(true);
        canvases[0].enabled = true;


	}
	
	/// <summary>
	/// Opens the level grid and turns on swipe paging; this does the same as play.
	/// </summary>
	public void startgame()
	{
        sounds[1].Play();
        canvases[0].enabled = false;
            textfx.SetActive(false);
        canvases[3].enabled = true;
		swipe = true;
	}
	/// <summary>
	/// Returns from the level grid to the home canvas. swipe is left true, but paging a hidden grid
	/// has no visible effect.
	/// </summary>
	public void Levelselection()
	{
        sounds[1].Play();
        canvases[3].enabled = false;
        canvases[0].enabled = true;
            textfx.SetActive(true);
	}
	/// <summary>
	/// Flips the sound effects switch using the label text as the current state, saves 1 for off or
	/// 0 for on, and sets all three effect sources to match. The click at the start plays at the
	/// old volume.
	/// </summary>
	public void soundonoff ()
	{
        sounds[1].Play();
        if (SoundMusic [1].text == "on") {
			SoundMusic [1].text = "off";
			sounds [1].volume = 0;
			sounds [2].volume = 0;
			sounds [3].volume = 0;
			PlayerPrefs.SetInt ("sound", 1);

		} else {
			SoundMusic [1].text = "on";
			PlayerPrefs.SetInt ("sound", 0);
			sounds [1].volume = 1;
			sounds [2].volume = 1;
			sounds [3].volume = 1;
		}
	}
	/// <summary>
	/// Flips only sounds[0] and the "music" preference, using the same label-as-state and
	/// 0-means-on scheme as soundonoff.
	/// </summary>
	public void musiconoff()
	{
        sounds[1].Play();
        if (SoundMusic [0].text == "on") {
			SoundMusic [0].text = "off";
			PlayerPrefs.SetInt ("music", 1);

			sounds [0].volume = 0;
		} else {
			SoundMusic [0].text = "on";
			PlayerPrefs.SetInt ("music", 0);
			sounds [0].volume = 1;
		}
	}
	/// <summary>
	/// Selects the power stat. It highlights its label, gives its select button the selected sprite
	/// that purchasebutton looks for, shows its selection image and shows the next power price.
	/// </summary>
	public void powerbutton()
	{
        sounds[1].Play();
        ShopBarsText [0].color = new Color (255f, 120f/255f,0/255f,255f/255f);
		ShopBarsText [1].color = Color.white;
		ShopBarsText [2].color = Color.white;
		ShopBarsText [3].color = Color.white;

		// Exactly one select button holds buybuttonsSprite[0] after any stat button is pressed,
		// which keeps purchasebutton's first-match search unambiguous.
		selectbuttons [0].image.sprite = buybuttonsSprite [0];
		selectbuttons [1].image.sprite = buybuttonsSprite [1];
		selectbuttons [2].image.sprite = buybuttonsSprite [1];
		selectbuttons [3].image.sprite = buybuttonsSprite [1];
		BarsSelectionImage [0].enabled = true;
		BarsSelectionImage [1].enabled = false;
		BarsSelectionImage [2].enabled = false;
		BarsSelectionImage [3].enabled = false;
		if (gunonepower == 0) {
			purchasetext.text = "1000";

		} else if (gunonepower == 1) {
			purchasetext.text = "1200";

		} else if (gunonepower == 2) {
			purchasetext.text = "1500";

		} else if (gunonepower == 3) {
			purchasetext.text = "1800";

		}
	}
	/// <summary>
	/// Selects stability and shows its next price from the same 1000/1200/1500/1800 ladder as
	/// power.
	/// </summary>
	public void Stabilitybutton()
	{
        sounds[1].Play();
        ShopBarsText [1].color = new Color (255f, 120f/255f,0/255f,255f/255f);
		ShopBarsText [0].color = Color.white;
		ShopBarsText [2].color = Color.white;
		ShopBarsText [3].color = Color.white;

		selectbuttons [0].image.sprite = buybuttonsSprite [1];
		selectbuttons [1].image.sprite = buybuttonsSprite [0];
		selectbuttons [2].image.sprite = buybuttonsSprite [1];
		selectbuttons [3].image.sprite = buybuttonsSprite [1];
		BarsSelectionImage [1].enabled = true;
		BarsSelectionImage [0].enabled = false;
		BarsSelectionImage [2].enabled = false;
		BarsSelectionImage [3].enabled = false;
		if (gunonestabiity == 0) {
			purchasetext.text = "1000";

		} else if (gunonestabiity == 1) {
			purchasetext.text = "1200";

		} else if (gunonestabiity == 2) {
			purchasetext.text = "1500";

		} else if (gunonestabiity == 3) {
			purchasetext.text = "1800";

		}
	}
	/// <summary>
	/// Selects zoom; its price ladder is 1100/1300/1500/1800 to match the zoom branch of
	/// purchasebutton.
	/// </summary>
	public void Zoombutton()
	{
        sounds[1].Play();
        ShopBarsText [2].color = new Color (255f, 120f/255f,0/255f,255f/255f);
		ShopBarsText [1].color = Color.white;
		ShopBarsText [0].color = Color.white;
		ShopBarsText [3].color = Color.white;
		selectbuttons [0].image.sprite = buybuttonsSprite [1];
		selectbuttons [1].image.sprite = buybuttonsSprite [1];
		selectbuttons [2].image.sprite = buybuttonsSprite [0];
		selectbuttons [3].image.sprite = buybuttonsSprite [1];
		BarsSelectionImage [2].enabled = true;
		BarsSelectionImage [1].enabled = false;
		BarsSelectionImage [0].enabled = false;
		BarsSelectionImage [3].enabled = false;
		if (gunonezoom == 0) {
			purchasetext.text = "1100";

		} else if (gunonezoom == 1) {
			purchasetext.text = "1300";

		} else if (gunonezoom == 2) {
			purchasetext.text = "1500";

		} else if (gunonezoom == 3) {
			purchasetext.text = "1800";

		}
	}
	/// <summary>
	/// Selects bullets; its price ladder is 1200/1300/1400/1500 to match the bullets branch of
	/// purchasebutton.
	/// </summary>
	public void Bulletsbutton()
	{
        sounds[1].Play();

		ShopBarsText [3].color = new Color (255f, 120f/255f,0/255f,255f/255f);
		ShopBarsText [1].color = Color.white;
		ShopBarsText [2].color = Color.white;
		ShopBarsText [0].color = Color.white;

		selectbuttons [0].image.sprite = buybuttonsSprite [1];
		selectbuttons [1].image.sprite = buybuttonsSprite [1];
		selectbuttons [2].image.sprite = buybuttonsSprite [1];
		selectbuttons [3].image.sprite = buybuttonsSprite [0];
		BarsSelectionImage [3].enabled = true;
		BarsSelectionImage [1].enabled = false;
		BarsSelectionImage [2].enabled = false;
		BarsSelectionImage [0].enabled = false;
		if (gunonebullets == 0) {
			purchasetext.text = "1200";

		} else if (gunonebullets == 1) {
			purchasetext.text = "1300";

		} else if (gunonebullets == 2) {
			purchasetext.text = "1400";

		} else if (gunonebullets == 3) {
			purchasetext.text = "1500";

		}
	}

	/// <summary>
	/// Same effect as startgame: shows the level grid, hides the home canvas and textfx, and
	/// enables swipe paging.
	/// </summary>
	public void play()
	{
        sounds[1].Play();
            textfx.SetActive(false);
		canvases [3].enabled = true;
		canvases [0].enabled = false;
		swipe = true;
	}
	/// <summary>
	/// Hides every canvas and stops the music before sending LoadNextLevel to the object tagged
	/// load. It also sets shopuicontroller.animalselect to true first, so the flag is set before
	/// that message runs.
	/// </summary>
	public void Levelselectionback()
	{
        for (int i = 0; i < canvases.Length; i++) {
            canvases [i].enabled = false;
        }
				sounds [0].Stop ();
				shopuicontroller.animalselect = true;
				GameObject.FindGameObjectWithTag ("load").SendMessage ("LoadNextLevel");
		
	}
	
	/// <summary>
	/// Pages the level grid forward, 0 to 1 to 2 and back to 0; Update calls it on a rightward
	/// swipe. If no page is active, nothing changes.
	/// </summary>
	public void levelselectionnext()
	{

        sounds[1].Play();
		if (LevelselectionArea [0].activeSelf) {
			LevelselectionArea [1].SetActive (true);
			LevelselectionArea [0].SetActive (false);
		} else if (LevelselectionArea [1].activeSelf) {
			LevelselectionArea [2].SetActive (true);
			LevelselectionArea [1].SetActive (false);
		} else if (LevelselectionArea [2].activeSelf) {
			LevelselectionArea [0].SetActive (true);
			LevelselectionArea [2].SetActive (false);
		}
	}
	/// <summary>
	/// Pages the level grid backward, 0 to 2 to 1 and back to 0; Update calls it on a leftward
	/// swipe.
	/// </summary>
	public void levelselectionback()
	{
        sounds[1].Play();
		if (LevelselectionArea [0].activeSelf) {
			LevelselectionArea [2].SetActive (true);
			LevelselectionArea [0].SetActive (false);
		} else if (LevelselectionArea [1].activeSelf) {
			LevelselectionArea [0].SetActive (true);
			LevelselectionArea [1].SetActive (false);
		} else if (LevelselectionArea [2].activeSelf) {
			LevelselectionArea [1].SetActive (true);
			LevelselectionArea [2].SetActive (false);
		}
	}

	
	/// <summary>
	/// Hides the briefing, plays the click and stops the music, then sends LoadNextLevel to the
	/// object tagged load2. The level index saved by a level method is already in PlayerPrefs by
	/// then.
	/// </summary>
	public void Startlevelbutton()
	{
		canvases [4].enabled=false;
        sounds[1].Play();
		sounds [0].Stop ();
		GameObject.FindGameObjectWithTag ("load2").SendMessage ("LoadNextLevel");
	}
	/// <summary>
	/// Closes the briefing back to the level grid, hides the bear and re-enables swipe paging.
	/// </summary>
	public void levelstartback()
	{
        sounds[1].Play();
        canvases[4].enabled = false;
        canvases[3].enabled = true;
        bear.SetActive(false);
		swipe = true;
	}

	/// <summary>
	/// Each levelN method follows this pattern. It disables swiping, plays the click and pick
	/// sounds, saves N-1 as "currentlevel" (here 0), fills in the task and reward text, swaps the
	/// level grid for the briefing and shows the bear.
	/// </summary>
	public void level1()
	{
		swipe = false;
        sounds[1].Play();
		sounds [2].Play ();
		PlayerPrefs.SetInt ("currentlevel", 0);
		TaskDefinerText.text = "kill one Fox";
		DefinerRewardText.text = "100";
		canvases [3].enabled = false;
		canvases [4].enabled = true;
        bear.SetActive(true);

    }
	/// <summary>
	/// Saves "currentlevel" 1 with a reward label of 200.
	/// </summary>
	public void level2()
	{
		swipe = false;
        sounds[1].Play();
		sounds [2].Play ();
		PlayerPrefs.SetInt ("currentlevel", 1);
		TaskDefinerText.text = "Kill two Fox";
		DefinerRewardText.text = "200";
		canvases [3].enabled = false;
		canvases [4].enabled = true;
        bear.SetActive(true);

    }
	/// <summary>
	/// Saves "currentlevel" 2 with a reward label of 220.
	/// </summary>
	public void level3()
	{	
		swipe = false;
        sounds[1].Play();
		sounds [2].Play ();
		PlayerPrefs.SetInt ("currentlevel", 2);
		TaskDefinerText.text = "Kill a Fox with a headshot";
		DefinerRewardText.text = "220";
		canvases [3].enabled = false;
		canvases [4].enabled = true;
        bear.SetActive(true);

    }
	
	/// <summary>
	/// Loads the scene at build index 0 without changing any canvas or sound state here.
	/// </summary>
	public void mainback()
	{
		Application.LoadLevel (0);
	}
	/// <summary>
	/// Saves "currentlevel" 3 with a reward label of 300.
	/// </summary>
	public void level4()
	{	
		swipe = false;
        sounds[1].Play();
		sounds [2].Play ();
		PlayerPrefs.SetInt ("currentlevel", 3);
		TaskDefinerText.text = "kill two Fox with one of the them from head shot";
		DefinerRewardText.text = "300";
		canvases [3].enabled = false;
		canvases [4].enabled = true;
        bear.SetActive(true);

    }	
	/// <summary>
	/// Saves "currentlevel" 4 with a reward label of 350.
	/// </summary>
	public void level5()
	{	
		swipe = false;
        sounds[1].Play();
		sounds [2].Play ();
		PlayerPrefs.SetInt ("currentlevel", 4);
		TaskDefinerText.text = "Kill two Fox with atleast one with a leg shot";
		DefinerRewardText.text = "350";
		canvases [3].enabled = false;
		canvases [4].enabled = true;
        bear.SetActive(true);

    }	
	/// <summary>
	/// Saves "currentlevel" 5 with a reward label of 360.
	/// </summary>
	public void level6()
	{	
		swipe = false;
        sounds[1].Play();
		sounds [2].Play ();
		PlayerPrefs.SetInt ("currentlevel", 5);
		TaskDefinerText.text = "Kill two Fox one with head and other with leg shot";
		DefinerRewardText.text = "360";
		canvases [3].enabled = false;
		canvases [4].enabled = true;
        bear.SetActive(true);

    }
	/// <summary>
	/// Saves "currentlevel" 6 with a reward label of 370.
	/// </summary>
	public void level7()
	{	
		swipe = false;
        sounds[1].Play();
		sounds [2].Play ();
		PlayerPrefs.SetInt ("currentlevel", 6);
		TaskDefinerText.text = "Kill two Fox with body shots";
		DefinerRewardText.text = "370";
		canvases [3].enabled = false;
		canvases [4].enabled = true;
        bear.SetActive(true);

    }
	/// <summary>
	/// Saves "currentlevel" 7; it swaps the canvases before setting the texts, which ends in the
	/// same state as the other level methods.
	/// </summary>
	public void level8()
	{	
		swipe = false;
        sounds[1].Play();
		sounds [2].Play ();
		PlayerPrefs.SetInt ("currentlevel", 7);
		canvases [3].enabled = false;
		canvases [4].enabled = true;
		TaskDefinerText.text = "Kill two Fox, one with leg other with a body shot";
		DefinerRewardText.text = "380";
        bear.SetActive(true);

    }
	/// <summary>
	/// Saves "currentlevel" 8 with a reward label of 390, the last slot the unlock loop in Start
	/// covers.
	/// </summary>
	public void level9()
	{	
		swipe = false;
        sounds[1].Play();
		sounds [2].Play ();
		PlayerPrefs.SetInt ("currentlevel", 8);
		TaskDefinerText.text = "Kill two Fox one with head and other with leg shot";
		DefinerRewardText.text = "390";
		canvases [3].enabled = false;
		canvases [4].enabled = true;
        bear.SetActive(true);

    }

    void bearanimation()
    {

    }
	/// <summary>
	/// Reads only the first touch each frame while swipe is true. A swipe is judged once, on
	/// TouchPhase.Ended, from the start position saved on Began.
	/// </summary>
	void Update(){
		if (swipe==true) {

			if (Input.touchCount > 0)
			{
				
				Touch touch = Input.touches[0];

				switch (touch.phase)
				{
				case TouchPhase.Began:
					
					startPos = touch.position;
					break;
					
				case TouchPhase.Ended:
					
					// Distance along y alone, so a diagonal swipe can pass both the vertical and
					// the horizontal test; the vertical result triggers nothing.
					float swipeDistVertical = (new Vector3(0, touch.position.y, 0) - new Vector3(0, startPos.y, 0)).magnitude;
					if (swipeDistVertical > minSwipeDistY)
					{
						float swipeValue = Mathf.Sign(touch.position.y - startPos.y);
						if (swipeValue > 0)
						{
							//Up Swipe
						}
						else if (swipeValue < 0)
						{ //Down Swipe
						}
					}
					
					// Distance along x alone, compared with minSwipeDistX. For example, with a
					// minimum of 100, a touch from x = 200 to x = 350 gives 150, so it pages.
					float swipeDistHorizontal = (new Vector3(touch.position.x, 0, 0) - new Vector3(startPos.x, 0, 0)).magnitude;
					if (swipeDistHorizontal > minSwipeDistX)
					{
						// Mathf.Sign gives +1 for a rightward swipe, which calls
						// levelselectionnext, and -1 for a leftward one, which calls
						// levelselectionback. A zero difference cannot reach here while
						// minSwipeDistX is zero or more.
						float swipeValue = Mathf.Sign(touch.position.x - startPos.x);
						if (swipeValue > 0)
						{
							levelselectionnext ();
						}
						else if (swipeValue < 0)
						{
							levelselectionback ();
						}
					}
					
					break;
				}
			}
		}
		
	}
}
