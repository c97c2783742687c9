using UnityEngine;

public class camera_change_view : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<Collider>().tag == "Player")
        { 
            // Only ever sets the static flag to true; nothing here clears it.
            RCC_Camera.distance_camera_max = true; print("player");

        }
    }
}
