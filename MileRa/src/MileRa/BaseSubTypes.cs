/*
 * Sub-types of map bases as fixed integers, in six families: towers, raid bosses, debris towers,
 * monuments, dark shrines and hordes.
 */
namespace MileRa
{
    public enum BaseSubTypes
    {
        /// <summary>
        /// The tower and debris tower families each have a dormant or inactive state, an active or
        /// awakened state, and a held state.
        /// </summary>
        TowerInactive = 641723501, //NO-TRANSLATE
        TowerActive = -91341289, //NO-TRANSLATE
        TowerHeld = 944587102, //NO-TRANSLATE
        RaidBossHidden = -654920202, //NO-TRANSLATE
        RaidBossExposed = 903095457, //NO-TRANSLATE
        DebrisTowerDormant = -536376055, //NO-TRANSLATE
        DebrisTowerAwakened = -1025124417, //NO-TRANSLATE
        DebrisTowerHeld = 2126326727, //NO-TRANSLATE

        /// <summary>
        /// Monument states name what the monument waits for or takes next, such as donations,
        /// tokens or an upgrade.
        /// </summary>
        MonumentResourceDonations = 15346880,
        MonumentSoulDonation = 107896399,
        MonumentGuardianFullHP = 208424503,
        MonumentWaitForTokens = -1071138221,
        MonumentWaitForUpgrade = -1509791587,

        DarkShrineSpawned = -1394059341, //NO-TRANSLATE
        DarkShrineOccupied = -912771267, //NO-TRANSLATE
        DarkShrineLootReady = 534243625, //NO-TRANSLATE

        /// <summary>
        /// The horde entries name creature kinds rather than states.
        /// </summary>
        HordeSpider = 1542396172,
        HordeBat = 1684255011,
        HordeGoblin = 1086233640,
        HordeSkeleton = 146652226
    }
}
