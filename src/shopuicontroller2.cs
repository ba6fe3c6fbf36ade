/*
 * Runs the menus of one scene. It switches between five canvases, sells upgrade levels for the
 * first of three guns, toggles music and sound, and lets the player pick one of nine levels. Start
 * reads the saved cash, upgrade levels, audio choices and count of open levels from PlayerPrefs,
 * then builds the screens from them. The button handlers keep the cached fields and PlayerPrefs in
 * step. Stat bars are set through string SendMessage calls to an EnergyBar component, using fixed
 * per-level value tables. Update reads horizontal swipes to page through the level lists, but only
 * while the swipe flag is on.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every array must be filled in the Inspector at the sizes the code indexes: canvases 5; gun 3;
/// GunOneBars, ShopBarsText, selectbuttons and BarsSelectionImage 4; SoundMusic 2;
/// LevelselectionArea 3; UnlockLevels 9; buybuttonsSprite 2. The same GameObject also needs at
/// least four AudioSource components.
/// </summary>
public class shopuicontroller2 : MonoBehaviour
{
public float minSwipeDistY;
	public GameObject bear;
	public GameObject textfx;
	/// <summary>
	/// Minimum horizontal travel, in screen pixels, between the start and end of a touch before
	/// Update counts it as a swipe.
	/// </summary>
	public float minSwipeDistX;
	/// <summary>
	/// Tab labels in the order power, stability, zoom, bullets. The selected tab gets the highlight
	/// colour and the others are set to white.
	/// </summary>
	public Text[] ShopBarsText;
	private Vector2 startPos;
	/// <summary>
	/// Sprite 0 marks the selected stat tab and sprite 1 marks the others. purchasebutton compares
	/// button sprites against sprite 0 to find which stat to upgrade, so this sprite also acts as
	/// selection state.
	/// </summary>
	public Sprite[] buybuttonsSprite;
	/// <summary>
	/// One button per stat, in the same order as ShopBarsText. Only its image sprite is read or
	/// written here.
	/// </summary>
	public Button[] selectbuttons;
	/// <summary>
	/// Canvas 0 is shown by the back buttons, 1 by Shop, 2 by setting, 3 holds the level pages and
	/// 4 the level brief opened by level1 to level9.
	/// </summary>
	public Canvas[] canvases;
	/// <summary>
	/// Index 0 shows the music state and index 1 the sound state as "on" or "off". The toggle
	/// methods read this text back as the current state, so it must hold exactly one of those two
	/// words.
	/// </summary>
	public Text[] SoundMusic;
	public GameObject[] gun;
	public Text TaskDefinerText;
	public Text DefinerRewardText;
	/// <summary>
	/// Four stat bars in the order power, stability, zoom, bullets. Each carries a component
	/// reached by the name "EnergyBar" and is driven through SendMessage with a method name and an
	/// int.
	/// </summary>
	public GameObject[] GunOneBars;
	public Image[] BarsSelectionImage;
	public Text purchasetext;
	public Text purchaseTextLabel;
	public Text otherGunsText;
	/// <summary>
	/// Every label that shows the cash balance. Each one is rewritten whenever t is reloaded.
	/// </summary>
	public Text[] totalCash;
	/// <summary>
	/// Three pages of level buttons. Start activates one page, and the paging methods find the
	/// current page by checking which one is active.
	/// </summary>
	public GameObject[] LevelselectionArea;
	/// <summary>
	/// Nine level buttons. Each needs a Button component and at least two children, because child 1
	/// is switched on as the lock overlay.
	/// </summary>
	public GameObject[] UnlockLevels;
	private int t;                               //t = total cash
	/// <summary>
	/// Cached upgrade levels of the first gun, from 0 to 3, loaded from the PlayerPrefs keys of the
	/// same names (a missing key reads as 0). Every successful purchase updates both the field and
	/// the key.
	/// </summary>
	private int gunonepower;
	private int gunonezoom;
	private int gunonestabiity;
	private int gunonebullets;
	/// <summary>
	/// AudioSources on this GameObject, in GetComponents order. Source 0 is tied to the music
	/// setting, 1 plays on button presses, 2 plays when a level is picked and 3 plays when a
	/// purchase is refused.
	/// </summary>
	private AudioSource[] sounds;
	/// <summary>
	/// When true, Update turns horizontal swipes into level-page changes. It is set whenever the
	/// level pages are shown and cleared while a level brief is open.
	/// </summary>
	private bool swipe;
	/// <summary>
	/// Rotation of the object tagged "gun" at scene start. The gun switch buttons restore it so
	/// each newly shown gun starts from the same pose.
	/// </summary>
	private Quaternion gunposition;
	
	// Use this for initialization
	void Start ()
	
	{
		// The bear object stays hidden until a level button opens the brief canvas.
		bear.SetActive (false);
		// Keeps the device screen from dimming while the menus are open.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		
		// This runs before the loop below deactivates the gun objects. FindGameObjectWithTag
		// returns only active objects, so the tagged object must be active at this point.
		gunposition = GameObject.FindGameObjectWithTag ("gun").transform.rotation;
		
	
		// Time.timeScale is global and survives scene loads, so it is reset to normal speed here.
		Time.timeScale = 1;
		sounds=GetComponents<AudioSource>();
		// Both branches hide canvases 0, 1, 2 and 4 and show the level pages on canvas 3. Only the
		// levelopen branch also turns swiping on.
		if(shopuicontroller.levelopen==true){
			canvases[1].enabled=false;
			canvases[2].enabled=false;
			canvases[4].enabled=false;
			canvases[0].enabled=false;
			textfx.SetActive(false);
			canvases[3].enabled=true;
			swipe=true;
			
		}else{
			canvases[1].enabled=false;
			canvases[2].enabled=false;
			canvases[4].enabled=false;
			canvases[0].enabled=false;
			textfx.SetActive (false);
			canvases[3].enabled=true;
			
		}
		
		// Marks power as the selected tab on entry, matching BarsSelectionImage 0 below and the
		// power price set at the end of Start.
		ShopBarsText [0].color = new Color (255, 0.47f, 0, 1);
		
		// Guns stay hidden until Shop shows gun 0.
		for (int i= 0; i < gun.Length; i++) {
			gun [i].SetActive (false);
		}
		
		// A stored 0, or a missing key, means music on. A stored 1 means off, and off is done by
		// volume rather than by stopping the source.
		if(PlayerPrefs.GetInt("music")==0){
			SoundMusic[0].text="on";
			sounds[0].volume=1;
		}else{
			SoundMusic[0].text="off";
			sounds[0].volume=0;
		}
		
		// The sound setting covers sources 1 to 3 together: clicks, the level-pick sound and the
		// refusal sound.
		if(PlayerPrefs.GetInt("sound")==0){
			SoundMusic[1].text="on";
			sounds[1].volume=1;
			sounds[2].volume=1;
			sounds[3].volume=1;
			
		}else{
			SoundMusic[1].text="off";
			sounds[1].volume=0;
			sounds[2].volume=0;
			sounds[3].volume=0;
		}
		
		
	
		
	gunonepower = PlayerPrefs.GetInt ("gunonepower");
	gunonezoom = PlayerPrefs.GetInt ("gunonezoom");
	gunonestabiity = PlayerPrefs.GetInt ("gunonestabiity");
	gunonebullets = PlayerPrefs.GetInt ("gunonebullets");
		
		
		
		BarsSelectionImage [2].enabled = false;
		BarsSelectionImage [1].enabled = false;
		BarsSelectionImage [0].enabled = true;
		BarsSelectionImage [3].enabled = false;
		
		
		// The "level2" key holds how many levels are open. A missing key reads as 0, which locks
		// all nine levels in the loop below.
		Debug.Log (PlayerPrefs.GetInt ("level2"));
		int currentnumofLevel=PlayerPrefs.GetInt("level2");
		
		
		// Locks every level button from index 8 down to index currentnumofLevel. For example,
		// currentnumofLevel = 3 locks indices 3 to 8 and leaves the first three levels playable.
		// currentnumofLevel = 0 locks all nine. UnlockLevels needs at least nine entries, each
		// with a Button and a second child used as the lock overlay.
		for(int i=8;i>currentnumofLevel-1;i--)
		{
			UnlockLevels[i].GetComponent<Button>().interactable=false;
			UnlockLevels[i].transform.GetChild(1).gameObject.SetActive(true);
			
		}
		
		// The starting page follows the newest open level, three levels per page: currentnumofLevel
		// 0 to 3 shows page 0, 4 to 6 shows page 1, and anything higher shows page 2.
		if(currentnumofLevel<=3)
		{
			LevelselectionArea[0].SetActive(true);
			LevelselectionArea[1].SetActive(false);
			LevelselectionArea[2].SetActive(false);
		}
		else if(currentnumofLevel<=6)
			
		{
			LevelselectionArea[1].SetActive(true);
			LevelselectionArea[0].SetActive(false);
			LevelselectionArea[2].SetActive(false);
		}
		else
		{
			LevelselectionArea[2].SetActive(true);
			LevelselectionArea[1].SetActive(false);
			LevelselectionArea[0].SetActive(false);
			
		}
		
	// t caches the saved cash. purchasebutton checks prices against t but subtracts from the
	// stored value, then reloads t.
	t=PlayerPrefs.GetInt("totalcash");
	
	for(int i=0;i<totalCash.Length;i++)
	{
		totalCash[i].text=t.ToString();
	}
	
		// Price label for the next power upgrade, from the table 1000, 1200, 1500, 1800 by level.
		// purchasebutton has no branch for level 3, so at that level a click changes nothing.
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
	/// Buys the next level of whichever stat tab is selected, found through the sprite test. On
	/// success it stores the new level, updates the price label, subtracts the price from stored
	/// cash, moves the bar and refreshes every cash label. Example: t = 1500 with power at 0 passes
	/// 1500 &gt; 999, so power becomes 1, the label shows 1200, cash becomes 500 and the bar goes
	/// to 70.
	/// </summary>
	public void purchasebutton(){
		
		
		// Only gun 0 has upgrades. When gun 1 or 2 is shown, the outer else gives the refusal
		// feedback.
		if (gun [0].activeSelf) {
			// Exactly one select button carries sprite 0 after any tab method runs. The first
			// match in the order power, stability, zoom, bullets wins.
			if (selectbuttons[0].image.sprite == buybuttonsSprite [0]) {
				if (gunonepower == 0) {
					
					// t > 999 is the integer form of "at least 1000". Every threshold below is the
					// price minus one.
					if (t > 999) {
						
						PlayerPrefs.SetInt ("gunonepower", 1);
						gunonepower=1;
						purchasetext.text = "1200";
						// The upgrade level is saved before the cash is subtracted. The
						// subtraction reads the stored value, not t.
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1000);
						// 70 matches the level 1 entry of the power table used by Shop, so the bar
						// looks the same when the shop is reopened.
						GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 70);
						t=PlayerPrefs.GetInt("totalcash");
						for(int i=0;i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					} else {
						
						// Refusal feedback sets the Animator bool "on" on the object tagged "cash"
						// and plays source 3. Nothing here sets the bool back to false.
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
						
						sounds[3].Play();
					}
					
				} else if (gunonepower == 1) {
					
					if (t > 1199) {
						
						PlayerPrefs.SetInt ("gunonepower", 2);
						gunonepower=2;
						purchasetext.text = "1500";
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1200);
						GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 85);
						t=PlayerPrefs.GetInt("totalcash");
						
						for(int i=0;i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					} else {
						
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
						
						sounds[3].Play();
					}
					
				} else if (gunonepower == 2) {
					
					if (t > 1499) {
						
						PlayerPrefs.SetInt ("gunonepower", 3);
						gunonepower=3;
						purchasetext.text = "1800";
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1500);
						GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 100);
						
						t=PlayerPrefs.GetInt("totalcash");
						
						for(int i=0;i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					} else {
						
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
						
						sounds[3].Play();
					}
				}
				
				
				
				
			} else if (selectbuttons[1].image.sprite == buybuttonsSprite [0]) {
				// Stability uses the same prices as power (1000, 1200, 1500) and moves its bar to
				// 60, 80 and 100.
				if (gunonestabiity == 0) {
					
					if (t > 999) {
						
						PlayerPrefs.SetInt ("gunonestabiity", 1);
						gunonestabiity=1;
						purchasetext.text = "1200";
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1000);
						GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 60);
						t=PlayerPrefs.GetInt("totalcash");
						
						for(int i=0;i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					} else {
						
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
						
						sounds[3].Play();
					}
					
				} else if (gunonestabiity == 1) {
					
					if (t > 1199) {
						
						PlayerPrefs.SetInt ("gunonestabiity", 2);
						gunonestabiity=2;
						purchasetext.text = "1500";
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1200);
						GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 80);
						t=PlayerPrefs.GetInt("totalcash");
						
						for(int i=0;i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					} else {
						
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
						
						sounds[3].Play();
					}
					
				} else if (gunonestabiity == 2) {
					
					if (t > 1499) {
						
						PlayerPrefs.SetInt ("gunonestabiity", 3);
						gunonestabiity=3;
						purchasetext.text = "1800";
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1500);
						GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 100);
						t=PlayerPrefs.GetInt("totalcash");
						for(int i=0;i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					} else {
						
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
						
						sounds[3].Play();
					}
				}
				
				
			} else if (selectbuttons[2].image.sprite == buybuttonsSprite [0]) {
				// Zoom prices are 1100, 1300 and 1500, with bar values 50, 75 and 100.
				if (gunonezoom == 0) {
					
					if (t > 1099) {
						
						PlayerPrefs.SetInt ("gunonezoom", 1);
						gunonezoom=1;
						purchasetext.text = "1300";
						
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1100);
						GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 50);
						t=PlayerPrefs.GetInt("totalcash");
						for(int i=0;i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					} else {
						
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
						
						sounds[3].Play();
					}
					
				} else if (gunonezoom == 1) {
					
					if (t > 1299) {

						
						PlayerPrefs.SetInt ("gunonezoom", 2);
						gunonezoom=2;
						purchasetext.text = "1500";
						
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1300);
						GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 75);
						t=PlayerPrefs.GetInt("totalcash");
						
						for(int i=0;i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					} else {
						
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
						
						sounds[3].Play();
					}
					
				} else if (gunonezoom == 2) {
					
					if (t > 1499) {
						
						
												
						PlayerPrefs.SetInt ("gunonezoom", 3);
						gunonezoom=3;
						purchasetext.text = "1800";
						
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1500);
						GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 100);
						t=PlayerPrefs.GetInt("totalcash");
						
						for(int i=0;i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
						
					} else {
						
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
						
						sounds[3].Play();
					}
				}
				
				
			} else if (selectbuttons[3].image.sprite == buybuttonsSprite [0]) {
				// Bullet prices are 1200, 1300 and 1400, with bar values 75, 90 and 100.
				if (gunonebullets == 0) {
					
					if (t > 1199) {
					
												
						PlayerPrefs.SetInt ("gunonebullets", 1);
						gunonebullets=1;
						purchasetext.text = "1300";
						
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1200);
						GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 75);
						t=PlayerPrefs.GetInt("totalcash");
						
						for(int i=0;i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					} else {
						
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
						
						sounds[3].Play();
					}
					
				} else if (gunonebullets == 1) {
					
					if (t > 1299) {
						
						
						
						PlayerPrefs.SetInt ("gunonebullets", 2);
						gunonebullets=2;
						purchasetext.text = "1400";
						
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1300);
						GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 90);
						t=PlayerPrefs.GetInt("totalcash");
						
						for(int i=0;i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					} else {
						
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
						
						sounds[3].Play();
					}
					
				} else if (gunonebullets == 2) {
					
					if (t > 1399) {
						
						
						
						PlayerPrefs.SetInt ("gunonebullets", 3);
						gunonebullets=3;
						purchasetext.text = "1500";
						
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1400);
						GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 100);
						t=PlayerPrefs.GetInt("totalcash");
						
						for(int i=0;i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					} else {
						
						GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
						
						sounds[3].Play();
					}
				}
				
				
			}
		} else {
			
			// Reached when gun 1 or 2 is shown. It gives the same feedback as a purchase that
			// lacks cash.
			GameObject.FindGameObjectWithTag ("cash").GetComponent<Animator> ().SetBool ("on", true);
			
			sounds[3].Play();
		}
	}
	
	/// <summary>
	/// Opens the shop canvas on gun 0 with its purchase label and sets the bars from the saved
	/// upgrade levels.
	/// </summary>
	public void Shop()
	{
		sounds[1].Play ();
		canvases [0].enabled = false;
		textfx.SetActive (false);
		canvases [1].enabled = true;
		gun[0].SetActive(true);
		purchaseTextLabel.text = "Purchase";
		purchasetext.enabled = true;
		otherGunsText.enabled = false;
		
		// gun[0] was just activated, so this block runs on every call. Power levels 0 to 3 map to
		// 60, 70, 85, 100; stability to 40, 60, 80, 100; zoom to 30, 50, 75, 100; bullets to 50,
		// 75, 90, 100.
		if (gun[0].activeSelf) {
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
	/// Returns to canvas 0, drops every bar to 1 and hides all guns. The next Shop call sets the
	/// bars and gun 0 again.
	/// </summary>
	public void shopback()
	{
		sounds[1].Play ();
		canvases [1].enabled = false;
		canvases [0].enabled = true;
		textfx.SetActive (true);
		GunOneBars [0].GetComponent ("EnergyBar").SendMessage ("power", 1);
		GunOneBars [1].GetComponent ("EnergyBar").SendMessage ("stability", 1);
		GunOneBars [2].GetComponent ("EnergyBar").SendMessage ("zoom", 1);
		GunOneBars [3].GetComponent ("EnergyBar").SendMessage ("bullets", 1);
		for (int i = 0; i < gun.Length; i++) {
			gun [i].SetActive (false);
		}
		
	}
	/// <summary>
	/// Steps the shown gun forward through 0, 1, 2 and back to 0. Guns 1 and 2 show fixed bars and
	/// a gun price instead of the upgrade price. Gun 0 gets its bars back from the saved upgrade
	/// levels. If no gun is active, only the rotation reset and the click happen.
	/// </summary>
	public void nextgunbutton(){
		// Resets the tagged gun to the rotation captured in Start, so a turned model does not
		// carry its pose over.
		GameObject.FindGameObjectWithTag ("gun").transform.rotation = gunposition;
		
		sounds[1].Play ();
		if (gun [0].activeSelf) {
			gun [0].SetActive (false);
			gun [1].SetActive (true);
			purchaseTextLabel.text = "Buy gun";
			purchasetext.enabled = false;
			otherGunsText.enabled = true;
			// Gun 1 shows a fixed price of 9000 and fixed bars of 85, 70, 78 and 90.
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
			// Gun 2 shows a fixed price of 9999 and fixed bars of 95, 85, 90 and 99.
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
	/// The reverse of nextgunbutton: 0 goes to 2, 2 goes to 1 and 1 goes to 0, with the same labels
	/// and bar values for each gun.
	/// </summary>
	public void previousgunbutton(){
		GameObject.FindGameObjectWithTag ("gun").transform.rotation = gunposition;
		
		sounds[1].Play ();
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
	/// Swaps the main canvas and text effect for the settings canvas. settingback undoes this.
	/// </summary>
	public void setting()
	{
		sounds[1].Play ();
		canvases [0].enabled = false;
		textfx.SetActive (false);
		canvases [2].enabled = true;
	}
	public void settingback()
	{
		sounds[1].Play ();
		canvases [2].enabled = false;
		textfx.SetActive (true);
		canvases [0].enabled = true;
	}
	
	
	/// <summary>
	/// Shows the level pages and turns on swipe paging.
	/// </summary>
	public void startgame()
	{
		sounds[1].Play ();
		canvases [0].enabled = false;
		textfx.SetActive (false);
		canvases [3].enabled = true;
	
		swipe=true;
		
	}
	
	/// <summary>
	/// Leaves the level pages for canvas 0. The swipe flag keeps its current value.
	/// </summary>
	public void Levelselection()
	{sounds[1].Play ();
		canvases [3].enabled = false;
		canvases [0].enabled = true;
		textfx.SetActive (true);
		
		
	}
	/// <summary>
	/// Takes the current state from the label text, not from PlayerPrefs. A stored 1 means off and
	/// 0 means on, which matches what Start reads.
	/// </summary>
	public void soundonoff()
	{
		sounds[1].Play ();
		
		if(SoundMusic[1].text=="on")
		{
			SoundMusic[1].text="off";
			sounds[1].volume=0;
			sounds[2].volume=0;
			sounds[3].volume=0;
			PlayerPrefs.SetInt ("sound", 1);
			
		}else{
			SoundMusic[1].text="on";
			PlayerPrefs.SetInt ("sound", 0);
			sounds[1].volume=1;
			sounds[2].volume=1;
			sounds[3].volume=1;
		}
		
		
	}
	/// <summary>
	/// Same scheme as soundonoff, for source 0 and the "music" key.
	/// </summary>
	public void musiconoff()
	{
		
		sounds[1].Play ();
		
		
		if(SoundMusic[0].text=="on")
		{
			SoundMusic[0].text="off";
			PlayerPrefs.SetInt ("music", 1);
			sounds[0].volume=0;
			
		}else{
			SoundMusic[0].text="on";
			PlayerPrefs.SetInt ("music", 0);
			sounds[0].volume=1;
		}
		
		
		
	}
	/// <summary>
	/// Selects the power tab: highlights its label, gives its select button sprite 0 (which
	/// purchasebutton reads) and shows its selection image. It then shows the next power price.
	/// </summary>
	public void powerbutton(){
		sounds[1].Play ();
		ShopBarsText [0].color = new Color (255, 0.47f, 0, 1);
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
	/// Selects the stability tab. Its prices follow the same 1000, 1200, 1500, 1800 table as power.
	/// </summary>
	public void Stabilitybutton(){
		sounds[1].Play ();
		ShopBarsText [1].color = new Color (255, 0.47f, 0, 1);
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
	/// Selects the zoom tab. Its price table is 1100, 1300, 1500, 1800.
	/// </summary>
	public void Zoombutton(){
		sounds[1].Play ();
		ShopBarsText [2].color = new Color (255, 0.47f, 0, 1);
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
	/// Selects the bullets tab. Its price table is 1200, 1300, 1400, 1500.
	/// </summary>
	public void Bulletsbutton(){
		sounds[1].Play ();
		ShopBarsText [3].color = new Color (255, 0.47f, 0, 1);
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
	/// Same effect as startgame: the level pages are shown with swiping on.
	/// </summary>
	public void play(){
		
		sounds[1].Play ();
		textfx.SetActive(false);
		canvases[3].enabled=true;
		canvases[0].enabled=false;
		swipe=true;
		
	}
	
	
	/// <summary>
	/// Hides every canvas and stops the music before leaving. It sets the static animalselect flag
	/// on shopuicontroller, then asks the object tagged "load" to run LoadNextLevel.
	/// </summary>
	public void Levelselectionback(){
		for(int i=0;i<canvases.Length;i++){
			canvases[i].enabled=false;
		}
		sounds[0].Stop();
		
		shopuicontroller.animalselect=true;
		GameObject.FindGameObjectWithTag ("load").SendMessage ("LoadNextLevel");
		
		
	}
	
	/// <summary>
	/// Cycles the level pages forward, 0 to 1 to 2 and back to 0. Update calls this on a rightward
	/// swipe.
	/// </summary>
	public void levelselectionnext(){
		sounds[1].Play ();
		if (LevelselectionArea[0].activeSelf) {
			LevelselectionArea[1].SetActive(true);
			LevelselectionArea[0].SetActive(false);
			
		} else if (LevelselectionArea[1].activeSelf) {
			LevelselectionArea[2].SetActive(true);
			LevelselectionArea[1].SetActive(false);
			
		} else if (LevelselectionArea[2].activeSelf) {
			LevelselectionArea[0].SetActive(true);
			LevelselectionArea[2].SetActive(false);
			
		}
	}
	/// <summary>
	/// Cycles the level pages backward, 0 to 2 to 1 to 0. Update calls this on a leftward swipe.
	/// </summary>
	public void levelselectionback(){
		sounds[1].Play ();
		
		if (LevelselectionArea[0].activeSelf) {
			LevelselectionArea[2].SetActive(true);
			LevelselectionArea[0].SetActive(false);
			
		}else if (LevelselectionArea[1].activeSelf) {
			LevelselectionArea[0].SetActive(true);
			LevelselectionArea[1].SetActive(false);
			
		}else if (LevelselectionArea[2].activeSelf) {
			LevelselectionArea[1].SetActive(true);
			LevelselectionArea[2].SetActive(false);
			
		}
		
	}
	/// <summary>
	/// Hides the brief, stops the music and asks the object tagged "load2" to run LoadNextLevel.
	/// The chosen level index was already stored under "currentlevel".
	/// </summary>
	public void Startlevelbutton(){
		canvases [4].enabled = false;
		sounds[1].Play ();
		
		sounds[0].Stop();
		GameObject.FindGameObjectWithTag ("load2").SendMessage ("LoadNextLevel");
	}
	/// <summary>
	/// Closes the brief and returns to the level pages. It hides the bear and turns swiping back
	/// on.
	/// </summary>
	public void levelstartback(){
		sounds[1].Play ();
		canvases [4].enabled = false;
		canvases [3].enabled = true;
		bear.SetActive (false);
		
		swipe = true;
	}
	
	
	/// <summary>
	/// Every levelN method follows this pattern. It turns swiping off so touches do not page the
	/// hidden level list, and stores the zero-based index N - 1 under "currentlevel". It then fills
	/// the task and reward texts and swaps canvas 3 for the brief canvas 4 with the bear shown.
	/// </summary>
	public void level1(){
		swipe=false;
		sounds[1].Play ();
		sounds[2].Play();
		PlayerPrefs.SetInt ("currentlevel",0);
		TaskDefinerText.text="kill one deer";
		DefinerRewardText.text="100";
		canvases [3].enabled=false;
		canvases [4].enabled=true;
		bear.SetActive (true);
	}
	/// <summary>
	/// Stores index 1; reward 200.
	/// </summary>
	public void level2(){
		
		swipe=false;
		sounds[1].Play ();
		sounds[2].Play();
		PlayerPrefs.SetInt ("currentlevel",1);
		TaskDefinerText.text="Kill two deer";
		DefinerRewardText.text="200";
		canvases [3].enabled=false;
		canvases [4].enabled=true;
		bear.SetActive (true);
		
		
	}
	/// <summary>
	/// Stores index 2; reward 220.
	/// </summary>
	public void level3(){
		
		swipe=false;
		sounds[1].Play ();
		sounds[2].Play();
		PlayerPrefs.SetInt ("currentlevel",2);
		
		TaskDefinerText.text="Kill a deer with a headshot";
		DefinerRewardText.text="220";
		canvases [3].enabled=false;
		canvases [4].enabled=true;
		bear.SetActive (true);
		
	}
	/// <summary>
	/// Loads the scene at build index 0.
	/// </summary>
	public void mainback()
	{
		
		
		Application.LoadLevel (0);
	}
	
	/// <summary>
	/// Stores index 3; reward 300.
	/// </summary>
	public void level4(){
		swipe=false;
		sounds[1].Play ();
		sounds[2].Play();
		PlayerPrefs.SetInt ("currentlevel",3);
		TaskDefinerText.text="kill two deer with one of the them from head shot";
		DefinerRewardText.text="300";
		canvases [3].enabled=false;
		canvases [4].enabled=true;
		bear.SetActive (true);
		
	}
	
	/// <summary>
	/// Stores index 4; reward 350.
	/// </summary>
	public void level5(){
		swipe=false;
		sounds[1].Play ();
		sounds[2].Play();
		PlayerPrefs.SetInt ("currentlevel",4);
		TaskDefinerText.text="Kill two deer with atleast one with a leg shot";
		DefinerRewardText.text="350";
		canvases [3].enabled=false;
		canvases [4].enabled=true;
		bear.SetActive (true);
		
	}
	/// <summary>
	/// Stores index 5; reward 360.
	/// </summary>
	public void level6(){
		swipe=false;
		sounds[1].Play ();
		sounds[2].Play();
		PlayerPrefs.SetInt ("currentlevel",5);
		TaskDefinerText.text="Kill two deer one with head and other with leg shot";
		DefinerRewardText.text="360";
		canvases [3].enabled=false;
		canvases [4].enabled=true;
		bear.SetActive (true);
		
		
	}
	/// <summary>
	/// Stores index 6; reward 370.
	/// </summary>
	public void level7(){
		swipe=false;
		sounds[1].Play ();
		sounds[2].Play();
		PlayerPrefs.SetInt ("currentlevel",6);
		TaskDefinerText.text="Kill two deer with body shots";
		DefinerRewardText.text="370";
		canvases [3].enabled=false;
		canvases [4].enabled=true;
		bear.SetActive (true);
		
		
	}
	
	/// <summary>
	/// Stores index 7; reward 380. Here the canvases switch before the texts are set, which has the
	/// same visible result.
	/// </summary>
	public void level8(){
		
		swipe=false;
		sounds[1].Play ();
		sounds[2].Play();
		PlayerPrefs.SetInt ("currentlevel",7);
		canvases [3].enabled=false;
		canvases [4].enabled=true;
		TaskDefinerText.text="Kill two deer, one with leg other with a body shot";
		DefinerRewardText.text="380";
		bear.SetActive (true);
		
		
	}
	
	/// <summary>
	/// Stores index 8; reward 390.
	/// </summary>
	public void level9(){
		
		swipe=false;
		sounds[1].Play ();
		sounds[2].Play();
		PlayerPrefs.SetInt ("currentlevel",8);
		TaskDefinerText.text="Kill two deer one with head and other with leg shot";
		DefinerRewardText.text="390";
		canvases [3].enabled=false;
		canvases [4].enabled=true;
		bear.SetActive (true);
		
		
	}
	
	void bearanimation(){
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Swipes are read only while the level pages are shown. The flag is cleared while a brief
		// is open.
		if (swipe == true) {
			if (Input.touchCount > 0){
				// Only the first touch is tracked. A second finger does not affect the swipe.
				Touch touch = Input.touches [0];
				switch (touch.phase) {
				case TouchPhase.Began:
					
					// The start point is recorded on Began and compared when the same touch
					// reaches Ended. Moved and Stationary phases are ignored.
					startPos = touch.position;
					break;
					
				case TouchPhase.Ended:
					// This is the absolute horizontal distance in pixels; vertical movement is
					// ignored. Example: a start x of 100, an end x of 400 and minSwipeDistX = 150
					// give 300 > 150, so the touch counts as a swipe.
					float swipeDistHorizontal=(new Vector3(touch.position.x,0,0)-new Vector3(startPos.x,0,0)).magnitude;
					if(swipeDistHorizontal>minSwipeDistX)
					{
						// Mathf.Sign returns +1 for a rightward swipe, which pages forward, and -1
						// for a leftward one, which pages back. The distance check above means the
						// difference is never 0 here unless minSwipeDistX is negative.
						float swipeValue=Mathf.Sign(touch.position.x-startPos.x);
						if(swipeValue>0f)
						{
							levelselectionnext();
						}
						else if(swipeValue<0f)
						{
							levelselectionback();
							
						}
					}
					
					
					
				break;
				}
			}
		}
	}
}
