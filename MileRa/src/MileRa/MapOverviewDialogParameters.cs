/*
 * Carries the optional tab, location and zoom that MapOverviewDialog.OnShow applies when the
 * dialog opens.
 */
using UnityEngine;

namespace MileRa {
    public class MapOverviewDialogParameters : Lorsalio.UI.GuiPageParameters {

        /// <summary>
        /// Any argument left null leaves that setting unchanged on show.
        /// </summary>
        public MapOverviewDialogParameters(MapOverviewDialog.MapOverviewSubPage? subPage = null, Vector2? selectedLocation = null, MapOverviewDialog.ZoomLevel? zoomLevel = null) {
            SubPage           = subPage;
            SelectedLocation  = selectedLocation;
            ZoomLevel         = zoomLevel;
        }

        public MapOverviewDialog.MapOverviewSubPage? SubPage          { get; private set; }
        public Vector2?                              SelectedLocation { get; private set; }
        public MapOverviewDialog.ZoomLevel?          ZoomLevel        { get; private set; }
    }
}
