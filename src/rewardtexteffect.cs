/*
 * Counts a reward up on the attached Text and adds it to the stored "totalcash". message(r) saves
 * the cash immediately, then repeats runs every 0.006 seconds and raises the shown number by one
 * until it equals r. At that point the tick sound stops, the second sound plays, and "ad" is sent
 * to the object tagged ads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class rewardtexteffect : MonoBehaviour
{
    int reward;
    int count;
    AudioSource[] sounds;

    void Start()
    {
        sounds = GetComponents<AudioSource>();
        // A stored 0 means audible, and any other value mutes both sounds. Two AudioSources are
        // required.
        if(PlayerPrefs.GetInt("sound")==0)
        {
            sounds[0].volume = 1;
            sounds[1].volume = 1;
            

        }
        else
        {
            sounds[0].volume =0;
            sounds[1].volume =0;
        }
        gameObject.GetComponent<Text>().text = "0";
        sounds[0].Play();

    }

    void message(int r)
    {
        reward = r;
        PlayerPrefs.SetInt("totalcash", PlayerPrefs.GetInt("totalcash")+ reward);
        // Example: r = 100 takes 100 ticks.
        InvokeRepeating("repeats",0.1f, 0.006f);
    }
    void repeats()
    {
        gameObject.GetComponent<Text>().text = (count + 1).ToString();
        count = count + 1;
        if (reward.ToString() == gameObject.GetComponent<Text>().text )
        {
            sounds[0].Stop();
            sounds[1].Play();
            gameObject.GetComponent<Text>().text = (reward).ToString();
            CancelInvoke();
            GameObject.FindGameObjectWithTag("ads").SendMessage("ad");
        }
    }
}
