/*
 * Controls one deer. It spawns at a random grazing point and walks between grazing points, pausing
 * with an idle animation at each. After hear() it runs to an end point instead, and died() plays
 * its death and checks the level's win rule. Start reads the "currentlevel" PlayerPrefs key to set
 * the goal text. A kill counter and the head/legs/body flags are static, so every deer in the
 * scene shares them, and each deer's Start resets them. A win schedules wingame() and a loss
 * raises the lose screen from Update; both end the round by disabling player input and guns and
 * switching to the UI cameras.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyAi2 : MonoBehaviour
{	
	/// <summary>
	/// Spawn and wander targets; with an empty array the index into it throws.
	/// </summary>
	public GameObject[] grazingpositions;
	public GameObject endpoint;

	/// <summary>
	/// Both speeds are in units per second: runspeed for the run to endpoint and positionMoveTime
	/// for walks between grazing points, each multiplied by Time.deltaTime.
	/// </summary>
	public float runspeed;
	public int positionMoveTime;

	private Animation anim;
	private int nextpos;
	private int prevpos;
	/// <summary>
	/// Once died() sets this, neither the walk branch nor the run branch of Update moves the deer.
	/// </summary>
	private bool death;
	private bool arrivalcheck;
	private bool walktonextpos;
	/// <summary>
	/// Update walks while notrun is true; hear() clears it and sets run, and nothing here sets
	/// notrun back, so a deer that starts running never grazes again.
	/// </summary>
	private bool run;
	private bool notrun=true;
	/// <summary>
	/// Only assigned for levels 0 and 1; the other levels test the hit flags instead.
	/// </summary>
	public int TotalNumberOfKillsForLevel;
	/// <summary>
	/// Static, so kills from every deer add to one count; died() increments it before testing the
	/// level rule.
	/// </summary>
	public static int killscount=0;
	public GameObject wincanvas;
	public GameObject LooseCanvas;
	/// <summary>
	/// Only reset in Start and read in died(), which tests them against the level's rule.
	/// </summary>
	public static bool head,legs,body;
	private Text targetFoeLevelInfo;
	public GameObject[] guns;
	public Camera uicamera,uicamer2,fpscamera;
	public GameObject uibear;
	/// <summary>
	/// Set by the level branch that wins and sent to the object tagged "rewardtext" in wingame().
	/// </summary>
	private int reward;
	/// <summary>
	/// Set by died() when the third kill misses the level rule; Update shows the lose screen once
	/// the death animation stops, then clears it.
	/// </summary>
	private bool loose;
	public GameObject pausebutton,shootbutton,zoombutton;

	/// <summary>
	/// Random.Range(0,10) gives 0–9, so values 6–9 (4 in 10) pick "idle2" and 0–5 (6 in 10) pick
	/// "idle".
	/// </summary>
	private	int idleclip;
	/// <summary>
	/// Cleared on a win so a running deer that later reaches the end point does not also raise the
	/// lose screen.
	/// </summary>
	static	bool notwon;

	void Start ()
	{
		notwon=true;
		// prevpos keeps the spawn point, and the walk in Update waits for grazing() to pick a
		// different index.
		int spawn = Random.Range (0, grazingpositions.Length);
		transform.position = grazingpositions [spawn].transform.position;
		prevpos = spawn;
		head = false;	legs = false;	body = false;  
		 

		Time.timeScale = 1; Screen.sleepTimeout = SleepTimeout.NeverSleep;

		killscount=0;

		// During play only the first-person camera is on; the two UI cameras and uibear are
		// switched on at a win or a loss.
		uicamera.enabled=false;
		uicamer2.enabled=false;
		fpscamera.enabled=true;
		uibear.SetActive(false);
		// Needs an active object tagged "levelinfo" with a Text component; otherwise the lookup
		// returns null and GetComponent throws.
		targetFoeLevelInfo=GameObject.FindGameObjectWithTag("levelinfo").GetComponent<Text>();
		anim = gameObject.GetComponent<Animation>();

		idleclip=Random.Range(0,10);
		if(idleclip>5)
		{
		anim.Play("idle2", PlayMode.StopAll);
		}
		else
		{
		anim.Play("idle", PlayMode.StopAll);
		}

		anim["idle2"].speed=2f;

		// Only the first grazing() is scheduled here; each later one is scheduled by Update when
		// the deer arrives.
		Invoke("grazing",1f);

		wincanvas.SetActive(false);
		LooseCanvas.SetActive(false);


		// Each level sets only its goal text, and only levels 0 and 1 also set the kill target;
		// for any other value the inspector's target and the existing text stay.
		if(PlayerPrefs.GetInt("currentlevel") == 0)
		{
			TotalNumberOfKillsForLevel=1;
			 targetFoeLevelInfo.text="Kill One Deer" ;
			}

		  if(PlayerPrefs.GetInt("currentlevel") == 1)
		 {TotalNumberOfKillsForLevel=2;
			 targetFoeLevelInfo.text="Kill Two Deer" ;
			}
		
		if(PlayerPrefs.GetInt("currentlevel") == 2)
		{
			 targetFoeLevelInfo.text="kill a Deer with a head shot" ;
			}

			if(PlayerPrefs.GetInt("currentlevel") == 3)
		  {
			 targetFoeLevelInfo.text="kill two Deer with one of the them from head shot" ;
			
			}
		 
		 if(PlayerPrefs.GetInt("currentlevel") == 4)
		  {
			 targetFoeLevelInfo.text="Kill two Deer with atleast one with a leg shot" ;
			
			}

			if(PlayerPrefs.GetInt("currentlevel") == 5)
			  {
			 targetFoeLevelInfo.text="Kill two Deer one with head and other with leg shot" ;
			
			}


			
			if(PlayerPrefs.GetInt("currentlevel") == 6)
			{
			 targetFoeLevelInfo.text="Kill two Deer with body shots" ;			
			}

			if(PlayerPrefs.GetInt("currentlevel") == 7)
			{
			 targetFoeLevelInfo.text="Kill two Deer one with leg and other with body shot" ;			
			}

			if(PlayerPrefs.GetInt("currentlevel") == 8)
			{
			 targetFoeLevelInfo.text="Kill two Deer one with head and other with leg shot" ;
		 }
	}

	void grazing()
	{
		 // Up to seven draws try to avoid repeating the previous point; with one grazing position
		 // nextpos always equals prevpos and the deer never walks.
		 nextpos = Random.Range (0, grazingpositions.Length);

		if(nextpos==prevpos)
		{
			nextpos = Random.Range (0, grazingpositions.Length);
		}

		if(nextpos==prevpos)
		{
			nextpos = Random.Range (0, grazingpositions.Length);
		}
		if(nextpos==prevpos)
		{
			nextpos = Random.Range (0, grazingpositions.Length);
		}
		if(nextpos==prevpos)
		{
			nextpos = Random.Range (0, grazingpositions.Length);
		}
		if(nextpos==prevpos)
		{
			nextpos = Random.Range (0, grazingpositions.Length);
		}
		if(nextpos==prevpos)
		{
			nextpos = Random.Range (0, grazingpositions.Length);
		}

			// With two grazing points each draw matches prevpos with chance 1/2, so all seven miss
			// with chance 1/128; arrivalcheck is still set, so Update's arrival test can run again
			// at the current point and schedule another grazing().
			if(nextpos!=prevpos)
			{
			
			walktonextpos=true;
			}
		
		
		arrivalcheck = true;
	}


	void Update ()
	{
		// When both screens are up, the win screen is kept and the lose canvas is hidden.
		if(LooseCanvas.activeSelf && wincanvas.activeSelf)
		{
            LooseCanvas.SetActive(false);
         
		}


		if (notrun == true)
		{
			if (death == false)
			{
				if (nextpos != prevpos && walktonextpos == true)
				{
					// Y is pinned to -10.44 for facing, movement and the arrival test.
					transform.LookAt(new Vector3 (grazingpositions[nextpos].transform.position.x, -10.44f, grazingpositions[nextpos].transform.position.z));      
					// Distance per frame; for example positionMoveTime 3 at 60 fps gives 0.05
					// units, and MoveTowards never moves past the target.
					float step = positionMoveTime * Time.deltaTime;
					anim.Play("walk", PlayMode.StopAll);
					transform.position = Vector3.MoveTowards (transform.position, new Vector3 (grazingpositions[nextpos].transform.position.x, -10.44f, grazingpositions[nextpos].transform.position.z), step);

				}
				// arrivalcheck limits this block to one run per arrival; it is cleared below and
				// set again only by the next grazing().
				if (gameObject.transform.position == new Vector3 (grazingpositions[nextpos].transform.position.x, -10.44f, grazingpositions[nextpos].transform.position.z) && arrivalcheck == true)
				{
					// Keeps only the heading left by LookAt and zeroes any tilt.
					transform.rotation = Quaternion.Euler (0f, transform.eulerAngles.y, 0f);
					walktonextpos=false;
					// Setting prevpos to nextpos stops the walk branch until grazing() picks a new
					// point 5 seconds later.
					prevpos = nextpos;
					idleclip=Random.Range(0,10);
					if(idleclip>5)
					{
					anim.Play("idle2", PlayMode.StopAll);
					}
					else
					{
					anim.Play("idle", PlayMode.StopAll);
					}
					
					// Uses scaled time, so a timeScale of 0 would hold the deer idle.
					Invoke("grazing",5f);
					
					arrivalcheck = false;
					
				}
			}
		}
		else if (run == true && death == false)
		{
			// Run branch after hear(): heads straight for endpoint at runspeed, ignoring the
			// grazing points.
			transform.LookAt(new Vector3 (endpoint.transform.position.x, -10.44f, endpoint.transform.position.z));
			float step = runspeed * Time.deltaTime;
			anim.Play("run", PlayMode.StopAll);
			transform.position = Vector3.MoveTowards (transform.position, new Vector3 (endpoint.transform.position.x, -10.44f, endpoint.transform.position.z), step);

			// Exact equality works because MoveTowards lands on the target exactly.
			if (gameObject.transform.position == new Vector3 (endpoint.transform.position.x, -10.44f, endpoint.transform.position.z) && wincanvas.activeSelf==false && notwon==true)
			{

				// Reaching the end point before any win counts as a loss: controls are hidden, the
				// lose canvas and an "ad" message to the "ads" object are shown, the cameras swap,
				// and player input and guns are disabled.
				pausebutton.SetActive(false);shootbutton.SetActive(false);zoombutton.SetActive(false);

				LooseCanvas.SetActive(true);
				GameObject.FindGameObjectWithTag("ads").SendMessage("ad");

				Time.timeScale = 1;
				uicamera.enabled=true;
				uicamer2.enabled=true;
				fpscamera.enabled=false;
				uibear.SetActive(true);
				anim.Play("idle2", PlayMode.StopAll);
				// Clearing run stops this branch, so the loss is raised once.
				run = false;
				
				// The "roundclear" messages go to components found by name, so the Player-tagged
				// object needs both FPSController and GunHanddle.
				GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
				for (int i = 0; i < guns.Length; i++)
				{
					guns[i].SetActive(false);
				}
			}
		}


		// Waits until the death animation has stopped before raising the lose screen, so the death
		// plays out first.
		if(loose == true && !anim.isPlaying)
		{
			LooseCanvas.SetActive(true);
			GameObject.FindGameObjectWithTag("ads").SendMessage("ad");
			
			
			pausebutton.SetActive(false);shootbutton.SetActive(false);zoombutton.SetActive(false);

			uicamera.enabled=true;
				uicamer2.enabled=true;
				fpscamera.enabled=false;
				uibear.SetActive(true);

			run=false;
				GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
				for (int i = 0; i < guns.Length; i++)
				{
					guns[i].SetActive(false);
				}
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
			loose = false;


		}
	}


	void died()
	{
		death = true;

		// Iterating a Transform yields only direct children, so deeper descendants keep their
		// tags.
		foreach(Transform child in transform)
		{
			 child.tag = "die";
		}
		gameObject.tag="die";
		

		
		anim.Play("death", PlayMode.StopAll);

		killscount+=1;


		// Levels 0 and 1 win when the shared count reaches the target exactly; for example on
		// level 1 (target 2) the first kill gives 1 and nothing happens, and the second gives 2
		// and wins.
		if(PlayerPrefs.GetInt("currentlevel") == 0)
		 {
		   if(killscount == TotalNumberOfKillsForLevel)
		   {
					notwon=false;
					GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
					GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
					reward=100;
					// The saved "level2" value is only raised, never lowered; level n stores n+2,
					// so replaying an earlier level keeps later progress.
					if(PlayerPrefs.GetInt("level2") < 2)
					{
						PlayerPrefs.SetInt("level2", 2);
					}
		   			// wingame() runs every 0.01 s until the death animation stops, then cancels
		   			// itself.
		   			InvokeRepeating("wingame", 0.01f, 0.01f);
		   }
		 }
		   
		   if(PlayerPrefs.GetInt("currentlevel") == 1)
		 {
		   if(killscount == TotalNumberOfKillsForLevel)
		   {
			   notwon=false;
			   GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
					GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
					reward=200;
				if(PlayerPrefs.GetInt("level2") < 3)
					{
					PlayerPrefs.SetInt("level2", 3);
					}
		   			InvokeRepeating("wingame", 0.01f, 0.01f);
		   }
		 }
		 

		 // Levels 2–8 test the static hit flags, which stay set until the next Start. If the rule
		 // still fails on the third kill, loose is set.
		 if(PlayerPrefs.GetInt("currentlevel") == 2)
		 {
		   if(head)
		   {
			   notwon=false;
			   GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
					GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
					if(PlayerPrefs.GetInt("level2") < 4)
					{
					PlayerPrefs.SetInt("level2", 4);
					}
			 reward=220; 
		   	InvokeRepeating("wingame", 0.01f, 0.01f);
		   }
		   else if(killscount==3)
		   {
			   Debug.Log("ewsdesdsC");
			loose = true;
		   }
		 }

		 

		 if(PlayerPrefs.GetInt("currentlevel") == 3)
		 {
		   // Example: a head shot on the first kill sets head, but the count is 1, so nothing
		   // happens; any second kill gives a count of 2 with head still set, and the level is
		   // won.
		   if(head && killscount>1)
		   {
			   notwon=false;
			   GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
					GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
					if(PlayerPrefs.GetInt("level2") < 5)
					{
					PlayerPrefs.SetInt("level2", 5);
					}
			 reward=300; 
		   	InvokeRepeating("wingame", 0.01f, 0.01f);
		   }
		   else if(killscount==3)
		   {
			   Debug.Log("ewsdesdsC");
			loose = true;
		   }
		 }

		 
         if(PlayerPrefs.GetInt("currentlevel") == 4)
		 {
		   if(legs && killscount>1)
		   {
			   notwon=false;
			   GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
					GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
					if(PlayerPrefs.GetInt("level2") < 6)
					{
					PlayerPrefs.SetInt("level2", 6);
					}
			reward=350;
		   	InvokeRepeating("wingame", 0.01f, 0.01f);
		   }
		   else if(killscount==3)
		   {
			   Debug.Log("ewsdesdsC");
			loose = true;
		   }
		 }

		 
		 if(PlayerPrefs.GetInt("currentlevel") == 5)
		 {
		   if(head && legs)
		   {
			   notwon=false;
			   GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
					GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
					if(PlayerPrefs.GetInt("level2") < 7)
					{
					PlayerPrefs.SetInt("level2", 7);
					}
			reward=360;
		   	InvokeRepeating("wingame", 0.01f, 0.01f);
		   }
		   else if(killscount==3)
		   {
			   Debug.Log("ewsdesdsC");
			loose = true;
		   }
		 }


		 if(PlayerPrefs.GetInt("currentlevel") == 6)
		 {
		   // Every shot so far has to be a body shot: one head or leg hit flag set anywhere in the
		   // round blocks this win.
		   if(body && !head && !legs && killscount>1)
		   {
			   notwon=false;
			   GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
					GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
					if(PlayerPrefs.GetInt("level2") < 8)
					{
					PlayerPrefs.SetInt("level2", 8);
					}
			reward=370;
		   	InvokeRepeating("wingame", 0.01f, 0.01f);
		   }
		   else if(killscount==3)
		   {
			   Debug.Log("ewsdesdsC");
			loose = true;
		   }
		 }


		 if(PlayerPrefs.GetInt("currentlevel") == 7)
		 {
		   if(body && legs)
		   {
			   notwon=false;
			   GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
					GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
					if(PlayerPrefs.GetInt("level2") < 9)
					{
					PlayerPrefs.SetInt("level2", 9);
					}
			reward=380;
		   	InvokeRepeating("wingame", 0.01f, 0.01f);
		   }
		   else if(killscount==3)
		   {
			   Debug.Log("ewsdesdsC");
			loose = true;
		   }
		 }

		 if(PlayerPrefs.GetInt("currentlevel") == 8)
		 {
		   if(head && legs)
		   {
			   notwon=false;
			   GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
					GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
					if(PlayerPrefs.GetInt("level2") < 10)
					{
					// Only on level 8 is "level3" set as well, and only when "level2" is raised to
					// 10.
					PlayerPrefs.SetInt("level3",1);
					PlayerPrefs.SetInt("level2", 10);
					}
			reward=390;
		   	InvokeRepeating("wingame", 0.01f, 0.01f);
		   }
		   else if(killscount==3)
		   {
			   Debug.Log("ewsdesdsC");
			loose = true;
		   }
		 }
	}

	/// <summary>
	/// Polled by InvokeRepeating from died(); it does nothing until no animation is playing, so the
	/// death animation finishes first.
	/// </summary>
	void wingame()
	{	
		if(anim.isPlaying==false)
		{	
		wincanvas.SetActive(true);
		for (int i = 0; i < guns.Length; i++)
				{
					guns[i].SetActive(false);
				}
		
		GameObject.FindGameObjectWithTag("rewardtext").SendMessage("message",reward);
		
		uicamera.enabled=true;
				uicamer2.enabled=true;
				pausebutton.SetActive(false);shootbutton.SetActive(false);zoombutton.SetActive(false);
				Time.timeScale = 1;
				
				fpscamera.enabled=false;
				uibear.SetActive(true);

		 // Cancels every pending Invoke on this component, including a scheduled grazing(), as
		 // well as the repeating wingame().
		 CancelInvoke();
		}
	}


	/// <summary>
	/// One-way switch from grazing to running; Update's run branch takes over on the next frame.
	/// </summary>
	void hear()
	{
		notrun=false;
		run=true;

		Debug.Log("i hear");
	}

	
}
