/*
 * Each frame, moves this object toward the MapCamera, on x and z only, in steps of twice its
 * spacing. Afterwards it lies within one spacing of the camera on both axes. Start must find a
 * MapCamera first.
 */
using UnityEngine;

public class MapVariance : MonoBehaviour {
    Vector3 spacing; 
    MapCamera mapCamera;

    void Start() {
        mapCamera = FindObjectOfType<MapCamera>();
        // With localScale.x of 2, spacing.x is 20.
        spacing = transform.localScale * 10f;
    }

    void Update () {
        Vector3 camPos = mapCamera.transform.position;
        Vector3 newPos = transform.position;
        bool modified = false;

        // With spacing.x 20 and the camera at 0, x = -50 becomes -10 after one 40-unit step.
        while(newPos.x < camPos.x - spacing.x) {
            modified = true;
            newPos.x += spacing.x * 2f;
        }

        while(newPos.x > camPos.x + spacing.x) {
            modified = true;
            newPos.x -= spacing.x * 2f;
        }

        while(newPos.z < camPos.z - spacing.z) {
            modified = true;
            newPos.z += spacing.z * 2f;
        }

        while(newPos.z > camPos.z + spacing.z) {
            modified = true;
            newPos.z -= spacing.z * 2f;
        }
        if(modified) {
            transform.position = newPos;
        }
    }
}
