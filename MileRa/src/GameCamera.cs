/*
 * Base for cameras: it finds a child Camera on Awake, and subclasses report whether they move or
 * zoom.
 */
using UnityEngine;

public abstract class GameCamera : MonoBehaviour {


    public Camera Camera {
        get;
        private set;
    }

    public virtual void Awake() {
        Camera = GetComponentInChildren<Camera>();
    }

    public abstract bool MoveToTarget {
        get;
    }

    public abstract bool ZoomToTarget {
        get;
    }

}
