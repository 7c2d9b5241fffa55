/*
 * Sort keys for auction listings, each with a fixed integer value.
 */
using System;
namespace MileRa
{
	public enum AuctionSortTypes : int
	{
        /// <summary>
        /// Only reserve and time come in ascending and descending pairs. The stat, cost, rarity and
        /// bid keys have one member each, so their direction isn't carried in the value.
        /// </summary>
        ReserveAscending    = 1415278938, //NO-TRANSLATE
        ReserveDescending   = 1129995893, //NO-TRANSLATE
        TimeAscending       = -1011364072, //NO-TRANSLATE
        TimeDescending      = -618687881, //NO-TRANSLATE
        MonsterLevel        = -1988108377, 
        SkillLevel          = 1961804410, 
        ATK                 = 1312801106, 
        DEF                 = 1704746004, 
        INT                 = 2097768388, 
        Cost                = -783513929, 
        Rarity              = -1194883521, 
        SPD                 = -1521586471, 
        Siege               = 1873643960, 
        Range               = -1691588858, 
        Bids                = -157643691
	}
}
