/*
 * Wraps a websocket Client for either a game or a chat server. It adds queued sending, timed
 * reconnection, token refresh on expiry, pause and resume handling, and warning levels for the UI.
 * Socket callbacks mostly push work onto actionQueue instead of acting at once. UpdateConnection,
 * which counts time with Time.unscaledDeltaTime and so is meant to run every frame, does the work
 * in order. It runs at most one queued action, sends at most one packet, pumps dispatch, advances
 * the reconnect timer, checks the failure detector and recomputes warnings. Close reasons that
 * cannot be recovered, and a failed refresh, are reported through _onUnrecoverableDisconnect.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

using UnityEngine;
using Lorsalio.Server;
using Lorsalio.Websocket;
using Lorsalio.UI;
using Lorsalio;

using RENRONIX;

public class ServerConnection : IWebsocketReceiver
{
	/// <summary>
	/// None is what HighestWarningType returns when no level is above zero.
	/// </summary>
	public enum WarningTypes
	{
		Latency,
		NetworkReach,
		Reconnect,
		FailedAck,
		None,
	}

	/// <summary>
	/// Equality comparer for the warningLevels dictionary, hashing each enum member by its integer
	/// value.
	/// </summary>
	public class WarningTypesComparer : IEqualityComparer<WarningTypes>
	{
		public bool Equals(WarningTypes a, WarningTypes b)
		{
			return a == b;
		}

		public int GetHashCode(WarningTypes a)
		{
			return (int)a;
		}
	}

	public enum ConnectionType
	{
		Chat,
		Game
	}

	const int maxReconnectAttempts = 10;
	const float networkNotReachableTimeout = 10f;
	const float maximumSuspendDuration = 30f;

	/// <summary>
	/// A pending ack older than this many milliseconds sets the FailedAck warning level to 1.
	/// </summary>
	const long msBeforeAckWarning = 5000;
	/// <summary>
	/// The latency level is latency divided by this with integer truncation, for example 3200 ms
	/// gives 2 and 1400 ms gives 0.
	/// </summary>
	const long msBeforeLatencyWarning = 1500;

	public int TotalBytesSent { get; private set; }
	public int TotalBytesReceived { get; private set; }
	public bool Reconnecting { get; private set; }
	public WebSocket.State ConnectionState => client != null ? client.ConnectionState : WebSocket.State.Closed;
	/// <summary>
	/// For example "R:A:3:2" means reconnecting, reconnect-on-error enabled, counter at 3, and 2
	/// whole seconds left on the wait.
	/// </summary>
	public string ReconnectDebugInfo => $"{(Reconnecting ? "R" : "-")}:{(attemptReconnectOnError ? "A" : "-")}:{reconnectCounter}:{(int)reconnectTime}";
	public int SendQueueSize => preLoginSendQueue.Count + sendQueue.Count;
	/// <summary>
	/// Cleared on each socket open and set from outside; while false, UpdateSendQueue holds back
	/// entries that require login.
	/// </summary>
	public bool LoginComplete { get; set; }
	public TimeSpan LongestWaitingAck => client != null ? client.LongestWaitingAck : new TimeSpan(0);
	public double LongestWaitingAckMilliseconds => client != null ? client.LongestWaitingAck.TotalMilliseconds : 0;
	public int LatencyMS => client != null ? (int)client.Latency : 0;
	/// <summary>
	/// Returns 0 when the dictionary is empty or every level is zero.
	/// </summary>
	public int HighestWarningLevel
	{
		get
		{
			int highest = 0;
			foreach (int value in warningLevels.Values)
			{
				highest = Mathf.Max(value, highest);
			}
			return highest;
		}
	}
	/// <summary>
	/// Only a strictly greater level replaces the current pick, so on a tie the type enumerated
	/// first wins.
	/// </summary>
	public WarningTypes HighestWarningType
	{
		get
		{
			WarningTypes highestType = WarningTypes.None;
			int highest = 0;
			foreach (var pair in warningLevels)
			{
				if (pair.Value > highest)
				{
					highest = pair.Value;
					highestType = pair.Key;
				}
			}
			return highestType;
		}
	}

	public MileRa.Strings WarningMessage
	{
		get
		{
			switch (HighestWarningType)
			{
				case WarningTypes.Latency:
					return MileRa.Strings.NETWORK_SLOW_CONNECTION;
				case WarningTypes.NetworkReach:
					return MileRa.Strings.NETWORK_REACHABILITY_LOST;
				case WarningTypes.Reconnect:
					return MileRa.Strings.NETWORK_RECONNECTING;
				case WarningTypes.FailedAck:
					return MileRa.Strings.NETWORK_NO_SERVER_ACK;
			}
			return MileRa.Strings.NONE;
		}
	}

	public NetworkFailureDetector NetworkFailureDetector { get { return networkFailureDetector; } }
	public ConnectionType Type { get; private set; }



	public struct SendQueueEntry
	{
		public IProtocolBufferData Data;
		public AckHandler Callback;

		public SendQueueEntry(IProtocolBufferData data, AckHandler callback)
		{
			Data = data;
			Callback = callback;
		}
	}

	private Dictionary<WarningTypes, int> warningLevels;
	private WarningTypesComparer warningTypesComparer = new WarningTypesComparer();

	private Client client;
	private Dictionary<int, DispatchHandler> dispatcher;
	/// <summary>
	/// Used only to start the client log; when it is null, no log is started.
	/// </summary>
	private readonly Dictionary<int, Type> dispatchTypeMap;
	
	/// <summary>
	/// Entries sent with requiresLogin false go here and are drained before any regular entry, even
	/// before login completes.
	/// </summary>
	private Queue<SendQueueEntry> preLoginSendQueue = new Queue<SendQueueEntry>();
	private Queue<SendQueueEntry> sendQueue = new Queue<SendQueueEntry>();

	/// <summary>
	/// Deferred work from socket callbacks and auth replies; UpdateConnection runs one entry per
	/// call, and ConnectToServer discards everything pending.
	/// </summary>
	private Queue<Action> actionQueue = new Queue<Action>();

	// When reauthorising, this is set to true to prevent us
	// constantly calling for a reauthorisation in the event
	// of a connection failure.
	private bool attemptingReauthorisedConnect;

	// DisconnectReconnect flags and counters
	private bool attemptReconnectOnError;
	/// <summary>
	/// Also serves as the wait in seconds before the next attempt and as the Reconnect warning
	/// level.
	/// </summary>
	private int reconnectCounter;
	/// <summary>
	/// Seconds left before UpdateReconnect calls Connect; a value of 0 or less means no wait is
	/// running.
	/// </summary>
	private float reconnectTime;

	/// <summary>
	/// Snapshot taken at pause and read on resume to decide between reconnecting and resyncing the
	/// clock.
	/// </summary>
	private bool minimisedWhileConnected;
	private bool minimisedWhileReconnecting;
	private DateTime pausedAtTime;

	private NetworkFailureDetector networkFailureDetector = new NetworkFailureDetector();

	/// <summary>
	/// Each event starts with an empty delegate, so it can be invoked without a null check.
	/// </summary>
	public event Action<CloseReason> _onUnrecoverableDisconnect = delegate { };
	public event Action _onSocketOpen = delegate { };
	public event Action _onSocketClose = delegate { };
	
	public event Action _onResumeReconnect = delegate { };

	public ServerConnection( ConnectionType type, Dictionary<int, DispatchHandler> dispatcher, Dictionary<int, Type> dispatchTypeMap )
	{
		Type = type;
		this.dispatcher = dispatcher;
		this.dispatchTypeMap = dispatchTypeMap;

		NetworkReachabilityDetector._onSocketConnectivityChanged += OnSocketConnectivityChanged;
		GameSequence._onApplicationPause += OnApplicationPause;


		warningLevels = new Dictionary<WarningTypes, int>(warningTypesComparer);
	}

	public void OnSocketOpen()
	{
		// Reset the network failure detector.
		this.networkFailureDetector.RestartDetecting();

		attemptReconnectOnError = true;
		actionQueue.Enqueue(_onSocketOpen);
		// Reset so that regular queued sends wait for the new session's login.
		LoginComplete = false;
		
		// When a reconnect socket is connected to the server.
		// We shouldn't send stuff until the login message has arrived.
		Reconnecting = false;

		MetricsCollector.ConnectedToServer(Type);
	}

	public void OnSocketClose(int errCode, string message)
	{
		// Reset the network failure detector.
		this.networkFailureDetector.RestartDetecting();

		MetricsCollector.DisconnectedFromServer(Type, errCode, message);

		// Flush all messages waiting for acks.
		// They will not be acked at this point and ideally
		// users/mods will want to know about this.
		actionQueue.Enqueue(FlushPendingAcks);
		actionQueue.Enqueue(_onSocketClose);

		// The close code is read as a CloseReason to choose the follow-up. Only Unauthorized leads
		// to a token refresh, unknown codes fall to the reconnect path, and the remaining cases
		// are reported as unrecoverable.
		switch ((CloseReason)errCode)
		{
			case CloseReason.MultipleLogIns:

				actionQueue.Enqueue(() =>
				{
					_onUnrecoverableDisconnect((CloseReason)errCode);
				});
				break;

			case CloseReason.IncompatibleVersion:
				actionQueue.Enqueue(() =>
				{
					_onUnrecoverableDisconnect((CloseReason)errCode);
				});
				break;

			case CloseReason.Unverified:

				actionQueue.Enqueue( () =>
				{
					MonoSingleton<AuthenticationManager>.Instance.ClearTokens(false);
					_onUnrecoverableDisconnect((CloseReason)errCode);
				});
				break;

			case CloseReason.AccountBanned:

				actionQueue.Enqueue( () =>
				{
					MonoSingleton<AuthenticationManager>.Instance.ClearTokens(clearUserTokens: true);
					_onUnrecoverableDisconnect((CloseReason)errCode);
				});
				break;

			case CloseReason.AccountOverride:
			case CloseReason.AccountRemoved:
			case CloseReason.NotAcceptingConnections:

				actionQueue.Enqueue( () =>
				{
					_onUnrecoverableDisconnect((CloseReason)errCode);
				});

				attemptingReauthorisedConnect = false;
				break;

			case CloseReason.Unauthorized:

				// The access token has expired so
				// we need to refresh our token and
				// reconnect.
				actionQueue.Enqueue(AttemptReauthorization);

				break;

			case CloseReason.UnknownError:
			default:

				// Some problem connecting has occured
				// for some reason we have to restablish
				// the connection so attempt to reconnect
				// in the next update.

				attemptingReauthorisedConnect = false;

				reconnectTime = 0;

				// Zeroing the timer first lets AttemptReconnectOrDisconnect start a fresh wait
				// instead of keeping an old one.
				actionQueue.Enqueue(AttemptReconnectOrDisconnect);

				break;
		}
	}

	public void FlushPendingAcks()
	{
		if (client != null)
		{
			client.FlushPendingAcks();
		}
	}

	/// <summary>
	/// The flag is set only after a refresh has succeeded and a new connection has started, so a
	/// second Unauthorized close on that connection ends in an unrecoverable disconnect instead of
	/// another refresh.
	/// </summary>
	public void AttemptReauthorization()
	{
		// If it's already failed, abort and shout up to the user.
		if (attemptingReauthorisedConnect)
		{
			actionQueue.Enqueue( () =>
			{
				_onUnrecoverableDisconnect(CloseReason.Unauthorized);
			});

			attemptingReauthorisedConnect = false;

			return;
		}

		MetricsCollector.SendRefreshTokenRequest();

		// Atempt to reauth/get a new access token
		AuthServer.TokenGrant.sendRefresh(
			MonoSingleton<AuthenticationManager>.Instance.RefreshToken,
			OnReauthorisationResultCallback
		);
	}

	public void ConnectToServer(string serverUrl)
	{
		// Queued actions from the previous socket are discarded, but both send queues are kept.
		actionQueue.Clear();

		Reconnecting = false;
		reconnectCounter = 0;
		attemptReconnectOnError = true;
		attemptingReauthorisedConnect = false;

		if (client != null)
		{
			// Ignore requests to connect if already connected.
			if (client.IsConnected)
			{
				HLOutput.LogError($"Cannot connect to {serverUrl} while connection to {serverUrl} is still {client.ConnectionState}");
				return;
			}

			// If for some reason we are re-requesting a connection on
			// the same websocket while it is closed we need to nuke
            // it and start again.

			client._onPacketSend -= networkFailureDetector.RecordRequest;
			client._onPacketAck -= networkFailureDetector.RecordAck;
			client.ClearDispatchTable();
			
			client.Close();
		}

		String serverUri = ServerURL.MakeWebSocketUri(serverUrl);

		// This instance is passed as the receiver, so the socket's open, close, error and dispatch
		// callbacks arrive on the methods below.
		client = new Client(serverUri, this, true);

		// The RecordRequest and RecordAck methods rely only on system time so
		// they should be fine for both reconnect and maxiumum to use.
		client._onPacketSend += networkFailureDetector.RecordRequest;
		client._onPacketAck += networkFailureDetector.RecordAck;

		if (dispatchTypeMap != null)
		{
			client.Logger.LogStart(dispatchTypeMap, $"{Type}_client_log.txt");
		}
			
		client.RegisterDispatchTable(this.dispatcher);
		client.Connect();
	}

	/// <summary>
	/// With a live socket it only closes it. Otherwise it closes and calls
	/// AttemptReconnectOrDisconnect directly, which schedules a retry if allowReconnect is true or
	/// queues an unrecoverable disconnect if it is false.
	/// </summary>
	public void ForceDisconnect(bool allowReconnect)
	{
		attemptReconnectOnError = allowReconnect;
		Reconnecting = allowReconnect;
		reconnectCounter = 0;
		reconnectTime = 0;

		if (client != null && client.IsConnected)
		{
			client.Close();
			return;
		}
		else if (client != null)
		{
			client.Close();
			AttemptReconnectOrDisconnect();
		}
	}

	/// <summary>
	/// Each new wait is one second longer than the last, since the counter doubles as the delay:
	/// the first retry waits 1 s, the next 2 s, then 3 s. A wait already running is left alone.
	/// </summary>
	public void AttemptReconnectOrDisconnect()
	{
		if (attemptReconnectOnError)
		{
			if (reconnectTime <= 0)
			{
				// Wait to reconnect.
				reconnectCounter++;
				reconnectTime = reconnectCounter;
			}
		}
		else
		{
			actionQueue.Enqueue( () =>
			{
				_onUnrecoverableDisconnect(CloseReason.UnknownError);
			});
		}
	}

	public void OnSocketError(Exception exception)
	{
		MetricsCollector.ServerConnectionError(Type, exception);

		// Errors on a connected socket are only recorded; otherwise they are handled as an
		// UnknownError close, which leads to a reconnect attempt.
		if (client.ConnectionState != WebSocket.State.Connected)
		{
			OnSocketClose((int)CloseReason.UnknownError, "Unable to connect");
		}
	}

	public void OnSocketTextMessage(string message)
	{

	}

	public void OnDispatchError(Exception exception, DispatchState dispatchState)
	{
	}

	public void OnDispatchSuccess(DispatchState dispatchState)
	{
		TotalBytesReceived += dispatchState.data.Length;
	}

	/// <summary>
	/// The callback is wrapped so a null callback is allowed, and the byte count reported by the
	/// client is added to TotalBytesSent.
	/// </summary>
	private int SendInternal(IProtocolBufferData data, AckHandler callback = null)
	{
		int bytesSent;
		int result = client.SendPacket(
			data,
			out bytesSent,
			(int ackMessageId, int status) =>
			{
				if (callback != null)
				{
					callback(ackMessageId, status);
				}
			}
		);
		TotalBytesSent += bytesSent;
		return result;
	}

	/// <summary>
	/// Nothing is transmitted here; the entry waits in a queue until UpdateSendQueue sends it on a
	/// later update.
	/// </summary>
	public void Send(
		IProtocolBufferData data,
		AckHandler callback = null,
		bool requiresLogin = true)
	{
		var queue = (requiresLogin) ? sendQueue : preLoginSendQueue;
		queue.Enqueue(
			new SendQueueEntry(data, callback)
		);
	}

	public bool IsConnected
	{
		get { return this.ConnectionState == WebSocket.State.Connected; }
	}

	public void OnSocketConnectivityChanged(bool reachability)
	{
		if (reachability)
		{
			ForceReconnect();
		}
	}

	/// <summary>
	/// At most one entry per call. For example, with two pre-login and three regular entries, the
	/// first two calls send the pre-login ones, and the rest go out one per call once LoginComplete
	/// is true.
	/// </summary>
	public void UpdateSendQueue()
	{
		if (client != null && client.ConnectionState == WebSocket.State.Connected)
		{
			if (preLoginSendQueue.Count > 0)
			{
				SendQueueEntry entry = preLoginSendQueue.Dequeue();
				SendInternal(entry.Data, entry.Callback);
			}
			else if (sendQueue.Count > 0 && this.LoginComplete)
			{
				SendQueueEntry entry = sendQueue.Dequeue();
				SendInternal(entry.Data, entry.Callback);
			}
		}
	}

	/// <summary>
	/// Only regular entries are dropped, each callback receiving -1 for both arguments; the
	/// pre-login queue is untouched.
	/// </summary>
	public void FlushSendQueue()
	{
		while (sendQueue.Count > 0)
		{
			SendQueueEntry entry = sendQueue.Dequeue();
			if (entry.Callback != null)
			{
				// -1 means "we never sent it"
				entry.Callback(-1, -1);
			}
		}
	}

	public void UpdateConnection()
	{
		if (actionQueue.Count > 0)
		{
			actionQueue.Dequeue()();
		}

		this.UpdateSendQueue();

		if (client != null)
		{
			client.DispatchPump();
		}
		
		this.UpdateReconnect();

		// We should only exit a connection if no reconnect is going to happen,
		// we don't want to break lots of websockets constantly.
		if (networkFailureDetector.CheckForProblems() && !Reconnecting)
		{
			// The disconnect allows reconnection, so a detected network problem leads to a timed
			// reconnect rather than a final disconnect.
			ForceDisconnect(true);
		}

		this.UpdateWarningLevels();
	}

	public void UpdateWarningLevels()
	{
		// While reconnecting or without a client, latency is not scored, so the Reconnect level
		// can take over.
		warningLevels[WarningTypes.Latency] = (Reconnecting || client == null) ? 0 : (int)(client.Latency / msBeforeLatencyWarning);
		// Grows with each attempt, so later attempts outrank a small latency or reach level.
		warningLevels[WarningTypes.Reconnect] = Reconnecting ? reconnectCounter : 0;

		// Failed ack > 5s.
		warningLevels[WarningTypes.FailedAck] = (!Reconnecting && (networkFailureDetector.IsNetworkExperiencingFailure || LongestWaitingAckMilliseconds > msBeforeAckWarning)) ? 1 : 0;
		// One level per whole second that the network has been unreachable.
		warningLevels[WarningTypes.NetworkReach] = Mathf.FloorToInt(NetworkReachabilityDetector.NetworkUnreachableTime);
	}

	/// <summary>
	/// A live socket is closed with reconnect allowed. A closed one is reconnected immediately,
	/// with the counter set to 1 so a later failure waits 2 seconds.
	/// </summary>
	public void ForceReconnect()
	{
		if (client != null)
		{
			if (client.IsConnected)
			{
				ForceDisconnect(true);
			}
			else
			{
				attemptReconnectOnError = true;
				Reconnecting = true;
				reconnectTime = 0;
				reconnectCounter = 1;
				client.Connect();
			}
		}
	}

	public void UpdateReconnect()
	{
		if (attemptReconnectOnError && reconnectTime > 0)
		{
			// For example, with 1.0 s left and frames of 0.016 s, the timer counts down until the
			// remainder is no more than one frame, then reaches zero and a connect is tried.
			if (reconnectTime > Time.unscaledDeltaTime)
			{
				reconnectTime -= Time.unscaledDeltaTime; 
			}
			else
			{
				reconnectTime = 0;

				if (client.IsConnected)
				{
					return;
				}

				try
				{
					client.Connect();
					Reconnecting = true;
				}
				catch (Exception)
				{
					AttemptReconnectOrDisconnect();
				}
			}
		}
	}

	private void DoApplicationPause()
	{
		MetricsCollector.ApplicationPaused();

		minimisedWhileConnected = IsConnected;
		minimisedWhileReconnecting = Reconnecting;

		pausedAtTime = DateTime.Now;
	}

	private void DoApplicationResume()
	{
		MetricsCollector.ApplicationResumed();

		DateTime currentTime = DateTime.Now;
		// Both times come from the local clock, so a clock change during the pause alters the
		// measured duration.
		TimeSpan suspendDuration = currentTime - pausedAtTime;

		// If the app was paused whilst connected for longer than the
		// maximum suspend duration, force a full reconnect; otherwise
		// resynchronise the game clock.
		if (minimisedWhileConnected)
		{
			// Any pause longer than maximumSuspendDuration (30 seconds) forces a full reconnect;
			// shorter pauses only resync the clock, and only for the game connection.
			if (suspendDuration.TotalSeconds > maximumSuspendDuration)
			{
				_onResumeReconnect.Invoke();
				ForceDisconnect(true);
			}
            else if(Type == ConnectionType.Game)
            {
                MonoSingleton<ServerTime>.Instance.RequestServerClockSync();
            }
		}
		else if (minimisedWhileReconnecting)
		{
			_onResumeReconnect.Invoke();
			ForceReconnect();
		}
		else
		{
			// Nothing to do.
		}
	}

	private void OnApplicationPause(bool paused)
	{
		if (paused)
		{
			DoApplicationPause();
		}
		else
		{
			DoApplicationResume();
		}
	}

	/// <summary>
	/// Calls to this method are compiled only when BUILD_DEVELOPMENT or UNITY_EDITOR is defined.
	/// </summary>
	[Conditional("BUILD_DEVELOPMENT")]
	[Conditional("UNITY_EDITOR")]
	public void SetupLog()
	{
		String baseLogsDir = Application.temporaryCachePath + "/NetworkLogs";
		if (!Directory.Exists(baseLogsDir))
		{
			Directory.CreateDirectory(baseLogsDir);
		}

		// Look up the date and time
		DateTime now = DateTime.Now;

		// Logs go into a folder per day named ddMMyy, with one file per start named "network" plus
		// HHmmss.
		String dayDir = baseLogsDir + "/" + now.ToString("ddMMyy");
		if (!Directory.Exists(dayDir))
		{
			Directory.CreateDirectory(dayDir);
		}

		String logFileName = now.ToString("HHmmss") + ".txt";
		String logPath = dayDir + "/network" + logFileName;

		RENRONIX.Logger.SetLogFile(logPath);
		RENRONIX.Logger.LogLevel = RENRONIX.LogLevel.Debug;
	}

	/// <summary>
	/// A null result is handled like a rejected refresh: tokens are cleared and the user is sent
	/// back to log in.
	/// </summary>
	private void OnReauthorisationResultCallback(string text)
	{
		AuthenticationResult result = AuthenticationResult.FromJSONString(text);

		if (result == null)
		{
			actionQueue.Enqueue( () =>
			{
				MonoSingleton<AuthenticationManager>.Instance.ClearTokens(clearUserTokens: true);
				_onUnrecoverableDisconnect(CloseReason.Unauthorized);
			});
		}
		else if (result.result == AuthenticationResultCode.SUCCESS)
		{
			MonoSingleton<AuthenticationManager>.Instance.SetTokens(result.accessToken, result.refreshToken);
			// ConnectToServer clears the action queue, so anything queued before this reconnect is
			// dropped.
			ConnectToServer(GameServer4X.LastUsedServerURL);
			// Set after connecting (which clears it) so a second expired-token close gives up
			// instead of refreshing again.
			attemptingReauthorisedConnect = true;
		}
		else if (result.result != AuthenticationResultCode.NETWORK_FAILURE)
		{
			// User no longer authorized
			// Ask the user to log in
			actionQueue.Enqueue( () =>
			{
				MonoSingleton<AuthenticationManager>.Instance.ClearTokens(clearUserTokens: true);
				_onUnrecoverableDisconnect(CloseReason.Unverified);
			});
		}
		else
		{
			// if something is horribly wrong
			// ask the user to log in
			actionQueue.Enqueue( () =>
			{
				_onUnrecoverableDisconnect(CloseReason.UnknownError);
			});
		}
	}
}
