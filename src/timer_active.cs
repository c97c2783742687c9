using UnityEngine;

public class timer_active : MonoBehaviour {

    public RCC_Camera camera_script;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (!GameConditions.timer_once_bool)
        {
            // Re-zeroed every frame until the countdown starts, which overrides any other change
            // to the scale.
            Time.timeScale = 0;
           
        }
	}
    //when yes button is clicked
    public void Active_time()
    {
        Time.timeScale = 1;
        
        camera_script.enabled = true;
        // This flag is what stops Update from freezing the game again.
        GameConditions.timer_once_bool = true;
        
    }
}
