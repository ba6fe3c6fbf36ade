/*
 * Drives the menu scene's canvases: the main menu, shop, settings, round and level selection, and
 * a level briefing with an animated bear. Start restores persisted settings, unlocked levels, cash
 * and first-gun upgrade levels from PlayerPrefs, then picks the opening canvas from two static
 * flags. UI button handlers switch canvases and write choices back to PlayerPrefs. In the shop,
 * the attribute buttons mark one of four select buttons with buybuttonsSprite[0], and
 * purchasebutton reads that sprite to decide which upgrade to buy. Update turns horizontal touch
 * swipes into paging between level-selection areas while the swipe flag is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class shopuicontroller : MonoBehaviour {

	/// <summary>
	/// LevelButtonSprite[0..3] are the unlocked looks for LevelButtons[0..3], and entries 4..6 are
	/// the locked looks for buttons 1..3.
	/// </summary>
	public Sprite[] LevelButtonSprite;
	public Button[] LevelButtons;
	/// <summary>
	/// Cached cash balance read from the "totalcash" key. Purchases compare prices against it, then
	/// reload it from PlayerPrefs after deducting, so it must be refreshed whenever the stored
	/// total changes.
	/// </summary>
	int t;
	/// <summary>
	/// Upgrade level of the first gun's power, from 0 to 3. The same range holds for zoom,
	/// stability and bullets. Each level picks a bar value and the next price, and level 3 shows
	/// "Max" and matches no purchase branch.
	/// </summary>
	int gunonepower;
	int gunonezoom;
	int gunonestabiity;
	int gunonebullets;
	/// <summary>
	/// When true, Update reads touches as level-page swipes. It is set while the level list or
	/// round list is shown and cleared when a level briefing opens.
	/// </summary>
	bool swipe;
	/// <summary>
	/// Static, so it keeps its value across scene loads in the same run. Start sets it true at its
	/// end, so every later load of this scene opens on canvases[3] unless animalselect is set.
	/// </summary>
	public static bool levelopen=false;
	/// <summary>
	/// Only the horizontal threshold is read by Update; a swipe must move farther than this many
	/// screen pixels along x.
	/// </summary>
	public float minSwipeDistY;
	public float minSwipeDistX;
	/// <summary>
	/// Screen position where the current touch began, recorded on TouchPhase.Began and compared on
	/// TouchPhase.Ended.
	/// </summary>
	Vector2 startPos;
	Animation anim;
	public GameObject textfx;
	AudioSource[] sounds;
	public Sprite[] buybuttonsSprite;
	/// <summary>
	/// Static flag read once in Start to open on canvases[5]; Start clears it afterwards, so it
	/// affects only the next load.
	/// </summary>
	public static bool animalselect=false;
	/// <summary>
	/// Rotation of the tagged gun captured in Start; the gun-switch buttons restore it so each gun
	/// appears in the same pose.
	/// </summary>
	Quaternion gunposition;
	public Button[] selectbuttons;
	/// <summary>
	/// Canvas roles as the handlers use them: 0 is shown by the back buttons, 1 by Shop, 2 by
	/// setting, 3 by startgame and round1, 4 by the level buttons, 5 by play. At least six entries
	/// are required.
	/// </summary>
	public Canvas[] canvases;
	/// <summary>
	/// Index 0 is the music label and index 1 the sound label. Their text, "on" or "off", doubles
	/// as the toggle state read by musiconoff and soundonoff.
	/// </summary>
	public Text[] SoundMusic;
	public GameObject[] gun;
	public GameObject bear;
	public Text[] ShopBarsText;
	public Text TaskDefinerText;
	public Text DefinerRewardText;
	/// <summary>
	/// Four stat bars in the order power, stability, zoom, bullets. Each must carry a component
	/// named EnergyBar, otherwise GetComponent returns null and the SendMessage calls throw.
	/// </summary>
	public GameObject[] GunOneBars;
	/// <summary>
	/// Highlight images for the four attribute tabs; exactly one is enabled at a time.
	/// </summary>
	public Image[] BarsSelectionImage;
	public Text purchasetext;
	public Text purchaseTextLabel;
	public GameObject popup;
	public Text otherGunsText;
	public Text[] totalCash;
	public GameObject[] LevelselectionArea;
	/// <summary>
	/// Level buttons indexed 0..8. Child 1 of each is the overlay shown while the level is locked,
	/// so at least nine entries are needed.
	/// </summary>
	public GameObject[] UnlockLevels;
	// Use this for initialization
	void Start () {
		// The locked-round popup starts hidden and appears only when round2, round3 or round4
		// finds its level key unset.
		popup.SetActive (false);
		// Round 1 is always open; rounds 2 to 4 get the unlocked sprite only when their "levelN"
		// key is above zero. Unset keys read as 0, so those rounds start locked.
		LevelButtons[0].interactable=true;
		LevelButtons[0].image.sprite=LevelButtonSprite[0];
		if(PlayerPrefs.GetInt("level2")>0)
		{
		LevelButtons[1].image.sprite=LevelButtonSprite[1];
		}
     	else
		{
			LevelButtons[1].image.sprite=LevelButtonSprite[4];
     	}
		if(PlayerPrefs.GetInt("level3")>0)
		{
		LevelButtons[2].image.sprite=LevelButtonSprite[2];
		}
     	else
		{
			LevelButtons[2].image.sprite=LevelButtonSprite[5];
		}
		if(PlayerPrefs.GetInt("level4")>0)
		{
		LevelButtons[3].image.sprite=LevelButtonSprite[3];
		}
     	else
		{
			LevelButtons[3].image.sprite=LevelButtonSprite[6];
		}
		// Keeps the device screen from dimming while this scene runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// FindGameObjectWithTag finds only active objects, so the rotation must be captured here,
		// before the loop below deactivates every gun.
		gunposition=GameObject.FindGameObjectWithTag("gun").transform.rotation;
		// Restores normal time flow in case a previous scene left the time scale changed.
		Time.timeScale=1f;
		// sounds[0] follows the music setting and sounds[1..3] follow the sound setting, so this
		// object needs at least four AudioSource components.
		sounds=GetComponents<AudioSource>();
		anim =bear.GetComponent<Animation>();
		// Slows the bite clip to 70% speed; the level buttons play this clip once when a briefing
		// opens.
		anim["4LegsBiteAttack"].speed=0.7f;
		// The static flags choose the first canvas: animalselect wins over levelopen, and with
		// neither set the canvases[0] menu is shown with swipe left false.
		if(animalselect)
		{
			canvases[1].enabled=false;
			canvases[2].enabled=false;
			canvases[4].enabled=false;
			canvases[0].enabled=false;
			canvases[3].enabled=false;
			textfx.SetActive(false);
			canvases[5].enabled=true;
			swipe=true;
		
		}
		else if(levelopen)
		{
			canvases[1].enabled=false;
			canvases[2].enabled=false;
			canvases[4].enabled=false;
			canvases[0].enabled=false;
			canvases[5].enabled=false;
			textfx.SetActive(false);
			canvases[3].enabled=true;
			swipe=true;
		}
		else
		{
			canvases[1].enabled=false;
			canvases[2].enabled=false;
			canvases[3].enabled=false;
			canvases[4].enabled=false;
			canvases[0].enabled=true;
			canvases[5].enabled=false;

		}
		animalselect=false;
		// Marks the power tab as the selected attribute at startup, matching BarsSelectionImage[0]
		// enabled below and the power price written at the end of Start.
		ShopBarsText[0].color=new Color(255,0.47f,0f,1f);
		bear.SetActive(false);
		for(int i=0;i<gun.Length;i++)
		{
			gun[i].SetActive(false);
		}
		// A stored 0 means on and 1 means off. An unset key reads as 0, so music and sound default
		// to on.
		if(PlayerPrefs.GetInt("music")==0)
		{
			SoundMusic[0].text="on";
			sounds[0].volume=1f;
		}
		else
		{
			SoundMusic[0].text="off";
			sounds[0].volume=0f;
		}
		if(PlayerPrefs.GetInt("sound")==0)
		{
			SoundMusic[1].text="on";
			sounds[1].volume=1f;
			sounds[2].volume=1f;
			sounds[3].volume=1f;
		}
		else
		{
			SoundMusic[1].text="off";
			sounds[1].volume=0f;
			sounds[2].volume=0f;
			sounds[3].volume=0f;
		}
		// Upgrade levels default to 0 when their keys have never been written.
		gunonepower=PlayerPrefs.GetInt ("gunonepower");
		gunonezoom=PlayerPrefs.GetInt ("gunonezoom");
		gunonestabiity=PlayerPrefs.GetInt ("gunonestabiity");
		gunonebullets=PlayerPrefs.GetInt ("gunonebullets");
		BarsSelectionImage[2].enabled=false;
		BarsSelectionImage[1].enabled=false;
		BarsSelectionImage[0].enabled=true;
		BarsSelectionImage[3].enabled=false;
		// Highest level reached. The loop locks every button above it: with a value of 3, buttons
		// 8 down to 4 become non-interactable with overlays shown. A value of 8 or more locks
		// none, and an unset key locks 1 to 8.
		int currentnumofLevel=PlayerPrefs.GetInt("level");
		for(int i=8;i>currentnumofLevel;i--)
		{
			UnlockLevels[i].GetComponent<Button>().interactable=false;
			UnlockLevels[i].transform.GetChild(1).gameObject.SetActive(true);
		}
		// Levels are paged in groups of three: 0 to 2 open area 0, 3 to 5 open area 1, and 6 and
		// above open area 2, so the player lands on the page holding their current level.
		if(currentnumofLevel<=2)
		{
			LevelselectionArea[0].SetActive(true);
			LevelselectionArea[1].SetActive(false);
			LevelselectionArea[2].SetActive(false);
		}
		else if(currentnumofLevel<=5)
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
	t=PlayerPrefs.GetInt("totalcash");
		for (int i=0; i<totalCash.Length;i++)
		{
			totalCash[i].text=t.ToString();
		}
		// The price shown is for the next power upgrade, matching the thresholds in
		// purchasebutton.
		if (gunonepower==0)
		{
			purchasetext.text="1000";
		}
		else if(gunonepower==1)
		{
			purchasetext.text="1200";
			
		}
		else if(gunonepower==2)
		{
			purchasetext.text="1500";
			
		}
		else if(gunonepower==3)
		{
			purchasetext.text="Max";
			
		}
		// Set last, so this load still uses the value from before; only later loads open on the
		// level canvas.
		levelopen=true;
	}
	/// <summary>
	/// Buys one upgrade for the first gun only. The attribute is the select button currently
	/// carrying buybuttonsSprite[0], set by the tab handlers. Cash is deducted from PlayerPrefs and
	/// then reloaded into t and every totalCash label.
	/// </summary>
	public void purchasebutton()
	{
		// With another gun shown, or when funds are short, the "cash" animator is triggered and
		// sounds[3] plays instead of a purchase.
		if(gun[0].activeSelf==true)
		{
			if(selectbuttons[0].image.sprite==buybuttonsSprite[0])
			{
				if(gunonepower==0)
				{
					// t>999 means at least 1000. For example, with t=1250 at level 0, the level
					// becomes 1, 1000 is deducted leaving 250, the bar moves to 70 and the next
					// price 1200 is shown.
					if(t>999)
					{
						PlayerPrefs.SetInt("gunonepower",1);
						gunonepower=1;
						purchasetext.text="1200";
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1000);
						// Bar values per power level are 60, 70, 85 and 100, the same table Shop
						// and the gun-switch handlers use.
						GunOneBars[0].GetComponent("EnergyBar").SendMessage("power",70);
						t=PlayerPrefs.GetInt("totalcash");
						for (int i=0; i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					}
					else
					{
						GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on",true);
						sounds[3].Play();
					}
					
				}
				else if(gunonepower==1)
				{
					if(t>1199)
					{
						PlayerPrefs.SetInt("gunonepower",2);
						gunonepower=2;
						purchasetext.text="1500";
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1200);
						GunOneBars[0].GetComponent("EnergyBar").SendMessage("power",85);
						t=PlayerPrefs.GetInt("totalcash");
						for (int i=0; i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					}
					else
					{
						GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on",true);
						sounds[3].Play();
					}
				
				}
				else if(gunonepower==2)
				{
					if(t>1499)
					{
						PlayerPrefs.SetInt("gunonepower",3);
						gunonepower=3;
						purchasetext.text="Max";
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1500);
						GunOneBars[0].GetComponent("EnergyBar").SendMessage("power",100);
						t=PlayerPrefs.GetInt("totalcash");
						for (int i=0; i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					}
					else
					{
						GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on",true);
						sounds[3].Play();
					}
					}
			}
			else if(selectbuttons[1].image.sprite==buybuttonsSprite[0])
			{
				if(gunonestabiity==0)
				{
					if(t>999)
					{
						PlayerPrefs.SetInt("gunonestabiity",1);
						gunonestabiity=1;
						purchasetext.text="1200";
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1000);
						GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability",60);
						t=PlayerPrefs.GetInt("totalcash");
						for (int i=0; i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					}
					else
					{
						GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on",true);
						sounds[3].Play();
					}
                  		
				}
				else if(gunonestabiity==1)
				{
					if(t>1199)
					{
						PlayerPrefs.SetInt("gunonestabiity",2);
						gunonestabiity=2;
						purchasetext.text="1500";
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1200);
						GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability",80);
						t=PlayerPrefs.GetInt("totalcash");
						for (int i=0; i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					}
					else
					{
						GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on",true);
						sounds[3].Play();
					}
				}
				else if(gunonestabiity==2)
				{
					if(t>1499)
					{
						PlayerPrefs.SetInt("gunonestabiity",3);
						gunonestabiity=3;
						purchasetext.text="Max";
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1500);
						GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability",100);
						t=PlayerPrefs.GetInt("totalcash");
						for (int i=0; i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					}
					else
					{
						GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on",true);
						sounds[3].Play();
					}
				}
			}
			else if(selectbuttons[2].image.sprite==buybuttonsSprite[0])
			{
				if(gunonezoom==0)
				{
					if(t>1099)
					{
						PlayerPrefs.SetInt("gunonezoom",1);
						gunonezoom=1;
						purchasetext.text="1300";
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1100);
						GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom",50);
						t=PlayerPrefs.GetInt("totalcash");
						for (int i=0; i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					}
					else
					{
						GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on",true);
						sounds[3].Play();
					}
                   
				}
				else if(gunonezoom==1)
				{
					if(t>1299)
					{
						PlayerPrefs.SetInt("gunonezoom",2);
						gunonezoom=2;
						purchasetext.text="1500";
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1300);
						GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom",75);
						t=PlayerPrefs.GetInt("totalcash");
						for (int i=0; i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					}
					else
					{
						GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on",true);
						sounds[3].Play();
					}
                  
				}
				else if(gunonezoom==2)
				{
					if(t>1499)
					{
						PlayerPrefs.SetInt("gunonezoom",3);
						gunonezoom=3;
						purchasetext.text="Max";
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1500);
						GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom",100);
						t=PlayerPrefs.GetInt("totalcash");
						for (int i=0; i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					}
					else
					{
						GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on",true);
						sounds[3].Play();
					}
				}
			}
			else if(selectbuttons[3].image.sprite==buybuttonsSprite[0])
			{
				if(gunonebullets==0)
				{
					if(t>1199)
					{
						PlayerPrefs.SetInt("gunonebullets",1);
						gunonebullets=1;
						purchasetext.text="1300";
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1200);
						GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets",75);
						t=PlayerPrefs.GetInt("totalcash");
						for (int i=0; i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					}
					else
					{
						GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on",true);
						sounds[3].Play();
					}
				}
				else if(gunonebullets==1)
				{
					if(t>1299)
					{
						PlayerPrefs.SetInt("gunonebullets",2);
						gunonebullets=2;
						purchasetext.text="1400";
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1300);
						GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets",90);
						t=PlayerPrefs.GetInt("totalcash");
						for (int i=0; i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					}
					else
					{
						GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on",true);
						sounds[3].Play();
					}
				
				}
				else if(gunonebullets==2)
				{
					if(t>1399)
					{
						PlayerPrefs.SetInt("gunonebullets",3);
						gunonebullets=3;
						purchasetext.text="Max";
						PlayerPrefs.SetInt("totalcash",PlayerPrefs.GetInt("totalcash")-1400);
						GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets",100);
						t=PlayerPrefs.GetInt("totalcash");
						for (int i=0; i<totalCash.Length;i++)
						{
							totalCash[i].text=t.ToString();
						}
					}
					else
					{
						GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on",true);
						sounds[3].Play();
					}
				}
			}
		}
		else
		{
			GameObject.FindGameObjectWithTag("cash").GetComponent<Animator>().SetBool("on",true);
			sounds[3].Play();
		}
	}
	/// <summary>
	/// Opens the shop on the first gun and sets all four bars from the stored upgrade levels, so
	/// they reflect purchases made in earlier sessions.
	/// </summary>
	public void Shop()
	{
		sounds[1].Play();
		canvases[0].enabled=false;
		textfx.SetActive(false);
		canvases[1].enabled=true;
		gun[0].SetActive(true);
		purchaseTextLabel.text="Purchase";
		purchasetext.enabled=true;
		otherGunsText.enabled=false;
		if(gun[0].activeSelf==true)
		{
		if(gunonepower==0)
		{
		GunOneBars[0].GetComponent("EnergyBar").SendMessage("power",60);
			}
		else if(gunonepower==1)
		{
			GunOneBars[0].GetComponent("EnergyBar").SendMessage("power",70);
	
		}
		else if(gunonepower==2)
		{
			GunOneBars[0].GetComponent("EnergyBar").SendMessage("power",85);
			
		}
		else if(gunonepower==3)
		{
			GunOneBars[0].GetComponent("EnergyBar").SendMessage("power",100);
		
		}
		if(gunonestabiity==0)
		{
		GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability",40);
		}
		else if(gunonestabiity==1)
		{
			GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability",60);
			
		}
		else if(gunonestabiity==2)
		{
			GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability",80);
		
		}
		else if(gunonestabiity==3)
		{
			GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability",100);
		}
		if(gunonezoom==0)
		{
		GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom",30);
		}
		else if(gunonezoom==1)
		{
			GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom",50);
			
		}
		else if(gunonezoom==2)
		{
			GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom",75);
			
		}
		else if(gunonezoom==3)
		{
			GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom",100);
			
		}
		if(gunonebullets==0)
		{
		GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets",50);
		}
		else if(gunonebullets==1)
		{
			GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets",75);
		}
		else if(gunonebullets==2)
		{
			GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets",90);
			
		}
		else if(gunonebullets==3)
		{
			GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets",100);
			
		}
		}
	}
	/// <summary>
	/// Returns to the main menu, shrinks every bar to 1 and hides all guns, so the next Shop call
	/// redraws bars from scratch.
	/// </summary>
	public void shopback()
	{
		sounds[1].Play();
		canvases[1].enabled=false;
		canvases[0].enabled=true;
		textfx.SetActive(true);
		GunOneBars[0].GetComponent("EnergyBar").SendMessage("power",1);
		GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability",1);
		GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom",1);
		GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets",1);
		for(int i=0;i<gun.Length;i++)
		{
			gun[i].SetActive(false);
		}
	}
	/// <summary>
	/// Cycles the shown gun 0 to 1 to 2 and back to 0. The rotation is restored on the currently
	/// active tagged gun before the swap. Guns 1 and 2 show fixed stats and a purchase price, while
	/// gun 0 rebuilds its bars from its upgrade levels.
	/// </summary>
	public void nextgunbutton()
	{
		GameObject.FindGameObjectWithTag("gun").transform.rotation=gunposition;
		sounds[1].Play();
		if(gun[0].activeSelf==true)
		{
			gun[0].SetActive(false);
			gun[1].SetActive(true);
			// The other guns hide the upgrade price and show their own price in otherGunsText
			// instead.
			purchaseTextLabel.text="Buy gun";
			purchasetext.enabled=false;
			otherGunsText.enabled=true;
			otherGunsText.text="9000";
			GunOneBars[0].GetComponent("EnergyBar").SendMessage("power",85);
			GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability",70);
			GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom",78);
			GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets",90);
		}
		else if(gun[1].activeSelf==true)
		{
			gun[1].SetActive(false);
			gun[2].SetActive(true);
			purchaseTextLabel.text="Buy gun";
			purchasetext.enabled=false;
			otherGunsText.enabled=true;
			otherGunsText.text="9999";
			GunOneBars[0].GetComponent("EnergyBar").SendMessage("power",95);
			GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability",85);
			GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom",90);
			GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets",99);
		}
		else if(gun[2].activeSelf)
		{
			gun[2].SetActive(false);
			gun[0].SetActive(true);
			purchaseTextLabel.text="Purchase";
			purchasetext.enabled=true;
			otherGunsText.enabled=false;
			if(gunonepower==0)
			{
				GunOneBars[0].GetComponent("EnergyBar").SendMessage("power",60);
			}
			else if(gunonepower==1)
			{
				GunOneBars[0].GetComponent("EnergyBar").SendMessage("power",70);
				
			}
			else if(gunonepower==2)
			{
				GunOneBars[0].GetComponent("EnergyBar").SendMessage("power",85);
				
			}
			else if(gunonepower==3)
			{
				GunOneBars[0].GetComponent("EnergyBar").SendMessage("power",100);
				
			}
			if(gunonestabiity==0)
			{
				GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability",40);
			}
			else if(gunonestabiity==1)
			{
				GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability",60);
				
			}
			else if(gunonestabiity==2)
			{
				GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability",80);
				
			}
			else if(gunonestabiity==3)
			{
				GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability",100);
				
			}
			if(gunonezoom==0)
			{
				GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom",30);
			}
			else if(gunonezoom==1)
			{
				GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom",50);
				
			}
			else if(gunonezoom==2)
			{
				GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom",75);
				
			}
			else if(gunonezoom==3)
			{
				GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom",100);
				
			}
			if(gunonebullets==0)
			{
				GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets",50);
			}
			else if(gunonebullets==1)
			{
				GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets",75);
			}
			else if(gunonebullets==2)
			{
				GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets",90);
				
			}
			else if(gunonebullets==3)
			{
				GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets",100);
				
			}
		}
	}
	/// <summary>
	/// Cycles in the opposite order, 0 to 2 to 1 and back to 0, with the same fixed stats and
	/// prices per gun as nextgunbutton.
	/// </summary>
	public void previousgunbutton()
	{
		GameObject.FindGameObjectWithTag("gun").transform.rotation=gunposition;
		sounds[1].Play();
		if(gun[0].activeSelf==true)
		{
			purchaseTextLabel.text="Buy gun";
			purchasetext.enabled=false;
			otherGunsText.enabled=true;
			otherGunsText.text="9999";
			gun[0].SetActive(false);
			gun[2].SetActive(true);
			GunOneBars[0].GetComponent("EnergyBar").SendMessage("power",95);
			GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability",85);
			GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom",90);
			GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets",99);
		}
		else if(gun[1].activeSelf==true)
		{
			gun[1].SetActive(false);
			gun[0].SetActive(true);
			purchaseTextLabel.text="purchase";
			purchasetext.enabled=true;
			otherGunsText.enabled=false;
			if(gunonepower==0)
			{
				GunOneBars[0].GetComponent("EnergyBar").SendMessage("power",60);
			}
			else if(gunonepower==1)
			{
				GunOneBars[0].GetComponent("EnergyBar").SendMessage("power",70);
				
			}
			else if(gunonepower==2)
			{
				GunOneBars[0].GetComponent("EnergyBar").SendMessage("power",85);
				
			}
			else if(gunonepower==3)
			{
				GunOneBars[0].GetComponent("EnergyBar").SendMessage("power",100);
				
			}
			if(gunonestabiity==0)
			{
				GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability",40);
			}
			else if(gunonestabiity==1)
			{
				GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability",60);
				
			}
			else if(gunonestabiity==2)
			{
				GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability",80);
				
			}
			else if(gunonestabiity==3)
			{
				GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability",100);
				
			}
			if(gunonezoom==0)
			{
				GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom",30);
			}
			else if(gunonezoom==1)
			{
				GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom",50);
				
			}
			else if(gunonezoom==2)
			{
				GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom",75);
				
			}
			else if(gunonezoom==3)
			{
				GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom",100);
				
			}
			if(gunonebullets==0)
			{
				GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets",50);
			}
			else if(gunonebullets==1)
			{
				GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets",75);
			}
			else if(gunonebullets==2)
			{
				GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets",90);
				
			}
			else if(gunonebullets==3)
			{
				GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets",100);
				
			}
		}
		else if(gun[2].activeSelf==true)
		{
			purchaseTextLabel.text="Buy gun";
			purchasetext.enabled=false;
			otherGunsText.enabled=true;
			otherGunsText.text="9000";
			gun[2].SetActive(false);
			gun[1].SetActive(true);
			GunOneBars[0].GetComponent("EnergyBar").SendMessage("power",85);
			GunOneBars[1].GetComponent("EnergyBar").SendMessage("stability",70);
			GunOneBars[2].GetComponent("EnergyBar").SendMessage("zoom",78);
			GunOneBars[3].GetComponent("EnergyBar").SendMessage("bullets",90);
		}

	}
	/// <summary>
	/// setting and settingback toggle between the main canvas and canvases[2] and keep the textfx
	/// object in step with the main canvas.
	/// </summary>
	public void setting()
	{
		sounds[1].Play();
		canvases[0].enabled=false;
		textfx.SetActive(false);
		canvases[2].enabled=true;
	}
	public void settingback()
	{
		sounds[1].Play();
		canvases[2].enabled=false;
		textfx.SetActive(true);
		canvases[0].enabled=true;
	}
	/// <summary>
	/// Shows the level list over the main canvas without touching swipe, so swiping stays as it
	/// was.
	/// </summary>
	public void startgame()
	{
		sounds[1].Play();
		canvases[0].enabled=false;
		canvases[3].enabled=true;
		Debug.Log("mari smjh sa bahir");
	}
	public void Levelselection()
	{
		sounds[1].Play();
		canvases[3].enabled=false;
		canvases[0].enabled=true;
	}
	/// <summary>
	/// The label text is the toggle state. Turning sound off mutes sounds[1..3] and stores 1, while
	/// turning it on restores full volume and stores 0. The click sound plays before the change.
	/// </summary>
	public void soundonoff()
	{
		sounds[1].Play();
		if(SoundMusic[1].text=="on")
		{
			SoundMusic[1].text="off";
			sounds[1].volume=0f;
			sounds[2].volume=0f;
			sounds[3].volume=0f;
			PlayerPrefs.SetInt("sound",1);
		}
		else
		{
			SoundMusic[1].text="on";
			PlayerPrefs.SetInt("sound",0);
			sounds[1].volume=1f;
			sounds[2].volume=1f;
			sounds[3].volume=1f;
		}
	}
	/// <summary>
	/// Same scheme as soundonoff, applied only to sounds[0] and the "music" key.
	/// </summary>
	public void musiconoff()
	{
		sounds[1].Play();
		if(SoundMusic[0].text=="on")
		{
			SoundMusic[0].text="off";
			PlayerPrefs.SetInt("music",1);
			sounds[0].volume=0f;
		}
		else
		{
			SoundMusic[0].text="on";
			PlayerPrefs.SetInt("music",0);
			sounds[0].volume=1f;
		}
	}
	/// <summary>
	/// Makes power the selected attribute. The sprite given to selectbuttons[0] here is what
	/// purchasebutton checks, and the price text is set from the current power level.
	/// </summary>
	public void powerbutton()
	{
		sounds[1].Play();
		ShopBarsText[0].color=new Color(255,0.47f,0f,1f);
		ShopBarsText[1].color=Color.white;
		ShopBarsText[2].color=Color.white;
		ShopBarsText[3].color=Color.white;
		selectbuttons[0].image.sprite=buybuttonsSprite[0];
		selectbuttons[1].image.sprite=buybuttonsSprite[1];
		selectbuttons[2].image.sprite=buybuttonsSprite[1];
		selectbuttons[3].image.sprite=buybuttonsSprite[1];
		BarsSelectionImage[0].enabled=true;
		BarsSelectionImage[1].enabled=false;
		BarsSelectionImage[2].enabled=false;
		BarsSelectionImage[3].enabled=false;
		if (gunonepower==0)
		{
			purchasetext.text="1000";
		}
		else if(gunonepower==1)
		{
			purchasetext.text="1200";
			
		}
		else if(gunonepower==2)
		{
			purchasetext.text="1500";
			
		}
		else if(gunonepower==3)
		{
			purchasetext.text="Max";
			
		}
	}
	/// <summary>
	/// Selects stability for purchase. Its prices are 1000, 1200 and 1500 and match purchasebutton.
	/// </summary>
	public void Stabilitybutton()
	{
		sounds[1].Play();
		ShopBarsText[1].color=new Color(255,0.47f,0f,1f);
		ShopBarsText[0].color=Color.white;
		ShopBarsText[2].color=Color.white;
		ShopBarsText[3].color=Color.white;
		selectbuttons[0].image.sprite=buybuttonsSprite[1];
		selectbuttons[1].image.sprite=buybuttonsSprite[0];
		selectbuttons[2].image.sprite=buybuttonsSprite[1];
		selectbuttons[3].image.sprite=buybuttonsSprite[1];
		BarsSelectionImage[1].enabled=true;
		BarsSelectionImage[0].enabled=false;
		BarsSelectionImage[2].enabled=false;
		BarsSelectionImage[3].enabled=false;
		if (gunonestabiity==0)
		{
			purchasetext.text="1000";
		}
		else if(gunonestabiity==1)
		{
			purchasetext.text="1200";
			
		}
		else if(gunonestabiity==2)
		{
			purchasetext.text="1500";
			
		}
		else if(gunonestabiity==3)
		{
			purchasetext.text="Max";
			
		}
	}
	/// <summary>
	/// Selects zoom for purchase; zoom's first price is 1100 rather than 1000.
	/// </summary>
	public void Zoombutton()
	{
		sounds[1].Play();
		ShopBarsText[2].color=new Color(255,0.47f,0f,1f);
		ShopBarsText[1].color=Color.white;
		ShopBarsText[0].color=Color.white;
		ShopBarsText[3].color=Color.white;
		selectbuttons[0].image.sprite=buybuttonsSprite[1];
		selectbuttons[1].image.sprite=buybuttonsSprite[1];
		selectbuttons[2].image.sprite=buybuttonsSprite[0];
		selectbuttons[3].image.sprite=buybuttonsSprite[1];
		BarsSelectionImage[2].enabled=true;
		BarsSelectionImage[1].enabled=false;
		BarsSelectionImage[0].enabled=false;
		BarsSelectionImage[3].enabled=false;
		if (gunonezoom==0)
		{
			purchasetext.text="1100";
		}
		else if(gunonezoom==1)
		{
			purchasetext.text="1300";
			
		}
		else if(gunonezoom==2)
		{
			purchasetext.text="1500";
			
		}
		else if(gunonezoom==3)
		{
			purchasetext.text="Max";
			
		}
	}
	/// <summary>
	/// Selects bullets for purchase, with prices 1200, 1300 and 1400.
	/// </summary>
	public void Bulletsbutton()
	{
		sounds[1].Play();
		ShopBarsText[3].color=new Color(255,0.47f,0f,1f);
		ShopBarsText[1].color=Color.white;
		ShopBarsText[2].color=Color.white;
		ShopBarsText[0].color=Color.white;
		selectbuttons[0].image.sprite=buybuttonsSprite[1];
		selectbuttons[1].image.sprite=buybuttonsSprite[1];
		selectbuttons[2].image.sprite=buybuttonsSprite[1];
		selectbuttons[3].image.sprite=buybuttonsSprite[0];
		BarsSelectionImage[3].enabled=true;
		BarsSelectionImage[1].enabled=false;
		BarsSelectionImage[2].enabled=false;
		BarsSelectionImage[0].enabled=false;
		if (gunonebullets==0)
		{
			purchasetext.text="1200";
		}
		else if(gunonebullets==1)
		{
			purchasetext.text="1300";
			
		}
		else if(gunonebullets==2)
		{
			purchasetext.text="1400";
			
		}
		else if(gunonebullets==3)
		{
			purchasetext.text="Max";
			
		}
	}
	/// <summary>
	/// Opens canvases[5] from the main menu and enables swiping.
	/// </summary>
	public void play()
	{
		textfx.SetActive(false);
		sounds[1].Play();
		canvases[5].enabled=true;
        canvases[0].enabled=false;
		swipe=true;
       }
	/// <summary>
	/// Leaves the level list by enabling canvases[5] and disabling swipe.
	/// </summary>
	public void Levelselectionback()
	{
		textfx.SetActive(true);
		sounds[1].Play();
		canvases[5].enabled=true;
		canvases[3].enabled=false;
		swipe=false;
		Debug.Log("unplay");
	}
	/// <summary>
	/// Advances to the next page of three levels and wraps from area 2 back to area 0. If no area
	/// is active, nothing changes.
	/// </summary>
	public void levelselectionnext()
	{
		sounds[1].Play();
		if(LevelselectionArea[0].activeSelf==true)
		{
			LevelselectionArea[1].SetActive(true);
			LevelselectionArea[0].SetActive(false);
		}
		else if(LevelselectionArea[1].activeSelf==true)
		{
			LevelselectionArea[2].SetActive(true);
			LevelselectionArea[1].SetActive(false);
		}
		else if(LevelselectionArea[2].activeSelf==true)
		{
			LevelselectionArea[0].SetActive(true);
			LevelselectionArea[2].SetActive(false);
			
		}
	}
	/// <summary>
	/// Steps to the previous page, wrapping from area 0 to area 2.
	/// </summary>
	public void levelselectionback()
	{
		sounds[1].Play();
		if(LevelselectionArea[0].activeSelf==true)
		{
			LevelselectionArea[0].SetActive(false);
			LevelselectionArea[2].SetActive(true);
		}
		else if(LevelselectionArea[1].activeSelf==true)
		{
			LevelselectionArea[0].SetActive(true);
			LevelselectionArea[1].SetActive(false);
		}
		else if(LevelselectionArea[2].activeSelf==true)
		{
			LevelselectionArea[1].SetActive(true);
			LevelselectionArea[2].SetActive(false);
		}
	}
	/// <summary>
	/// Stops the music and asks the object tagged "load2" to run LoadNextLevel. That object must
	/// exist and be active, or FindGameObjectWithTag returns null and this throws.
	/// </summary>
	public void Startlevelbutton()
	{
		canvases[4].enabled=false;
		sounds[1].Play();
		sounds[0].Stop();
		GameObject.FindGameObjectWithTag("load2").SendMessage("LoadNextLevel");
			
	}
	/// <summary>
	/// Closes the briefing, hides the bear and returns to the level list with swiping re-enabled.
	/// </summary>
	public void levelstartback()
	{
		sounds[1].Play();
		canvases[4].enabled=false;
		canvases[3].enabled=true;
		bear.SetActive(false);
		swipe=true;
	}
	/// <summary>
	/// Each levelN handler stores N-1 as "currentlevel", fills the briefing with a task and reward,
	/// and plays the bite clip once. It then polls bearanimation every 0.01 seconds until the clip
	/// ends. Swiping is off while the briefing shows.
	/// </summary>
	public void level1()
	{
		swipe=false;
		sounds[1].Play();
		sounds[2].Play();
		PlayerPrefs.SetInt("currentlevel",0);
		TaskDefinerText.text="kill one bear";
		DefinerRewardText.text="100";
		canvases[3].enabled=false;
		canvases[4].enabled=true;
		bear.SetActive(true);
		anim["4LegsBiteAttack"].wrapMode=WrapMode.Once;
		anim.Play("4LegsBiteAttack",PlayMode.StopAll);
		InvokeRepeating("bearanimation",0.01f,0.01f);
	}
	public void level2()
	{
		swipe=false;
		sounds[1].Play();
		sounds[2].Play();
		PlayerPrefs.SetInt("currentlevel",1);
		TaskDefinerText.text="Kill two bear";
		DefinerRewardText.text="200";
		canvases[3].enabled=false;
		canvases[4].enabled=true;
		bear.SetActive(true);
		anim["4LegsBiteAttack"].wrapMode=WrapMode.Once;
		anim.Play("4LegsBiteAttack",PlayMode.StopAll);
		InvokeRepeating("bearanimation",0.01f,0.01f);
	}
	public void level3()
	{
		swipe=false;
		sounds[1].Play();
		sounds[2].Play();
		PlayerPrefs.SetInt("currentlevel",2);
		TaskDefinerText.text="Kill a bear with a headshot";
		DefinerRewardText.text="220";
		canvases[3].enabled=false;
		canvases[4].enabled=true;
		bear.SetActive(true);
		anim["4LegsBiteAttack"].wrapMode=WrapMode.Once;
		anim.Play("4LegsBiteAttack",PlayMode.StopAll);
		InvokeRepeating("bearanimation",0.01f,0.01f);
	}
	public void level4()
	{
		swipe=false;
		sounds[1].Play();
		sounds[2].Play();
		PlayerPrefs.SetInt("currentlevel",3);
		TaskDefinerText.text="kill two bear with one of the them from head shot";
		DefinerRewardText.text="300";
		canvases[3].enabled=false;
		canvases[4].enabled=true;
		bear.SetActive(true);
		anim["4LegsBiteAttack"].wrapMode=WrapMode.Once;
		anim.Play("4LegsBiteAttack",PlayMode.StopAll);
		InvokeRepeating("bearanimation",0.01f,0.01f);
	}
	public void level5()
	{
		swipe=false;
		sounds[1].Play();
		sounds[2].Play();
		PlayerPrefs.SetInt("currentlevel",4);
		TaskDefinerText.text="Kill two bear with atleast one with a leg shot";
		DefinerRewardText.text="350";
		canvases[3].enabled=false;
		canvases[4].enabled=true;
		bear.SetActive(true);
		anim["4LegsBiteAttack"].wrapMode=WrapMode.Once;
		anim.Play("4LegsBiteAttack",PlayMode.StopAll);
		InvokeRepeating("bearanimation",0.01f,0.01f);
	}
	public void level6()
	{
		swipe=false;
		sounds[1].Play();
		sounds[2].Play();
		PlayerPrefs.SetInt("currentlevel",5);
		TaskDefinerText.text="Kill two bear one with head and other with leg shot";
		DefinerRewardText.text="360";
		canvases[3].enabled=false;
		canvases[4].enabled=true;
		bear.SetActive(true);
		anim["4LegsBiteAttack"].wrapMode=WrapMode.Once;
		anim.Play("4LegsBiteAttack",PlayMode.StopAll);
		InvokeRepeating("bearanimation",0.01f,0.01f);
	}
	public void level7()
	{
		swipe=false;
		sounds[1].Play();
		sounds[2].Play();
		PlayerPrefs.SetInt("currentlevel",6);
		TaskDefinerText.text="Kill two bear with body shots";
		DefinerRewardText.text="370";
		canvases[3].enabled=false;
		canvases[4].enabled=true;
		bear.SetActive(true);
		anim["4LegsBiteAttack"].wrapMode=WrapMode.Once;
		anim.Play("4LegsBiteAttack",PlayMode.StopAll);
		InvokeRepeating("bearanimation",0.01f,0.01f);
	}
	public void level8()
	{
		swipe=false;
		sounds[1].Play();
		sounds[2].Play();
		PlayerPrefs.SetInt("currentlevel",7);
		TaskDefinerText.text="Kill two bear one with leg and other with body shot";
		DefinerRewardText.text="380";
		canvases[3].enabled=false;
		canvases[4].enabled=true;
		bear.SetActive(true);
		anim["4LegsBiteAttack"].wrapMode=WrapMode.Once;
		anim.Play("4LegsBiteAttack",PlayMode.StopAll);
		InvokeRepeating("bearanimation",0.01f,0.01f);
	}
	public void level9()
	{
		swipe=false;
		sounds[1].Play();
		sounds[2].Play();
		PlayerPrefs.SetInt("currentlevel",8);
		TaskDefinerText.text="Kill two bear one with head and other with leg shot";
		DefinerRewardText.text="390";
		canvases[3].enabled=false;
		canvases[4].enabled=true;
		bear.SetActive(true);
		anim["4LegsBiteAttack"].wrapMode=WrapMode.Once;
		anim.Play("4LegsBiteAttack",PlayMode.StopAll);
		InvokeRepeating("bearanimation",0.01f,0.01f);
	}
	/// <summary>
	/// Polled by the level handlers. Once the one-shot clip stops playing, it switches to the idle
	/// clip at double speed and cancels every pending Invoke on this behaviour, ending the polling.
	/// </summary>
	private void bearanimation()
	{
		if(!bear.GetComponent<Animation>().isPlaying)
		{
			anim["idle4Legs"].speed=2f;
			anim.Play("idle4Legs",PlayMode.StopAll);
			CancelInvoke();
		}
		
	}
	/// <summary>
	/// Loads the scene at build index 0.
	/// </summary>
	public void mainback()
	{
		Application.LoadLevel(0);
	}
	public void roundselectionback()
	{
		textfx.SetActive(true);
		sounds[1].Play();
		canvases[0].enabled=true;
		canvases[5].enabled=false;
		
	}
	/// <summary>
	/// Round 1 needs no unlock and opens the level list with swiping on, also closing any popup
	/// left open.
	/// </summary>
	public void round1()
	{
		textfx.SetActive(false);
		sounds[1].Play();
		canvases[3].enabled=true;
		canvases[5].enabled=false;
		swipe=true;
		popup.SetActive(false);
	}
	/// <summary>
	/// Rounds 2 to 4 follow one pattern. If the round's level key is above zero, all canvases are
	/// hidden, the music stops and the matching tagged loader receives LoadNextLevel, failing
	/// loudly if it has no receiver. Otherwise the locked popup opens.
	/// </summary>
	public void round2()
	{
		if(PlayerPrefs.GetInt("level2")>0)
		{
			for(int i=0;i<canvases.Length;i++)
			{
				canvases[i].enabled=false;
			}
			sounds[0].Stop();
			GameObject.FindGameObjectWithTag("load").SendMessage("LoadNextLevel", SendMessageOptions.RequireReceiver);
		}
		else
		{
			popup.SetActive(true);
		}
	}
	public void round3()
	{
		if(PlayerPrefs.GetInt("level3")>0)
		{
			for(int i=0;i<canvases.Length;i++)
			{
				canvases[i].enabled=false;
			}
			sounds[0].Stop();
			GameObject.FindGameObjectWithTag("load3").SendMessage("LoadNextLevel", SendMessageOptions.RequireReceiver);
		}
		else
		{
			popup.SetActive(true);
		}
	}
	public void round4()
	{
		if(PlayerPrefs.GetInt("level4")>0)
		{
			for(int i=0;i<canvases.Length;i++)
			{
				canvases[i].enabled=false;
			}
			sounds[0].Stop();
			GameObject.FindGameObjectWithTag("load4").SendMessage("LoadNextLevel", SendMessageOptions.RequireReceiver);
		}
		else
		{
			popup.SetActive(true);
		}
	}
	public void popupback()
	{
		popup.SetActive(false);
	}
	/// <summary>
	/// Only the first touch is read. A swipe counts only when swipe is true and the horizontal
	/// travel exceeds minSwipeDistX, and vertical travel is ignored.
	/// </summary>
	void Update () {
		
		if(swipe == true && Input.touchCount > 0)
		{
			
			Touch touch = Input.touches[0];
			switch (touch.phase)
			{
				
			case TouchPhase.Began:
				startPos = touch.position;
				break;
				
			case TouchPhase.Ended:
			{
				// The distance is the absolute x difference. For example, starting at x=100 and
				// ending at x=400 with a threshold of 200 gives 300, which passes, and the
				// positive sign pages forward.
				float swipeDistHorizontal = (new Vector3(touch.position.x, 0, 0) - new Vector3(startPos.x, 0, 0)).magnitude;
				if (swipeDistHorizontal > minSwipeDistX)
				{
					float swipeValue = Mathf.Sign(touch.position.x - startPos.x);
					if (swipeValue > 0)
					{
						levelselectionnext();
					}
					else if(swipeValue < 0)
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
