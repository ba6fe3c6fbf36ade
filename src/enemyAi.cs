/*
 * Drives one bear: it grazes between random spots, flees to an escape point once hear is called,
 * and judges the level's goal when died is called. Start resets the shared static counters and hit
 * flags, picks the spawn and escape point, and sets the goal text from the stored "currentlevel".
 * Update moves the bear according to its mode, counts an escape once, and shows the lose screen
 * when three bears are counted. A met goal polls wingame and a missed one sets loose. Both wait
 * for the death animation to end before showing the result screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class enemyAi : MonoBehaviour
{
    /// <summary>
    /// Spots where the bear spawns and between which it walks. prevpos and nextpos hold indices
    /// into this array.
    /// </summary>
    public GameObject[] grazingpositions;
    /// <summary>
    /// Escape points; Start picks one of them for each bear.
    /// </summary>
    public GameObject[] endpoint;
    public float runspeed;
    /// <summary>
    /// Walking speed in units per second, whatever the name suggests, because Update multiplies it
    /// by Time.deltaTime.
    /// </summary>
    public int positionMoveTime;
    Animation anim;
    int nextpos;
    int prevpos;
    int endpointindex;
    bool death;
    bool arrivalcheck;
    bool walktonextpos;
    bool run;
    bool reached;
    /// <summary>
    /// Only levels 0 and 1 set and read this. Other levels keep the inspector value, and died
    /// ignores it for them.
    /// </summary>
    public int TotalNumberOfKillsForLevel;
    public GameObject wincanvas;
    public GameObject LooseCanvas;
    /// <summary>
    /// Static hit-zone flags shared by all bears. Start is the only place in this class that clears
    /// them, so a hit recorded on an earlier bear still counts for the goals of levels 2 to 8 that
    /// died checks.
    /// </summary>
    public static  bool head = false;
    public static bool legs = false;
    public static bool body = false;
    Text targetFoeLevelInfo;
    public GameObject[] guns;
    public Camera uicamera;
    public Camera uicamer2;
    public Camera fpscamera;
    public GameObject uibear;
    /// <summary>
    /// Static count of bears that reached their escape point, plus one for every death, because
    /// died adds one too. Update shows the lose screen when this reaches three or more at an
    /// escape.
    /// </summary>
    public static int numberofenemiesreach;
    int reward;
    /// <summary>
    /// Set by died when the third kill misses the goal. Update then waits for the death clip to
    /// finish before showing the lose screen.
    /// </summary>
    bool loose;
    /// <summary>
    /// True while the bear grazes. hear sets it false, which moves Update to the run branch for the
    /// rest of the level.
    /// </summary>
    bool notrun = true;
    public GameObject pausebutton;
    public GameObject shootbutton;
    public GameObject zoombutton;
    /// <summary>
    /// Static kill count shared by all bears. The win and loss checks in died compare against it.
    /// </summary>
    public static int killscount = 0;
    void Start()
    {
        // Every bear's Start sets these shared statics back, so they count from scene load.
        numberofenemiesreach = 0;
        int spawn = Random.Range(0, grazingpositions.Length);
        transform.position = grazingpositions[spawn].transform.position;
        prevpos = spawn;
        // The escape endpoint is fixed for the whole level.
        endpointindex = Random.Range(0, endpoint.Length);
        head = false;
        legs = false;
        body = false;
        // Keeps the device screen from dimming during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Resumes normal time in case a previous scene left the game paused.
        Time.timeScale = 1;
        killscount = 0;
        uicamera.enabled = false;
        uicamer2.enabled = false;
        fpscamera.enabled = true;
        uibear.SetActive(false);
        targetFoeLevelInfo = GameObject.FindGameObjectWithTag("levelinfo").GetComponent<Text>();
        anim = gameObject.GetComponent<Animation>();
        anim.Play("idle4Legs", PlayMode.StopAll);
        anim["idle4Legs"].speed = 2;
        // The first grazing choice comes one second after start. Later choices are scheduled five
        // seconds after each arrival.
        Invoke("grazing", 1);
        wincanvas.SetActive(false);
        LooseCanvas.SetActive(false);

        // For a level above 8, neither the goal text nor the kill target is changed here.
        if (PlayerPrefs.GetInt("currentlevel") == 0)
        {
            TotalNumberOfKillsForLevel = 1;
            targetFoeLevelInfo.text = "Kill One Bear";
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 1)
        {
            TotalNumberOfKillsForLevel = 2;
            targetFoeLevelInfo.text = "Kill Two Bear";

        }
        else if (PlayerPrefs.GetInt("currentlevel") == 2)
        {
            targetFoeLevelInfo.text = "kill a bear with a head shot";
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 3)
        {
            targetFoeLevelInfo.text = "kill two bear with one of the them from head shot";

        }
        else if (PlayerPrefs.GetInt("currentlevel") == 4)
        {
            targetFoeLevelInfo.text = "Kill two bear with atleast one with a leg shot";

        }
        else if (PlayerPrefs.GetInt("currentlevel") == 5)
        {
            targetFoeLevelInfo.text = "Kill two bear one with head and other with leg shot";

        }
        else if (PlayerPrefs.GetInt("currentlevel") == 6)
        {
            targetFoeLevelInfo.text = "Kill two bear with body shots";

        }
        else if (PlayerPrefs.GetInt("currentlevel") == 7)
        {
            targetFoeLevelInfo.text = "Kill two bear one with leg and other with body shot";

        }
        else if (PlayerPrefs.GetInt("currentlevel") == 8)
        {
            
            targetFoeLevelInfo.text = "Kill two bear one with head and other with leg shot";

        }

    }

    /// <summary>
    /// Draws up to seven times for a spot index other than prevpos. If every draw matches,
    /// walktonextpos stays false and the bear does not walk this round. A different index is only
    /// possible with at least two spots.
    /// </summary>
    void grazing()
    {
        nextpos = Random.Range(0, grazingpositions.Length);
        if (nextpos == prevpos)
        {
            nextpos = Random.Range(0, grazingpositions.Length);
            if (nextpos == prevpos)
            {
                nextpos = Random.Range(0, grazingpositions.Length);
                if (nextpos == prevpos)
                {
                    nextpos = Random.Range(0, grazingpositions.Length);
                    if (nextpos == prevpos)
                    {
                        nextpos = Random.Range(0, grazingpositions.Length);
                        if (nextpos == prevpos)
                        {
                            nextpos = Random.Range(0, grazingpositions.Length);
                            if (nextpos == prevpos)
                            {
                                nextpos = Random.Range(0, grazingpositions.Length);
                            }
                        }
                    }
                }
            }

        }
        if (nextpos != prevpos)
        {
            walktonextpos = true;
        }
        // Enables a single arrival check in Update. The check clears it again, so grazing is
        // scheduled only once per arrival.
        arrivalcheck = true;
       
    }

    void Update()
    {
       
        // Grazing mode. After hear runs, notrun stays false and only the run branch can move the
        // bear.
        if (notrun)
        {
            if (death == false)
            {
                // The bear walks only when a spot different from the current one was drawn.
                if (nextpos != prevpos && walktonextpos == true)
                {
                    // The target is flattened to y = -10.44, so LookAt turns the bear level and
                    // MoveTowards keeps it at that height.
                    transform.LookAt(new Vector3(grazingpositions[nextpos].transform.position.x, -10.44f, grazingpositions[nextpos].transform.position.z));
                    // MoveTowards never overshoots, so the bear ends exactly on the flattened
                    // spot, which lets the equality check below match.
                    float speed = positionMoveTime * Time.deltaTime;
                    anim.Play("walk", PlayMode.StopAll);

                    transform.position = Vector3.MoveTowards(transform.position, new Vector3(grazingpositions[nextpos].transform.position.x, -10.44f, grazingpositions[nextpos].transform.position.z), speed);

                }
                // Vector3 == is an approximate match, against the spot at the walk height.
                if (gameObject.transform.position == new Vector3(grazingpositions[nextpos].transform.position.x, -10.44f, grazingpositions[nextpos].transform.position.z) && arrivalcheck == true)
                {
                    // Keeps only the heading and clears pitch and roll.
                    transform.rotation = Quaternion.Euler(0f, transform.eulerAngles.y, 0f);

                    walktonextpos = false;
                    prevpos = nextpos;
                    anim.Play("idle4Legs", PlayMode.StopAll);
                    // The next spot is drawn five seconds later, while the bear idles.
                    Invoke("grazing", 5);

                    arrivalcheck = false;
                }

            }

            
        }
        else if (run == true && death == false)
        {
            // Flee branch: it uses the same flattened-height steering as grazing, but moves at
            // runspeed toward the chosen escape point.
            transform.LookAt(new Vector3(endpoint[endpointindex].transform.position.x, -10.44f, endpoint[endpointindex].transform.position.z));
            float speed = runspeed * Time.deltaTime;
            anim.Play("run", PlayMode.StopAll);
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(endpoint[endpointindex].transform.position.x, -10.44f, endpoint[endpointindex].transform.position.z), speed);
            // Same height rule as grazing. While the bear stays here with run still true, this
            // block runs every frame, but counts the bear once.
            if (gameObject.transform.position == new Vector3(endpoint[endpointindex].transform.position.x, -10.44f, endpoint[endpointindex].transform.position.z))
            {
                if (!reached)
                {
                    reached = true;
                    numberofenemiesreach++;
                    Debug.Log(numberofenemiesreach);
                }
                // A win screen that is already showing blocks the loss. Example: two bears have
                // died (count 2), then this bear arrives and the count becomes 3, so the lose
                // screen shows.
                if (numberofenemiesreach>=3 && wincanvas.activeSelf == false)
                {
                    GameObject.FindGameObjectWithTag("ads").SendMessage("ad");

                    LooseCanvas.SetActive(true);
                    pausebutton.SetActive(false);
                    shootbutton.SetActive(false);
                    zoombutton.SetActive(false);
                    Time.timeScale = 1;
                    uicamera.enabled = true;
                    uicamer2.enabled = true;
                    fpscamera.enabled = false;
                    uibear.SetActive(true);
                    anim.Play("idle4Legs", PlayMode.StopAll);
                    // Setting run to false stops this branch, so this bear runs the lose sequence
                    // only once.
                    run = false;
                    // These are the same end-of-round steps as on the win and loss paths: both
                    // player components receive roundclear, and player input is disabled.
                    GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
                    GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
                    GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                    for (int i = 0; i < guns.Length; i++)
                    {
                        guns[i].SetActive(false);
                    }
                }
            }
        }
        if (loose == true)
        {



            // Waits until the death clip stops playing, so the lose screen appears after the death
            // animation.
            if (!anim.isPlaying)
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

                // Cleared so the lose screen is shown only once.
                loose = false;
            }

            
        }

    }

    /// <summary>
    /// Records the kill and checks this level's goal. A kill that meets the goal starts wingame. At
    /// levels 2 to 8, the third kill that does not meet the goal sets loose instead. Levels 0 and 1
    /// have no loss branch here.
    /// </summary>
    void died()
    {
        // Deaths also add to the shared escape count, so a later escape can reach the three needed
        // for the lose screen sooner.
        numberofenemiesreach++;


        // With death set, Update no longer moves this bear in either branch.
        death = true;
        foreach (Transform child in transform)
        {
            child.tag = "die";
        }
        // Retags the bear and its children as "die". A foreach over a Transform visits only direct
        // children.
        gameObject.tag = "die";
        anim.Play("4LegsDeath", PlayMode.StopAll);
        killscount++;
        
       
        if (PlayerPrefs.GetInt("currentlevel") == 0)
        {
           
            if (killscount == TotalNumberOfKillsForLevel)
            {
                GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                reward = 100;
                // The stored "level" only ever goes up, so replaying an earlier level keeps later
                // progress.
                if (PlayerPrefs.GetInt("level") < 1)
                {
                    PlayerPrefs.SetInt("level", 1);

                }
                // Calls wingame every 0.01 seconds until the death animation ends; wingame then
                // cancels the repeat.
                InvokeRepeating("wingame", 0.01f, 0.01f);
            }
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 1)
        {
            if (killscount == TotalNumberOfKillsForLevel)
            {
                GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                reward = 200;
                if (PlayerPrefs.GetInt("level") < 2)
                {
                    PlayerPrefs.SetInt("level", 2);
                  
                }
                InvokeRepeating("wingame", 0.01f, 0.01f);
            }
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 2)
        {
            // head may have been set by any earlier bear since Start.
            if (head == true)
            {
                GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                if (PlayerPrefs.GetInt("level") < 3)
                {
                    PlayerPrefs.SetInt("level", 3);
                }
                reward = 220;
                InvokeRepeating("wingame", 0.01f, 0.01f);
            }
            else if (killscount == 3)
            {
                Debug.Log("ewsdesdsC");
                loose = true;
            }
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 3)
        {
            // Example: a first kill by head shot sets head and makes killscount 1, so nothing
            // happens yet. The second kill makes killscount 2 and wins. If head is never set, the
            // third kill sets loose.
            if (head == true && killscount > 1)
            {
                GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                if (PlayerPrefs.GetInt("level") < 4)
                {
                    PlayerPrefs.SetInt("level", 4);
                }
                reward = 300;
                InvokeRepeating("wingame", 0.01f, 0.01f);
            }
            else if (killscount == 3)
            {
                Debug.Log("ewsdesdsC");
                loose = true;
            }
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 4)
        {
            if (legs == true && killscount > 1)
            {
                GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                if (PlayerPrefs.GetInt("level") < 5)
                {
                    PlayerPrefs.SetInt("level", 5);
                }
                reward = 350;
                InvokeRepeating("wingame", 0.01f, 0.01f);
            }
            else if (killscount == 3)
            {
                Debug.Log("ewsdesdsC");
                loose = true;
            }
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 5)
        {
            if (head == true && legs == true)
            {
                GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                if (PlayerPrefs.GetInt("level") < 6)
                {
                    PlayerPrefs.SetInt("level", 6);
                }
                reward = 360;
                InvokeRepeating("wingame", 0.01f, 0.01f);
            }
            else if (killscount == 3)
            {
                Debug.Log("ewsdesdsC");
                  loose = true;
            }
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 6)
        {
            // Wins only if no head or leg hit has been recorded at all. A single head or leg hit
            // therefore rules out the win for the level, and the third kill then sets loose.
            if (body == true && head == false && legs == false && killscount > 1)
            {
                GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                if (PlayerPrefs.GetInt("level") < 7)
                {
                    PlayerPrefs.SetInt("level", 7);
                }
                reward = 370;
                InvokeRepeating("wingame", 0.01f, 0.01f);
            }
            else if (killscount == 3)
            {
                Debug.Log("ewsdesdsC");
                loose = true;
            }
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 7)
        {
            if (body == true && legs == true)
            {
                GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                if (PlayerPrefs.GetInt("level") < 8)
                {
                    PlayerPrefs.SetInt("level", 8);
                    Debug.Log("renranix");
                }
                reward = 380;
                InvokeRepeating("wingame", 0.01f, 0.01f);
            }
            else if (killscount == 3)
            {
                Debug.Log("ewsdesdsC");
                loose = true;
            }
        }
        else if (PlayerPrefs.GetInt("currentlevel") == 8)
        {
            if (head == true && legs == true)
            {
                Debug.Log("renranix");
                GameObject.FindGameObjectWithTag("Player").GetComponent("FPSController").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent("GunHanddle").SendMessage("roundclear");
                GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
                if (PlayerPrefs.GetInt("level") < 9)
                {
                    PlayerPrefs.SetInt("level", 9);
                    // Clearing level 8 also sets "level2" to 1, but only when "level" was below 9.
                    PlayerPrefs.SetInt("level2", 1);
                    Debug.Log("renranix");
                }
                reward = 390;
                InvokeRepeating("wingame", 0.01f, 0.01f);
            }
            else if (killscount == 3)
            {
                Debug.Log("ewsdesdsC");
                loose = true;
            }
        }
    }

    /// <summary>
    /// Once the death clip has stopped, shows the win screen. It hides the play buttons and guns,
    /// switches to the UI cameras, and passes reward to the object tagged rewardtext. CancelInvoke
    /// with no arguments cancels every pending Invoke on this component, so it stops this repeat
    /// and also drops any scheduled grazing call.
    /// </summary>
    void wingame()
    {
        if (!anim.isPlaying)
        {

     
         wincanvas.SetActive(true);
        pausebutton.SetActive(false);
        shootbutton.SetActive(false);
        zoombutton.SetActive(false);
        for(int i =0;i<guns.Length;i++)
        {
                guns[i].SetActive(false);
        }
        Time.timeScale = 1;
            GameObject.FindGameObjectWithTag("rewardtext").SendMessage("message", reward);

            uicamera.enabled = true;
        uicamer2.enabled = true;
        fpscamera.enabled = false;
        uibear.SetActive(true);
        CancelInvoke();
            }
    }
    /// <summary>
    /// The bear flees for the rest of the level. A later grazing call only changes nextpos.
    /// </summary>
    void hear()
    {
        // notrun false takes the bear out of grazing, and run true selects the flee branch in
        // Update unless the bear is dead.
        notrun = false;
        run = true;
    }
   

}
