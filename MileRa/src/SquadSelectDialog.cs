using System.Collections;
using System.Collections.Generic;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;

/// <summary>
/// Squad Select Dialog Parameters.
/// </summary>
[System.Serializable]
public class SquadSelectDialogParameters : GuiPageParameters
{
	/// <summary>
	/// Task for which we're asking to choose the squad.
	/// </summary>
	public MileRa.Tasks TaskType;

	/// <summary>
	/// Tile to which we want to send the squad.
	/// </summary>
	public MileRa.Tile TileData;

	/// <summary>
	/// City tile for a monster nest target.
	/// </summary>
	public MileRa.CityTiles CityTile;

	/// <summary>
	/// Squad for attack on Player Hall.
	/// </summary>
	public SquadView ArenaSquadView;

	/// <summary>
	/// toggle between attackland only or land and sea.
	/// </summary>
	public bool AttackLandOnly;

	/// <summary>
	/// Constructor for arena squad.
	/// </summary>
	/// <param name="arenaSquadView">Squad used at Player Hall.</param>
	public SquadSelectDialogParameters(SquadView arenaSquadView)
	{
		TaskType = MileRa.Tasks.Arena;
		ArenaSquadView = arenaSquadView;
	}

	/// <summary>
	/// Constructor that takes Tile information.
	/// </summary>
	/// <param name="passedTaskType">Task type to execute.</param>
	/// <param name="destTile">Tile destination data for squad.</param>
	/// <param name="attackLandOnly">Toggle between attackland only or land and sea.</param>
	public SquadSelectDialogParameters(MileRa.Tasks passedTaskType, MileRa.Tile destTile, bool attackLandOnly)
	{
		TaskType = passedTaskType;
		TileData = destTile;
		AttackLandOnly = attackLandOnly;
	}

	/// <summary>
	/// Constructor that takes Tile and CityTile information.
	/// </summary>
	/// <param name="passedTaskType">Task type to execute.</param>
	/// <param name="destTile">Tile destination data for squad.</param>
	public SquadSelectDialogParameters(MileRa.Tasks passedTaskType, MileRa.CityTiles destTile)
	{
		TaskType = passedTaskType;
		CityTile = destTile;
	}
}

/// <summary>
/// Dialog controller for Squad Selection.
/// </summary>
public class SquadSelectDialog : MonoBehaviour
{
	/// <summary>
	/// Server type code matched against Report.type to find battle log reports.
	/// </summary>
	private const int BattleLogReportType = -1691325444;

	/// <summary>
	/// Server battle type code that marks a monster nest battle.
	/// </summary>
	private const int MonsterNestBattleType = 289037289;

	[SerializeField]
	private MileRa.LightweightTileInfo tileInfo;

	[SerializeField]
	private GameObject squadViewSpinner;

	[SerializeField]
	private MileRa.TileView tileView;

	[SerializeField]
	private MileRa.EntityView entityView;

	[SerializeField]
	private MileRa.SquadListView squadAttackList;

	/// <summary>
	/// Task we are trying assign squad for, as bindable.
	/// </summary>
	public readonly Bindable<MileRa.Tasks> TaskType = new Bindable<MileRa.Tasks>();

	/// <summary>
	/// Whether we're making a battle request to the server, as bindable.
	/// </summary>
	public readonly Bindable<bool> RequestingData = new Bindable<bool>();

	/// <summary>
	/// Whether the user can click to confirm their squad selection and destination, as bindable.
	/// </summary>
	public readonly Bindable<bool> CanSendSquad = new Bindable<bool>();

	/// <summary>
	/// Maximum amount of squads that can be selected.
	/// </summary>
	private int maxAllowableSquads = 1;

	/// <summary>
	/// A list of squads that can be selected for battle, as bindable.
	/// </summary>
	public readonly Bindable<List<MileRa.Squad>> SelectedSquads = new Bindable<List<MileRa.Squad>>();

	/// <summary>
	/// True when there is max allowable squads in SendSquad, false otherwise.
	/// </summary>
	public readonly Bindable<bool> SelectedSquadsMaxedOut = new Bindable<bool>();

	/// <summary>
	/// Index of closest base for drawing attack lines, as bindable.
	/// </summary>
	public readonly Bindable<int> ClosestBaseIndex = new Bindable<int>();

	/// <summary>
	/// List of SquadView components in this dialog.
	/// </summary>
	private List<SquadView> squadViews;

	/// <summary>
	/// Custom parameters passed to this page.
	/// </summary>
	private SquadSelectDialogParameters pageParameters;

	/// <summary>
	/// True when we have set references and callbacks to custom squad views, false otherwise.
	/// </summary>
	private bool squadViewsInitialised;

	/// <summary>
	/// Per squad id, the attack list view and the select handler bound to it, kept so the handler
	/// can be removed later.
	/// </summary>
	private DictionaryWithNew<string, SquadViewCallback> squadViewCallbacks = new DictionaryWithNew<string, SquadViewCallback>();

	private Canvas mapTileInfoCanvas;

	private GameObject cityTargetGameObject;

	/// <summary>
	/// Called on creation.
	/// </summary>
	private void Awake()
	{
		squadViews = new List<SquadView>(GetComponentsInChildren<SquadView>(true));
	}

	/// <summary>
	/// Called when the GameObject is enabled.
	/// </summary>
	private void OnEnable()
	{
		pageParameters = (SquadSelectDialogParameters)gameObject.GetComponentInParent<GuiPage>().PageParameters;

		SelectedSquads.Value = new List<MileRa.Squad>();
		CanSendSquad.Value = false;
		SelectedSquadsMaxedOut.Value = false;

		// 0 means no limit; only monster nest battles allow a single squad.
		maxAllowableSquads = pageParameters.TaskType == MileRa.Tasks.BattleMonsterNest ? 1 : 0;

		TaskType.Value = pageParameters.TaskType;

		// Squad views are filled only after the card inventory is up to date.
		StartCoroutine(WaitForStates());

		GameServer4X._onUpdateSquadStates += LoadSquadState;
		GameServer4X._onUpdateInventoryState += LoadInventoryState;

		squadAttackList.RefreshHandlers += RefreshSquadAttackList;

		RequestingData.Value = false;

		if (pageParameters.TileData != null)
		{
			if (tileInfo != null)
				tileInfo.RefreshTileView(pageParameters.TileData, pageParameters.AttackLandOnly);

			// Bases that can hold squads, sorted by creation date so the index matches the base
			// drop-down order used by OnClosestBaseSelected.
			List<MileRa.Base> playerBases = MileRa.BaseState.Instance.GetBases(x =>
			{
				return x.CanHoldSquads();
			});

			playerBases.Sort((MileRa.Base x, MileRa.Base y) =>
			{
				return MileRa.BaseState.CreationDateSort(x, y);
			});

			float closestDistance = float.MaxValue;

			int closestBaseIndex = -1;

			for (int i = 0; i < playerBases.Count; i++)
			{
				// Squared distance is enough to compare which base is closest; -1 remains when no
				// base qualifies.
				float distance = (playerBases[i].Location - pageParameters.TileData.Location).sqrMagnitude;

				if (distance < closestDistance)
				{
					closestDistance = distance;
					closestBaseIndex = i;
				}
			}

			ClosestBaseIndex.Value = closestBaseIndex;
		}

		if (tileView != null)
		{
			tileView.Item = pageParameters.TileData;
			tileView.Refresh();
		}

		if (entityView != null)
		{
			MileRa.Entity monsterNest = null;

			if (pageParameters.TaskType == MileRa.Tasks.BattleMonsterNest)
			{
				// A nest is matched by the first city tile it occupies; entities with no location
				// are skipped.
				monsterNest = MileRa.EntityState.Instance.Entities.Find((e) =>
				{
					return e.Location.Count > 0 && e.Location[0] == pageParameters.CityTile;
				});

				MileRa.SquadConstructionPage squadConstructionPage = gameObject.GetComponent<MileRa.SquadConstructionPage>();

				if (squadConstructionPage != null)
				{
					squadConstructionPage.SelectCity();
				}
			}

			entityView.Item = monsterNest;
		}

		// The map tile info overlay is hidden while this dialog is open and shown again in
		// OnDisable; in the city view the camera target is remembered instead so CloseMonsterNest
		// can snap back to it.
		GuiPage mapTileInfoPage = GuiPageLoader.Instance.GetLoadedPage(GuiPageIdentifier.s_overlay_map_tile_info);

		if (mapTileInfoPage != null)
		{
			mapTileInfoCanvas = mapTileInfoPage.GetComponent<Canvas>();

			if (mapTileInfoCanvas != null)
			{
				mapTileInfoCanvas.enabled = false;
			}
		}
		else
		{
			CityCamera cityCamera = Lorsalio.ContextUIManager.Instance.GameCamera as CityCamera;

			if (cityCamera != null && cityCamera.TargetGameObject != null)
			{
				cityTargetGameObject = cityCamera.TargetGameObject;
			}
		}
	}

	/// <summary>
	/// Called when the GameObject is disabled.
	/// </summary>
	private void OnDisable()
	{
		squadAttackList.RefreshHandlers -= RefreshSquadAttackList;

		ClearSquadSelection();
		CanSendSquad.Value = false;
		SelectedSquadsMaxedOut.Value = false;

		GameServer4X._onUpdateSquadStates -= LoadSquadState;
		GameServer4X._onUpdateInventoryState -= LoadInventoryState;

		RequestingData.Value = false;

		MileRa.CardViewManager.Instance.FlushAll();

		// Only set when the map overlay was hidden in OnEnable; on the map page the target tile is
		// reselected so it stays highlighted.
		if (mapTileInfoCanvas != null)
		{
			mapTileInfoCanvas.enabled = true;
			mapTileInfoCanvas = null;

			bool mapPageIsOpen = MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_main_map;

			if (mapPageIsOpen && pageParameters.TileData != null)
			{
				Vector3 tilePosition = pageParameters.TileData.Location;
				MileRa.MapView.Instance.SelectTile((int)tilePosition.x, (int)tilePosition.y);
			}
		}
	}

	private void CloseMonsterNest()
	{
		// Toasts are blocked while the monster nest battle result is awaited.
		ToastSystem.Instance.BlockToastTriggering(true);

		CityCamera cityCamera = Lorsalio.ContextUIManager.Instance.GameCamera as CityCamera;

		if (cityCamera != null && cityTargetGameObject != null)
		{
			cityCamera.SnapToTarget(cityTargetGameObject.transform.position);
			cityTargetGameObject = null;
		}
	}

	/// <summary>
	/// Unflags each selected squad, detaches the attack list handlers, empties the selection and
	/// removes the custom destinations drawn on the views.
	/// </summary>
	private void ClearSquadSelection()
	{
		List<MileRa.Squad> selectedSquads = SelectedSquads.Value;
		int selectCount = selectedSquads.Count;

		for (int i = 0; i < selectCount; i++)
		{
			MileRa.Squad tempSquadData = selectedSquads[i];
			tempSquadData.SelectedForAttack = false;

			if (squadViewCallbacks.ContainsKey(tempSquadData.SquadId))
			{
				SquadViewCallback viewCallback = squadViewCallbacks[tempSquadData.SquadId];
				viewCallback.squadView._onSelect -= viewCallback.action;
			}
		}

		SelectedSquads.Value.Clear();

		int viewCount = squadViews.Count;

		for (int i = 0; i < viewCount; i++)
		{
			SquadView view = squadViews[i];

			if (view.Item != null)
			{
				view.SetCustomDestination(null);
			}
		}
	}

	/// <summary>
	/// Wait for the state to be up to date.
	/// </summary>
	/// <returns>The for states.</returns>
	private IEnumerator WaitForStates()
	{
		// Spinner stays visible until the inventory reports up to date, checked once per frame.
		squadViewSpinner.SetActive(true);

		while (!MileRa.CardInventoryState.Instance.IsUpToDate)
		{
			yield return null;
		}

		squadViewSpinner.SetActive(false);

		PopulateSquadViews();

		yield return null;
	}

	/// <summary>
	/// Selects a SquadView by passed in Squad attributes.
	/// </summary>
	/// <param name="selector">Squad Selected.</param>
	public void SelectSquad(MileRa.Squad selector)
	{
		if (selector != null)
		{
			bool dirty = false;
			List<MileRa.Squad> selectedSquads = SelectedSquads.Value;
			MileRa.Squad lookup = selectedSquads.Find((MileRa.Squad squad) => { return squad.SquadId == selector.SquadId; });

			if (lookup != null)
			{
				if (squadViewCallbacks.ContainsKey(lookup.SquadId))
				{
					SquadViewCallback viewCallback = squadViewCallbacks[lookup.SquadId];
					viewCallback.squadView._onSelect -= viewCallback.action;
				}

				lookup.SelectedForAttack = false;
				SelectedSquads.Value.Remove(lookup);
				SelectedSquads.MarkChanged();

				dirty = true;
			}
			else if (maxAllowableSquads == 0 || selectedSquads.Count < maxAllowableSquads)
			{
				lookup = selector;
				lookup.SelectedForAttack = true;
				selectedSquads.Add(lookup);

				MileRa.Tile destTileData = pageParameters.TileData;

				if (destTileData != null)
				{
					// Times are recalculated for all selected squads so the fastest arriving squad
					// sorts first.
					for (int i = 0; i < selectedSquads.Count; i++)
					{
						selectedSquads[i].CalculateTimesToDestination(new Vector2(destTileData.X, destTileData.Y));
					}
				}

				selectedSquads.Sort((MileRa.Squad v1, MileRa.Squad v2) => { return v1.TimeLeftToDestination.CompareTo(v2.TimeLeftToDestination); });

				SelectedSquads.Value = selectedSquads;
				SelectedSquads.MarkChanged();

				dirty = true;
			}

			//check if any selected squad is home, so the confirm button is available
			bool checkSquads = false;

			for (int i = 0; i < selectedSquads.Count; i++)
			{
				if (string.IsNullOrEmpty(selectedSquads[i].CurrentTask.taskId))
				{
					checkSquads = true;
					break;
				}
			}

			CanSendSquad.Value = checkSquads;
			// Never true when the limit is 0 (unlimited); with limit 1 it becomes true after one
			// selection.
			SelectedSquadsMaxedOut.Value = maxAllowableSquads > 0 && SelectedSquads.Value.Count == maxAllowableSquads;

			//Only update the squad views if we're changing their status
			if (dirty)
			{
				int viewCount = squadViews.Count;

				for (int i = 0; i < viewCount; i++)
				{
					SquadView view = squadViews[i];

					if (view.Item != null && view.Item.SquadId == lookup.SquadId)
					{
						view.RefreshImmediate();
					}
				}
			}
		}
	}

	/// <summary>
	/// Confirms the action.
	/// </summary>
	public void ConfirmAction()
	{
		List<MileRa.Squad> selectedSquads = SelectedSquads.Value;
		int selectedCount = selectedSquads.Count;

		if (selectedCount > 0 && pageParameters != null)
		{
			for (int i = 0; i < selectedCount; i++)
			{
				MileRa.Squad selectedSquad = selectedSquads[i];
				MileRa.Base squadBase = MileRa.BaseState.Instance.GetBase(selectedSquad.BaseId);

				//Prevent sending of squads from arks that have not landed
				if (squadBase != null && squadBase.IsArk && squadBase.ArkState != MileRa.ArkStates.Landed)
				{
					continue;
				}

				//Only send squad if it has no current task
				if (string.IsNullOrEmpty(selectedSquad.CurrentTask.taskId))
				{
					switch (pageParameters.TaskType)
					{
						case MileRa.Tasks.BattleMonsterNest:

							BattleMonsterNestSquad battleMonsterNestSquad = new BattleMonsterNestSquad();
							battleMonsterNestSquad.squadId = selectedSquad.SquadId;
							battleMonsterNestSquad.monsterNestCityTile = (int)pageParameters.CityTile;

							SendSquadActionServerRequest(battleMonsterNestSquad, selectedSquad);
							// Restores the camera and blocks toasts as soon as the nest request is
							// sent, before the server acknowledges.
							CloseMonsterNest();

							break;

						case MileRa.Tasks.Attack:

							AttackMoveSquad attackServerMessage = new AttackMoveSquad();
							attackServerMessage.squadId = selectedSquad.SquadId;
							Coord attackTileDestination = new Coord();
							attackTileDestination.x = pageParameters.TileData.X;
							attackTileDestination.y = pageParameters.TileData.Y;

							attackServerMessage.destination = attackTileDestination;
							attackServerMessage.attackLandOnly = pageParameters.AttackLandOnly;
							SendSquadActionServerRequest(attackServerMessage, selectedSquad);

							break;

						case MileRa.Tasks.Reinforce:

							ReinforceMoveSquad reinforceSquadMessage = new ReinforceMoveSquad();
							reinforceSquadMessage.squadId = selectedSquad.SquadId;
							Coord reinforceTileDestination = new Coord();
							reinforceTileDestination.x = pageParameters.TileData.X;
							reinforceTileDestination.y = pageParameters.TileData.Y;

							reinforceSquadMessage.destination = reinforceTileDestination;
							SendSquadActionServerRequest(reinforceSquadMessage, selectedSquad);

							break;

						case MileRa.Tasks.Arena:

							MileRa.ArenaState.Instance.SetCampaignContestUnit(selectedSquad);
							// The arena squad id is read back after SetCampaignContestUnit, so the
							// arena view shows the stored squad.
							MileRa.Squad squadData = MileRa.SquadState.Instance.Squads[MileRa.ArenaState.Instance.SquadId];

							if (squadData != null)
							{
								//Set arena squad view to provided squad
								pageParameters.ArenaSquadView.Item = squadData;
								pageParameters.ArenaSquadView.Refresh();
							}

							// Closes after the first arena squad; any further selections are left
							// unsent.
							DialogSystem.Instance.CloseCurrentPage();
							break;
					}
				}
			}

			//Clear the squad selection, this hide the confirm bar and removes the selected squads
			ClearSquadSelection();
			CanSendSquad.Value = false;
			SelectedSquadsMaxedOut.Value = false;
		}
	}

	/// <summary>
	/// Generic helper for sending squad action server messages and suppressing the dialog input.
	/// Also  closes the dialog if the server returned successfully.
	/// </summary>
	/// <param name="message">Generic message to send to server.</param>
	/// <param name="selectedSquad">Squad we want to send.</param>
	private void SendSquadActionServerRequest(Lorsalio.Websocket.IProtocolBufferData message, MileRa.Squad selectedSquad)
	{
		// Saved so a failed request can restore the squad; non-nest tasks show the squad as
		// deploying at once.
		MileRa.SquadStates initialSquadState = selectedSquad.State;

		RequestingData.Value = true;

		//Handle opening anamtic to view report of battles
		if (pageParameters.TaskType == MileRa.Tasks.BattleMonsterNest)
		{
			// A nest battle waits for a report instead of closing on ack; the reports handler
			// leads to the battle log and the anamatic page.
			GameServer4X._onUpdatePlayerReports += LoadReports;
		}
		else
		{
			selectedSquad.State = MileRa.SquadStates.Deploying;
		}

		GameServer4X.Send(message, (int messageId, int status) => 
		{
			if (status == Lorsalio.Websocket.Ack.STATUS_SUCCESS)
			{
				//Only close dialog for tasks that don't return a ReportsUpdate
				if (pageParameters.TaskType != MileRa.Tasks.BattleMonsterNest)
				{
					CloseDialog();
				}
			}
			else
			{
				//Allow user to resend squad if there is an issue with server
				selectedSquad.State = initialSquadState;
				RequestingData.Value = false;

				if (pageParameters.TaskType == MileRa.Tasks.BattleMonsterNest)
				{
					GameServer4X._onUpdatePlayerReports -= LoadReports;
				}
			}
		});
	}

	/// <summary>
	/// Loads the reports from ReportsUpdate event, we gather a battle ID and use it to request the report.
	/// Also button press will be blocked with RequestingData until Ack or BattleLog occurs.
	/// </summary>
	/// <param name="reportUpdate">Generic reportUpdate passed to us RequestActiveReports or ReportsUpdate.</param>
	public void LoadReports(UpdatePlayerReports reportUpdate)
	{
		// Reports are ignored unless a nest request is pending.
		if (RequestingData.Value)
		{
			//loop through list of Reports
			List<Report> reports = reportUpdate.reports;
			int taskReportCount = reports.Count;

			for (int i = 0; i < taskReportCount; i++)
			{
				Report taskReport = reports[i];

				//a monster nest will clear and cause a battle report
				if (taskReport.type == BattleLogReportType && taskReport.battleLogReport.battleType == MonsterNestBattleType)
				{
					GameServer4X._onUpdatePlayerReports -= LoadReports;
					GameServer4X._onBattleLog += OnBattleLog;
					MileRa.Languages language = Lorsalio.Localisation.Language.GetLanguage();

					GameServer4X.Send(new RequestBattleLog { battleLogId = taskReport.battleLogReport.battleLogId, language = (int)language }, (int messageId, int status) => 
					{
						if (status != Lorsalio.Websocket.Ack.STATUS_SUCCESS)
						{
							GameServer4X._onBattleLog -= OnBattleLog;
							CloseDialog();
						}
					});
				}
			}
		}
	}

	private void OnBattleLog(BattleLog serverLog)
	{
		// RequestingData must still be set because CloseDialog needs it; the dialog is closed
		// before moving to the battle page.
		if (RequestingData.Value && serverLog.battleType == MonsterNestBattleType)
		{
			GameServer4X._onBattleLog -= OnBattleLog;

			CloseDialog();

			MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_battle_anamatic, new BattleLogDisplayDialogParameters(serverLog.id, false)));
		}
	}

	/// <summary>
	/// Selects the base to represent distance to TileData.
	/// </summary>
	/// <param name="baseDropDownListView">DropDown list view.</param>
	public void OnClosestBaseSelected(MileRa.BaseDropDownListView baseDropDownListView)
	{
		if (baseDropDownListView != null && pageParameters.TileData != null && ClosestBaseIndex.Value != -1)
		{
			baseDropDownListView.SelectEntry(ClosestBaseIndex.Value);
		}
	}

	/// <summary>
	/// Close Page.
	/// </summary>
	private void CloseDialog()
	{
		// Closes only when this dialog is on top and a request is pending, and clears the flag so
		// a second call does nothing.
		if (DialogSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_dialog_squad_selection && RequestingData.Value)
		{
			DialogSystem.Instance.CloseCurrentPage();
			RequestingData.Value = false;
		}
	}

	/// <summary>
	/// Called when squad states are updated.
	/// </summary>
	/// <param name="updateSquadStates">Squad info.</param>
	public void LoadSquadState(UpdateSquadStates updateSquadStates)
	{
		PopulateSquadViews();
	}

	/// <summary>
	/// Called when the inventory state is updated.
	/// </summary>
	/// <param name="updateInventoryState">Inventory info.</param>
	public void LoadInventoryState(UpdateInventoryState updateInventoryState)
	{
		PopulateSquadViews();
	}

	/// <summary>
	/// Populates the squad views with squad information.
	/// </summary>
	private void PopulateSquadViews()
	{
		// The select handlers are attached to the fixed views once per component; later calls only
		// rebuild the selection.
		if (!squadViewsInitialised)
		{
			int squadCount = squadViews.Count;

			for (int i = 0; i < squadCount; i++)
			{
				SquadView view = squadViews[i];

				SetSquadViewCallbacks(view);

				if (view.Item != null && pageParameters.TileData != null)
				{
					Task task = view.Item.CurrentTask;

					if (string.IsNullOrEmpty(task.taskId))
					{
						view.SetCustomDestination(pageParameters.TileData);
					}
				}
			}

			MileRa.SquadViewManager.Instance.FlushAll();
			squadViewsInitialised = true;
		}

		PopulateSelectedSquads();
	}

	/// <summary>
	/// Populates the selected squads in this dialog. This works by adding the squads that can be selected
	/// for a movement task to the selected squads bindable. The squad views in this dialog are then updated
	/// using callbacks from the ClearSquadSelection and AddSquadSelection methods.
	/// </summary>
	private void PopulateSelectedSquads()
	{
		// Rebuilds the selection after a state update: idle squads still flagged are kept, then
		// squads already heading to the target tile are added.
		int squadCount = squadViews.Count;
		List<MileRa.Squad> newSelections = new List<MileRa.Squad>();

		if (pageParameters.TileData != null)
		{
			//Find squads that can be selected
			for (int i = 0; i < squadCount; i++)
			{
				SquadView squadView = squadViews[i];

				if (squadView.Item != null)
				{
					MileRa.Squad lookup = newSelections.Find((MileRa.Squad squad) => { return squad.SquadId == squadView.Item.SquadId; });

					if (lookup == null)
					{
						Task task = squadView.Item.CurrentTask;

						if (squadView.Item.SelectedForAttack && string.IsNullOrEmpty(task.taskId))
						{
							newSelections.Add(squadView.Item);
						}
					}
				}
			}
		}

		ClearSquadSelection();

		//Select new squads
		if (pageParameters.TileData != null)
		{
			// Same list object as SelectedSquads.Value, so it also holds the squads just
			// reselected above.
			List<MileRa.Squad> currentlySelected = SelectedSquads.Value;
			int newSquadCount = newSelections.Count;

			for (int i = 0; i < newSquadCount; i++)
			{
				SelectSquad(newSelections[i]);
			}

			//Find squads that are currently busy moving towards the selected tile
			for (int i = 0; i < squadCount; i++)
			{
				SquadView squadView = squadViews[i];

				if (squadView.Item != null)
				{
					MileRa.Squad lookup = currentlySelected.Find((MileRa.Squad squad) => { return squad.SquadId == squadView.Item.SquadId; });

					if (lookup == null)
					{
						Task task = squadView.Item.CurrentTask;

						if (!string.IsNullOrEmpty(task.taskId))
						{
							// A busy squad whose task ends on the target tile is shown as
							// selected, but cannot enable Confirm because it has a task.
							if (MileRa.MapData.CoordToLocation(task.endLocation).Equals(pageParameters.TileData.Location))
							{
								SelectSquad(squadView.Item);
							}
						}
					}
				}
			}

			SelectedSquads.MarkChanged();
		}
	}

	private void SetSquadViewCallbacks(SquadView squadView)
	{
		squadView._onSelect += () => { SelectSquad(squadView.Item); };
	}

	private void SetAttackSquadViewCallbacks(SquadView squadView)
	{
		SquadViewCallback squadViewCallback = null;

		// An existing handler for this squad id is removed before a new one is bound, so recycled
		// list views never fire twice.
		if (squadViewCallbacks.ContainsKey(squadView.Item.SquadId))
		{
			squadViewCallback = squadViewCallbacks[squadView.Item.SquadId];
			squadViewCallback.squadView._onSelect -= squadViewCallback.action;
		}

		System.Action action = () => { SelectSquad(squadView.Item); };
		squadView._onSelect += action;

		if (squadViewCallback == null)
		{
			// Reading a missing key from DictionaryWithNew supplies the entry that receives the
			// view and handler.
			squadViewCallback = squadViewCallbacks[squadView.Item.SquadId];
		}

		squadViewCallback.squadView = squadView;
		squadViewCallback.action = action;
	}

	private void RefreshSquadAttackList()
	{
		int squadCount = squadAttackList.Views.Count;

		for (int i = 0; i < squadCount; i++)
		{
			SquadView view = squadAttackList.Views[i];

			SetAttackSquadViewCallbacks(view);

			if (string.IsNullOrEmpty(view.Item.CurrentTask.taskId))
			{
				view.SetCustomDestination(pageParameters.TileData);
			}
		}
	}

	/// <summary>
	/// Toggles the details window white moving the page camera 1/4 of screen across.
	/// </summary>
	/// <param name="show">If set to <c>true</c> show.</param>
	public void OnToggleDetailsWindow(bool show)
	{
		if (!show)
		{
			MapCamera mapCamera = Lorsalio.ContextUIManager.Instance.GameCamera as MapCamera;

			if (mapCamera != null)
			{
				// World-space width of a quarter screen, added to the tile position so the camera
				// shifts by that amount.
				Vector3 camOffset = mapCamera.Camera.ScreenToWorldPoint(new Vector3(Screen.width * 0.5f, 0f, 0f)) - mapCamera.Camera.ScreenToWorldPoint(new Vector3(Screen.width * 0.25f, 0f, 0f));
				Vector3 tilePosition = pageParameters.TileData.Location;
				Vector3 worldTargetPosition = Lorsalio.Grid.GridReferenceToPosition((int)tilePosition.x, (int)tilePosition.y);

				mapCamera.MoveTo(worldTargetPosition + camOffset);
			}
		}
	}

	private class SquadViewCallback
	{
		public SquadView squadView;
		public System.Action action;
	}
}
