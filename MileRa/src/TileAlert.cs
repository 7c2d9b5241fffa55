using System.Collections;
using Lorsalio;
using MileRa;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Invokes callbacks on a click event when a building
/// completes construction.
/// </summary>
public class TileAlert : MonoBehaviour
{
    [SerializeField]
    private Alert m_tileAlertAsset;

    [SerializeField]
    private UnityEvent OnClickedAlertReady = new UnityEvent();

    [SerializeField]
    private UnityEvent OnClicked = new UnityEvent();

    private Alert m_alert;

    private GameObject m_buildingLevelInfo = null;

    private bool alertIsReady = false;

    /// <summary>
    /// Waits for the level info of the parent CityTile and attaches the alert.
    /// </summary>
    private IEnumerator SetUpAlert()
    {
        // Polls every frame until the parent CityTile exposes a LevelObject. Without a CityTile
        // parent, this loops forever.
        do
        {
            m_buildingLevelInfo = GetBuildingLevelInfo();
            yield return null;
        }
        while (m_buildingLevelInfo == null);

        if (m_tileAlertAsset != null)
        {
            AddAlertObject();

            // The alert is created later through the delayed population queue, so this waits for
            // the callback to assign m_alert.
            do
            {
                yield return null;
            }
            while (m_alert == null);

            m_alert.OnAlertReady += OnAlertReady;
            m_alert.OnAlertComplete += OnAlertComplete;
        }
    }

    /// <summary>
    /// Get the BuildingLevelInfo from this gameobjects CityTile parent.
    /// </summary>
    private GameObject GetBuildingLevelInfo()
    {
        var parentCityTile = GetComponentInParent<CityTile>();

        if (parentCityTile != null)
        {
            return parentCityTile.LevelObject;
        }

        return null;
    }

    private void OnEnable()
    {
        // Hiding the city stops the set-up; it starts again until the level info has come.
        if (m_buildingLevelInfo == null)
        {
            StartCoroutine(SetUpAlert());
        }

        if (m_buildingLevelInfo != null)
        {
            var canvasGroup = m_buildingLevelInfo.GetComponent<CanvasGroup>();
            // When re-enabled with the level info partly faded and no alert ready, the fade-in is
            // played again so the info is not left hidden.
            if (!alertIsReady && canvasGroup != null && canvasGroup.alpha < 1f)
            {
                OnAlertComplete();
            }
        }
    }

    /// <summary>
    /// Create and add the alert to this building object.
    /// </summary>
    private void AddAlertObject()
    {
        var cityBuildingRoots =
            gameObject.GetComponentsInChildren<CityBuildingUIRootNode>(true);

        if (cityBuildingRoots != null && cityBuildingRoots.Length > 0)
        {
            HLAssert.True(
                CityDelayedPopulationManager.Instance != null, 
                "AddAlertObject - CityDelayedPopulationManager.Instance is null!");

            // The alert is attached under the last UI root node found in the children.
            CityDelayedPopulationManager.Instance.AddObjectToQueue(
                cityBuildingRoots[cityBuildingRoots.Length - 1].transform,
                m_tileAlertAsset.gameObject,
                null,
                (GameObject newObj) => { m_alert = newObj.GetComponent<Alert>(); });
        }
    }

    private void OnAlertReady()
    {
        alertIsReady = true;

        if (m_buildingLevelInfo == null)
            return;

        var animator = m_buildingLevelInfo.GetComponent<Animator>();

        if (animator != null)
        {
            animator.Play("alpha-fade-out");
        }
    }

    private void OnAlertComplete()
    {
        if (m_buildingLevelInfo == null)
            return;

        var animator = 
            m_buildingLevelInfo.GetComponent<Animator>();

        if (animator != null)
        {
            animator.Play("alpha-fade-in");
        }
    }

    /// <summary>
    /// Called by event triggers in the editor.
    /// </summary>
    public void OnSelected()
    {
        if (alertIsReady)
        {
            OnClickedAlertReady.Invoke();
            NotifyAlert();
        }
        else
        {
            OnClicked.Invoke();
        }
    }

    public void NotifyAlert()
    {
        if (m_alert != null)
        {
            m_alert.Collect();
        }

        // The ready flag is cleared even when there is no alert object to collect.
        alertIsReady = false;
    }
}
