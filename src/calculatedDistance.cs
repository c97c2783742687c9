using UnityEngine;
using UnityEngine.UI;

public class calculatedDistance : MonoBehaviour {

    public GameObject textobject;
    public float score;
    bool condition;

	// Use this for initialization
	void Start () {
        score = 20;
	}
	
	// Update is called once per frame
	void Update () {
        if (condition)
        {
            // Grows by its own size per second, so the figure depends only on time spent inside
            // the trigger. At 60 fps, 20 becomes about 54 after one second.
            score = score + (score * Time.deltaTime);
            textobject.GetComponent<Text>().text = "Counting Jump :"+score.ToString("0")+" Metres";
        }
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            condition=true;
            // A new jump counts from 20, and the last one's pending Deactivate no longer runs.
            CancelInvoke("Deactivate");
            score = 20;
            textobject.SetActive(true);
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            
            // textobject needs an Animator with a "Popup" state.
            textobject.GetComponent<Animator>().Play("Popup");
            textobject.GetComponent<Text>().text="Final Jump :"+score.ToString("0")+" Metres";
            Invoke("Deactivate", 4.0f);
            condition = false;
        }
    }
    void Deactivate()
    {
        textobject.SetActive(false);
        score = 20;
    }

}
