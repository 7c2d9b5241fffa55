/*
 * Keeps the client's cache of player records keyed by player id, with `me` pointing at the local
 * player's entry, and relays server updates about them to UI subscribers. Awake hooks server
 * callbacks for player data, bios, VIP, crafting, resources and stats; each refreshes the cache
 * and then walks a static handler list, copied to an array first. Request methods send messages
 * through GameServer4X. A player asked for here arrives later through LoadPlayerState, which
 * clears its pending entry. A one-second coroutine ticks the local player's resources. The viewed
 * inventory count is saved through PropertyStore and drives the unseen-items badge.
 */
using Lorsalio;
using Lorsalio.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Lorsalio.Server;
using System;
using Lorsalio.Utils;
using Lorsalio.Websocket;

namespace MileRa
{
    public class PlayerState : ServerStateBase<PlayerState>
    {
        /// <summary>
        /// Property key under which viewedInventoryItems is saved and loaded.
        /// </summary>
        private const string viewableInventoryItemsKey = "inventory_count";
        /// <summary>
        /// Null until a player data update identifies the local player; ResetState sets it back to
        /// null.
        /// </summary>
        public static Player me = null;
        /// <summary>
        /// The code treats a null from this dictionary's indexer as "not cached yet"
        /// (ShowPlayerProfile, LoadPlayerState) instead of calling ContainsKey.
        /// </summary>
        public static DictionaryWithDefault<string, Player> Players = new DictionaryWithDefault<string, Player>();
        /// <summary>
        /// Ids already sent to the server; RequestPlayerDefinition returns early for these. An id
        /// leaves when LoadPlayerState receives that player, or when a request that wanted to show
        /// a page fails.
        /// </summary>
        List<string> pendingPlayerRequests = new List<string>();
        /// <summary>
        /// Invoked by LoadPlayerState with the raw update, after the cache and `me` have been
        /// refreshed.
        /// </summary>
        public static FastAction<UpdatePlayerData> _onUpdatePlayerData = null;
        /// <summary>
        /// Backing lists for the custom events below. Dispatch always copies a list to an array
        /// first, so a handler may subscribe or unsubscribe while it runs.
        /// </summary>
        private static readonly List<Action<string>> onUpdateStatsHandlers = new List<Action<string>>();
        private static readonly List<Action> onUpdatePlayerStateHandlers = new List<Action>();
        private static readonly List<Action> onUpdatePlayerResourcesHandlers = new List<Action>();
        private static readonly List<Action<UpdatePlayerResources>> onUpdatePlayerResourcesWithDataHandlers = new List<Action<UpdatePlayerResources>>();
        private static readonly List<Action<VipState, bool>> onVipStateUpdatedHandlers = new List<Action<VipState, bool>>();
        private static readonly List<Action<CraftingState>> onCraftingStateUpdatedHandlers = new List<Action<CraftingState>>();

        /// <summary>
        /// Raised after a non-empty player data load, when an avatar request starts, and when it
        /// fails.
        /// </summary>
        public static event Action _onUpdatePlayerState
        {
            add
            {
                onUpdatePlayerStateHandlers.Add(value);
            }
            remove
            {
                onUpdatePlayerStateHandlers.Remove(value);
            }
        }

        /// <summary>
        /// Raised after the local player's resources are applied, before the with-data handlers.
        /// </summary>
        public static event Action _onUpdatePlayerResources
        {
            add
            {
                onUpdatePlayerResourcesHandlers.Add(value);
            }
            remove
            {
                onUpdatePlayerResourcesHandlers.Remove(value);
            }
        }

        public static event Action<UpdatePlayerResources> _onUpdatePlayerResourcesWithData
        {
            add
            {
                onUpdatePlayerResourcesWithDataHandlers.Add(value);
            }
            remove
            {
                onUpdatePlayerResourcesWithDataHandlers.Remove(value);
            }
        }

        /// <summary>
        /// Receives the id whose stats changed; fires only for players already in Players.
        /// </summary>
        public static event Action<string> _onUpdateStats
        {
            add
            {
                onUpdateStatsHandlers.Add(value);
            }
            remove
            {
                onUpdateStatsHandlers.Remove(value);
            }
        }

        /// <summary>
        /// The second argument is the server's isNewLevel flag from the update.
        /// </summary>
        public static event Action<VipState, bool> _onVipStateUpdated
        {
            add
            {
                onVipStateUpdatedHandlers.Add(value);
            }
            remove
            {
                onVipStateUpdatedHandlers.Remove(value);
            }
        }

        /// <summary>
        /// Receives the local player's crafting state after the update is applied.
        /// </summary>
        public static event Action<CraftingState> _onCraftingStateUpdated
        {
            add
            {
                onCraftingStateUpdatedHandlers.Add(value);
            }
            remove
            {
                onCraftingStateUpdatedHandlers.Remove(value);
            }
        }

        /// <summary>
        /// False while no local player is loaded, and while the avatar is still Unknown or Default.
        /// </summary>
        public static bool HasPlayerSelectedAvatar
        {
            get
            {
                return me != null && me.HeroInfo.HeroAvatar != HeroAvatars.Unknown && me.HeroInfo.HeroAvatar != HeroAvatars.Default;
            }
        }

        /// <summary>
        /// A cached player gets the profile page at once, and finishedCallback runs synchronously.
        /// Otherwise the page and callback wait for the server's ack. showImmediately chooses
        /// ShowPage over EnqueuePage in both paths.
        /// </summary>
        public void ShowPlayerProfile(string playerId, bool showImmediately = false, Action finishedCallback = null)
        {
            Player player = Players[playerId];
            if (player == null)
            {
                // The ack handler in RequestPlayerDefinition opens the page, so nothing more is
                // done here.
                PlayerState.Instance.RequestPlayerDefinition(playerId, showPageOnReceive: true, finishedCallback, showImmediately);
            }
            else
            {
                //we already have this player, bring up their page
                if (showImmediately)
                {
                    DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_player_profile, new PlayerPageParameters(player.PlayerId)));
                }
                else
                {
                    DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_player_profile, new PlayerPageParameters(player.PlayerId)));
                }
                finishedCallback?.Invoke();
            }
        }

        /// <summary>
        /// The ack only decides whether to open the page; the player record itself is added by
        /// LoadPlayerState. A repeat call for a pending id returns before sending and never invokes
        /// finishedCallback.
        /// </summary>
        public void RequestPlayerDefinition(string playerId, bool showPageOnReceive = false, Action finishedCallback = null, bool showImmediately = false)
        {
            if (pendingPlayerRequests.Contains(playerId)) return;
            pendingPlayerRequests.Add(playerId);
            GameServer4X.Send(new RequestOtherPlayerData { playerId = playerId}, (int messageId, int ack) =>
            {
                if (showPageOnReceive)
                {
                    if (ack == Ack.STATUS_SUCCESS)
                    {
                        if (showImmediately)
                        {
                            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_player_profile, new PlayerPageParameters(playerId)));
                        }
                        else
                        {
                            DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_player_profile, new PlayerPageParameters(playerId)));
                        }
                    }
                    else //error bring up generic dialog
                    {
                        // Removing the id on failure lets a later call retry. This happens only
                        // when showPageOnReceive is set; other failures leave the id pending.
                        pendingPlayerRequests.Remove(playerId);
                        GeneralInfoDialogParameters parameters = new GeneralInfoDialogParameters(Strings.MENU_PLAYER_NOT_FOUND, Strings.MENU_ERROR, Strings.BUTTON_OK, null);
                        DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));
                    }
                }
                // Runs for every ack, success or failure, whether or not a page was requested.
                finishedCallback?.Invoke();
            }, true);
        }
                
        /// <summary>
        /// Sends all ids in one message with no ack handler. Unlike RequestPlayerDefinition, it
        /// does not check the pending list first.
        /// </summary>
        public void RequestMultiplePlayers(List<string> playerIds)
        {
            pendingPlayerRequests.AddRange(playerIds);
            RequestOtherPlayerDataMultiple request = new RequestOtherPlayerDataMultiple();
            request.playerIds.AddRange(playerIds);
            GameServer4X.Send(request, null);
        }

        /// <summary>
        /// Ignored while a request is already in flight or when the avatar is already selected;
        /// `me` must be loaded. Status and NetworkBusy are set before sending and cleared in the
        /// ack on both outcomes, then the ack code goes to callback.
        /// </summary>
        public void RequestSelectAvatar(HeroAvatars avatar, Action<int> callback = null)
        {
            if (Status == GameServer4X.Status.Requesting) return;
            if (me.HeroInfo.HeroAvatar == avatar) return;

            Status = GameServer4X.Status.Requesting;
            me.NetworkBusy.Value = true;
            // Lets subscribers show the busy state before the reply arrives.
            InvokeOnUpdatePlayerState();

            GameServer4X.Send(new RequestSelectAvatar { avatarId = (int)avatar }, (int messageId, int ack) =>
            {
                if (ack == Ack.STATUS_SUCCESS)
                {
                    // The local avatar changes only after the server accepts.
                    me.HeroInfo.HeroAvatar = avatar;
                }
                else
                {
                    // On failure subscribers are told again, so views can fall back to the
                    // unchanged avatar.
                    InvokeOnUpdatePlayerState();
                }
                Status = GameServer4X.Status.Idle;
                me.NetworkBusy.Value = false;
                if (callback != null) callback(ack);
            });
        }

        public void RequestResurrectHero()
        {
            GameServer4X.Send(new RequestResurrectHero(), null);
        }

        /// <summary>
        /// The callback receives the server's ack for the extension request.
        /// </summary>
        public void RequestVipTimeExtension(VipTimeExtension timeExtension, AckHandler callback = null)
        {
            GameServer4X.Send(new RequestVipTimeExtension { extension = timeExtension.ToMessage() }, callback);
        }

        public void RequestVipXpIncrease(VipXpIncrease xpIncrease, AckHandler callback = null)
        {
            GameServer4X.Send(new RequestVipXpIncrease { increase = xpIncrease.ToMessage() }, callback);
        }

        /// <summary>
        /// targetLevel is sent as the highest VIP level whose rewards are collected.
        /// </summary>
        public void RequestVipRewardsCollect(int targetLevel, AckHandler callback = null)
        {
            GameServer4X.Send(new RequestVipRewardsCollect { upToLevel = targetLevel }, callback);
        }

        /// <summary>
        /// Each client ResourceAmount becomes a server ResourceAmount, with Type cast to int.
        /// NetworkBusy is set before sending. An empty sequence still sends a request with no
        /// resources.
        /// </summary>
        public void RequestConsumeResources(IEnumerable<ResourceAmount> resources, AckHandler callback = null)
        {
            RequestConsumeResources request = new RequestConsumeResources();
            me.NetworkBusy.Value = true;
            foreach(ResourceAmount resource in resources)
            {
                request.resources.Add(new Lorsalio.Server.ResourceAmount { type = (int)resource.Type, amount = resource.Amount });
            }
            GameServer4X.Send(request, callback);
        }

        /// <summary>
        /// Returns null for null or empty ids and for ids not in Players, checking ContainsKey
        /// before indexing.
        /// </summary>
        public static Player GetPlayer(string playerId)
        {
            if (string.IsNullOrEmpty(playerId)) return null;
            if (!Players.ContainsKey(playerId)) return null;
            return Players[playerId];
        }

        public void RenameLocalPlayer(string newName)
        {
            GameServer4X.Send(new RequestRenameHero { newName = newName }, null);
        }

        public void ShowPowerBreakdown(string playerId)
        {
            PowerBreakdownDialogParameters parameters = new PowerBreakdownDialogParameters(playerId, null);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_power_breakdown, parameters));
        }

        public void ShamePlayer(string playerId, string newName)
        {
            GameServer4X.Send(new RequestShameHero { playerId = playerId, newName = newName }, null);
        }

        /// <summary>
        /// Merges each received record into Players. Existing Player objects are updated in place
        /// through SetDefinition, so references held elsewhere see the new data. The hero level is
        /// compared before and after to detect a level-up, and Status returns to Idle at the end.
        /// </summary>
        public void LoadPlayerState(UpdatePlayerData playerData)
        {
            // Using int.MaxValue when no local player exists means the load that first sets `me`
            // can never count as a level-up, since no level exceeds int.MaxValue.
            int originalLevel = me == null ? int.MaxValue : me.HeroInfo.HeroLevel;

            foreach (Lorsalio.Server.Player player in playerData.players)
            {
                // Records without an id are skipped entirely.
                if(string.IsNullOrEmpty(player.playerId)) continue;
                // Receiving a player ends its pending request, so it can be requested again later.
                pendingPlayerRequests.Remove(player.playerId);
                if(Players[player.playerId] == null)
                {
                    Players[player.playerId] = new Player(player);
                }
                else
                {
                    Players[player.playerId].SetDefinition(player);
                }

                // Matching the existing `me` id keeps later updates of the local player assigned
                // even when they lack the isMe flag.
                bool isMe = (player.isMe || (me != null && me.PlayerId == player.playerId));
                if (isMe)
                {
                    me = Players[player.playerId];
                    // Map bounds follow the local player's record on every load of it.
                    MapData.MainTileContainer.MapBounds = me.MapBounds;
                }
            }

            //has the player leveled up?
            int newHeroLevel = me == null ? int.MaxValue : me.HeroInfo.HeroLevel;
            // Example: `me` was level 4 and this update makes it 5, so the level-up page opens; 5
            // then 5 shows nothing.
            if (newHeroLevel > originalLevel)
            {
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_hero_level_up));
            }

            // An empty update skips this event but still reaches _onUpdatePlayerData, the tile
            // refresh and the Idle status.
            if (playerData.players.Count > 0)
            {
                InvokeOnUpdatePlayerState();
            }

            if (_onUpdatePlayerData != null)
            {
                _onUpdatePlayerData.Invoke(playerData);
            }

            MapData.MainTileContainer.RefreshPlayerOccupiedTiles();
            Status = GameServer4X.Status.Idle;            
        }

        /// <summary>
        /// Stats for players not in the cache are dropped and no handler fires.
        /// </summary>
        public void OnUpdatePlayerStats(UpdatePlayerStats update)
        {
            if(Players.ContainsKey(update.playerId))
            {
                Players[update.playerId].UpdateStats(update.playerStats);
                Action<string>[] handlers = onUpdateStatsHandlers.ToArray();
                for(int i = 0; i < handlers.Length; ++i)
                {
                    handlers[i](update.playerId);
                }
            }
        }

        /// <summary>
        /// Bios for players not in the cache are dropped.
        /// </summary>
        public void LoadPlayerBio(UpdatePlayerBio update)
        {
            if (Players.TryGetValue(update.playerId, out Player player))
            {
                player.SetBio(update.bio);
            }
        }

        /// <summary>
        /// Returns true when the local player is shielded or entrenched, showing the matching
        /// dialog unless suppressDialog is set. The shield check comes first, so a player who is
        /// both sees only the shield message. `me` must be loaded.
        /// </summary>
        public bool CheckForShieldOrEntrenchment(bool suppressDialog = false)
        {
            if (me.IsShielded())
            {
                if (!suppressDialog)
                {
                    GeneralInfoDialog.ShowDialog(Strings.ERROR_DEPLOYMENT_DURING_SHIELD, Strings.SHIELD_MAIN_BUTTON_TITLE, Strings.BUTTON_OK);
                }
                return true;
            }
            else if (me.IsEntrenched())
            {
                if (!suppressDialog)
                {
                    GeneralInfoDialog.ShowDialog(Strings.ERROR_DEPLOYMENT_DURING_ENTRENCHMENT, Strings.ENTRENCHMENT_TITLE, Strings.BUTTON_OK);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the PropertyStore handlers added in Awake.
        /// </summary>
        protected virtual void OnDestroy()
        {
            DestroyPropertyStore();
        }        

        /// <summary>
        /// Subscribes to server updates and PropertyStore. The null check means this path starts
        /// the tick coroutine at most once per instance.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            GameServer4X._onPlayerDataUpdated += LoadPlayerState;
            GameServer4X._onPlayerBioUpdated += LoadPlayerBio;
            GameServer4X._onUpdateVipState += OnUpdateVipState;
            GameServer4X._onCraftingState += OnCraftingState;
            GameServer4X._onPlayerResourcesUpdated += OnUpdatePlayerResource;
            GameServer4X._onUpdatePlayerStats += OnUpdatePlayerStats;
            SetupPropertyStore();
            if (tickResources == null)
            {
                tickResources = StartCoroutine(TickResources());
            }
        }
        
        /// <summary>
        /// Handle of the running TickResources coroutine; set in Awake.
        /// </summary>
        Coroutine tickResources;

        /// <summary>
        /// One WaitForSeconds is reused by every tick, so no new object is made each second.
        /// </summary>
        WaitForSeconds tickSeconds = new WaitForSeconds(1.0f);

        /// <summary>
        /// True as soon as any entry would push a hard-capped resource past its maximum. Pack and
        /// LootPack entries are checked by their unboxed contents instead of the pack itself. Each
        /// item is compared on its own against current stock, so two entries of 8 wood at 90 of 100
        /// each give 98 and return false.
        /// </summary>
        public bool ResourcesWillCauseOverflow(IEnumerable<ResourceAmount> resourceAmounts)
        {
            foreach (ResourceAmount resAmount in resourceAmounts)
            {
                ResourceDefinition def = GameDefinitions.Resources[resAmount.Type];
                if (def.Class == ResourceClasses.Pack || def.Class == ResourceClasses.LootPack)
                {
                    //this is a pack, we need to unpack like a chest, and sum the overflows
                    ResourceAmount[] contents = ResourceEffectDefinition.Unbox(resAmount.Type, resAmount.Amount);
                    // A pack that unboxes to null or nothing adds no overflow.
                    if (contents != null && contents.Length > 0)
                    {
                        foreach (ResourceAmount content in contents)
                        {
                            if (ResourceWillCauseOverflow(content))
                            {
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    if (ResourceWillCauseOverflow(resAmount))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the earliest end time among the local player's active buffs of the requested
        /// types, or DateTime.MinValue. A virtual buff, unless exactlyThisBuffOnly is set, stands
        /// for its child buffs. A type with no BuffLimitations entry always yields MinValue.
        /// </summary>
        public DateTime GetBuffEndTime(Resources resourceType, bool exactlyThisBuffOnly = false)
        {
            DateTime shortestDuration = DateTime.MinValue;
            if (me != null && me.ActiveBuffs.Count > 0)
            {
                // The set is static and shared, so it is cleared before each use.
                buffTypesToCheckFor.Clear();
                if (GameDefinitions.BuffLimitations.ContainsKey(resourceType))
                {
                    if (!exactlyThisBuffOnly && GameDefinitions.BuffLimitations[resourceType].IsVirtual)
                    {
                        for (int i = 0; i < GameDefinitions.BuffLimitations[resourceType].ChildBuffs.Length; ++i)
                        {
                            buffTypesToCheckFor.Add(GameDefinitions.BuffLimitations[resourceType].ChildBuffs[i]);
                        }
                    }
                    else
                    {
                        buffTypesToCheckFor.Add(resourceType);
                    }
                }

                if (buffTypesToCheckFor.Count > 0)
                {
                    int buffsFound = 0;
                    for (int i = 0; i < me.ActiveBuffs.Count; ++i)
                    {
                        if (buffTypesToCheckFor.Contains((Resources)me.ActiveBuffs[i].type))
                        {
                            DateTime endTime = me.ActiveBuffs[i].endTime.FromUnixTime();
                            // MinValue works as "nothing found yet", so the first matching buff is
                            // always taken.
                            if (endTime < shortestDuration || shortestDuration == DateTime.MinValue)
                            {
                                shortestDuration = endTime;
                            }
                            buffsFound++;
                        }
                    }

                    // Example: a virtual buff with children A and B, only A active: buffsFound is
                    // 1, less than 2, so the result becomes MinValue.
                    if (buffsFound < buffTypesToCheckFor.Count)
                    {
                        shortestDuration = DateTime.MinValue;
                    }
                }
            }
            return shortestDuration;
        }

        private static HashSet<Resources> buffTypesToCheckFor = new HashSet<Resources>();

        /// <summary>
        /// A BlockedBy type is returned when its own buff, checked with exactlyThisBuffOnly, ends
        /// after ServerTime.CurrentTime. Inactive types get MinValue from GetBuffEndTime, which is
        /// never later than now, so they are left out.
        /// </summary>
        public List<Resources> GetBlockingBuffs(Resources buffType)
        {
            List<Resources> blockingBuffs = new List<Resources>();
            BuffLimitationDefinition buffLimitDef = GameDefinitions.BuffLimitations[buffType];
            if(buffLimitDef != null)
            {
                DateTime now = ServerTime.CurrentTime;
                for(int i = 0; i < buffLimitDef.BlockedBy.Length; ++i)
                {
                    DateTime endTime = GetBuffEndTime(buffLimitDef.BlockedBy[i], true);
                    if(endTime > now)
                    {
                        blockingBuffs.Add(buffLimitDef.BlockedBy[i]);
                    }
                }
            }
            return blockingBuffs;
        }

        /// <summary>
        /// Adds up Delta for every buff effect matching settingType across all the local player's
        /// active buffs. Example: two active buffs each giving +10 to the same setting return 20.
        /// `me` must be loaded.
        /// </summary>
        public static int GetCurrentBuffBonus(GlobalSettings settingType)
        {
            int buffBonus = 0;
            if (me.ActiveBuffs.Count > 0)
            {
                for (int i = 0; i < me.ActiveBuffs.Count; ++i)
                {
                    ActiveBuff activeBuff = me.ActiveBuffs[i];
                    foreach (EffectDefinition effectDef in GameDefinitions.Resources[(Resources)activeBuff.type].Buffs)
                    {
                        if (effectDef.SettingType == settingType)
                        {
                            buffBonus += effectDef.Delta;
                        }
                    }
                }
            }
            return buffBonus;
        }

        /// <summary>
        /// Requires a loaded local player, a non-empty id other than their own, an alliance, and a
        /// TradingPost entity above level 0. The target must also be an alliance member whose entry
        /// has canTrade.
        /// </summary>
        public bool CanDonateTo(string playerId)
        {
            if (me == null) return false;
            if (string.IsNullOrEmpty(playerId)) return false;
            if (me.PlayerId == playerId) return false;

            if(me.Alliance == null)
            {
                return false;
            }

            Entity post = EntityState.Instance.EntitiesByType[Entities.TradingPost];
            if (post == null || post.Level <= 0)
            {
                return false;
            }

            AllianceMemberDefinition def = me.Alliance.GetMember(playerId);
            return def != null && def.canTrade;
        }

        /// <summary>
        /// Only resources with SoftCap false can overflow, and a negative MaxAmount turns the check
        /// off. Example: 95 held plus 10 against a max of 100 gives 105, so true; a max of -1 gives
        /// false.
        /// </summary>
        bool ResourceWillCauseOverflow(ResourceAmount resource)
        {
            ResourceDefinition def = GameDefinitions.Resources[resource.Type];
            if (!def.SoftCap)
            {
                float maxAmount = def.MaxAmount;
                double currentAmount = me.GetResourceCurrentAmountAsDouble(resource.Type);
                if ((currentAmount + resource.Amount) > maxAmount && maxAmount >= 0)
                {
                    //we are going to overflow
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears the cache and the local player; pendingPlayerRequests and viewedInventoryItems
        /// are left as they are.
        /// </summary>
        protected override void ResetState()
        {
            Players.Clear();
            me = null;
        }

        /// <summary>
        /// Ignored until the local player is loaded. First-time activation is decided before
        /// SetVipState overwrites the old state. It needs a non-VIP whose StartDate year is more
        /// than ten years before the server's current year, as DateTime's default year 1 is, who
        /// becomes VIP in this update.
        /// </summary>
        void OnUpdateVipState(UpdateVipState update)
        {
            if (me == null) return;
            if (update == null) return;
            if (update.vipState == null) return;
            bool isFirstTimeActivation = false;
            if(!me.VipState.IsVip)
            {//currently not vip
                if (me.VipState.StartDate.Year < ServerTime.CurrentTime.Year - 10)
                {
                    isFirstTimeActivation = true;
                }
            }
            me.SetVipState(update.vipState);
            if(update.vipState.loginChainProtection == 1)
            {
                // The protection page is queued after the current page instead of replacing it.
                OnVipLoginChainWarning();
            }
            if(isFirstTimeActivation && me.VipState.IsVip)
            {//this is our first time
                OnVipFirstTimeActivation();
            }
            Action<VipState, bool>[] handlers = onVipStateUpdatedHandlers.ToArray();
            for (int i = 0; i < handlers.Length; ++i)
            {
                handlers[i](me.VipState, update.vipState.isNewLevel);
            }
            // Called after all VIP handlers have run.
            me.NetworkUpdateReceived();
        }

        private void OnCraftingState(Lorsalio.Server.CraftingState update)
        {
            if (me == null) return;
            if (update == null) return;

            // Handlers below receive the local player's crafting state after this call, not the
            // raw update.
            me.SetCraftingState(update);
            
            Action<CraftingState>[] handlers = onCraftingStateUpdatedHandlers.ToArray();
            for (int i = 0; i < handlers.Length; ++i)
            {
                handlers[i](me.CraftingState);
            }
        }

        /// <summary>
        /// After the resources are applied, two badges are refreshed. Unseen items are the viewable
        /// count minus viewedInventoryItems, floored at 0. Example: 12 viewable and 9 viewed gives
        /// 3; if items drop to 7 the badge shows 0. Plain handlers run before the with-data
        /// handlers.
        /// </summary>
        void OnUpdatePlayerResource(UpdatePlayerResources update)
        {
            if (me == null) return;
            if (update == null) return;
            me.SetPlayerResources(update);

            NotificationState.SetUnseenNotifications(NotificationState.NotificationTypes.UnopenedPacks, me.GetNumberOfUnopenedChests());
            int currentItemCount = me.GetNumberOfViewableInventoryItems();
            NotificationState.SetUnseenNotifications(NotificationState.NotificationTypes.UnseenInventoryItems, Math.Max(0, currentItemCount - viewedInventoryItems));

            Action[] handlers = onUpdatePlayerResourcesHandlers.ToArray();
            for(int i = 0; i < handlers.Length; ++i)
            {
                handlers[i]();
            }

            Action<UpdatePlayerResources>[] dataHandlers = onUpdatePlayerResourcesWithDataHandlers.ToArray();
            for (int i = 0; i < dataHandlers.Length; ++i)
            {
                dataHandlers[i](update);
            }

        }

        void OnVipLoginChainWarning()
        {
            DialogSystem.Instance.EnqueuePageAfterCurrent(new GuiPageData(GuiPageIdentifier.s_dialog_vip_protection));
        }

        void OnVipFirstTimeActivation()
        {
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_vip_firsttime));
        }

        /// <summary>
        /// Runs for the component's lifetime. Ticks while `me` is null are skipped; otherwise each
        /// one advances resources by one second.
        /// </summary>
        IEnumerator TickResources()
        {
            while (true)
            {
                if (me != null)
                {
                    me.TickResourcesByOneSecond();
                }
                yield return tickSeconds;
            }
        }

        void SetupPropertyStore()
        {
            PropertyStore.AddSaveHandler(Save);
            PropertyStore.AddLoadHandler(Load);
        }

        void DestroyPropertyStore()
        {
            PropertyStore.RemoveSaveHandler(Save);
            PropertyStore.RemoveLoadHandler(Load);
        }

        /// <summary>
        /// Stores the current viewable count as seen, saves the property store at once and clears
        /// the badge. Later resource updates count only items beyond this number. `me` must be
        /// loaded.
        /// </summary>
        public void UpdateInventoryItemsViewed()
        {
            viewedInventoryItems = me.GetNumberOfViewableInventoryItems();
            PropertyStore.Save();
            NotificationState.SetUnseenNotifications(NotificationState.NotificationTypes.UnseenInventoryItems, 0);
        }

        void Save(PropertyList propertyList)
        {
            propertyList.AddProperty(viewableInventoryItemsKey, viewedInventoryItems);
        }

        /// <summary>
        /// If the key is missing, the current count is kept.
        /// </summary>
        void Load(PropertyList propertyList, bool isNewFile)
        {
            if (propertyList.PropertyValid(viewableInventoryItemsKey))
            {
                viewedInventoryItems = propertyList.AsInt(viewableInventoryItemsKey);
            }
        }

        /// <summary>
        /// Viewable inventory count at the last UpdateInventoryItemsViewed; persisted under
        /// viewableInventoryItemsKey.
        /// </summary>
        int viewedInventoryItems;

        private void InvokeOnUpdatePlayerState()
        {
            Action[] handlers = onUpdatePlayerStateHandlers.ToArray();
            for (int i = 0; i < handlers.Length; ++i)
            {
                handlers[i]();
            }
        }
    }
}
