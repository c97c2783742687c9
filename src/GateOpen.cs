using UnityEngine;

public class GateOpen : MonoBehaviour
{
    Animator Door;
    // Start is called before the first frame update
    void Start()
    {
        Door = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Runs every physics step while a truck is inside, so the Open flag keeps being set.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if (other.tag == "Truck")
        {
            Debug.Log("OnTrigger Called");
            Door.SetBool("Open", true);
            
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Truck")
        {
            Debug.Log("OnTriggerExit Called");
            // Any truck leaving closes the gate. If another truck is still inside, the next
            // OnTriggerStay reopens it.
            Door.SetBool("Open", false);

        }
    }
}
