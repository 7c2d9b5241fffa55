/*
 * Names the kinds of activity that can earn event points: upgrades, research, monster production
 * and levelling, monument donations and tokens, captures, kills, attacks and resources. Each
 * member has an explicit value that does not follow declaration order, so reordering members
 * leaves stored numbers unchanged.
 */
namespace MileRa
{
    public enum EventPointTypes
    {
        EntityUpgrade = 1395380238,
        ResearchTime = -47920921,
        MonsterProduction = -548935327,
        /// <summary>
        /// Same value as FTUEPhaseTypes.MonsterLevelUp.
        /// </summary>
        MonsterLevelUp = 1536005361,
        MonsterSkillLevelUp = -825531657,
        MonumentDonation = 7239845,
        MonumentTokens = 1844310028,
        MonumentGuardianTokens = 897030030,
        CaptureTiles = -1715395720,
        MonstersKilled = 1068601427,
        CastlesCaptured = -1609033072,
        CastlesAttacked = -2100337444,
        TilesCaptured = -1874087364,
        ResourcesGained = 178300658,
        DebrisTower = 1508437918,
        CaptureBases = -1531998728,
    }
}
