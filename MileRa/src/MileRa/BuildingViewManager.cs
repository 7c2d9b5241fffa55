namespace MileRa
{
    using Lorsalio;
    using UnityEngine;

    /// <summary>
    /// Building manager.
    /// </summary>
    public class BuildingViewManager : ViewManager<BuildingView, Entity, BuildingViewManager>
    {
    }
}
