using UnityEngine;

public class CheckPoints : MonoBehaviour
{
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
        if(other.tag == "Player")
        {
            // A static flag set on every player entry and never cleared in this class.
            GameConditions.bool_counter = true;
        }
    }
}
