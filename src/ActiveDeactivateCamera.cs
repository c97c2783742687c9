/*
 * Swaps between two cameras while a Player-tagged collider is inside this trigger: entering shows
 * Camera2 and hides Camera1.
 */
using UnityEngine;

public class ActiveDeactivateCamera : MonoBehaviour
{
    public GameObject Camera1, Camera2, Cube;

    void OnTriggerEnter(Collider other)
    {
        
        if (other.tag == "Player")
        {
            
            Debug.Log("Enter Trigger Called");

            Camera1.SetActive(false);
            Camera2.SetActive(true);
            
        }
    }
    /// <summary>
    /// Undoes the enter swap when the Player leaves the trigger.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            Debug.Log("Exit Trigger Called");
            Camera1.SetActive(true);
            Camera2.SetActive(false);
        }
    }


}
