/*
 * Shows the chat mute list. Enabling resets it to empty, subscribes to mute-list updates and then
 * requests the muted players, whose reply replaces the list. Disabling unsubscribes.
 */
using System.Collections.Generic;
using MileRa;
using UnityEngine;
using Lorsalio.UI.Binding;
using Lorsalio.ChatServer;
using Player = Lorsalio.ChatServer.Player;

public class IgnoreListDialog : MonoBehaviour
{
	public readonly Bindable<List<Player>> Players = new Bindable<List<Player>>();
	
	private void OnEnable()
	{
		Players.Value = new List<Player>();
		ChatState._onUpdateMuteList += UpdateEntries;
		MonoSingleton<ChatState>.Instance.RequestMutedPlayers();
	}

	private void OnDisable()
	{
		ChatState._onUpdateMuteList -= UpdateEntries;
	}

	private void UpdateEntries(List<Player> muteList)
	{
		Players.Value = muteList;
	}
}
