// A plain stand-in for the car-controller asset's chase camera: there is no renderer here, so it
// only keeps its follow distance.
using UnityEngine;

public class RCC_Camera : MonoBehaviour {

    public static bool distance_camera_max;
    public float distance = 6;
    public float max_distance = 12;

    void Update () {
        if (distance_camera_max)
            distance = max_distance;
    }
}
