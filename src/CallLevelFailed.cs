/*
 * Sets the shared static GameOver flag when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class CallLevelFailed : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            GameManager.GameOver = true;
        }
    }
}
