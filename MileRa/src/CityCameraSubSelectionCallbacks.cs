using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Allows users to specify callbacks on specific city camera sub-selection events.
/// </summary>
public class CityCameraSubSelectionCallbacks : MonoBehaviour
{
    #region Private Variables
    /// <summary>
    /// These are UnityEvents set up in the Inspector and raised from the static actions in
    /// CityCameraSubSelectionActions.
    /// </summary>
    [SerializeField]
    private UnityEvent MovingToRootCameraNode = new UnityEvent();

    [SerializeField]
    private UnityEvent MovingToSelectionCameraNode = new UnityEvent();

    [SerializeField]
    private UnityEvent ResettingCameraNode = new UnityEvent();
    #endregion

    #region Unity Functions
    /// <summary>
    /// Hook up to events.
    /// </summary>
    private void OnEnable()
    {
        // Subscribing only while enabled means disabled objects do not react to the static
        // actions. OnDisable must remove the same handlers, or they are left attached to the
        // static delegates.
        CityCameraSubSelectionActions.MovingToRootCameraNode += OnMovingToRootCameraNode;
        CityCameraSubSelectionActions.MovingToSelectionCameraNode += OnMovingToSelectionCameraNode;
        CityCameraSubSelectionActions.ResettingCameraNode += OnResettingCameraNode;
    }

    /// <summary>
    /// Hook down from events.
    /// </summary>
    private void OnDisable()
    {
        CityCameraSubSelectionActions.ResettingCameraNode -= OnResettingCameraNode;
        CityCameraSubSelectionActions.MovingToSelectionCameraNode -= OnMovingToSelectionCameraNode;
        CityCameraSubSelectionActions.MovingToRootCameraNode -= OnMovingToRootCameraNode;
    }
    #endregion

    #region Event Functions
    /// <summary>
    /// Invokes the OnMovingToRootCameraNode event.
    /// </summary>
    public void OnMovingToRootCameraNode()
    {
        MovingToRootCameraNode.Invoke();
    }

    /// <summary>
    /// Invokes the OnMovingToSelectionCameraNode event.
    /// </summary>
    public void OnMovingToSelectionCameraNode()
    {
        MovingToSelectionCameraNode.Invoke();
    }

    /// <summary>
    /// Invokes the OnResettingCameraNode event.
    /// </summary>
    public void OnResettingCameraNode()
    {
        ResettingCameraNode.Invoke();
    }
    #endregion
}
