/*
 * Static event hub for camera sub-selection. One delegate asks listeners to move the camera to the
 * root camera node, and the other three announce moving to the root node, moving to the selection
 * node, and resetting. CityCameraSubSelection listens to the first and raises the other three, and
 * CityCameraSubSelectionCallbacks forwards those three to inspector events.
 */
using UnityEngine;

/// <summary>
/// Some events for the city camera sub selection.
/// </summary>
public class CityCameraSubSelectionActions : MonoBehaviour
{
    /// <summary>
    /// Each delegate starts as an empty lambda, so raising it with no subscribers does nothing.
    /// </summary>
    public static System.Action
        MoveToRootCameraNode = () => { };

    public static System.Action
        MovingToRootCameraNode = () => { };

    public static System.Action
        MovingToSelectionCameraNode = () => { };

    public static System.Action
        ResettingCameraNode = () => { };

    /// <summary>
    /// Unlike the other raisers, this one is an instance method.
    /// </summary>
    public void InvokeMoveToRootCameraNode()
    {
        if(MoveToRootCameraNode != null)
        {
            MoveToRootCameraNode();
        }
    }

    public static void InvokeMovingToRootCameraNode()
    {
        if (MovingToRootCameraNode != null)
        {
            MovingToRootCameraNode();
        }
    }

    public static void InvokeMovingToSelectionCameraNode()
    {
        if (MovingToSelectionCameraNode != null)
        {
            MovingToSelectionCameraNode();
        }
    }

    public static void InvokeResettingCameraNode()
    {
        if (ResettingCameraNode != null)
        {
            ResettingCameraNode();
        }
    }

}
