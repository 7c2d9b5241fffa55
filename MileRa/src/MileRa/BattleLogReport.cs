/*
 * Turns a server battle-log report into client properties that are all filled once, in the
 * constructor. Enum fields that arrive as zero are replaced with a named default member, while
 * flags, counts, names and ids are copied as they come. The battle's origin is sorted into arena,
 * city or map, and only the matching location data is filled; the other location properties keep
 * their type defaults. Title and subtitle are resolved to plain strings when the report is built,
 * and become empty strings when absent.
 */
using Lorsalio.Localisation;
using UnityEngine;

namespace MileRa {
	/// <summary>
	/// Every property has a private setter and is assigned only in the constructor, so an instance
	/// does not change after it is built.
	/// </summary>
	public class BattleLogReport : Report {
		public string battleLogId { get; private set; }

		public bool IsFromMap { get; private set; }
		public bool IsFromCity { get; private set; }
		public bool IsFromArena { get; private set; }
		public bool IsDialog { get; private set; }
		public bool IsDefenderEntrenched { get; private set; }
		public bool IsDefenderSubjugated { get; private set; }
		public bool IsDefenderProtected { get; private set; }
		public bool IsDefenderAllied { get; private set; }
		public bool IsDefenderConqueror { get; private set; }
		public bool IsDefenderMonstersDefeated { get; private set; }
		public bool IsAttackerReignInsufficient { get; private set; }
		public bool IsAttackerExceedingCost { get; private set; }
		public bool IsLinkedLand { get; private set; }
		public bool IsNonTraversableLand { get; private set; }
		public bool UnexpectedErrorOccurred { get; private set; }
		public bool ExpectedErrorOccurred { get; private set; }
		public bool IsGuardianAbsent { get; private set; }
		public Vector2 MapLocation { get; private set; }
		public Vector2 MapStartLocation { get; private set; }
		public Terrains MapLocationTerrain { get; private set; }
		public Terrains MapLocationBattleTerrain { get; private set; }
		public Entities MapLocationEntity { get; private set; }
		public int MapLocationEntityLevel { get; private set; }
		public Entities CityEntity { get; private set; }
		public string DeploymentId { get; private set; }
		public string AttackerPlayerId { get; private set; }
		public string DefenderPlayerId { get; private set; }
		public string VictorId { get; private set; }
		public int AttackerCommanderImage { get; private set; }
		public int DefenderCommanderImage { get; private set; }
		public int BattleNumber { get; private set; }
		public int NumBattlesThatHappened { get; private set; }
		public BattleTypes BattleType { get; private set; }
		public bool BattleObjectiveDamaged { get; private set; }
		public int BattleObjectiveDamageReceived { get; private set; }
		public int BattleObjectiveTotalHP { get; private set; }
		public int BattleObjectiveRemainingHP { get; private set; }
		public HeroAvatars AttackerHeroAvatarType { get; private set; }
		public HeroAvatars DefenderHeroAvatarType { get; private set; }
		public HeroStates AttackerHeroStateType { get; private set; }
		public HeroStates DefenderHeroStateType { get; private set; }
		public string AttackerName { get; private set; }
		public string DefenderName { get; private set; }
		public string AttackerAllianceName { get; private set; }
		public string DefenderAllianceName { get; private set; }
		public string Title { get; private set; }
		public string SubTitle { get; private set; }
		public bool IsDefenderNPC { get; private set; }
		public bool IsAttackersPerspective { get; private set; }
		public BattleLogColourTypes TitleColour { get; private set; }
		public BattleLogColourTypes SubTitleColour { get; private set; }

		/// <summary>
		/// Every value is read from report.battleLogReport, so that member must be non-null;
		/// isDialog is stored as passed and does not come from the report.
		/// </summary>
		public BattleLogReport(Lorsalio.Server.Report report, bool isDialog) : base(report) {
			battleLogId = report.battleLogReport.battleLogId;

			// A zero battle type becomes BattleTypes.Default; any other number is cast as it is,
			// even one that names no member of the enum.
			BattleType = (BattleTypes)(report.battleLogReport.battleType != 0 ? report.battleLogReport.battleType : (int)BattleTypes.Default);
			// The origin checks compare the raw server number, not the BattleType property set
			// just above.
			IsFromArena = report.battleLogReport.battleType == (int) BattleTypes.Arena;

			// A city battle whose cityEntity is zero does not count as a city battle and can fall
			// through to the map case.
			IsFromCity = report.battleLogReport.battleType == (int) BattleTypes.City && report.battleLogReport.cityEntity != 0;

			// Map is the fallback origin. For example, battle type City with cityEntity 0 and a
			// mapLocation gives IsFromArena false, IsFromCity false and IsFromMap true. With no
			// mapLocation, all three flags stay false.
			IsFromMap = !IsFromArena && !IsFromCity && report.battleLogReport.mapLocation != null;
			if(IsFromMap) {
				MapLocation = new Vector2((float)report.battleLogReport.mapLocation.x, (float)report.battleLogReport.mapLocation.y);
				// When the server sends no start location, the start is set equal to the battle
				// location.
				MapStartLocation = report.battleLogReport.mapStartLocation != null
					? new Vector2((float)report.battleLogReport.mapStartLocation.x,
					              (float)report.battleLogReport.mapStartLocation.y)
					: MapLocation;
			} else if(IsFromCity) {
				// CityEntity is set only here, so arena and map battles leave it at the default
				// value of Entities.
				CityEntity = (Entities)report.battleLogReport.cityEntity;
			}

			IsDialog = isDialog;

			DeploymentId = report.battleLogReport.deploymentId;
			AttackerPlayerId = report.battleLogReport.attackerPlayerId;
			AttackerCommanderImage = report.battleLogReport.attackerCommanderImage;
			DefenderPlayerId = report.battleLogReport.defenderPlayerId;
			DefenderCommanderImage = report.battleLogReport.defenderCommanderImage;
			VictorId = report.battleLogReport.victorId;
			BattleNumber = report.battleLogReport.battleNumber;
			NumBattlesThatHappened = report.battleLogReport.numBattlesThatHappened;
			// The terrain fields are filled whatever the battle's origin, and fall back to
			// Terrains.None when the server sends zero.
			MapLocationTerrain = (Terrains)(report.battleLogReport.mapLocationTerrainType == 0 ? (int)Terrains.None : report.battleLogReport.mapLocationTerrainType);
			MapLocationBattleTerrain = (Terrains)(report.battleLogReport.mapLocationBattleTerrainType == 0 ? (int)Terrains.None : report.battleLogReport.mapLocationBattleTerrainType);
			// The fallback here is Terrains.None cast to an entity, not an Entities value, so
			// an unset entity type takes whatever number Terrains.None has.
			MapLocationEntity = (Entities)(report.battleLogReport.mapLocationEntityType == 0 ? (int)Terrains.None : report.battleLogReport.mapLocationEntityType);
			MapLocationEntityLevel = report.battleLogReport.mapLocationEntityLevel;

			// These flags and the counts below are copied with no fallback, so an unset value
			// keeps whatever the server record holds.
			IsDefenderEntrenched = report.battleLogReport.defenderEntrenched;
			IsDefenderSubjugated = report.battleLogReport.defenderSubjugated;
			IsDefenderProtected = report.battleLogReport.defenderProtected;
			IsDefenderAllied = report.battleLogReport.defenderAllied;
			IsDefenderConqueror = report.battleLogReport.defenderConqueror;
			IsDefenderMonstersDefeated = report.battleLogReport.defenderMonstersDefeated;
			IsAttackerReignInsufficient = report.battleLogReport.attackerReignInsufficient;
			IsAttackerExceedingCost = report.battleLogReport.attackerExceedsCost;
			IsLinkedLand = report.battleLogReport.linkedLand;
			IsNonTraversableLand = report.battleLogReport.nonTraversableLand;
			UnexpectedErrorOccurred = report.battleLogReport.unexpectedError;
			ExpectedErrorOccurred = report.battleLogReport.expectedError;
			IsGuardianAbsent = report.battleLogReport.guardianAbsent;
			// The objective HP values are stored as given; nothing here checks that remaining HP
			// is at most total HP, and nothing derives one value from another.
			BattleObjectiveTotalHP = report.battleLogReport.battleObjectiveTotalHP;
			BattleObjectiveRemainingHP = report.battleLogReport.battleObjectiveRemainingHP;
			BattleObjectiveDamaged = report.battleLogReport.battleObjectiveDamaged;
			BattleObjectiveDamageReceived = report.battleLogReport.battleObjectiveDamageReceived;
			// Avatar types fall back to HeroAvatars.Default and hero states to HeroStates.Free
			// when zero, the same rules HeroInfo uses for these fields.
			AttackerHeroAvatarType = (HeroAvatars)(report.battleLogReport.attackerHeroAvatarType == 0 ? (int)HeroAvatars.Default : report.battleLogReport.attackerHeroAvatarType);
			DefenderHeroAvatarType = (HeroAvatars)(report.battleLogReport.defenderHeroAvatarType == 0 ? (int)HeroAvatars.Default : report.battleLogReport.defenderHeroAvatarType);
			AttackerHeroStateType = (HeroStates)(report.battleLogReport.attackerHeroStateType == 0 ? (int)HeroStates.Free : report.battleLogReport.attackerHeroStateType);
			DefenderHeroStateType = (HeroStates)(report.battleLogReport.defenderHeroStateType == 0 ? (int)HeroStates.Free : report.battleLogReport.defenderHeroStateType);
			AttackerName = report.battleLogReport.attackerName;
			DefenderName = report.battleLogReport.defenderName;
			AttackerAllianceName = report.battleLogReport.attackerAllianceName;
			DefenderAllianceName = report.battleLogReport.defenderAllianceName;
			IsDefenderNPC = report.battleLogReport.defenderNPC;
			IsAttackersPerspective = report.battleLogReport.attackersPerspective;
			// A null title gives an empty string. Otherwise the text goes through
			// OptionallyLocalisedString once here and is stored as a plain string.
			Title = report.battleLogReport.title != null ? new OptionallyLocalisedString(report.battleLogReport.title).ToString() : string.Empty;
			SubTitle = report.battleLogReport.subTitle != null ? new OptionallyLocalisedString(report.battleLogReport.subTitle).ToString() : string.Empty;
			// Unset colour types fall back to Standard the same way as the other enums.
			TitleColour = (BattleLogColourTypes)(report.battleLogReport.titleColourType == 0 ? (int) BattleLogColourTypes.Standard : report.battleLogReport.titleColourType);
			SubTitleColour = (BattleLogColourTypes)(report.battleLogReport.subTitleColourType == 0 ? (int) BattleLogColourTypes.Standard : report.battleLogReport.subTitleColourType);
		}
	}
}
