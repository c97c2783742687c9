/*
 * Runs a timed checkpoint level: it spawns the player vehicle chosen in saved preferences, counts
 * the timer down once another script sets timer_once_bool, and walks through the checkpoints one
 * at a time. Other scripts drive it through static flags: setting bool_counter retires the current
 * checkpoint, timer_add_bool adds 30 seconds, and less_timer is raised once when time drops below
 * 20. When time runs out it sets GameManager.GameOver and nearly freezes time, while clearing
 * every checkpoint reveals the finish point.
 */
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine;

public class GameConditions : MonoBehaviour {
    public float Timer;
    public GameObject Timertext;
    public static bool timer_once_bool;

    public GameObject[] check_points;
    public Text ShowCoins;
    public int coins;
    public AudioClip impact;
    public static bool bool_counter;
    int array_counter;

    public GameObject finish_point;
    public GameObject[] player;
    public Transform start_point;

    public static bool timer_add_bool; //adding 30 seconds to Timer when player's trapped in traffic
    public static bool less_timer; //to Check Whether timer goes below 20 seconds or not

    bool once;
    bool Condition = true;

    void Awake()
    {
        // A saved value of 0 spawns player[2] and 2 spawns player[0], swapping those two, while
        // any other value indexes directly, so 1 spawns player[1].
        if (PlayerPrefs.GetInt("GunSelected") == 0)
        Instantiate(player[2], start_point.transform.position, start_point.transform.rotation);
        else if (PlayerPrefs.GetInt("GunSelected") == 2)
            Instantiate(player[0], start_point.transform.position, start_point.transform.rotation);
        else
            Instantiate(player[PlayerPrefs.GetInt("GunSelected")], start_point.transform.position, start_point.transform.rotation);

    }

	// Use this for initialization
	void Start () {

        // The level starts frozen, so Time.deltaTime is 0 and the countdown only moves once
        // another script restores the time scale.
        Time.timeScale = 0;
        once = false;
        timer_add_bool = false;
        less_timer = false;
        bool_counter = false; //to get control on adding checkpoints
        timer_once_bool = false;
        

        // coins holds the number of checkpoints left and drops by one in each deactive call.
        coins = check_points.Length;
        array_counter = 0;
  
	}
	// Update is called once per frame
	void Update () {

        if (timer_add_bool)
        {            
               Timer += 30;
               timer_add_bool = false;            
        }
        if (timer_once_bool)
        {
            Timer -= Time.deltaTime; //setting the limit to the timer
            if (Timer < 20 && !once)
            {
                less_timer=true;
                once = true;
            }    
               
          
            Timertext.GetComponent<Text>().text = Timer.ToString("0");

            if (bool_counter)
            {
                deactive();
                bool_counter = false;
            }

            if (Timer <= 0 && Condition)
            {
                Condition = false;
                GameManager.GameOver = true;
                Time.timeScale = 0.00001f;
            }
          }
      
    }
    /// <summary>
    /// Checkpoints are expected to be active one at a time in array order, with array_counter
    /// pointing at the current one; once it reaches the array length, the finish point takes over
    /// from the checkpoints.
    /// </summary>
    void deactive()
    {
        coins = coins - 1;
         
        check_points[array_counter].SetActive(false);
        array_counter = array_counter+1;

        if (array_counter == check_points.Length)
        {
            ShowCoins.text = "Get to Finish";
            ShowCoins.GetComponent<Text>().resizeTextMaxSize = 30;
            finish_point.SetActive(true);
        }
        else
        {
            check_points[array_counter].SetActive(true);
            ShowCoins.text=coins.ToString();    
        }
    }
}
