using Lorsalio;
using UnityEngine;

/// <summary>
/// Contains functionalities necessary to perform sub selection of
/// buildings into their camera nodes.
/// </summary>
public class CityCameraSubSelection : MonoBehaviour
{
    #region Inspector
    [SerializeField, 
     Tooltip("Context menu's animator which contains the selection animations")]
    private Animator contextMenuAnimator;
    #endregion

    #region Private Variables
    private CityCamera cityCamera;
    private CityBuildingSelectionCameraNode cityBuildingSelectionCameraNode;
    private CityBuildingCameraRootNode cityBuildingCameraRootNode;

    [SerializeField, Space(10),
     Tooltip("Selection animator state name")]
    private string selectionStateName = string.Empty;

    [SerializeField,
    Tooltip("Deselection animator state name")]
    private string deselectionStateName = string.Empty;

    [SerializeField,
     Tooltip("Reset animator state name")]
    private string resetStateName = string.Empty;
    #endregion

    #region Unity Functions
    /// <summary>
    /// Gets references and sanity checks.
    /// </summary>
    protected void Start()
    {
        // ContextUIManager.GameCamera is set in CityCamera.OnEnable, so this only succeeds if that
        // camera has been enabled before this Start runs.
        cityCamera =MonoSingleton<ContextUIManager>.Instance.GameCamera as CityCamera;

        if (cityCamera == null)
        {
            HLOutput.LogError ("Failed to get the CityCamera from the worldCamera.");
        }
    }
    
    /// <summary>
    /// Hook up to events.
    /// </summary>
    protected void OnEnable()
    {
        CityCameraSubSelectionActions.MoveToRootCameraNode += MoveToRootCameraNode;
    }

    /// <summary>
    /// Hook down to events.
    /// </summary>
    protected void OnDisable()
    {
        CityCameraSubSelectionActions.MoveToRootCameraNode -= MoveToRootCameraNode;
    }
    #endregion

    #region Public Functions and Event Callbacks
    /// <summary>
    /// Used primarily by the animations to prepare the camera
    /// nodes before it gets moved in game.
    /// </summary>
    public void GetCityBuildingSelectionCameraNode()
    {
        cityBuildingSelectionCameraNode = FindSelectionCameraNode();
        // Both nodes are read from the camera's current TargetGameObject, so this has to run after
        // a building has been selected, while the root node is the target.
        cityBuildingCameraRootNode = cityCamera.TargetGameObject.GetComponent<CityBuildingCameraRootNode>();
    }

    /// <summary>
    /// Callback called by Animation or UI event trigger.
    /// </summary>
    public void MoveToSelectionCameraNode()
    {
        // If any reference is missing the call does nothing, and no camera move, animation or
        // event happens.
        var allComponentsNotNull
            = cityCamera != null
                && cityBuildingSelectionCameraNode != null
                && contextMenuAnimator != null;

        if (allComponentsNotNull)
        {
            cityCamera
                .OnSelected(
                    true, 
                    cityBuildingSelectionCameraNode.gameObject, 
                    true);

            contextMenuAnimator.Play(selectionStateName);
            CityCameraSubSelectionActions.InvokeMovingToSelectionCameraNode();
        }
    }
    
    /// <summary>
    /// Callback called by Animation or UI event trigger. 
    /// Contextual Events triggerable in animation.
    /// </summary>
    public void MoveToRootCameraNode()
    {
        var allComponentsNotNull 
            = cityCamera != null
            && cityBuildingCameraRootNode != null
            && contextMenuAnimator != null;

        // TargetGameObject is read before the null check, so a missing cityCamera throws here
        // rather than being skipped.
        GameObject theTarget = cityCamera.TargetGameObject;
        if (allComponentsNotNull)
        {
            // When the root node is already the target, nothing happens, which avoids replaying
            // the deselection animation and event.
            if(theTarget == null || theTarget.transform != 
                        cityBuildingCameraRootNode.gameObject.transform)
            {
                cityCamera
                    .OnSelected(
                        true,
                        cityBuildingCameraRootNode.gameObject,
                        false
                        );

                contextMenuAnimator.Play(deselectionStateName);
                CityCameraSubSelectionActions.InvokeMovingToRootCameraNode();
            }
        }
    }
    
    /// <summary>
    /// Callback called by Animation or UI event trigger.
    /// </summary>
    public void Reset()
    {
        var allComponentsNotNull
            = contextMenuAnimator != null;

        if (allComponentsNotNull)
        {
            contextMenuAnimator.Play(resetStateName);
            // Updating with a zero time step applies the reset state right away instead of on the
            // next frame.
            contextMenuAnimator.Update(0);

            CityCameraSubSelectionActions.InvokeResettingCameraNode();
        }
    }
    #endregion

    #region Private Helper Functions
    
    /// <summary>
    /// Gets the <see cref="CityBuildingSelectionCameraNode"/> from the 
    /// city camera's target game object.
    /// </summary>
    /// <returns>The Selection Camera's Node.</returns>
    private CityBuildingSelectionCameraNode FindSelectionCameraNode()
    {
        CityBuildingSelectionCameraNode cityBuildingSelectionCameraNode
            = null;

        if(cityCamera)
        {
            var cityCameraRootNode = cityCamera.TargetGameObject;

            // The search includes inactive children, because the selection node may be disabled
            // until it is used.
            cityBuildingSelectionCameraNode
                = cityCameraRootNode.GetComponentInChildren<CityBuildingSelectionCameraNode>(true);
        }

        return cityBuildingSelectionCameraNode;
    }
    #endregion
}
