using UnityEngine;

public class trigger_player : MonoBehaviour {

    public static bool parking_bool;
    public static float timer;

	// Use this for initialization
	void Start () {

        // Static, so it is shared by every instance and reset on each load.
        timer = 0;
        parking_bool = false;

	}
	
	// Update is called once per frame
	void Update () {

        if (parking_bool)
        {
            timer += Time.deltaTime; //call when ever player is in parking
            // The player must stay inside for 3 seconds of scaled time. Leaving restarts the
            // count.
            if (timer >= 3)
            {

                // timer is not reset here; only an exit clears it.
                GameManager.LevelCleared = true;
                parking_bool = false;
            }
        }
	
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Parking")
        {
            parking_bool = true;
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Parking")
        {
            timer = 0;
            parking_bool = false;
              

        }
    }
}
