/*
 * A zebra target that wanders between random grazing points until a hear message sends it
 * galloping to an endpoint, and that judges each kill against the current level's goal. Start
 * places it at a random grazing point, sets the goal text from the "currentlevel" PlayerPrefs key
 * and schedules grazing. Grazing and Update then alternate: grazing picks a destination, Update
 * walks there, and on arrival Update schedules the next pick 5 s later. died updates the static
 * kill counter and reads the static head, legs and body flags. It then either polls wingame every
 * 0.01 s until the death animation ends, or sets loose, which Update turns into the lose screen
 * once the animation stops. The static fields are shared by every zebra in the scene and are reset
 * in Start.
 */
using UnityEngine;
using UnityEngine.UI;
public class EnemyAi4 : MonoBehaviour {

    /// <summary>
    /// Spawn and wander points, indexed by nextpos and prevpos; Start indexes it directly, so it
    /// needs at least one element.
    /// </summary>
    public GameObject[] grazingpositions;
    /// <summary>
    /// Flee target; reaching it at the pinned height before the level is won shows the lose screen.
    /// </summary>
    public GameObject endpoint;
    /// <summary>
    /// Gallop speed in units per second; it is multiplied by Time.deltaTime in the run branch.
    /// </summary>
    public float runspeed;
    /// <summary>
    /// Despite the name, it is the walking speed in units per second, multiplied by Time.deltaTime
    /// in Update.
    /// </summary>
    public int positionMoveTime;
    Animation anim;
    /// <summary>
    /// Destination index chosen by grazing; it defaults to 0 until the first pick.
    /// </summary>
    int nextpos;
    int prevpos;
    /// <summary>
    /// Set once in died; it blocks both movement branches so a dead zebra never walks or flees
    /// again.
    /// </summary>
    bool death;
    /// <summary>
    /// Armed by grazing and cleared on arrival, so the arrival block runs once per destination.
    /// </summary>
    bool arrivalcheck;
    bool walktonextpos;
    /// <summary>
    /// True while grazing; hear clears it and sets run, switching Update to the flee branch.
    /// </summary>
    bool notrun = true;
    bool run;
    /// <summary>
    /// Only levels 0 and 1 assign or read this; the other levels use the hit flags and killscount
    /// instead.
    /// </summary>
    public int TotalNumberOfKillsForLevel;
    public GameObject wincanvas;
    public GameObject LooseCanvas;
    /// <summary>
    /// Hit-zone flags that died reads for levels 2 to 8; this class only resets them, in Start.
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
    /// Set by died on a win and sent by wingame to the object tagged rewardtext.
    /// </summary>
    int reward;
    /// <summary>
    /// Set by died when a third kill misses the level goal; Update shows the lose screen once and
    /// then clears it.
    /// </summary>
    bool loose;
    public GameObject pausebutton;
    public GameObject shootbutton;
    public GameObject zoombutton;
    /// <summary>
    /// 0, 1 or 2: selects walk, walkEat or trot for the next leg.
    /// </summary>
    int walkclip;
    /// <summary>
    /// 0, 1 or 2: selects idleEat, idleBreathe or idleLookAround.
    /// </summary>
    int idleclip;
    /// <summary>
    /// Static, so one zebra winning the level stops any other zebra's flight from showing the lose
    /// screen.
    /// </summary>
    static bool notwon;
    /// <summary>
    /// Shared kill total across all zebras; for example, on level 1 the second zebra killed makes
    /// it 2, which matches the target of 2.
    /// </summary>
    public static int killscount=0;
    void Start()
    {
        notwon = true;
        // The int overload excludes the maximum, so this yields 0 to Length-1.
        int spawn = Random.Range(0, grazingpositions.Length);
        transform.position = grazingpositions[spawn].transform.position;
        prevpos = spawn;
        head = false;
        legs = false;
        body = false;
        // Restores normal time in case an earlier screen left the game paused.
        Time.timeScale = 1;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        killscount = 0;
        uicamera.enabled = false;
        uicamer2.enabled = false;
        fpscamera.enabled = true;
        uibear.SetActive(false);
        // Requires an object tagged levelinfo that has a Text component; otherwise this line
        // throws.
        targetFoeLevelInfo = GameObject.FindGameObjectWithTag("levelinfo").GetComponent<Text>();
        anim = gameObject.GetComponent<Animation>();
        walkclip = Random.Range(0, 3);
        idleclip = Random.Range(0, 3);
        if (idleclip == 0)
        {
            anim.Play("idleEat", PlayMode.StopAll);
        }
        else if (idleclip == 1)
        {
            anim.Play("idleBreathe", PlayMode.StopAll);
        }
        else
        {
            anim.Play("idleLookAround", PlayMode.StopAll);
        }
        // Until grazing runs, walktonextpos and arrivalcheck are false, so Update neither walks
        // nor triggers arrival even when the spawn index equals the default nextpos of 0.
        Invoke("grazing", .1f);
        wincanvas.SetActive(false);
        LooseCanvas.SetActive(false);
        // Values outside 0 to 8 leave the goal text unchanged and keep the inspector kill target.
        if (PlayerPrefs.GetInt("currentlevel") == 0)
        {
            TotalNumberOfKillsForLevel = 1;
            targetFoeLevelInfo.text = "Kill One Zebra";
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 1)
        {
            TotalNumberOfKillsForLevel = 2;

            targetFoeLevelInfo.text = "Kill Two Zebra";
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 2)
        {
            // From here on, TotalNumberOfKillsForLevel is left as set in the inspector; died
            // checks these levels through the hit flags.
            targetFoeLevelInfo.text = "kill a Zebra with a head shot";
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 3)
        {
            targetFoeLevelInfo.text = "kill two Zebra with one of the them from head shot";

        }
        else if (PlayerPrefs.GetInt("currentlevel") == 4)
        {

            targetFoeLevelInfo.text = "Kill two Zebra with atleast one with a leg shot";
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 5)
        {

            targetFoeLevelInfo.text = "Kill two Zebra one with head and other with leg shot";
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 6)
        {

            targetFoeLevelInfo.text = "Kill two Zebra with body shots";
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 7)
        {

            targetFoeLevelInfo.text = "Kill two Zebra one with leg and other with body shot";
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 8)
        {

            targetFoeLevelInfo.text = "Kill two Zebra one with head and other with leg shot";
        }

    }

    /// <summary>
    /// Picks the next destination. It runs 0.1 s after Start and 5 s after each arrival.
    /// </summary>
    void grazing()
    {
        nextpos = Random.Range(0, grazingpositions.Length);
        // prevpos holds the spot the zebra stands at, so these retries steer away from it. If all
        // six draws still hit it, walktonextpos stays false and the zebra stays put until the
        // next pick.
        if (nextpos == prevpos)
        {
            nextpos = Random.Range(0, grazingpositions.Length);
        }
        if (nextpos == prevpos)
        {
            nextpos = Random.Range(0, grazingpositions.Length);
        }
        if (nextpos == prevpos)
        {
            nextpos = Random.Range(0, grazingpositions.Length);
        }
        if (nextpos == prevpos)
        {
            nextpos = Random.Range(0, grazingpositions.Length);
        }
        if (nextpos == prevpos)
        {
            nextpos = Random.Range(0, grazingpositions.Length);
        }
        if (nextpos == prevpos)
        {
            nextpos = Random.Range(0, grazingpositions.Length);
        }
        if (nextpos != prevpos)
        {
            walktonextpos = true;
        }

        // Armed even when no new spot was found. The zebra already stands at nextpos, so the
        // arrival block fires next frame and schedules another pick.
        arrivalcheck = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Grazing branch; hear switches to the run branch below.
        if (notrun==true)
        {
            if (death == false)
            {

                if (nextpos != prevpos && walktonextpos == true)
                {
                    // The target height is pinned at -10.44, so the zebra ends up on that plane
                    // even if the grazing point's own height differs.
                    transform.LookAt(new Vector3(grazingpositions[nextpos].transform.position.x, -10.44f, grazingpositions[nextpos].transform.position.z));
                    // For example, 2 units per second at a 0.02 s frame moves 0.04 units this
                    // frame.
                    float speed = positionMoveTime * Time.deltaTime;
                    Debug.Log(walkclip);
                    if (walkclip == 0)
                    {
                        anim.Play("walk", PlayMode.StopAll);
                    }
                    else if (walkclip == 1)
                    {
                        anim.Play("walkEat", PlayMode.StopAll);
                    }
                    else
                    {
                        anim.Play("trot", PlayMode.StopAll);
                    }
                    // MoveTowards never overshoots, so the position ends exactly on the target and
                    // the equality check below can succeed.
                    transform.position = Vector3.MoveTowards(transform.position, new Vector3(grazingpositions[nextpos].transform.position.x, -10.44f, grazingpositions[nextpos].transform.position.z), speed);
                }
                // Vector3 == allows a tiny tolerance, and MoveTowards lands exactly on the target,
                // at the pinned height of -10.44.
                if (gameObject.transform.position == new Vector3(grazingpositions[nextpos].transform.position.x, -10.44f, grazingpositions[nextpos].transform.position.z) && arrivalcheck == true)
                {
                    // Keeps only the yaw left by LookAt, dropping any pitch from a height
                    // difference on the way.
                    transform.rotation = Quaternion.Euler(0, transform.eulerAngles.y, 0);
                    walktonextpos = false;
                    // Rerolled so the next leg may use a different walking clip.
                    walkclip = Random.Range(0, 3);
                    idleclip = Random.Range(0, 3);
                    // Setting prevpos to nextpos stops the walk branch above until grazing picks a new
                    // spot.
                    prevpos = nextpos;
                    idleclip = Random.Range(0, 3);
                    // Picks the idle clip with the same 0, 1, 2 mapping used in Start.
                    if (idleclip == 0)
                    {
                        anim.Play("idleEat", PlayMode.StopAll);
                    }
                    else if (idleclip == 1)
                    {
                        anim.Play("idleBreathe", PlayMode.StopAll);
                    }
                    else
                    {
                        anim.Play("idleLookAround", PlayMode.StopAll);
                    }
                    // The zebra rests 5 s before choosing the next spot. Clearing arrivalcheck
                    // stops this block from re-arming the Invoke every frame while it stands
                    // there.
                    Invoke("grazing", 5);
                    arrivalcheck = false;
                }

            }
        }
        else if (run == true && death == false)
        {
            // Run branch: entered after hear, while the zebra is alive.
            transform.LookAt(new Vector3(endpoint.transform.position.x, -10.44f, endpoint.transform.position.z));
            float speed = runspeed * Time.deltaTime;
            // The gallop clip is requested every frame the zebra is fleeing.
            anim.Play("galop", PlayMode.StopAll);
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(endpoint.transform.position.x, -10.44f, endpoint.transform.position.z), speed);

            // Arrival is checked at the pinned height again. The wincanvas and notwon checks stop
            // a zebra that flees after the goal is met from showing the lose screen.
            if (gameObject.transform.position == new Vector3(endpoint.transform.position.x, -10.44f, endpoint.transform.position.z) && wincanvas.activeSelf==false && notwon==true)
            {
                // Lose sequence: hides the HUD buttons, shows the lose canvas, asks the ads object
                // to run ad, swaps to the UI cameras and disables player input and guns.
                pausebutton.SetActive(false);
                shootbutton.SetActive(false);
                zoombutton.SetActive(false);
                LooseCanvas.SetActive(true);
                // Needs an object tagged ads whose component handles ad.
                GameObject.FindGameObjectWithTag("ads").SendMessage("ad");
                Time.timeScale = 1;
                uicamera.enabled = true;
                uicamer2.enabled = true;
                fpscamera.enabled = false;
                uibear.SetActive(true);
                int clip = Random.Range(0, 3);
                if (clip == 0)
                {
                    anim.Play("idleEat", PlayMode.StopAll);
                }
                else if (clip == 1)
                {
                    anim.Play("idleBreathe", PlayMode.StopAll);
                }
                else
                {
                    anim.Play("idleLookAround", PlayMode.StopAll);
                }
                // Clearing run, with notrun already false, leaves both branches idle, so this
                // block runs once.
                run = false;
                // The player's controller and gun components are reached by type name and told
                // roundclear through SendMessage.
                GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                for (int i = 0; i < guns.Length; i++)
                {
                    guns[i].SetActive(false);
                }
            }
        }

        // Waits for the death clip to finish before showing the lose screen, so the kill plays out
        // first.
        if (loose == true && anim.isPlaying == false)
        {
            LooseCanvas.SetActive(true);
            GameObject.FindGameObjectWithTag("ads").SendMessage("ad");
            pausebutton.SetActive(false);
            shootbutton.SetActive(false);
            zoombutton.SetActive(false);
            uicamera.enabled = true;
            uicamer2.enabled = true;
            fpscamera.enabled = false;
            uibear.SetActive(true);
            run = false;
            GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
            GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
            for (int i = 0; i < guns.Length; i++)
            {
                guns[i].SetActive(false);
            }
            GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
            // Cleared so the lose sequence runs only once.
            loose = false;
        }
    }
    /// <summary>
    /// Handles this zebra's death: marks it dead, retags it, plays the death clip, counts the kill
    /// and checks the current level's goal.
    /// </summary>
    void died()
    {
        death = true;
        // Iterating a Transform visits only its direct children, so deeper descendants keep their
        // tags.
        foreach (Transform child in transform)
        {
            child.tag = "die";
        }
        gameObject.tag = "die";
        anim.Play("death", PlayMode.StopAll);
        // Counted before the level checks, so each check sees this kill included.
        killscount++;
        if (PlayerPrefs.GetInt("currentlevel") == 0)
        {

            if (killscount == TotalNumberOfKillsForLevel)
            {
                notwon = false;
                GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                reward = 100;
                // The level4 key only ever rises: level 0 raises it to 2, and each level n in 1 to
                // 8 raises it to n + 2.
                if (PlayerPrefs.GetInt("level4") <2)
                {
                    PlayerPrefs.SetInt("level4", 2);
                }
                // Polls wingame every 0.01 s; wingame waits for the death clip to end and then
                // cancels the repeat.
                InvokeRepeating("wingame", .01f, .01f);
            }
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 1)
        {


            if (killscount == TotalNumberOfKillsForLevel)
            {
                notwon = false;
                GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                reward = 200;
                if (PlayerPrefs.GetInt("level4") < 3)
                {
                    PlayerPrefs.SetInt("level4", 3);
                }
                InvokeRepeating("wingame", .01f, .01f);
            }
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 2)
        {

            // Level 2 is won on any kill while head is set, whatever the kill count.
            if (head == true)
            {

                notwon = false;
                GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                if (PlayerPrefs.GetInt("level4") < 4)
                {
                    PlayerPrefs.SetInt("level4", 4);
                }
                reward = 220;
                InvokeRepeating("wingame", .01f, .01f);
            }
            else if (killscount == 3)
            {
                Debug.Log("ewsdesdsC");
                // A third kill that misses the goal loses the round; the later levels use the same
                // rule.
                loose = true;
            }
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 3)
        {

            // Level 3 needs at least two kills and the head flag.
            if (head == true && killscount > 1)
            {


                notwon = false;
                GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                if (PlayerPrefs.GetInt("level4") < 5)
                {
                    PlayerPrefs.SetInt("level4", 5);
                }
                reward = 300;
                InvokeRepeating("wingame", .01f, .01f);
            }
            else if (killscount == 3)
            {
                Debug.Log("ewsdesdsC");
                loose = true;
            }
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 4)
        {

            // Level 4 needs at least two kills and the legs flag.
            if (legs == true && killscount > 1)
            {


                notwon = false;
                GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                if (PlayerPrefs.GetInt("level4") < 6)
                {
                    PlayerPrefs.SetInt("level4", 6);
                }
                reward = 350;
                InvokeRepeating("wingame", .01f, .01f);
            }
            else if (killscount == 3)
            {
                Debug.Log("ewsdesdsC");
                loose = true;
            }
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 5)
        {

            // Level 5 is won as soon as both head and legs are set; killscount is not checked.
            if (head == true && legs == true)
            {


                notwon = false;
                GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                if (PlayerPrefs.GetInt("level4") < 7)
                {
                    PlayerPrefs.SetInt("level4", 7);
                }
                reward = 360;
                InvokeRepeating("wingame", .01f, .01f);
            }
            else if (killscount == 3)
            {
                Debug.Log("ewsdesdsC");
                loose = true;
            }
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 6)
        {

            // Level 6 needs at least two kills with only body hits, so any head or leg hit blocks
            // the win until killscount reaches 3.
            if (body == true && head == false && legs == false && killscount > 1)
            {


                notwon = false;
                GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                if (PlayerPrefs.GetInt("level4") < 8)
                {
                    PlayerPrefs.SetInt("level4", 8);
                }
                reward = 370;
                InvokeRepeating("wingame", .01f, .01f);
            }
            else if (killscount == 3)
            {
                Debug.Log("ewsdesdsC");
                loose = true;
            }
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 7)
        {

            // Level 7 needs both body and legs set, with no kill count check.
            if (body == true && legs == true)
            {


                notwon = false;
                GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                if (PlayerPrefs.GetInt("level4") < 9)
                {
                    PlayerPrefs.SetInt("level4", 9);
                }
                reward = 380;
                InvokeRepeating("wingame", .01f, .01f);
            }
            else if (killscount == 3)
            {
                Debug.Log("ewsdesdsC");
                loose = true;
            }
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 8)
        {

            // Level 8 uses the same condition as level 5.
            if (head == true && legs == true)
            {


                notwon = false;
                GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                if (PlayerPrefs.GetInt("level4") < 10)
                {
                    // Set inside the guard, so level5 is written only the first time level 8
                    // raises level4 to 10.
                    PlayerPrefs.SetInt("level5", 1);
                    PlayerPrefs.SetInt("level4", 10);
                }
                reward = 390;
                InvokeRepeating("wingame", .01f, .01f);
            }
            else if (killscount == 3)
            {
                Debug.Log("ewsdesdsC");
                loose = true;
            }
        }
    }

    /// <summary>
    /// Runs repeatedly from died until the death clip stops, then shows the win screen, hides the
    /// guns and HUD, sends reward to the rewardtext object and switches to the UI cameras.
    /// </summary>
    void wingame()
    {
        if (anim.isPlaying == false)
        {
            wincanvas.SetActive(true);
            for (int i = 0; i < guns.Length; i++)
            {
                guns[i].SetActive(false);
            }
            // Needs an object tagged rewardtext that handles message.
            GameObject.FindGameObjectWithTag("rewardtext").SendMessage("message", reward);
            uicamera.enabled = true;
            pausebutton.SetActive(false);
            shootbutton.SetActive(false);
            zoombutton.SetActive(false);
            Time.timeScale = 1;
            uicamer2.enabled = true;
            fpscamera.enabled = false;
            uibear.SetActive(true);
            // With no arguments, this cancels every pending Invoke on this component, including
            // this repeat and any scheduled grazing call.
            CancelInvoke();
        }
    }
    /// <summary>
    /// Switches the zebra from grazing to fleeing toward endpoint. A pending grazing call still
    /// runs, but the grazing branch no longer reads its fields.
    /// </summary>
    void hear()
    {
        notrun = false;
        run = true;
        print("i hear");
    }
}
