/*
 * String constants that name scenes, one per field, and each value is spelled exactly like its
 * identifier. Every value starts with s_ except the battle_terrain_ group. The rest fall under
 * s_menu_, s_dialog_ and s_overlay_ prefixes, besides three names with only the s_ prefix at the
 * top. There are no methods and no state. Because every field is const, the compiler copies each
 * string into every caller at build time, so a changed value only reaches code that is rebuilt
 * afterwards.
 */
using UnityEngine;

namespace Lorsalio.Utils
{
  /// <summary>
  /// Holds only const members, which C# makes implicitly static, so they are read through the type
  /// name as SceneNames.s_boot. An instance of this class gives access to none of them.
  /// </summary>
  public class SceneNames
  {
    /// <summary>
    /// s_boot, s_common and s_gui are the only names with no category word after the s_ prefix. A
    /// new entry like them falls outside the prefix groups the rest of the list follows.
    /// </summary>
    public const string s_boot = "s_boot";
    public const string s_common = "s_common";
    public const string s_gui = "s_gui";
    /// <summary>
    /// The entries from here through s_menu_guest_login mix s_menu_ and s_dialog_ prefixes.
    /// Position in the list carries no meaning; only the string value does.
    /// </summary>
    public const string s_menu_loading_page = "s_menu_loading_page";
    public const string s_menu_landing_page = "s_menu_landing_page";
    public const string s_menu_login_page = "s_menu_login_page";
    public const string s_menu_register_page = "s_menu_register_page";
    public const string s_dialog_password_reset_page = "s_dialog_password_reset_page";
    public const string s_dialog_general_info = "s_dialog_general_info";
    public const string s_dialog_confirmation = "s_dialog_confirmation";
    public const string s_menu_guest_login = "s_menu_guest_login";
    /// <summary>
    /// From here to s_dialog_vipxp the s_dialog_ entries run in ordinal alphabetical order, with
    /// underscore sorting before letters, so city_build_req precedes city_building_info. Keeping
    /// that order only eases finding an entry by eye, since field order has no effect on the
    /// values.
    /// </summary>
    public const string s_dialog_alliance_request_accept = "s_dialog_alliance_request_accept";
    public const string s_dialog_alliance_summary = "s_dialog_alliance_summary";
    public const string s_dialog_arena_reward = "s_dialog_arena_reward";
    public const string s_dialog_arena_unit_selection = "s_dialog_arena_unit_selection";
    public const string s_dialog_ark_selection = "s_dialog_ark_selection";
    public const string s_dialog_auction_bid = "s_dialog_auction_bid";
    public const string s_dialog_auction_filter = "s_dialog_auction_filter";
    public const string s_dialog_auction_search = "s_dialog_auction_search";
    public const string s_dialog_auction_set_reserve = "s_dialog_auction_set_reserve";
    public const string s_dialog_avatar_select = "s_dialog_avatar_select";
    public const string s_dialog_ballista = "s_dialog_ballista";
    public const string s_dialog_battle_history = "s_dialog_battle_history";
    public const string s_dialog_battle_log_display = "s_dialog_battle_log_display";
    public const string s_dialog_bookmark_preview = "s_dialog_bookmark_preview";
    public const string s_dialog_building_upgrade_breakdown = "s_dialog_building_upgrade_breakdown";
    public const string s_dialog_bundle_details = "s_dialog_bundle_details";
    public const string s_dialog_card_details = "s_dialog_card_details";
    public const string s_dialog_card_draw_results_page = "s_dialog_card_draw_results_page";
    public const string s_dialog_chat_bookmark = "s_dialog_chat_bookmark";
    public const string s_dialog_chat_room_contact_options = "s_dialog_chat_room_contact_options";
    public const string s_dialog_city_build_req = "s_dialog_city_build_req";
    public const string s_dialog_city_building_info = "s_dialog_city_building_info";
    public const string s_dialog_city_building_list = "s_dialog_city_building_list";
    public const string s_dialog_city_entrenchment = "s_dialog_city_entrenchment";
    public const string s_dialog_city_reward = "s_dialog_city_reward";
    public const string s_dialog_general_store = "s_dialog_general_store";
    public const string s_dialog_hero_items = "s_dialog_hero_items";
    public const string s_dialog_hero_level_up = "s_dialog_hero_level_up";
    public const string s_dialog_invalid_amount = "s_dialog_invalid_amount";
    public const string s_dialog_magic_prison = "s_dialog_magic_prison";
    public const string s_dialog_mana_convert = "s_dialog_mana_convert";
    public const string s_dialog_map_base_build = "s_dialog_map_base_build";
    public const string s_dialog_map_base_list = "s_dialog_map_base_list";
    public const string s_dialog_map_overview = "s_dialog_map_overview";
    public const string s_dialog_monster_production = "s_dialog_monster_production";
    public const string s_dialog_monument_donate = "s_dialog_monument_donate";
    public const string s_dialog_monument_donations = "s_dialog_monument_donations";
    public const string s_dialog_more_menu = "s_dialog_more_menu";
    public const string s_dialog_new_chatroom = "s_dialog_new_chatroom";
    public const string s_dialog_new_conversation = "s_dialog_new_conversation";
    public const string s_dialog_player_profile = "s_dialog_player_profile";
    public const string s_dialog_quests = "s_dialog_quests";
    public const string s_dialog_rename_bookmark = "s_dialog_rename_bookmark";
    public const string s_dialog_research_breakdown = "s_dialog_research_breakdown";
    public const string s_dialog_research_detail = "s_dialog_research_detail";
    public const string s_dialog_research_tree = "s_dialog_research_tree";
    public const string s_dialog_set_bookmark_name = "s_dialog_set_bookmark_name";
    public const string s_dialog_set_time = "s_dialog_set_time";
    public const string s_dialog_shame_hero = "s_dialog_shame_hero";
    public const string s_dialog_speedup = "s_dialog_speedup";
    public const string s_dialog_squad_overview = "s_dialog_squad_overview";
    public const string s_dialog_squad_selection = "s_dialog_squad_selection";
    public const string s_dialog_stat_points = "s_dialog_stat_points";
    public const string s_dialog_store_purchase_results_page = "s_dialog_store_purchase_results_page";
    public const string s_dialog_store_warn_capacity = "s_dialog_store_warn_capacity";
    public const string s_dialog_synthesis_retry = "s_dialog_synthesis_retry";
    public const string s_dialog_teleport = "s_dialog_teleport";
    public const string s_dialog_tile_more_info = "s_dialog_tile_more_info";
    public const string s_dialog_tile_unit_details = "s_dialog_tile_unit_details";
    public const string s_dialog_vip_buy_time = "s_dialog_vip_buy_time";
    public const string s_dialog_vip_firsttime = "s_dialog_vip_firsttime";
    public const string s_dialog_vip_protection = "s_dialog_vip_protection";
    public const string s_dialog_vip_rewards = "s_dialog_vip_rewards";
    public const string s_dialog_vip_rules = "s_dialog_vip_rules";
    public const string s_dialog_vipxp = "s_dialog_vipxp";
    /// <summary>
    /// The s_menu_ entries likewise run alphabetically from here to s_menu_vip. The one exception
    /// is s_dialog_unit_transfer, which sits between s_menu_settings and s_menu_vip.
    /// </summary>
    public const string s_menu_alliance_help = "s_menu_alliance_help";
    public const string s_menu_alliance_info = "s_menu_alliance_info";
    public const string s_menu_arena_campaign_select = "s_menu_arena_campaign_select";
    public const string s_menu_arena_contests = "s_menu_arena_contests";
    public const string s_menu_arena_event_select = "s_menu_arena_event_select";
    public const string s_menu_arena_main = "s_menu_arena_main";
    public const string s_menu_arena_training_ground = "s_menu_arena_training_ground";
    public const string s_menu_auction_house = "s_menu_auction_house";
    public const string s_menu_battle_anamatic = "s_menu_battle_anamatic";
    public const string s_menu_bookmark_page = "s_menu_bookmark_page";
    public const string s_menu_card_inventory_page = "s_menu_card_inventory_page";
    public const string s_menu_card_store = "s_menu_card_store";
    public const string s_menu_chat_messenger = "s_menu_chat_messenger";
    public const string s_menu_city_map = "s_menu_city_map";
    public const string s_menu_commander_house = "s_menu_commander_house";
    public const string s_menu_hero = "s_menu_hero";
    public const string s_menu_incoming_attacks = "s_menu_incoming_attacks";
    public const string s_menu_main_map = "s_menu_main_map";
    public const string s_menu_player_inventory = "s_menu_player_inventory";
    public const string s_menu_report_inbox = "s_menu_report_inbox";
    public const string s_menu_research_categories = "s_menu_research_categories";
    public const string s_menu_research_hero = "s_menu_research_hero";
    public const string s_menu_settings = "s_menu_settings";
    /// <summary>
    /// Callers reach this constant by its identifier, so its place inside the s_menu_ run does not
    /// matter. Moving it would change only readability, not any value.
    /// </summary>
    public const string s_dialog_unit_transfer = "s_dialog_unit_transfer";
    public const string s_menu_vip = "s_menu_vip";
    /// <summary>
    /// The s_overlay_ entries run alphabetically from here to s_overlay_resource_bar. Three more
    /// overlay names, s_overlay_card_draw_animation, s_overlay_hero_render and
    /// s_overlay_simple_resource_bar, appear further down outside this run.
    /// </summary>
    public const string s_overlay_city = "s_overlay_city";
    public const string s_overlay_city_context_menu = "s_overlay_city_context_menu";
    public const string s_overlay_expanding_chat = "s_overlay_expanding_chat";
    public const string s_overlay_main_menu_bar = "s_overlay_main_menu_bar";
    public const string s_overlay_map_sidebar = "s_overlay_map_sidebar";
    public const string s_overlay_map_tile_info = "s_overlay_map_tile_info";
    public const string s_overlay_region_snapshot_view = "s_overlay_region_snapshot_view";
    public const string s_overlay_resource_bar = "s_overlay_resource_bar";
    /// <summary>
    /// battle_terrain_ names are the only values here that do not begin with s_. A check that picks
    /// scene names by an s_ prefix would not match them.
    /// </summary>
    public const string battle_terrain_craggy_forest = "battle_terrain_craggy_forest";
    public const string battle_terrain_grassland = "battle_terrain_grassland";
    public const string battle_terrain_marshstone = "battle_terrain_marshstone";
    /// <summary>
    /// From here on, entries follow neither alphabetical nor prefix order. s_dialog_, s_menu_ and
    /// s_overlay_ names are interleaved with the remaining battle_terrain_ ones, so search the
    /// whole list for a name before adding it again.
    /// </summary>
    public const string s_dialog_help_reign = "s_dialog_help_reign";
    public const string battle_terrain_monsternest = "battle_terrain_monsternest";
    public const string battle_terrain_mountain = "battle_terrain_mountain";
    public const string battle_terrain_ruins = "battle_terrain_ruins";
    public const string battle_terrain_volcano = "battle_terrain_volcano";
    public const string s_dialog_skill_info = "s_dialog_skill_info";
    public const string battle_terrain_tower = "battle_terrain_tower";
    public const string battle_terrain_debris = "battle_terrain_debris";
    public const string s_menu_leaderboard = "s_menu_leaderboard";
    public const string s_dialog_synthesis_selection = "s_dialog_synthesis_selection";
    public const string s_dialog_help_monsterskill = "s_dialog_help_monsterskill";
    public const string s_dialog_help_monsterstats = "s_dialog_help_monsterstats";
    public const string s_dialog_help_general = "s_dialog_help_general";
    /// <summary>
    /// Entries in this unordered tail can be looked up only by name. A new s_menu_ or s_dialog_
    /// constant added here stays valid, but the alphabetical runs above do not include it.
    /// </summary>
    public const string s_menu_initial_player_info = "s_menu_initial_player_info";
    public const string s_dialog_coming_soon = "s_dialog_coming_soon";
    public const string s_dialog_daily_reward = "s_dialog_daily_reward";
    public const string s_dialog_synthesis_research = "s_dialog_synthesis_research";
    public const string s_dialog_power_breakdown = "s_dialog_power_breakdown";
    public const string s_dialog_alliance_create = "s_dialog_alliance_create";
    public const string s_dialog_alliance_join = "s_dialog_alliance_join";
    public const string s_dialog_alliance_manage = "s_dialog_alliance_manage";
    public const string s_dialog_alliance_request = "s_dialog_alliance_request";
    public const string s_dialog_monument_help = "s_dialog_monument_help";
    public const string s_dialog_speedup_request = "s_dialog_speedup_request";
    public const string s_dialog_player_donate = "s_dialog_player_donate";
    public const string s_dialog_oversight_details = "s_dialog_oversight_details";
    public const string s_menu_alliance_trade = "s_menu_alliance_trade";
    public const string s_dialog_alliance_trading_help = "s_dialog_alliance_trading_help";
    public const string s_dialog_trade_request = "s_dialog_trade_request";
    public const string s_dialog_ranked_roles_help = "s_dialog_ranked_roles_help";
    public const string s_dialog_battle_report = "s_dialog_battle_report";
    public const string s_dialog_alliance_required = "s_dialog_alliance_required";
    public const string s_dialog_loot_chest_reward = "s_dialog_loot_chest_reward";
    public const string s_dialog_chat_message_details = "s_dialog_chat_message_details";
    public const string s_dialog_chat_saved_messages = "s_dialog_chat_saved_messages";
    public const string s_dialog_help_player_performance = "s_dialog_help_player_performance";
    public const string s_overlay_card_draw_animation = "s_overlay_card_draw_animation";
    public const string s_dialog_alliance_advert = "s_dialog_alliance_advert";
    public const string s_menu_contested_map = "s_menu_contested_map";
    public const string s_menu_intro_establishment = "s_menu_intro_establishment";
    public const string s_menu_gold_store = "s_menu_gold_store";
    public const string s_menu_store_hub = "s_menu_store_hub";
    public const string s_overlay_hero_render = "s_overlay_hero_render";
    public const string s_dialog_cannot_afford = "s_dialog_cannot_afford";
    public const string s_dialog_promo_info = "s_dialog_promo_info";
    public const string s_dialog_reset_stat_points = "s_dialog_reset_stat_points";
    public const string s_menu_account_management = "s_menu_account_management";
    public const string s_dialog_registration = "s_dialog_registration";
    public const string s_dialog_gift_loot = "s_dialog_gift_loot";
    public const string s_dialog_chat_settings = "s_dialog_chat_settings";
    public const string s_menu_synthesis_animation = "s_menu_synthesis_animation";
    public const string s_dialog_teleport_warning = "s_dialog_teleport_warning";
    public const string s_dialog_event_details = "s_dialog_event_details";
    public const string s_dialog_events = "s_dialog_events";
    public const string s_dialog_alliance_assign_rank = "s_dialog_alliance_assign_rank";
    public const string s_dialog_use_shield = "s_dialog_use_shield";
    public const string s_dialog_shield_warning = "s_dialog_shield_warning";
    public const string s_dialog_shield_help = "s_dialog_shield_help";
    public const string s_dialog_skill_reward = "s_dialog_skill_reward";
    public const string s_dialog_quest_sets = "s_dialog_quest_sets";
    public const string s_dialog_skill_icon_render = "s_dialog_skill_icon_render";
    public const string s_menu_ftue_register = "s_menu_ftue_register";
    public const string s_dialog_consume_multiple = "s_dialog_consume_multiple";
    public const string s_dialog_event_rewards = "s_dialog_event_rewards";
    public const string s_dialog_stat_breakdown = "s_dialog_stat_breakdown";
    public const string s_dialog_ascension_warning = "s_dialog_ascension_warning";
    public const string s_dialog_event_interstitial = "s_dialog_event_interstitial";
    public const string s_overlay_simple_resource_bar = "s_overlay_simple_resource_bar";
    public const string s_dialog_ark_info = "s_dialog_ark_info";
    public const string s_menu_crafting_main_menu = "s_menu_crafting_main_menu";
    public const string s_dialog_hero_states = "s_dialog_hero_states";
    public const string s_dialog_interstitials_small = "s_dialog_interstitials_small";
    public const string s_dialog_loot_info = "s_dialog_loot_info";
    public const string s_dialog_crafting_material_info = "s_dialog_crafting_material_info";
    public const string s_menu_crafting_equipment = "s_menu_crafting_equipment";
    public const string s_menu_crafting_inventory = "s_menu_crafting_inventory";
    public const string s_menu_crafting = "s_menu_crafting";
    public const string s_dialog_crafting_equipment_recipe_info = "s_dialog_crafting_equipment_recipe_info";
    public const string s_dialog_already_crafting = "s_dialog_already_crafting";
    public const string s_dialog_help_prison = "s_dialog_help_prison";
    /// <summary>
    /// A constant appended after this one should keep two rules: its value is identical to its
    /// identifier, and it starts with s_ unless it belongs to the battle_terrain_ group.
    /// </summary>
    public const string s_dialog_teleport_invalid = "s_dialog_teleport_invalid";
  }
}
