using Lorsalio.Server;
using Lorsalio.Websocket;
using Lorsalio.UI.Binding;
using Lorsalio;
using UnityEngine;

/// <summary>
/// Singleton that owns the game-server connection. It is also the dispatch receiver: every On*
/// method below is a routing target in the table built in Awake. Methods for server-bound messages
/// fail the dispatch instead of handling it. Each forwarding handler raises its event before
/// calling done, so listeners run before the dispatcher is told the message is complete.
/// </summary>
public class GameServer4X : MonoSingleton<GameServer4X>, IDispatchReceiver
{
	/// <summary>
	/// Copied once, when the class is first initialised, so it holds the hash of the protocol
	/// definitions compiled into this client.
	/// </summary>
	public static string ProtoHash = Lorsalio.Server.Dispatch.ProtoHash;
	
	/// <summary>
	/// Each event starts with an empty delegate. Outside code can only add or remove its own
	/// handlers, so this placeholder stays in the list and invoking the event without a null check
	/// does not throw when nobody is listening.
	/// </summary>
	public static event System.Action<Lorsalio.Server.RegionResponse> _regionResponse = delegate { };
	public static event System.Action<Lorsalio.Server.TileListResponse> _tileListResponse = delegate { };
	public static event System.Action<Lorsalio.Server.MapChunksDirty> _mapChunksDirty = delegate { };
	public static event System.Action<Lorsalio.Server.MapOverviewResponse> _mapOverviewResponse = delegate { };
	public static event System.Action _onAuthorised = delegate { };
	public static event System.Action<Lorsalio.Server.InitialDataRequestResponse> _onInitialDataRequestResponse = delegate { };
	public static event System.Action _onInitialChatLoginResponse = delegate { };
	public static event System.Action<Lorsalio.Server.UpdateGameDefinitions> _onUpdateGameDefinitions = delegate { };
	public static event System.Action<Lorsalio.Server.UpdatePlayerData> _onPlayerDataUpdated = delegate { };
	public static event System.Action<Lorsalio.Server.UpdatePlayerBio> _onPlayerBioUpdated = delegate { };
	public static event System.Action<Lorsalio.Server.UpdatePlayerResources> _onPlayerResourcesUpdated = delegate { };
	public static event System.Action<Lorsalio.Server.SimpleStatus> _onSimpleStatus = delegate { };
	public static event System.Action<Lorsalio.Server.ConvertToMana> _onConvertToMana = delegate { };
	public static event System.Action<Lorsalio.Server.UpdateDailyRewards> _onUpdateDailyRewards = delegate { };
	public static event System.Action<Lorsalio.Server.UpdateStoreBundles> _onUpdateStoreBundles = delegate { };
	public static event System.Action<Lorsalio.Server.ConsumeResourcesResult> _onResourcesConsumed = delegate { };
	public static event System.Action<Lorsalio.Server.UpdatePlayerStats> _onUpdatePlayerStats = delegate { };
	public static event System.Action<Lorsalio.Server.UpdateMapData> _onUpdateMapData = delegate { };
	public static event System.Action<Lorsalio.Server.UpdateDetailedTileInfo> _onUpdateDetailedTileInfo = delegate { };
	public static event System.Action<Lorsalio.Server.UpdateTileSquadDataForOwnedTiles> _onUpdateTileSquadDataForOwnedTiles = delegate { };
	public static event System.Action<Lorsalio.Server.UpdateBaseStates> _onUpdateBaseStates = delegate { };
	public static event System.Action<Lorsalio.Server.DeleteBases> _onDeleteBases = delegate { };
	public static event System.Action<Lorsalio.Server.SyncClocks> _onSyncClocks = delegate { };
	public static event System.Action<Lorsalio.Server.ValidateTeleportResponse> _onValidateTeleportResponseReceived = delegate { };
	public static event System.Action<Lorsalio.Server.UpdateSquadStates> _onUpdateSquadStates = delegate { };
	public static event System.Action<Lorsalio.Server.SquadMovements> _onSquadMovements = delegate { };
	public static event System.Action<Lorsalio.Server.UpdateEntityState> _onUpdateEntityState = delegate { };
	public static event System.Action<Lorsalio.Server.UpdateArkDeployment> _onArkDeploymentInfoReceived = delegate { };
	public static event System.Action<Lorsalio.Server.EnemySquadDetails> _onEnemySquadDetails = delegate { };
	public static event System.Action<Lorsalio.Server.CalculateStartingStatsResponse> _onCalculateStartingStats = delegate { };
	public static event System.Action<Lorsalio.Server.StoreBundlePurchaseResult> _onStoreBundlePurchaseResultReceived = delegate { };
	public static event System.Action<Lorsalio.Server.AllianceMonumentUpdate> _onAllianceMonumentUpdateReceived = delegate { };
	public static event System.Action<Lorsalio.Server.MonumentDonationRecordsResult> _onMonumentDonationRecordsReceived = delegate { };
	public static event System.Action<Lorsalio.Server.ArenaContestsResult> _onArenaContestsResult = delegate { };
	public static event System.Action<Lorsalio.Server.ArenaCampaignsResult> _onArenaCampaignsResult = delegate { };
	public static event System.Action<Lorsalio.Server.ArenaBattleFinished> _onArenaBattleFinished = delegate { };
	public static event System.Action<Lorsalio.Server.TopAlliancesResult> _onTopAlliancesResultReceived = delegate { };
	public static event System.Action<Lorsalio.Server.PlayerAllianceResult> _onPlayerAllianceResultReceived = delegate { };
	public static event System.Action<Lorsalio.Server.FindAlliancesResult> _onFindAlliancesResultReceived = delegate { };
	public static event System.Action<Lorsalio.Server.CreateAllianceResult> _onCreateAllianceResultReceived = delegate { };
	public static event System.Action<Lorsalio.Server.AllianceResult> _onAllianceResultReceived = delegate { };
	public static event System.Action<Lorsalio.Server.AuctionResult> _onAuctionResultReceived = delegate { };
	public static event System.Action<Lorsalio.Server.StringTable> _onStringTable = delegate { };
	public static event System.Action<Lorsalio.Server.AssetList> _onAssetList = delegate { };
	public static event System.Action<Lorsalio.Server.UpdatePlayerReports> _onUpdatePlayerReports = delegate { };
	public static event System.Action<Lorsalio.Server.MapTileReports> _onMapTileReports = delegate { };
	public static event System.Action<Lorsalio.Server.ArenaContestReports> _onArenaContestReports = delegate { };
	public static event System.Action<Lorsalio.Server.AllianceReports> _onAllianceReports = delegate { };
	public static event System.Action<Lorsalio.Server.BattleLog> _onBattleLog = delegate { };
	public static event System.Action<Lorsalio.Server.UpdateBookmarkState> _onUpdateBookmarkState = delegate { };
	public static event System.Action<Lorsalio.Server.SnapshotBattleLogResult> _onSnapshotBattleLogResult = delegate { };
	public static event System.Action<Lorsalio.Server.RequestBattleLogSnapshotResult> _onRequestBattleLogSnapshotResult = delegate { };
	public static event System.Action<Lorsalio.Server.SnapshotCardResult> _onSnapshotCardResult = delegate { };
	public static event System.Action<Lorsalio.Server.RequestCardSnapshotResult> _onRequestCardSnapshotResult = delegate { };
	public static event System.Action<Lorsalio.Server.SnapshotSquadResult> _onSnapshotSquadResult = delegate { };
	public static event System.Action<Lorsalio.Server.RequestSquadSnapshotResult> _onRequestSquadSnapshotResult = delegate { };
	public static event System.Action<Lorsalio.Server.SnapshotRegionResult> _onSnapshotRegionResult = delegate { };
	public static event System.Action<Lorsalio.Server.RequestRegionSnapshotResult> _onRequestRegionSnapshotResult = delegate { };
	public static event System.Action<Lorsalio.Server.CardBundlePreview> _onCardBundlePreview = delegate { };
	public static event System.Action<Lorsalio.Server.Toast> _onToast = delegate { };
	public static event System.Action<Lorsalio.Server.ToastLogResult> _onToastLogResult = delegate { };
	public static event System.Action<Lorsalio.Server.NotificationSettingResult> _onNotificationSettingResult = delegate { };
	public static event System.Action<Lorsalio.Server.TerrainLevel> _onTerrainLevel = delegate { };
	public static event System.Action<Lorsalio.Server.UpdateQuestState> _onUpdateQuestState = delegate { };
	public static event System.Action<Lorsalio.Server.UpdateDailyQuests> _onUpdateDailyQuests = delegate { };
	public static event System.Action<Lorsalio.Server.UpdateVipState> _onUpdateVipState = delegate { };
	public static event System.Action<Lorsalio.Server.CraftingState> _onCraftingState = delegate { };
	public static event System.Action<Lorsalio.Server.CraftingResult> _onCraftingResult = delegate { };
	public static event System.Action<Lorsalio.Server.CraftingFuseMaterialsResponse> _onMaterialsFused = delegate { };
	public static event System.Action<Lorsalio.Server.RequestPlayerPowerBreakdownResult> _onRequestPlayerPowerBreakdownResult = delegate { };
	public static event System.Action<Lorsalio.Server.RequestAlliancePowerBreakdownResult> _onRequestAlliancePowerBreakdownResult = delegate { };
	public static event System.Action<Lorsalio.Server.PlayerPowerRanking> _onPlayerPowerRanking = delegate { };
	public static event System.Action<Lorsalio.Server.AlliancePowerRanking> _onAlliancePowerRanking = delegate { };
	public static event System.Action<Lorsalio.Server.AllianceMemberRanking> _onAllianceMemberRanking = delegate { };
	public static event System.Action _onMapCoordinates = delegate { };
	public static event System.Action<Lorsalio.Server.SynthesisResult> _onSynthesisResult = delegate { };
	public static event System.Action<Lorsalio.Server.UpgradeAccountStatus> _onUpgradeAccountStatus = delegate { };
	public static event System.Action<Lorsalio.Server.RemoveAccountStatus> _onRemoveAccountStatus = delegate { };
	public static event System.Action<Lorsalio.Server.AccountVerified> _onAccountVerified = delegate { };
	public static event System.Action<Lorsalio.Server.ResendVerificationStatus> _onResendVerificationStatus = delegate { };
	public static event System.Action<Lorsalio.Server.UpdateEvents> _onUpdateEvents = delegate { };
	public static event System.Action<Lorsalio.Server.EventDetails> _onEventDetails = delegate { };
	public static event System.Action<Lorsalio.Server.UpdateEventParticipation> _onUpdateEventParticipation = delegate { };
	public static event System.Action<Lorsalio.Server.UpdateEventMilestone> _onUpdateEventMilestone = delegate { };
	public static event System.Action<Lorsalio.Server.UpdateGiftState> _onUpdateGiftState;
	public delegate void OnUpdateEquipmentStateHandler(Lorsalio.Server.UpdateEquipmentState updateEquipmentState);
	public delegate void OnUpdateInventoryStateHandler(Lorsalio.Server.UpdateInventoryState updateInventoryState);
	public static event System.Action<Lorsalio.Server.UpdateInterstitialState> _onUpdateInterstitialState;
	public static event OnUpdateInventoryStateHandler _onUpdateInventoryState;
	public static event OnUpdateEquipmentStateHandler _onUpdateEquipmentState;
	public static event System.Action<Lorsalio.Server.UpdateEquippedState> _onUpdateEquippedState;
	
	/// <summary>
	/// Seconds between queue-position requests while waiting in the login queue.
	/// </summary>
	static double LoginQueuePollInterval = 15.0;
	/// <summary>
	/// Counter for locally made object IDs. It starts at 1 and only increases.
	/// </summary>
	static int fakeObjectId = 1;
	/// <summary>
	/// DateTime.MaxValue means no poll is scheduled, because DateTime.Now can never reach it. A
	/// real time is set only when an InQueueResponse arrives.
	/// </summary>
	static System.DateTime nextLoginQueuePollTime = System.DateTime.MaxValue;
	
	/// <summary>
	/// Display name of the current server, for UI bindings. Connect changes it only when given a
	/// non-empty name.
	/// </summary>
	public static Bindable<string> ServerName = new Bindable<string>();
	
	private ServerConnection serverConnection;

	public enum Status
	{
		None,
		Idle,
		Requesting
	}
	
	/// <summary>
	/// Post-increment returns the current value and then advances it. The first call gives "1", the
	/// next "2", and so on, so no two calls in one run return the same ID.
	/// </summary>
	public static string GetFakeObjectID()
	{
		return fakeObjectId++.ToString ();
	}
	
	public static ServerConnection Connection
	{
		get
		{
			// Returns null, rather than throwing, when no instance exists yet or it has been
			// destroyed.
			return (MonoSingleton<GameServer4X>.Instance != null ? MonoSingleton<GameServer4X>.Instance.serverConnection : null);
		}
	}
	
	/// <summary>
	/// Goes straight to the instance, so it needs Awake to have run first. requiresLogin defaults
	/// to true, and only the queue-position poll passes false, because it is sent before login
	/// completes.
	/// </summary>
	public static void Send(IProtocolBufferData data, AckHandler callback = null, bool requiresLogin = true)
	{
		MonoSingleton<GameServer4X>.Instance.serverConnection.Send(data, callback, requiresLogin);
	}
	
	protected void Update()
	{
		// Pump the connection first, so that incoming messages are handled this frame. An
		// InQueueResponse handled here can reschedule the poll before the check below reads the
		// time.
		serverConnection.UpdateConnection();
		
		// Poll the login queue
		if (nextLoginQueuePollTime <= System.DateTime.Now)
		{
			// Reset to "no poll" before sending, so only one QueuePositionRequest is outstanding.
			// The next poll is scheduled only when the server's InQueueResponse comes back, not on
			// a fixed timer.
			nextLoginQueuePollTime = System.DateTime.MaxValue;
			// requiresLogin is false because a player waiting in the queue is, by definition, not
			// logged in yet.
			Send(new QueuePositionRequest(), requiresLogin:false);
		}
	}

	protected override void Awake()
	{
		// Let the singleton base register this instance before anything below reads Instance.
		base.Awake();
		
		// The serializer is set before the connection and its dispatch tables are created, so no
		// message is encoded or decoded without it.
		Lorsalio.Server.Dispatch.Serializer = new Lorsalio.ServerSerializer();
		
		// Save and Load keep LastUsedServerURL in the property store under the same key. Both must
		// be changed together.
		PropertyStore.AddSaveHandler(Save);
		PropertyStore.AddLoadHandler(Load, true);
		
		// The dispatch table is built from this object, so each incoming message type goes to the
		// matching On* method here. The typemap table comes from the same Dispatch source as
		// ProtoHash.
		serverConnection = new ServerConnection(
			ServerConnection.ConnectionType.Game,
			Lorsalio.Server.Dispatch.CreateDispatchTable(this),
			Lorsalio.Server.Dispatch.CreateTypemapTable ());
		
		// Opening or closing the socket cancels any pending queue poll, so a time scheduled on an
		// earlier connection never fires a request on a new one.
		serverConnection._onSocketOpen += ResetQueuePolling;
        serverConnection._onSocketClose += ResetQueuePolling;
        
	}
	
	/// <summary>
	/// Only this class sets it: in Connect and when saved properties are loaded.
	/// </summary>
	public static string LastUsedServerURL { get; private set; }
	
	/// <summary>
	/// Connects to a server and remembers it. The URL and name are stored in AuthenticationManager
	/// and LastUsedServerURL before the connection starts, so code that reacts to the connection
	/// sees the new server.
	/// </summary>
	public void Connect(string url, string name)
	{ 
		AuthenticationManager.Instance.LastServerURL = url;
		AuthenticationManager.Instance.LastServerName = name;
		
		LastUsedServerURL = url;
		serverConnection.ConnectToServer(url);
		
		// An empty or null name leaves the previously shown server name in place.
		if (!string.IsNullOrEmpty(name))
			ServerName.Value = name;
		
		// Writes the properties now. This runs the Save handler, so the URL just chosen is kept
		// for the next launch.
		PropertyStore.Save();
	}
	
	/// <summary>
	/// Save handler registered in Awake. The key must match the one read in Load.
	/// </summary>
	private void Save(PropertyList properties)
	{
		properties.AddProperty("LastUsedShardURL", LastUsedServerURL);
	}
	
	/// <summary>
	/// Load handler registered in Awake. It restores the URL written by Save under the same key.
	/// </summary>
	private void Load(PropertyList properties, bool isNewFile)
	{
		LastUsedServerURL = properties.AsString("LastUsedShardURL");
	}
	
	/// <summary>
	/// Socket open and close handler: cancels any scheduled queue poll.
	/// </summary>
	void ResetQueuePolling()
	{
		nextLoginQueuePollTime = System.DateTime.MaxValue;
	}
	
	public void OnRegionResponse(int messageId, RegionResponse regionResponse, DispatchComplete done)
	{	
		_regionResponse(regionResponse);
		done(null);
	}

	public void OnTileListResponse(int messageId, TileListResponse tileList, DispatchComplete done)
	{
		_tileListResponse(tileList);
		done(null);
	}

	public void OnMapChunksDirty(int messageId, MapChunksDirty chunks, DispatchComplete done)
	{
		_mapChunksDirty(chunks);
		done(null);
	}

	public void OnMapOverviewResponse(int messageId, MapOverviewResponse response, DispatchComplete done)
	{
		_mapOverviewResponse(response);
		done(null);
	}
	
	public void OnUpdateDetailedTileInfo(int messageId, UpdateDetailedTileInfo response, DispatchComplete done)
	{
		_onUpdateDetailedTileInfo(response);
		done(null);
	}
	
	public void OnUpdateTileSquadDataForOwnedTiles(int messageId, UpdateTileSquadDataForOwnedTiles response, DispatchComplete done)
	{
		_onUpdateTileSquadDataForOwnedTiles(response);
		done(null);
	}

	public void OnSimpleStatus(int messageId, SimpleStatus status, DispatchComplete done)
	{
		_onSimpleStatus(status);
		
		done(null);
		
	}
	
	/// <summary>
	/// The server says we are still queued. The next position request is scheduled
	/// LoginQueuePollInterval seconds from now (15 s), and Update sends it. Progress is bumped by 0
	/// so that only the loading message changes, to show the position.
	/// </summary>
	public void OnInQueueResponse(int messageId, InQueueResponse inQueueResponse, DispatchComplete done)
	{
		nextLoginQueuePollTime = System.DateTime.Now.AddSeconds(LoginQueuePollInterval);
		LoadingPage.BumpProgress(0, string.Format("You are currently position {0} in the login queue", inQueueResponse.position));
		
		done(null);
	}

	/// <summary>
	/// Stops queue polling whatever the result. The account type and metrics are recorded even when
	/// the status is not Ok, and only an Ok status raises _onAuthorised.
	/// </summary>
	public void OnAuthResponse(int messageId, AuthResponse authResponse, DispatchComplete done)
	{
		nextLoginQueuePollTime = System.DateTime.MaxValue;
		AuthenticationManager.Instance.AccountType = authResponse.accountType;
		MetricsCollector.EnteredGame(authResponse.accountType, authResponse.sessionId);
		
		if (authResponse.status == (int)StatusCode.Ok)
		{
			_onAuthorised();
		}
		
		done(null);
	}

	public void OnUpdateGameDefinitions(int messageId, UpdateGameDefinitions updateGameDefinitions, DispatchComplete done)
	{
		// Loading-progress shares: definitions 0.3; strings, inventory, equipment, gifts, squads,
		// bases and entities 0.1 each. One of each makes 0.3 + 7 × 0.1 = 1.0.
		LoadingPage.BumpProgress(0.3f);
		
		_onUpdateGameDefinitions(updateGameDefinitions);
		
		done(null);
	}
	
	public void OnUpdateMapData(int messageId, UpdateMapData updateMapData, DispatchComplete done)
	{
		_onUpdateMapData(updateMapData);
		
		done(null);
	}

	public void OnStringTable(int messageId, StringTable stringTable, DispatchComplete done)
	{
		LoadingPage.BumpProgress(0.1f);
		
		_onStringTable(stringTable);
		
		done(null);
	}
	
	/// <summary>
	/// The first argument is named level here, but only the definition is passed on.
	/// </summary>
	public void OnTerrainLevel(int level, TerrainLevel levelDef, DispatchComplete done)
	{
		_onTerrainLevel(levelDef);
		
		done(null);
	}
	
	public void OnUpdateInventoryState(int messageId, UpdateInventoryState updateInventoryState, DispatchComplete done)
	{
		LoadingPage.BumpProgress(0.1f);
		
		_onUpdateInventoryState(updateInventoryState);
		
		done(null);
	}

	public void OnUpdateEquipmentState(int messageId, UpdateEquipmentState updateEquipmentState, DispatchComplete done)
	{
		LoadingPage.BumpProgress(0.1f);
		
		_onUpdateEquipmentState(updateEquipmentState);
		
		done(null);
	}
	
	public void OnUpdateEquippedState(int messageId, UpdateEquippedState updateEquippedState, DispatchComplete done)
	{
		_onUpdateEquippedState(updateEquippedState);
		
		done(null);
	}
	
	public void OnUpdateGiftState(int messageId, UpdateGiftState updateGiftState, DispatchComplete done)
	{
		LoadingPage.BumpProgress(0.1f);
		
		_onUpdateGiftState(updateGiftState);
		
		done(null);
	}

	public void OnUpdateInterstitialState(int messageId, UpdateInterstitialState updateInterstitialState, DispatchComplete done)
	{
		_onUpdateInterstitialState(updateInterstitialState);
		
		done(null);
	}
	
	public void OnAssetList(int messageId, AssetList assetList, DispatchComplete done)
	{
		_onAssetList(assetList);
		done(null);
	}
	
	public void OnUpdateSquadStates (int messageId, UpdateSquadStates updateSquadStates, DispatchComplete done)
	{
		LoadingPage.BumpProgress(0.1f);
		
		_onUpdateSquadStates(updateSquadStates);
		done(null);
	}
	
	public void OnUpdateBaseStates (int messageId, UpdateBaseStates updateBaseStates, DispatchComplete done)
	{
		LoadingPage.BumpProgress(0.1f);
		
		_onUpdateBaseStates(updateBaseStates);
		
		done(null);
	}
	
	public void OnDeleteBases(int messageId, DeleteBases deleteBases, DispatchComplete done)
	{
		_onDeleteBases(deleteBases);
		done(null);
	}

	public void OnSyncClocks(int messageId, SyncClocks syncClocks, DispatchComplete done)
	{
		if (_onSyncClocks!=null)
			_onSyncClocks (syncClocks);
		done(null);
	}
	
	public void OnUpdateBookmarkState (int messageId, UpdateBookmarkState updateBookmarkState, DispatchComplete done)
	{
		if (_onUpdateBookmarkState!=null)
			_onUpdateBookmarkState (updateBookmarkState);
		done(null);
	}
	
	public void OnSnapshotBattleLogResult (int messageId, SnapshotBattleLogResult snapshotBattleLogResult, DispatchComplete done)
	{
		if (_onSnapshotBattleLogResult!=null) 
			_onSnapshotBattleLogResult (snapshotBattleLogResult);
		done(null);
	}
	
	public void OnRequestBattleLogSnapshotResult (int messageId, RequestBattleLogSnapshotResult requestBattleLogSnapshotResult, DispatchComplete done)
	{
		if (_onRequestBattleLogSnapshotResult!=null) 
			_onRequestBattleLogSnapshotResult (requestBattleLogSnapshotResult);
		done(null);
	}

	public void OnSnapshotCardResult (int messageId, SnapshotCardResult snapshotCardResult, DispatchComplete done)
	{
		if (_onSnapshotCardResult!=null)
			_onSnapshotCardResult (snapshotCardResult);
		done(null);
	}
	
	public void OnRequestCardSnapshotResult (int messageId, RequestCardSnapshotResult requestCardSnapshotResult, DispatchComplete done)
	{
		if (_onRequestCardSnapshotResult!=null)
			_onRequestCardSnapshotResult (requestCardSnapshotResult);
		done (null);
	}
	
	public void OnSnapshotSquadResult (int messageId, SnapshotSquadResult snapshotSquadResult, DispatchComplete done)
	{
		if (_onSnapshotSquadResult!=null)
			_onSnapshotSquadResult (snapshotSquadResult);
		done (null);
	}
	
	public void OnRequestSquadSnapshotResult (int messageId, RequestSquadSnapshotResult requestSquadSnapshotResult, DispatchComplete done)
	{
		if (_onRequestSquadSnapshotResult!=null)
			_onRequestSquadSnapshotResult (requestSquadSnapshotResult);
		done (null);
	}
	
	public void OnSnapshotRegionResult (int messageId, SnapshotRegionResult snapshotRegionResult, DispatchComplete done)
	{
		if (_onSnapshotRegionResult!=null)
			_onSnapshotRegionResult (snapshotRegionResult);
		done (null);
	}

	public void OnRequestRegionSnapshotResult (int messageId, RequestRegionSnapshotResult requestRegionSnapshotResult, DispatchComplete done)
	{
		if (_onRequestRegionSnapshotResult!=null)
			_onRequestRegionSnapshotResult (requestRegionSnapshotResult);
		done (null);
	}

	public void OnConvertToMana (int messageId, ConvertToMana convertToMana, DispatchComplete done)
	{
		if (_onConvertToMana!=null)
			_onConvertToMana(convertToMana);
		done (null);
	}

	/// <summary>
	/// Acknowledged without raising any event. Nothing on the client listens for this message.
	/// </summary>
	public void OnBattleMonsterNestSquad (int messageId, BattleMonsterNestSquad battleMonsterNestSquad, DispatchComplete done)
	{
		done (null);
	}
	
	public void OnCardBundlePreview(int messageId, CardBundlePreview cardBundlePreview, DispatchComplete done)
	{
		if (_onCardBundlePreview != null)
			_onCardBundlePreview(cardBundlePreview);
		done(null);
	}
	
	public void OnUpdatePlayerData(int messageId, UpdatePlayerData playerData, DispatchComplete done)
	{
		_onPlayerDataUpdated(playerData);
			
		done(null);
	}
	
	public void OnUpdatePlayerBio(int messageId, UpdatePlayerBio update, DispatchComplete done)
	{
		_onPlayerBioUpdated(update);
			
		done(null);
	}
	
	public void OnUpdatePlayerResources(int messageId, UpdatePlayerResources playerResources, DispatchComplete done)
	{
		_onPlayerResourcesUpdated(playerResources);
		
		done(null);
	}
	
	public void OnConsumeResourcesResult(int messageId, ConsumeResourcesResult result, DispatchComplete done)
	{
		_onResourcesConsumed(result);
		
		done(null);
	}
	
	public void OnUpdatePlayerReports(int messageId, UpdatePlayerReports reports, DispatchComplete done)
	{
		_onUpdatePlayerReports (reports);
		done (null);
	}

	public void OnMapTileReports(int messageId, MapTileReports reports, DispatchComplete done)
	{
		_onMapTileReports (reports);
		done (null);
	}
	public void OnArenaContestReports(int messageId, ArenaContestReports reports, DispatchComplete done)
	{
		_onArenaContestReports (reports);
		done (null);
	}
	public void OnAllianceReports(int messageId, AllianceReports reports, DispatchComplete done)
	{
		_onAllianceReports (reports);
		done (null);
	}

	public void OnBattleLog(int messageId, BattleLog battleLog, DispatchComplete done)
	{
		_onBattleLog (battleLog);
		done (null);
	}

	public void OnToast(int messageId, Toast toast, DispatchComplete done) {
		_onToast(toast);
		done(null);
	}

	public void OnToastLogResult(int messageId, ToastLogResult toastLogResult, DispatchComplete done) {
		_onToastLogResult(toastLogResult);
		done(null);
	}

	public void OnNotificationSettingResult(int messageId, NotificationSettingResult notificationSettingResult, DispatchComplete done) {
		_onNotificationSettingResult(notificationSettingResult);
		done(null);
	}
	
	/// <summary>
	/// This message carries no payload, so the event has no argument.
	/// </summary>
	public void OnMapCoordinates(int messageId, DispatchComplete done)
	{
		_onMapCoordinates();
		
		done(null);
	}

	public void OnCreateAllianceResult(int messageId, CreateAllianceResult createAllianceResult, DispatchComplete done)
	{
		if (_onCreateAllianceResultReceived != null)
			_onCreateAllianceResultReceived(createAllianceResult);
		done(null);
	}

	public void OnTopAlliancesResult(int messageId, TopAlliancesResult topAlliancesResult, DispatchComplete done)
	{
		if (_onTopAlliancesResultReceived != null)
			_onTopAlliancesResultReceived(topAlliancesResult);
		done(null);
	}

	public void OnPlayerAllianceResult(int messageId, PlayerAllianceResult playerAllianceResult, DispatchComplete done)
	{
		if (_onPlayerAllianceResultReceived != null)
			_onPlayerAllianceResultReceived(playerAllianceResult);
		done(null);
	}

	public void OnFindAlliancesResult(int messageId, FindAlliancesResult findAlliancesResult, DispatchComplete done)
	{
		if (_onFindAlliancesResultReceived != null)
			_onFindAlliancesResultReceived(findAlliancesResult);
		done(null);
	}

	public void OnAllianceResult(int messageId, AllianceResult allianceResult, DispatchComplete done)
	{
		if (_onAllianceResultReceived != null)
			_onAllianceResultReceived(allianceResult);
		done(null);
	}
	
	public void OnUpdateEntityState (int messageId, UpdateEntityState updateEntityState, DispatchComplete done)
	{
		LoadingPage.BumpProgress (0.1f);
		
		_onUpdateEntityState (updateEntityState);
		done(null);
	}
	
	public void OnUpdateArkDeployment (int messageId, UpdateArkDeployment updateArkDeployment, DispatchComplete done)
	{
		_onArkDeploymentInfoReceived(updateArkDeployment);
		done(null);
	}

	public void OnStoreBundlePurchaseResult (int messageId, StoreBundlePurchaseResult purchaseResult, DispatchComplete done)
	{
		_onStoreBundlePurchaseResultReceived(purchaseResult);
		done(null);
	}

	/// <summary>
	/// The server reports that its definitions changed, so a fresh copy is requested. It arrives
	/// through OnUpdateGameDefinitions, which bumps loading progress again.
	/// </summary>
	public void OnNotifyGameDefinitionsReloaded(int messageId, NotifyGameDefinitionsReloaded notifyGameDefinitionsReloaded, DispatchComplete done)
	{
		Send (new RequestGameDefinitions ());
		done (null);
	}
	
	public void OnUpdateQuestState (int messageId, UpdateQuestState updateQuestState, DispatchComplete done)
	{
		_onUpdateQuestState (updateQuestState);
		done (null);
	}
	
	public void OnUpdateDailyQuests (int messageId, UpdateDailyQuests updateDailyQuests, DispatchComplete done)
	{
		_onUpdateDailyQuests (updateDailyQuests);
		done (null);
	}
	
	public void OnAllianceMonumentUpdate (int messageId, AllianceMonumentUpdate monumentUpdate, DispatchComplete done)
	{
		_onAllianceMonumentUpdateReceived (monumentUpdate);
		
		done (null);
	}
	
	public void OnMonumentDonationRecordsResult (int messageId, MonumentDonationRecordsResult donationRecordsResult, DispatchComplete done)
	{
		_onMonumentDonationRecordsReceived (donationRecordsResult);
		
		done (null);
	}
	
	public void OnValidateTeleportResponse (int messageId, ValidateTeleportResponse validateTeleportResponse, DispatchComplete done)
	{
		_onValidateTeleportResponseReceived (validateTeleportResponse);
		done (null);
	}
	
	public void OnAuctionResult (int messageId, AuctionResult auctionResult, DispatchComplete done)
	{
		_onAuctionResultReceived (auctionResult);
		done (null);
	}
	
	public void OnUpdateVipState (int messageId, UpdateVipState vipStateChanges, DispatchComplete done)
	{
		_onUpdateVipState (vipStateChanges);
		
		done (null);
	}
	
	public void OnCraftingState (int messageId, CraftingState craftingState, DispatchComplete done)
	{
		_onCraftingState (craftingState);
		
		done (null);
	}

	public void OnCraftingResult (int messageId, CraftingResult craftingResult, DispatchComplete done)
	{
		_onCraftingResult (craftingResult);
		
		done (null);
	}
	
	public void OnCraftingFuseMaterialsResponse (int messageId, CraftingFuseMaterialsResponse response, DispatchComplete done)
	{
		_onMaterialsFused (response);
		
		done (null);
	}
	
	public void OnRequestPlayerPowerBreakdownResult (int messageId, RequestPlayerPowerBreakdownResult result, DispatchComplete done)
	{
		_onRequestPlayerPowerBreakdownResult (result);
		
		done (null);
	}
	
	public void OnRequestAlliancePowerBreakdownResult (int messageId, RequestAlliancePowerBreakdownResult result, DispatchComplete done)
	{
		_onRequestAlliancePowerBreakdownResult (result);
		
		done (null);
	}
	
	public void OnArenaCampaignsResult(int messageId, ArenaCampaignsResult data, DispatchComplete dispatchComplete)
	{
		_onArenaCampaignsResult(data);
		dispatchComplete(null);
	}
	
	public void OnArenaContestsResult(int messageId, ArenaContestsResult data, DispatchComplete dispatchComplete)
	{
		_onArenaContestsResult(data);
		dispatchComplete(null);
	}
	
	public void OnArenaBattleFinished(int messageId, ArenaBattleFinished data, DispatchComplete dispatchComplete)
	{
		_onArenaBattleFinished(data);
		dispatchComplete(null);
	}
	
	public void OnSquadMovements(int messageId, SquadMovements data, DispatchComplete done) {
		_onSquadMovements(data);
		done(null);
	}

	public void OnInitialDataRequestResponse(int messageId, InitialDataRequestResponse data, DispatchComplete done)
	{
		_onInitialDataRequestResponse(data);
		done(null);
	}
	
	/// <summary>
	/// The payload is not passed on. Listeners only learn that the response arrived.
	/// </summary>
	public void OnInitialChatLoginResponse(int messageId, InitialChatLoginResponse data, DispatchComplete done)
	{
		_onInitialChatLoginResponse();
		done(null);
	}
	
	public void OnUpdateDailyRewards (int messageId, UpdateDailyRewards data, DispatchComplete done)
	{
		_onUpdateDailyRewards(data);
		done(null);
	}

	public void OnUpgradeAccountStatus(int messageId, UpgradeAccountStatus data, DispatchComplete done) 
	{
		_onUpgradeAccountStatus(data);
		done(null);
	}

	/// <summary>
	/// The local account state is updated before the event is raised, so listeners already see the
	/// new account type and the verified email as the username.
	/// </summary>
	public void OnAccountVerified(int messageId, AccountVerified data, DispatchComplete done)
	{
		AuthenticationManager.Instance.AccountType = AccountType.Full;
		AuthenticationManager.Instance.Username = data.email;
		
		_onAccountVerified(data);
		done(null);
	}

	public void OnRemoveAccountStatus(int messageId, RemoveAccountStatus data, DispatchComplete done)
	{
		_onRemoveAccountStatus(data);
		done(null);
	}
	
	public void OnResendVerificationStatus(int messageId, ResendVerificationStatus data, DispatchComplete done)
	{
		_onResendVerificationStatus(data);
		done(null);
	}

	/// <summary>
	/// A request the client sends, so receiving it fails the dispatch.
	/// </summary>
	public void OnModifyEquipment(int messageId, ModifyEquipment modifyEquipment, DispatchComplete done)
	{
		ServerOnlyPacketReceived(done);
	}

	public void OnUpdateStoreBundles(int messageId, UpdateStoreBundles data, DispatchComplete done)
	{
		_onUpdateStoreBundles(data);
		done(null);
	}

	public void OnUpdateEvents(int messageId, UpdateEvents data, DispatchComplete done)
	{
		_onUpdateEvents(data);
		done(null);
	}

	public void OnEventDetails(int messageId, EventDetails data, DispatchComplete done)
	{
		_onEventDetails(data);
		done(null);
	}

	public void OnUpdateEventParticipation(int messageId, UpdateEventParticipation data, DispatchComplete done)
	{
		_onUpdateEventParticipation(data);
		done(null);
	}

	public void OnUpdateEventMilestone(int messageId, UpdateEventMilestone data, DispatchComplete done)
	{
		_onUpdateEventMilestone(data);
		done(null);
	}

	public void OnEnemySquadDetails(int messageId, EnemySquadDetails data, DispatchComplete done)
	{
		_onEnemySquadDetails(data);
		done(null);
	}

	public void OnCalculateStartingStatsResponse(int messageId, CalculateStartingStatsResponse data, DispatchComplete done)
	{
		_onCalculateStartingStats(data);
		done(null);
	}

	public void OnUpdatePlayerStats(int messageId, UpdatePlayerStats data, DispatchComplete done)
	{
		_onUpdatePlayerStats(data);
		done(null);
	}

	public void OnSynthesisResult(int messageId, SynthesisResult synthesisResult, DispatchComplete done)
	{
		_onSynthesisResult(synthesisResult);
		done(null);
	}

	// Client can't receive these packets, it's a server bug if this func gets called
	private static void ServerOnlyPacketReceived(DispatchComplete done)
	{
		done(new System.Exception("Should never get in here"));
	}

	// Client can't receive these packets, it's a server bug if this func gets called
	public void OnPreValidateTeleportRequest(int messageId, PreValidateTeleportRequest req, DispatchComplete done)
	{
		ServerOnlyPacketReceived(done);
	}

	// Client can't receive these packets, it's a server bug if this func gets called
	public void OnRecordInterstitialView(int messageId, RecordInterstitialView req, DispatchComplete done)
	{
		ServerOnlyPacketReceived(done);
	}

	// Client can't receive these packets, it's a server bug if this func gets called
	public void OnClaimDailyReward(int messageId, ClaimDailyReward req, DispatchComplete done)
	{
		ServerOnlyPacketReceived(done);
	}

	/// <summary>
	/// A request the client sends. Receiving it fails the dispatch.
	/// </summary>
	public void OnRequestPlayerPowerBreakdown(int messageId, RequestPlayerPowerBreakdown req, DispatchComplete done)
	{
		ServerOnlyPacketReceived(done);
	}

	/// <summary>
	/// A request the client sends. Receiving it fails the dispatch.
	/// </summary>
	public void OnRequestAlliancePowerBreakdown(int messageId, RequestAlliancePowerBreakdown req, DispatchComplete done)
	{
		ServerOnlyPacketReceived(done);
	}
	
	/// <summary>
	/// A request the client sends. Receiving it fails the dispatch.
	/// </summary>
	public void OnEnterArenaContest(int messageId, EnterArenaContest data, DispatchComplete done)
	{
		ServerOnlyPacketReceived(done);
	}
	
	/// <summary>
	/// A request the client sends. Receiving it fails the dispatch.
	/// </summary>
	public void OnEnterArenaCampaign(int messageId, EnterArenaCampaign data, DispatchComplete done)
	{
		ServerOnlyPacketReceived(done);
	}
	
	/// <summary>
	/// A request the client sends. Receiving it fails the dispatch.
	/// </summary>
	public void OnClaimArenaContestLoot(int messageId, ClaimArenaContestLoot data, DispatchComplete done)
	{
		ServerOnlyPacketReceived(done);
	}

	public void OnPlayerPowerRanking (int messageId, PlayerPowerRanking ranking, DispatchComplete dispatchComplete)
	{
		_onPlayerPowerRanking (ranking);
		dispatchComplete(null);
	}

	public void OnAlliancePowerRanking (int messageId, AlliancePowerRanking ranking, DispatchComplete dispatchComplete)
	{
		_onAlliancePowerRanking (ranking);
		dispatchComplete(null);
	}

	public void OnAllianceMemberRanking (int messageId, AllianceMemberRanking ranking, DispatchComplete dispatchComplete)
	{
		_onAllianceMemberRanking (ranking);
		dispatchComplete(null);
	}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestSquadMovements(int messageId, RequestSquadMovements data, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestAllianceSubscription(int messageId, RequestAllianceSubscription RequestAllianceSubscription, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestAuctionAdd(int messageId, RequestAuctionAdd requestAuctionAdd, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestAuctionRemove(int messageId, RequestAuctionRemove requestAuctionRemove, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestAuctionBid(int messageId, RequestAuctionBid requestAuctionBid, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestAuctionBuyout(int messageId, RequestAuctionBuyout requestAuctionBuyout, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestAuctionSearch(int messageId, RequestAuctionSearch requestAuctionSearch, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestFTUETransitionTo(int messageId, RequestFTUETransitionTo requestFTUETransitionTo, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnFTUEStepIncremented(int messageId, FTUEStepIncremented requestFTUETransitionTo, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestOpenArenaCampaigns(int messageId, RequestOpenArenaCampaigns data, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestArenaCampaigns(int messageId, RequestArenaCampaigns data, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestArenaContests(int messageId, RequestArenaContests data, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestAllianceHelpRequest(int messageId, RequestAllianceHelpRequest requestAllianceHelpRequest, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestAllianceHelpContribution(int messageId, RequestAllianceHelpContribution requestAllianceHelpContribution, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestDeployArk(int messageId, RequestDeployArk requestDeployArk, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

/// <summary>
/// A request the client sends. Receiving it fails the dispatch.
/// </summary>
public void OnRequestCancelArkDeployment(int messageId, RequestCancelArkDeployment requestCancelArkDeployment, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

/// <summary>
/// A request the client sends. Receiving it fails the dispatch.
/// </summary>
public void OnRequestArkQuickReturn(int messageId, RequestArkQuickReturn requestArkQuickReturn, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

/// <summary>
/// A request the client sends. Receiving it fails the dispatch.
/// </summary>
public void OnRequestRenameBase(int messageId, RequestRenameBase requestRenameBase, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

/// <summary>
/// A request the client sends. Receiving it fails the dispatch.
/// </summary>
public void OnRequestActivateBallistaInterception(int messageId, RequestActivateBallistaInterception requestActivateBallistaInterception, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnClaimGift(int messageId, ClaimGift claimGift, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnInitiateTeleport(int messageId, InitiateTeleport initiateTeleport, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnAuthRequest(int messageId, AuthRequest authRequest, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRegionRequest(int messageId, RegionRequest regionRequest, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestMapData(int messageId, RequestMapData requestMapData, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestDetailedTileInfo(int messageId, RequestDetailedTileInfo request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestTileSquadDataForOwnedTiles(int messageId, RequestTileSquadDataForOwnedTiles request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestBuildBase(int messageId, RequestBuildBase request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestDemolishBase(int messageId, RequestDemolishBase request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestCancelBuildBase(int messageId, RequestCancelBuildBase request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestCancelTeleport(int messageId, RequestCancelTeleport request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestCancelDemolishBase(int messageId, RequestCancelDemolishBase request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestInitialData(int messageId, RequestInitialData request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnStringsRequest(int messageId, StringsRequest stringsRequest, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnAssetListRequest(int messageId, AssetListRequest assetListRequest, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnFavouriteCard(int messageId, FavouriteCard favouriteCard, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnDiscardCards(int messageId, DiscardCards discardCards, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestInventory(int messageId, RequestInventory requestInventory, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnHireCommander(int messageId, HireCommander hireCommander, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnReleaseCommander(int messageId, ReleaseCommander releaseCommander, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnQuickReleaseCommander(int messageId, QuickReleaseCommander quickReleaseCommander, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestSquads(int messageId, RequestSquads requestSquads, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestBases(int messageId, RequestBases requestBases, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestEmergencyEntrench(int messageId, RequestEmergencyEntrench requestEmergencyEntrench, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestScheduledDailyEntrenchment(int messageId, RequestScheduledDailyEntrenchment requestScheduledDailyEntrenchment, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

/// <summary>
/// A request the client sends. Receiving it fails the dispatch.
/// </summary>
public void OnRequestScheduledHolidayShield(int messageId, RequestScheduledHolidayShield requestScheduledHolidayShield, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}
	
/// <summary>
/// A request the client sends. Receiving it fails the dispatch.
/// </summary>
public void OnRequestCancelEntrenchment(int messageId, RequestCancelEntrenchment requestCancelEntrenchment, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

/// <summary>
/// A request the client sends. Receiving it fails the dispatch.
/// </summary>
public void OnRequestCancelHolidayShield(int messageId, RequestCancelHolidayShield requestCancelHolidayShield, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

/// <summary>
/// A request the client sends. Receiving it fails the dispatch.
/// </summary>
public void OnRequestRemoveDailyEntrenchmentTime(int messageId, RequestRemoveDailyEntrenchmentTime requestRemoveDailyEntrenchmentTime, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnAttackMoveSquad(int messageId, AttackMoveSquad attackMoveSquad, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnSquadQuickReturn(int messageId, SquadQuickReturn squadQuickReturn, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnSquadCancelAction(int messageId, SquadCancelAction squadCancelAction, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnReinforceMoveSquad(int messageId, ReinforceMoveSquad reinforceMoveSquad, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnConfigureSquads(int messageId, ConfigureSquads configureSquads, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestSwapSquads(int messageId, RequestSwapSquads requestSwapSquads, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestQuestState(int messageId, RequestQuestState requestQuestState, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestClaimQuest(int messageId, RequestClaimQuest requestClaimQuest, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnInitiateReleaseLand(int messageId, InitiateReleaseLand initiateReleaseLand, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestCancelReleaseLand(int messageId, RequestCancelReleaseLand request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestOtherPlayerData(int messageId, RequestOtherPlayerData requestOtherPlayerData, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestOtherPlayerDataMultiple(int messageId, RequestOtherPlayerDataMultiple requestOtherPlayerDataMultiple, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestResourcePurchase(int messageId, RequestResourcePurchase requestResourcePurchase, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnCreateAllianceRequest(int messageId, CreateAllianceRequest createAllianceRequest, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnTopAlliancesRequest(int messageId, TopAlliancesRequest topAlliancesRequest, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestPlayerReports(int messageId, RequestPlayerReports request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestBattleLog(int messageId, RequestBattleLog request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnNotifyPlayerReportsChecked(int messageId, NotifyPlayerReportsChecked request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnNotifyAllianceHelpRequestsChecked(int messageId, NotifyAllianceHelpRequestsChecked request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnNotifyAllianceRequestsChecked(int messageId, NotifyAllianceRequestsChecked request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnPlayerAllianceRequest(int messageId, PlayerAllianceRequest playerAllianceRequest, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnFindAlliancesRequest(int messageId, FindAlliancesRequest findAlliancesRequest, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnAllianceRequest(int messageId, AllianceRequest allianceRequest, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnLeaveAlliance(int messageId, LeaveAlliance leaveAlliance, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRemoveAllianceMember(int messageId, RemoveAllianceMember removeAllianceMember, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnReportDefinition(int messageId, ReportDefinition data, DispatchComplete dispatchComplete)
{
	ServerOnlyPacketReceived(dispatchComplete);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestJoinAlliance(int messageId, RequestJoinAlliance requestJoinAlliance, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnAcceptRequestJoinAlliance(int messageId, AcceptRequestJoinAlliance acceptRequestJoinAlliance, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnAcceptInviteToAlliance(int messageId, AcceptInviteToAlliance acceptInviteToAlliance, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnInviteToAlliance(int messageId, InviteToAlliance inviteToAlliance, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnChangeAllianceRecruitStatus(int messageId, ChangeAllianceRecruitStatus changeAllianceRecruitStatus, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnSetAllianceJoinPrerequisites(int messageId, SetAllianceJoinPrerequisites setAllianceJoinPrerequisites, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnChangeAllianceMemberLevel(int messageId, ChangeAllianceMemberLevel changeAllianceMemberLevel, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnReleaseVassal(int messageId, ReleaseVassal releaseVassal, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRemoveMergeAllianceRequest(int messageId, RemoveMergeAllianceRequest removeMergeAllianceRequest, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnAcceptRequestMergeAlliance(int messageId, AcceptRequestMergeAlliance acceptMergeAllianceRequest, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestEntityState(int messageId, RequestEntityState requestEntityState, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestEntityUpgrade(int messageId, RequestEntityUpgrade requestEntityUpgrade, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestEntityCancelUpgrade(int messageId, RequestEntityCancelUpgrade requestEntityCancelUpgrade, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestEntitySpeedup(int messageId, RequestEntitySpeedup requestEntitySpeedup, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestVipTimeExtension(int messageId, RequestVipTimeExtension requestVipTimeExtension, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestVipXpIncrease(int messageId, RequestVipXpIncrease requestVipXpIncrease, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestVipRewardsCollect(int messageId, RequestVipRewardsCollect requestVipRewardsCollect, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestEntityRemoval(int messageId, RequestEntityRemoval requestEntityRemoval, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestResetHeroResearch(int messageId, RequestResetHeroResearch requestResetHeroResearch, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnSkillTypeDefinition(int messageId, SkillTypeDefinition skillTypeDefinition, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnEntityClassDefinition(int messageId, EntityClassDefinition entityClassDefinitions, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnEntityPreExistingDefinition(int messageId, EntityPreExistingDefinition entityPreExistingDefinitions, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnEntityOversight(int messageId, EntityOversight entityOversight, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestEntityOversight(int messageId, RequestEntityOversight requestEntityOversight, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnSynthesis(int messageId, Synthesis synthesis, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnActivateSkill(int messageId, ActivateSkill requestEntityRemoval, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnProduceMonsters(int messageId, ProduceMonsters produceMonsters, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnCancelMonsterProduction(int messageId, CancelMonsterProduction cancelMonsterProduction, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnSpeedupMonsterProduction(int messageId, SpeedupMonsterProduction speedupMonsterProduction, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnSpendStatPoints(int messageId, SpendStatPoints spendStatPoints, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

/// <summary>
/// A request the client sends. Receiving it fails the dispatch.
/// </summary>
public void OnResetStatPoints(int messageId, ResetStatPoints resetStatPoints, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestGameDefinitions(int messageId, RequestGameDefinitions requestGameDefinitions, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}
	
// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestAddBookmark(int messageId, RequestAddBookmark requestAddBookmark, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestBookmarks(int messageId, RequestBookmarks requestBookmarks, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}
	
// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestRemoveBookmark(int messageId, RequestRemoveBookmark requestRemoveBookmark, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}
	
// Client can't receive these packets, it's a server bug if this func gets called
public void OnSetBookmarkName(int messageId, SetBookmarkName setBookmarkName, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnSnapshotBattleLog(int messageId, SnapshotBattleLog snapshotBattleLog, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestBattleLogSnapshot(int messageId, RequestBattleLogSnapshot requestSnapshot, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestStoreBundlePurchase(int messageId, RequestStoreBundlePurchase requestPurchase, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}
	
// Client can't receive these packets, it's a server bug if this func gets called
public void OnSnapshotCard(int messageId, SnapshotCard snapshotCard, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestCardSnapshot(int messageId, RequestCardSnapshot requestSnapshot, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}
	
// Client can't receive these packets, it's a server bug if this func gets called
public void OnSnapshotSquad(int messageId, SnapshotSquad snapshotSquad, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestSquadSnapshot(int messageId, RequestSquadSnapshot requestSnapshot, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}
	
// Client can't receive these packets, it's a server bug if this func gets called
public void OnSnapshotRegion(int messageId, SnapshotRegion snapshotRegion, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestRegionSnapshot(int messageId, RequestRegionSnapshot requestRegionSnapshot, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnDonateToMonument(int messageId, DonateToMonument donateToMonument, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestBaseReports(int messageId, RequestBaseReports baseReports, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestMapTileReports(int messageId, RequestMapTileReports mapTileReports, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}
	
// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestArenaContestReports(int messageId, RequestArenaContestReports arenaContestReports, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}
	
// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestAllianceReports(int messageId, RequestAllianceReports arenaContestReports, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestMonumentDonationRecords(int messageId, RequestMonumentDonationRecords request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}
	
// Client can't receive these packets, it's a server bug if this func gets called
public void OnCollectCrystals(int messageId, CollectCrystals request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}
	
// Client can't receive these packets, it's a server bug if this func gets called
public void OnValidateTeleportRequest(int messageId, ValidateTeleportRequest request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestCardBundlePreview(int messageId, RequestCardBundlePreview requestCardBundlePreview, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}
	
// Client can't receive these packets, it's a server bug if this func gets called
public void OnInitiateUpgradeMonument(int messageId, InitiateUpgradeMonument initiateUpgradeMonument, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestSelectAvatar(int messageId, RequestSelectAvatar requestSelectAvatar, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestCaptureHero(int messageId, RequestCaptureHero requestCaptureHero, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestSacrificeHero(int messageId, RequestSacrificeHero requestSacrificeHero, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestShameHero(int messageId, RequestShameHero requestShameHero, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestRenameHero(int messageId, RequestRenameHero requestRenameHero, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestResurrectHero(int messageId, RequestResurrectHero requestResurrectHero, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestReleaseHero(int messageId, RequestReleaseHero requestReleaseHero, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnNotificationDefinition(int messageId, NotificationDefinition notificationDefinition, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnNotificationCategory(int messageId, NotificationCategory notificationCategory, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnToastLogRequest(int messageId, ToastLogRequest toastLogRequest, DispatchComplete done) {
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnToastLogRequestFiltered(int messageId, ToastLogRequestFiltered request, DispatchComplete done) {
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnToastRecord(int messageId, ToastRecord toastRecord, DispatchComplete done) {
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRegisterGCMID(int messageId, RegisterGCMID registerGCMID, DispatchComplete done) {
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRegisterAPNSID(int messageId, RegisterAPNSID registerAPNSID, DispatchComplete done) {
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestConsumeResources(int messageId, RequestConsumeResources requestConsumeResources, DispatchComplete done){
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnNotificationSetting(int messageId, NotificationSetting notificationSetting, DispatchComplete done) {
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnSetNotificationSetting(int messageId, SetNotificationSetting setNotificationSetting, DispatchComplete done) {
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnNotificationSettingRequest(int messageId, NotificationSettingRequest notificationSettingRequest, DispatchComplete done) {
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestPlayerPowerRanking(int messageId, RequestPlayerPowerRanking request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestAlliancePowerRanking(int messageId, RequestAlliancePowerRanking request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestAllianceMemberRanking(int messageId, RequestAllianceMemberRanking request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnSetAllianceDisplayOptions(int messageId, SetAllianceDisplayOptions request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnAllianceEmblem(int messageId, AllianceEmblem request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnDonateToPlayer(int messageId, DonateToPlayer request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnChangeResourceRequests(int messageId, ChangeResourceRequests request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnUpgradeAccount(int messageId, UpgradeAccount request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRemoveAccount(int messageId, RemoveAccount request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

/// <summary>
/// A request the client sends. Receiving it fails the dispatch.
/// </summary>
public void OnResendVerification(int messageId, ResendVerification request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestEventList(int messageId, RequestEventList request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestEventDetails(int messageId, RequestEventDetails request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestEnemySquadDetails(int messageId, RequestEnemySquadDetails request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestChangeBio(int messageId, RequestChangeBio request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestBio(int messageId, RequestBio request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnMapOverviewRequest(int messageId, MapOverviewRequest request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnCalculateStartingStats(int messageId, CalculateStartingStats request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnRequestPlayerStats(int messageId, RequestPlayerStats request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnTileListRequest(int messageId, TileListRequest tileListRequest, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnQueuePositionRequest(int messageId, QueuePositionRequest queuePositionRequest, DispatchComplete done)
{
	// The client sends this from Update while queued. The server answers with InQueueResponse or
	// AuthResponse, never with this message.
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnCraftingFuseMaterialsRequest(int messageId, CraftingFuseMaterialsRequest fuseRequest, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnStartCrafting(int messageId, StartCrafting request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnCancelCrafting(int messageId, CancelCrafting request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

// Client can't receive these packets, it's a server bug if this func gets called
public void OnSpeedupCrafting(int messageId, SpeedupCrafting request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

/// <summary>
/// A request the client sends. Receiving it fails the dispatch.
/// </summary>
public void OnRemoveExpiredGifts(int messageId, RemoveExpiredGifts request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

/// <summary>
/// A request the client sends. Receiving it fails the dispatch.
/// </summary>
public void OnChangeLanguage(int messageId, ChangeLanguage request, DispatchComplete done)
{
	ServerOnlyPacketReceived(done);
}

	
}
