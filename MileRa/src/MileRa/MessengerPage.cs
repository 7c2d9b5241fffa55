/*
 * Opens a chat conversation when the page is shown with messenger parameters. A player name is
 * first matched against joined private message rooms, and only if none matches is a one-result
 * player search sent to the chat server, whose response then opens a private message. Loading is
 * set for the duration of a search and blocks a second one from starting.
 */
using UnityEngine;
using UnityEngine.UI;
using MileRa;
using Lorsalio.UI.Binding;
using Lorsalio.UI;
using Lorsalio.ChatServer;
using Lorsalio.Localisation;
using Lorsalio.Websocket;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

namespace MileRa
{
	public class MessengerPage : GuiPageContent
	{
		#region Exposed Fields

		/// <summary>
		/// While true, SearchAndOpen ignores new requests.
		/// </summary>
		public readonly Bindable<bool> Loading = new Bindable<bool>(false);

		#endregion

		#region MonoBehaviour Methods & GuiPageContent Implementations

		public override void OnShow(GuiPageParameters parameters)
		{
			// Null or other parameter types leave the page as it is.
			if (parameters != null)
			{
				MessengerPageParameters msgParams = parameters as MessengerPageParameters;
				if (msgParams != null)
				{
					SearchAndOpen(msgParams.roomOpenSearchType, msgParams.roomOpenSearchString);
					return;
				}
			}
		}

		public override void OnReset(GuiPageParameters parameters)
		{
			base.OnReset(parameters);
			// Re-running OnShow lets new parameters that reach an already open page still open
			// their room.
			OnShow(parameters);
		}

		#endregion

		#region Public Methods

		public void SearchAndOpen(MessengerPageRoomSearchType searchType, string searchString)
		{
			if (Loading.Value)
			{
				return;
			}

			// These returns happen before Loading is set, so an empty name never leaves the page
			// busy.
			if (searchType == MessengerPageRoomSearchType.None || string.IsNullOrEmpty(searchString))
			{
				return;
			}

			Loading.Value = true;

			switch (searchType)
			{
				case MessengerPageRoomSearchType.PlayerByName:
					SearchAndOpenPlayerByName(searchString);
					break;
				default:
					break;
			}
		}

		#endregion

		#region Utility Methods

		private void SearchAndOpenPlayerByName(string playerName)
		{
			// first, check sitting rooms for PM by player name
			foreach (ChatRoom chatRoom in ChatState.Instance.JoinedChatRooms.Values)
			{
				// Only private message rooms are checked, and the name must match exactly.
				if (chatRoom.ChatType != ChatRoom.ChatRoomType.PrivateMessage)
				{
					continue;
				}
				bool match = false;
				foreach (ChatContact contact in chatRoom.PlayersInRoom)
				{
					if (contact.Player.playerName == playerName)
					{
						match = true;
						break;
					}
				}
				if (match)
				{
					ChatState.Instance.ShowRoom(chatRoom.Id);
					Loading.Value = false;
					return;
				}
			}

			SearchPlayersRequest request = new SearchPlayersRequest
			{
				limit = 1,
				searchPattern = playerName
			};

			// This is a static event subscription; it is removed when the response arrives and
			// again in the error path.
			ChatState._onSearchPlayersResponse += PlayerNameSearchResponse;
			// The ack callback only reports a failed send; on success the result arrives later
			// through the subscribed event.
			ChatState.Send(request, delegate (int messageId, int status)
			{
				if (status != Ack.STATUS_SUCCESS)
				{
					PlayerNameSearchError(playerName);
				}
			});
		}

		private void PlayerNameSearchResponse(SearchPlayersResponse result)
		{
			ChatState._onSearchPlayersResponse -= PlayerNameSearchResponse;

			if (result.results == null || result.results.Count == 0)
			{
				PlayerNameSearchError(result.searchPattern);
				return;
			}

			Lorsalio.ChatServer.Player playerResult = result.results[0];
			// The result must carry exactly the searched name, so a result named "Anna" for the
			// pattern "Ann" is treated as not found.
			if (playerResult == null || playerResult.playerName != result.searchPattern || string.IsNullOrEmpty(playerResult.playerId))
			{
				PlayerNameSearchError(result.searchPattern);
				return;
			}

			string playerId = playerResult.playerId;
			// Loading stays true until this callback runs, so the page remains busy while the room
			// opens.
			ChatState.Instance.ShowPrivateMessage(playerId, delegate (bool success)
			{
				Loading.Value = false;
				if (!success)
				{
					PlayerNameSearchError(playerResult.playerName);
				}
			});
		}

		private void PlayerNameSearchError(string playerName)
		{
			// Unsubscribing here also covers a failed ack that comes before any response; removing
			// a handler that is not attached does nothing.
			ChatState._onSearchPlayersResponse -= PlayerNameSearchResponse;
			OptionallyLocalisedString message = new OptionallyLocalisedString(Strings.CHAT_CANNOT_START_CONVERSATION);
			message.AddParameter(playerName);
			OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.CHAT_NEW_CONVERSATION);
			GeneralInfoDialogParameters parameters = new GeneralInfoDialogParameters(message, title);
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));

			Loading.Value = false;
		}

		#endregion
	}
}
