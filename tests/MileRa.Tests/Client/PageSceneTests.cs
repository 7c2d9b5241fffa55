/*
 * Opens every page whose scene holds classes through its own system and checks that it shows and
 * then closes. The parameters come from ParametersFor, which builds them from the signed-in
 * guest's state, and the system is chosen from the page type encoded in the scene name. While a
 * page has its turn, any error, exception or assert that Unity logs is recorded against it; a
 * failed page triggers CloseAll, so the next page starts over the bare menu. Static state links
 * the helpers: servers is set at the start for the alliance request case, and startedResearch is
 * set by Upgrading and cancelled in the finally block. That block also unloads pages, returns to
 * the city map and leaves any alliance the test created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorsalio;
using Lorsalio.UI;
using UnityEngine;
using Xunit;

using Object = UnityEngine.Object;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

namespace MileRa.Tests.Client
{
    /// <summary>
    /// Shares the collection with FrameworkTests, so the two classes never drive the shared player
    /// at the same time.
    /// </summary>
    [Collection("Unity player")]
    public class PageSceneTests
    {
        /// <summary>
        /// Every page whose scene holds a class opens through its system, with parameters of the
        /// type its callers pass built from the signed-in guest's data, shows without an error
        /// logged and closes again. Menus open over a bare menu page, so that each one hides again
        /// when the menu system moves back. The city and the map come first: pages about a
        /// building or a map tile take theirs from them.
        /// </summary>
        [Fact]
        public void EveryPageWithClassesShowsWithItsCallersParametersAndCloses()
        {
            // Kept in a static field because ParametersFor is static, and one case signs a second
            // account in to the same servers.
            servers = StandInClient.SignedIn();
            // The alliance pages are about the player's own alliance; one made here goes again at the end.
            bool ownAlliance = PlayerState.me.Alliance == null;
            if (ownAlliance)
            {
                bool created = false;
                // The wait needs both the success callback and PlayerState showing the alliance,
                // since the alliance pages read PlayerState.me.Alliance.
                AllianceState.Instance.CreateAlliance("Page Turners", PlayerState.me.PlayerId, success => created = success);
                Assert.True(StandInClient.Until(() => created && PlayerState.me.Alliance != null));
            }
            // Starting on BareMenu gives every menu opened later a page to move back to when Close
            // calls MoveToPreviousPage.
            MenuSystem.Instance.MoveToPage(new GuiPageData(BareMenu), false, null, true);
            // These come first because Building, CityTile, ContextMenu and MapTile need the city
            // and the map already loaded.
            var first = new[]
            {
                GuiPageIdentifier.s_menu_city_map, GuiPageIdentifier.s_overlay_city_context_menu, GuiPageIdentifier.s_dialog_city_building_info,
                GuiPageIdentifier.s_dialog_city_building_list, GuiPageIdentifier.s_dialog_city_build_req, GuiPageIdentifier.s_dialog_city_reward,
                GuiPageIdentifier.s_menu_main_map,
            };
            // Every other page comes from the scene names in PageContents, parsed into
            // identifiers. Except drops the pages already listed and the sign-in pages; the
            // sequence is lazy and is read as the loop runs.
            var pages = first.Concat(UnityPlayer.Scenes.PageContents.Keys.Select(Enum.Parse<GuiPageIdentifier>).Except(first).Except(SignInPages));
            var failures = new List<string>();
            // The log handler captures this variable, so each logged error is filed under the page
            // being tested at that moment.
            GuiPageIdentifier page = GuiPageIdentifier.None;
            Application.LogCallback log = (message, stack, type) =>
            {
                // Only errors, exceptions and failed asserts count; warnings and plain logs are
                // ignored.
                if (type == LogType.Error || type == LogType.Exception || type == LogType.Assert)
                    failures.Add(page + ": " + message + "\n" + stack);
            };
            Application.logMessageReceived += log;
            try
            {
                foreach (GuiPageIdentifier each in pages)
                {
                    page = each;
                    // Each check compares against this count, so only failures new to this page
                    // matter.
                    int before = failures.Count;
                    try
                    {
                        Open(page, ParametersFor(page));
                        // Shown, and no longer behind the spinner that blocks the player while it loads
                        // (which shows from the frame after the page began it).
                        bool open = StandInClient.Until(() => failures.Count > before || IsOpen(page));
                        // This frame lets a spinner that the page started come up before the next
                        // wait looks for it to go.
                        PlayerLoop.RunFrame();
                        // A logged error ends either wait early without adding "not shown"; only a
                        // timeout on one of the waits adds it.
                        if (!open || !StandInClient.Until(() => failures.Count > before || !GlobalSpinner.Instance.SpinnerGroup.activeSelf))
                            failures.Add(page + ": not shown");
                        Close(page);
                        if (!StandInClient.Until(() => !IsOpen(page)))
                            failures.Add(page + ": not closed");
                    }
                    catch (Exception e)
                    {
                        // An exception from building parameters or opening is recorded, and the
                        // loop goes on to the next page.
                        failures.Add(page + ": " + e);
                    }
                    // After any failure, everything is reset so the failed page cannot leave the
                    // next one stacked on top of it.
                    if (failures.Count > before)
                        CloseAll();
                }
            }
            finally
            {
                // Removed first, so errors logged during cleanup or in later tests don't reach
                // this list.
                Application.logMessageReceived -= log;
                CloseAll();
                // The other tests find the pages as a new session would.
                GuiPageLoader.Instance.UnloadAllPages();
                // The city map is where the other tests expect the menu system to be.
                MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_city_map), false, null, true);
                StandInClient.Until(() => IsOpen(GuiPageIdentifier.s_menu_city_map));
                // Set only when Upgrading had to start a research itself; the research is
                // cancelled and the wait lasts until the upgrade is gone.
                if (startedResearch != null)
                {
                    GameServer4X.Send(new Lorsalio.Server.RequestEntityCancelUpgrade { entityId = startedResearch });
                    StandInClient.Until(() => EntityState.Instance.EntitiesById[startedResearch].CurrentUpgrade == null);
                    startedResearch = null;
                }
                // Leaves only an alliance this test created, not one the guest already had.
                if (ownAlliance)
                {
                    bool left = false;
                    AllianceState.Instance.LeaveAlliance(PlayerState.me.AllianceId, success => left = success);
                    StandInClient.Until(() => left);
                }
            }
            // Every failure goes into one message, so a single run reports all the broken pages.
            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }

        /// <summary>
        /// The menu that every other menu is opened over and that CloseAll returns to.
        /// </summary>
        const GuiPageIdentifier BareMenu = GuiPageIdentifier.s_menu_hero;

        static MileRa.StandIn.StandInServers servers;

        /// <summary>The pages of signing in, which the sign-in tests open.</summary>
        static readonly GuiPageIdentifier[] SignInPages = { GuiPageIdentifier.s_menu_login_page, GuiPageIdentifier.s_menu_landing_page, GuiPageIdentifier.s_menu_loading_page };

        /// <summary>
        /// The page type is read from the scene name; anything that is neither a menu nor a dialog
        /// goes to the overlay system.
        /// </summary>
        static void Open(GuiPageIdentifier page, GuiPageParameters parameters)
        {
            switch (GuiList.SceneNameToPageType(page.ToString()))
            {
                case PageType.Menu: MenuSystem.Instance.MoveToPage(new GuiPageData(page, parameters)); break;
                case PageType.Dialog: DialogSystem.Instance.ShowPage(new GuiPageData(page, parameters)); break;
                default: OverlaySystem.Instance.ShowPage(page, parameters); break;
            }
        }

        /// <summary>
        /// A menu closes by moving back, which returns to BareMenu; a dialog closes by name, and an
        /// overlay hides by id.
        /// </summary>
        static void Close(GuiPageIdentifier page)
        {
            switch (GuiList.SceneNameToPageType(page.ToString()))
            {
                case PageType.Menu: MenuSystem.Instance.MoveToPreviousPage(); break;
                case PageType.Dialog: DialogSystem.Instance.CloseCurrentPage(page); break;
                default: OverlaySystem.Instance.HidePage(page); break;
            }
        }

        /// <summary>
        /// False while the page is not loaded, as well as when it is loaded but closed.
        /// </summary>
        static bool IsOpen(GuiPageIdentifier page)
        {
            GuiPage loaded = GuiPageLoader.Instance.GetLoadedPage(page);
            return loaded != null && loaded.IsOpen;
        }

        /// <summary>After a failed page, and at the end: nothing open but the bare menu.</summary>
        static void CloseAll()
        {
            // Errors from closing dialogs and overlays are swallowed, so that the menu reset below
            // always runs.
            try
            {
                DialogSystem.Instance.CloseAllPages(true);
                OverlaySystem.Instance.HideAllPages();
            }
            catch (Exception)
            {
            }
            MenuSystem.Instance.MoveToPage(new GuiPageData(BareMenu), false, null, true);
            // The menu reset is waited for, so the next page is not opened before BareMenu is
            // back.
            StandInClient.Until(() => IsOpen(BareMenu));
        }

        /// <summary>
        /// The first city entity that has a location; the cases use its first location.
        /// </summary>
        static Entity Building => EntityState.Instance.Entities.First(e => e.Definition.Category == EntityCategories.City && e.Location.Count > 0);

        static Entity Research => EntityState.Instance.Entities.First(e => e.Definition.Category == EntityCategories.ResearchTree);

        /// <summary>The research started for the speedup dialog, which is cancelled again at the end.</summary>
        static string startedResearch;

        /// <summary>
        /// A building or research in its upgrade, which a speedup is for: if nothing is upgrading,
        /// the research is started.
        /// </summary>
        static Entity Upgrading
        {
            get
            {
                // Prefers an entity that is already upgrading and has a real ID, so that normally
                // nothing new is started.
                Entity entity = EntityState.Instance.Entities.FirstOrDefault(e => e.CurrentUpgrade != null && e.HasRealID);
                if (entity == null)
                {
                    // The ID is stored before the request, so the finally block can cancel it even
                    // if the wait below fails.
                    startedResearch = Research.ID;
                    EntityState.Instance.RequestEntityUpgrade(Research);
                    // entity is assigned inside the condition, so it holds the server's copy once
                    // the upgrade is set and EntityState no longer marks it dirty.
                    Assert.True(StandInClient.Until(() => (entity = EntityState.Instance.EntitiesById[startedResearch]).CurrentUpgrade != null && !EntityState.Instance.IsDirty(entity)));
                }
                return entity;
            }
        }

        /// <summary>
        /// Looks up the Building's first location in the city map view, which needs the city map to
        /// have opened already.
        /// </summary>
        static CityTile CityTile => MonoSingleton<CityMapView>.Instance.FindTile(Building.Location[0]);

        /// <summary>The city's map tile, once the map has brought it.</summary>
        static Tile MapTile
        {
            get
            {
                Tile tile = null;
                // Tiles arrive from the map over time, so the lookup is retried until the city's
                // tile is present.
                Assert.True(StandInClient.Until(() => (tile = MapData.MainTileContainer.GetTile(BaseState.Instance.City.Location)) != null));
                return tile;
            }
        }

        /// <summary>
        /// The first of the guest's monsters; several cases also take its first skill.
        /// </summary>
        static Monster Monster => CardInventoryState.Instance.GetMonsters().Values.First();

        static Squad Squad => SquadState.Instance.Squads.Values.First();

        /// <summary>
        /// The building view of the city's context menu (opened on the building's tile), which
        /// the building dialogs are opened from.
        /// </summary>
        static BuildingView ContextMenu
        {
            get
            {
                // Opens the overlay only if it is closed, building its parameters through
                // ParametersFor.
                if (!OverlaySystem.Instance.IsOpen(GuiPageIdentifier.s_overlay_city_context_menu))
                    OverlaySystem.Instance.ShowPage(GuiPageIdentifier.s_overlay_city_context_menu, ParametersFor(GuiPageIdentifier.s_overlay_city_context_menu));
                BuildingView view = null;
                // Waits until the page's BuildingView exists and has a tile; the building dialog
                // cases read this property more than once, and each read repeats the check.
                Assert.True(StandInClient.Until(() => (view = GuiPageLoader.Instance.GetLoadedPage(GuiPageIdentifier.s_overlay_city_context_menu)?.GetComponentInChildren<BuildingView>()) != null && view.Tile != null));
                return view;
            }
        }

        static OptionallyLocalisedString Text(Strings id) => new OptionallyLocalisedString(id);

        /// <summary>An alliance of the kingdom, as its profile request brings it.</summary>
        static AllianceData Alliance
        {
            get
            {
                AllianceData alliance = null;
                // Asks for a fixed alliance id; the test fails if no answer comes.
                AllianceState.Instance.GetAllianceAsync("alliance-iron-wolves", a => alliance = a);
                Assert.True(StandInClient.Until(() => alliance != null));
                return alliance;
            }
        }

        /// <summary>The player's battle reports, as the report inbox requests them.</summary>
        static string BattleLogId
        {
            get
            {
                // A function rather than a value, so each check reads the current battle-log
                // dictionary.
                Func<Lorsalio.Utils.DictionaryWithDefault<int, Report>> reports = () => ReportState.Instance.Reports[ReportTypes.BattleLog];
                // Waits for any request already under way to finish before deciding whether to
                // send one.
                Assert.True(StandInClient.Until(() => ReportState.Instance.Status != GameServer4X.Status.Requesting));
                if (reports().Count == 0)
                    ReportState.Instance.RequestReports(new Lorsalio.Server.RequestPlayerReports { start = 0, count = 10, reportType = (int)ReportTypes.BattleLog }, null);
                Assert.True(StandInClient.Until(() => reports().Count > 0));
                // The first report is cast to BattleLogReport, and its battle-log id is what the
                // battle pages take.
                return ((BattleLogReport)reports().Values.First()).battleLogId;
            }
        }

        /// <summary>The interstitial whose dialog the page is.</summary>
        static InterstitialDefinition Interstitial(GuiPageIdentifier page) => GameDefinitions.InterstitialTypes.Values.First(d => d.DialogCRC == (int)page);

        /// <summary>
        /// The first chat room the guest has joined; both chat cases read from it.
        /// </summary>
        static ChatRoom ChatRoom => ChatState.Instance.JoinedChatRooms.Values.First();

        /// <summary>The parameters a caller of the page passes (none where its callers pass none).</summary>
        static GuiPageParameters ParametersFor(GuiPageIdentifier page)
        {
            // Pages that take the same parameter type share one return, and the null cases are
            // pages whose callers pass nothing.
            switch (page)
            {
                case GuiPageIdentifier.s_menu_city_map: return new CityPageParameters(Building.Location[0]);
                case GuiPageIdentifier.s_overlay_city_context_menu: return new CityBuildingInfoDialogParameters { m_tile = CityTile };
                case GuiPageIdentifier.s_menu_main_map: return new MapViewPageParameters(BaseState.Instance.City.Location, true);
                case GuiPageIdentifier.s_dialog_confirmation:
                // MENU_CITY serves as filler text wherever a page only needs some localised
                // string.
                case GuiPageIdentifier.s_dialog_teleport_warning: return new ConfirmationDialogParameters(Text(Strings.MENU_CITY), Text(Strings.MENU_CITY), () => { });
                case GuiPageIdentifier.s_dialog_general_info: return new GeneralInfoDialogParameters(Strings.MENU_CITY, Strings.MENU_CITY);
                case GuiPageIdentifier.s_dialog_password_reset_page: return new PasswordResetPageParameters(Text(Strings.MENU_CITY));
                case GuiPageIdentifier.s_menu_register_page: return new RegisterPageParameters(null);
                case GuiPageIdentifier.s_menu_account_management: return new AccountManagementPageParameters(null);
                case GuiPageIdentifier.s_menu_card_inventory_page: return new SquadConstructionPageParameters(CardTypes.Monster, Squad.SquadId, null);
                case GuiPageIdentifier.s_menu_card_store: return new CardStorePageParameters(StoreBundleItemTypes.DrawPack);
                case GuiPageIdentifier.s_menu_chat_messenger: return new MessengerPageParameters();
                case GuiPageIdentifier.s_menu_crafting: return new CraftingPageParameters { Slot = EquipmentSlots.Head };
                case GuiPageIdentifier.s_menu_crafting_equipment: return new CraftingEquipmentPageParameters { Slot = EquipmentSlots.Head };
                case GuiPageIdentifier.s_menu_gold_store: return new StorePageParameters(StoreBundleItemTypes.Gold);
                case GuiPageIdentifier.s_menu_guest_login: return new GuestLoginPageParameters();
                // One monster serves as both source and destination, with a successful Enhance as
                // the result.
                case GuiPageIdentifier.s_menu_synthesis_animation: return new SynthesisAnimationPageParameters { SourceCard = Monster, DestinationCard = Monster, SourceCardSkill = Monster.Skills[0], DestinationCardSkill = Monster.Skills[0], SynthesisType = SynthesisType.Enhance, Success = true };
                case GuiPageIdentifier.s_menu_battle_anamatic:
                case GuiPageIdentifier.s_dialog_battle_log_display:
                case GuiPageIdentifier.s_dialog_battle_report: return new BattleLogDisplayDialogParameters(BattleLogId);
                case GuiPageIdentifier.s_dialog_ballista: return new BallistaDialogParameters { Entity = EntityState.Instance.Entities.First(e => e.Type == Entities.Ballista) };
                case GuiPageIdentifier.s_dialog_building_upgrade_breakdown:
                // A single type serves both breakdowns; the page chooses between the research and
                // the building.
                case GuiPageIdentifier.s_dialog_research_breakdown: return new EntityBreakdownParameters { entity = page == GuiPageIdentifier.s_dialog_research_breakdown ? Research : Building };
                case GuiPageIdentifier.s_dialog_research_detail: return new ResearchDetailParameters { entity = Research };
                case GuiPageIdentifier.s_dialog_research_tree: return new ResearchTreeDialogParameters(Research.Definition.ResearchCategory, false);
                case GuiPageIdentifier.s_dialog_skill_reward: return new EntityBreakdownParameters { skill = Monster.Skills[0] };
                case GuiPageIdentifier.s_dialog_card_details:
                case GuiPageIdentifier.s_dialog_monster_production: return new CardDetailDialogParameters(Monster);
                case GuiPageIdentifier.s_dialog_stat_breakdown:
                case GuiPageIdentifier.s_dialog_stat_points:
                case GuiPageIdentifier.s_dialog_reset_stat_points: return new CardStatBreakdownDialogParameters { Breakdown = Monster.StatsBreakdown };
                // ContextMenu is read twice here, and each read re-checks that the overlay is
                // open.
                case GuiPageIdentifier.s_dialog_city_building_info: return new CityBuildingInfoDialogParameters { m_tile = ContextMenu.Tile, m_buildingView = ContextMenu };
                case GuiPageIdentifier.s_dialog_city_building_list: return new CityBuildingListDialogParameters(ContextMenu.Tile, ContextMenu);
                case GuiPageIdentifier.s_dialog_city_build_req: return new CityBuildingReqDialogParameters { m_entity = ContextMenu.Item, m_tile = ContextMenu.Tile };
                case GuiPageIdentifier.s_dialog_city_reward: return new CityRewardDialogParameters { m_entity = ContextMenu.Item, m_tile = ContextMenu.Tile };
                case GuiPageIdentifier.s_dialog_oversight_details: return new OversightDialogParameters(Building);
                case GuiPageIdentifier.s_dialog_mana_convert: return new ConvertManaView.ConvertManaParameters(Building);
                // May start a research, which startedResearch records for cleanup.
                case GuiPageIdentifier.s_dialog_speedup: return new EntitySpeedupParameters { entity = Upgrading };
                case GuiPageIdentifier.s_dialog_speedup_request: return new SpeedupRequestParameters { Callback = () => { }, DesiredCategory = EntityCategories.City };
                case GuiPageIdentifier.s_dialog_skill_info: return new SkillInfoPageParameters(Monster.Skills[0]);
                case GuiPageIdentifier.s_dialog_synthesis_selection: return new SynthesisSelectDialogParameters(Monster, Monster.Skills[0]);
                case GuiPageIdentifier.s_dialog_synthesis_research: return new ResearchPageParameters(Monster, Monster.Skills[0]);
                case GuiPageIdentifier.s_dialog_synthesis_retry: return new SynthesisRetryDialogParameters(false, Monster, Monster.InventoryId, Monster.Skills[0], 0, SynthesisResult.SYNTHESIS_FAILED_RETRY);
                case GuiPageIdentifier.s_dialog_squad_overview: return new SquadOverviewDialogParameters(Squad);
                case GuiPageIdentifier.s_dialog_squad_selection: return new SquadSelectDialogParameters(Tasks.BattleMonsterNest, Building.Location[0]);
                case GuiPageIdentifier.s_dialog_unit_transfer: return new UnitTransferMenuParameters(BaseState.Instance.City);
                case GuiPageIdentifier.s_dialog_ark_selection: return new ArkSelectDialogParameters(MapTile);
                case GuiPageIdentifier.s_dialog_ark_info: return new ArkInfoDialog.ArkInfoPageParams(BaseState.Instance.GetBases(b => b.IsArk).First());
                case GuiPageIdentifier.s_dialog_battle_history: return new BattleHistoryDialogParameters(MapTile);
                case GuiPageIdentifier.s_dialog_map_base_list: return new MapBaseListDialogParameters(MapTile, false);
                case GuiPageIdentifier.s_dialog_map_base_build: return new MapBaseBuildDialogParameters(BaseState.Instance.City, MapTile);
                case GuiPageIdentifier.s_dialog_map_overview: return new MapOverviewDialogParameters(MapOverviewDialog.MapOverviewSubPage.Units);
                case GuiPageIdentifier.s_dialog_teleport: return new TeleportDialogParameters(MapTile);
                case GuiPageIdentifier.s_dialog_teleport_invalid: return new InvalidTeleportDialogParameters(new Lorsalio.Server.ValidateTeleportResponse());
                case GuiPageIdentifier.s_dialog_tile_more_info: return new MapTileMoreInfoDialogParameters(MapTile, true);
                case GuiPageIdentifier.s_dialog_tile_unit_details: return new TileUnitDetailsDialogParameters(TileUnitDetailsDialog.ManoeuvreTypes.IncomingEnemyAttacks, PlayerState.me.PlayerId);
                case GuiPageIdentifier.s_overlay_map_tile_info: return new TileInfoDialogParameters(MapTile);
                case GuiPageIdentifier.s_dialog_player_profile: return new PlayerPageParameters(PlayerState.me.PlayerId);
                case GuiPageIdentifier.s_dialog_power_breakdown: return new PowerBreakdownDialogParameters(PlayerState.me.PlayerId, null);
                case GuiPageIdentifier.s_dialog_player_donate: return new PlayerDonateDialogParameters(PlayerState.me.PlayerId);
                case GuiPageIdentifier.s_dialog_shame_hero: return new ShameHeroDialogParameters(PlayerState.me);
                case GuiPageIdentifier.s_menu_alliance_info: return new AlliancePageParameters(PlayerState.me.Alliance);
                case GuiPageIdentifier.s_dialog_alliance_advert: return new AllianceRequiredDialogParameters(PlayerState.me.Alliance, true, false);
                case GuiPageIdentifier.s_dialog_alliance_assign_rank:
                    // A throwaway member view is built for the guest's own membership, shown at
                    // the Leader level.
                    var member = new GameObject("member").AddComponent<AllianceMemberView>();
                    member.Alliance = PlayerState.me.Alliance;
                    member.SetDefinition(PlayerState.me.Alliance.GetMember(PlayerState.me.PlayerId), null, AllianceMemberLevels.Leader);
                    return new AllianceRankAssignDialogParameters { View = member };
                case GuiPageIdentifier.s_dialog_alliance_request:
                    // A fresh device id signs in a new guest each time. The using block closes its
                    // sockets once the join request has been seen by the guest's alliance.
                    using (OtherPlayer other = OtherPlayer.SignIn(servers, "page-scenes-" + Guid.NewGuid()))
                    {
                        other.Send(new Lorsalio.Server.RequestJoinAlliance { allianceId = PlayerState.me.AllianceId, message = "Room for one more?" });
                        // The request reaches the guest's alliance from the server, so this waits
                        // for it before the view is built.
                        Assert.True(StandInClient.Until(() => PlayerState.me.Alliance.GetRequest(other.PlayerId) != null));
                        var request = new GameObject("request").AddComponent<AllianceMemberRequestView>();
                        request.SetDefinition(PlayerState.me.Alliance.GetRequest(other.PlayerId), null, AllianceMemberLevels.Leader);
                        return new AllianceRequestDetailsDialog.AllianceRequestParameters(request);
                    }
                case GuiPageIdentifier.s_dialog_alliance_join:
                case GuiPageIdentifier.s_dialog_alliance_summary: return new AlliancePageParameters(Alliance);
                case GuiPageIdentifier.s_dialog_alliance_manage: return new AlliancePageParameters(PlayerState.me.Alliance);
                case GuiPageIdentifier.s_dialog_alliance_trading_help: return new AllianceTradingHelpDialogParameters(PlayerState.me.Alliance, AllianceMemberLevels.Trademaster);
                case GuiPageIdentifier.s_dialog_alliance_request_accept: return new AllianceInterstitialsDialogParameters(InterstitialTypes.JoinedAlliance, Text(Strings.MENU_CITY), Interstitial(page).Labels, Interstitial(page).Images, new Lorsalio.Server.AllianceInterstitialData { allianceInfo = Alliance.AllianceDefinition });
                case GuiPageIdentifier.s_dialog_hero_states: return new PlayerInterstitialsDialogParameters(Interstitial(page).InterstitialType, Text(Strings.MENU_CITY), Interstitial(page).Labels, Interstitial(page).Images, new Lorsalio.Server.SubjugationInterstitialData());
                case GuiPageIdentifier.s_dialog_interstitials_small: return new SmallInterstitialsDialogParameters(Interstitial(page).InterstitialType, Text(Strings.MENU_CITY), Interstitial(page).Labels, Interstitial(page).Images, BaseState.Instance.City.Location);
                case GuiPageIdentifier.s_dialog_vip_rewards: return new VipRewardsParameters { OldLevel = 1, NewLevel = 2 };
                case GuiPageIdentifier.s_dialog_daily_reward: return new DailyRewardDialogParameters { RewardType = DailyRewards.CityReward };
                case GuiPageIdentifier.s_dialog_events:
                // The events dialog takes no parameters; the details dialog opens on the first
                // event at its Rules tab.
                case GuiPageIdentifier.s_dialog_event_details: return page == GuiPageIdentifier.s_dialog_events ? null : new EventDetailsDialogParameters { Event = EventState.Instance.Events.Values.First(), StartingTab = EventDetailsDialog.EventDetailTab.Rules };
                case GuiPageIdentifier.s_dialog_event_rewards: return new EventProgressDialogParameters { Event = EventState.Instance.Events.Values.First() };
                case GuiPageIdentifier.s_dialog_gift_loot: return new GiftDialogParameters { Gifts = new[] { GiftState.Instance.Gifts.Values.First() } };
                case GuiPageIdentifier.s_dialog_loot_info: return new LootInfoDialog.LootInfoDialogParameters(Resources.Wood);
                case GuiPageIdentifier.s_dialog_loot_chest_reward: return new LootChestRewardDialogParameters { LootChestType = Resources.Wood, LootGained = new List<ResourceAmount> { new ResourceAmount(Resources.Wood, 10) } };
                case GuiPageIdentifier.s_dialog_consume_multiple: return new ConsumeMultipleDialogParameters(new ResourceAmount(Resources.Wood, 1), amount => { });
                case GuiPageIdentifier.s_dialog_crafting_equipment_recipe_info: return new CraftingEquipmentRecipeInfoDialogParameters { ItemInfo = new ResourceInventoryInfo(Resources.Wood) };
                case GuiPageIdentifier.s_dialog_crafting_material_info: return new CraftingMaterialInfoDialogParameters { Material = new ResourceAmount(Resources.Wood, 1) };
                case GuiPageIdentifier.s_dialog_general_store: return new ItemStorePage.ItemStorePageParameters(ItemStorePage.ItemStoreTabs.Wood);
                case GuiPageIdentifier.s_dialog_bundle_details:
                case GuiPageIdentifier.s_dialog_monster_bundle_details: return new BundleDetailsParameters(StoreBundleState.Instance.StoreBundles.Values.First());
                case GuiPageIdentifier.s_dialog_store_purchase_results_page: return new StorePurchaseResultDialogParameters(new List<ResourceAmount> { new ResourceAmount(Resources.Wood, 10) });
                case GuiPageIdentifier.s_dialog_store_warn_capacity: return new StoreWarnCapacityDialogParameters(() => { });
                case GuiPageIdentifier.s_dialog_cannot_afford: return new GoldFlowDialogParameters(new ResourceAmount(Resources.Gold, 1000000), (bought, used) => { }, () => { });
                case GuiPageIdentifier.s_dialog_card_draw_results_page:
                case GuiPageIdentifier.s_overlay_card_draw_animation: return new StoreBundlePurchaseCallbackParameters { Bundle = StoreBundleState.Instance.StoreBundles.Values.First() };
                case GuiPageIdentifier.s_dialog_set_time: return new EntrenchmentTimeDialogParameters { IsShield = true, OnStartDateSelectedCallback = start => { }, ShieldDuration = TimeSpan.FromHours(8) };
                case GuiPageIdentifier.s_dialog_shield_warning: return new ShieldWarningDialogParameters(ShieldWarningDialog.WarningType.Cancel, confirmed => { });
                case GuiPageIdentifier.s_dialog_bookmark_preview: return new PreviewBookmarkDialogParameters(BookmarkState.Instance.Bookmarks.Values.First());
                case GuiPageIdentifier.s_dialog_rename_bookmark: return new RenameBookmarkDialogParameters(BookmarkState.Instance.Bookmarks.Values.First().bookmarkId, BookmarkState.Instance.Bookmarks.Values.First().bookmarkName);
                case GuiPageIdentifier.s_dialog_set_bookmark_name: return new SetBookmarkNameDialogParameters(new BookmarkDataTypeBuilding(Building.Location[0]), Building.Definition.Type.ToString());
                case GuiPageIdentifier.s_dialog_chat_message_details: return new ChatRoomMessageOptionsDialogParameters(ChatRoom.Messages.First());
                case GuiPageIdentifier.s_dialog_chat_room_contact_options: return new ChatRoomContactOptionsDialogParameters(new ChatRoomContact(ChatRoom.PlayersInRoom.First(), ChatRoom.Id, Lorsalio.ChatServer.PlayerRole.USER));
                case GuiPageIdentifier.s_dialog_auction_search: return new AuctionSearchDialogParameters(text => { }, text => { }, Strings.MENU_CITY);
                case GuiPageIdentifier.s_dialog_auction_filter:
                    // Reads a private prefab field of AuctionPage.Instance by reflection, to build
                    // the race generator the filter dialog needs.
                    var races = (GameObject)typeof(AuctionPage).GetField("raceItemViewPrefab", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(AuctionPage.Instance);
                    return new SortFilterDialogParameters(RaceListView.CreateGenerator(races), Strings.MENU_CITY, Strings.MENU_CITY, selection => { });
                case GuiPageIdentifier.s_dialog_ascension_warning: return new AscensionWarningDialogParameters(BaseState.Instance.City, false, false, confirmed => { }, null);
                case GuiPageIdentifier.s_menu_arena_contests:
                    // Requests campaigns only if none are held, then waits until at least one is
                    // present.
                    if (ArenaState.Instance.GetCampaigns().Count == 0)
                        ArenaState.Instance.RequestArenaCampaigns();
                    Assert.True(StandInClient.Until(() => ArenaState.Instance.GetCampaigns().Count > 0));
                    return new ArenaCampaignContestsPageParameters(ArenaState.Instance.GetCampaigns()[0].ID);
                // Pages whose callers pass no parameters.
                default: return null;
            }
        }
    }
}
