namespace MileRa {
    using System;
    using ProtoBuf;
    using Lorsalio.Server;

    #region Battle Report Game Type Enums

    // These enums are directly compatible with the server enums

    public enum BattleSkillTypes {
        /// <summary>
        /// Values are the numbers exchanged with the server, so changing one breaks decoding of
        /// stored and incoming reports. Renaming or reordering members is harmless. None of these
        /// is 0, so a default or unset field matches no named member.
        /// </summary>
        Passive = -1235878870, // "passive"
        StartUp = 607408403, // "start_up"
        Ability = -176820263, // "ability"
        Active = 1142539387, // "active"
    }


    /// <summary>
    /// Same wire rule. Attacker and Defender pick a side, All spans both, and the remaining members
    /// name kinds of battle target.
    /// </summary>
    public enum BattleReportTypes {
        All = 1379978408, // "all"
        Attacker = -1476851149, // "attacker"
        Defender = 1813514653, // "defender"
        MonsterNest = 289037289, // "monster_nest"
        Ruin = 1696043850, // "ruin"
        RaidBoss = -1012311201, // "raid_boss"
        Guardian = 1568932838, // "guardian"
        Monument = 1114956080, // "monument"
        Horde = 1873974977, // "horde"
        Tower = 1453431343, // "tower"
        DarkShrine = -2024260340, // "dark_shrine"
        DebrisTower = 1508437918, // "debris_tower"
    }

    /// <summary>
    /// Names for parameters inside report text. Any value the client does not list stays a bare
    /// number when cast.
    /// </summary>
    public enum BattleReportStringParameterTypes {
        HPRemaining = 1254575417, // "hp_remaining"
        HPTotal = -358561893, // "hp_total"
        HPDeduction = -1928243933, // "hp_deduction"
        CaptureTime = -781585647, // "capture_time"
        Race = 319138276, // "race"
    }
    #endregion
}
