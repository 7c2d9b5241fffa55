/*
 * Declares one callback contract, IDispatchReceiver, with 272 void members that each take an int
 * message id, one payload of a type specific to that member, and a
 * Lorsalio.Websocket.DispatchComplete delegate. The interface holds no state and sets no order in
 * which its members run. A caller picks the member that matches the payload's type, because each
 * member accepts only its own type. Nothing comes back through a return value, so any completion
 * the caller waits for must go through the delegate or through state the implementer keeps.
 * Members sit in loose runs of related names, often a request next to its response, but the
 * language gives that order no meaning.
 */
namespace Lorsalio.Server {
  /// <summary>
  /// Every member has the same shape: the message id, the protobuf-net message of one type, and a
  /// DispatchComplete delegate from Lorsalio.Websocket. Each message type maps to exactly one
  /// member, so a new message type means a new member here, and every implementing class must then
  /// add it before it compiles again.
  /// </summary>
  public interface IDispatchReceiver {
    /// <summary>
    /// This first member sets the shape every later one repeats. An implementing class may rename
    /// the three parameters, because C# matches interface methods by name, parameter types and
    /// order. Callers that pass named arguments through an IDispatchReceiver reference still see
    /// the names written here. If an implementation has to await work, the void return forces it to
    /// be async void, and the caller then learns of completion only through the delegate.
    /// </summary>
    void OnSyncClocks(int messageId, SyncClocks data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnSimpleStatus(int messageId, SimpleStatus data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// AuthRequest and AuthResponse both have members in this one interface. A class that implements
  /// it must give a body to both directions of every such pair, even if it only ever handles one
  /// side; an empty body satisfies the compiler. An exception thrown from a non-async body reaches
  /// whoever called the member.
  /// </summary>
  void OnAuthRequest(int messageId, AuthRequest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnAuthResponse(int messageId, AuthResponse data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The request and response names here share no stem: QueuePositionRequest is followed by
  /// InQueueResponse. When tracing a round trip, go by the payload types and by where members sit,
  /// not by a common prefix. No signature in the interface ties one member to another.
  /// </summary>
  void OnQueuePositionRequest(int messageId, QueuePositionRequest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnInQueueResponse(int messageId, InQueueResponse data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// These two Response-named members have no Request member beside them. OnRequestInitialData
  /// further down takes RequestInitialData, which is a separate type from
  /// InitialDataRequestResponse. One member cannot be called with the other's payload.
  /// </summary>
  void OnInitialChatLoginResponse(int messageId, InitialChatLoginResponse data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnInitialDataRequestResponse(int messageId, InitialDataRequestResponse data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Detailed tile info and squad data for owned tiles each follow a Request-then-Update naming
  /// pattern, with one member per direction. Changing one payload type alters only its own member's
  /// signature and the implementations of that member.
  /// </summary>
  void OnRequestDetailedTileInfo(int messageId, RequestDetailedTileInfo data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdateDetailedTileInfo(int messageId, UpdateDetailedTileInfo data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestTileSquadDataForOwnedTiles(int messageId, RequestTileSquadDataForOwnedTiles data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdateTileSquadDataForOwnedTiles(int messageId, UpdateTileSquadDataForOwnedTiles data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Region and tile-list messages use a Request-then-Response pattern. The map-overview pair below
  /// repeats it.
  /// </summary>
  void OnRegionRequest(int messageId, RegionRequest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRegionResponse(int messageId, RegionResponse data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnTileListRequest(int messageId, TileListRequest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnTileListResponse(int messageId, TileListResponse data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// MapChunksDirty is the only member in this run without a Request or Response partner by name.
  /// </summary>
  void OnMapChunksDirty(int messageId, MapChunksDirty data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnMapOverviewRequest(int messageId, MapOverviewRequest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnMapOverviewResponse(int messageId, MapOverviewResponse data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// RequestInitialData begins a run that carries game definitions and interstitial state.
  /// UpdateGameDefinitions here is a separate member from the RequestGameDefinitions and
  /// NotifyGameDefinitionsReloaded members further down. Work on the definitions flow can therefore
  /// touch members in both places.
  /// </summary>
  void OnRequestInitialData(int messageId, RequestInitialData data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdateGameDefinitions(int messageId, UpdateGameDefinitions data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdateInterstitialState(int messageId, UpdateInterstitialState data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRecordInterstitialView(int messageId, RecordInterstitialView data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// SkillTypeDefinition, EntityClassDefinition, EntityPreExistingDefinition and TerrainLevel are
  /// definition- or level-named payloads. Like StringTable, NotificationDefinition and
  /// NotificationCategory later on, they still arrive through the same three-parameter shape as
  /// request types. Implementers therefore receive a message id and a delegate with them too.
  /// </summary>
  void OnSkillTypeDefinition(int messageId, SkillTypeDefinition data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The equipment run has two Update...State members around one Modify member. Each of the three
  /// is bound to its own payload type.
  /// </summary>
  void OnUpdateEquippedState(int messageId, UpdateEquippedState data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnModifyEquipment(int messageId, ModifyEquipment data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdateEquipmentState(int messageId, UpdateEquipmentState data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnEntityClassDefinition(int messageId, EntityClassDefinition data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnEntityPreExistingDefinition(int messageId, EntityPreExistingDefinition data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnTerrainLevel(int messageId, TerrainLevel data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// UpdateStoreBundles stands apart from the RequestStoreBundlePurchase and
  /// StoreBundlePurchaseResult members further down. A change to store handling may need edits in
  /// both spots.
  /// </summary>
  void OnUpdateStoreBundles(int messageId, UpdateStoreBundles data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestOtherPlayerData(int messageId, RequestOtherPlayerData data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The Multiple variant takes its own payload type. Each call delivers one
  /// RequestOtherPlayerDataMultiple object, not a collection of single RequestOtherPlayerData
  /// objects.
  /// </summary>
  void OnRequestOtherPlayerDataMultiple(int messageId, RequestOtherPlayerDataMultiple data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// This run has six members. Three start a protection (emergency entrench, scheduled daily
  /// entrenchment, scheduled holiday shield), two cancel one, and one removes a daily entrenchment
  /// time. Every cancel or remove member has its own payload type, so a cancel payload cannot be
  /// handed to a start member by mistake.
  /// </summary>
  void OnRequestEmergencyEntrench(int messageId, RequestEmergencyEntrench data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestScheduledDailyEntrenchment(int messageId, RequestScheduledDailyEntrenchment data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestScheduledHolidayShield(int messageId, RequestScheduledHolidayShield data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestCancelEntrenchment(int messageId, RequestCancelEntrenchment data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestCancelHolidayShield(int messageId, RequestCancelHolidayShield data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestRemoveDailyEntrenchmentTime(int messageId, RequestRemoveDailyEntrenchmentTime data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Resource purchase, ballista interception and the player-resources update sit together but
  /// share nothing beyond the common signature.
  /// </summary>
  void OnRequestResourcePurchase(int messageId, RequestResourcePurchase data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestActivateBallistaInterception(int messageId, RequestActivateBallistaInterception data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdatePlayerResources(int messageId, UpdatePlayerResources data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The crafting run has five members: state, start, cancel, result and speedup. The
  /// fuse-materials request and response for crafting sit near the end of the interface, not here.
  /// </summary>
  void OnCraftingState(int messageId, CraftingState data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnStartCrafting(int messageId, StartCrafting data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnCancelCrafting(int messageId, CancelCrafting data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnCraftingResult(int messageId, CraftingResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnSpeedupCrafting(int messageId, SpeedupCrafting data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// UpdatePlayerData and UpdateVipState come next. The VIP request members (time extension, XP
  /// increase, rewards collect) sit with the entity members further down.
  /// </summary>
  void OnUpdatePlayerData(int messageId, UpdatePlayerData data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdateVipState(int messageId, UpdateVipState data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// RequestSelectAvatar falls between RequestMapData and UpdateMapData. This shows the listing is
  /// not strictly kept in request-response pairs.
  /// </summary>
  void OnRequestMapData(int messageId, RequestMapData data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestSelectAvatar(int messageId, RequestSelectAvatar data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdateMapData(int messageId, UpdateMapData data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Build and demolish each have a cancel member of their own, and all four take distinct payload
  /// types. DeleteBases and UpdateBaseStates below carry plural-named types, and each arrives as
  /// one call.
  /// </summary>
  void OnRequestBuildBase(int messageId, RequestBuildBase data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestDemolishBase(int messageId, RequestDemolishBase data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestCancelBuildBase(int messageId, RequestCancelBuildBase data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestCancelDemolishBase(int messageId, RequestCancelDemolishBase data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// UpdateArkDeployment sits among the base members. The ark deploy, cancel and quick-return
  /// requests follow after UpdateBaseStates.
  /// </summary>
  void OnUpdateArkDeployment(int messageId, UpdateArkDeployment data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestBases(int messageId, RequestBases data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestRenameBase(int messageId, RequestRenameBase data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnDeleteBases(int messageId, DeleteBases data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdateBaseStates(int messageId, UpdateBaseStates data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The three ark members mirror the squad and commander runs: a start, a cancel and a
  /// quick-return member, each with its own payload.
  /// </summary>
  void OnRequestDeployArk(int messageId, RequestDeployArk data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestCancelArkDeployment(int messageId, RequestCancelArkDeployment data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestArkQuickReturn(int messageId, RequestArkQuickReturn data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The auction run has one Result member followed by five Request members: add, bid, buyout,
  /// remove and search. Each auction action is its own method with its own payload type.
  /// </summary>
  void OnAuctionResult(int messageId, AuctionResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestAuctionAdd(int messageId, RequestAuctionAdd data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestAuctionBid(int messageId, RequestAuctionBid data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestAuctionBuyout(int messageId, RequestAuctionBuyout data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestAuctionRemove(int messageId, RequestAuctionRemove data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestAuctionSearch(int messageId, RequestAuctionSearch data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The two FTUE-named members keep that name as it stands. One is a transition request; the other
  /// is a step-incremented message.
  /// </summary>
  void OnRequestFTUETransitionTo(int messageId, RequestFTUETransitionTo data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnFTUEStepIncremented(int messageId, FTUEStepIncremented data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The card members come next: favourite and discard, then Synthesis with its SynthesisResult
  /// partner.
  /// </summary>
  void OnFavouriteCard(int messageId, FavouriteCard data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnDiscardCards(int messageId, DiscardCards data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnSynthesis(int messageId, Synthesis data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnSynthesisResult(int messageId, SynthesisResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Spending and resetting stat points use separate members, so a reset never arrives carrying a
  /// spend payload.
  /// </summary>
  void OnSpendStatPoints(int messageId, SpendStatPoints data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnResetStatPoints(int messageId, ResetStatPoints data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// ActivateSkill stands alone with no result-named partner.
  /// </summary>
  void OnActivateSkill(int messageId, ActivateSkill data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Monster production has produce, speedup and cancel members, the same three-part shape as
  /// crafting's start, speedup and cancel.
  /// </summary>
  void OnProduceMonsters(int messageId, ProduceMonsters data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnSpeedupMonsterProduction(int messageId, SpeedupMonsterProduction data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnCancelMonsterProduction(int messageId, CancelMonsterProduction data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// RequestInventory pairs by name with UpdateInventoryState, following the Request-then-Update
  /// pattern used for tiles and player data.
  /// </summary>
  void OnRequestInventory(int messageId, RequestInventory data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdateInventoryState(int messageId, UpdateInventoryState data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The commander members follow: hire, release and quick release, each with its own payload.
  /// </summary>
  void OnHireCommander(int messageId, HireCommander data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnReleaseCommander(int messageId, ReleaseCommander data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnQuickReleaseCommander(int messageId, QuickReleaseCommander data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// In these two pairs the data-carrying name comes before the request name, StringTable before
  /// StringsRequest and AssetList before AssetListRequest. This is the reverse of most runs.
  /// </summary>
  void OnStringTable(int messageId, StringTable data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnStringsRequest(int messageId, StringsRequest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnAssetList(int messageId, AssetList data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnAssetListRequest(int messageId, AssetListRequest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The squad run begins with configure, swap and update-states members. The movement orders
  /// follow, and RequestSquads closes the run.
  /// </summary>
  void OnConfigureSquads(int messageId, ConfigureSquads data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestSwapSquads(int messageId, RequestSwapSquads data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdateSquadStates(int messageId, UpdateSquadStates data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Nest battle, attack move, reinforce move, quick return and cancel action are five separate
  /// squad-order members. Adding an order type means a new payload type and a new member here.
  /// </summary>
  void OnBattleMonsterNestSquad(int messageId, BattleMonsterNestSquad data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnAttackMoveSquad(int messageId, AttackMoveSquad data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnReinforceMoveSquad(int messageId, ReinforceMoveSquad data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnSquadQuickReturn(int messageId, SquadQuickReturn data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnSquadCancelAction(int messageId, SquadCancelAction data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestSquads(int messageId, RequestSquads data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Land release has an initiate member and a cancel member; each payload type is used only by its
  /// own member.
  /// </summary>
  void OnInitiateReleaseLand(int messageId, InitiateReleaseLand data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestCancelReleaseLand(int messageId, RequestCancelReleaseLand data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The teleport run has five members: initiate, cancel, validate request, pre-validate request
  /// and validate response. Only the validate request has a response-named partner,
  /// ValidateTeleportResponse.
  /// </summary>
  void OnInitiateTeleport(int messageId, InitiateTeleport data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestCancelTeleport(int messageId, RequestCancelTeleport data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnValidateTeleportRequest(int messageId, ValidateTeleportRequest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnPreValidateTeleportRequest(int messageId, PreValidateTeleportRequest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnValidateTeleportResponse(int messageId, ValidateTeleportResponse data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Battle logs and reports come next. RequestBattleLog pairs with BattleLog. The player reports
  /// run has a checked-notification member, a request, and an update further down.
  /// </summary>
  void OnRequestBattleLog(int messageId, RequestBattleLog data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnBattleLog(int messageId, BattleLog data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnNotifyPlayerReportsChecked(int messageId, NotifyPlayerReportsChecked data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestPlayerReports(int messageId, RequestPlayerReports data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestMapTileReports(int messageId, RequestMapTileReports data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnMapTileReports(int messageId, MapTileReports data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Base, alliance and arena-contest reports each have a request member. Alliance and
  /// arena-contest reports also have a member taking their reports type.
  /// </summary>
  void OnRequestBaseReports(int messageId, RequestBaseReports data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestAllianceReports(int messageId, RequestAllianceReports data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnAllianceReports(int messageId, AllianceReports data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestArenaContestReports(int messageId, RequestArenaContestReports data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnArenaContestReports(int messageId, ArenaContestReports data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdatePlayerReports(int messageId, UpdatePlayerReports data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The alliance subscription request and the two checked-notification members share only the
  /// common signature. Each marks a different alliance list by its payload type.
  /// </summary>
  void OnRequestAllianceSubscription(int messageId, RequestAllianceSubscription data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnNotifyAllianceHelpRequestsChecked(int messageId, NotifyAllianceHelpRequestsChecked data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnNotifyAllianceRequestsChecked(int messageId, NotifyAllianceRequestsChecked data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The bookmark run has five members: add, remove, set name, request list and update state.
  /// </summary>
  void OnRequestAddBookmark(int messageId, RequestAddBookmark data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestRemoveBookmark(int messageId, RequestRemoveBookmark data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnSetBookmarkName(int messageId, SetBookmarkName data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestBookmarks(int messageId, RequestBookmarks data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdateBookmarkState(int messageId, UpdateBookmarkState data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Battle-log snapshots use a four-member pattern: Snapshot...; Snapshot...Result;
  /// Request...Snapshot; Request...SnapshotResult. Cards, squads and regions below repeat the
  /// pattern exactly, giving sixteen members in all.
  /// </summary>
  void OnSnapshotBattleLog(int messageId, SnapshotBattleLog data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnSnapshotBattleLogResult(int messageId, SnapshotBattleLogResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestBattleLogSnapshot(int messageId, RequestBattleLogSnapshot data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestBattleLogSnapshotResult(int messageId, RequestBattleLogSnapshotResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The card snapshot quartet has the same shape as the battle-log one. A change to one quartet's
  /// flow likely needs matching edits here.
  /// </summary>
  void OnSnapshotCard(int messageId, SnapshotCard data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnSnapshotCardResult(int messageId, SnapshotCardResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestCardSnapshot(int messageId, RequestCardSnapshot data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestCardSnapshotResult(int messageId, RequestCardSnapshotResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The squad snapshot quartet follows the same four-member naming.
  /// </summary>
  void OnSnapshotSquad(int messageId, SnapshotSquad data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnSnapshotSquadResult(int messageId, SnapshotSquadResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestSquadSnapshot(int messageId, RequestSquadSnapshot data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestSquadSnapshotResult(int messageId, RequestSquadSnapshotResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The region snapshot quartet closes the snapshot run.
  /// </summary>
  void OnSnapshotRegion(int messageId, SnapshotRegion data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnSnapshotRegionResult(int messageId, SnapshotRegionResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestRegionSnapshot(int messageId, RequestRegionSnapshot data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestRegionSnapshotResult(int messageId, RequestRegionSnapshotResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Alliance creation, lookup, player alliance, top alliances and find alliances each use a
  /// Request-then-Result pair. Every member takes its own payload type.
  /// </summary>
  void OnCreateAllianceRequest(int messageId, CreateAllianceRequest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnCreateAllianceResult(int messageId, CreateAllianceResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnAllianceRequest(int messageId, AllianceRequest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnAllianceResult(int messageId, AllianceResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnPlayerAllianceRequest(int messageId, PlayerAllianceRequest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnPlayerAllianceResult(int messageId, PlayerAllianceResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnTopAlliancesRequest(int messageId, TopAlliancesRequest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnTopAlliancesResult(int messageId, TopAlliancesResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnFindAlliancesRequest(int messageId, FindAlliancesRequest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnFindAlliancesResult(int messageId, FindAlliancesResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Membership changes come next: leave, remove member, request to join, invite, and an accept
  /// member for each of the join request and the invite.
  /// </summary>
  void OnLeaveAlliance(int messageId, LeaveAlliance data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRemoveAllianceMember(int messageId, RemoveAllianceMember data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestJoinAlliance(int messageId, RequestJoinAlliance data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnInviteToAlliance(int messageId, InviteToAlliance data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnAcceptRequestJoinAlliance(int messageId, AcceptRequestJoinAlliance data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnAcceptInviteToAlliance(int messageId, AcceptInviteToAlliance data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The alliance settings members are join prerequisites, display options, emblem, recruit status
  /// and member level, one payload type each.
  /// </summary>
  void OnSetAllianceJoinPrerequisites(int messageId, SetAllianceJoinPrerequisites data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnSetAllianceDisplayOptions(int messageId, SetAllianceDisplayOptions data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnAllianceEmblem(int messageId, AllianceEmblem data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnChangeAllianceRecruitStatus(int messageId, ChangeAllianceRecruitStatus data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnChangeAllianceMemberLevel(int messageId, ChangeAllianceMemberLevel data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// ReleaseVassal and the two merge-request members sit between the settings and the help members.
  /// Merges have an accept and a remove member but no request-named member in this run.
  /// </summary>
  void OnReleaseVassal(int messageId, ReleaseVassal data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnAcceptRequestMergeAlliance(int messageId, AcceptRequestMergeAlliance data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRemoveMergeAllianceRequest(int messageId, RemoveMergeAllianceRequest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Alliance help has a request and a contribution member. NotifyAllianceHelpRequestsChecked sits
  /// earlier, with the alliance subscription.
  /// </summary>
  void OnRequestAllianceHelpRequest(int messageId, RequestAllianceHelpRequest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestAllianceHelpContribution(int messageId, RequestAllianceHelpContribution data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// EntityOversight here and RequestEntityOversight further down are distinct members with
  /// distinct payload types.
  /// </summary>
  void OnEntityOversight(int messageId, EntityOversight data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestEntityState(int messageId, RequestEntityState data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdateEntityState(int messageId, UpdateEntityState data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Entity upgrade, cancel-upgrade and speedup form a start/cancel/speedup trio like those for
  /// crafting and monster production.
  /// </summary>
  void OnRequestEntityUpgrade(int messageId, RequestEntityUpgrade data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestEntityCancelUpgrade(int messageId, RequestEntityCancelUpgrade data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestEntitySpeedup(int messageId, RequestEntitySpeedup data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The three VIP request members sit inside the entity run, apart from UpdateVipState near player
  /// data.
  /// </summary>
  void OnRequestVipTimeExtension(int messageId, RequestVipTimeExtension data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestVipXpIncrease(int messageId, RequestVipXpIncrease data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestVipRewardsCollect(int messageId, RequestVipRewardsCollect data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Entity removal, the entity oversight request and the hero research reset close the entity run.
  /// </summary>
  void OnRequestEntityRemoval(int messageId, RequestEntityRemoval data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestEntityOversight(int messageId, RequestEntityOversight data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestResetHeroResearch(int messageId, RequestResetHeroResearch data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// RequestGameDefinitions and NotifyGameDefinitionsReloaded sit here, while UpdateGameDefinitions
  /// is near the start of the interface.
  /// </summary>
  void OnRequestGameDefinitions(int messageId, RequestGameDefinitions data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnNotifyGameDefinitionsReloaded(int messageId, NotifyGameDefinitionsReloaded data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The gift run has claim, update state and remove-expired members.
  /// </summary>
  void OnClaimGift(int messageId, ClaimGift data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdateGiftState(int messageId, UpdateGiftState data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRemoveExpiredGifts(int messageId, RemoveExpiredGifts data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Consuming resources has a request member and a result-named member.
  /// </summary>
  void OnRequestConsumeResources(int messageId, RequestConsumeResources data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnConsumeResourcesResult(int messageId, ConsumeResourcesResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Store bundle purchase has a request and a result member. UpdateStoreBundles sits much earlier.
  /// </summary>
  void OnRequestStoreBundlePurchase(int messageId, RequestStoreBundlePurchase data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnStoreBundlePurchaseResult(int messageId, StoreBundlePurchaseResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The quest run has request state, claim, update state, and a separate daily-quests update.
  /// </summary>
  void OnRequestQuestState(int messageId, RequestQuestState data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestClaimQuest(int messageId, RequestClaimQuest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdateQuestState(int messageId, UpdateQuestState data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdateDailyQuests(int messageId, UpdateDailyQuests data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Seven monument-related members follow: donate, convert to mana, collect crystals, monument
  /// update, the donation records request and result, and initiate upgrade.
  /// </summary>
  void OnDonateToMonument(int messageId, DonateToMonument data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnConvertToMana(int messageId, ConvertToMana data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnCollectCrystals(int messageId, CollectCrystals data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnAllianceMonumentUpdate(int messageId, AllianceMonumentUpdate data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestMonumentDonationRecords(int messageId, RequestMonumentDonationRecords data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnMonumentDonationRecordsResult(int messageId, MonumentDonationRecordsResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnInitiateUpgradeMonument(int messageId, InitiateUpgradeMonument data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The card bundle preview has a request and a preview member.
  /// </summary>
  void OnRequestCardBundlePreview(int messageId, RequestCardBundlePreview data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnCardBundlePreview(int messageId, CardBundlePreview data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Squad movements and enemy squad details each have a Request member followed by a member taking
  /// the data type.
  /// </summary>
  void OnRequestSquadMovements(int messageId, RequestSquadMovements data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnSquadMovements(int messageId, SquadMovements data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestEnemySquadDetails(int messageId, RequestEnemySquadDetails data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnEnemySquadDetails(int messageId, EnemySquadDetails data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Six hero request members follow: capture, sacrifice, shame, release, rename and resurrect.
  /// None has a result-named partner in this run.
  /// </summary>
  void OnRequestCaptureHero(int messageId, RequestCaptureHero data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestSacrificeHero(int messageId, RequestSacrificeHero data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestShameHero(int messageId, RequestShameHero data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestReleaseHero(int messageId, RequestReleaseHero data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestRenameHero(int messageId, RequestRenameHero data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestResurrectHero(int messageId, RequestResurrectHero data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Bio has change and request members plus UpdatePlayerBio.
  /// </summary>
  void OnRequestChangeBio(int messageId, RequestChangeBio data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestBio(int messageId, RequestBio data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdatePlayerBio(int messageId, UpdatePlayerBio data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The toast run has five members. Two request types, plain and filtered, sit beside one
  /// ToastLogResult, and Toast and ToastRecord are separate payload types.
  /// </summary>
  void OnToast(int messageId, Toast data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnToastLogRequest(int messageId, ToastLogRequest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnToastLogRequestFiltered(int messageId, ToastLogRequestFiltered data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnToastRecord(int messageId, ToastRecord data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnToastLogResult(int messageId, ToastLogResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The notification run has six members: definition and category, a setting request, a setting, a
  /// setting result, and a set-setting member.
  /// </summary>
  void OnNotificationDefinition(int messageId, NotificationDefinition data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnNotificationCategory(int messageId, NotificationCategory data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnNotificationSettingRequest(int messageId, NotificationSettingRequest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnNotificationSetting(int messageId, NotificationSetting data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnNotificationSettingResult(int messageId, NotificationSettingResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnSetNotificationSetting(int messageId, SetNotificationSetting data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Arena campaigns have two request members, one for open campaigns and one general, and a single
  /// result member. Contests then have a request and a result.
  /// </summary>
  void OnRequestOpenArenaCampaigns(int messageId, RequestOpenArenaCampaigns data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestArenaCampaigns(int messageId, RequestArenaCampaigns data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnArenaCampaignsResult(int messageId, ArenaCampaignsResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestArenaContests(int messageId, RequestArenaContests data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnArenaContestsResult(int messageId, ArenaContestsResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Entering a contest or a campaign, claiming contest loot and finishing an arena battle each get
  /// their own member.
  /// </summary>
  void OnEnterArenaContest(int messageId, EnterArenaContest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnEnterArenaCampaign(int messageId, EnterArenaCampaign data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnClaimArenaContestLoot(int messageId, ClaimArenaContestLoot data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnArenaBattleFinished(int messageId, ArenaBattleFinished data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Player and alliance power rankings each use a request member followed by a member taking the
  /// ranking type.
  /// </summary>
  void OnRequestPlayerPowerRanking(int messageId, RequestPlayerPowerRanking data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnPlayerPowerRanking(int messageId, PlayerPowerRanking data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestAlliancePowerRanking(int messageId, RequestAlliancePowerRanking data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnAlliancePowerRanking(int messageId, AlliancePowerRanking data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Both breakdown requests come first, then their results. The result types keep the Request
  /// prefix, as in RequestPlayerPowerBreakdownResult.
  /// </summary>
  void OnRequestPlayerPowerBreakdown(int messageId, RequestPlayerPowerBreakdown data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestAlliancePowerBreakdown(int messageId, RequestAlliancePowerBreakdown data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestPlayerPowerBreakdownResult(int messageId, RequestPlayerPowerBreakdownResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestAlliancePowerBreakdownResult(int messageId, RequestAlliancePowerBreakdownResult data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The alliance member ranking follows the same request-then-data shape as the power rankings
  /// above.
  /// </summary>
  void OnRequestAllianceMemberRanking(int messageId, RequestAllianceMemberRanking data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnAllianceMemberRanking(int messageId, AllianceMemberRanking data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// RegisterGCMID and RegisterAPNSID keep their names as they stand. Each is a separate member
  /// with its own payload type.
  /// </summary>
  void OnRegisterGCMID(int messageId, RegisterGCMID data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRegisterAPNSID(int messageId, RegisterAPNSID data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// DonateToPlayer and ChangeResourceRequests sit together but share only the common signature.
  /// </summary>
  void OnDonateToPlayer(int messageId, DonateToPlayer data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnChangeResourceRequests(int messageId, ChangeResourceRequests data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Daily rewards have an update member and a claim member.
  /// </summary>
  void OnUpdateDailyRewards(int messageId, UpdateDailyRewards data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnClaimDailyReward(int messageId, ClaimDailyReward data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Each account action (upgrade, remove, resend verification) is paired with a Status-named
  /// member. AccountVerified stands alone.
  /// </summary>
  void OnUpgradeAccount(int messageId, UpgradeAccount data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpgradeAccountStatus(int messageId, UpgradeAccountStatus data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRemoveAccount(int messageId, RemoveAccount data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRemoveAccountStatus(int messageId, RemoveAccountStatus data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnResendVerification(int messageId, ResendVerification data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnResendVerificationStatus(int messageId, ResendVerificationStatus data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnAccountVerified(int messageId, AccountVerified data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The event members are request list, participation update, milestone update and events update.
  /// The event details pair follows after the starting-stats pair.
  /// </summary>
  void OnRequestEventList(int messageId, RequestEventList data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdateEventParticipation(int messageId, UpdateEventParticipation data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdateEventMilestone(int messageId, UpdateEventMilestone data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdateEvents(int messageId, UpdateEvents data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The CalculateStartingStats pair sits inside the event run and uses a
  /// Request-then-Response-style name.
  /// </summary>
  void OnCalculateStartingStats(int messageId, CalculateStartingStats data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnCalculateStartingStatsResponse(int messageId, CalculateStartingStatsResponse data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnRequestEventDetails(int messageId, RequestEventDetails data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnEventDetails(int messageId, EventDetails data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// Player stats use a Request-then-Update pair, like inventory and tiles.
  /// </summary>
  void OnRequestPlayerStats(int messageId, RequestPlayerStats data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnUpdatePlayerStats(int messageId, UpdatePlayerStats data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// The crafting fuse-materials pair uses Request/Response names, unlike the State/Result names in
  /// the main crafting run.
  /// </summary>
  void OnCraftingFuseMaterialsRequest(int messageId, CraftingFuseMaterialsRequest data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  void OnCraftingFuseMaterialsResponse(int messageId, CraftingFuseMaterialsResponse data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  /// <summary>
  /// ChangeLanguage is the last member. A new member added after it binds the same way as any
  /// other, since member order in an interface does not affect how calls resolve.
  /// </summary>
  void OnChangeLanguage(int messageId, ChangeLanguage data, Lorsalio.Websocket.DispatchComplete dispatchComplete);
  }
}
