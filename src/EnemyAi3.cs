/*
 * Drives one animal in a hunting level. It walks between randomly chosen grazing markers until
 * hear() switches it to a run toward endpoint, and died() scores each kill against the goal for
 * the level stored in PlayerPrefs under "currentlevel". The static killscount and the static head,
 * legs and body flags are shared by every instance, and each instance's Start resets them. A win
 * starts wingame on a repeating invoke that waits for the death animation to stop before it shows
 * the win canvas. A loss either sets loose, which Update handles the same way, or shows the lose
 * canvas as soon as the run reaches endpoint.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyAi3 : MonoBehaviour {

	public GameObject[] grazingpositions;
	public GameObject endpoint;
	public float runspeed;
	public int positionMoveTime;
	/// <summary>
	/// True while the animal grazes. hear() clears it, and from then on only the run flag decides
	/// whether Update moves the animal.
	/// </summary>
	bool notrun=true;
	Animation anim;
	/// <summary>
	/// Static, so every instance adds to one tally. The Start of each instance sets it back to
	/// zero.
	/// </summary>
	public static int killscount=0;
	int nextpos;
	int prevpos;
	/// <summary>
	/// Set once in died and never cleared. It stops both the grazing and the running movement in
	/// Update.
	/// </summary>
	bool death;
	/// <summary>
	/// Set by grazing and cleared on arrival, so the arrival block in Update runs at most once per
	/// pick.
	/// </summary>
	bool arrivalcheck;
	bool walktonextpos;
	bool run;
	public int TotalNumberOfKillsForLevel;
	public GameObject wincanvas;
	public GameObject LooseCanvas;
	/// <summary>
	/// Read by died for levels 2 to 8. Since they are static, a flag set on one kill still counts
	/// on a later kill in the same round.
	/// </summary>
	public static bool head;
	public static bool legs;
	public static bool body;
	Text targetFoeLevelInfo;

	public GameObject[] guns;
	public Camera uicamera;
	public Camera uicamer2;
	public Camera fpscamera;
	public GameObject uibear;
	/// <summary>
	/// Set only on the winning paths of died, then sent to the object tagged rewardtext by wingame.
	/// </summary>
	int reward;
	/// <summary>
	/// Set by died when the third kill misses the level goal. Update waits for the death animation
	/// to finish before it shows the lose screen.
	/// </summary>
	bool loose=false;

	public GameObject pausebutton;
	public GameObject shootbutton;
	public GameObject zoombutton;

	void Start () {
		// The int overload of Random.Range excludes its upper bound, so spawn falls in 0 to
		// Length-1. grazingpositions must not be empty.
		int spawn = Random.Range(0,grazingpositions.Length);
		transform.position = grazingpositions[spawn].transform.position;
		prevpos=spawn;
		head=false;
		legs=false;
		body=false;
		// Invoke delays run on scaled time, so a timeScale of 1 lets the first grazing call fire
		// one second later.
		Time.timeScale=1;
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
		killscount=0;
		uicamera.enabled=false;
		uicamer2.enabled=false;
		fpscamera.enabled=true;
		uibear.SetActive(false);

		// Needs an object tagged levelinfo that carries a Text component.
		targetFoeLevelInfo=GameObject.FindGameObjectWithTag("levelinfo").GetComponent<Text>();
		

		anim=gameObject.GetComponent<Animation>();
		anim.Play("idle1",PlayMode.StopAll);
		anim["idle1"].speed = 2f;
		anim["run"].speed = 0.6f;
		// This is the first pick. Each later pick is scheduled by the arrival block in Update.
		Invoke("grazing",1);

		wincanvas.SetActive(false);
		LooseCanvas.SetActive(false);


		// Only levels 0 and 1 overwrite TotalNumberOfKillsForLevel. The other levels keep the
		// inspector value, and died does not read it for them.
		if(PlayerPrefs.GetInt("currentlevel")==0){
			TotalNumberOfKillsForLevel=1;
			targetFoeLevelInfo.text="Kill One Fox";
		}else if(PlayerPrefs.GetInt("currentlevel")==1){
			TotalNumberOfKillsForLevel=2;
			targetFoeLevelInfo.text="Kill Two Fox";
		}else if(PlayerPrefs.GetInt("currentlevel")==2){
			targetFoeLevelInfo.text="kill a Fox with a head shot";
		}else if(PlayerPrefs.GetInt("currentlevel")==3){
			targetFoeLevelInfo.text="kill two Fox with one of the them from head shot";
		}else if(PlayerPrefs.GetInt("currentlevel")==4){
			targetFoeLevelInfo.text="Kill two Fox with atleast one with a leg shot";
		}else if(PlayerPrefs.GetInt("currentlevel")==5){
			targetFoeLevelInfo.text="Kill two Fox one with head and other with leg shot";
		}else if(PlayerPrefs.GetInt("currentlevel")==6){
			targetFoeLevelInfo.text="Kill two Fox with body shots";
		}else if(PlayerPrefs.GetInt("currentlevel")==7){
			targetFoeLevelInfo.text="Kill two Fox one with leg and other with body shot";
		}else if(PlayerPrefs.GetInt("currentlevel")==8){
			targetFoeLevelInfo.text="Kill two Fox one with head and other with leg shot";
		}

	}

	void grazing()
	{
		
		// Up to six draws try to avoid picking the spot in prevpos again; if every draw matches,
		// walktonextpos stays false and the animal does not walk this round.
		nextpos = Random.Range(0,grazingpositions.Length);
		if(nextpos==prevpos)
		nextpos = Random.Range(0,grazingpositions.Length);
		if(nextpos==prevpos)
		nextpos = Random.Range(0,grazingpositions.Length);
		if(nextpos==prevpos)
		nextpos = Random.Range(0,grazingpositions.Length);
		if(nextpos==prevpos)
		nextpos = Random.Range(0,grazingpositions.Length);
		if(nextpos==prevpos)
		nextpos = Random.Range(0,grazingpositions.Length);
		if(nextpos==prevpos)
		nextpos = Random.Range(0,grazingpositions.Length);

		if(nextpos!=prevpos)
		walktonextpos=true;

		// If no new spot was found, nextpos still names the spot already reached, so the arrival
		// test in Update can match at once and schedule the next pick.
		arrivalcheck=true;
	}
	
	void Update () {

		if(notrun)
		{
			if(!death){
				if(nextpos!=prevpos&&walktonextpos){
					
					// The y value is fixed at -10.44, so the animal turns and moves on that height
					// whatever the height of the marker.
					transform.LookAt(new Vector3(grazingpositions[nextpos].transform.position.x,-10.44f,grazingpositions[nextpos].transform.position.z));
					// positionMoveTime is in units per second. For example, 3 at a deltaTime of
					// 0.02 gives 0.06 per frame. MoveTowards never overshoots, so the position
					// lands exactly on the target, which the equality test below relies on.
					var step = positionMoveTime*Time.deltaTime;
					anim.Play("walk",PlayMode.StopAll); 
					transform.position = Vector3.MoveTowards(transform.position, new Vector3(grazingpositions[nextpos].transform.position.x,-10.44f,grazingpositions[nextpos].transform.position.z), step);	
				}
				// Compares against the marker at the walk height. arrivalcheck lets this block run
				// only once per grazing call.
				if(gameObject.transform.position==new Vector3(grazingpositions[nextpos].transform.position.x,-10.44f,grazingpositions[nextpos].transform.position.z)&&arrivalcheck){
					// Keeps only the yaw from LookAt, so the animal stands level while idle.
					transform.rotation=Quaternion.Euler(0,transform.eulerAngles.y,0);
					
					walktonextpos=false;
					// After this, prevpos holds the spot reached, so the walk branch in Update stays
					// idle until the next grazing call picks a new spot.
					prevpos=nextpos;
					anim.Play("idle1",PlayMode.StopAll);
					// The next spot is picked five seconds after arrival.
					Invoke("grazing",5);
					arrivalcheck=false;
				}
				
			}
		}else if(run){
			if(!death){
				
			transform.LookAt(new Vector3(endpoint.transform.position.x,-10.44f,endpoint.transform.position.z));
			var step = runspeed*Time.deltaTime;
			anim.Play("run",PlayMode.StopAll); 
			transform.position = Vector3.MoveTowards(transform.position, new Vector3(endpoint.transform.position.x,-10.44f,endpoint.transform.position.z), step);
			// Reaching endpoint counts as a loss, unless the win canvas is already showing from a
			// kill.
			if(gameObject.transform.position==new Vector3(endpoint.transform.position.x,-10.44f,endpoint.transform.position.z)&&!wincanvas.activeSelf){
				pausebutton.SetActive(false);
				shootbutton.SetActive(false);
				zoombutton.SetActive(false);
				LooseCanvas.SetActive(true);
				// Needs an object tagged ads that accepts the "ad" message.
				GameObject.FindGameObjectWithTag("ads").SendMessage("ad");
				Time.timeScale=1;
				uicamera.enabled=true;
				uicamer2.enabled=true;
				fpscamera.enabled=false;
				uibear.SetActive(true);
				anim.Play("idle1",PlayMode.StopAll);
				

				// Clearing run stops this branch. notrun stays false, so the animal then stands
				// still for good.
				run=false;
				GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
				for (int i = 0; i < guns.Length; i++)
					{
						guns[i].SetActive(false);
					}
			}
			}
		}

		if(loose){
			// Polled every frame, so the lose screen appears only once the death clip has
			// finished.
			if(!anim.isPlaying){
				LooseCanvas.SetActive(true);
				GameObject.FindGameObjectWithTag("ads").SendMessage("ad");
				
				pausebutton.SetActive(false);
				shootbutton.SetActive(false);
				zoombutton.SetActive(false);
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
				// Cleared so the lose screen is set up only once.
				loose=false;
			}
		}

		
	}

	void died()
	{
		death =true;
		// Retags the children and the root as "die". Only the direct children are changed, not
		// deeper descendants.
		foreach (Transform child in transform)
		{
     		child.tag="die";
		}
		gameObject.tag="die";
		anim.Play("death",PlayMode.StopAll);
		// The count rises before the level tests, so the first kill is tested with killscount
		// equal to 1.
		killscount+=1;
		if(PlayerPrefs.GetInt("currentlevel")==0){
			if(killscount==TotalNumberOfKillsForLevel)
			{
				GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
				reward=100;
				// The level3 key is only ever raised. For example, if it already holds 5, a win on
				// level 0 leaves it at 5.
				if (PlayerPrefs.GetInt("level3")<2){
					PlayerPrefs.SetInt("level3",2);
				}
				// Polls every 0.01 seconds until the death animation stops. wingame then cancels
				// the repeat.
				InvokeRepeating("wingame",0.01f,0.01f);
			}
		}
		else if(PlayerPrefs.GetInt("currentlevel")==1){
			if(killscount==TotalNumberOfKillsForLevel)
			{
				GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
				reward=200;
				if (PlayerPrefs.GetInt("level3")<3){
					PlayerPrefs.SetInt("level3",3);
				}
				InvokeRepeating("wingame",0.01f,0.01f);
			}
		}else if(PlayerPrefs.GetInt("currentlevel")==2){
			if(head){
				GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
				if (PlayerPrefs.GetInt("level3")<4){
					PlayerPrefs.SetInt("level3",4);
				}
				reward=220;
				InvokeRepeating("wingame",0.01f,0.01f);
			}else{
				// On levels 2 to 8, a kill that does not meet the goal is a loss only when it is
				// exactly the third kill.
				if(killscount==3){
					Debug.Log("ewsdesdsC");
					loose=true;
				}
			}
		}else if(PlayerPrefs.GetInt("currentlevel")==3){
			// Example: a head shot on the first kill sets head, but killscount is 1, so there is
			// no win. The second kill makes it 2, and the round is won.
			if(head&&killscount>1){
				GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
				if (PlayerPrefs.GetInt("level3")<5){
					PlayerPrefs.SetInt("level3",5);
				}
				reward=300;
				InvokeRepeating("wingame",0.01f,0.01f);
			}else{
				if(killscount==3){
					Debug.Log("ewsdesdsC");
					loose=true;
				}
			}
		}else if(PlayerPrefs.GetInt("currentlevel")==4){
			if(legs&&killscount>1){
				GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
				if (PlayerPrefs.GetInt("level3")<6){
					PlayerPrefs.SetInt("level3",6);
				}
				reward=350;
				InvokeRepeating("wingame",0.01f,0.01f);
			}else{
				if(killscount==3){
					Debug.Log("ewsdesdsC");
					loose=true;
				}
			}
		}else if(PlayerPrefs.GetInt("currentlevel")==5){
			if(head&&legs){
				GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
				if (PlayerPrefs.GetInt("level3")<7){
					PlayerPrefs.SetInt("level3",7);
				}
				reward=360;
				InvokeRepeating("wingame",0.01f,0.01f);
			}else{
				if(killscount==3){
					Debug.Log("ewsdesdsC");
					loose=true;
				}
			}
		}else if(PlayerPrefs.GetInt("currentlevel")==6){
			// The round must reach two kills with body set while head and legs were never set
			// during it.
			if(body&&!head&&!legs&&killscount>1){
				GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
				if (PlayerPrefs.GetInt("level3")<8){
					PlayerPrefs.SetInt("level3",8);
				}
				reward=370;
				InvokeRepeating("wingame",0.01f,0.01f);
			}else{
				if(killscount==3){
					Debug.Log("ewsdesdsC");
					loose=true;
				}
			}
		}else if(PlayerPrefs.GetInt("currentlevel")==7){
			if(body&&legs)
			{
				GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
				if (PlayerPrefs.GetInt("level3")<9){
					PlayerPrefs.SetInt("level3",9);
				}
				reward=380;
				InvokeRepeating("wingame",0.01f,0.01f);
			}else{
				if(killscount==3){
					Debug.Log("ewsdesdsC");
					loose=true;
				}
			}
		}else if(PlayerPrefs.GetInt("currentlevel")==8){
			if(head&&legs){
				GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
				if (PlayerPrefs.GetInt("level3")<10){
					// level4 is set to 1 only in the same step that first raises level3 to 10.
					PlayerPrefs.SetInt("level4",1);
					PlayerPrefs.SetInt("level3",10);
				}
				reward=390;
				InvokeRepeating("wingame",0.01f,0.01f);
			}else{
				if(killscount==3){
					Debug.Log("ewsdesdsC");
					loose=true;
				}
			}
		}
		


	}

	void wingame(){
		// Called repeatedly by InvokeRepeating. It does nothing until the death animation stops
		// playing.
		if(!anim.isPlaying){
			wincanvas.SetActive(true);
			for (int i = 0; i < guns.Length; i++)
					{
						guns[i].SetActive(false);
					}
			GameObject.FindGameObjectWithTag("rewardtext").SendMessage("message",reward);
			uicamera.enabled=true;
			pausebutton.SetActive(false);
			shootbutton.SetActive(false);
			zoombutton.SetActive(false);
			Time.timeScale=1;
			uicamer2.enabled=true;
			fpscamera.enabled=false;
			uibear.SetActive(true);
			// Cancels every invoke on this component, including the repeat and any pending grazing
			// call.
			CancelInvoke();
		}
	}

	/// <summary>
	/// After this call, a pending grazing invoke still fires, but it only sets flags that Update
	/// reads while notrun is true.
	/// </summary>
	void hear(){
		notrun=false;
		run=true;
		Debug.Log("i hear");
	}
}
