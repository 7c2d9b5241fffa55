// Stands in for the scene files of the Unity project, which are not in the repository: when the
// game loads a scene, the objects that scene holds are built here, their serialized fields filled
// as a scene would fill them, and then woken.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.Utils;
using MileRa;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityPlayer
{
	public static class Scenes
	{
		/// <summary>
		/// The systems of s_common, in the order they wake: GameSequence and the chat state build on
		/// GameServer4X's connection. The server states (every ServerStateBase) follow them.
		/// SupportedDevices comes with FeatureSupport, which requires it on its object.
		/// </summary>
		static readonly Type[] CommonSystems =
		{
			typeof(ServerURL), typeof(AuthenticationManager), typeof(WorldServerManager), typeof(RegistrationServer), typeof(PasswordResetServer),
			typeof(GameServer4X), typeof(GameSequence), typeof(ChatState), typeof(ServerTime),
			typeof(BundleRegistry), typeof(GameDefinitions), typeof(FeatureSupport),
			typeof(ErrorHandler), typeof(FTUEManager), typeof(InterstitialManager), typeof(TeleportState),
			typeof(AudioManager), typeof(MusicManager), typeof(GraphicsSettingManager),
		};

		/// <summary>
		/// The GUI systems of s_gui. MenuSystem, DialogSystem and OverlaySystem are plain objects the
		/// game creates itself; MenuSystemView follows the menu system. EmojiManager is internal to
		/// the game, so it is found by name. The context UI of city and map follows the selected object;
		/// the view managers refresh the card, squad, building and skill views of every page.
		/// </summary>
		static readonly Type[] GuiSystems =
		{
			typeof(GuiPageLoader), typeof(GlobalSpinner), typeof(GUILockout), typeof(MenuSystemView),
			typeof(AndroidBackManager), typeof(UIElementRepository), typeof(GestureMonitor), typeof(GuiPage).Assembly.GetType("Lorsalio.UI.EmojiManager"),
			typeof(ContextUIManager), typeof(CardViewManager), typeof(SquadViewManager), typeof(BuildingViewManager), typeof(BuildingSimpleViewManager), typeof(SkillIconViewManager),
		};

		/// <summary>
		/// Settings the scenes give their objects where the type's default would not do: the first
		/// connection opens the player's city; the landing page's server button is a UI ConnectToServer
		/// and its list sits in a scroll view; the map and city cameras film through the Camera on their object;
		/// a page of tabs holds a root per tab; the building info's view shows the building it is about;
		/// the speedup dialog lists its speedup items (of a building or research, or of a card's
		/// production); the research page lists its categories and the
		/// research detail's view shows the research it is about; the stat point dialogs' view shows
		/// the card's stats; the avatar selection lists the avatars, the shield dialog the shields;
		/// the quest, event, arena and daily reward pages list what their page holds, and the
		/// monument donation dialog shows the alliance's monument (through a monument view);
		/// the time picker's wheels each scroll a list of their own; the research tree's tiers show
		/// their rows' research; the prison lists its players with their heroes;
		/// the squad page's lists scroll (the expanded one by snapping to a squad), its squads show
		/// what they configure in slots cards are dragged to and from, and the page is their drag
		/// area; the chat pages list the rooms joined and the messages of the room
		/// shown; a profile asks for
		/// the player's bio and stats, and its bio editor edits the player shown; the chat settings'
		/// ignore list shows its players; the leaderboard's tables page by three rows; the activity
		/// log's filters start on; the map's tile overlay shows the tile it is opened on, and the map
		/// scene names its view "Map View"; the map's base list makes its icons from the bundles' "MapBaseIcon"; the battle
		/// page places each team's units on its layout.
		/// </summary>
		static readonly Dictionary<Type, Action<Component>> SceneSettings = new Dictionary<Type, Action<Component>>
		{
			{ typeof(GameSequence), c => SetField(c, "initialPlayerConnectionPage", GuiPageIdentifier.s_menu_city_map) },
			{ typeof(LandingPage), c => ServerList(c) },
			{ typeof(CityMapView), c => CityTiles(c) },
			{ typeof(MapCamera), c => MapCamera(c) },
			{ typeof(CityCamera), c => MapCamera(c) },
			{ typeof(TileInfoDialog), c => SetField(c, "refreshTileOnEnable", true) },
			{ typeof(MapBaseListDialog), c => SetField(c, "BuildingIconPrefab", "MapBaseIcon") },
			{ typeof(BattlePage), c => BattleLayouts(c) },
			{ typeof(MapView), c => Reference(c, "Map View") },
			{ typeof(PlayerPage), c => { SubPageRoots(c, typeof(PlayerPage.PlayerPageTypes)); Radio(c, typeof(PlayerPage.PlayerPageTypes)); SetField(c.GetComponent<PlayerView>(), "shouldRequestBio", true); SetField(c.GetComponent<PlayerView>(), "requestStats", true); } },
			{ typeof(EditPlayerBio), c => { var view = c.transform.parent.GetComponent<PlayerView>(); view.ItemBinding.AddListener(() => ((EditPlayerBio)c).Player = view.Item); } },
			{ typeof(IgnoreListDialog), c => { var list = c.GetComponentInChildren<IgnoreListEntryDynamicListView>(true); ((IgnoreListDialog)c).Players.AddListener(() => list.Items = ((IgnoreListDialog)c).Players.Value); } },
			{ typeof(ChatRoomDynamicListView), c => ChatRooms((ChatRoomDynamicListView)c) },
			{ typeof(ChatRoomView), c => OpenChatRoom((ChatRoomView)c) },
			{ typeof(LeaderboardPage), c => { ((LeaderboardPage)c).entriesVisible = 3; ((LeaderboardPage)c).entriesToFetch = 3; } },
			{ typeof(ReportInboxPage), c => { GetField<GameObject>(c, "activityReportFilterPrefab").GetComponent<ActivityLogFilterEntryView>().FilterToggle.isOn = true; RadioTabs(c); } },
			{ typeof(ItemStorePage), c => Radio(c, typeof(ItemStorePage.ItemStoreTabs)) },
			{ typeof(AllianceMenu), c => { SubPageRoots(c, typeof(AllianceMenu.AllianceSubPages)); AllianceMembers((AllianceMenu)c); } },
			{ typeof(CityBuildingInfoDialog), c => c.GetComponent<BuildingView>().ItemBinding.BindTo(((CityBuildingInfoDialog)c).Entity) },
			{ typeof(EntitySpeedupDialog), c => SpeedupList((EntitySpeedupDialog)c) },
			{ typeof(ResearchCategoryPage), c => { var list = GetField<ResearchCategoryListView>(c, "listView"); ((ResearchCategoryPage)c).ResearchCategoryDefinitions.AddListener(() => list.Items = ((ResearchCategoryPage)c).ResearchCategoryDefinitions.Value); } },
			{ typeof(ResearchTreeDialog), c => ResearchTier(GetField<ResearchTreeTier>(c, "researchLayerPrefab")) },
			{ typeof(ResearchDetailDialog), c => c.GetComponent<ResearchView>().ItemBinding.BindTo(((ResearchDetailDialog)c).Entity) },
			{ typeof(CardStatBreakdownDialog), c => { if (c.GetComponent<CardStatsView>() != null) c.GetComponent<CardStatsView>().ItemBinding.BindTo(((CardStatBreakdownDialog)c).Breakdown); } },
			{ typeof(EntrenchmentTimeDialogue), c => TimeWheels((EntrenchmentTimeDialogue)c) },
			{ typeof(EntrenchmentShieldDialog), c => { var list = c.GetComponentInChildren<EntrenchmentShieldListView>(true); ConsumableItems(list, ResourceClasses.Shield, typeof(EntrenchmentShieldView)); ((EntrenchmentShieldDialog)c).Shields.AddListener(() => list.Items = ((EntrenchmentShieldDialog)c).Shields.Value); } },
			{ typeof(MagicPrisonDialog), c => Prisoners((MagicPrisonDialog)c) },
			{ typeof(AvatarSelectDialog), c => { var list = c.GetComponentInChildren<HeroAvatarListView>(true); ((AvatarSelectDialog)c).Avatars.AddListener(() => list.Items = ((AvatarSelectDialog)c).Avatars.Value); } },
			{ typeof(QuestPage), c => Binder(c, "Quests", c.GetComponentInChildren<QuestListView>(true), "Items") },
			{ typeof(EventDialog), c => { var lists = c.GetComponentsInChildren<EventListView>(true); Binder(c, "PromotedEvents", lists[0], "Items"); Binder(c, "Events", lists[1], "Items"); } },
			{ typeof(ArenaCampaignPage), c => Binder(c, "Campaigns", c.GetComponentInChildren<ArenaCampaignListView>(true), "Items") },
			{ typeof(ArenaCampaignContestsPage), c => ArenaContests(c) },
			{ typeof(DailyRewardDialog), c => { var list = c.GetComponentInChildren<DailyRewardListView>(true); ((DailyRewardDialog)c).Reward.AddListener(() => list.Items = new List<DailyReward> { ((DailyRewardDialog)c).Reward.Value }); } },
			{ typeof(DonateMonumentView), c => Binder(c.GetComponent<MonumentView>(), "ItemBinding", c, "Monument") },
			{ typeof(SquadConstructionPage), c => { ScrollView(c, "squadListGrid", typeof(ScrollRectVerticalSnap), typeof(ScrollRectActivation)); ScrollView(c, "squadCollapsedListGrid"); SquadBinding(GetField<GameObject>(c, "squadPrefab")); SquadSlots(GetField<GameObject>(c, "squadPrefab")); DragAreas(c); } },
			{ typeof(FTUEManager), c => Tutorial(c) },
			{ typeof(MainMenuBar), c => ElementButton(c, "AccountButton", "OpenAccountPage") },
			{ typeof(StoreBundlesPage), c => SetField(c, "bundleType", StoreBundleItemTypes.Gold) },
			{ typeof(CardStorePage), c => CardPackEntry(c) },
			{ typeof(CardDrawRevealOverlay), c => { var card = GetField<CardView>(c, "revealableCardViewPrefab"); card.gameObject.AddComponent<RevealableCard>().View = card; } },
			{ typeof(SynthesisPage), c => SacrificeSlot(c) },
			{ typeof(AuctionPage), c => AuctionTabs(c) },
			{ typeof(PlayerInventoryPage), c => InventoryList(c) },
			{ typeof(CraftingEquipmentPage), c => { InventoryList(c); SetField(c.GetComponentInChildren<EquipmentResourceInventoryListView>(true), "Container", c.GetComponentInChildren<ScrollRectVerticalSnap>(true).GetComponent<ScrollRect>().content); } },
			{ typeof(VipPage), c => VipItems((VipPage)c) },
			{ typeof(VipRewardsDialog), c => { var player = c.GetComponent<PlayerView>(); Binder(c.GetComponent<LocalPlayerStateView>(), "Player", player, "Item"); Binder(player, "VipState", c, "CurrentVipState"); } },
		};

		/// <summary>
		/// Each GUI page scene and the classes it holds: the page's content class first (on the
		/// object the page activates when shown), then the other components the code ties to the
		/// page, each on a child object of it (waking in this order when the page is shown), with a
		/// '+' on that object itself, or with a '^' on an object of the page that wakes when the
		/// scene loads. A page not listed holds no class of the code and stays a bare GuiPage.
		/// </summary>
		static readonly string[] PageScenes =
		{
			"s_dialog_confirmation ConfirmationDialog",
			"s_dialog_general_info GeneralInfoDialog",
			"s_dialog_password_reset_page PasswordResetPage",
			"s_menu_landing_page LandingPage",
			"s_menu_loading_page LoadingPage",
			"s_menu_login_page LoginPage",
			"s_menu_register_page RegisterPage",
			"s_menu_account_management AccountManagementPage",
			"s_menu_alliance_help AllianceHelpPage",
			"s_menu_alliance_info AllianceMenu LeaderboardPage +AllianceView AllianceMemberList AllianceMemberList",
			"s_menu_alliance_trade AllianceTradeMenu",
			"s_menu_arena_campaign_select ArenaCampaignPage ArenaCampaignListView",
			"s_menu_arena_contests ArenaCampaignContestsPage ArenaContestListView",
			"s_menu_auction_house AuctionPage",
			"s_menu_battle_anamatic BattlePage",
			"s_menu_bookmark_page BookmarkPage",
			"s_menu_card_inventory_page SquadConstructionPage InventoryPage SynthesisPage",
			"s_menu_card_store CardStorePage",
			"s_menu_chat_messenger MessengerPage ChatRoomDynamicListView ChatRoomView ChatMessageDynamicListView ChatMessageFormData",
			"s_menu_city_map CityPage CityDelayedPopulationManager CityMapView CityTile CityCamera",
			"s_menu_crafting CraftingPage",
			"s_menu_crafting_equipment CraftingEquipmentPage +LocalPlayerStateView +PlayerView ScrollRectVerticalSnap EquipmentResourceInventoryListView",
			"s_menu_crafting_main_menu CraftingMainMenuPage",
			"s_menu_gold_store StoreBundlesPage",
			"s_menu_guest_login GuestLoginPage",
			"s_menu_incoming_attacks IncomingAttacksPage",
			"s_menu_initial_player_info InitialPlayerInfoPage",
			"s_menu_leaderboard LeaderboardPage",
			"s_menu_main_map ShowSpecificOverlaysOnly ^TileOverlayManager ^TilePool MapCamera MapView +ObjectReferences",
			"s_menu_player_inventory PlayerInventoryPage +LocalPlayerStateView +PlayerView ResourceInventoryListView",
			"s_menu_report_inbox ReportInboxPage",
			"s_menu_research_categories ResearchCategoryPage",
			"s_menu_settings SettingsPage",
			"s_menu_store_hub StoreHubPage",
			"s_menu_synthesis_animation SynthesisAnimationPage",
			"s_menu_vip VipPage ConsumableItemListView ConsumableItemListView",
			"s_dialog_alliance_advert AllianceRequiredDialog",
			"s_dialog_alliance_assign_rank AllianceRankAssignDialog",
			"s_dialog_alliance_create AllianceCreateDialog",
			"s_dialog_alliance_join AllianceJoinDialog",
			"s_dialog_alliance_manage AllianceManageDialog",
			"s_dialog_alliance_request AllianceRequestDetailsDialog",
			"s_dialog_alliance_request_accept AllianceRequestAcceptedDialog",
			"s_dialog_alliance_required AllianceRequiredDialog",
			"s_dialog_alliance_summary AllianceSummaryDialog",
			"s_dialog_alliance_trading_help AllianceTradingHelpDialog",
			"s_dialog_ark_info ArkInfoDialog",
			"s_dialog_ark_selection ArkSelectDialog",
			"s_dialog_ascension_warning AscensionWarningDialog",
			"s_dialog_auction_bid AuctionSetBidDialog",
			"s_dialog_auction_filter SortFilterDialog",
			"s_dialog_auction_search AuctionSearchDialog",
			"s_dialog_auction_set_reserve AuctionSetReserveDialog",
			"s_dialog_avatar_select AvatarSelectDialog HeroAvatarListView",
			"s_dialog_ballista BallistaDialog",
			"s_dialog_battle_history BattleHistoryDialog",
			"s_dialog_battle_log_display BattleLogDisplayDialog",
			"s_dialog_battle_report BattleLogDisplayDialog",
			"s_dialog_bookmark_preview PreviewBookmarkDialog",
			"s_dialog_building_upgrade_breakdown EntityBreakdownDialog",
			"s_dialog_bundle_details BundleDetailsDialog",
			"s_dialog_cannot_afford GoldFlowDialog",
			"s_dialog_card_details CardDetailDialog",
			"s_dialog_card_draw_results_page SimpleCardRevealDialog",
			"s_dialog_chat_message_details ChatRoomMessageOptionsDialog",
			"s_dialog_chat_room_contact_options ChatRoomContactOptionsDialog",
			"s_dialog_chat_saved_messages SavedMessagesDialog",
			"s_dialog_chat_settings IgnoreListDialog IgnoreListEntryDynamicListView",
			"s_dialog_city_building_info CityBuildingInfoDialog +BuildingView",
			"s_dialog_city_building_list CityBuildingListDialog",
			"s_dialog_city_build_req CityBuildingReqDialog SquadSelectDialogParameterComponent ItemStorePageParameterComponent",
			"s_dialog_city_entrenchment EntrenchmentDialogue",
			"s_dialog_city_reward CityRewardDialog",
			"s_dialog_consume_multiple ConsumeMultipleDialog",
			"s_dialog_crafting_equipment_recipe_info CraftingEquipmentRecipeInfoDialog",
			"s_dialog_crafting_material_info CraftingMaterialInfoDialog",
			"s_dialog_daily_reward DailyRewardDialog DailyRewardListView",
			"s_dialog_events EventDialog EventListView EventListView",
			"s_dialog_event_details EventDetailsDialog",
			"s_dialog_event_rewards EventProgressDialog",
			"s_dialog_general_store ItemStorePage",
			"s_dialog_gift_loot SingleGiftDialog ResourceListDialog",
			"s_dialog_hero_level_up HeroLevelUpDialog",
			"s_dialog_hero_states HeroStateDialog",
			"s_dialog_interstitials_small SmallInterstitialDialog",
			"s_dialog_loot_chest_reward LootChestRewardDialog",
			"s_dialog_loot_info LootInfoDialog",
			"s_dialog_magic_prison MagicPrisonDialog DeferredPlayerListView",
			"s_dialog_mana_convert ConvertManaView",
			"s_dialog_map_base_build MapBaseBuildDialog",
			"s_dialog_map_base_list MapBaseListDialog",
			"s_dialog_map_overview MapOverviewDialog",
			"s_dialog_monster_bundle_details BundleDetailsDialog",
			"s_dialog_monster_production CardDetailDialog",
			"s_dialog_monument_donate DonateMonumentView +MonumentView",
			"s_dialog_monument_donations MonumentDonationsView",
			"s_dialog_new_chatroom CreateChatRoomView",
			"s_dialog_new_conversation CreateConversationView",
			"s_dialog_oversight_details OversightDialog",
			"s_dialog_player_donate PlayerDonateDialog",
			"s_dialog_player_profile PlayerPage EditPlayerBio",
			"s_dialog_power_breakdown PowerBreakdownDialog",
			"s_dialog_quests QuestPage QuestListView",
			"s_dialog_registration RegistrationDialog",
			"s_dialog_rename_bookmark RenameBookmarkDialog",
			"s_dialog_research_breakdown EntityBreakdownDialog",
			"s_dialog_research_detail ResearchDetailDialog +ResearchView",
			"s_dialog_research_tree ResearchTreeDialog",
			"s_dialog_reset_stat_points CardStatBreakdownDialog +CardStatsView",
			"s_dialog_set_bookmark_name SetBookmarkNameDialog",
			"s_dialog_set_time EntrenchmentTimeDialogue",
			"s_dialog_shame_hero ShameHeroDialog",
			"s_dialog_shield_warning ShieldWarningDialog",
			"s_dialog_skill_info SkillInfoPage",
			"s_dialog_skill_reward EntityBreakdownDialog",
			"s_dialog_speedup EntitySpeedupDialog EntitySpeedupListView CardSpeedupListView CraftingSpeedupListView",
			"s_dialog_speedup_request SpeedupRequestPage",
			"s_dialog_squad_overview SquadOverviewDialog SquadView",
			"s_dialog_squad_selection SquadSelectDialog",
			"s_dialog_stat_breakdown CardStatBreakdownDialog",
			"s_dialog_stat_points CardStatBreakdownDialog +CardStatsView",
			"s_dialog_store_purchase_results_page StorePurchaseResultDialog",
			"s_dialog_store_warn_capacity StoreWarnCapacityDialog",
			"s_dialog_synthesis_research ResearchPage",
			"s_dialog_synthesis_retry SynthesisRetryDialog",
			"s_dialog_synthesis_selection SynthesisSelectDialog SkillInfoPage",
			"s_dialog_teleport TeleportDialog",
			"s_dialog_teleport_invalid InvalidTeleportDialog",
			"s_dialog_teleport_warning ConfirmationDialog",
			"s_dialog_tile_more_info MapTileMoreInfoDialog",
			"s_dialog_tile_unit_details TileUnitDetailsDialog",
			"s_dialog_trade_request RequestTradeResourcesDialog",
			"s_dialog_unit_transfer UnitTransferMenu",
			"s_dialog_use_shield EntrenchmentShieldDialog EntrenchmentShieldListView",
			"s_dialog_vip_protection VipProtectionDialog",
			"s_dialog_vip_rewards VipRewardsDialog +LocalPlayerStateView +PlayerView",
			"s_overlay_card_draw_animation CardDrawRevealOverlay",
			"s_overlay_city_context_menu CityBuildingInfoDialog +BuildingView",
			"s_overlay_expanding_chat ChatWindow ExpandingChatShifter ExpandingChatSwiper ChatRoomDynamicListView ChatRoomView ChatMessageDynamicListView ChatMessageFormData",
			"s_overlay_hero_render HeroAvatarRender",
			"s_overlay_main_menu_bar MainMenuBar",
			"s_overlay_map_tile_info TileInfoDialog",
			"s_overlay_region_snapshot_view RegionSnapshotOverlay",
		};

		public static readonly Dictionary<string, string[]> PageContents = PageScenes.Select(row => row.Split(' ')).ToDictionary(row => row[0], row => row.Skip(1).ToArray());

		/// <summary>
		/// Objects of serialized fields (Class.field; mostly prefabs) and the components the code
		/// takes from them or their instances ('/': on a child of the object).
		/// </summary>
		static readonly Dictionary<string, string> ObjectComponents = new Dictionary<string, string>
		{
			{ "CityBuildingListDialog.listEntry", "CityBuildingListConfigurator BuildingView" },
			{ "DropDownBox.listEntryPrefab", "DropDownBoxEntry" },
			{ "BookmarkPage.bookmarkPrefab", "BookmarkEntryView" },
			{ "MapView.selectedTileInformation", "NamePlateOverlay" },
			{ "MapView.arkPrefab", "ArkMovementView" },
			{ "MapView.mobileSquadIcon", "MobileSquadView Canvas" },
			{ "LeaderboardPage.playerItemPrefab", "PlayerPowerRankingView" },
			{ "LeaderboardPage.allianceItemPrefab", "AlliancePowerRankingView" },
			{ "LeaderboardPage.allianceMemberItemPrefab", "AllianceMemberRankingView" },
			{ "AllianceHelpPage.HelpRequestPrefab", "AllianceHelpRequestView" },
			{ "AllianceHelpPage.PlayerHelpRequestPrefab", "AlliancePlayerHelpRequestView" },
			{ "ReportInboxPage.activityReportPrefab", "ActivityLogEntryView" },
			{ "ReportInboxPage.activityReportFilterPrefab", "ActivityLogFilterEntryView" },
			{ "SettingsPage.notificationSettingPrefab", "NotificationSettingEntryView" },
			{ "SettingsPage.languageSettingPrefab", "LanguageSettingEntryView" },
			{ "SquadConstructionPage.squadPrefab", "/SquadConfigurator /SquadView" },
			{ "SquadConstructionPage.squadCollapsedPrefab", "SquadConfigurator InputCoverHandler" },
			{ "InventoryPage.cardViewPrefab", "CardView CardDragHandler" },
			{ "CardStorePage.goldStoreEntry", "StoreBundleView" },
			{ "CardStorePage.resourceStoreEntry", "StoreBundleView" },
			{ "CardStorePage.cardStoreEntry", "StoreBundleView" },
			{ "AuctionPage.raceItemViewPrefab", "RaceView" },
			{ "AuctionPage.rarityItemViewPrefab", "RarityView" },
			{ "InventoryPage.cardGrid", "GridLayoutGroup" },
			{ "EntrenchmentTimeDialogue.HoursPrefab", "Text" },
			{ "EntrenchmentTimeDialogue.MinutesPrefab", "Text" },
			{ "EntrenchmentTimeDialogue.DaysPrefab", "Text" },
			{ "EntrenchmentTimeDialogue.MonthsPrefab", "Text" },
			{ "EntrenchmentTimeDialogue.YearsPrefab", "Text" },
			{ "EntrenchmentTimeDialogue.HoursListRoot", "GridLayoutGroup" },
			{ "EntrenchmentTimeDialogue.MinutesListRoot", "GridLayoutGroup" },
			{ "EntrenchmentTimeDialogue.DaysListRoot", "GridLayoutGroup" },
			{ "EntrenchmentTimeDialogue.MonthsListRoot", "GridLayoutGroup" },
			{ "EntrenchmentTimeDialogue.YearsListRoot", "GridLayoutGroup" },
			{ "FTUEGuidedPhase.handPrefab", "/FTUEHandController" },
			{ "FTUEGuidedPhase.advancePUDPrefab", "TriggeredEvent /AutoType" },
			{ "FTUEGuidedPhase.staticPUDPrefab", "UIObjectPositioner CanvasGroup /AutoType" },
			{ "BattlePage.roundAnimation", "Animator" },
			{ "BattlePage.skillAnimationRoot", "Animator" },
			{ "BattlePage.pauseButtonRoot", "CanvasGroup" },
			{ "BattlePage.statChangePrefab", "BattleGridSlotOccupantBindings" },
		};

		/// <summary>Prefabs whose field's name doesn't say so: the code instantiates them.</summary>
		static readonly HashSet<string> PrefabFields = new HashSet<string>
		{
			"CityBuildingListDialog.listEntry", "CardStorePage.goldStoreEntry", "CardStorePage.resourceStoreEntry", "CardStorePage.cardStoreEntry",
			"MapView.mobileSquadIcon",
		};

		/// <summary>
		/// Optional references the scenes leave empty (the code checks for them): a snapping list's
		/// pager holds a toggle for each of its pages, which vary; a squad's configurator is given
		/// its page's inventory drop target by the page.
		/// </summary>
		static readonly HashSet<string> Unset = new HashSet<string> { "ScrollRectVerticalSnap.Pagination", "SquadConfigurator.InventoryDropHandler" };

		/// <summary>A class of the game or of the engine's UI, by name.</summary>
		static Type GameType(string name)
		{
			name = name.TrimStart('+', '^');
			return typeof(GuiPage).Assembly.GetTypes().Concat(typeof(Text).Assembly.GetTypes()).First(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
		}

		/// <summary>
		/// The player's start: scene loads are built here from now on, and the first scene of the
		/// build, s_boot, is loaded.
		/// </summary>
		public static void LoadBootScene()
		{
			SceneManager.sceneLoading -= OnSceneLoading;
			SceneManager.sceneLoading += OnSceneLoading;
			SceneManager.LoadScene("s_boot");
		}

		static void OnSceneLoading(Scene scene, LoadSceneMode mode)
		{
			Build(scene.name);
		}

		/// <summary>
		/// Builds the named scene's objects. Called while that scene is the one being loaded, so
		/// the objects belong to it.
		/// </summary>
		static void Build(string sceneName)
		{
			var roots = new List<GameObject>();
			switch (sceneName)
			{
				case "s_boot":
					var entryPoint = CreateInactive("EntryPoint", typeof(EntryPoint), null, roots);
					CreateInactive("BootUI", typeof(BootUI), entryPoint.transform, null);
					break;
				case "s_common":
					foreach (var type in CommonSystems.Concat(ServerStates()))
						CreateInactive(type.Name, type, null, roots);
					break;
				case "s_gui":
					foreach (var type in GuiSystems)
						CreateInactive(type.Name, type, null, roots);
					CreateInactive("UI Camera", typeof(Camera), null, roots).tag = "UI Camera";
					break;
				default:
					// The build holds the scenes SceneNames lists: a scene for each GUI page
					// identifier, and the battle terrains, which hold only art.
					if (sceneName.StartsWith("battle_terrain_") && typeof(SceneNames).GetField(sceneName) != null)
						break;
					if (sceneName == GuiPageIdentifier.None.ToString() || !Enum.IsDefined(typeof(GuiPageIdentifier), sceneName))
					{
						Debug.LogError(string.Format("Scene '{0}' couldn't be loaded because it has not been added to the build settings", sceneName));
						return;
					}
					BuildGuiPage(sceneName, roots);
					break;
			}

			Debug.Log(string.Format("[Player] scene {0}: {1}", sceneName, string.Join(", ", roots.Select(r => r.name))));
			foreach (var root in roots)
				root.SetActive(true);
		}

		/// <summary>
		/// A GUI page scene holds the page object (GuiPage with its identifier and type taken from the
		/// scene name) and, in a child the page activates when shown, the page's own classes. Every
		/// object under the page's canvas is a UI object with a RectTransform.
		/// </summary>
		static void BuildGuiPage(string sceneName, List<GameObject> roots)
		{
			var page = (GuiPage)CreateInactive(sceneName, typeof(GuiPage), null, roots).GetComponent<GuiPage>();
			page.gameObject.AddComponent<RectTransform>();
			SetField(page, "identifier", GuiList.SceneNameToIdentifier(sceneName));
			SetField(page, "pageType", GuiList.SceneNameToPageType(sceneName));

			string[] classes;
			if (!PageContents.TryGetValue(sceneName, out classes))
				return;
			var content = new GameObject(classes[0], typeof(RectTransform));
			content.transform.SetParent(page.transform, false);
			content.SetActive(false);
			page.ObjectsToActivate.Add(content);

			// Prefabs are assets, not scene objects: they sit under an inactive holder, so they
			// never wake, while their instances do.
			var prefabs = new GameObject("Prefabs", typeof(RectTransform));
			prefabs.SetActive(false);
			var scene = new SceneObjects { Prefabs = prefabs.transform };
			scene.Components.Add(content.AddComponent(GameType(classes[0])));
			foreach (var name in classes.Skip(1))
			{
				var holder = content;
				if (!name.StartsWith("+"))
				{
					holder = new GameObject(name.TrimStart('^'), typeof(RectTransform));
					holder.transform.SetParent(name.StartsWith("^") ? page.transform : content.transform, false);
				}
				scene.Components.Add(holder.AddComponent(GameType(name)));
			}
			foreach (var component in scene.Components.ToArray())
				FillSerializedFields(component, scene, 0);
			// A scroll view holds the content it scrolls.
			foreach (var scrollRect in content.GetComponentsInChildren<ScrollRect>(true).Concat(prefabs.GetComponentsInChildren<ScrollRect>(true)))
				if (scrollRect.content == null)
					scrollRect.content = (RectTransform)BlankObject(typeof(RectTransform), "Content", scrollRect.transform, true);
			foreach (var component in scene.Components.ToArray())
			{
				Action<Component> settings;
				if (SceneSettings.TryGetValue(component.GetType(), out settings))
					settings(component);
			}
		}

		/// <summary>
		/// The game's components of one page scene (a serialized field of one of their types refers
		/// to it, as within one scene) and the holder of the scene's prefabs.
		/// </summary>
		class SceneObjects
		{
			public readonly List<Component> Components = new List<Component>();
			public Transform Prefabs;
		}

		static IEnumerable<Type> ServerStates()
		{
			return typeof(GameServer4X).Assembly.GetTypes().Where(t => !t.IsAbstract && IsServerState(t.BaseType)).OrderBy(t => t.Name);
		}

		static bool IsServerState(Type type)
		{
			return type != null && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ServerStateBase<>);
		}

		/// <summary>
		/// The object is built inactive, so its component wakes only after its fields are filled.
		/// </summary>
		static GameObject CreateInactive(string name, Type componentType, Transform parent, List<GameObject> roots)
		{
			var gameObject = new GameObject(name);
			if (parent != null)
				gameObject.transform.SetParent(parent, false);
			gameObject.SetActive(false);
			var component = gameObject.AddComponent(componentType);
			FillSerializedFields(component);
			Action<Component> settings;
			if (SceneSettings.TryGetValue(componentType, out settings))
				settings(component);
			if (roots != null)
				roots.Add(gameObject);
			return gameObject;
		}

		/// <summary>
		/// What the scene would hold: Unity objects get blank objects of their declared type
		/// (components on a child object), arrays and lists of them start empty. In a page scene a
		/// field of one of the game's own component types refers to the scene's component of that
		/// type, or else gets a blank object carrying that component, itself filled the same way; a
		/// prefab (a field named so, or a template) is such an object under the scene's inactive
		/// prefab holder. A singleton lives in a scene of its own, which no field can refer to.
		/// </summary>
		static void FillSerializedFields(Component component, SceneObjects scene = null, int depth = 0)
		{
			FillFields(component, component, scene, depth);
		}

		/// <summary>
		/// Fills the serialized fields of a component, or of a [Serializable] object it holds (whose
		/// Unity objects sit with the component).
		/// </summary>
		static void FillFields(object target, Component component, SceneObjects scene, int depth)
		{
			var unity = typeof(MonoBehaviour).Assembly;
			var game = typeof(GuiPage).Assembly;
			for (var type = target.GetType(); type != null && type.Assembly != unity && type != typeof(object); type = type.BaseType)
			{
				foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute), false) || (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null) || Unset.Contains(type.Name + "." + field.Name))
						continue;
					var value = field.GetValue(target);
					var array = value as Array;
					if (scene != null && array != null && IsUnityObject(array.GetType().GetElementType()))
					{
						// A sized array holds an object in each of its slots.
						for (int i = 0; i < array.Length; i++)
							if (array.GetValue(i) == null)
								array.SetValue(BlankObject(array.GetType().GetElementType(), field.Name + i, component.transform, true), i);
						continue;
					}
					if (scene != null && value != null && depth < 4 && value.GetType().Assembly == game && value.GetType().IsSerializable && !(value is UnityEngine.Object))
						FillFields(value, component, scene, depth + 1);
					// A component made by a field initialiser has no object: Unity's null, which the
					// scene's reference replaces.
					if (value is UnityEngine.Object ? (UnityEngine.Object)value != null : value != null)
						continue;

					var fieldType = field.FieldType;
					if (fieldType.IsArray && IsUnityObject(fieldType.GetElementType()))
						field.SetValue(target, Array.CreateInstance(fieldType.GetElementType(), 0));
					else if (fieldType.IsGenericType && fieldType.GetGenericTypeDefinition() == typeof(List<>) && IsUnityObject(fieldType.GetGenericArguments()[0]))
						field.SetValue(target, Activator.CreateInstance(fieldType));
					else if (IsUnityObject(fieldType) && fieldType.Assembly != game && !fieldType.IsAbstract)
						field.SetValue(target, BlankObject(fieldType, field.Name, scene != null && IsPrefab(field) ? scene.Prefabs : component.transform, scene != null));
					else if (scene != null && typeof(Component).IsAssignableFrom(fieldType) && fieldType.Assembly == game)
						field.SetValue(target, GameComponent(fieldType, field, component, scene, depth));

					string components;
					var created = field.GetValue(target) as UnityEngine.Object;
					if (scene != null && created != null && ObjectComponents.TryGetValue(type.Name + "." + field.Name, out components))
					{
						var gameObject = created as GameObject ?? ((Component)created).gameObject;
						GameObject child = null;
						foreach (var name in components.Split(' '))
						{
							var holder = gameObject;
							if (name.StartsWith("/"))
								holder = child = child ?? (GameObject)BlankObject(typeof(GameObject), name.Substring(1), gameObject.transform, true);
							FillSerializedFields(holder.AddComponent(GameType(name.TrimStart('/'))), scene, depth + 1);
						}
					}
				}
			}
		}

		static Component GameComponent(Type type, FieldInfo field, Component owner, SceneObjects scene, int depth)
		{
			bool prefab = IsPrefab(field);
			var existing = prefab ? null : scene.Components.FirstOrDefault(c => type.IsInstanceOfType(c));
			if (existing != null || type.IsAbstract || type.ContainsGenericParameters || IsSingleton(type) || depth > 3)
				return existing;
			var gameObject = new GameObject(field.Name, typeof(RectTransform));
			gameObject.transform.SetParent(prefab ? scene.Prefabs : owner.transform, false);
			var component = gameObject.AddComponent(type);
			if (!prefab)
				scene.Components.Add(component);
			FillSerializedFields(component, scene, depth + 1);
			return component;
		}

		static bool IsPrefab(FieldInfo field)
		{
			string name = field.Name.ToLower();
			return name.Contains("prefab") || name.Contains("template") || PrefabFields.Contains(field.DeclaringType.Name + "." + field.Name);
		}

		static bool IsSingleton(Type type)
		{
			for (; type != null; type = type.BaseType)
				if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(MonoSingleton<>))
					return true;
			return false;
		}

		static bool IsUnityObject(Type type)
		{
			return typeof(UnityEngine.Object).IsAssignableFrom(type);
		}

		static UnityEngine.Object BlankObject(Type type, string name, Transform parent, bool ui = false)
		{
			if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				var gameObject = ui ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
				gameObject.transform.SetParent(parent, false);
				return type == typeof(GameObject) ? (UnityEngine.Object)gameObject : gameObject.AddComponent(type);
			}
			if (type == typeof(Material))
				return new Material((Shader)null) { name = name };
			if (type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)
				return null;
			var asset = (UnityEngine.Object)Activator.CreateInstance(type, true);
			asset.name = name;
			return asset;
		}

		/// <summary>
		/// The city map holds a tile for each plot of the city, below it; the outer plots take outer
		/// buildings, and a plot waiting for the server shows the city's waiting marker.
		/// </summary>
		static void CityTiles(Component cityMapView)
		{
			var template = cityMapView.transform.parent.GetComponentInChildren<CityTile>(true);
			template.transform.SetParent(cityMapView.transform, false);
			// The level label a tile spawns also shows its building's upgrade (CityTile.RefreshLevel).
			var level = GetField<BuildingSimpleView>(template, "m_levelAsset");
			if (level.GetComponent<EntityUpgradeView>() == null)
				level.gameObject.AddComponent<EntityUpgradeView>();
			SetField(template, "m_serverWaitingAssetName", "CityServerWaiting");
			foreach (MileRa.CityTiles location in Enum.GetValues(typeof(MileRa.CityTiles)))
			{
				var tile = template.name == "CityTile" ? template : UnityEngine.Object.Instantiate(template, template.transform.parent);
				tile.name = location.ToString();
				SetField(tile, "location", location);
				if (location.ToString().StartsWith("External"))
					SetField(tile, "m_placement", EntityPlacementTypes.Outer);
			}
		}

		/// <summary>
		/// The map (or city) camera's Camera is on its object; its movement and zoom curves (set in the scene)
		/// run from 0 to 1 at the full value: a blank placeholder. The box it pans in is an object of
		/// the scene, not of the camera, sized to the largest map the game supports.
		/// </summary>
		static void MapCamera(Component mapCamera)
		{
			mapCamera.gameObject.AddComponent<Camera>();
			var movement = GetField<object>(mapCamera, "m_movementControl");
			((Camera3DMovementControl)movement).m_collider.transform.SetParent(mapCamera.transform.parent, false);
			typeof(Camera3DMovementControl).GetField("dynamicColliderSize", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(movement, true);
			foreach (var control in new[] { "m_movementControl", "m_zoomControl" }.Select(name => GetField<object>(mapCamera, name)))
				foreach (var field in control.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(AnimationCurve)))
					field.SetValue(control, AnimationCurve.Linear(0, 1, 1, 1));
		}

		/// <summary>
		/// A squad of the squad page shows the squad its configurator configures, through a binder
		/// on its object.
		/// </summary>
		static void SquadBinding(GameObject squadPrefab)
		{
			var configurator = squadPrefab.GetComponentInChildren<SquadConfigurator>(true);
			var binder = configurator.gameObject.AddComponent<Lorsalio.UI.Binding.SimpleBinder>();
			SetField(binder.Source, "target", configurator);
			SetField(binder.Source, "memberName", "ConfigurableSquad");
			SetField(binder.Target, "target", configurator.GetComponent<SquadView>());
			SetField(binder.Target, "memberName", "Item");
		}

		/// <summary>
		/// A squad of the squad page has a slot for each place of its grid: a drop target for that
		/// place and, on a child shown while the place is filled, a spawner showing its card through a
		/// card view that can be dragged (made from a prefab beside the squad's).
		/// </summary>
		static void SquadSlots(GameObject squadPrefab)
		{
			var configurator = squadPrefab.GetComponentInChildren<SquadConfigurator>(true);
			var view = configurator.GetComponent<SquadView>();
			var cardView = (GameObject)BlankObject(typeof(GameObject), "CardView", squadPrefab.transform.parent, true);
			FillSerializedFields(cardView.AddComponent<CardView>());
			FillSerializedFields(cardView.AddComponent<CardDragHandler>());
			var slots = new List<InputDropHandler>();
			var spawners = new List<CardViewSpawner>();
			foreach (SquadGridTypes place in Enum.GetValues(typeof(SquadGridTypes)))
			{
				var slot = (SquadDropHandler)BlankObject(typeof(SquadDropHandler), place.ToString(), configurator.transform, true);
				SetField(slot, "GridType", place);
				var spawner = (CardViewSpawner)BlankObject(typeof(CardViewSpawner), "Card", slot.transform, true);
				SetField(spawner, "cardViewPrefab", cardView);
				Binder(view, "Cards", spawner, "SpawnCard", (int)place);
				var shown = slot.gameObject.AddComponent<Lorsalio.UI.Binding.SimpleBinder>();
				SetField(shown.Source, "target", view);
				SetField(shown.Source, "memberName", "SlotFilled");
				SetField(shown.Source, "key", (int)place);
				SetField(shown.Target, "target", spawner.gameObject);
				SetField(shown.Target, "memberName", "SetActive");
				slots.Add(slot);
				spawners.Add(spawner);
			}
			SetField(configurator, "dropHandlers", slots.ToArray());
			SetField(configurator, "cardViewSpawners", spawners.ToArray());
		}

		/// <summary>
		/// The squad page's drag areas are the page itself, which holds the squads' slots and the
		/// inventory's drop target; a dragged card follows the finger on the page's dragAreaRoot.
		/// </summary>
		static void DragAreas(Component page)
		{
			var inventory = GetField<InventoryPage>(page, "monsterInventoryPage");
			foreach (var unused in new[] { GetField<GameObject>(page, "dragAreaCommander"), GetField<GameObject>(page, "dragAreaMonster"), inventory.CardDragArea, inventory.CardDragAreaRoot })
				UnityEngine.Object.Destroy(unused);
			SetField(page, "dragAreaCommander", page.gameObject);
			SetField(page, "dragAreaMonster", page.gameObject);
			inventory.CardDragArea = page.gameObject;
			inventory.CardDragAreaRoot = GetField<GameObject>(page, "dragAreaRoot");
		}

		/// <summary>
		/// The player inventory lists the local player's items: its player view shows the local
		/// player, and its list the resources of that view, each through a binder.
		/// </summary>
		static void InventoryList(Component page)
		{
			var player = page.GetComponent<PlayerView>();
			Binder(page.GetComponent<LocalPlayerStateView>(), "Player", player, "Item");
			Binder(player, "Resources", page.GetComponentInChildren<ResourceInventoryListView>(true), "Items");
		}

		/// <summary>
		/// The arena contest page lists its contests in the list its scroll view scrolls.
		/// </summary>
		static void ArenaContests(Component page)
		{
			var scrollRect = GetField<ScrollRect>(page, "scrollRect");
			var list = page.GetComponentInChildren<ArenaContestListView>(true);
			UnityEngine.Object.Destroy(scrollRect.content.gameObject);
			list.transform.SetParent(scrollRect.transform, false);
			scrollRect.content = (RectTransform)list.transform;
			Binder(page, "Contests", list, "Items");
		}

		static void Binder(Component source, string sourceMember, Component target, string targetMember, int sourceKey = 0)
		{
			var binder = target.gameObject.AddComponent<Lorsalio.UI.Binding.SimpleBinder>();
			SetField(binder.Source, "target", source);
			SetField(binder.Source, "memberName", sourceMember);
			SetField(binder.Source, "key", sourceKey);
			SetField(binder.Target, "target", target);
			SetField(binder.Target, "memberName", targetMember);
		}

		/// <summary>
		/// A tier of the research tree shows the research of each of its rows: a view per row,
		/// bound to the tier's node of that row.
		/// </summary>
		static void ResearchTier(ResearchTreeTier tier)
		{
			foreach (ResearchTreeTier.Rows row in Enum.GetValues(typeof(ResearchTreeTier.Rows)))
			{
				var view = (ResearchView)BlankObject(typeof(ResearchView), row.ToString(), tier.transform, true);
				FillSerializedFields(view);
				Binder(tier, "Nodes", view, "Item", (int)row);
			}
		}

		/// <summary>
		/// The prison lists the players its filter picks; a row shows the player of its id and that
		/// player's hero, each through a binder.
		/// </summary>
		static void Prisoners(MagicPrisonDialog prison)
		{
			var list = prison.GetComponentInChildren<DeferredPlayerListView>(true);
			var row = GetField<DeferredPlayerView>(list, "ViewPrefab");
			var player = row.gameObject.AddComponent<PlayerView>();
			var hero = row.gameObject.AddComponent<HeroView>();
			FillSerializedFields(player);
			FillSerializedFields(hero);
			Binder(row, "Player", player, "Item");
			Binder(player, "HeroInfo", hero, "Item");
			prison.PlayerIds.AddListener(() => list.Items = prison.PlayerIds.Value);
		}

		/// <summary>
		/// The object references of the component's scene (on the page's content) name its object.
		/// </summary>
		static void Reference(Component named, string name)
		{
			var type = typeof(ObjectReferences).GetNestedType("Reference", BindingFlags.NonPublic);
			var reference = Activator.CreateInstance(type);
			type.GetField("referencedObject").SetValue(reference, named.gameObject);
			type.GetField("name").SetValue(reference, name);
			var references = Array.CreateInstance(type, 1);
			references.SetValue(reference, 0);
			SetField(named.transform.parent.GetComponent<ObjectReferences>(), "m_references", references);
		}

		/// <summary>
		/// The battle's scene holds a layout for each team: a marker for each place of its squad's
		/// grid, holding the place's bindings and the anchor its unit stands on. A unit without art
		/// of its own is shown by the bundles' placeholder animation prefabs.
		/// </summary>
		static void BattleLayouts(Component battlePage)
		{
			var root = GetField<GameObject>(battlePage, "animationSceneRoot");
			var anchor = GetField<GameObject>(battlePage, "spineAnchorPrefab");
			foreach (var team in new[] { BattleSquadLayout.Team.Attackers, BattleSquadLayout.Team.Defenders })
			{
				var layout = (BattleSquadLayout)BlankObject(typeof(BattleSquadLayout), team + " layout", root.transform);
				layout.SquadTeam = team;
				foreach (var place in typeof(BattleSquadLayout).GetFields().Where(f => f.FieldType == typeof(GameObject)))
				{
					var marker = (GameObject)BlankObject(typeof(GameObject), place.Name, layout.transform);
					marker.AddComponent<BattleGridSlotBindings>();
					BlankObject(typeof(GameObject), anchor.name, marker.transform);
					place.SetValue(layout, marker);
				}
			}
			SetField(battlePage, "placeHolderCommanderAnimationPrefab", "PlaceHolderCommanderAnimationPrefab");
			SetField(battlePage, "placeHolderMonsterAnimationPrefab", "PlaceHolderMonsterAnimationPrefab");
		}

		/// <summary>
		/// A root object for each tab of a page (pageRoots, indexed by the tab enum); a tab whose
		/// page is in the scene (the alliance menu's Leaderboard) is that page's object.
		/// </summary>
		static void SubPageRoots(Component page, Type tabs)
		{
			var roots = Enum.GetNames(tabs).Select(tab =>
			{
				var existing = page.GetComponentsInChildren<GuiPageContent>(true).FirstOrDefault(c => c.GetType().Name == tab + "Page");
				return existing != null ? existing.gameObject : (GameObject)BlankObject(typeof(GameObject), tab, page.transform, true);
			});
			SetField(page, "pageRoots", roots.ToArray());
		}

		/// <summary>
		/// The alliance page shows the player's alliance (its view) and lists its members and, on
		/// the Requests tab, the requests to join, each row made from its list's prefab.
		/// </summary>
		static void AllianceMembers(AllianceMenu menu)
		{
			var view = menu.GetComponent<AllianceView>();
			var lists = menu.GetComponentsInChildren<AllianceMemberList>(true);
			SetField(lists[1], "memberType", AllianceMemberList.AllianceMemberListMemberType.Request);
			FillSerializedFields(GetField<GameObject>(lists[0], "allianceMemberPrefab").AddComponent<AllianceMemberView>());
			FillSerializedFields(GetField<GameObject>(lists[1], "allianceMemberPrefab").AddComponent<AllianceMemberRequestView>());
			menu.Alliance.AddListener(() =>
			{
				view.Item = menu.Alliance.Value;
				foreach (var list in lists)
					list.Alliance = menu.Alliance.Value;
			});
		}

		/// <summary>
		/// A chat page lists the rooms the player has joined, as they are joined.
		/// </summary>
		static void ChatRooms(ChatRoomDynamicListView rooms)
		{
			Action<ChatRoom> joined = null;
			joined = room =>
			{
				if (rooms == null)
					ChatState._onChatRoomJoined -= joined;
				else
					rooms.Items = ChatState.Instance.JoinedChatRooms.Values.ToList();
			};
			ChatState._onChatRoomJoined += joined;
			joined(null);
		}

		/// <summary>
		/// A chat page shows the room shown last, its messages listed.
		/// </summary>
		static void OpenChatRoom(ChatRoomView view)
		{
			SetField(view, "populateChatMessages", true);
			var messages = view.transform.parent.GetComponentInChildren<ChatMessageDynamicListView>(true);
			view.ChatMessages.AddListener(() => messages.Items = view.ChatMessages.Value);
			Action shown = null;
			shown = () =>
			{
				if (view == null)
					ChatState._onShowRoom -= shown;
				else
					view.Item = ChatState.ActiveChatRoom;
			};
			ChatState._onShowRoom += shown;
			shown();
		}

		/// <summary>
		/// The time picker's wheels (hours, minutes, day, month, year) are each a snapping list of
		/// its own, scrolling the list of its unit's values; the one wheel the fields shared goes.
		/// </summary>
		static void TimeWheels(EntrenchmentTimeDialogue dialog)
		{
			UnityEngine.Object.Destroy(GetField<ScrollRectVerticalSnap>(dialog, "hours").gameObject);
			var lists = new[] { dialog.HoursListRoot, dialog.MinutesListRoot, dialog.DaysListRoot, dialog.MonthsListRoot, dialog.YearsListRoot };
			var wheels = new[] { "hours", "minutes", "day", "month", "year" };
			for (int i = 0; i < wheels.Length; i++)
			{
				var wheel = (GameObject)BlankObject(typeof(GameObject), wheels[i], dialog.transform, true);
				lists[i].transform.SetParent(wheel.transform, false);
				wheel.AddComponent<ScrollRect>().content = (RectTransform)lists[i].transform;
				var snap = wheel.AddComponent<ScrollRectVerticalSnap>();
				FillSerializedFields(snap);
				SetField(dialog, wheels[i], snap);
			}
		}

		/// <summary>
		/// The page's tab radio holds a toggle per tab.
		/// </summary>
		static void Radio(Component page, Type tabs)
		{
			var radioHandler = GetField<RadioHandler>(page, "radioHandler");
			foreach (var tab in Enum.GetNames(tabs))
				BlankObject(typeof(Toggle), tab, radioHandler.transform, true);
			radioHandler.RefreshFromChildren();
		}

		/// <summary>
		/// The page's tabs: a radio of toggles, one per RadioHandler_ method of the page, which it
		/// calls; the first is on when the page opens.
		/// </summary>
		static void RadioTabs(Component page)
		{
			var radio = (RadioHandler)BlankObject(typeof(RadioHandler), "Tabs", page.transform, true);
			var group = radio.gameObject.AddComponent<ToggleGroup>();
			var toggles = GetField<List<ToggleHandler.UiToggle>>(radio, "toggleList");
			foreach (var method in page.GetType().GetMethods().Where(m => m.Name.StartsWith("RadioHandler_")))
			{
				var toggle = (Toggle)BlankObject(typeof(Toggle), method.Name.Substring("RadioHandler_".Length), radio.transform, true);
				toggle.group = group;
				toggle.onValueChanged.AddListener(on => method.Invoke(page, new object[] { on }));
				toggles.Add(new ToggleHandler.UiToggle(toggle) { toggleStateOnEnable = toggles.Count == 0 });
			}
		}

		/// <summary>
		/// The list in the field sits in a scroll view of its own, carrying the given components.
		/// </summary>
		static void ScrollView(Component owner, string field, params Type[] components)
		{
			var content = GetField<RectTransform>(owner, field);
			var scrollView = (GameObject)BlankObject(typeof(GameObject), field + " view", owner.transform, true);
			content.SetParent(scrollView.transform, false);
			scrollView.AddComponent<ScrollRect>().content = content;
			foreach (var type in components)
				FillSerializedFields(scrollView.AddComponent(type));
		}

		/// <summary>
		/// The tutorial's objects: the manager's flow beside it, and its prefabs (under an inactive
		/// holder): the command processor with the guide's hand, dialogues and touchable areas, and the
		/// blocker they sit on. A dialogue's typing events are set, as the scene serializes them.
		/// </summary>
		static void Tutorial(Component manager)
		{
			((FTUEManager)manager).ftueFlow = ((GameObject)BlankObject(typeof(GameObject), "FTUEFlow", manager.transform)).AddComponent<FTUEFlow>();
			var prefabs = (GameObject)BlankObject(typeof(GameObject), "Prefabs", manager.transform);
			prefabs.SetActive(false);
			var processor = ((GameObject)BlankObject(typeof(GameObject), "FTUEGuidedPhase", prefabs.transform, true)).AddComponent<FTUEGuidedPhase>();
			FillSerializedFields(processor, new SceneObjects { Prefabs = prefabs.transform });
			foreach (var autoType in prefabs.GetComponentsInChildren<AutoType>(true))
				foreach (var field in new[] { "onStart", "onComplete" })
					SetField(autoType, field, new UnityEngine.Events.UnityEvent());
			SetField(manager, "commandProcessorPrefab", processor);
			SetField(manager, "uiBlockerPrefab", BlankObject(typeof(GameObject), "UIBlocker", prefabs.transform, true));
		}

		/// <summary>
		/// A button of the page that calls its handler, named for the tutorial's steps
		/// (UIElementIdentifier "Page/Name").
		/// </summary>
		static void ElementButton(Component page, string name, string handler)
		{
			var button = (Button)BlankObject(typeof(Button), name, page.transform, true);
			button.onClick.AddListener(() => page.GetType().GetMethod(handler).Invoke(page, null));
			SetField(button.gameObject.AddComponent<UIElementIdentifier>(), "ID", page.GetType().Name + "/" + name);
		}

		/// <summary>
		/// The speedup dialog's lists show the speedup items of the dialog's building or research,
		/// the production speedups of its card and the speedup items of its crafting job, a view per
		/// item, each made from its list's prefab.
		/// </summary>
		static void SpeedupList(EntitySpeedupDialog dialog)
		{
			var entityList = dialog.GetComponentInChildren<EntitySpeedupListView>(true);
			ConsumableItems(entityList, ResourceClasses.SpeedUp, typeof(EntitySpeedupView));
			dialog.Entity.AddListener(() => entityList.ParentEntity = dialog.Entity.Value);
			dialog.EntitySpeedupItems.AddListener(() => entityList.Items = dialog.EntitySpeedupItems.Value);
			var cardList = dialog.GetComponentInChildren<CardSpeedupListView>(true);
			ConsumableItems(cardList, ResourceClasses.ProductionSpeedUp, typeof(CardSpeedupView));
			dialog.Card.AddListener(() => cardList.ParentCard = dialog.Card.Value);
			dialog.CardSpeedupItems.AddListener(() => cardList.Items = dialog.CardSpeedupItems.Value);
			var craftingList = dialog.GetComponentInChildren<CraftingSpeedupListView>(true);
			ConsumableItems(craftingList, ResourceClasses.SpeedUp, typeof(CraftingSpeedupView));
			dialog.CraftingState.AddListener(() => craftingList.ParentCraftingState = dialog.CraftingState.Value);
			dialog.CraftingSpeedupItems.AddListener(() => craftingList.Items = dialog.CraftingSpeedupItems.Value);
		}

		/// <summary>
		/// A list of consumable items lists one class of item, its views made from a prefab of the given view.
		/// </summary>
		static void ConsumableItems(ConsumableItemListView list, ResourceClasses resourceClass, Type viewType)
		{
			typeof(ConsumableItemListView).GetField("resourceClass", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(list, resourceClass);
			var prefab = (GameObject)BlankObject(typeof(GameObject), "ViewPrefab", list.transform, true);
			prefab.SetActive(false);
			var view = prefab.AddComponent(viewType);
			FillSerializedFields(view);
			SetField(list, "ViewPrefab", view);
		}

		/// <summary>
		/// The VIP page lists its time items and its XP items, a view per item.
		/// </summary>
		static void VipItems(VipPage page)
		{
			var lists = page.GetComponentsInChildren<ConsumableItemListView>(true);
			ConsumableItems(lists[0], ResourceClasses.VipTime, typeof(VipTimeItemView));
			ConsumableItems(lists[1], ResourceClasses.VipXp, typeof(VipXpItemView));
			page.VipItems.AddListener(() =>
			{
				foreach (var list in lists)
					list.Items = page.VipItems.Value;
			});
		}

		/// <summary>
		/// The card store's pack entry loads its deck preview and shows its draw (the parameters of
		/// a draw pack, on a child of it).
		/// </summary>
		static void CardPackEntry(Component cardStore)
		{
			var entry = GetField<GameObject>(cardStore, "cardStoreEntry");
			SetField(entry.GetComponent<StoreBundleView>(), "loadCardPreviews", true);
			var draw = (GameObject)BlankObject(typeof(GameObject), "Draw", entry.transform, true);
			SetField(draw.AddComponent<StoreBundlePurchaseCallbackParameterComponent>(), "bundleType", StoreBundleItemTypes.DrawPack);
		}

		/// <summary>
		/// The synthesis page's sacrifice slot is a drop target of its own, holding the sacrifice's card.
		/// </summary>
		static void SacrificeSlot(Component synthesisPage)
		{
			var slot = (GameObject)BlankObject(typeof(GameObject), "SacrificeSlot", synthesisPage.transform, true);
			((SynthesisPage)synthesisPage).SacrificeDropHandler = slot.AddComponent<InputDropHandler>();
			SetField(synthesisPage, "sacrificeCardView", slot.AddComponent<CardView>());
		}

		/// <summary>
		/// The auction house's tabs: a toggle per view, which switches the page to it.
		/// </summary>
		static void AuctionTabs(Component auctionPage)
		{
			foreach (AuctionPage.AuctionView view in Enum.GetValues(typeof(AuctionPage.AuctionView)))
			{
				var toggle = (Toggle)BlankObject(typeof(Toggle), view.ToString(), auctionPage.transform, true);
				var tab = toggle.gameObject.AddComponent<AuctionTabTypeData>();
				tab.PageType = view;
				toggle.onValueChanged.AddListener(tab.OnToggleChange);
			}
		}

		static void ServerList(Component landingPage)
		{
			var button = GetField<GameObject>(landingPage, "m_serverButtonPrefab");
			button.AddComponent<RectTransform>();
			FillSerializedFields(button.AddComponent<ConnectToServer>());

			var content = GetField<RectTransform>(landingPage, "m_scrollContentParent");
			var scrollView = new GameObject("Scroll View");
			scrollView.transform.SetParent(landingPage.transform, false);
			content.SetParent(scrollView.transform, false);
			scrollView.AddComponent<ScrollRect>().content = content;
		}

		static T GetField<T>(object target, string fieldName)
		{
			return (T)target.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
		}

		static void SetField(object target, string fieldName, object value)
		{
			target.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
		}
	}
}
