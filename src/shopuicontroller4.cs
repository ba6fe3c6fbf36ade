/*
 * Runs a menu scene whose canvases at indices 0 to 4 act as main menu, gun shop, settings, level
 * grid and level briefing; each button handler shows one canvas and hides the one it leaves. Start
 * reads saved PlayerPrefs values (music and sound toggles, four upgrade levels for the first gun,
 * unlocked level count, cash) to set volumes, lock level buttons, pick the level page and fill the
 * price and cash labels. The shop handlers share the upgrade fields and the cached cash t, which
 * purchasebutton updates together with PlayerPrefs. The level handlers store a chosen level index
 * that Startlevelbutton hands over by messaging an object tagged "load2". Update turns horizontal
 * swipes into page changes only while the swipe flag is set.
 */
using UnityEngine;
using UnityEngine.UI;


public class shopuicontroller4 : MonoBehaviour {


	public float minSwipeDistY;
	/// <summary>
	/// Shown together with the briefing canvas by every level handler, and hidden in Start and
	/// levelstartback.
	/// </summary>
	public GameObject bear;


	/// <summary>
	/// Toggled in step with canvas 0: active only while that canvas is showing.
	/// </summary>
	public GameObject textfx;

	/// <summary>
	/// Four stat labels in the order power, stability, zoom, bullets; the selected one gets the
	/// highlight colour and the rest are set to white.
	/// </summary>
	public Text[] ShopBarsText;
	/// <summary>
	/// Minimum horizontal travel, in screen pixels, between touch Began and Ended for Update to
	/// treat the touch as a page swipe.
	/// </summary>
	public float minSwipeDistX;
	/// <summary>
	/// Touch position saved at TouchPhase.Began and compared at TouchPhase.Ended.
	/// </summary>
	Vector2 startPos;

	/// <summary>
	/// Index 0 marks the selected stat button and index 1 the unselected ones; purchasebutton
	/// compares button sprites against index 0, so the sprite itself is the record of which stat is
	/// selected.
	/// </summary>
	public Sprite[] buybuttonsSprite;

	/// <summary>
	/// Stat buttons in the same order as ShopBarsText; the stat handlers keep exactly one of them
	/// on sprite 0.
	/// </summary>
	public Button[] selectbuttons;
	public Canvas[] canvases;
	/// <summary>
	/// Index 0 labels music and index 1 labels sound; the "on"/"off" text is also the state that
	/// musiconoff and soundonoff read to decide which way to toggle.
	/// </summary>
	public Text[] SoundMusic;



	/// <summary>
	/// Gun models shown in the shop; the next and previous handlers swap which one is active, and
	/// only gun[0] can be upgraded by purchasebutton.
	/// </summary>
	public GameObject[] gun;

	public Text TaskDefinerText, DefinerRewardText;
	/// <summary>
	/// Four bar objects in stat order, each holding a component named "EnergyBar"; values reach it
	/// through SendMessage calls to methods named power, stability, zoom and bullets.
	/// </summary>
	public GameObject[] GunOneBars;
	/// <summary>
	/// Highlight images in stat order; the stat handlers enable only the one for the selected stat.
	/// </summary>
	public Image[] BarsSelectionImage;


	/// <summary>
	/// purchasetext shows the next upgrade price for gun[0] and otherGunsText shows the price of
	/// the other guns; the gun switch handlers enable only one of the two at a time.
	/// </summary>
	public Text purchasetext,purchaseTextLabel,otherGunsText;

	/// <summary>
	/// Every label that shows the cash total; all are refreshed from t together.
	/// </summary>
	public Text[] totalCash;
	/// <summary>
	/// Three pages of level buttons, with one active at a time; Start picks the page and the arrows
	/// or swipes cycle through them.
	/// </summary>
	public GameObject[] LevelselectionArea;
	/// <summary>
	/// Level buttons indexed 0 to 8; child 1 of each is the marker that Start shows on locked
	/// buttons.
	/// </summary>
	public GameObject[] UnlockLevels;

	/// <summary>
	/// Cached copy of the saved "totalcash" value; purchasebutton checks prices against it and
	/// reloads it from PlayerPrefs after every purchase.
	/// </summary>
	int t;

	/// <summary>
	/// Upgrade levels 0 to 3 for gun[0], mirrored in PlayerPrefs keys of the same spelling;
	/// purchasebutton has no branch for level 3, so a stat at 3 can't be bought again.
	/// </summary>
	int gunonepower,gunonezoom,gunonestabiity,gunonebullets;

	/// <summary>
	/// Filled by GetComponents, so the indices follow the order of the AudioSources on this object:
	/// 0 follows the music toggle, 1 to 3 follow the sound toggle, 1 plays on button presses, 2
	/// when a level is chosen and 3 when a purchase is refused.
	/// </summary>
	AudioSource[] sounds;

	/// <summary>
	/// True only while the level grid should accept swipes; set by startgame, play, levelstartback
	/// and Start (when the levelopen flag is set), and cleared by every level handler.
	/// </summary>
	bool swipe;

	/// <summary>
	/// Rotation of the "gun"-tagged object at Start; the gun switch handlers restore it so each
	/// switch begins from that same rotation.
	/// </summary>
	Quaternion gunposition;

	void Start () {
		bear.SetActive (false);


		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// FindGameObjectWithTag returns null when nothing carries the tag, so an object tagged
		// "gun" must exist in the scene when Start runs or the transform access throws.
		gunposition = GameObject.FindGameObjectWithTag ("gun").transform.rotation;
		// Puts time scale back to 1 so animations and timed effects in this scene run at normal
		// speed whatever value was set before.
		Time.timeScale = 1;
		sounds = GetComponents<AudioSource>();

		// Both branches show the level grid; only the flagged branch also enables swiping, so
		// otherwise swipes stay ignored until startgame or play runs.
		if (shopuicontroller.levelopen) {
			canvases [1].enabled = false;
			canvases [2].enabled = false;
			canvases [4].enabled = false;
			canvases [0].enabled = false;
			textfx.SetActive(false);
			canvases [3].enabled = true;
			swipe=true;
		}
		else {
			canvases [1].enabled = false;
			canvases [2].enabled = false;
			canvases [4].enabled = false;
			canvases [0].enabled = false;

			textfx.SetActive(false);
			canvases [3].enabled = true;
		}



		// Power is the default selected stat, matching the power highlight image and the power
		// price label set further down.
		ShopBarsText [0].color = new Color (255, 0.470f, 0, 1);


		// Hides every gun model; Shop later shows gun[0].
		for (int i = 0; i < gun.Length; i++) {
			gun[i].SetActive(false);
		}



		// PlayerPrefs.GetInt returns 0 for a missing key, so on first run music is on; a stored 1
		// means off.
		if (PlayerPrefs.GetInt ("music") == 0) {
			SoundMusic [0].text = "on";
			sounds [0].volume = 1;

		} else {
			SoundMusic [0].text = "off";
			sounds [0].volume = 0;


		}
		
		// Same convention for sound, which covers sources 1 to 3.
		if (PlayerPrefs.GetInt ("sound") == 0) {

			SoundMusic [1].text = "on";
			sounds[1].volume = 1;
			sounds[2].volume = 1;
			sounds[3].volume = 1;
		} else {

			SoundMusic [1].text = "off";
			sounds[1].volume = 0;
			sounds[2].volume = 0;
			sounds[3].volume = 0;

		}




		// Missing keys read as 0, the base upgrade level.
		gunonepower = PlayerPrefs.GetInt ("gunonepower");
		gunonezoom = PlayerPrefs.GetInt ("gunonezoom");
		gunonestabiity = PlayerPrefs.GetInt ("gunonestabiity");
		gunonebullets = PlayerPrefs.GetInt ("gunonebullets");


		BarsSelectionImage [2].enabled = false;
		BarsSelectionImage [1].enabled = false;
		BarsSelectionImage [0].enabled = true;
		BarsSelectionImage [3].enabled = false;


		Debug.Log (PlayerPrefs.GetInt ("level4"));
		// Number of unlocked levels. The loop locks buttons from index 8 down to that number, so a
		// saved 3 locks indices 8 to 3 and leaves 0, 1 and 2 usable; a saved 0 locks all nine.
		int currentnumofLevel = PlayerPrefs.GetInt ("level4");
		for(int i = 8; i>currentnumofLevel-1; i--) {
			UnlockLevels[i].GetComponent<Button>().interactable = false;
			UnlockLevels[i].transform.GetChild (1).gameObject.SetActive(true);

		}


		// Chooses the opening page from the unlocked count: 0 to 3 gives page 0, 4 to 6 page 1,
		// and 7 or more page 2; for example, a saved 5 opens page 1.
		if (currentnumofLevel <= 3) {
			LevelselectionArea [0].SetActive (true);
			LevelselectionArea [1].SetActive (false);
			LevelselectionArea [2].SetActive (false);
				}
		else if (currentnumofLevel <= 6) {
			LevelselectionArea [1].SetActive (true);
			LevelselectionArea [0].SetActive (false);
			LevelselectionArea [2].SetActive (false);
		}

		else {
			LevelselectionArea [2].SetActive (true);
			LevelselectionArea [1].SetActive (false);
			LevelselectionArea [0].SetActive (false);
		}


		// Caches the cash total and writes the same value to every cash label.
		t = PlayerPrefs.GetInt ("totalcash");
		for (int i=0; i<totalCash.Length; i++) {
			totalCash [i].text = t.ToString ();
		}



		// Price of the next power step; the same table (1000, 1200, 1500, 1800) is used by
		// powerbutton and matches the thresholds in purchasebutton.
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
	/// Buys one upgrade step for the stat whose select button shows sprite 0, checking power,
	/// stability, zoom and bullets in that order, and only while gun[0] is displayed. A successful
	/// step saves the new level, updates the field and price label, subtracts the price from the
	/// saved cash, pushes the new bar value, reloads t and refreshes every cash label. A failed
	/// check sets the "on" flag on the Animator of the "cash"-tagged object and plays sound 3. For
	/// example, with power at 0 and t at 1000, 1000 &gt; 999 passes, cash drops to 0, power becomes
	/// 1 and the label shows 1200; with t at 999 it is refused.
	/// </summary>
	public void purchasebutton()
	{
		if (gun [0].activeSelf) {
			// Sprite references are compared, so the stat handlers must assign the same
			// buybuttonsSprite entries for this match to work.
			if (selectbuttons [0].image.sprite == buybuttonsSprite [0]) {
				if (gunonepower == 0) {
					// t > 999 means at least 1000, the price shown for this step; each later
					// threshold is one below its price in the same way.
					if (t > 999) {
						PlayerPrefs.SetInt ("gunonepower", 1);
						gunonepower=1;
						purchasetext.text = "1200";
						// Deducts from the stored total rather than from t, then t is reloaded
						// from it so the cache and the labels match what was saved.
						PlayerPrefs.SetInt ("totalcash", PlayerPrefs.GetInt ("totalcash") - 1000);
						// The bar values after each power step (70, 85, 100) match the table Shop
						// uses, so the bar looks the same when the shop is reopened.
						GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 70);

						t = PlayerPrefs.GetInt ("totalcash");
						for (int i = 0; i < totalCash.Length; ++i) {
							totalCash [i].text = t.ToString ();
						}
					} else {
						// Only sets the flag to true; nothing in this class sets it back.
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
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
						for (int i=0; i<totalCash.Length; i++) {
							totalCash [i].text = t.ToString ();
						}
					} else {

						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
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
						for (int i=0; i<totalCash.Length; i++) {
							totalCash [i].text = t.ToString ();
						}
					} else {
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
						sounds [3].Play ();
					}
				}	
			} else if (selectbuttons [1].image.sprite == buybuttonsSprite [0]) {
				// Stability steps cost 1000, 1200 and 1500, and move the bar from 40 to 60, 80 and
				// 100.
				if (gunonestabiity == 0) {

					if (t > 999) {
						PlayerPrefs.SetInt ("gunonestabiity", 1);
						gunonestabiity=1;
						purchasetext.text = "1200";
						PlayerPrefs.SetInt ("totalcash", PlayerPrefs.GetInt ("totalcash") - 1000);
						GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 60);

						t = PlayerPrefs.GetInt ("totalcash");
						for (int i=0; i<totalCash.Length; i++) {
							totalCash [i].text = t.ToString ();
						}
					} else {
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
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
						for (int i=0; i<totalCash.Length; i++) {
							totalCash [i].text = t.ToString ();
						}
					} else {
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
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
						for (int i=0; i<totalCash.Length; i++) {
							totalCash [i].text = t.ToString ();
						}
					} else {
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
						sounds [3].Play ();
					}
				}
			} else if (selectbuttons [2].image.sprite == buybuttonsSprite [0]) {
				// Zoom steps cost 1100, 1300 and 1500, and move the bar from 30 to 50, 75 and 100.
				if (gunonezoom == 0) {
					if (t > 1099) {

						PlayerPrefs.SetInt ("gunonezoom", 1);
						gunonezoom=1;
						purchasetext.text = "1300";
						PlayerPrefs.SetInt ("totalcash", PlayerPrefs.GetInt ("totalcash") - 1100);
						GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 50);

						t = PlayerPrefs.GetInt ("totalcash");
						for (int i=0; i<totalCash.Length; i++) {
							totalCash [i].text = t.ToString ();
						}
					} else {
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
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
						for (int i=0; i<totalCash.Length; i++) {
							totalCash [i].text = t.ToString ();
						}
					} else {
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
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
						for (int i=0; i<totalCash.Length; i++) {
							totalCash [i].text = t.ToString ();
						}
					} else {
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
						sounds [3].Play ();
					}
				}
			} else if (selectbuttons [3].image.sprite == buybuttonsSprite [0]) {
				// Bullet steps cost 1200, 1300 and 1400, and move the bar from 50 to 75, 90 and
				// 100.
				if (gunonebullets == 0) {
					if (t > 1199) {

						PlayerPrefs.SetInt ("gunonebullets", 1);
						gunonebullets=1;
						purchasetext.text = "1300";
						PlayerPrefs.SetInt ("totalcash", PlayerPrefs.GetInt ("totalcash") - 1200);
						GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 75);
						t = PlayerPrefs.GetInt ("totalcash");
						for (int i=0; i<totalCash.Length; i++) {
							totalCash [i].text = t.ToString ();
						}
					} else {
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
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
						for (int i=0; i<totalCash.Length; i++) {
							totalCash [i].text = t.ToString ();
						}
					} else {
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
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
						for (int i=0; i<totalCash.Length; i++) {
							totalCash [i].text = t.ToString ();
						}
					} else {
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
						sounds [3].Play ();
					}
				}

			}
		} else {
			// Reached when a gun other than gun[0] is displayed; it gives the same refusal
			// feedback as too little cash.
			GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
			sounds [3].Play ();
		}
	}

	/// <summary>
	/// Opens the shop canvas on gun[0] and rebuilds the four bars from the saved upgrade levels,
	/// because shopback leaves them at 1.
	/// </summary>
	public void Shop()
	{
		sounds [1].Play ();
		canvases [0].enabled = false;
		textfx.SetActive(false);
		canvases [1].enabled = true;
		gun [0].SetActive (true);
		purchaseTextLabel.text = "Purchase";
		purchasetext.enabled = true;
		otherGunsText.enabled = false;

		// Always true here, since gun[0] was activated just above; the levels map to bars as power
		// 60/70/85/100, stability 40/60/80/100, zoom 30/50/75/100 and bullets 50/75/90/100.
		if (gun [0].activeSelf) {
			if (gunonepower == 0) {
				GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 60);
			} else if (gunonepower == 1) {
				GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 70);
			} else if (gunonepower == 2) {
				GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 85);
			} else if (gunonepower == 3) {
				GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 100);
			}

			if (gunonestabiity == 0) {
				GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 40);
			} else if (gunonestabiity == 1) {
				GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 60);
			} else if (gunonestabiity == 2) {
				GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 80);
			} else if (gunonestabiity == 3) {
				GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 100);
			}

			if (gunonezoom == 0) {
				GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 30);
			} else if (gunonezoom == 1) {
				GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 50);
			} else if (gunonezoom == 2) {
				GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 75);
			} else if (gunonezoom == 3) {
				GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 100);
			}
		

		
			if (gunonebullets == 0) {
				GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 50);
			} else if (gunonebullets == 1) {
				GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 75);
			} else if (gunonebullets == 2) {
				GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 90);
			} else if (gunonebullets == 3) {
				GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 100);
			}
		
		}



	}

	/// <summary>
	/// Leaves the shop for the main menu, sets every bar to 1 and hides all guns, so the next Shop
	/// call starts from a clean state.
	/// </summary>
	public void shopback()
	{
		sounds [1].Play ();
		canvases [1].enabled = false;
		canvases [0].enabled = true;
		textfx.SetActive (true);
		GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 1);
		GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 1);
		GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 1);
		GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 1);


		for (int i = 0; i < gun.Length; i++) {
			gun[i].SetActive(false);
		}
		
		
	}

	/// <summary>
	/// Cycles forward gun[0] to gun[1] to gun[2] and back to gun[0], after restoring the saved
	/// rotation. The other two guns get fixed bar values and a fixed price (9000 and 9999), while
	/// returning to gun[0] rebuilds its bars from the saved levels with the same table as Shop. If
	/// no gun is active, only the rotation reset and the click sound happen.
	/// </summary>
	public void nextgunbutton()
	{
		GameObject.FindGameObjectWithTag ("gun").transform.rotation = gunposition;
		sounds [1].Play ();
		if (gun [0].activeSelf) {
			gun [0].SetActive (false);
			gun [1].SetActive (true);

			purchaseTextLabel.text = "Buy gun";
			purchasetext.enabled = false;
			otherGunsText.enabled = true;
			otherGunsText.text = "9000";

			GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 85);
			GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 70);
			GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 78);
			GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 90);
			
		} else if (gun [1].activeSelf) {
			gun [1].SetActive (false);
			gun [2].SetActive (true);
			
			purchaseTextLabel.text = "Buy gun";
			purchasetext.enabled = false;
			otherGunsText.enabled = true;
			otherGunsText.text = "9999";
			GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 95);
			GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 85);
			GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 90);
			GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 99);
		} else if (gun [2].activeSelf) {
			gun [2].SetActive (false);
			gun [0].SetActive (true);
			purchaseTextLabel.text = "Purchase";
			purchasetext.enabled = true;
			otherGunsText.enabled = false;
			
			if (gunonepower == 0) {
				GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 60);
			} else if (gunonepower == 1) {
				GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 70);
			} else if (gunonepower == 2) {
				GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 85);
			} else if (gunonepower == 3) {
				GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 100);
			}
			
			if (gunonestabiity == 0) {
				GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 40);
			} else if (gunonestabiity == 1) {
				GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 60);
			} else if (gunonestabiity == 2) {
				GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 80);
			} else if (gunonestabiity == 3) {
				GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 100);
			}
			
			if (gunonezoom == 0) {
				GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 30);
			} else if (gunonezoom == 1) {
				GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 50);
			} else if (gunonezoom == 2) {
				GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 75);
			} else if (gunonezoom == 3) {
				GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 100);
			}
			
			
			
			if (gunonebullets == 0) {
				GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 50);
			} else if (gunonebullets == 1) {
				GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 75);
			} else if (gunonebullets == 2) {
				GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 90);
			} else if (gunonebullets == 3) {
				GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 100);
			}
		}

	}

	/// <summary>
	/// The reverse cycle, gun[0] to gun[2] to gun[1] to gun[0], with the same fixed values for the
	/// other guns and the same rebuild for gun[0].
	/// </summary>
	public void previousgunbutton()
	{
		GameObject.FindGameObjectWithTag ("gun").transform.rotation = gunposition;
		sounds [1].Play ();
		if (gun [0].activeSelf) {
			purchaseTextLabel.text = "Buy gun";
			purchasetext.enabled = false;
			otherGunsText.enabled = true;
			otherGunsText.text = "9999";

			gun [0].SetActive (false);
			gun [2].SetActive (true);
			
			GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 95);
			GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 85);
			GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 90);
			GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 99);

		} else if (gun [1].activeSelf) {
			gun [1].SetActive (false);
			gun [0].SetActive (true);
			purchaseTextLabel.text = "purchase";
			purchasetext.enabled = true;
			otherGunsText.enabled = false;
			
			if (gunonepower == 0) {
				GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 60);
			} else if (gunonepower == 1) {
				GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 70);
			} else if (gunonepower == 2) {
				GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 85);
			} else if (gunonepower == 3) {
				GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 100);
			}
			
			if (gunonestabiity == 0) {
				GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 40);
			} else if (gunonestabiity == 1) {
				GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 60);
			} else if (gunonestabiity == 2) {
				GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 80);
			} else if (gunonestabiity == 3) {
				GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 100);
			}
			
			if (gunonezoom == 0) {
				GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 30);
			} else if (gunonezoom == 1) {
				GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 50);
			} else if (gunonezoom == 2) {
				GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 75);
			} else if (gunonezoom == 3) {
				GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 100);
			}
			
			
			
			if (gunonebullets == 0) {
				GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 50);
			} else if (gunonebullets == 1) {
				GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 75);
			} else if (gunonebullets == 2) {
				GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 90);
			} else if (gunonebullets == 3) {
				GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 100);
			}
			
		} else if (gun [2].activeSelf) {
			purchaseTextLabel.text = "Buy gun";
			purchasetext.enabled = false;
			otherGunsText.enabled = true;
			otherGunsText.text = "9000";

			gun [2].SetActive (false);
			gun [1].SetActive (true);

			GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 85);
			GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 70);
			GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 78);
			GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 90);
		}
	}

	/// <summary>
	/// Switches from the main menu to the settings canvas.
	/// </summary>
	public void setting()
	{
		sounds [1].Play ();
		canvases [0].enabled = false;
		textfx.SetActive(false);
		canvases [2].enabled = true;
	}

	/// <summary>
	/// Returns from settings to the main menu, showing textfx again.
	/// </summary>
	public void settingback()
	{
		sounds [1].Play ();
		canvases [2].enabled = false;
		textfx.SetActive(true);
		canvases [0].enabled = true;
	}

	/// <summary>
	/// Moves from the main menu to the level grid and enables swiping; play has the same effect.
	/// </summary>
	public void startgame()
	{
		sounds [1].Play ();
		canvases [0].enabled = false;
		textfx.SetActive(false);
		canvases [3].enabled = true;
		swipe=true;

	}

	/// <summary>
	/// Returns from the level grid to the main menu; swipe stays set, so swipes still change level
	/// pages while the menu is showing.
	/// </summary>
	public void Levelselection()
	{
		sounds [1].Play ();
		canvases [3].enabled = false;
		canvases [0].enabled = true;
		textfx.SetActive (true);

	}


	/// <summary>
	/// Uses the label text as the current state: "on" turns sources 1 to 3 silent and saves 1 under
	/// "sound", and anything else turns them back to full volume and saves 0, the same convention
	/// Start reads.
	/// </summary>
	public void soundonoff()
	{
		sounds [1].Play ();
		if (SoundMusic [1].text == "on") {
			SoundMusic [1].text = "off";
			sounds[1].volume = 0;
			sounds[2].volume = 0;
			sounds[3].volume = 0;

			PlayerPrefs.SetInt ("sound", 1);
			
			
		} else {
			SoundMusic [1].text = "on";
			PlayerPrefs.SetInt ("sound", 0);

			sounds[1].volume = 1;
			sounds[2].volume = 1;
			sounds[3].volume = 1;
			
		}

	}

	/// <summary>
	/// Same toggle for music, driving only source 0 and the "music" key.
	/// </summary>
	public void musiconoff()
	{
		sounds [1].Play ();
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
	/// Selects power: highlights its label and image, and puts sprite 0 on button 0, which is what
	/// purchasebutton checks, then shows the price of the next power step.
	/// </summary>
	public void powerbutton()
	{
		sounds [1].Play ();
		ShopBarsText [0].color = new Color (255, 0.470f, 0, 1);
		ShopBarsText [1].color = Color.white;
		ShopBarsText [2].color = Color.white;
		ShopBarsText [3].color = Color.white;
		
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
	/// Selects stability; its prices match the thresholds in purchasebutton (1000, 1200, 1500).
	/// </summary>
	public void Stabilitybutton()
	{
		sounds [1].Play ();
		ShopBarsText [1].color = new Color (255, 0.470f, 0, 1);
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
	/// Selects zoom, whose step prices are 1100, 1300 and 1500.
	/// </summary>
	public void Zoombutton()
	{
		sounds [1].Play ();
		ShopBarsText [2].color = new Color (255, 0.470f, 0, 1);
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
	/// Selects bullets, whose step prices are 1200, 1300 and 1400.
	/// </summary>
	public void Bulletsbutton()
	{
		sounds [1].Play ();
		ShopBarsText [3].color = new Color (255, 0.470f, 0, 1);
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

	public void play()
	{
		sounds [1].Play ();
		textfx.SetActive(false);
		canvases[3].enabled=true;
		canvases [0].enabled = false;
		swipe=true;
	}

	/// <summary>
	/// Hides every canvas, stops the music, sets the static animalselect flag on shopuicontroller
	/// and asks the "load"-tagged object to run LoadNextLevel.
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
	/// Moves one page forward (0 to 1 to 2 to 0); the else-if chain stops after one move even
	/// though it activates the next page first, so a single call never advances two pages.
	/// </summary>
	public void levelselectionnext()
	{
		sounds [1].Play ();
		if (LevelselectionArea [0].activeSelf) {
			LevelselectionArea [1].SetActive (true);
			LevelselectionArea [0].SetActive (false);
		}
		
		else if (LevelselectionArea [1].activeSelf) {
			LevelselectionArea [2].SetActive (true);
			LevelselectionArea [1].SetActive (false);
		}

		else if (LevelselectionArea [2].activeSelf) {
			LevelselectionArea [0].SetActive (true);
			LevelselectionArea [2].SetActive (false);
		}
	}

	/// <summary>
	/// Moves one page back (0 to 2, 1 to 0, 2 to 1), also one step per call.
	/// </summary>
	public void levelselectionback()
	{
		sounds [1].Play ();
		if (LevelselectionArea [0].activeSelf) {
			LevelselectionArea [0].SetActive (false);
			LevelselectionArea [2].SetActive (true);

		}
		else if (LevelselectionArea [1].activeSelf) {
			LevelselectionArea [0].SetActive (true);
			LevelselectionArea [1].SetActive (false);
		}
		else if (LevelselectionArea [2].activeSelf) {
			LevelselectionArea [1].SetActive (true);
			LevelselectionArea [2].SetActive (false);
		}
	}

	/// <summary>
	/// Starts the level whose index a level handler saved under "currentlevel"; SendMessage by
	/// default reports an error if the "load2" object has no LoadNextLevel receiver.
	/// </summary>
	public void Startlevelbutton()
	{
		canvases[4].enabled = false;
		sounds [1].Play ();
		sounds [0].Stop ();
		GameObject.FindGameObjectWithTag ("load2").SendMessage ("LoadNextLevel");
	}

	/// <summary>
	/// Closes the briefing and returns to the grid, hiding the bear and allowing swipes again.
	/// </summary>
	public void levelstartback()
	{
		sounds [1].Play ();
		canvases [4].enabled = false;
		canvases [3].enabled = true;
		bear.SetActive (false);
		swipe = true;
	}


	/// <summary>
	/// Each level handler turns off swiping so touches on the briefing don't change pages, saves
	/// the zero-based index under "currentlevel" (level1 saves 0, level9 saves 8), fills the task
	/// and reward labels, swaps the grid for the briefing canvas and shows the bear.
	/// </summary>
	public void level1()
	{
		swipe = false;

		sounds [1].Play ();
		sounds [2].Play ();
		PlayerPrefs.SetInt ("currentlevel", 0);
		TaskDefinerText.text = "kill one Zebra";
		DefinerRewardText.text = "100";
		canvases[3].enabled = false;
		canvases[4].enabled = true;
		bear.SetActive (true);

	}

	public void level2()
	{
		swipe = false;

		sounds [1].Play ();
		sounds [2].Play ();
		PlayerPrefs.SetInt ("currentlevel", 1);
		TaskDefinerText.text = "Kill two Zebra";
		DefinerRewardText.text = "200";
		canvases[3].enabled = false;
		canvases[4].enabled = true;
		bear.SetActive (true);

	}

	public void level3()
	{
		swipe = false;

		sounds [1].Play ();
		sounds [2].Play ();
		PlayerPrefs.SetInt ("currentlevel", 2);
		TaskDefinerText.text = "Kill a Zebra with a headshot";
		DefinerRewardText.text = "220";
		canvases[3].enabled = false;
		canvases[4].enabled = true;
		bear.SetActive (true);

	}

	/// <summary>
	/// Loads the scene at build index 0.
	/// </summary>
	public void mainback()
	{
		Application.LoadLevel (0);
	}

	public void level4()
	{
		swipe = false;
		sounds [1].Play ();
		sounds [2].Play ();
		PlayerPrefs.SetInt ("currentlevel", 3);
		TaskDefinerText.text = "kill two Zebra with one of the them from head shot";
		DefinerRewardText.text = "300";
		canvases[3].enabled = false;
		canvases[4].enabled = true;
		bear.SetActive (true);

	}

	public void level5()
	{
		swipe = false;

		sounds [1].Play ();
		sounds [2].Play ();
		PlayerPrefs.SetInt ("currentlevel", 4);
		TaskDefinerText.text = "Kill two Zebra with atleast one with a leg shot";
		DefinerRewardText.text = "350";
		canvases[3].enabled = false;
		canvases[4].enabled = true;
		bear.SetActive (true);

	}

	public void level6()
	{
		swipe = false;

		sounds [1].Play ();
		sounds [2].Play ();
		PlayerPrefs.SetInt ("currentlevel", 5);
		TaskDefinerText.text = "Kill two Zebra one with head and other with leg shot";
		DefinerRewardText.text = "360";
		canvases[3].enabled = false;
		canvases[4].enabled = true;
		bear.SetActive (true);

	}

	public void level7()
	{
		swipe = false;

		sounds [1].Play ();
		sounds [2].Play ();
		PlayerPrefs.SetInt ("currentlevel", 6);
		TaskDefinerText.text = "Kill two Zebra with body shots";
		DefinerRewardText.text = "370";
		canvases[3].enabled = false;
		canvases[4].enabled = true;
		bear.SetActive (true);

	}

	public void level8()
	{
		swipe = false;

		sounds [1].Play ();
		sounds [2].Play ();
		PlayerPrefs.SetInt ("currentlevel", 7);
		canvases[3].enabled = false;
		canvases[4].enabled = true;
		TaskDefinerText.text = "Kill two Zebra, one with leg other with a body shot";
		DefinerRewardText.text = "380";
		bear.SetActive (true);
	}

	public void level9()
	{
		swipe = false;

		sounds [1].Play ();
		sounds [2].Play ();
		PlayerPrefs.SetInt ("currentlevel", 8);
		TaskDefinerText.text = "Kill two Zebra one with head and other with leg shot";
		DefinerRewardText.text = "390";
		canvases[3].enabled = false;
		canvases[4].enabled = true;
		bear.SetActive (true);

	}

	void bearanimation()
	{

	}


	// Update is called once per frame
	void Update () {

		// Only the first touch is read, and only while swipe is set.
		if(swipe&&Input.touchCount > 0){
			
			Touch touch = Input.touches[0];
			
			switch(touch.phase) {
			
				
			case TouchPhase.Began: 
				
				// Stores where the touch began, for the distance check when it ends.
				startPos=touch.position;
				
				break;
				
				
			case TouchPhase.Ended:
				
				// Only the x difference counts, since both vectors have y and z set to 0; for
				// example, a start x of 100 and an end x of 40 give 60, so vertical movement never
				// triggers a page change.
				float swipeDistHorizontal = (new Vector3(touch.position.x, 0, 0) - new Vector3(startPos.x, 0, 0)).magnitude;
				
				if (swipeDistHorizontal > minSwipeDistX) {
					
					// Mathf.Sign gives 1 or -1; in the example above, -60 gives -1, so
					// levelselectionback runs and the page moves back one.
					float swipeValue = Mathf.Sign(touch.position.x - startPos.x);
					
					if (swipeValue > 0)//right swipe
						levelselectionnext();
					else if (swipeValue < 0)//left swipe
						levelselectionback();
				}
				
				break;
				
			}
		}
	
	
	}
}
