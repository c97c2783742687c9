using UnityEngine;

public class BreakerScript : MonoBehaviour
{
    public GameObject customImage;
    bool con;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Truck")
        {
            Debug.Log("Image Trigger Called");
            con = true;
            if (con)
            {
                customImage.SetActive(true);
                // Invoke counts scaled time, so the freeze comes one second after the image
                // appears and the audio is muted.
                Invoke("freezUp", 1f);
                AudioListener.volume = 0;
            }
        }
    }
    void freezUp()
    {
        // Scaled time runs a millionth as fast, so one second of play takes about 11.6 days of
        // real time.
        Time.timeScale = 0.000001f;
    }
}
