using UnityEngine;
using Lorsalio.UI;
using MileRa;

/// <summary>
/// NB - at the moment this is here so events get routed to the dialog
/// </summary>
public class RegionSnapshotOverlay : MonoBehaviour {

  #region MonoBehaviour methods

  /// <summary>
  /// Called from scripted events for UI.
  /// </summary>
  public void CloseRegionSnapshot()
  {
    // Tiles are flushed before leaving, whichever path is taken below.
    MonoSingleton<MapView>.Instance.FlushTiles();
    
    if (MenuSystem.Instance.CanMoveBack)
    {
      MenuSystem.Instance.MoveToPreviousPage();
    }
    else
    {
      // With no page to go back to, the page stack is cleared and the main map is opened as a
      // fresh page.
      MenuSystem.Instance.CloseAllPages();
      GuiPageData pageData = new GuiPageData(GuiPageIdentifier.s_menu_main_map);
      MenuSystem.Instance.MoveToPage(pageData, true, null, false);
    }
  }

  #endregion
}
