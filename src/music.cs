using UnityEngine;

public class music : MonoBehaviour {

	// Use this for initialization
	void Start () {


        // A missing "vol" key reads as 0, so audio starts muted. AudioListener.volume affects the
        // whole game, not just this object.
        if (PlayerPrefs.GetInt("vol") == 0)
        {
            print("false audio");
            AudioListener.volume = 0;
            gameObject.SetActive(false);
        }

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
