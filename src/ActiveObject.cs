using UnityEngine;

public class ActiveObject : MonoBehaviour
{

    public GameObject ObjectCube;
    // Start is called before the first frame update
    void Start()
    {
        // Hidden at start, so the player's first entry reveals it; nothing in this class hides it
        // again.
        ObjectCube.SetActive(false);
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            print("active object is hjere trigger ");
            ObjectCube.SetActive(true);
        }
    }
}
