/*
 * Builds two lookup tables keyed by the same set of int message-type IDs. One maps each ID to a
 * handler that parses a message from a Stream and hands it to the matching IDispatchReceiver
 * method. The other maps each ID to the System.Type of that message class. A caller picks a
 * handler by ID and invokes it with a message ID, the payload stream and a DispatchComplete
 * callback, which passes through untouched to the receiver. The two tables are built separately
 * and agree only because their entries list the same IDs, so a change to one must be mirrored in
 * the other; the class also holds a process-wide protobuf-net TypeModel in Serializer and a fixed
 * ProtoHash string, which neither factory touches.
 */
using Lorsalio.Websocket;
using Lorsalio.Server;
using System.Collections.Generic;
using System.IO;
using ProtoBuf.Meta;

namespace Lorsalio.Server
{
    /// <summary>
    /// Acts as a static-only holder: the private constructor means no instance is ever created, so
    /// every member is reached through the type name. The two factory methods keep no state between
    /// calls and return fresh dictionaries each time. The static fields s_serializer and ProtoHash
    /// are the only values that live beyond a call, and they last for the lifetime of the process.
    /// </summary>
    public class Dispatch
    {
        /// <summary>
        /// Being private and the only constructor, it stops code outside the class from writing new
        /// Dispatch() or deriving a class from Dispatch, which keeps callers on the static members.
        /// </summary>
        private Dispatch() {}

        #region Serializer
        /// <summary>
        /// Backing store for Serializer. It starts as null and stays null until some caller assigns
        /// the property. Because it is static there is one value for the whole process, read by
        /// every thread, and the accessors do no locking around reads or writes.
        /// </summary>
        private static TypeModel s_serializer;
        /// <summary>
        /// Passes straight through to s_serializer with no validation, so null can be stored, and a
        /// later set replaces the model for every reader at once. Nothing in this class creates a
        /// default TypeModel, so code that reads this property depends on some other code having
        /// assigned it first.
        /// </summary>
        public static TypeModel Serializer { get { return s_serializer; } set { s_serializer = value; } }
        #endregion

        #region Receiver
        /// <summary>
        /// Returns a new dictionary that turns a message-type ID into a ready-to-call handler bound
        /// to receiver. Each handler takes (messageId, stream, dispatchComplete), parses the
        /// payload with the message class's static ReadFromStream, and forwards the result,
        /// together with messageId and dispatchComplete, to the receiver method named after that
        /// class. The receiver is captured by every lambda, so the table keeps it reachable for as
        /// long as the table itself is reachable.
        /// </summary>
        public static Dictionary<int, DispatchHandler> CreateDispatchTable(IDispatchReceiver receiver)
        {
            // A fresh table per call: tables built for two receivers share no entries, and the
            // caller owns the returned object. It is filled by 272 indexer assignments, which make
            // up its full set of IDs. An ID outside that set has no entry, so a lookup with the
            // indexer throws KeyNotFoundException, and TryGetValue returns false.
            var table = new Dictionary<int, DispatchHandler>();
            // Arguments are evaluated left to right, so SyncClocks.ReadFromStream runs to
            // completion before OnSyncClocks is entered, and the receiver is never handed the
            // stream itself. Traced through: a caller that finds key -663951168 and invokes the
            // handler with messageId 12 ends up in receiver.OnSyncClocks(12, the parsed
            // SyncClocks, dispatchComplete).
            table[-663951168] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSyncClocks(messageId , SyncClocks.ReadFromStream(stream), dispatchComplete); };
            // If ReadFromStream throws, the exception leaves the handler before the receiver
            // method is called. OnSimpleStatus then never runs, and the handler itself never
            // invokes dispatchComplete. The code that invoked the handler sees the exception and
            // has to decide what happens to the pending completion.
            table[-1214073756] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSimpleStatus(messageId , SimpleStatus.ReadFromStream(stream), dispatchComplete); };
            // The dictionary key is used only to choose the handler and is not forwarded;
            // messageId is a separate value supplied by the caller at invoke time. For example,
            // invoking the entry under 2057709479 with messageId 7 calls OnAuthRequest(7, parsed,
            // dispatchComplete). The receiver learns the message kind only from which of its
            // methods was called.
            table[2057709479] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnAuthRequest(messageId , AuthRequest.ReadFromStream(stream), dispatchComplete); };
            // dispatchComplete is passed along unchanged and unchecked. The table never calls it
            // itself, so when or whether it is invoked is decided wholly inside the receiver
            // method. The receiver may call it before returning, or keep it and call it later.
            table[-582581719] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnAuthResponse(messageId , AuthResponse.ReadFromStream(stream), dispatchComplete); };
            table[1039822837] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnQueuePositionRequest(messageId , QueuePositionRequest.ReadFromStream(stream), dispatchComplete); };
            // Each lambda has a block body with no return statement. Such a lambda converts only
            // to a void-returning delegate, so DispatchHandler returns nothing, and the outcome of
            // handling cannot come back to the caller as a return value.
            table[2061504301] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnInQueueResponse(messageId , InQueueResponse.ReadFromStream(stream), dispatchComplete); };
            table[-2067220594] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnInitialChatLoginResponse(messageId , InitialChatLoginResponse.ReadFromStream(stream), dispatchComplete); };
            // For each entry to compile, IDispatchReceiver must declare an On method that accepts
            // an int, the message class and a DispatchComplete. The message class must expose a
            // static ReadFromStream that accepts a Stream and returns something assignable to that
            // parameter. Renaming either side breaks the build at this line rather than failing at
            // run time.
            table[1716341026] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnInitialDataRequestResponse(messageId , InitialDataRequestResponse.ReadFromStream(stream), dispatchComplete); };
            table[581647835] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestDetailedTileInfo(messageId , RequestDetailedTileInfo.ReadFromStream(stream), dispatchComplete); };
            table[1544070229] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateDetailedTileInfo(messageId , UpdateDetailedTileInfo.ReadFromStream(stream), dispatchComplete); };
            // Assignment through the indexer replaces any existing value for the same key instead
            // of throwing, as Add would. If two lines ever shared an ID, the later line would win
            // silently and the earlier message type would lose its handler, so every key in this
            // method has to stay distinct.
            table[-1111383294] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestTileSquadDataForOwnedTiles(messageId , RequestTileSquadDataForOwnedTiles.ReadFromStream(stream), dispatchComplete); };
            table[-1156269828] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateTileSquadDataForOwnedTiles(messageId , UpdateTileSquadDataForOwnedTiles.ReadFromStream(stream), dispatchComplete); };
            table[438737115] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRegionRequest(messageId , RegionRequest.ReadFromStream(stream), dispatchComplete); };
            table[768882549] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRegionResponse(messageId , RegionResponse.ReadFromStream(stream), dispatchComplete); };
            table[2141569123] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnTileListRequest(messageId , TileListRequest.ReadFromStream(stream), dispatchComplete); };
            table[2017067245] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnTileListResponse(messageId , TileListResponse.ReadFromStream(stream), dispatchComplete); };
            table[758381808] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnMapChunksDirty(messageId , MapChunksDirty.ReadFromStream(stream), dispatchComplete); };
            // Keys are plain signed ints, and negative values such as this one are treated exactly
            // like positive ones. Lookup is by exact equality only, so nearby values never match
            // one another.
            table[-24502790] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnMapOverviewRequest(messageId , MapOverviewRequest.ReadFromStream(stream), dispatchComplete); };
            table[-706652618] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnMapOverviewResponse(messageId , MapOverviewResponse.ReadFromStream(stream), dispatchComplete); };
            // Nothing in the lambda moves the stream's position: it passes the stream straight to
            // ReadFromStream, so reading starts wherever the caller left it. If the caller has
            // something in front of the payload, it must already have read past it before invoking
            // the handler.
            table[-685044961] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestInitialData(messageId , RequestInitialData.ReadFromStream(stream), dispatchComplete); };
            table[196889093] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateGameDefinitions(messageId , UpdateGameDefinitions.ReadFromStream(stream), dispatchComplete); };
            // The handler does not close or dispose the stream, so ownership stays with the
            // caller, which can reuse or dispose the stream after the handler returns. Whether the
            // parsed object outlives the call depends on the receiver, not on this table.
            table[-1804832036] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateInterstitialState(messageId , UpdateInterstitialState.ReadFromStream(stream), dispatchComplete); };
            table[2102344322] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRecordInterstitialView(messageId , RecordInterstitialView.ReadFromStream(stream), dispatchComplete); };
            table[771742910] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSkillTypeDefinition(messageId , SkillTypeDefinition.ReadFromStream(stream), dispatchComplete); };
            // The lambdas hold no state of their own beyond the captured receiver. Invoking the
            // same handler from several threads at once therefore shares only the receiver, and
            // any locking the receiver needs has to live inside the receiver.
            table[-469255543] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateEquippedState(messageId , UpdateEquippedState.ReadFromStream(stream), dispatchComplete); };
            table[-895191596] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnModifyEquipment(messageId , ModifyEquipment.ReadFromStream(stream), dispatchComplete); };
            table[665312492] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateEquipmentState(messageId , UpdateEquipmentState.ReadFromStream(stream), dispatchComplete); };
            // A null receiver is accepted here without a check, since the lambdas only store it.
            // The failure surfaces when a handler runs: the payload is parsed first, because
            // arguments are evaluated before the instance is checked, and then the call on the
            // null reference throws NullReferenceException.
            table[-1472149912] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnEntityClassDefinition(messageId , EntityClassDefinition.ReadFromStream(stream), dispatchComplete); };
            table[953086206] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnEntityPreExistingDefinition(messageId , EntityPreExistingDefinition.ReadFromStream(stream), dispatchComplete); };
            table[-494492305] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnTerrainLevel(messageId , TerrainLevel.ReadFromStream(stream), dispatchComplete); };
            table[2142327705] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateStoreBundles(messageId , UpdateStoreBundles.ReadFromStream(stream), dispatchComplete); };
            table[-1887006996] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestOtherPlayerData(messageId , RequestOtherPlayerData.ReadFromStream(stream), dispatchComplete); };
            // Each call to CreateDispatchTable allocates the dictionary plus 272 delegate objects.
            // Building the table once per receiver and keeping it avoids repeating that work on
            // every message, and gives one stable set of handlers per receiver.
            table[2030169372] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestOtherPlayerDataMultiple(messageId , RequestOtherPlayerDataMultiple.ReadFromStream(stream), dispatchComplete); };
            table[-661625289] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestEmergencyEntrench(messageId , RequestEmergencyEntrench.ReadFromStream(stream), dispatchComplete); };
            table[1230396526] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestScheduledDailyEntrenchment(messageId , RequestScheduledDailyEntrenchment.ReadFromStream(stream), dispatchComplete); };
            table[-551326845] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestScheduledHolidayShield(messageId , RequestScheduledHolidayShield.ReadFromStream(stream), dispatchComplete); };
            table[-876932228] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestCancelEntrenchment(messageId , RequestCancelEntrenchment.ReadFromStream(stream), dispatchComplete); };
            // Each lambda uses the receiver call as a statement, so if an On method returns a
            // value, that value is discarded. Results have to flow out through the receiver's own
            // state or through dispatchComplete.
            table[-836609384] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestCancelHolidayShield(messageId , RequestCancelHolidayShield.ReadFromStream(stream), dispatchComplete); };
            table[-773454170] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestRemoveDailyEntrenchmentTime(messageId , RequestRemoveDailyEntrenchmentTime.ReadFromStream(stream), dispatchComplete); };
            table[214454206] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestResourcePurchase(messageId , RequestResourcePurchase.ReadFromStream(stream), dispatchComplete); };
            table[-1438222754] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestActivateBallistaInterception(messageId , RequestActivateBallistaInterception.ReadFromStream(stream), dispatchComplete); };
            table[-874646501] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdatePlayerResources(messageId , UpdatePlayerResources.ReadFromStream(stream), dispatchComplete); };
            // A Dictionary supports many concurrent readers as long as nothing writes to it. Once
            // this method has returned and nobody modifies the table, several threads can look up
            // handlers at the same time. Adding or replacing entries while others read would need
            // outside locking.
            table[-752399409] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnCraftingState(messageId , CraftingState.ReadFromStream(stream), dispatchComplete); };
            table[-1658365916] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnStartCrafting(messageId , StartCrafting.ReadFromStream(stream), dispatchComplete); };
            table[-1222719876] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnCancelCrafting(messageId , CancelCrafting.ReadFromStream(stream), dispatchComplete); };
            table[-1891489633] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnCraftingResult(messageId , CraftingResult.ReadFromStream(stream), dispatchComplete); };
            table[748254436] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSpeedupCrafting(messageId , SpeedupCrafting.ReadFromStream(stream), dispatchComplete); };
            // Traced for key -31107084 with messageId 0: UpdatePlayerData.ReadFromStream consumes
            // the payload, then receiver.OnUpdatePlayerData(0, result, dispatchComplete) runs. A
            // messageId of 0 is forwarded like any other value, and the table gives it no special
            // meaning.
            table[-31107084] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdatePlayerData(messageId , UpdatePlayerData.ReadFromStream(stream), dispatchComplete); };
            table[1346643581] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateVipState(messageId , UpdateVipState.ReadFromStream(stream), dispatchComplete); };
            table[-2021900873] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestMapData(messageId , RequestMapData.ReadFromStream(stream), dispatchComplete); };
            table[-2094668412] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestSelectAvatar(messageId , RequestSelectAvatar.ReadFromStream(stream), dispatchComplete); };
            table[139249149] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateMapData(messageId , UpdateMapData.ReadFromStream(stream), dispatchComplete); };
            table[705969328] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestBuildBase(messageId , RequestBuildBase.ReadFromStream(stream), dispatchComplete); };
            table[-2076725899] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestDemolishBase(messageId , RequestDemolishBase.ReadFromStream(stream), dispatchComplete); };
            table[-855173482] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestCancelBuildBase(messageId , RequestCancelBuildBase.ReadFromStream(stream), dispatchComplete); };
            table[118669775] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestCancelDemolishBase(messageId , RequestCancelDemolishBase.ReadFromStream(stream), dispatchComplete); };
            table[978679382] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateArkDeployment(messageId , UpdateArkDeployment.ReadFromStream(stream), dispatchComplete); };
            // Adding a message type takes three coordinated edits: a line here with a new ID, a
            // line with the same ID in CreateTypemapTable, and an On method on IDispatchReceiver.
            // The build catches a missing receiver method, but nothing checks that the two tables
            // list the same IDs.
            table[1440253587] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestBases(messageId , RequestBases.ReadFromStream(stream), dispatchComplete); };
            table[-343979266] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestRenameBase(messageId , RequestRenameBase.ReadFromStream(stream), dispatchComplete); };
            table[518707383] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnDeleteBases(messageId , DeleteBases.ReadFromStream(stream), dispatchComplete); };
            table[1350259196] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateBaseStates(messageId , UpdateBaseStates.ReadFromStream(stream), dispatchComplete); };
            table[1200191044] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestDeployArk(messageId , RequestDeployArk.ReadFromStream(stream), dispatchComplete); };
            table[-1482804874] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestCancelArkDeployment(messageId , RequestCancelArkDeployment.ReadFromStream(stream), dispatchComplete); };
            table[479945490] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestArkQuickReturn(messageId , RequestArkQuickReturn.ReadFromStream(stream), dispatchComplete); };
            table[-2138979296] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnAuctionResult(messageId , AuctionResult.ReadFromStream(stream), dispatchComplete); };
            table[1729904429] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestAuctionAdd(messageId , RequestAuctionAdd.ReadFromStream(stream), dispatchComplete); };
            // This key and the one above differ only in their low digits, yet they are fully
            // independent entries. Exact int equality is the only matching rule, so a neighbouring
            // value never falls through to this handler.
            table[1729905545] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestAuctionBid(messageId , RequestAuctionBid.ReadFromStream(stream), dispatchComplete); };
            table[315324668] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestAuctionBuyout(messageId , RequestAuctionBuyout.ReadFromStream(stream), dispatchComplete); };
            table[758257272] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestAuctionRemove(messageId , RequestAuctionRemove.ReadFromStream(stream), dispatchComplete); };
            table[786531228] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestAuctionSearch(messageId , RequestAuctionSearch.ReadFromStream(stream), dispatchComplete); };
            table[-174992867] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestFTUETransitionTo(messageId , RequestFTUETransitionTo.ReadFromStream(stream), dispatchComplete); };
            table[-413906396] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnFTUEStepIncremented(messageId , FTUEStepIncremented.ReadFromStream(stream), dispatchComplete); };
            // Removing a message works the same way in reverse. If this line is dropped but its
            // typemap entry is left in place, the ID still resolves to a Type but no longer to a
            // handler, and code that consults only one table would treat that ID differently from
            // code that consults the other.
            table[855786297] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnFavouriteCard(messageId , FavouriteCard.ReadFromStream(stream), dispatchComplete); };
            table[-909314683] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnDiscardCards(messageId , DiscardCards.ReadFromStream(stream), dispatchComplete); };
            table[-1301871756] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSynthesis(messageId , Synthesis.ReadFromStream(stream), dispatchComplete); };
            table[1172197553] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSynthesisResult(messageId , SynthesisResult.ReadFromStream(stream), dispatchComplete); };
            table[-892323787] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSpendStatPoints(messageId , SpendStatPoints.ReadFromStream(stream), dispatchComplete); };
            // Insertion order carries no meaning, because lookups go by key. Code should not rely
            // on the enumeration order of the returned dictionary, which the Dictionary type does
            // not promise.
            table[-794567962] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnResetStatPoints(messageId , ResetStatPoints.ReadFromStream(stream), dispatchComplete); };
            table[-1878698754] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnActivateSkill(messageId , ActivateSkill.ReadFromStream(stream), dispatchComplete); };
            table[172211385] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnProduceMonsters(messageId , ProduceMonsters.ReadFromStream(stream), dispatchComplete); };
            table[487915345] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSpeedupMonsterProduction(messageId , SpeedupMonsterProduction.ReadFromStream(stream), dispatchComplete); };
            table[-527042375] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnCancelMonsterProduction(messageId , CancelMonsterProduction.ReadFromStream(stream), dispatchComplete); };
            table[86899629] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestInventory(messageId , RequestInventory.ReadFromStream(stream), dispatchComplete); };
            table[-1477584418] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateInventoryState(messageId , UpdateInventoryState.ReadFromStream(stream), dispatchComplete); };
            table[161826948] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnHireCommander(messageId , HireCommander.ReadFromStream(stream), dispatchComplete); };
            table[1672452369] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnReleaseCommander(messageId , ReleaseCommander.ReadFromStream(stream), dispatchComplete); };
            table[1398314206] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnQuickReleaseCommander(messageId , QuickReleaseCommander.ReadFromStream(stream), dispatchComplete); };
            // Both the parse and the receiver call happen synchronously inside the handler, and
            // the handler returns as soon as the receiver method returns. If the receiver starts
            // asynchronous work and calls dispatchComplete later, the caller regains control
            // before completion is signalled.
            table[146798109] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnStringTable(messageId , StringTable.ReadFromStream(stream), dispatchComplete); };
            table[-1158267443] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnStringsRequest(messageId , StringsRequest.ReadFromStream(stream), dispatchComplete); };
            table[-975947890] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnAssetList(messageId , AssetList.ReadFromStream(stream), dispatchComplete); };
            table[1740527393] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnAssetListRequest(messageId , AssetListRequest.ReadFromStream(stream), dispatchComplete); };
            table[-730261025] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnConfigureSquads(messageId , ConfigureSquads.ReadFromStream(stream), dispatchComplete); };
            table[-200736069] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestSwapSquads(messageId , RequestSwapSquads.ReadFromStream(stream), dispatchComplete); };
            table[-1145610701] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateSquadStates(messageId , UpdateSquadStates.ReadFromStream(stream), dispatchComplete); };
            table[385338112] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnBattleMonsterNestSquad(messageId , BattleMonsterNestSquad.ReadFromStream(stream), dispatchComplete); };
            table[-1937852063] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnAttackMoveSquad(messageId , AttackMoveSquad.ReadFromStream(stream), dispatchComplete); };
            table[1829148918] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnReinforceMoveSquad(messageId , ReinforceMoveSquad.ReadFromStream(stream), dispatchComplete); };
            // The parsed message is created inside the lambda and handed to this single receiver
            // call. The lambda keeps no reference to it afterwards, so its lifetime is governed
            // entirely by what the receiver does with it.
            table[-745726717] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSquadQuickReturn(messageId , SquadQuickReturn.ReadFromStream(stream), dispatchComplete); };
            table[128782986] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSquadCancelAction(messageId , SquadCancelAction.ReadFromStream(stream), dispatchComplete); };
            table[-2095251768] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestSquads(messageId , RequestSquads.ReadFromStream(stream), dispatchComplete); };
            table[1688487449] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnInitiateReleaseLand(messageId , InitiateReleaseLand.ReadFromStream(stream), dispatchComplete); };
            table[1275485449] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestCancelReleaseLand(messageId , RequestCancelReleaseLand.ReadFromStream(stream), dispatchComplete); };
            table[466192644] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnInitiateTeleport(messageId , InitiateTeleport.ReadFromStream(stream), dispatchComplete); };
            table[-372746220] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestCancelTeleport(messageId , RequestCancelTeleport.ReadFromStream(stream), dispatchComplete); };
            table[-1570528050] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnValidateTeleportRequest(messageId , ValidateTeleportRequest.ReadFromStream(stream), dispatchComplete); };
            table[-2140322069] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnPreValidateTeleportRequest(messageId , PreValidateTeleportRequest.ReadFromStream(stream), dispatchComplete); };
            table[-1388795422] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnValidateTeleportResponse(messageId , ValidateTeleportResponse.ReadFromStream(stream), dispatchComplete); };
            // The handler does not check the stream's length or position against any expected
            // size. How much of the stream is consumed is decided entirely by the ReadFromStream
            // of the message class on each line.
            table[1619550653] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestBattleLog(messageId , RequestBattleLog.ReadFromStream(stream), dispatchComplete); };
            table[1516019532] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnBattleLog(messageId , BattleLog.ReadFromStream(stream), dispatchComplete); };
            table[1661182770] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnNotifyPlayerReportsChecked(messageId , NotifyPlayerReportsChecked.ReadFromStream(stream), dispatchComplete); };
            table[-1145974417] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestPlayerReports(messageId , RequestPlayerReports.ReadFromStream(stream), dispatchComplete); };
            table[-786755452] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestMapTileReports(messageId , RequestMapTileReports.ReadFromStream(stream), dispatchComplete); };
            table[-412486571] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnMapTileReports(messageId , MapTileReports.ReadFromStream(stream), dispatchComplete); };
            table[1478121407] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestBaseReports(messageId , RequestBaseReports.ReadFromStream(stream), dispatchComplete); };
            table[-2032670951] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestAllianceReports(messageId , RequestAllianceReports.ReadFromStream(stream), dispatchComplete); };
            table[979729768] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnAllianceReports(messageId , AllianceReports.ReadFromStream(stream), dispatchComplete); };
            table[569064963] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestArenaContestReports(messageId , RequestArenaContestReports.ReadFromStream(stream), dispatchComplete); };
            // No handler catches exceptions, so an exception thrown by a receiver method
            // propagates to the caller just as a parse failure does. The difference is that in
            // this case the payload has already been read from the stream.
            table[-1927867182] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnArenaContestReports(messageId , ArenaContestReports.ReadFromStream(stream), dispatchComplete); };
            table[653298997] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdatePlayerReports(messageId , UpdatePlayerReports.ReadFromStream(stream), dispatchComplete); };
            table[1107692547] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestAllianceSubscription(messageId , RequestAllianceSubscription.ReadFromStream(stream), dispatchComplete); };
            table[-1044612382] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnNotifyAllianceHelpRequestsChecked(messageId , NotifyAllianceHelpRequestsChecked.ReadFromStream(stream), dispatchComplete); };
            table[-1780306845] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnNotifyAllianceRequestsChecked(messageId , NotifyAllianceRequestsChecked.ReadFromStream(stream), dispatchComplete); };
            table[-886840568] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestAddBookmark(messageId , RequestAddBookmark.ReadFromStream(stream), dispatchComplete); };
            table[-965335511] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestRemoveBookmark(messageId , RequestRemoveBookmark.ReadFromStream(stream), dispatchComplete); };
            table[-803647933] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSetBookmarkName(messageId , SetBookmarkName.ReadFromStream(stream), dispatchComplete); };
            table[-150281138] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestBookmarks(messageId , RequestBookmarks.ReadFromStream(stream), dispatchComplete); };
            table[1559629458] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateBookmarkState(messageId , UpdateBookmarkState.ReadFromStream(stream), dispatchComplete); };
            // A handler may be invoked any number of times, because nothing in it is used up by a
            // call. The same entry serves every message of that kind for the lifetime of the
            // table.
            table[-792705560] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSnapshotBattleLog(messageId , SnapshotBattleLog.ReadFromStream(stream), dispatchComplete); };
            table[-787420123] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSnapshotBattleLogResult(messageId , SnapshotBattleLogResult.ReadFromStream(stream), dispatchComplete); };
            table[-772632927] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestBattleLogSnapshot(messageId , RequestBattleLogSnapshot.ReadFromStream(stream), dispatchComplete); };
            table[-1613887970] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestBattleLogSnapshotResult(messageId , RequestBattleLogSnapshotResult.ReadFromStream(stream), dispatchComplete); };
            table[-767715564] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSnapshotCard(messageId , SnapshotCard.ReadFromStream(stream), dispatchComplete); };
            table[-249582511] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSnapshotCardResult(messageId , SnapshotCardResult.ReadFromStream(stream), dispatchComplete); };
            table[1422087427] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestCardSnapshot(messageId , RequestCardSnapshot.ReadFromStream(stream), dispatchComplete); };
            table[412416768] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestCardSnapshotResult(messageId , RequestCardSnapshotResult.ReadFromStream(stream), dispatchComplete); };
            table[1985877174] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSnapshotSquad(messageId , SnapshotSquad.ReadFromStream(stream), dispatchComplete); };
            table[-505419661] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSnapshotSquadResult(messageId , SnapshotSquadResult.ReadFromStream(stream), dispatchComplete); };
            // The table applies no filter by sender or by any state: every listed ID can always be
            // dispatched. An implementation of IDispatchReceiver therefore has to supply a body
            // for every On method called here, even if that body does nothing.
            table[42099183] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestSquadSnapshot(messageId , RequestSquadSnapshot.ReadFromStream(stream), dispatchComplete); };
            table[-904288532] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestSquadSnapshotResult(messageId , RequestSquadSnapshotResult.ReadFromStream(stream), dispatchComplete); };
            table[1392529912] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSnapshotRegion(messageId , SnapshotRegion.ReadFromStream(stream), dispatchComplete); };
            table[-1132745675] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSnapshotRegionResult(messageId , SnapshotRegionResult.ReadFromStream(stream), dispatchComplete); };
            table[1019811111] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestRegionSnapshot(messageId , RequestRegionSnapshot.ReadFromStream(stream), dispatchComplete); };
            table[1168838692] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestRegionSnapshotResult(messageId , RequestRegionSnapshotResult.ReadFromStream(stream), dispatchComplete); };
            table[-678152804] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnCreateAllianceRequest(messageId , CreateAllianceRequest.ReadFromStream(stream), dispatchComplete); };
            table[670920560] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnCreateAllianceResult(messageId , CreateAllianceResult.ReadFromStream(stream), dispatchComplete); };
            table[980819512] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnAllianceRequest(messageId , AllianceRequest.ReadFromStream(stream), dispatchComplete); };
            table[724435796] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnAllianceResult(messageId , AllianceResult.ReadFromStream(stream), dispatchComplete); };
            // The key and the receiver method are tied together only by this line. A key copied
            // onto the wrong line would route that ID's payload through another class's
            // ReadFromStream and into another receiver method, and the build would not report it.
            table[-16411369] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnPlayerAllianceRequest(messageId , PlayerAllianceRequest.ReadFromStream(stream), dispatchComplete); };
            table[-277564267] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnPlayerAllianceResult(messageId , PlayerAllianceResult.ReadFromStream(stream), dispatchComplete); };
            table[2014107432] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnTopAlliancesRequest(messageId , TopAlliancesRequest.ReadFromStream(stream), dispatchComplete); };
            table[342125668] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnTopAlliancesResult(messageId , TopAlliancesResult.ReadFromStream(stream), dispatchComplete); };
            table[549400524] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnFindAlliancesRequest(messageId , FindAlliancesRequest.ReadFromStream(stream), dispatchComplete); };
            table[-1921880256] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnFindAlliancesResult(messageId , FindAlliancesResult.ReadFromStream(stream), dispatchComplete); };
            table[-888405010] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnLeaveAlliance(messageId , LeaveAlliance.ReadFromStream(stream), dispatchComplete); };
            table[-1857832075] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRemoveAllianceMember(messageId , RemoveAllianceMember.ReadFromStream(stream), dispatchComplete); };
            table[1039200144] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestJoinAlliance(messageId , RequestJoinAlliance.ReadFromStream(stream), dispatchComplete); };
            table[-85628965] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnInviteToAlliance(messageId , InviteToAlliance.ReadFromStream(stream), dispatchComplete); };
            // Traced for key 2130718056 with messageId 44:
            // AcceptRequestJoinAlliance.ReadFromStream(stream) is evaluated first, then
            // receiver.OnAcceptRequestJoinAlliance(44, parsed, dispatchComplete) runs, and the
            // handler returns once that call does.
            table[2130718056] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnAcceptRequestJoinAlliance(messageId , AcceptRequestJoinAlliance.ReadFromStream(stream), dispatchComplete); };
            table[1184545027] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnAcceptInviteToAlliance(messageId , AcceptInviteToAlliance.ReadFromStream(stream), dispatchComplete); };
            table[181375450] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSetAllianceJoinPrerequisites(messageId , SetAllianceJoinPrerequisites.ReadFromStream(stream), dispatchComplete); };
            table[540795509] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSetAllianceDisplayOptions(messageId , SetAllianceDisplayOptions.ReadFromStream(stream), dispatchComplete); };
            table[359129681] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnAllianceEmblem(messageId , AllianceEmblem.ReadFromStream(stream), dispatchComplete); };
            table[1808099305] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnChangeAllianceRecruitStatus(messageId , ChangeAllianceRecruitStatus.ReadFromStream(stream), dispatchComplete); };
            table[507489891] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnChangeAllianceMemberLevel(messageId , ChangeAllianceMemberLevel.ReadFromStream(stream), dispatchComplete); };
            table[-272914819] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnReleaseVassal(messageId , ReleaseVassal.ReadFromStream(stream), dispatchComplete); };
            table[-637737080] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnAcceptRequestMergeAlliance(messageId , AcceptRequestMergeAlliance.ReadFromStream(stream), dispatchComplete); };
            table[923460036] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRemoveMergeAllianceRequest(messageId , RemoveMergeAllianceRequest.ReadFromStream(stream), dispatchComplete); };
            // A Dictionary lookup by int key is a hash lookup, so finding a handler costs about
            // the same with 272 entries as with ten. Keys spread across the whole signed int range
            // do not slow it down.
            table[-1954047896] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestAllianceHelpRequest(messageId , RequestAllianceHelpRequest.ReadFromStream(stream), dispatchComplete); };
            table[-1397375529] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestAllianceHelpContribution(messageId , RequestAllianceHelpContribution.ReadFromStream(stream), dispatchComplete); };
            table[-1177541498] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnEntityOversight(messageId , EntityOversight.ReadFromStream(stream), dispatchComplete); };
            table[-647333761] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestEntityState(messageId , RequestEntityState.ReadFromStream(stream), dispatchComplete); };
            table[-225350203] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateEntityState(messageId , UpdateEntityState.ReadFromStream(stream), dispatchComplete); };
            table[-1946482038] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestEntityUpgrade(messageId , RequestEntityUpgrade.ReadFromStream(stream), dispatchComplete); };
            table[1983024176] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestEntityCancelUpgrade(messageId , RequestEntityCancelUpgrade.ReadFromStream(stream), dispatchComplete); };
            table[571246992] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestEntitySpeedup(messageId , RequestEntitySpeedup.ReadFromStream(stream), dispatchComplete); };
            table[956698468] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestVipTimeExtension(messageId , RequestVipTimeExtension.ReadFromStream(stream), dispatchComplete); };
            table[-111497432] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestVipXpIncrease(messageId , RequestVipXpIncrease.ReadFromStream(stream), dispatchComplete); };
            // The lambdas declare their parameter types explicitly, and these must match
            // DispatchHandler's parameter list exactly. Changing that delegate's signature
            // therefore means changing every line of this method.
            table[1371566132] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestVipRewardsCollect(messageId , RequestVipRewardsCollect.ReadFromStream(stream), dispatchComplete); };
            table[-623474598] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestEntityRemoval(messageId , RequestEntityRemoval.ReadFromStream(stream), dispatchComplete); };
            table[105025079] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestEntityOversight(messageId , RequestEntityOversight.ReadFromStream(stream), dispatchComplete); };
            table[1164333045] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestResetHeroResearch(messageId , RequestResetHeroResearch.ReadFromStream(stream), dispatchComplete); };
            table[1966958527] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestGameDefinitions(messageId , RequestGameDefinitions.ReadFromStream(stream), dispatchComplete); };
            table[671725213] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnNotifyGameDefinitionsReloaded(messageId , NotifyGameDefinitionsReloaded.ReadFromStream(stream), dispatchComplete); };
            table[1702045548] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnClaimGift(messageId , ClaimGift.ReadFromStream(stream), dispatchComplete); };
            table[768023128] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateGiftState(messageId , UpdateGiftState.ReadFromStream(stream), dispatchComplete); };
            table[1594636258] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRemoveExpiredGifts(messageId , RemoveExpiredGifts.ReadFromStream(stream), dispatchComplete); };
            table[-1088639464] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestConsumeResources(messageId , RequestConsumeResources.ReadFromStream(stream), dispatchComplete); };
            // messageId is forwarded as is, including negative values. The table does no range
            // check on it and never compares it with the dictionary key.
            table[-1606094042] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnConsumeResourcesResult(messageId , ConsumeResourcesResult.ReadFromStream(stream), dispatchComplete); };
            table[-472707083] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestStoreBundlePurchase(messageId , RequestStoreBundlePurchase.ReadFromStream(stream), dispatchComplete); };
            table[-2085455871] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnStoreBundlePurchaseResult(messageId , StoreBundlePurchaseResult.ReadFromStream(stream), dispatchComplete); };
            table[1473077406] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestQuestState(messageId , RequestQuestState.ReadFromStream(stream), dispatchComplete); };
            table[147893717] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestClaimQuest(messageId , RequestClaimQuest.ReadFromStream(stream), dispatchComplete); };
            table[-1561351528] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateQuestState(messageId , UpdateQuestState.ReadFromStream(stream), dispatchComplete); };
            table[-1799709023] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateDailyQuests(messageId , UpdateDailyQuests.ReadFromStream(stream), dispatchComplete); };
            table[-348526767] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnDonateToMonument(messageId , DonateToMonument.ReadFromStream(stream), dispatchComplete); };
            table[-1516193067] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnConvertToMana(messageId , ConvertToMana.ReadFromStream(stream), dispatchComplete); };
            table[1257084711] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnCollectCrystals(messageId , CollectCrystals.ReadFromStream(stream), dispatchComplete); };
            // As far as this table is concerned, dispatchComplete may be null, since it is only
            // passed along. Any handling of a null callback has to happen in the receiver, or
            // callers must not pass null.
            table[-922698841] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnAllianceMonumentUpdate(messageId , AllianceMonumentUpdate.ReadFromStream(stream), dispatchComplete); };
            table[-1492253670] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestMonumentDonationRecords(messageId , RequestMonumentDonationRecords.ReadFromStream(stream), dispatchComplete); };
            table[1918147814] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnMonumentDonationRecordsResult(messageId , MonumentDonationRecordsResult.ReadFromStream(stream), dispatchComplete); };
            table[-917557750] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnInitiateUpgradeMonument(messageId , InitiateUpgradeMonument.ReadFromStream(stream), dispatchComplete); };
            table[242566407] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestCardBundlePreview(messageId , RequestCardBundlePreview.ReadFromStream(stream), dispatchComplete); };
            table[351699862] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnCardBundlePreview(messageId , CardBundlePreview.ReadFromStream(stream), dispatchComplete); };
            table[2144866009] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestSquadMovements(messageId , RequestSquadMovements.ReadFromStream(stream), dispatchComplete); };
            table[-1775832406] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSquadMovements(messageId , SquadMovements.ReadFromStream(stream), dispatchComplete); };
            table[1576279457] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestEnemySquadDetails(messageId , RequestEnemySquadDetails.ReadFromStream(stream), dispatchComplete); };
            table[1685412912] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnEnemySquadDetails(messageId , EnemySquadDetails.ReadFromStream(stream), dispatchComplete); };
            // Uniqueness applies only to keys. Nothing in the dictionary stops two IDs from
            // mapping to handlers for the same message class, so keeping one ID per class is left
            // to whoever edits this list.
            table[-1755346319] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestCaptureHero(messageId , RequestCaptureHero.ReadFromStream(stream), dispatchComplete); };
            table[-579048292] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestSacrificeHero(messageId , RequestSacrificeHero.ReadFromStream(stream), dispatchComplete); };
            table[381957039] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestShameHero(messageId , RequestShameHero.ReadFromStream(stream), dispatchComplete); };
            table[-1704942926] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestReleaseHero(messageId , RequestReleaseHero.ReadFromStream(stream), dispatchComplete); };
            table[-343796697] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestRenameHero(messageId , RequestRenameHero.ReadFromStream(stream), dispatchComplete); };
            table[2065166348] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestResurrectHero(messageId , RequestResurrectHero.ReadFromStream(stream), dispatchComplete); };
            table[-732236407] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestChangeBio(messageId , RequestChangeBio.ReadFromStream(stream), dispatchComplete); };
            table[2030546969] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestBio(messageId , RequestBio.ReadFromStream(stream), dispatchComplete); };
            table[-1663573122] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdatePlayerBio(messageId , UpdatePlayerBio.ReadFromStream(stream), dispatchComplete); };
            table[80979463] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnToast(messageId , Toast.ReadFromStream(stream), dispatchComplete); };
            // Building the table does nothing beyond allocation: no receiver method is called and
            // nothing is parsed. A table can therefore be created for a receiver that is not yet
            // ready, as long as no handler is invoked until the receiver is ready.
            table[-153659374] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnToastLogRequest(messageId , ToastLogRequest.ReadFromStream(stream), dispatchComplete); };
            table[-72522679] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnToastLogRequestFiltered(messageId , ToastLogRequestFiltered.ReadFromStream(stream), dispatchComplete); };
            table[687217976] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnToastRecord(messageId , ToastRecord.ReadFromStream(stream), dispatchComplete); };
            table[-281991622] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnToastLogResult(messageId , ToastLogResult.ReadFromStream(stream), dispatchComplete); };
            table[696540350] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnNotificationDefinition(messageId , NotificationDefinition.ReadFromStream(stream), dispatchComplete); };
            table[-1847147735] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnNotificationCategory(messageId , NotificationCategory.ReadFromStream(stream), dispatchComplete); };
            table[-133284854] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnNotificationSettingRequest(messageId , NotificationSettingRequest.ReadFromStream(stream), dispatchComplete); };
            table[-14936379] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnNotificationSetting(messageId , NotificationSetting.ReadFromStream(stream), dispatchComplete); };
            table[1242686274] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnNotificationSettingResult(messageId , NotificationSettingResult.ReadFromStream(stream), dispatchComplete); };
            table[-1977247933] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnSetNotificationSetting(messageId , SetNotificationSetting.ReadFromStream(stream), dispatchComplete); };
            // Worked example: a caller invokes the entry under 1548011477 with messageId 3 and a
            // stream positioned at the payload. RequestOpenArenaCampaigns.ReadFromStream reads
            // from that position, and OnRequestOpenArenaCampaigns(3, parsed, dispatchComplete)
            // receives the result.
            table[1548011477] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestOpenArenaCampaigns(messageId , RequestOpenArenaCampaigns.ReadFromStream(stream), dispatchComplete); };
            table[-2123211157] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestArenaCampaigns(messageId , RequestArenaCampaigns.ReadFromStream(stream), dispatchComplete); };
            table[1441814905] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnArenaCampaignsResult(messageId , ArenaCampaignsResult.ReadFromStream(stream), dispatchComplete); };
            table[1859416023] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestArenaContests(messageId , RequestArenaContests.ReadFromStream(stream), dispatchComplete); };
            table[1035959715] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnArenaContestsResult(messageId , ArenaContestsResult.ReadFromStream(stream), dispatchComplete); };
            table[89225957] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnEnterArenaContest(messageId , EnterArenaContest.ReadFromStream(stream), dispatchComplete); };
            table[-1101564577] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnEnterArenaCampaign(messageId , EnterArenaCampaign.ReadFromStream(stream), dispatchComplete); };
            table[194974865] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnClaimArenaContestLoot(messageId , ClaimArenaContestLoot.ReadFromStream(stream), dispatchComplete); };
            table[-2052015087] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnArenaBattleFinished(messageId , ArenaBattleFinished.ReadFromStream(stream), dispatchComplete); };
            table[-754357823] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestPlayerPowerRanking(messageId , RequestPlayerPowerRanking.ReadFromStream(stream), dispatchComplete); };
            // Illustrating the overwrite rule: if key -1666188014 were written again on a later
            // line with a different handler, lookups for it would return only that later handler,
            // and OnPlayerPowerRanking would no longer be reached through this table.
            table[-1666188014] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnPlayerPowerRanking(messageId , PlayerPowerRanking.ReadFromStream(stream), dispatchComplete); };
            table[125849175] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestAlliancePowerRanking(messageId , RequestAlliancePowerRanking.ReadFromStream(stream), dispatchComplete); };
            table[30364008] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnAlliancePowerRanking(messageId , AlliancePowerRanking.ReadFromStream(stream), dispatchComplete); };
            table[-353219348] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestPlayerPowerBreakdown(messageId , RequestPlayerPowerBreakdown.ReadFromStream(stream), dispatchComplete); };
            table[-582851582] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestAlliancePowerBreakdown(messageId , RequestAlliancePowerBreakdown.ReadFromStream(stream), dispatchComplete); };
            table[486187049] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestPlayerPowerBreakdownResult(messageId , RequestPlayerPowerBreakdownResult.ReadFromStream(stream), dispatchComplete); };
            table[1315344063] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestAlliancePowerBreakdownResult(messageId , RequestAlliancePowerBreakdownResult.ReadFromStream(stream), dispatchComplete); };
            table[1735344662] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestAllianceMemberRanking(messageId , RequestAllianceMemberRanking.ReadFromStream(stream), dispatchComplete); };
            table[-1224695515] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnAllianceMemberRanking(messageId , AllianceMemberRanking.ReadFromStream(stream), dispatchComplete); };
            table[-614608151] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRegisterGCMID(messageId , RegisterGCMID.ReadFromStream(stream), dispatchComplete); };
            // Every lambda refers to receiver through the enclosing method's parameter, which is
            // never reassigned. All handlers in one table therefore call into the same object.
            table[-2032713006] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRegisterAPNSID(messageId , RegisterAPNSID.ReadFromStream(stream), dispatchComplete); };
            table[-413718293] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnDonateToPlayer(messageId , DonateToPlayer.ReadFromStream(stream), dispatchComplete); };
            table[-1409925662] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnChangeResourceRequests(messageId , ChangeResourceRequests.ReadFromStream(stream), dispatchComplete); };
            table[489117268] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateDailyRewards(messageId , UpdateDailyRewards.ReadFromStream(stream), dispatchComplete); };
            table[-212702996] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnClaimDailyReward(messageId , ClaimDailyReward.ReadFromStream(stream), dispatchComplete); };
            table[1371143313] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpgradeAccount(messageId , UpgradeAccount.ReadFromStream(stream), dispatchComplete); };
            table[-1880668189] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpgradeAccountStatus(messageId , UpgradeAccountStatus.ReadFromStream(stream), dispatchComplete); };
            table[817134825] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRemoveAccount(messageId , RemoveAccount.ReadFromStream(stream), dispatchComplete); };
            table[405153339] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRemoveAccountStatus(messageId , RemoveAccountStatus.ReadFromStream(stream), dispatchComplete); };
            table[2074276374] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnResendVerification(messageId , ResendVerification.ReadFromStream(stream), dispatchComplete); };
            // Stream is the abstract System.IO type, so any concrete stream, such as a
            // MemoryStream over a received buffer, can be passed. The handler itself relies only
            // on what ReadFromStream does with it.
            table[2116109736] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnResendVerificationStatus(messageId , ResendVerificationStatus.ReadFromStream(stream), dispatchComplete); };
            table[2084456437] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnAccountVerified(messageId , AccountVerified.ReadFromStream(stream), dispatchComplete); };
            table[2138676393] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestEventList(messageId , RequestEventList.ReadFromStream(stream), dispatchComplete); };
            table[-1870025328] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateEventParticipation(messageId , UpdateEventParticipation.ReadFromStream(stream), dispatchComplete); };
            table[-1542538945] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateEventMilestone(messageId , UpdateEventMilestone.ReadFromStream(stream), dispatchComplete); };
            table[-1175265438] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdateEvents(messageId , UpdateEvents.ReadFromStream(stream), dispatchComplete); };
            table[-1529664871] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnCalculateStartingStats(messageId , CalculateStartingStats.ReadFromStream(stream), dispatchComplete); };
            table[-394200582] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnCalculateStartingStatsResponse(messageId , CalculateStartingStatsResponse.ReadFromStream(stream), dispatchComplete); };
            table[-1155561897] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestEventDetails(messageId , RequestEventDetails.ReadFromStream(stream), dispatchComplete); };
            table[-1664669080] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnEventDetails(messageId , EventDetails.ReadFromStream(stream), dispatchComplete); };
            // Line order does not affect behaviour, but it mirrors CreateTypemapTable entry for
            // entry, which makes a side-by-side check of the two lists practical when either one
            // is edited.
            table[-1371901873] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnRequestPlayerStats(messageId , RequestPlayerStats.ReadFromStream(stream), dispatchComplete); };
            table[-949918315] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnUpdatePlayerStats(messageId , UpdatePlayerStats.ReadFromStream(stream), dispatchComplete); };
            table[547216198] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnCraftingFuseMaterialsRequest(messageId , CraftingFuseMaterialsRequest.ReadFromStream(stream), dispatchComplete); };
            table[-163233174] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnCraftingFuseMaterialsResponse(messageId , CraftingFuseMaterialsResponse.ReadFromStream(stream), dispatchComplete); };
            table[1393829704] = (int messageId, Stream stream, DispatchComplete dispatchComplete) => { receiver.OnChangeLanguage(messageId , ChangeLanguage.ReadFromStream(stream), dispatchComplete); };
            // The populated table goes to the caller and this method keeps no copy. Changes the
            // caller later makes to the dictionary affect only that instance, never the tables
            // returned by future calls.
            return table;
        }
        #endregion

        #region Typemap
        /// <summary>
        /// Returns a new dictionary from message-type ID to the System.Type of the message class
        /// registered under that ID. It lists the same 272 IDs as CreateDispatchTable, in the same
        /// order. The Type stored under each ID is the class whose ReadFromStream the dispatch
        /// handler for that ID calls. It needs no receiver and reads no static state, so it can be
        /// built at any time. A Type is also the form in which protobuf-net's TypeModel accepts a
        /// target class.
        /// </summary>
        public static Dictionary<int, System.Type> CreateTypemapTable()
        {
            // A new instance per call, as with the dispatch table. Its contents never depend on
            // arguments, so one built table can be kept and read from many threads as long as
            // nothing writes to it.
            var table = new Dictionary<int, System.Type>();
            // Traced through: looking up -663951168 here gives typeof(SyncClocks), while the same
            // key in the dispatch table gives the handler that calls SyncClocks.ReadFromStream, so
            // both views of this ID name the same class.
            table[-663951168] = typeof(SyncClocks);
            table[-1214073756] = typeof(SimpleStatus);
            // typeof yields the Type without creating an instance or calling any member of the
            // class. Building this table therefore parses nothing and runs no message code.
            table[2057709479] = typeof(AuthRequest);
            table[-582581719] = typeof(AuthResponse);
            table[1039822837] = typeof(QueuePositionRequest);
            table[2061504301] = typeof(InQueueResponse);
            table[-2067220594] = typeof(InitialChatLoginResponse);
            // Indexer assignment overwrites on a repeated key here too, so a duplicated ID would
            // keep only the later Type. Keys must stay distinct and must match the dispatch
            // table's keys exactly.
            table[1716341026] = typeof(InitialDataRequestResponse);
            table[581647835] = typeof(RequestDetailedTileInfo);
            table[1544070229] = typeof(UpdateDetailedTileInfo);
            table[-1111383294] = typeof(RequestTileSquadDataForOwnedTiles);
            table[-1156269828] = typeof(UpdateTileSquadDataForOwnedTiles);
            table[438737115] = typeof(RegionRequest);
            table[768882549] = typeof(RegionResponse);
            table[2141569123] = typeof(TileListRequest);
            table[2017067245] = typeof(TileListResponse);
            table[758381808] = typeof(MapChunksDirty);
            // The table supports only ID-to-Type lookup. Finding the ID for a given Type means
            // scanning the entries or building an inverted dictionary from this one, and inverting
            // works only while no Type appears under two IDs.
            table[-24502790] = typeof(MapOverviewRequest);
            table[-706652618] = typeof(MapOverviewResponse);
            table[-685044961] = typeof(RequestInitialData);
            table[196889093] = typeof(UpdateGameDefinitions);
            table[-1804832036] = typeof(UpdateInterstitialState);
            table[2102344322] = typeof(RecordInterstitialView);
            table[771742910] = typeof(SkillTypeDefinition);
            table[-469255543] = typeof(UpdateEquippedState);
            table[-895191596] = typeof(ModifyEquipment);
            table[665312492] = typeof(UpdateEquipmentState);
            // If an ID here named a different class from the one its dispatch entry parses, the
            // two tables would disagree about what that ID means. Nothing checks this, so both
            // lines must be edited together.
            table[-1472149912] = typeof(EntityClassDefinition);
            table[953086206] = typeof(EntityPreExistingDefinition);
            table[-494492305] = typeof(TerrainLevel);
            table[2142327705] = typeof(UpdateStoreBundles);
            table[-1887006996] = typeof(RequestOtherPlayerData);
            table[2030169372] = typeof(RequestOtherPlayerDataMultiple);
            table[-661625289] = typeof(RequestEmergencyEntrench);
            table[1230396526] = typeof(RequestScheduledDailyEntrenchment);
            table[-551326845] = typeof(RequestScheduledHolidayShield);
            table[-876932228] = typeof(RequestCancelEntrenchment);
            // An ID present in the dispatch table but missing here could still be dispatched, but
            // would have no Type. For such an ID, TryGetValue returns false and the indexer throws
            // KeyNotFoundException.
            table[-836609384] = typeof(RequestCancelHolidayShield);
            table[-773454170] = typeof(RequestRemoveDailyEntrenchmentTime);
            table[214454206] = typeof(RequestResourcePurchase);
            table[-1438222754] = typeof(RequestActivateBallistaInterception);
            table[-874646501] = typeof(UpdatePlayerResources);
            table[-752399409] = typeof(CraftingState);
            table[-1658365916] = typeof(StartCrafting);
            table[-1222719876] = typeof(CancelCrafting);
            table[-1891489633] = typeof(CraftingResult);
            table[748254436] = typeof(SpeedupCrafting);
            // Each typeof for a given class returns the same Type object, so comparing a stored
            // value with typeof(SomeClass) using == or Equals gives the expected match.
            table[-31107084] = typeof(UpdatePlayerData);
            table[1346643581] = typeof(UpdateVipState);
            table[-2021900873] = typeof(RequestMapData);
            table[-2094668412] = typeof(RequestSelectAvatar);
            table[139249149] = typeof(UpdateMapData);
            table[705969328] = typeof(RequestBuildBase);
            table[-2076725899] = typeof(RequestDemolishBase);
            table[-855173482] = typeof(RequestCancelBuildBase);
            table[118669775] = typeof(RequestCancelDemolishBase);
            table[978679382] = typeof(UpdateArkDeployment);
            table[1440253587] = typeof(RequestBases);
            table[-343979266] = typeof(RequestRenameBase);
            table[518707383] = typeof(DeleteBases);
            table[1350259196] = typeof(UpdateBaseStates);
            table[1200191044] = typeof(RequestDeployArk);
            table[-1482804874] = typeof(RequestCancelArkDeployment);
            table[479945490] = typeof(RequestArkQuickReturn);
            table[-2138979296] = typeof(AuctionResult);
            table[1729904429] = typeof(RequestAuctionAdd);
            // The neighbouring keys 1729904429 and 1729905545 stay separate here, just as in the
            // dispatch table; exact int equality is the only matching rule.
            table[1729905545] = typeof(RequestAuctionBid);
            table[315324668] = typeof(RequestAuctionBuyout);
            table[758257272] = typeof(RequestAuctionRemove);
            table[786531228] = typeof(RequestAuctionSearch);
            table[-174992867] = typeof(RequestFTUETransitionTo);
            table[-413906396] = typeof(FTUEStepIncremented);
            table[855786297] = typeof(FavouriteCard);
            table[-909314683] = typeof(DiscardCards);
            table[-1301871756] = typeof(Synthesis);
            table[1172197553] = typeof(SynthesisResult);
            table[-892323787] = typeof(SpendStatPoints);
            // Worked example of the reverse direction: code holding typeof(ResetStatPoints) cannot
            // index this dictionary with it, but a scan for the entry whose value equals that Type
            // finds key -794567962.
            table[-794567962] = typeof(ResetStatPoints);
            table[-1878698754] = typeof(ActivateSkill);
            table[172211385] = typeof(ProduceMonsters);
            table[487915345] = typeof(SpeedupMonsterProduction);
            table[-527042375] = typeof(CancelMonsterProduction);
            table[86899629] = typeof(RequestInventory);
            table[-1477584418] = typeof(UpdateInventoryState);
            table[161826948] = typeof(HireCommander);
            table[1672452369] = typeof(ReleaseCommander);
            table[1398314206] = typeof(QuickReleaseCommander);
            table[146798109] = typeof(StringTable);
            table[-1158267443] = typeof(StringsRequest);
            table[-975947890] = typeof(AssetList);
            table[1740527393] = typeof(AssetListRequest);
            table[-730261025] = typeof(ConfigureSquads);
            table[-200736069] = typeof(RequestSwapSquads);
            table[-1145610701] = typeof(UpdateSquadStates);
            table[385338112] = typeof(BattleMonsterNestSquad);
            table[-1937852063] = typeof(AttackMoveSquad);
            table[1829148918] = typeof(ReinforceMoveSquad);
            // The Type values record nothing about who sends a message or in which direction. This
            // table is a flat ID-to-class map, and every entry is treated alike.
            table[-745726717] = typeof(SquadQuickReturn);
            table[128782986] = typeof(SquadCancelAction);
            table[-2095251768] = typeof(RequestSquads);
            table[1688487449] = typeof(InitiateReleaseLand);
            table[1275485449] = typeof(RequestCancelReleaseLand);
            table[466192644] = typeof(InitiateTeleport);
            table[-372746220] = typeof(RequestCancelTeleport);
            table[-1570528050] = typeof(ValidateTeleportRequest);
            table[-2140322069] = typeof(PreValidateTeleportRequest);
            table[-1388795422] = typeof(ValidateTeleportResponse);
            table[1619550653] = typeof(RequestBattleLog);
            table[1516019532] = typeof(BattleLog);
            table[1661182770] = typeof(NotifyPlayerReportsChecked);
            table[-1145974417] = typeof(RequestPlayerReports);
            table[-786755452] = typeof(RequestMapTileReports);
            table[-412486571] = typeof(MapTileReports);
            table[1478121407] = typeof(RequestBaseReports);
            table[-2032670951] = typeof(RequestAllianceReports);
            table[979729768] = typeof(AllianceReports);
            table[569064963] = typeof(RequestArenaContestReports);
            table[-1927867182] = typeof(ArenaContestReports);
            table[653298997] = typeof(UpdatePlayerReports);
            table[1107692547] = typeof(RequestAllianceSubscription);
            table[-1044612382] = typeof(NotifyAllianceHelpRequestsChecked);
            table[-1780306845] = typeof(NotifyAllianceRequestsChecked);
            table[-886840568] = typeof(RequestAddBookmark);
            table[-965335511] = typeof(RequestRemoveBookmark);
            table[-803647933] = typeof(SetBookmarkName);
            table[-150281138] = typeof(RequestBookmarks);
            table[1559629458] = typeof(UpdateBookmarkState);
            // typeof needs no particular members on the class. A class listed only here compiles
            // even without a static ReadFromStream, so having an entry in this table does not by
            // itself make the class dispatchable.
            table[-792705560] = typeof(SnapshotBattleLog);
            table[-787420123] = typeof(SnapshotBattleLogResult);
            table[-772632927] = typeof(RequestBattleLogSnapshot);
            table[-1613887970] = typeof(RequestBattleLogSnapshotResult);
            table[-767715564] = typeof(SnapshotCard);
            table[-249582511] = typeof(SnapshotCardResult);
            table[1422087427] = typeof(RequestCardSnapshot);
            table[412416768] = typeof(RequestCardSnapshotResult);
            table[1985877174] = typeof(SnapshotSquad);
            table[-505419661] = typeof(SnapshotSquadResult);
            table[42099183] = typeof(RequestSquadSnapshot);
            table[-904288532] = typeof(RequestSquadSnapshotResult);
            table[1392529912] = typeof(SnapshotRegion);
            table[-1132745675] = typeof(SnapshotRegionResult);
            table[1019811111] = typeof(RequestRegionSnapshot);
            table[1168838692] = typeof(RequestRegionSnapshotResult);
            table[-678152804] = typeof(CreateAllianceRequest);
            table[670920560] = typeof(CreateAllianceResult);
            table[980819512] = typeof(AllianceRequest);
            table[724435796] = typeof(AllianceResult);
            table[-16411369] = typeof(PlayerAllianceRequest);
            table[-277564267] = typeof(PlayerAllianceResult);
            table[2014107432] = typeof(TopAlliancesRequest);
            table[342125668] = typeof(TopAlliancesResult);
            table[549400524] = typeof(FindAlliancesRequest);
            table[-1921880256] = typeof(FindAlliancesResult);
            table[-888405010] = typeof(LeaveAlliance);
            table[-1857832075] = typeof(RemoveAllianceMember);
            table[1039200144] = typeof(RequestJoinAlliance);
            table[-85628965] = typeof(InviteToAlliance);
            // Building this table allocates only the dictionary and its entries, because the Type
            // objects already exist. Repeated calls cost little more than filling 272 slots.
            table[2130718056] = typeof(AcceptRequestJoinAlliance);
            table[1184545027] = typeof(AcceptInviteToAlliance);
            table[181375450] = typeof(SetAllianceJoinPrerequisites);
            table[540795509] = typeof(SetAllianceDisplayOptions);
            table[359129681] = typeof(AllianceEmblem);
            table[1808099305] = typeof(ChangeAllianceRecruitStatus);
            table[507489891] = typeof(ChangeAllianceMemberLevel);
            table[-272914819] = typeof(ReleaseVassal);
            table[-637737080] = typeof(AcceptRequestMergeAlliance);
            table[923460036] = typeof(RemoveMergeAllianceRequest);
            table[-1954047896] = typeof(RequestAllianceHelpRequest);
            table[-1397375529] = typeof(RequestAllianceHelpContribution);
            table[-1177541498] = typeof(EntityOversight);
            table[-647333761] = typeof(RequestEntityState);
            table[-225350203] = typeof(UpdateEntityState);
            table[-1946482038] = typeof(RequestEntityUpgrade);
            table[1983024176] = typeof(RequestEntityCancelUpgrade);
            table[571246992] = typeof(RequestEntitySpeedup);
            table[956698468] = typeof(RequestVipTimeExtension);
            table[-111497432] = typeof(RequestVipXpIncrease);
            table[1371566132] = typeof(RequestVipRewardsCollect);
            table[-623474598] = typeof(RequestEntityRemoval);
            table[105025079] = typeof(RequestEntityOversight);
            table[1164333045] = typeof(RequestResetHeroResearch);
            table[1966958527] = typeof(RequestGameDefinitions);
            table[671725213] = typeof(NotifyGameDefinitionsReloaded);
            table[1702045548] = typeof(ClaimGift);
            table[768023128] = typeof(UpdateGiftState);
            table[1594636258] = typeof(RemoveExpiredGifts);
            table[-1088639464] = typeof(RequestConsumeResources);
            table[-1606094042] = typeof(ConsumeResourcesResult);
            table[-472707083] = typeof(RequestStoreBundlePurchase);
            table[-2085455871] = typeof(StoreBundlePurchaseResult);
            table[1473077406] = typeof(RequestQuestState);
            table[147893717] = typeof(RequestClaimQuest);
            table[-1561351528] = typeof(UpdateQuestState);
            table[-1799709023] = typeof(UpdateDailyQuests);
            table[-348526767] = typeof(DonateToMonument);
            table[-1516193067] = typeof(ConvertToMana);
            table[1257084711] = typeof(CollectCrystals);
            // As with the dispatch table, lookups do not depend on the order of these lines, and
            // the enumeration order of the returned dictionary should not be treated as
            // meaningful.
            table[-922698841] = typeof(AllianceMonumentUpdate);
            table[-1492253670] = typeof(RequestMonumentDonationRecords);
            table[1918147814] = typeof(MonumentDonationRecordsResult);
            table[-917557750] = typeof(InitiateUpgradeMonument);
            table[242566407] = typeof(RequestCardBundlePreview);
            table[351699862] = typeof(CardBundlePreview);
            table[2144866009] = typeof(RequestSquadMovements);
            table[-1775832406] = typeof(SquadMovements);
            table[1576279457] = typeof(RequestEnemySquadDetails);
            table[1685412912] = typeof(EnemySquadDetails);
            table[-1755346319] = typeof(RequestCaptureHero);
            table[-579048292] = typeof(RequestSacrificeHero);
            table[381957039] = typeof(RequestShameHero);
            table[-1704942926] = typeof(RequestReleaseHero);
            table[-343796697] = typeof(RequestRenameHero);
            table[2065166348] = typeof(RequestResurrectHero);
            table[-732236407] = typeof(RequestChangeBio);
            table[2030546969] = typeof(RequestBio);
            table[-1663573122] = typeof(UpdatePlayerBio);
            table[80979463] = typeof(Toast);
            table[-153659374] = typeof(ToastLogRequest);
            table[-72522679] = typeof(ToastLogRequestFiltered);
            table[687217976] = typeof(ToastRecord);
            table[-281991622] = typeof(ToastLogResult);
            table[696540350] = typeof(NotificationDefinition);
            table[-1847147735] = typeof(NotificationCategory);
            table[-133284854] = typeof(NotificationSettingRequest);
            table[-14936379] = typeof(NotificationSetting);
            table[1242686274] = typeof(NotificationSettingResult);
            table[-1977247933] = typeof(SetNotificationSetting);
            table[1548011477] = typeof(RequestOpenArenaCampaigns);
            table[-2123211157] = typeof(RequestArenaCampaigns);
            table[1441814905] = typeof(ArenaCampaignsResult);
            table[1859416023] = typeof(RequestArenaContests);
            table[1035959715] = typeof(ArenaContestsResult);
            table[89225957] = typeof(EnterArenaContest);
            table[-1101564577] = typeof(EnterArenaCampaign);
            table[194974865] = typeof(ClaimArenaContestLoot);
            table[-2052015087] = typeof(ArenaBattleFinished);
            table[-754357823] = typeof(RequestPlayerPowerRanking);
            // Traced for -1666188014: this table returns typeof(PlayerPowerRanking), and the
            // dispatch entry with the same key calls PlayerPowerRanking.ReadFromStream before
            // OnPlayerPowerRanking.
            table[-1666188014] = typeof(PlayerPowerRanking);
            table[125849175] = typeof(RequestAlliancePowerRanking);
            table[30364008] = typeof(AlliancePowerRanking);
            table[-353219348] = typeof(RequestPlayerPowerBreakdown);
            table[-582851582] = typeof(RequestAlliancePowerBreakdown);
            table[486187049] = typeof(RequestPlayerPowerBreakdownResult);
            table[1315344063] = typeof(RequestAlliancePowerBreakdownResult);
            table[1735344662] = typeof(RequestAllianceMemberRanking);
            table[-1224695515] = typeof(AllianceMemberRanking);
            table[-614608151] = typeof(RegisterGCMID);
            table[-2032713006] = typeof(RegisterAPNSID);
            table[-413718293] = typeof(DonateToPlayer);
            table[-1409925662] = typeof(ChangeResourceRequests);
            table[489117268] = typeof(UpdateDailyRewards);
            table[-212702996] = typeof(ClaimDailyReward);
            table[1371143313] = typeof(UpgradeAccount);
            table[-1880668189] = typeof(UpgradeAccountStatus);
            table[817134825] = typeof(RemoveAccount);
            table[405153339] = typeof(RemoveAccountStatus);
            table[2074276374] = typeof(ResendVerification);
            // Having an entry here says nothing about what a receiver does with the message. The
            // table records only the class registered under each ID.
            table[2116109736] = typeof(ResendVerificationStatus);
            table[2084456437] = typeof(AccountVerified);
            table[2138676393] = typeof(RequestEventList);
            table[-1870025328] = typeof(UpdateEventParticipation);
            table[-1542538945] = typeof(UpdateEventMilestone);
            table[-1175265438] = typeof(UpdateEvents);
            table[-1529664871] = typeof(CalculateStartingStats);
            table[-394200582] = typeof(CalculateStartingStatsResponse);
            table[-1155561897] = typeof(RequestEventDetails);
            table[-1664669080] = typeof(EventDetails);
            table[-1371901873] = typeof(RequestPlayerStats);
            table[-949918315] = typeof(UpdatePlayerStats);
            table[547216198] = typeof(CraftingFuseMaterialsRequest);
            table[-163233174] = typeof(CraftingFuseMaterialsResponse);
            table[1393829704] = typeof(ChangeLanguage);
            // Handed to the caller with no copy kept, so the caller may change it without
            // affecting later calls or any dispatch table.
            return table;
        }
        #endregion

        /// <summary>
        /// A fixed 32-character hexadecimal string held in a plain static field; neither factory
        /// method reads it. Because the field is neither const nor readonly, an assignment from any
        /// code replaces the value for every reader in the process.
        /// </summary>
        public static string ProtoHash = "c229c4876fab58c5c8b7aff423c468be";
    }
}
