/*
 * Each public method names one app event and hands it, with any details, to Record, which writes a
 * single log line; no state is kept, so calls may come in any order.
 */
using UnityEngine;

/// <summary>
/// Stands in for the outside analytics service: each call is recorded in the log under
/// "[Metrics]" and sent nowhere.
/// </summary>
public static class MetricsCollector
{
	static void Record(string eventName, params object[] values)
	{
		// With no values the line is just the prefix and event name; otherwise the values follow a
		// space, joined by ", ", so Record("X", 1, 2) logs "[Metrics] X 1, 2".
		Debug.Log("[Metrics] " + eventName + (values.Length > 0 ? " " + string.Join(", ", values) : string.Empty));
	}

	public static void Boot()
	{
		Record("Boot");
	}

	public static void EnteredGame(Lorsalio.Server.AccountType accountType, string sessionId)
	{
		Record("EnteredGame", accountType, sessionId);
	}

	public static void PageChanged(Lorsalio.UI.GuiPageIdentifier oldPage, Lorsalio.UI.GuiPageIdentifier newPage)
	{
		Record("PageChanged", oldPage, newPage);
	}

	public static void ConnectedToServer(ServerConnection.ConnectionType type)
	{
		Record("ConnectedToServer", type);
	}

	public static void DisconnectedFromServer(ServerConnection.ConnectionType type, int errorCode, string message)
	{
		Record("DisconnectedFromServer", type, errorCode, message);
	}

	public static void SendRefreshTokenRequest()
	{
		Record("SendRefreshTokenRequest");
	}

	public static void ServerConnectionError(ServerConnection.ConnectionType type, System.Exception exception)
	{
		// Only the exception's message goes into the line, not its type or stack trace.
		Record("ServerConnectionError", type, exception.Message);
	}

	public static void ApplicationPaused()
	{
		Record("ApplicationPaused");
	}

	public static void ApplicationResumed()
	{
		Record("ApplicationResumed");
	}
}
