/*
 * Declares two int-backed enums whose members have explicit, non-sequential values, some of them
 * negative, and each member is followed by a comment giving a snake_case form of its name. There
 * is no logic or shared state here. The members carry meaning only through their numbers, so the
 * numbers, not the member order or the C# names, must stay fixed. Renaming a member is harmless to
 * its value, but changing a number or reusing one for another member changes which value a given
 * integer maps to.
 */
namespace MileRa {
    using ProtoBuf;
    using Lorsalio.Server;

    /// <summary>
    ///** This enum is directly compatible with the server enums */
    /// </summary>
    public enum BattleLogInfoTypes {
        /// <summary>
        /// Every value is given explicitly, so moving, inserting or deleting members never shifts
        /// the others. For example, Error keeps 1433829694 wherever it sits. No member has the
        /// value 0, so default(BattleLogInfoTypes) and an uninitialised field match no named
        /// member: Enum.IsDefined returns false and ToString yields "0". A switch over these values
        /// needs a default branch for this case and for any other integer cast in that has no
        /// member.
        /// </summary>
        Banner = 1620738206, // "banner"
        BattleDate = 484671284, // "battle_date"
        RunStartupSkills = -818053175, // "run_startup_skills"
        YouWon = -860213245, // "you_won"
        YouLost = -1917336859, // "you_lost"
        Finished = -1618753393, // "finished"
        Unfinished = 1346824713, // "unfinished"
        /// <summary>
        /// The numbers carry no ordering: Round is -851060869 and Banner is 1620738206. Comparing
        /// members with &lt; or &gt; or sorting by value says nothing about their position in the
        /// list, so code that needs sequence must keep its own order.
        /// </summary>
        Round = -851060869, // "round"
        DatabaseId = -1455562534, // "database_id"
        SiegeSuccessful = -1772487872, // "siege_successful"
        OverwhelmingDefeat = 2005477219, // "overwhelming_defeat"
        EnemyDefeated = -578478393, // "enemy_defeated"
        BattleResult = -358298926, // "battle_result"
        SiegeInfo = 752810984, // "siege_info"
        Ballista = -1586853220, // "ballista"
        StartingMonsterStats = -592526727, // "starting_monster_stats"
        Damage = 516910101, // "damage"
        Death = -269686687, // "death"
        Commander = -101779030, // "commander"
        Caster = 402979551, // "caster"
        BasicAttack = 1697645100, // "basic_attack"
        /// <summary>
        /// These ten skill groups are separate values from BattleSkillTypes, which has only
        /// Passive, StartUp, Ability and Active with different numbers. Casting between the two
        /// enums does not map one to the other. For example, BattleSkillTypes.Passive is
        /// -1235878870, while PassiveSkills here is -2097637781, so a cast yields an unnamed value
        /// of this enum. A mapping has to be written out member by member.
        /// </summary>
        PassiveSkills = -2097637781, // "passive_skills"
        StartupSkills = 1412917201, // "startup_skills"
        AbilitySkills = -464483287, // "ability_skills"
        ActiveSkills = -1275462075, // "active_skills"
        ParrySkills = -195051821, // "parry_skills"
        CounterSkills = 1428389588, // "counter_skills"
        InterruptSkills = -868886558, // "interrupt_skills"
        ReactSkills = -514618967, // "react_skills"
        ReviveSkills = 608164663, // "revive_skills"
        BaseDefensesSkills = 1235338303, // "base_defenses_skills"
        /// <summary>
        /// These four "-ingMonster" entries share their stems with ParrySkills, CounterSkills,
        /// InterruptSkills and ReactSkills above, and with the Successful* entries further down,
        /// but each is a distinct number with no arithmetic link to the others.
        /// </summary>
        ParryingMonster = 297169726, // "parrying_monster"
        CounteringMonster = 1066760259, // "countering_monster"
        InterruptingMonster = -1456003098, // "interrupting_monster"
        ReactingMonster = -176657612, // "reacting_monster"
        SkillMiss = 1729445850, // "skill_miss"
        /// <summary>
        /// The plain dice-roll pair here is separate from the PerMonster variants listed later,
        /// which have their own values. Code that handles both kinds must match all four members.
        /// </summary>
        SkillDiceRollSuccess = -1375740144, // "skill_dice_roll_success"
        SkillDiceRollFail = 84774925, // "skill_dice_roll_fail"
        SkillWait = 2028713697, // "skill_wait"
        ResolveWaitingSkill = 1439090003, // "resolve_waiting_skill"
        HealInfo = -204878738, // "heal_info"
        ClearEffect = 1836473761, // "clear_effect"
        EffectExpired = 1141676108, // "effect_expired"
        EffectRemoved = -483422342, // "effect_removed"
        ActiveEffectsInfo = -1195727618, // "active_effects_info"
        Restore = 1198337562, // "restore"
        StartOfTurnEffects = 529890661, // "start_of_turn_effects"
        EndOfTurnEffects = 1620481377, // "end_of_turn_effects"
        EntrenchmentActive = 1466546494, // "entrenchment_active"
        HolidayShieldActive = 290444591, // "holiday_shield_active"
        RunBaseDefenses = 2145626491, // "run_base_defenses"
        BaseFieldHPLost = 13268386, // "base_field_hp_lost"
        LandFieldHPLost = -2059933924, // "land_field_hp_lost"
        CatapultSiege = -817556003, // "catapult_siege"
        MonsterSiege = 1955833667, // "monster_siege"
        MonsterIndividualSiege = 972177959, // "monster_individual_siege"
        ProtectionActive = -401252433, // "protection_active"
        Hospital = 2068753384, // "hospital"
        HospitalHeal = -785228433, // "hospital_heal"
        LootReceived = -561964931, // "loot_received"
        Loot = 1868090300, // "loot"
        MonsterExperience = 154835330, // "monster_experience"
        MonsterLevelUp = 1536005361, // "monster_level_up"
        /// <summary>
        /// Twenty-two Add*Effect members follow in one block, from Blight to Reflect. AddNoneEffect
        /// is declared far below, next to NoneEffectInfo, so a scan that relies on this block alone
        /// misses it.
        /// </summary>
        AddBlightEffect = 2095307922, // "add_blight_effect"
        AddSilentEffect = -1799800058, // "add_silent_effect"
        AddStunnedEffect = -1185645779, // "add_stunned_effect"
        AddProvokeEffect = 923132565, // "add_provoke_effect"
        AddRepelEffect = -2093209047, // "add_repel_effect"
        AddEnslavedEffect = 363675027, // "add_enslaved_effect"
        AddConfusedEffect = 607354859, // "add_confused_effect"
        AddRestoreEffect = -332071012, // "add_restore_effect"
        AddRecoverEffect = 1239953168, // "add_recover_effect"
        AddCounterEffect = 1295643934, // "add_counter_effect"
        AddParryEffect = -1076522929, // "add_parry_effect"
        AddInterruptEffect = -1636654579, // "add_interrupt_effect"
        AddReactEffect = -1428576459, // "add_react_effect"
        AddFirstStrikeEffect = -787627115, // "add_first_strike_effect"
        AddDelayEffect = 1042753623, // "add_delay_effect"
        AddResistEffect = -769005531, // "add_resist_effect"
        AddNullifyEffect = -327988047, // "add_nullify_effect"
        AddEvadeEffect = 719442677, // "add_evade_effect"
        AddBoostEffect = -1485563506, // "add_boost_effect"
        AddBarrierEffect = 817376838, // "add_barrier_effect"
        AddGuardEffect = -2061901009, // "add_guard_effect"
        AddReflectEffect = -478512552, // "add_reflect_effect"
        /// <summary>
        /// The *Info names are not uniform. Counter, Parry, Interrupt and React use
        /// CounterEffectInfo and similar, matching their "counter_effect_info"-style comments,
        /// while the rest drop "Effect". Provoke and Repel each have two members, such as
        /// ProvokeInfo and ProvokedInfo. Building member names from a stem by string concatenation
        /// will therefore fail for some stems.
        /// </summary>
        WaitingInfo = -980255142, // "waiting_info"
        ConfusedInfo = -1965452282, // "confused_info"
        RestoreInfo = -373023177, // "restore_info"
        BlightInfo = -81608509, // "blight_info"
        EnslavedInfo = 1239252630, // "enslaved_info"
        CounterEffectInfo = 1519949107, // "counter_effect_info"
        ParryEffectInfo = 1958452814, // "parry_effect_info"
        InterruptEffectInfo = -868562282, // "interrupt_effect_info"
        ReactEffectInfo = -1871346108, // "react_effect_info"
        ProvokeInfo = 1490212908, // "provoke_info"
        ProvokedInfo = 1853224131, // "provoked_info"
        RepelInfo = 422873847, // "repel_info"
        RepelledInfo = 222504616, // "repelled_info"
        RecoverInfo = 1518391703, // "recover_info"
        ResistInfo = -1535487082, // "resist_info"
        NullifyInfo = -400137767, // "nullify_info"
        EvadeInfo = 608482601, // "evade_info"
        BoostInfo = 817694124, // "boost_info"
        BarrierInfo = 806235081, // "barrier_info"
        GuardInfo = 1825723002, // "guard_info"
        FirstStrikeInfo = 1464809487, // "first_strike_info"
        DelayInfo = 1426136402, // "delay_info"
        SilentInfo = 1895797514, // "silent_info"
        StunnedInfo = -75272337, // "stunned_info"
        ReflectInfo = -1850276907, // "reflect_info"
        /// <summary>
        /// The start-of-turn buff and debuff entries are distinct from BuffInfo and DebuffInfo
        /// below, and from StartOfTurnEffects and EndOfTurnEffects above. Each needs its own case.
        /// </summary>
        StartOfTurnBuffInfo = -1991341593, // "start_of_turn_buff_info"
        StartOfTurnDebuffInfo = 775838345, // "start_of_turn_debuff_info"
        BuffInfo = 1382179953, // "buff_info"
        DebuffInfo = -677498116, // "debuff_info"
        RemoveBuff = 494409984, // "remove_buff"
        RemoveDebuff = 2051819391, // "remove_debuff"
        ClearBuff = 1925803078, // "clear_buff"
        ClearDebuff = -67090946, // "clear_debuff"
        Blight = 1455529057, // "blight"
        Recover = 892530856, // "recover"
        /// <summary>
        /// Seven *Used members exist, for Guard, Barrier, Resist, Boost, Reflect, Nullify and
        /// Evade. Only Resist and Evade also have a *Failed member, so code pairing "used" with
        /// "failed" must not assume a counterpart for the other five.
        /// </summary>
        GuardUsed = -568590283, // "guard_used"
        BarrierUsed = -2101315194, // "barrier_used"
        ResistUsed = 380895705, // "resist_used"
        BoostUsed = -2106370077, // "boost_used"
        ReflectUsed = 595153306, // "reflect_used"
        NullifyUsed = 1525166998, // "nullify_used"
        EvadeUsed = -1769281690, // "evade_used"
        ResistFailed = 15023210, // "resist_failed"
        EvadeFailed = 718358894, // "evade_failed"
        /// <summary>
        /// This is a separate value from OverwhelmingDefeat near the top (2005477219 versus
        /// 941099737). Checking for one does not match the other.
        /// </summary>
        OverwhelmingDefeatForAttacker = 941099737, // "overwhelming_defeat_for_attacker"
        DamagedMainEnemy = -1675346081, // "damaged_main_enemy"
        DamagedPersistentEnemy = 718416134, // "damaged_persistent_enemy"
        AttackerVictory = 2132454919, // "attacker_victory"
        DefenderVictory = 1524823026, // "defender_victory"
        Log = -429402704, // "log"
        Started = 1949079359, // "started"
        RunPassiveSkills = 435326579, // "run_passive_skills"
        BattleExperience = 1107109201, // "battle_experience"
        SuccessfulInterrupts = 1292789686, // "successful_interrupts"
        SuccessfulReacts = -157644420, // "successful_reacts"
        SuccessfulParries = 1621798067, // "successful_parries"
        SuccessfulCounters = 18674041, // "successful_counters"
        /// <summary>
        /// Each damage entry has a "Potential" twin with a different number: DamageInfo and
        /// PotentialDamageInfo, and SkillDamageInfo and PotentialSkillDamageInfo. The two must be
        /// matched separately.
        /// </summary>
        DamageInfo = 1279222004, // "damage_info"
        PotentialDamageInfo = 1587478039, // "potential_damage_info"
        Targeting = 1478341673, // "targeting"
        Target = 1231558533, // "target"
        /// <summary>
        /// The miss entries come in four members: SkillMiss, FollowupSkillMiss, PerMonsterSkillMiss
        /// and FollowupPerMonsterSkillMiss. The Followup and PerMonster qualifiers combine, and
        /// each combination has its own value.
        /// </summary>
        FollowupSkillMiss = -1800131197, // "followup_skill_miss"
        PerMonsterSkillMiss = 1738817494, // "per_monster_skill_miss"
        FollowupPerMonsterSkillMiss = -1813889035, // "followup_per_monster_skill_miss"
        SkillDamageInfo = 975217448, // "skill_damage_info"
        PotentialSkillDamageInfo = -1467625676, // "potential_skill_damage_info"
        BoostCalc = -1492842924, // "boost_calc"
        BarrierGuardCalc = 864132806, // "barrier_guard_calc"
        ResistEvadeCalc = 688531054, // "resist_evade_calc"
        Ignore = 42987163, // "ignore"
        EffectValueInfo = 1426782947, // "effect_value_info"
        Followup = 618011016, // "followup"
        SkillCoversAreaSuccess = -1831529753, // "skill_covers_area_success"
        SkillCoversAreaFail = 2061257870, // "skill_covers_area_fail"
        Setup = 766929791, // "setup"
        /// <summary>
        /// The three *ParamStatValues members share the single-entry form ParamStatValue, which has
        /// its own value (105337373). The plural and singular forms are not interchangeable.
        /// </summary>
        SkillParamStatValues = -679427512, // "skill_param_stat_values"
        EffectParamStatValues = 1404786321, // "effect_param_stat_values"
        ActivationChanceParamStatValues = -1942687143, // "activation_chance_param_stat_values"
        ParamStatValue = 105337373, // "param_stat_value"
        SkillAnchorSelection = 1845204688, // "skill_anchor_selection"
        LegalPositions = 1178948127, // "legal_positions"
        LegalTypes = -586222244, // "legal_types"
        IllegalMonsters = -1000838550, // "illegal_monsters"
        HighestStat = -1140545216, // "highest_stat"
        LowestStat = -1595358549, // "lowest_stat"
        PerMonsterSkillDiceRollSuccess = -117794551, // "per_monster_skill_dice_roll_success"
        PerMonsterSkillDiceRollFail = -2093726318, // "per_monster_skill_dice_roll_fail"
        /// <summary>
        /// The layout and info entries pair up by stem: MonstersLayout with MonstersInfo, and
        /// SkillLayout with SkillInfo. BasicAttackLayout has no BasicAttackInfo partner, and
        /// MonsterInfo (singular) is a separate member declared further down.
        /// </summary>
        MonstersLayout = 540078315, // "monsters_layout"
        MonstersInfo = -2130145027, // "monsters_info"
        SkillLayout = -405374635, // "skill_layout"
        SkillInfo = -829684653, // "skill_info"
        BasicAttackLayout = -812029312, // "basic_attack_layout"
        AffectedMonsters = 337007381, // "affected_monsters"
        AffectedMonster = 386882127, // "affected_monster"
        Stats = 1609325285, // "stats"
        MonsterStats = 1154642974, // "monster_stats"
        RaceBonus = 620625470, // "race_bonus"
        MonsterInfo = 1030267721, // "monster_info"
        PotentialTargets = 306232227, // "potential_targets"
        AddNoneEffect = -1723690590, // "add_none_effect"
        NoneEffectInfo = -200571777, // "none_effect_info"
        ActiveNoneEffectsInfo = 1701728700, // "active_none_effects_info"
        SiegeFailed = 1767164780, // "siege_failed"
        /// <summary>
        /// The OccupyTile* block mixes outcomes. Some names contain "Fail" and others say
        /// "Succeeded" or "CanNot", and OccupyTileFailPlayerSubjugateSucceeded contains both words.
        /// A test based on the name alone, such as Contains("Fail"), would misclassify members, so
        /// classification has to list them explicitly.
        /// </summary>
        OccupyTileFailLandNotLinked = -783892610, // "occupy_tile_fail_land_not_linked"
        OccupyTileFailCityProtected = 1194569448, // "occupy_tile_fail_city_protected"
        OccupyTileFailCityNotSieged = 1118323849, // "occupy_tile_fail_city_not_sieged"
        OccupyTileFailPlayerSubjugateFailed = 295380986, // "occupy_tile_fail_player_subjugate_failed"
        OccupyTileCanNotSubjugatePlayer = 1254616215, // "occupy_tile_can_not_subjugate_player"
        OccupyTileFailPlayerSubjugateSucceeded = 2103158650, // "occupy_tile_fail_player_subjugate_succeeded"
        OccupyTilePlayerUnsubjugateFailed = -562100068, // "occupy_tile_player_unsubjugate_failed"
        OccupyTileCanNotUnsubjugatePlayer = 1666095702, // "occupy_tile_can_not_unsubjugate_player"
        OccupyTilePlayerUnsubjugateSucceeded = -2072375765, // "occupy_tile_player_unsubjugate_succeeded"
        OccupyTileFailNotEnoughReign = 2015904901, // "occupy_tile_fail_not_enough_reign"
        OccupyTileFailAlliedLand = -1374092595, // "occupy_tile_fail_allied_land"
        OccupyTileFailFieldHPNotZero = 2059928056, // "occupy_tile_fail_field_hp_not_zero"
        OccupyTileFailMonumentExists = -355564143, // "occupy_tile_fail_monument_exists"
        OccupyTileFailLargeBaseExists = -746640631, // "occupy_tile_fail_large_base_exists"
        OccupyTileFailLandAlreadyYours = -1287330529, // "occupy_tile_fail_land_already_yours"
        OccupyTileSuccess = 1143912947, // "occupy_tile_success"
        /// <summary>
        /// The BattleFailed* block lists battle refusals by target kind. The target kinds named in
        /// the BattleArena to BattleDebrisTower block below do not line up one to one with this
        /// block: there is, for example, no BattleFailed member for Arena or MonsterNest.
        /// </summary>
        BattleFailedLandNotTraversable = 1018484660, // "battle_failed_land_not_traversable"
        BattleFailedNoGuardian = -1241924131, // "battle_failed_no_guardian"
        BattleFailedSquadExceedsMaxCost = -216655679, // "battle_failed_squad_exceeds_max_cost"
        BattleFailedCanNotAttackVassal = 888360498, // "battle_failed_can_not_attack_vassal"
        BattleFailedCanNotAttackConqueror = -1603707158, // "battle_failed_can_not_attack_conqueror"
        BattleFailedRuinMissing = 551159768, // "battle_failed_ruin_missing"
        BattleFailedRaidBossMissing = -247279509, // "battle_failed_raid_boss_missing"
        BattleFailedMonumentMissing = 325957314, // "battle_failed_monument_missing"
        BattleFailedHordeMissing = -297256467, // "battle_failed_horde_missing"
        BattleFailedDarkShrineMissing = 1875320526, // "battle_failed_dark_shrine_missing"
        BattleFailedDarkShrineOwned = -758215222, // "battle_failed_dark_shrine_owned"
        BattleFailedGuardianMissing = -1061409376, // "battle_failed_guardian_missing"
        BattleFailedTowerMissing = 1618378405, // "battle_failed_tower_missing"
        BattleFailedRaidBossRequiresAlliance = -1649423327, // "battle_failed_raid_boss_requires_alliance"
        BattleFailedDebrisTowerRequiresAlliance = -1206014096, // "battle_failed_debris_tower_requires_alliance"
        BattleFailedDebrisTowerAllianceLevelTooLow = 434255211, // "battle_failed_debris_tower_alliance_level_too_low"
        BattleFailedDebrisTowerSquadRaceRestricted = -327821103, // "battle_failed_debris_tower_squad_race_restricted"
        BattleArena = 1412366657, // "battle_arena"
        BattleMonsterNest = 260809863, // "battle_monster_nest"
        BattleRuin = 436259151, // "battle_ruin"
        BattleRaidBoss = 1348855856, // "battle_raid_boss"
        BattleGuardian = -834097015, // "battle_guardian"
        BattleLandTile = 1814049967, // "battle_land_tile"
        BattleMonument = -776449441, // "battle_monument"
        BattleHorde = 531068180, // "battle_horde"
        BattleDarkShrine = 928332702, // "battle_dark_shrine"
        BattleDebrisTower = 1197019376, // "battle_debris_tower"
        /// <summary>
        /// The Unit* members run from UnitSummary to UnitMonsterTroops. Headings and values have
        /// separate members, such as UnitMonstersHeading and UnitMonster.
        /// </summary>
        UnitSummary = -759298303, // "unit_summary"
        UnitCommanderHeading = -1569736634, // "unit_commander_heading"
        UnitCommander = -1063368110, // "unit_commander"
        UnitCommanderLevel = 563191800, // "unit_commander_level"
        UnitMonstersHeading = 2084427144, // "unit_monsters_heading"
        UnitMonstersHeadingTroops = -906437102, // "unit_monsters_heading_troops"
        UnitMonster = 952674198, // "unit_monster"
        UnitMonsterLevel = -1387957839, // "unit_monster_level"
        UnitMonsterTroops = -1256337953, // "unit_monster_troops"
        /// <summary>
        /// Error is a named member with a nonzero value, so it is not the enum's default. An
        /// uninitialised value is 0, not Error.
        /// </summary>
        Error = 1433829694, // "error"
    }

    /// <summary>
    ///** This enum is directly compatible with the server enums */
    /// </summary>
    public enum BattleReportContextTypes {
        /// <summary>
        /// The enum has no [Flags] attribute, and AllianceOrPlayer is its own value rather than a
        /// bit combination. Player | Alliance has its sign bit set because Player is negative, so
        /// the result is negative and cannot equal 514653125. Code must test for AllianceOrPlayer
        /// directly instead of combining or masking the other two members.
        /// </summary>
        Player = -1759624676, // "player"
        Alliance = 1433811852, // "alliance"
        AllianceOrPlayer = 514653125, // "alliance_or_player"
    }
}
