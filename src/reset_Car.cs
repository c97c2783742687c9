using UnityEngine;

public class reset_Car : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    //reseting the player method
    public void Reset_player_ftn()
    {
        // Only raises the static flag; the reset itself happens in RCC_CarControllerV3.
        RCC_CarControllerV3.reset_bool = true;
    }
       
  
}
