using UnityEngine;

public class textttt : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Missing "Cash" key reads as 0; refetched each frame so external changes show.
        gameObject.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetInt("Cash").ToString();
    }
}
