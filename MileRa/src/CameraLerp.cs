/*
 * Glides a camera from its current position to a target while setting its orthographic size from a
 * second curve, both timed in seconds. Move records the start and end points and runs the Lerping
 * coroutine, which samples each curve until the longer one ends. It then sets the final values and
 * calls the OnLerpComplete hook. Disabling the component stops a running glide.
 */
using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;
using UnityEngine;

public class CameraLerp : MonoBehaviour {
    Camera          movingCamera;
    Coroutine       lerpingRoutine;
    Vector3         startingPosition = Vector3.zero;
    Vector3         endPosition      = Vector3.zero;
    [SerializeField] AnimationCurve movementCurve = new AnimationCurve();
    [SerializeField] AnimationCurve zoomCurve     = new AnimationCurve();

    public void Move(Camera cameraToMove, Vector3 target) {
        movingCamera     = cameraToMove;
        startingPosition = movingCamera.transform.position;
        endPosition      = target;

        // A second call stops the previous glide before starting a new one, so only one is
        // tracked.
        if (lerpingRoutine != null) {
            StopCoroutine(lerpingRoutine);
        }
        lerpingRoutine = StartCoroutine(Lerping());
    }

    IEnumerator Lerping() {
        var currentLerpPosition = 0f;
        var movementLength      = 0f;
        if (movementCurve.length > 0) {
            // The last key's time is taken as the curve's duration; an empty curve counts as zero.
            movementLength = movementCurve[movementCurve.length - 1].time;
        }

        var zoomLength = 0f;
        if (zoomCurve.length > 0) {
            zoomLength = zoomCurve[zoomCurve.length - 1].time;
        }

        // Example: movement ending at 1.0 and zoom at 2.0 runs about two seconds, with position
        // held at its 1.0 value after the first second.
        var lerpLength = movementLength >= zoomLength ? movementLength : zoomLength;

        while (currentLerpPosition <= lerpLength) {
            var lerpPosition = currentLerpPosition < movementLength ? currentLerpPosition : movementLength;
            // The movement curve's output is a fraction of the way from start to end, which
            // Vector3.Lerp clamps to 0–1, whereas the zoom curve's output is used directly as the
            // size.
            movingCamera.transform.position = Vector3.Lerp(startingPosition, endPosition, movementCurve.Evaluate(lerpPosition));
            lerpPosition                    = currentLerpPosition < zoomLength ? currentLerpPosition : zoomLength;
            movingCamera.orthographicSize   = zoomCurve.Evaluate(lerpPosition);
            currentLerpPosition += Time.deltaTime;
            yield return null;
        }

        // Time.deltaTime steps rarely land exactly on the end time, so the final values are set
        // explicitly here.
        movingCamera.transform.position = endPosition;
        movingCamera.orthographicSize   = zoomCurve.Evaluate(zoomLength);
        OnLerpComplete();
    }

    protected virtual void OnDisable() {
        if (lerpingRoutine != null) {
            StopCoroutine(lerpingRoutine);
        }
    }

    /// <summary>
    /// Subclasses override this to react when a glide finishes; a glide stopped early by Move or
    /// OnDisable never reaches this call.
    /// </summary>
    protected virtual void OnLerpComplete() { }
}
