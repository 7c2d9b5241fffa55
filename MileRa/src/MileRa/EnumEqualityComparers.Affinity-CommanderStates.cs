using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
	/// <summary>
	/// Equality comparer for the Affinity type
	/// </summary>
	public class AffinityEqualityComparer : IEqualityComparer<Affinity> 
	{ 
		/// <summary>
		/// Determines if two Affinity values are equal
		/// </summary>
		public bool Equals(Affinity a, Affinity b) 
		{
			// Values are compared with ==, so there is no null or reference case to handle.
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an Affinity value
		/// </summary>
		public int GetHashCode(Affinity a) 
		{
			// The hash is the value's own integer, so values that are equal under Equals always
			// hash alike.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the AllianceJoinPrerequisites type
	/// </summary>
	public class AllianceJoinPrerequisitesEqualityComparer : IEqualityComparer<AllianceJoinPrerequisites> 
	{ 
		/// <summary>
		/// Determines if two AllianceJoinPrerequisites values are equal
		/// </summary>
		public bool Equals(AllianceJoinPrerequisites a, AllianceJoinPrerequisites b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an AllianceJoinPrerequisites value
		/// </summary>
		public int GetHashCode(AllianceJoinPrerequisites a) 
		{
			// Equal values share this integer, which keeps the hash consistent with Equals.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the AllianceMemberLevels type
	/// </summary>
	public class AllianceMemberLevelsEqualityComparer : IEqualityComparer<AllianceMemberLevels> 
	{ 
		/// <summary>
		/// Determines if two AllianceMemberLevels values are equal
		/// </summary>
		public bool Equals(AllianceMemberLevels a, AllianceMemberLevels b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an AllianceMemberLevels value
		/// </summary>
		public int GetHashCode(AllianceMemberLevels a) 
		{
			// Values with different integers get different hashes.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the AllianceRecruitStatuses type
	/// </summary>
	public class AllianceRecruitStatusesEqualityComparer : IEqualityComparer<AllianceRecruitStatuses> 
	{ 
		/// <summary>
		/// Determines if two AllianceRecruitStatuses values are equal
		/// </summary>
		public bool Equals(AllianceRecruitStatuses a, AllianceRecruitStatuses b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an AllianceRecruitStatuses value
		/// </summary>
		public int GetHashCode(AllianceRecruitStatuses a) 
		{
			// Hashing is the same integer cast used by every comparer in this file.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the AllianceSettings type
	/// </summary>
	public class AllianceSettingsEqualityComparer : IEqualityComparer<AllianceSettings> 
	{ 
		/// <summary>
		/// Determines if two AllianceSettings values are equal
		/// </summary>
		public bool Equals(AllianceSettings a, AllianceSettings b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an AllianceSettings value
		/// </summary>
		public int GetHashCode(AllianceSettings a) 
		{
			// Any value, including 0, hashes to its own integer.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the ArenaCampaignUniqueIds type
	/// </summary>
	public class ArenaCampaignUniqueIdsEqualityComparer : IEqualityComparer<ArenaCampaignUniqueIds> 
	{ 
		/// <summary>
		/// Determines if two ArenaCampaignUniqueIds values are equal
		/// </summary>
		public bool Equals(ArenaCampaignUniqueIds a, ArenaCampaignUniqueIds b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an ArenaCampaignUniqueIds value
		/// </summary>
		public int GetHashCode(ArenaCampaignUniqueIds a) 
		{
			// Consistent with Equals, because == compares the same underlying value.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the ArenaContestTypes type
	/// </summary>
	public class ArenaContestTypesEqualityComparer : IEqualityComparer<ArenaContestTypes> 
	{ 
		/// <summary>
		/// Determines if two ArenaContestTypes values are equal
		/// </summary>
		public bool Equals(ArenaContestTypes a, ArenaContestTypes b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an ArenaContestTypes value
		/// </summary>
		public int GetHashCode(ArenaContestTypes a) 
		{
			// No extra mixing is done, so the hash is the integer itself.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the ArenaContestUniqueIds type
	/// </summary>
	public class ArenaContestUniqueIdsEqualityComparer : IEqualityComparer<ArenaContestUniqueIds> 
	{ 
		/// <summary>
		/// Determines if two ArenaContestUniqueIds values are equal
		/// </summary>
		public bool Equals(ArenaContestUniqueIds a, ArenaContestUniqueIds b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an ArenaContestUniqueIds value
		/// </summary>
		public int GetHashCode(ArenaContestUniqueIds a) 
		{
			// Equal values give equal hashes, as dictionary lookups require.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the ArenaModificationTypes type
	/// </summary>
	public class ArenaModificationTypesEqualityComparer : IEqualityComparer<ArenaModificationTypes> 
	{ 
		/// <summary>
		/// Determines if two ArenaModificationTypes values are equal
		/// </summary>
		public bool Equals(ArenaModificationTypes a, ArenaModificationTypes b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an ArenaModificationTypes value
		/// </summary>
		public int GetHashCode(ArenaModificationTypes a) 
		{
			// The hash follows the integer value directly.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the ArenaRestrictionTypes type
	/// </summary>
	public class ArenaRestrictionTypesEqualityComparer : IEqualityComparer<ArenaRestrictionTypes> 
	{ 
		/// <summary>
		/// Determines if two ArenaRestrictionTypes values are equal
		/// </summary>
		public bool Equals(ArenaRestrictionTypes a, ArenaRestrictionTypes b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an ArenaRestrictionTypes value
		/// </summary>
		public int GetHashCode(ArenaRestrictionTypes a) 
		{
			// The integer cast keeps the hash in line with ==.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the ArenaTeamTypes type
	/// </summary>
	public class ArenaTeamTypesEqualityComparer : IEqualityComparer<ArenaTeamTypes> 
	{ 
		/// <summary>
		/// Determines if two ArenaTeamTypes values are equal
		/// </summary>
		public bool Equals(ArenaTeamTypes a, ArenaTeamTypes b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an ArenaTeamTypes value
		/// </summary>
		public int GetHashCode(ArenaTeamTypes a) 
		{
			// Different values give different hashes whenever their integers differ.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the ArkSizes type
	/// </summary>
	public class ArkSizesEqualityComparer : IEqualityComparer<ArkSizes> 
	{ 
		/// <summary>
		/// Determines if two ArkSizes values are equal
		/// </summary>
		public bool Equals(ArkSizes a, ArkSizes b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an ArkSizes value
		/// </summary>
		public int GetHashCode(ArkSizes a) 
		{
			// The hash is the value's integer, so Equals and GetHashCode always agree.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the ArkStates type
	/// </summary>
	public class ArkStatesEqualityComparer : IEqualityComparer<ArkStates> 
	{ 
		/// <summary>
		/// Determines if two ArkStates values are equal
		/// </summary>
		public bool Equals(ArkStates a, ArkStates b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an ArkStates value
		/// </summary>
		public int GetHashCode(ArkStates a) 
		{
			// The same rule as the other comparers: the hash is the integer value.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the AuctionSortTypes type
	/// </summary>
	public class AuctionSortTypesEqualityComparer : IEqualityComparer<AuctionSortTypes> 
	{ 
		/// <summary>
		/// Determines if two AuctionSortTypes values are equal
		/// </summary>
		public bool Equals(AuctionSortTypes a, AuctionSortTypes b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an AuctionSortTypes value
		/// </summary>
		public int GetHashCode(AuctionSortTypes a) 
		{
			// Values that are equal under == share this hash.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the BaseSubTypes type
	/// </summary>
	public class BaseSubTypesEqualityComparer : IEqualityComparer<BaseSubTypes> 
	{ 
		/// <summary>
		/// Determines if two BaseSubTypes values are equal
		/// </summary>
		public bool Equals(BaseSubTypes a, BaseSubTypes b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an BaseSubTypes value
		/// </summary>
		public int GetHashCode(BaseSubTypes a) 
		{
			// No null case, because the value is cast straight to int.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the BattleLogColourTypes type
	/// </summary>
	public class BattleLogColourTypesEqualityComparer : IEqualityComparer<BattleLogColourTypes> 
	{ 
		/// <summary>
		/// Determines if two BattleLogColourTypes values are equal
		/// </summary>
		public bool Equals(BattleLogColourTypes a, BattleLogColourTypes b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an BattleLogColourTypes value
		/// </summary>
		public int GetHashCode(BattleLogColourTypes a) 
		{
			// The hash is the integer form, consistent with Equals.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the BattleLogInfoTypes type
	/// </summary>
	public class BattleLogInfoTypesEqualityComparer : IEqualityComparer<BattleLogInfoTypes> 
	{ 
		/// <summary>
		/// Determines if two BattleLogInfoTypes values are equal
		/// </summary>
		public bool Equals(BattleLogInfoTypes a, BattleLogInfoTypes b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an BattleLogInfoTypes value
		/// </summary>
		public int GetHashCode(BattleLogInfoTypes a) 
		{
			// Equal values always produce the same hash here.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the BattleReportContextTypes type
	/// </summary>
	public class BattleReportContextTypesEqualityComparer : IEqualityComparer<BattleReportContextTypes> 
	{ 
		/// <summary>
		/// Determines if two BattleReportContextTypes values are equal
		/// </summary>
		public bool Equals(BattleReportContextTypes a, BattleReportContextTypes b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an BattleReportContextTypes value
		/// </summary>
		public int GetHashCode(BattleReportContextTypes a) 
		{
			// The integer value serves directly as the hash.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the BattleReportStringParameterTypes type
	/// </summary>
	public class BattleReportStringParameterTypesEqualityComparer : IEqualityComparer<BattleReportStringParameterTypes> 
	{ 
		/// <summary>
		/// Determines if two BattleReportStringParameterTypes values are equal
		/// </summary>
		public bool Equals(BattleReportStringParameterTypes a, BattleReportStringParameterTypes b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an BattleReportStringParameterTypes value
		/// </summary>
		public int GetHashCode(BattleReportStringParameterTypes a) 
		{
			// Consistent with Equals, since both use the same underlying value.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the BattleReportTypes type
	/// </summary>
	public class BattleReportTypesEqualityComparer : IEqualityComparer<BattleReportTypes> 
	{ 
		/// <summary>
		/// Determines if two BattleReportTypes values are equal
		/// </summary>
		public bool Equals(BattleReportTypes a, BattleReportTypes b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an BattleReportTypes value
		/// </summary>
		public int GetHashCode(BattleReportTypes a) 
		{
			// The hash is the integer value with no further mixing.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the BattleSkills type
	/// </summary>
	public class BattleSkillsEqualityComparer : IEqualityComparer<BattleSkills> 
	{ 
		/// <summary>
		/// Determines if two BattleSkills values are equal
		/// </summary>
		public bool Equals(BattleSkills a, BattleSkills b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an BattleSkills value
		/// </summary>
		public int GetHashCode(BattleSkills a) 
		{
			// Equal values share this hash, as hashed collections require.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the BattleTypes type
	/// </summary>
	public class BattleTypesEqualityComparer : IEqualityComparer<BattleTypes> 
	{ 
		/// <summary>
		/// Determines if two BattleTypes values are equal
		/// </summary>
		public bool Equals(BattleTypes a, BattleTypes b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an BattleTypes value
		/// </summary>
		public int GetHashCode(BattleTypes a) 
		{
			// The integer cast keeps the hash consistent with ==.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the BookmarkTypes type
	/// </summary>
	public class BookmarkTypesEqualityComparer : IEqualityComparer<BookmarkTypes> 
	{ 
		/// <summary>
		/// Determines if two BookmarkTypes values are equal
		/// </summary>
		public bool Equals(BookmarkTypes a, BookmarkTypes b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an BookmarkTypes value
		/// </summary>
		public int GetHashCode(BookmarkTypes a) 
		{
			// The hash is the value's own integer.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the CardTypes type
	/// </summary>
	public class CardTypesEqualityComparer : IEqualityComparer<CardTypes> 
	{ 
		/// <summary>
		/// Determines if two CardTypes values are equal
		/// </summary>
		public bool Equals(CardTypes a, CardTypes b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an CardTypes value
		/// </summary>
		public int GetHashCode(CardTypes a) 
		{
			// Values equal under Equals give the same hash.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the CityTiles type
	/// </summary>
	public class CityTilesEqualityComparer : IEqualityComparer<CityTiles> 
	{ 
		/// <summary>
		/// Determines if two CityTiles values are equal
		/// </summary>
		public bool Equals(CityTiles a, CityTiles b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an CityTiles value
		/// </summary>
		public int GetHashCode(CityTiles a) 
		{
			// The integer value is used as the hash directly.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the ColourTypes type
	/// </summary>
	public class ColourTypesEqualityComparer : IEqualityComparer<ColourTypes> 
	{ 
		/// <summary>
		/// Determines if two ColourTypes values are equal
		/// </summary>
		public bool Equals(ColourTypes a, ColourTypes b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an ColourTypes value
		/// </summary>
		public int GetHashCode(ColourTypes a) 
		{
			// Consistent with Equals through the same underlying value.
			return (int)a;
		}
	}

	/// <summary>
	/// Equality comparer for the CommanderStates type
	/// </summary>
	public class CommanderStatesEqualityComparer : IEqualityComparer<CommanderStates> 
	{ 
		/// <summary>
		/// Determines if two CommanderStates values are equal
		/// </summary>
		public bool Equals(CommanderStates a, CommanderStates b) 
		{
			return a == b;
		}
		
		/// <summary>
		/// Gets the hashcode of an CommanderStates value
		/// </summary>
		public int GetHashCode(CommanderStates a) 
		{
			// The hash is the integer form, matching the == comparison.
			return (int)a;
		}
	}

}
