// A plain stand-in for the car-controller asset's vehicle: there is no vehicle physics here, so it
// only remembers where the car started and puts it back there on a reset.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour {

    public static bool reset_bool;
    Vector3 start_position;
    Quaternion start_rotation;

    void Start () {
        start_position = transform.position;
        start_rotation = transform.rotation;
    }

    void Update () {
        if (reset_bool)
        {
            transform.position = start_position;
            transform.rotation = start_rotation;
            reset_bool = false;
        }
    }
}
