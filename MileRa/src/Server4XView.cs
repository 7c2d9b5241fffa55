/*
 * Publishes the live status of one server connection as bindable values for the UI. While the
 * component is enabled, Refresh runs every 0.25 seconds and also whenever the game server name
 * changes. Each run reads either the game connection or the chat connection, depending on
 * ConnectionType, and copies its traffic counters, ack and latency figures, reconnect state and
 * warning into the bindables. When no connection or failure detector exists, the counters and
 * flags are zeroed instead.
 */
using UnityEngine;
using Lorsalio.UI.Binding;
using System;
using Lorsalio.Localisation;
using Lorsalio.Websocket;
using Lorsalio;
using Lorsalio.UI;
using RENRONIX;

public class Server4XView : MonoBehaviour
{
	public readonly Bindable<string> URL = new Bindable<string>();
	public readonly Bindable<string> Name = new Bindable<string>();
	
	public readonly Bindable<bool> WarningDetected = new Bindable<bool>();
	public readonly Bindable<bool> Reconnecting = new Bindable<bool>();
	public readonly Bindable<bool> Connecting = new Bindable<bool>();
	public readonly Bindable<string> WarningMessage = new Bindable<string>();

	public readonly Bindable<int> SendQueueSize = new Bindable<int>();

	public readonly Bindable<int> NoofPendingAcks = new Bindable<int>();
	public readonly Bindable<TimeSpan> LongestWaitingAck = new Bindable<TimeSpan>();

	public readonly Bindable<int> LatencyMS = new Bindable<int>();
	public readonly Bindable<int> BytesSent = new Bindable<int>();
	public readonly Bindable<int> BytesReceived = new Bindable<int>();

	public readonly Bindable<string> ReconnectDebugInfo = new Bindable<string>();
	public readonly Bindable<string> ConnectionState = new Bindable<string>();

	/// <summary>
	/// Any value other than Game makes Refresh read the chat connection and show the fixed name
	/// "Chat".
	/// </summary>
	public ServerConnection.ConnectionType ConnectionType = ServerConnection.ConnectionType.Game;

    public void OnEnable()
	{
		GameServer4X.ServerName.AddListener(Refresh);
		Refresh();

		// Combined with the direct call above, values update immediately, then after 0.25 seconds,
		// then every 0.25 seconds until disabled.
		InvokeRepeating("Refresh", 0.25f, 0.25f);
	}

    public void OnDisable()
    {
		// The repeating poll is cancelled here and started again on enable.
		CancelInvoke("Refresh");
		GameServer4X.ServerName.RemoveListener(Refresh);
	}

    private void Refresh()
    {
		ServerConnection con = null;
		if (ConnectionType == ServerConnection.ConnectionType.Game)
		{
			con = GameServer4X.Connection;

			Name.Value = GameServer4X.ServerName;
			URL.Value = GameServer4X.LastUsedServerURL;
		}
		else
		{
			con = MileRa.ChatState.Connection;

			Name.Value = "Chat";
			URL.Value = MileRa.ChatState.LastUsedServerURL;
		}

		if (con != null && con.NetworkFailureDetector != null)
		{
			BytesSent.Value = con.TotalBytesSent;
			BytesReceived.Value = con.TotalBytesReceived;
			LongestWaitingAck.Value = con.LongestWaitingAck;
			LatencyMS.Value = con.LatencyMS;
			NoofPendingAcks.Value = con.NetworkFailureDetector.NoofPendingAcks;
			SendQueueSize.Value = con.SendQueueSize;

			Reconnecting.Value = con.Reconnecting;
			// True for every state except Closed, so it also stays true once the socket is fully
			// connected.
			Connecting.Value = (con.ConnectionState != WebSocket.State.Closed);

			ReconnectDebugInfo.Value = con.ReconnectDebugInfo;

			var conState = con.ConnectionState;
			// An open socket whose login has not finished is shown as "Login" rather than as its
			// raw socket state.
			if (conState == WebSocket.State.Connected && !con.LoginComplete)
			{
				ConnectionState.Value = "Login";
			}
			else
			{
				ConnectionState.Value = conState.ToString();
			}

			// Only display warnings if not loading.
			if (MenuSystem.Instance.CurrentlyOpenPage != GuiPageIdentifier.s_menu_loading_page)
			{
				int warningLevel = con.HighestWarningLevel;
				WarningDetected.Value = warningLevel > 0;

				// The string table is consulted only when some warning level is above zero;
				// otherwise the message is empty.
				WarningMessage.Value = WarningDetected.Value ? StringTable.GetString(con.WarningMessage) : string.Empty;
			}
			else
			{
				// On the loading page the flag is cleared, but WarningMessage keeps whatever text
				// it last had.
				WarningDetected.Value = false;
			}
		}
		else
		{
			// SendQueueSize, ReconnectDebugInfo and ConnectionState are not reset in this branch
			// and keep their last values, while Name and URL were still updated above.
			BytesSent.Value = 0;
			BytesReceived.Value = 0;
			LongestWaitingAck.Value = new TimeSpan(0);
			LatencyMS.Value = 0;
			NoofPendingAcks.Value = 0;

			Reconnecting.Value = false;
			Connecting.Value = false;
			
			WarningDetected.Value = false;
			WarningMessage.Value = string.Empty;
		}
	}
}
