using UnityEngine;

public class MissionClear : MonoBehaviour {

    private bool Condition;

	// Use this for initialization
	void Start () {
        Condition = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        Debug.Log("Trigger Called by Truck");
         if (other.gameObject.tag == "Truck")
         {
             // Each truck entry schedules its own call, 3 seconds of scaled time later.
             Invoke("levelCleared", 3.0f); 
         }
    }
    void levelCleared()
    {
        GameManager.LevelCleared = true;
    }
   
}
