using UnityEngine;

public class TruckTriiger : MonoBehaviour
{
    public Transform Location;
    public GameObject prefab;

	// Use this for initialization
	void Start () {
        
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Truck")
        {
            Debug.Log("Trigger Called");
            // Spawns one prefab per truck entry, so repeated entries stack copies at Location.
            Instantiate(prefab, Location.position, Location.rotation);
        }
    }

	// Update is called once per frame
	void Update () {
	
	}
}
