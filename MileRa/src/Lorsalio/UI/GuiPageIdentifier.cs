/*
 * Defines the identifiers the UI uses to tell its pages apart. GuiPageSortOrder gives numeric
 * layers, PageType gives three page kinds, and GuiPageIdentifier gives each named page a fixed
 * 32-bit value. Every identifier except None carries a s_menu_, s_dialog_ or s_overlay_ prefix,
 * matching the three PageType members. The values are written out explicitly, so the order of
 * members never affects what integer a page maps to.
 */
namespace Lorsalio.UI
{
    /// <summary>
    /// Layers are spaced in blocks of 200, from Background at 0 to Menu at 200 to Dialog at 400.
    /// Inside each block the Particle entry adds 50 and the Overlay entry adds 100. So every Dialog
    /// value is larger than every Menu value, and every Menu value is larger than every Background
    /// value.
    /// </summary>
    public enum GuiPageSortOrder
    {
        /// <summary>
        /// At 0 this is also the value any unassigned GuiPageSortOrder holds by default.
        /// </summary>
        Background = 0,
        /// <summary>
        /// Each Particle entry sits 50 above its base layer and 50 below its overlay. A value such
        /// as 75 could go between them without renumbering anything.
        /// </summary>
        BackgroundParticle = 50,
        /// <summary>
        /// The Overlay entry is the top of the Background block. The next block begins 100 higher,
        /// at 200.
        /// </summary>
        BackgroundOverlay = 100,

        /// <summary>
        /// Menu starts the second block, 200 above Background. So MenuParticle is 250 and
        /// MenuOverlay is 300.
        /// </summary>
        Menu = 200,
        MenuParticle = 250,
        MenuOverlay = 300,

        /// <summary>
        /// Dialog starts the third block at 400, above MenuOverlay's 300. Any dialog layer
        /// therefore ranks above all menu layers.
        /// </summary>
        Dialog = 400,
        DialogParticle = 450,
        /// <summary>
        /// At 500, DialogOverlay is the largest sort order defined.
        /// </summary>
        DialogOverlay = 500
    }

    /// <summary>
    /// The three kinds match the s_menu_, s_dialog_ and s_overlay_ prefixes of the
    /// GuiPageIdentifier members. Their values are implicit (0, 1, 2), so reordering them changes
    /// their integers.
    /// </summary>
    public enum PageType
    {
        Menu,
        Dialog,
        Overlay
    }


    /// <summary>
    /// Each page has a hand-set int value. The values are unordered and span both negative and
    /// positive ranges, so they can't be compared by size or iterated as a range. C# accepts two
    /// members with the same value, and they become aliases; Enum.ToString could then return either
    /// name. A new page therefore needs a value no other member uses.
    /// </summary>
    public enum GuiPageIdentifier
    {
        /// <summary>
        /// Zero is the default for any unassigned GuiPageIdentifier field, so such a field reads as
        /// None rather than as a real page.
        /// </summary>
        None = 0,
        /// <summary>
        /// Three dialog entries come before the menu block, so the members aren't grouped strictly
        /// by prefix.
        /// </summary>
        s_dialog_confirmation = 1412695180, // 1412695180
        s_dialog_general_info = -293463870, // -293463870
        s_dialog_password_reset_page = 830956174, // 830956174
        /// <summary>
        /// The s_menu_ run starts here and continues until the s_dialog_ entries resume below.
        /// </summary>
        s_menu_landing_page = -1556197793, // -1556197793
        s_menu_loading_page = 4406996, // 4406996
        s_menu_login_page = 1771595825, // 1771595825
        s_menu_register_page = -1655718412, // -1655718412
        s_menu_account_management = -1326122681, // -1326122681
        s_menu_alliance_help = 617177268, // 617177268
        s_menu_alliance_info = -406385329, // -406385329
        s_menu_alliance_trade = -2076812727, // -2076812727
        s_menu_arena_campaign_select = -280961178, // -280961178
        s_menu_arena_contests = -981551029, // -981551029
        s_menu_arena_event_select = -1279830341, // -1279830341
        s_menu_arena_main = 471840453, // 471840453
        s_menu_arena_training_ground = -303953908, // -303953908
        s_menu_auction_house = -1282502190, // -1282502190
        s_menu_battle_anamatic = 121552337, // 121552337
        s_menu_bookmark_page = -1414490744, // -1414490744
        s_menu_card_inventory_page = 1976293603, // 1976293603
        s_menu_card_store = -1158752553, // -1158752553
        s_menu_chat_messenger = 846139367, // 846139367
        s_menu_city_map = 1600581991, // 1600581991
        s_menu_commander_house = -1480100725, // -1480100725
        s_menu_contested_map = -1067481760, // -1067481760
        s_menu_crafting = 1599544573, // 1599544573
        s_menu_crafting_equipment = 483710922, // 483710922
        s_menu_crafting_inventory = 2126596223, // 2126596223
        s_menu_crafting_main_menu = -1818548804, // -1818548804
        s_menu_ftue_register = -1212715258, // -1212715258
        s_menu_gold_store = 318148134, // 318148134
        s_menu_guest_login = 975693561, // 975693561
        s_menu_hero = -944729218, // -944729218
        s_menu_incoming_attacks = -371514153, // -371514153
        s_menu_initial_player_info = -2105320315, // -2105320315
        s_menu_intro_establishment = -1896364080, // -1896364080
        s_menu_leaderboard = -1705775720, // -1705775720
        s_menu_main_map = 344717285, // 344717285
        s_menu_player_inventory = -515715138, // -515715138
        s_menu_report_inbox = -1225172812, // -1225172812
        s_menu_research_categories = 1443829047, // 1443829047
        s_menu_research_hero = 1499219234, // 1499219234
        s_menu_settings = -1534447953, // -1534447953
        s_menu_store_hub = -1378012361, // -1378012361
        s_menu_synthesis_animation = 465747157, // 465747157
        s_menu_vip = 859335278, // 859335278
        /// <summary>
        /// From here the dialog pages are listed, mostly in alphabetical order, until the overlay
        /// pages begin.
        /// </summary>
        s_dialog_alliance_advert = 1056064988, // 1056064988
        s_dialog_alliance_assign_rank = 2101370054, // 2101370054
        s_dialog_alliance_create = -439004884, // -439004884
        s_dialog_alliance_join = -1159879328, // -1159879328
        s_dialog_alliance_manage = 1316035485, // 1316035485
        s_dialog_alliance_request = -903478244, // -903478244
        s_dialog_alliance_request_accept = 1259958821, // 1259958821
        s_dialog_alliance_required = 2109147485, // 2109147485
        s_dialog_alliance_summary = 1067052512, // 1067052512
        s_dialog_alliance_trading_help = -1565268646, // -1565268646
        s_dialog_already_crafting = -1102460062, // -1102460062
        s_dialog_arena_reward = 678976927, // 678976927
        s_dialog_arena_unit_selection = 1476417894, // 1476417894
        s_dialog_ark_info = 1441809937, // 1441809937
        s_dialog_ark_selection = 845871357, // 845871357
        s_dialog_ascension_warning = -1122164747, // -1122164747
        s_dialog_auction_bid = -1976200918, // -1976200918
        s_dialog_auction_filter = 919133129, // 919133129
        s_dialog_auction_search = -33792141, // -33792141
        s_dialog_auction_set_reserve = 1722003171, // 1722003171
        s_dialog_avatar_select = 519213091, // 519213091
        s_dialog_ballista = 1019115452, // 1019115452
        s_dialog_battle_history = -344869109, // -344869109
        s_dialog_battle_log_display = 1871921708, // 1871921708
        s_dialog_battle_report = 217436726, // 217436726
        s_dialog_bookmark_preview = -85957973, // -85957973
        s_dialog_building_upgrade_breakdown = -1225272615, // -1225272615
        s_dialog_bundle_details = -2104835632, // -2104835632
        s_dialog_cannot_afford = -1911711377, // -1911711377
        s_dialog_card_details = -1069288166, // -1069288166
        s_dialog_card_draw_results_page = 854430038, // 854430038
        s_dialog_chat_bookmark = 1319154257, // 1319154257
        s_dialog_chat_message_details = -1677613625, // -1677613625
        s_dialog_chat_room_contact_options = -784893172, // -784893172
        s_dialog_chat_saved_messages = -382914934, // -382914934
        s_dialog_chat_settings = 1904705673, // 1904705673
        s_dialog_city_building_info = -1057287893, // -1057287893
        s_dialog_city_building_list = 1337645156, // 1337645156
        s_dialog_city_build_req = 839707118, // 839707118
        s_dialog_city_entrenchment = 957354668, // 957354668
        s_dialog_city_reward = 507357032, // 507357032
        s_dialog_coming_soon = 1297917440, // 1297917440
        s_dialog_consume_multiple = 585053901, // 585053901
        s_dialog_crafting_equipment_recipe_info = -1944504042, // -1944504042
        s_dialog_crafting_material_info = 1483880301, // 1483880301
        s_dialog_daily_reward = 475753171, // 475753171
        s_dialog_events = 1622865270, // 1622865270
        s_dialog_event_details = 739685804, // 739685804
        s_dialog_event_interstitial = 185481578, // 185481578
        s_dialog_event_rewards = -1223516143, // -1223516143
        s_dialog_general_store = -1770259504, // -1770259504
        s_dialog_gift_loot = 356520331, // 356520331
        s_dialog_help_general = 1967963504, // 1967963504
        s_dialog_help_monsterskill = -1896375516, // -1896375516
        s_dialog_help_monsterstats = -2020796167, // -2020796167
        s_dialog_help_player_performance = 1830643868, // 1830643868
        /// <summary>
        /// Small positive values like this are as valid as the large negative ones; nothing here
        /// needs a particular range.
        /// </summary>
        s_dialog_help_prison = 10617801, // 10617801
        s_dialog_help_reign = 1285821131, // 1285821131
        s_dialog_hero_items = -614123861, // -614123861
        s_dialog_hero_level_up = -1632648525, // -1632648525
        s_dialog_hero_states = -1845656422, // -1845656422
        s_dialog_interstitials_small = 1227707186, // 1227707186
        s_dialog_invalid_amount = -388780102, // -388780102
        s_dialog_loot_chest_reward = -616599265, // -616599265
        s_dialog_loot_info = -1453773918, // -1453773918
        s_dialog_magic_prison = 386019444, // 386019444
        s_dialog_mana_convert = -1628787496, // -1628787496
        s_dialog_map_base_build = 1810283923, // 1810283923
        s_dialog_map_base_list = -615634754, // -615634754
        s_dialog_map_overview = 466187151, // 466187151
        s_dialog_monster_bundle_details = 1072192569, // 1072192569
        s_dialog_monster_production = 1632194787, // 1632194787
        s_dialog_monument_donate = 1423938429, // 1423938429
        s_dialog_monument_donations = -1113458101, // -1113458101
        s_dialog_monument_help = 14863627, // 14863627
        s_dialog_more_menu = -970123243, // -970123243
        s_dialog_new_chatroom = -961579269, // -961579269
        s_dialog_new_conversation = -1334321323, // -1334321323
        s_dialog_oversight_details = 164484302, // 164484302
        s_dialog_player_donate = -1357979924, // -1357979924
        s_dialog_player_profile = -420010391, // -420010391
        s_dialog_power_breakdown = 1105155993, // 1105155993
        s_dialog_promo_info = -499554238, // -499554238
        s_dialog_quests = -1415315704, // -1415315704
        s_dialog_quest_sets = -106032336, // -106032336
        s_dialog_ranked_roles_help = -1702176819, // -1702176819
        s_dialog_registration = 2124525847, // 2124525847
        s_dialog_rename_bookmark = -1011006837, // -1011006837
        s_dialog_research_breakdown = 1541622882, // 1541622882
        s_dialog_research_detail = -1884909845, // -1884909845
        s_dialog_research_tree = 22951127, // 22951127
        s_dialog_reset_stat_points = -1007787677, // -1007787677
        s_dialog_set_bookmark_name = 1114239187, // 1114239187
        s_dialog_set_time = -1618293925, // -1618293925
        s_dialog_shame_hero = 515274027, // 515274027
        s_dialog_shield_help = 1100178846, // 1100178846
        s_dialog_shield_warning = 437874478, // 437874478
        s_dialog_skill_icon_render = 411161545, // 411161545
        s_dialog_skill_info = -270444554, // -270444554
        s_dialog_skill_reward = -1305540245, // -1305540245
        s_dialog_speedup = -1656228330, // -1656228330
        s_dialog_speedup_request = -1828085333, // -1828085333
        s_dialog_squad_overview = -2018426131, // -2018426131
        s_dialog_squad_selection = -39762496, // -39762496
        s_dialog_stat_breakdown = 1829486132, // 1829486132
        s_dialog_stat_points = 1990362990, // 1990362990
        s_dialog_store_purchase_results_page = 1733970626, // 1733970626
        s_dialog_store_warn_capacity = 1098858883, // 1098858883
        s_dialog_synthesis_research = -590826471, // -590826471
        s_dialog_synthesis_retry = -1978936288, // -1978936288
        s_dialog_synthesis_selection = 1849944874, // 1849944874
        s_dialog_teleport = 2090797086, // 2090797086
        s_dialog_teleport_invalid = 1601863336, // 1601863336
        s_dialog_teleport_warning = -458385170, // -458385170
        s_dialog_tile_more_info = 1237537766, // 1237537766
        s_dialog_tile_unit_details = -1309553165, // -1309553165
        s_dialog_trade_request = 326156512, // 326156512
        s_dialog_unit_transfer = -1779778002, // -1779778002
        s_dialog_use_shield = -1252625925, // -1252625925
        s_dialog_vipxp = 609818882, // 609818882
        s_dialog_vip_buy_time = 1803608558, // 1803608558
        s_dialog_vip_firsttime = 804370174, // 804370174
        s_dialog_vip_protection = -1465048843, // -1465048843
        s_dialog_vip_rewards = -882760431, // -882760431
        s_dialog_vip_rules = 1937637722, // 1937637722
        /// <summary>
        /// The s_overlay_ pages follow, each paired with PageType.Overlay by its prefix.
        /// </summary>
        s_overlay_card_draw_animation = -2057410435, // -2057410435
        s_overlay_city = -1709602786, // -1709602786
        s_overlay_city_context_menu = -1632801401, // -1632801401
        s_overlay_expanding_chat = -1317066160, // -1317066160
        s_overlay_hero_render = -1977104920, // -1977104920
        s_overlay_main_menu_bar = -1240751485, // -1240751485
        s_overlay_map_sidebar = -2065211562, // -2065211562
        s_overlay_map_tile_info = 1208190132, // 1208190132
        s_overlay_region_snapshot_view = -441019650, // -441019650
        s_overlay_resource_bar = -249406791, // -249406791
        /// <summary>
        /// Last member of the enum. A page added after it needs its own explicit value; left
        /// implicit, it would get this value plus one, whether or not that value is already used.
        /// </summary>
        s_overlay_simple_resource_bar = 1744966454, // 1744966454
    }
}
