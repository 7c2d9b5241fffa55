using System.Collections.Generic;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;

/// <summary>
/// Dialog for viewing a squad.
/// </summary>
public class SquadOverviewDialog : MonoBehaviour
{

	/// <summary>
	/// Squad to view.
	/// </summary>
	public MileRa.Squad SquadToView;

	/// <summary>
	/// Page id used to check whether this dialog is still open and to close it on a failed request.
	/// </summary>
	[SerializeField]
	private GuiPageIdentifier dialogId = GuiPageIdentifier.s_dialog_squad_overview;

	private SquadView squadView;

	private string squadId;

	/// <summary>
	/// Whether the viewed squad belongs to the local player.
	/// </summary>
	public readonly Bindable<bool> IsLocalPlayerSquad = new Bindable<bool>();

	/// <summary>
	/// Called when the component is enabled.
	/// </summary>
	private void OnEnable()
	{
		SquadOverviewDialogParameters pageParams = (SquadOverviewDialogParameters)gameObject.GetComponentInParent<GuiPage>().PageParameters;
		IsLocalPlayerSquad.Value = pageParams.isLocalPlayerSquad;

		// Remove before add so re-enabling the component never subscribes the handler twice.
		MileRa.SquadState._onUpdateSquadStates -= LoadSquadState;
		MileRa.SquadState._onUpdateSquadStates += LoadSquadState;

		squadId = pageParams.squadId;

		// Local squads are already in memory; an enemy squad must be fetched, and the view stays
		// empty until the details event arrives.
		if (pageParams.isLocalPlayerSquad)
		{
			SetSquad(pageParams.squad);
		}
		else
		{
			GameServer4X._onEnemySquadDetails += OnEnemySquadDetails;
			GameServer4X.Send(new Lorsalio.Server.RequestEnemySquadDetails {
				squadId = squadId
			}, AckHandler);
		}
	}

	/// <summary>
	/// A non-zero status means the enemy squad request failed: stop listening, close this dialog
	/// and show a generic server error.
	/// </summary>
	private void AckHandler(int messageId, int status)
	{
		if (status != Lorsalio.Websocket.Ack.STATUS_SUCCESS)
		{
			GameServer4X._onEnemySquadDetails -= OnEnemySquadDetails;
			DialogSystem.Instance.CloseCurrentPage(dialogId);
			GeneralInfoDialog.ShowDialog(MileRa.Strings.GENERIC_SERVER_ERROR_MESSAGE, MileRa.Strings.GENERIC_SERVER_ERROR_TITLE, MileRa.Strings.BUTTON_OK);
		}
	}

	/// <summary>
	/// Called when the component is disabled.
	/// </summary>
	private void OnDisable()
	{
		GameServer4X._onEnemySquadDetails -= OnEnemySquadDetails;
		// Another page stacked on top also disables this one; state is kept and updates still
		// arrive unless the dialog has really been closed.
		if (!DialogSystem.Instance.PageIsOpen(dialogId))
		{
			ClearSquad();
			MileRa.SquadState._onUpdateSquadStates -= LoadSquadState;
		}
	}

	/// <summary>
	/// Set Squad to Item.
	/// </summary>
	/// <param name="squad">Squad passed in.</param>
	private void SetSquad(MileRa.Squad squad)
	{
		SquadToView = squad;
		squadView = GetComponentInChildren<SquadView>();
		squadView.Item = SquadToView;
		squadView.QuickReturnStoreItem.Value = MileRa.StoreItems.QuickReturn;
	}

	/// <summary>
	/// Clears the viewed squad.
	/// </summary>
	private void ClearSquad()
	{
		SquadToView = null;
	}

	/// <summary>
	/// Called from delegate when a squad status is set, update squad or close dialog if squad no longer exists or is no longer busy.
	/// </summary>
	/// <param name="updateSquadStates">Squad state.</param>
	private void LoadSquadState(UpdateSquadStates updateSquadStates)
	{
		// Updates that arrive before a squad is set, or after it is cleared, are ignored.
		if (SquadToView != null)
		{
			List<Squad> updateSquads = updateSquadStates.squads;
			for (int i = 0; i < updateSquads.Count; i++)
			{
				Lorsalio.Server.Squad squad = updateSquads[i];

				if (squad.squadId == SquadToView.SquadId)
				{
					squadView.Item = new MileRa.Squad(squad);
					// A squad with no task that is not reinforcing has returned home, so the
					// overview no longer applies and every page is closed.
					if (string.IsNullOrEmpty(squadView.Item.CurrentTask.taskId) && squadView.Item.State != MileRa.SquadStates.Reinforcing)
					{
						ClearSquad();
						DialogSystem.Instance.CloseAllPages();
						break;
					}
					else if (DialogSystem.Instance.CurrentlyOpenPage != dialogId && DialogSystem.Instance.PageIsOpen(dialogId))
					{
						DialogSystem.Instance.CloseCurrentPage();
					}
				}
			}
		}
	}

	private void OnEnemySquadDetails(EnemySquadDetails details)
	{
		// Several enemy squad details can be broadcast; only the one whose movement id matches the
		// requested squad is used, then the handler unsubscribes.
		if (details.squad != null && details.movement != null && details.movement.id == squadId)
		{
			GameServer4X._onEnemySquadDetails -= OnEnemySquadDetails;

			SetSquad(new MileRa.Squad(details.squad));
		}
	}
}
