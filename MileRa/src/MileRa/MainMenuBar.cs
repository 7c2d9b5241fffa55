/*
 * Handles the main menu bar's buttons: recentring or opening the world map, opening the city map
 * or selecting its castle, showing incoming attacks, and routing to account pages by account type.
 * OnEnable refreshes the auction and arena flags each time the bar is shown.
 */
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
	public class MainMenuBar : GuiPageContent
	{
		public Bindable<bool> AuctionIsEnabled = new Bindable<bool>();
		public Bindable<bool> ArenaIsEnabled = new Bindable<bool>();

		void OnEnable()
		{
			// Auction is enabled only when the global setting is exactly 1.
			this.AuctionIsEnabled.Value = GameDefinitions.GlobalSettingAsInt(GlobalSettings.AuctionEnabled) == 1;

			CityMapView cityMap;
			// The assignment doubles as a check through Unity's object truth test; with no city
			// map or no arena, ArenaIsEnabled keeps its previous value.
			if (cityMap = MonoSingleton<CityMapView>.Instance)
			{
				var arenas = cityMap.GetInstances(Entities.Arena);
				if (arenas.Count > 0)
				{
					ArenaIsEnabled.Value = !arenas[0].IsLocked;
				}
			}
		}

		public void MoveToMainMap()
		{
			bool clearTargets = false;

			if (BaseState.Instance.City != null)
			{
    		// If the world map is already open, recentre on the city and clear targets only in
    		// teleport mode; otherwise just open the map page.
    		if (MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_main_map)
    		{
					clearTargets = MapView.Instance.InTeleportMode;
					MileRa.MapView.ViewCoordinates(new Vector2(BaseState.Instance.City.Location.x, BaseState.Instance.City.Location.y), false, true, clearTargets);
				}
    		else
    		{
          MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_main_map), false, null, true);
				}
			}
			else
			{
				HLOutput.LogError("City is null!");
			}
		}

		public void ViewAllManoeuvers()
		{
			// Opens the unit details dialog filtered to incoming enemy attacks, using the local
			// player's id.
			TileUnitDetailsDialogParameters parameters = new TileUnitDetailsDialogParameters(TileUnitDetailsDialog.ManoeuvreTypes.IncomingEnemyAttacks, PlayerState.me.PlayerId);
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_tile_unit_details, parameters));
		}

		public void MoveToCityMap()
		{
			// If the city map is already open, clear the selection, close all dialogs and select
			// the castle tile; nothing happens if no castle tile is found.
			if (MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_city_map)
			{
        CityTile city = CityMapView.Instance.FindTile(CityTiles.Castle);
        if(city != null)
				{
          ContextUIManager.Instance.ClearSelection();
          DialogSystem.Instance.CloseAllPages(false);
          city.OnSelected(true);
        }
			}
			else
			{
        MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_city_map), false, null, true);
      }
		}

		public void OpenAccountPage()
		{
			// The current dialog closes first, then an account that is not Full goes to the
			// guest login page and a Full account goes to account management.
			DialogSystem.Instance.CloseCurrentPage();

			if (AuthenticationManager.Instance.AccountType != Lorsalio.Server.AccountType.Full)
			{
				var parameters = new GuestLoginPageParameters();
				MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_guest_login, parameters), false, null, false);
				return;
			}

			var pageParameters = new AccountManagementPageParameters(null);
			MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_account_management, pageParameters), false, null, false);
		}
	}
}
