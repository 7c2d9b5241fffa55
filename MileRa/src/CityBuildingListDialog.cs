/*
 * Lists the city building types that can go on one tile and previews the one scrolled to. OnShow
 * takes the tile, directly or from a building view, and PopulateList instantiates one entry per
 * eligible type, each showing a new entity at that tile. The snapping scroll view reports page
 * changes, and OnPageChanged uses the page index to pick the matching entity from buildingViews.
 * It publishes that entity through currentBuilding and enables its preview at the tile. OnDisable
 * destroys the entries and disables the preview.
 */
using UnityEngine;
using Lorsalio.UI.Binding;
using Lorsalio.UI;
using System.Collections.Generic;
using UnityEngine.UI;
using Lorsalio.Utils;
using MileRa;

[System.Serializable]
public class CityBuildingListDialogParameters : GuiPageParameters
{
    public CityTile m_tile;
    public MileRa.BuildingView m_view;

    public CityBuildingListDialogParameters(CityTile tile, MileRa.BuildingView view)
    {
        m_tile = tile;
        m_view = view;
    }
}

public class CityBuildingListDialog : GuiPageContent
{
    [SerializeField]
    Transform listGrid;
    [SerializeField]
    GameObject listEntry;
    [SerializeField]
    ScrollRectVerticalSnap scrollRectVerticalSnap;  
    [SerializeField]
    ScrollRectSelection scrollRectSelection;
    [SerializeField]
    CityBuildingListDialogPreviewCache previewCache;

    private CityTile m_tile;
    /// <summary>
    /// Entities in the same order as the entries under listGrid, so a page index from the scroll
    /// snap maps directly to one entry.
    /// </summary>
    private List<Entity> buildingViews = new List<Entity>();

    public Bindable<Entity> currentBuilding = new Bindable<Entity>();

    protected void OnEnable()
    {
        scrollRectVerticalSnap.OnPageChanged += OnPageChanged; 
    }

    protected void OnDisable()
    {
        scrollRectVerticalSnap.OnPageChanged -= OnPageChanged;
        // Entries are destroyed on disable, so the list exists only while the dialog is showing.
        ObjectUtils.DestroyChildren(listGrid.gameObject);
        previewCache.DisablePreview();
    }

    public override void OnShow(GuiPageParameters parameters)
    {
        var stat = parameters as CityBuildingListDialogParameters;
        if (stat != null)
        {
            // The tile takes priority over the view's tile. If neither is set, the previous m_tile
            // stays, and PopulateList relies on it being set.
            if ( stat.m_tile != null )
            {
                m_tile = stat.m_tile;
            }
            else if ( stat.m_view != null )
            {
                m_tile = stat.m_view.Tile;
            }

            PopulateList();
        }
    }

    public void PopulateList()
    {
        buildingViews.Clear();

        // Existing entries are destroyed before rebuilding, so buildingViews and the children stay
        // in step.
        ObjectUtils.DestroyChildren( listGrid.gameObject );

        var buildings = GameDefinitions.Entities;
        List<Entities> entities = new List<Entities>();
        foreach (var bt in buildings)
        {
            var bd = bt.Value;
            // Keeps only city buildings that may have at least one instance, match the tile's
            // inner or outer placement and have a class.
            bool showEntity = bd.Category == EntityCategories.City &&
                                bd.MaxInstances > 0 &&
                                bd.Placement == m_tile.Placement &&
                                bd.Class != EntityClasses.None;
            if (showEntity) entities.Add(bd.Type);
        }
        // Ascending SortOrder: an entity with order 3 comes before one with order 10, because 3 -
        // 10 is negative.
        entities.Sort((a, b) => buildings[a].SortOrder - buildings[b].SortOrder); //sort by the explicit sort value

        foreach(var entityType in entities)
        {
            // create the UI
            var newListEntry = Instantiate(listEntry);
            newListEntry.transform.SetParent(listGrid, false);
            var configurator = newListEntry.GetComponent<CityBuildingListConfigurator>();
            HLAssert.True(configurator != null, "Missing cityBuildingListConfigurator on " + newListEntry.name);
            if (configurator != null)
            {
                if (configurator.buttonHandlers != null)
                {
                    foreach (var buttonObject in configurator.buttonHandlers)
                    {
                        var button = buttonObject as UnityEngine.UI.Button;
                        // Each button on an entry selects that entry in the scroll selection.
                        AddClickCallback(button.onClick, newListEntry);
                    }
                }
            }
            var buildingView = newListEntry.GetComponent<BuildingView>();
            // Each entry shows a new entity of its type placed at the tile, which is not taken
            // from the stored entities.
            buildingView.Item = new Entity(entityType, m_tile.Location, 0);
            buildingView.Tile = m_tile;
            buildingView.RefreshImmediate();

            buildingViews.Add(buildingView.Item);
        }

        scrollRectVerticalSnap.Update();
    }

    void AddClickCallback(UnityEngine.Events.UnityEvent unityEvent, GameObject buildingObject)
    {
        // The helper's parameter gives each listener its own captured entry.
        unityEvent.AddListener(() => onClickEvent(buildingObject));
    }

    void onClickEvent(GameObject buildingObject)
    {
        if (scrollRectSelection != null)
        {
            scrollRectSelection.Select(buildingObject);
        }
    }

    void OnPageChanged(int pageIndex)
    {
        // The page index must be within the range of buildingViews, which holds one entity per
        // entry.
        var entity = buildingViews[pageIndex];
        currentBuilding.Value = entity;

        // turn on the city building preview for the new building
        previewCache.EnablePreview(entity.Type, m_tile.transform);
        
    }
}
