/*
 * Turns an integer key into one of the Lorsalio.Server message types and passes the given instance
 * and protobuf-net reader to the matching strongly typed Read overload. The single override is the
 * only way in: the key picks a case, the case casts the untyped value to that case's type, and the
 * overload's result comes back as object. Three keys (0x03, 0x59 and 0x17f) call ReadBoxed helpers
 * with the value still uncast, and every other key from 0x00 through 0x1c0 casts before calling
 * Read. A key outside that range returns null and reads nothing.
 */
using System;
using System.IO;
using ProtoBuf;
using Lorsalio.Server;

namespace Lorsalio
{
	public sealed partial class ServerSerializer : ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// protobuf-net's TypeModel calls this override with value as an existing instance to read
		/// into, which may be null, and with source as the reader for that instance's data. No
		/// field is read or written here, so each call depends only on its three arguments and
		/// calls can come in any order. The result is whatever the chosen overload returns, so when
		/// value is null that overload decides what object comes back.
		/// </summary>
		protected override System.Object Deserialize(int key, object value, ProtoReader source)
		{
			// Every arm ends in return, so no break is needed and control never runs from one arm
			// into the next. The pairing of key and type is the whole contract of this method. If
			// a key is paired with the wrong type, a non-null value of another type makes the cast
			// throw InvalidCastException. A null value passes a cast to a reference type, so it
			// would reach the overload for the wrong type without any error at the cast.
			switch(key)
			{
				// Keys start at 0 and follow the type names in alphabetical order with case
				// ignored: Flag (0x91) and FloatCoord (0x92) come before FTUECommandDefinition
				// (0x93). A type added into this order by name moves every later key up by one, so
				// each case after it would need to be renumbered in step.
				case 0x00:
					// C# evaluates the cast before the call, so a non-null value that is not this
					// type throws InvalidCastException before anything is read from source. On
					// that failure the reader stays where it was.
					return Read((Lorsalio.Server.AcceptInviteToAlliance)value, source);
				case 0x01:
					return Read((Lorsalio.Server.AcceptRequestJoinAlliance)value, source);
				case 0x02:
					return Read((Lorsalio.Server.AcceptRequestMergeAlliance)value, source);
				// This key goes through ReadBoxedAccountType instead of a direct cast to a Read overload, so it does
				// not follow the cast-then-Read pattern of its neighbours.
				case 0x03:
					// ReadBoxedAccountType gets value exactly as it arrived, still typed object,
					// so this case does no cast. Any check on the runtime type is left to that
					// helper, and its return value goes back to the caller unchanged, like the
					// result of every other arm.
					return ReadBoxedAccountType(value, source);
				case 0x04:
					// Key 0x04 is decimal 4. From here the cast-then-Read arms run without a break
					// up to 0x58, and the next case that differs is 0x59.
					return Read((Lorsalio.Server.AccountVerified)value, source);
				case 0x05:
					// This method never touches source itself. After any arm returns, the reader's
					// position is wherever the chosen overload left it.
					return Read((Lorsalio.Server.ActivateSkill)value, source);
				case 0x06:
					return Read((Lorsalio.Server.ActiveBuff)value, source);
				case 0x07:
					return Read((Lorsalio.Server.AllianceDefinition)value, source);
				case 0x08:
					return Read((Lorsalio.Server.AllianceEmblem)value, source);
				case 0x09:
					return Read((Lorsalio.Server.AllianceHelpRequest)value, source);
				// 0x0a is decimal 10, so the keys 0x0a through 0x0f are 10 through 15. The run of
				// keys has no gap between 0x09 and 0x0a; hex notation is the only change.
				case 0x0a:
					return Read((Lorsalio.Server.AllianceInterstitialData)value, source);
				case 0x0b:
					return Read((Lorsalio.Server.AllianceJoinPrerequisiteDefinition)value, source);
				case 0x0c:
					return Read((Lorsalio.Server.AllianceMemberDefinition)value, source);
				case 0x0d:
					return Read((Lorsalio.Server.AllianceMemberLevelDefinition)value, source);
				case 0x0e:
					return Read((Lorsalio.Server.AllianceMemberRanking)value, source);
				case 0x0f:
					return Read((Lorsalio.Server.AllianceMemberRankingEntry)value, source);
				// 0x10 is decimal 16. Only the integer value picks the arm. That the names in this
				// stretch share the Alliance prefix plays no part in the match.
				case 0x10:
					return Read((Lorsalio.Server.AllianceMemberRequestDefinition)value, source);
				case 0x11:
					return Read((Lorsalio.Server.AllianceMergeRequestDefinition)value, source);
				case 0x12:
					return Read((Lorsalio.Server.AllianceMonumentUpdate)value, source);
				case 0x13:
					return Read((Lorsalio.Server.AlliancePower)value, source);
				case 0x14:
					return Read((Lorsalio.Server.AlliancePowerRanking)value, source);
				case 0x15:
					return Read((Lorsalio.Server.AlliancePowerRankingEntry)value, source);
				case 0x16:
					return Read((Lorsalio.Server.AllianceRecruitStatusDefinition)value, source);
				case 0x17:
					return Read((Lorsalio.Server.AllianceReports)value, source);
				case 0x18:
					return Read((Lorsalio.Server.AllianceRequest)value, source);
				case 0x19:
					return Read((Lorsalio.Server.AllianceResult)value, source);
				case 0x1a:
					return Read((Lorsalio.Server.AllianceRoleTransferDefinition)value, source);
				case 0x1b:
					return Read((Lorsalio.Server.ArenaBattleFinished)value, source);
				case 0x1c:
					return Read((Lorsalio.Server.ArenaCampaignDefinition)value, source);
				case 0x1d:
					return Read((Lorsalio.Server.ArenaCampaignsResult)value, source);
				case 0x1e:
					return Read((Lorsalio.Server.ArenaContestDefinition)value, source);
				case 0x1f:
					return Read((Lorsalio.Server.ArenaContestLoot)value, source);
				case 0x20:
					return Read((Lorsalio.Server.ArenaContestReports)value, source);
				case 0x21:
					return Read((Lorsalio.Server.ArenaContestsResult)value, source);
				case 0x22:
					return Read((Lorsalio.Server.ArenaModification)value, source);
				case 0x23:
					return Read((Lorsalio.Server.ArenaRestriction)value, source);
				case 0x24:
					return Read((Lorsalio.Server.ArkDeploymentInfo)value, source);
				case 0x25:
					return Read((Lorsalio.Server.ArkLevelDefinition)value, source);
				case 0x26:
					return Read((Lorsalio.Server.ArkMapMovement)value, source);
				case 0x27:
					return Read((Lorsalio.Server.ArkStateDefinition)value, source);
				case 0x28:
					return Read((Lorsalio.Server.AssetInfo)value, source);
				// AssetList is key 0x29 (41) and AssetListRequest is key 0x2a (42). They are
				// separate types with separate overloads, so an AssetList instance passed with key
				// 42 fails at the cast.
				case 0x29:
					return Read((Lorsalio.Server.AssetList)value, source);
				case 0x2a:
					return Read((Lorsalio.Server.AssetListRequest)value, source);
				case 0x2b:
					return Read((Lorsalio.Server.AttackMoveSquad)value, source);
				case 0x2c:
					return Read((Lorsalio.Server.Auction)value, source);
				case 0x2d:
					return Read((Lorsalio.Server.AuctionResult)value, source);
				case 0x2e:
					return Read((Lorsalio.Server.AuctionSortTypeDefinition)value, source);
				case 0x2f:
					return Read((Lorsalio.Server.AuthRequest)value, source);
				case 0x30:
					return Read((Lorsalio.Server.AuthResponse)value, source);
				case 0x31:
					return Read((Lorsalio.Server.Avatar)value, source);
				// Every arm names its type in full as Lorsalio.Server.X. Short names such as Base,
				// Event or Task therefore bind to the Lorsalio.Server types whatever other types
				// the using directives bring into scope.
				case 0x32:
					return Read((Lorsalio.Server.Base)value, source);
				case 0x33:
					return Read((Lorsalio.Server.BaseCaptureTask)value, source);
				case 0x34:
					return Read((Lorsalio.Server.BaseReport)value, source);
				case 0x35:
					return Read((Lorsalio.Server.BaseSubTypes)value, source);
				case 0x36:
					return Read((Lorsalio.Server.BaseTileData)value, source);
				case 0x37:
					return Read((Lorsalio.Server.BattleAnimationEffect)value, source);
				case 0x38:
					return Read((Lorsalio.Server.BattleAnimationParticipant)value, source);
				case 0x39:
					return Read((Lorsalio.Server.BattleAnimationSkillCast)value, source);
				case 0x3a:
					return Read((Lorsalio.Server.BattleAnimationSkillCastOutcome)value, source);
				case 0x3b:
					return Read((Lorsalio.Server.BattleAnimationStatChange)value, source);
				case 0x3c:
					return Read((Lorsalio.Server.BattleLog)value, source);
				case 0x3d:
					return Read((Lorsalio.Server.BattleLogEntry)value, source);
				case 0x3e:
					return Read((Lorsalio.Server.BattleLogReport)value, source);
				case 0x3f:
					return Read((Lorsalio.Server.BattleMonsterNestSquad)value, source);
				case 0x40:
					return Read((Lorsalio.Server.BattleReportContextTypeDefinition)value, source);
				case 0x41:
					return Read((Lorsalio.Server.BattleReportTypeDefinition)value, source);
				case 0x42:
					return Read((Lorsalio.Server.BattleSkill)value, source);
				case 0x43:
					return Read((Lorsalio.Server.BattleSkillAnimationSettings)value, source);
				case 0x44:
					return Read((Lorsalio.Server.BattleSkillInfo)value, source);
				case 0x45:
					return Read((Lorsalio.Server.BattleSquad)value, source);
				case 0x46:
					return Read((Lorsalio.Server.BattleSquadSlot)value, source);
				case 0x47:
					return Read((Lorsalio.Server.Bookmark)value, source);
				case 0x48:
					return Read((Lorsalio.Server.BookmarkDefinition)value, source);
				case 0x49:
					return Read((Lorsalio.Server.BuffLimitationDefinition)value, source);
				case 0x4a:
					return Read((Lorsalio.Server.BundleInfo)value, source);
				case 0x4b:
					return Read((Lorsalio.Server.CalculateStartingStats)value, source);
				case 0x4c:
					return Read((Lorsalio.Server.CalculateStartingStatsResponse)value, source);
				case 0x4d:
					return Read((Lorsalio.Server.CancelCrafting)value, source);
				case 0x4e:
					return Read((Lorsalio.Server.CancelMonsterProduction)value, source);
				case 0x4f:
					return Read((Lorsalio.Server.Card)value, source);
				case 0x50:
					return Read((Lorsalio.Server.CardBundlePreview)value, source);
				case 0x51:
					return Read((Lorsalio.Server.ChangeAllianceMemberLevel)value, source);
				case 0x52:
					return Read((Lorsalio.Server.ChangeAllianceRecruitStatus)value, source);
				case 0x53:
					return Read((Lorsalio.Server.ChangeLanguage)value, source);
				case 0x54:
					return Read((Lorsalio.Server.ChangeResourceRequests)value, source);
				case 0x55:
					return Read((Lorsalio.Server.Chunk)value, source);
				case 0x56:
					return Read((Lorsalio.Server.ClaimArenaContestLoot)value, source);
				case 0x57:
					return Read((Lorsalio.Server.ClaimDailyReward)value, source);
				case 0x58:
					return Read((Lorsalio.Server.ClaimGift)value, source);
				// This key goes through ReadBoxedCloseReason instead of a direct cast, like key 0x03.
				case 0x59:
					// Key 0x59 is decimal 89. As at key 0x03, value is passed as object, so a type
					// mismatch cannot throw here and can only surface inside the helper. Keys 0x58
					// and 0x5a on either side use the usual cast.
					return ReadBoxedCloseReason(value, source);
				case 0x5a:
					return Read((Lorsalio.Server.CollectCrystals)value, source);
				case 0x5b:
					// Color (0x5b, decimal 91) and Colour (0x5c, decimal 92) are two distinct
					// types, each with its own key and overload. A non-null value of one cannot be
					// cast to the other, so sending either with its neighbour's key throws.
					return Read((Lorsalio.Server.Color)value, source);
				case 0x5c:
					return Read((Lorsalio.Server.Colour)value, source);
				case 0x5d:
					return Read((Lorsalio.Server.ColourMap)value, source);
				case 0x5e:
					return Read((Lorsalio.Server.CommanderDefinition)value, source);
				case 0x5f:
					return Read((Lorsalio.Server.ConfigureSquads)value, source);
				case 0x60:
					return Read((Lorsalio.Server.ConsumeResourcesResult)value, source);
				case 0x61:
					return Read((Lorsalio.Server.ConvertToMana)value, source);
				case 0x62:
					// Coord is key 0x62 (98) and FloatCoord is key 0x92 (146). The two coordinate
					// types are far apart because the keys follow name order, not any grouping by
					// meaning.
					return Read((Lorsalio.Server.Coord)value, source);
				case 0x63:
					return Read((Lorsalio.Server.CraftingFuseMaterialsRequest)value, source);
				case 0x64:
					return Read((Lorsalio.Server.CraftingFuseMaterialsResponse)value, source);
				case 0x65:
					return Read((Lorsalio.Server.CraftingRecipeDefinition)value, source);
				case 0x66:
					return Read((Lorsalio.Server.CraftingRecipeLevelDefinition)value, source);
				case 0x67:
					return Read((Lorsalio.Server.CraftingResult)value, source);
				case 0x68:
					return Read((Lorsalio.Server.CraftingState)value, source);
				case 0x69:
					return Read((Lorsalio.Server.CreateAllianceRequest)value, source);
				case 0x6a:
					return Read((Lorsalio.Server.CreateAllianceResult)value, source);
				case 0x6b:
					return Read((Lorsalio.Server.DailyReward)value, source);
				case 0x6c:
					return Read((Lorsalio.Server.DebrisTowerSpawnInterstitialData)value, source);
				case 0x6d:
					return Read((Lorsalio.Server.DeleteBases)value, source);
				case 0x6e:
					return Read((Lorsalio.Server.DetailedTileData)value, source);
				case 0x6f:
					return Read((Lorsalio.Server.DetailedTileSquad)value, source);
				case 0x70:
					return Read((Lorsalio.Server.DiscardCards)value, source);
				case 0x71:
					return Read((Lorsalio.Server.DonateToMonument)value, source);
				case 0x72:
					return Read((Lorsalio.Server.DonateToPlayer)value, source);
				case 0x73:
					return Read((Lorsalio.Server.DonationRecord)value, source);
				case 0x74:
					return Read((Lorsalio.Server.EffectDefinition)value, source);
				case 0x75:
					return Read((Lorsalio.Server.EnemySquadDetails)value, source);
				case 0x76:
					return Read((Lorsalio.Server.EnterArenaCampaign)value, source);
				case 0x77:
					return Read((Lorsalio.Server.EnterArenaContest)value, source);
				case 0x78:
					return Read((Lorsalio.Server.Entity)value, source);
				case 0x79:
					return Read((Lorsalio.Server.EntityClassDefinition)value, source);
				case 0x7a:
					return Read((Lorsalio.Server.EntityDefinition)value, source);
				case 0x7b:
					return Read((Lorsalio.Server.EntityLoot)value, source);
				case 0x7c:
					return Read((Lorsalio.Server.EntityOversight)value, source);
				case 0x7d:
					return Read((Lorsalio.Server.EntityPreExistingDefinition)value, source);
				case 0x7e:
					return Read((Lorsalio.Server.EntityTagDefinition)value, source);
				case 0x7f:
					return Read((Lorsalio.Server.EntityUpgrade)value, source);
				case 0x80:
					return Read((Lorsalio.Server.EntityUpgradeDefinition)value, source);
				case 0x81:
					return Read((Lorsalio.Server.Entrenchment)value, source);
				case 0x82:
					return Read((Lorsalio.Server.EntrenchmentPhase)value, source);
				case 0x83:
					return Read((Lorsalio.Server.EnumIndexRemap)value, source);
				case 0x84:
					return Read((Lorsalio.Server.EquipmentSlotDefinition)value, source);
				case 0x85:
					return Read((Lorsalio.Server.EquippedHeroEquipment)value, source);
				case 0x86:
					return Read((Lorsalio.Server.Event)value, source);
				case 0x87:
					return Read((Lorsalio.Server.EventDetails)value, source);
				case 0x88:
					return Read((Lorsalio.Server.EventLeaderboardReward)value, source);
				case 0x89:
					return Read((Lorsalio.Server.EventMilestoneInterstitialData)value, source);
				case 0x8a:
					return Read((Lorsalio.Server.EventParticipation)value, source);
				case 0x8b:
					return Read((Lorsalio.Server.EventPointsScoring)value, source);
				case 0x8c:
					return Read((Lorsalio.Server.EventProgressReward)value, source);
				case 0x8d:
					return Read((Lorsalio.Server.FavouriteCard)value, source);
				case 0x8e:
					// Both System.IO and Lorsalio.Server are imported by using directives, and
					// each has a FileInfo type. The bare name FileInfo would be ambiguous and fail
					// to compile, so the full name Lorsalio.Server.FileInfo is what makes this arm
					// bind to the right type.
					return Read((Lorsalio.Server.FileInfo)value, source);
				case 0x8f:
					return Read((Lorsalio.Server.FindAlliancesRequest)value, source);
				case 0x90:
					return Read((Lorsalio.Server.FindAlliancesResult)value, source);
				case 0x91:
					return Read((Lorsalio.Server.Flag)value, source);
				case 0x92:
					return Read((Lorsalio.Server.FloatCoord)value, source);
				case 0x93:
					return Read((Lorsalio.Server.FTUECommandDefinition)value, source);
				case 0x94:
					return Read((Lorsalio.Server.FTUEPhaseDefinition)value, source);
				case 0x95:
					return Read((Lorsalio.Server.FTUEStepIncremented)value, source);
				case 0x96:
					return Read((Lorsalio.Server.FTUETutorialDefinition)value, source);
				case 0x97:
					return Read((Lorsalio.Server.Gift)value, source);
				case 0x98:
					return Read((Lorsalio.Server.HarvestEfficiencyBonus)value, source);
				case 0x99:
					return Read((Lorsalio.Server.HeroAvatarDefinition)value, source);
				case 0x9a:
					return Read((Lorsalio.Server.HeroEquipment)value, source);
				case 0x9b:
					return Read((Lorsalio.Server.HeroEquipmentDefinition)value, source);
				case 0x9c:
					return Read((Lorsalio.Server.HeroInfo)value, source);
				case 0x9d:
					return Read((Lorsalio.Server.HeroLevelDefinition)value, source);
				case 0x9e:
					return Read((Lorsalio.Server.HeroStateDefinition)value, source);
				case 0x9f:
					return Read((Lorsalio.Server.HireCommander)value, source);
				case 0xa0:
					return Read((Lorsalio.Server.Image)value, source);
				case 0xa1:
					return Read((Lorsalio.Server.InitialChatLoginResponse)value, source);
				case 0xa2:
					return Read((Lorsalio.Server.InitialDataRequestResponse)value, source);
				case 0xa3:
					return Read((Lorsalio.Server.InitiateReleaseLand)value, source);
				case 0xa4:
					return Read((Lorsalio.Server.InitiateTeleport)value, source);
				case 0xa5:
					return Read((Lorsalio.Server.InitiateUpgradeMonument)value, source);
				case 0xa6:
					return Read((Lorsalio.Server.InQueueResponse)value, source);
				case 0xa7:
					return Read((Lorsalio.Server.InterceptionTimers)value, source);
				case 0xa8:
					return Read((Lorsalio.Server.Interstitial)value, source);
				case 0xa9:
					return Read((Lorsalio.Server.InterstitialDefinition)value, source);
				case 0xaa:
					return Read((Lorsalio.Server.InviteToAlliance)value, source);
				case 0xab:
					return Read((Lorsalio.Server.Label)value, source);
				case 0xac:
					return Read((Lorsalio.Server.LanguageDefinition)value, source);
				case 0xad:
					return Read((Lorsalio.Server.LeaveAlliance)value, source);
				case 0xae:
					return Read((Lorsalio.Server.LocalisedString)value, source);
				case 0xaf:
					return Read((Lorsalio.Server.Loot)value, source);
				case 0xb0:
					return Read((Lorsalio.Server.MapBuildingDefinition)value, source);
				case 0xb1:
					return Read((Lorsalio.Server.MapBuildingSquadDefinition)value, source);
				case 0xb2:
					return Read((Lorsalio.Server.MapChunkOverview)value, source);
				case 0xb3:
					return Read((Lorsalio.Server.MapChunksDirty)value, source);
				case 0xb4:
					return Read((Lorsalio.Server.MapDataRegion)value, source);
				case 0xb5:
					return Read((Lorsalio.Server.MapOverviewRequest)value, source);
				case 0xb6:
					return Read((Lorsalio.Server.MapOverviewResponse)value, source);
				case 0xb7:
					return Read((Lorsalio.Server.MapTileReports)value, source);
				case 0xb8:
					return Read((Lorsalio.Server.ModifyEquipment)value, source);
				case 0xb9:
					return Read((Lorsalio.Server.MonsterDefinition)value, source);
				case 0xba:
					return Read((Lorsalio.Server.MonsterTypeDefinition)value, source);
				case 0xbb:
					return Read((Lorsalio.Server.MonumentDonationRecordsResult)value, source);
				case 0xbc:
					return Read((Lorsalio.Server.MonumentTeleport)value, source);
				case 0xbd:
					return Read((Lorsalio.Server.MonumentTierDefinition)value, source);
				case 0xbe:
					return Read((Lorsalio.Server.NewEventStartedInterstitialData)value, source);
				case 0xbf:
					return Read((Lorsalio.Server.NotificationCategory)value, source);
				case 0xc0:
					return Read((Lorsalio.Server.NotificationDefinition)value, source);
				case 0xc1:
					return Read((Lorsalio.Server.NotificationSetting)value, source);
				case 0xc2:
					return Read((Lorsalio.Server.NotificationSettingRequest)value, source);
				case 0xc3:
					return Read((Lorsalio.Server.NotificationSettingResult)value, source);
				case 0xc4:
					return Read((Lorsalio.Server.NotifyAllianceHelpRequestsChecked)value, source);
				case 0xc5:
					return Read((Lorsalio.Server.NotifyAllianceRequestsChecked)value, source);
				case 0xc6:
					return Read((Lorsalio.Server.NotifyGameDefinitionsReloaded)value, source);
				case 0xc7:
					return Read((Lorsalio.Server.NotifyPlayerReportsChecked)value, source);
				case 0xc8:
					return Read((Lorsalio.Server.ObjectLocation)value, source);
				case 0xc9:
					return Read((Lorsalio.Server.OptionallyLocalisedString)value, source);
				case 0xca:
					return Read((Lorsalio.Server.PartDefinition)value, source);
				case 0xcb:
					return Read((Lorsalio.Server.Player)value, source);
				case 0xcc:
					return Read((Lorsalio.Server.PlayerAllianceRequest)value, source);
				case 0xcd:
					return Read((Lorsalio.Server.PlayerAllianceResult)value, source);
				case 0xce:
					return Read((Lorsalio.Server.PlayerPower)value, source);
				case 0xcf:
					return Read((Lorsalio.Server.PlayerPowerBreakdown)value, source);
				case 0xd0:
					return Read((Lorsalio.Server.PlayerPowerRanking)value, source);
				case 0xd1:
					return Read((Lorsalio.Server.PlayerPowerRankingEntry)value, source);
				case 0xd2:
					return Read((Lorsalio.Server.PlayerStat)value, source);
				case 0xd3:
					return Read((Lorsalio.Server.PlayerTeleport)value, source);
				case 0xd4:
					return Read((Lorsalio.Server.Prerequisite)value, source);
				case 0xd5:
					return Read((Lorsalio.Server.PreValidateTeleportRequest)value, source);
				case 0xd6:
					return Read((Lorsalio.Server.ProduceMonsters)value, source);
				case 0xd7:
					return Read((Lorsalio.Server.Quest)value, source);
				case 0xd8:
					return Read((Lorsalio.Server.QuestCategoryDefinition)value, source);
				case 0xd9:
					return Read((Lorsalio.Server.QuestDefinition)value, source);
				case 0xda:
					return Read((Lorsalio.Server.QuestRewardDefinition)value, source);
				case 0xdb:
					return Read((Lorsalio.Server.QuestRewardTierDefinition)value, source);
				case 0xdc:
					return Read((Lorsalio.Server.QuestSetDefinition)value, source);
				case 0xdd:
					return Read((Lorsalio.Server.QueuePositionRequest)value, source);
				case 0xde:
					return Read((Lorsalio.Server.QuickReleaseCommander)value, source);
				case 0xdf:
					return Read((Lorsalio.Server.RaceAffinity)value, source);
				case 0xe0:
					return Read((Lorsalio.Server.Rarity)value, source);
				case 0xe1:
					return Read((Lorsalio.Server.RecordInterstitialView)value, source);
				case 0xe2:
					return Read((Lorsalio.Server.Region)value, source);
				case 0xe3:
					return Read((Lorsalio.Server.RegionRequest)value, source);
				case 0xe4:
					return Read((Lorsalio.Server.RegionResponse)value, source);
				case 0xe5:
					return Read((Lorsalio.Server.RegisterAPNSID)value, source);
				case 0xe6:
					return Read((Lorsalio.Server.RegisterGCMID)value, source);
				case 0xe7:
					return Read((Lorsalio.Server.ReinforceMoveSquad)value, source);
				case 0xe8:
					return Read((Lorsalio.Server.ReleaseCommander)value, source);
				case 0xe9:
					return Read((Lorsalio.Server.ReleaseVassal)value, source);
				case 0xea:
					return Read((Lorsalio.Server.RemoveAccount)value, source);
				case 0xeb:
					return Read((Lorsalio.Server.RemoveAccountStatus)value, source);
				case 0xec:
					return Read((Lorsalio.Server.RemoveAllianceMember)value, source);
				case 0xed:
					return Read((Lorsalio.Server.RemoveExpiredGifts)value, source);
				case 0xee:
					return Read((Lorsalio.Server.RemoveMergeAllianceRequest)value, source);
				case 0xef:
					return Read((Lorsalio.Server.Report)value, source);
				case 0xf0:
					return Read((Lorsalio.Server.ReportDefinition)value, source);
				case 0xf1:
					return Read((Lorsalio.Server.RequestActivateBallistaInterception)value, source);
				case 0xf2:
					return Read((Lorsalio.Server.RequestAddBookmark)value, source);
				case 0xf3:
					return Read((Lorsalio.Server.RequestAllianceHelpContribution)value, source);
				case 0xf4:
					return Read((Lorsalio.Server.RequestAllianceHelpRequest)value, source);
				case 0xf5:
					return Read((Lorsalio.Server.RequestAllianceMemberRanking)value, source);
				case 0xf6:
					return Read((Lorsalio.Server.RequestAlliancePowerBreakdown)value, source);
				case 0xf7:
					return Read((Lorsalio.Server.RequestAlliancePowerBreakdownResult)value, source);
				case 0xf8:
					return Read((Lorsalio.Server.RequestAlliancePowerRanking)value, source);
				case 0xf9:
					return Read((Lorsalio.Server.RequestAllianceReports)value, source);
				case 0xfa:
					return Read((Lorsalio.Server.RequestAllianceSubscription)value, source);
				case 0xfb:
					return Read((Lorsalio.Server.RequestArenaCampaigns)value, source);
				case 0xfc:
					return Read((Lorsalio.Server.RequestArenaContestReports)value, source);
				case 0xfd:
					return Read((Lorsalio.Server.RequestArenaContests)value, source);
				case 0xfe:
					return Read((Lorsalio.Server.RequestArkQuickReturn)value, source);
				case 0xff:
					// 0xff is decimal 255 and the next key, 0x100, is 256. The key is an int, so
					// keys past one byte need no special handling and the numbering just carries
					// on.
					return Read((Lorsalio.Server.RequestAuctionAdd)value, source);
				case 0x100:
					return Read((Lorsalio.Server.RequestAuctionBid)value, source);
				case 0x101:
					return Read((Lorsalio.Server.RequestAuctionBuyout)value, source);
				case 0x102:
					return Read((Lorsalio.Server.RequestAuctionRemove)value, source);
				case 0x103:
					return Read((Lorsalio.Server.RequestAuctionSearch)value, source);
				case 0x104:
					return Read((Lorsalio.Server.RequestBaseReports)value, source);
				case 0x105:
					return Read((Lorsalio.Server.RequestBases)value, source);
				case 0x106:
					return Read((Lorsalio.Server.RequestBattleLog)value, source);
				case 0x107:
					return Read((Lorsalio.Server.RequestBattleLogSnapshot)value, source);
				case 0x108:
					// RequestBattleLogSnapshot (0x107) and RequestBattleLogSnapshotResult (0x108)
					// are separate arms. A result object sent with the request's key, or the other
					// way round, fails the cast when the value is non-null.
					return Read((Lorsalio.Server.RequestBattleLogSnapshotResult)value, source);
				case 0x109:
					return Read((Lorsalio.Server.RequestBio)value, source);
				case 0x10a:
					return Read((Lorsalio.Server.RequestBookmarks)value, source);
				case 0x10b:
					return Read((Lorsalio.Server.RequestBuildBase)value, source);
				case 0x10c:
					return Read((Lorsalio.Server.RequestCancelArkDeployment)value, source);
				case 0x10d:
					return Read((Lorsalio.Server.RequestCancelBuildBase)value, source);
				case 0x10e:
					return Read((Lorsalio.Server.RequestCancelDemolishBase)value, source);
				case 0x10f:
					return Read((Lorsalio.Server.RequestCancelEntrenchment)value, source);
				case 0x110:
					return Read((Lorsalio.Server.RequestCancelHolidayShield)value, source);
				case 0x111:
					return Read((Lorsalio.Server.RequestCancelReleaseLand)value, source);
				case 0x112:
					return Read((Lorsalio.Server.RequestCancelTeleport)value, source);
				case 0x113:
					return Read((Lorsalio.Server.RequestCaptureHero)value, source);
				case 0x114:
					return Read((Lorsalio.Server.RequestCardBundlePreview)value, source);
				case 0x115:
					return Read((Lorsalio.Server.RequestCardSnapshot)value, source);
				case 0x116:
					return Read((Lorsalio.Server.RequestCardSnapshotResult)value, source);
				case 0x117:
					return Read((Lorsalio.Server.RequestChangeBio)value, source);
				case 0x118:
					return Read((Lorsalio.Server.RequestClaimQuest)value, source);
				case 0x119:
					return Read((Lorsalio.Server.RequestConsumeResources)value, source);
				case 0x11a:
					return Read((Lorsalio.Server.RequestDemolishBase)value, source);
				case 0x11b:
					return Read((Lorsalio.Server.RequestDeployArk)value, source);
				case 0x11c:
					return Read((Lorsalio.Server.RequestDetailedTileInfo)value, source);
				case 0x11d:
					return Read((Lorsalio.Server.RequestEmergencyEntrench)value, source);
				case 0x11e:
					return Read((Lorsalio.Server.RequestEnemySquadDetails)value, source);
				case 0x11f:
					return Read((Lorsalio.Server.RequestEntityCancelUpgrade)value, source);
				case 0x120:
					return Read((Lorsalio.Server.RequestEntityOversight)value, source);
				case 0x121:
					return Read((Lorsalio.Server.RequestEntityRemoval)value, source);
				case 0x122:
					return Read((Lorsalio.Server.RequestEntitySpeedup)value, source);
				case 0x123:
					return Read((Lorsalio.Server.RequestEntityState)value, source);
				case 0x124:
					return Read((Lorsalio.Server.RequestEntityUpgrade)value, source);
				case 0x125:
					return Read((Lorsalio.Server.RequestEventDetails)value, source);
				case 0x126:
					return Read((Lorsalio.Server.RequestEventList)value, source);
				case 0x127:
					return Read((Lorsalio.Server.RequestFTUETransitionTo)value, source);
				case 0x128:
					return Read((Lorsalio.Server.RequestGameDefinitions)value, source);
				case 0x129:
					return Read((Lorsalio.Server.RequestInitialData)value, source);
				case 0x12a:
					return Read((Lorsalio.Server.RequestInventory)value, source);
				case 0x12b:
					return Read((Lorsalio.Server.RequestJoinAlliance)value, source);
				case 0x12c:
					return Read((Lorsalio.Server.RequestMapData)value, source);
				case 0x12d:
					return Read((Lorsalio.Server.RequestMapTileReports)value, source);
				case 0x12e:
					return Read((Lorsalio.Server.RequestMonumentDonationRecords)value, source);
				case 0x12f:
					return Read((Lorsalio.Server.RequestOpenArenaCampaigns)value, source);
				case 0x130:
					return Read((Lorsalio.Server.RequestOtherPlayerData)value, source);
				case 0x131:
					// RequestOtherPlayerData (0x130, decimal 304) comes just before
					// RequestOtherPlayerDataMultiple (0x131, decimal 305). In this ordering a name
					// that is a prefix of another sorts first.
					return Read((Lorsalio.Server.RequestOtherPlayerDataMultiple)value, source);
				case 0x132:
					return Read((Lorsalio.Server.RequestPlayerPowerBreakdown)value, source);
				case 0x133:
					return Read((Lorsalio.Server.RequestPlayerPowerBreakdownResult)value, source);
				case 0x134:
					return Read((Lorsalio.Server.RequestPlayerPowerRanking)value, source);
				case 0x135:
					return Read((Lorsalio.Server.RequestPlayerReports)value, source);
				case 0x136:
					return Read((Lorsalio.Server.RequestPlayerStats)value, source);
				case 0x137:
					return Read((Lorsalio.Server.RequestQuestState)value, source);
				case 0x138:
					return Read((Lorsalio.Server.RequestRegionSnapshot)value, source);
				case 0x139:
					return Read((Lorsalio.Server.RequestRegionSnapshotResult)value, source);
				case 0x13a:
					return Read((Lorsalio.Server.RequestReleaseHero)value, source);
				case 0x13b:
					return Read((Lorsalio.Server.RequestRemoveBookmark)value, source);
				case 0x13c:
					return Read((Lorsalio.Server.RequestRemoveDailyEntrenchmentTime)value, source);
				case 0x13d:
					return Read((Lorsalio.Server.RequestRenameBase)value, source);
				case 0x13e:
					return Read((Lorsalio.Server.RequestRenameHero)value, source);
				case 0x13f:
					return Read((Lorsalio.Server.RequestResetHeroResearch)value, source);
				case 0x140:
					return Read((Lorsalio.Server.RequestResourcePurchase)value, source);
				case 0x141:
					return Read((Lorsalio.Server.RequestResurrectHero)value, source);
				case 0x142:
					return Read((Lorsalio.Server.RequestSacrificeHero)value, source);
				case 0x143:
					return Read((Lorsalio.Server.RequestScheduledDailyEntrenchment)value, source);
				case 0x144:
					return Read((Lorsalio.Server.RequestScheduledHolidayShield)value, source);
				case 0x145:
					return Read((Lorsalio.Server.RequestSelectAvatar)value, source);
				case 0x146:
					return Read((Lorsalio.Server.RequestShameHero)value, source);
				case 0x147:
					return Read((Lorsalio.Server.RequestSquadMovements)value, source);
				case 0x148:
					return Read((Lorsalio.Server.RequestSquads)value, source);
				case 0x149:
					return Read((Lorsalio.Server.RequestSquadSnapshot)value, source);
				case 0x14a:
					return Read((Lorsalio.Server.RequestSquadSnapshotResult)value, source);
				case 0x14b:
					return Read((Lorsalio.Server.RequestStoreBundlePurchase)value, source);
				case 0x14c:
					return Read((Lorsalio.Server.RequestSwapSquads)value, source);
				case 0x14d:
					return Read((Lorsalio.Server.RequestTileSquadDataForOwnedTiles)value, source);
				case 0x14e:
					return Read((Lorsalio.Server.RequestVipRewardsCollect)value, source);
				case 0x14f:
					return Read((Lorsalio.Server.RequestVipTimeExtension)value, source);
				case 0x150:
					return Read((Lorsalio.Server.RequestVipXpIncrease)value, source);
				case 0x151:
					return Read((Lorsalio.Server.ResearchCategoryDefinition)value, source);
				case 0x152:
					return Read((Lorsalio.Server.ResendVerification)value, source);
				case 0x153:
					return Read((Lorsalio.Server.ResendVerificationStatus)value, source);
				case 0x154:
					return Read((Lorsalio.Server.ResetStatPoints)value, source);
				case 0x155:
					return Read((Lorsalio.Server.ResourceAmount)value, source);
				case 0x156:
					return Read((Lorsalio.Server.ResourceClassDefinition)value, source);
				case 0x157:
					return Read((Lorsalio.Server.ResourceDefinition)value, source);
				case 0x158:
					return Read((Lorsalio.Server.ResourceEffectDefinition)value, source);
				case 0x159:
					return Read((Lorsalio.Server.ResourceInventoryInfo)value, source);
				case 0x15a:
					return Read((Lorsalio.Server.ResourceSpeedupDefinition)value, source);
				case 0x15b:
					return Read((Lorsalio.Server.SetAllianceDisplayOptions)value, source);
				case 0x15c:
					return Read((Lorsalio.Server.SetAllianceJoinPrerequisites)value, source);
				case 0x15d:
					return Read((Lorsalio.Server.SetBookmarkName)value, source);
				case 0x15e:
					return Read((Lorsalio.Server.SetNotificationSetting)value, source);
				case 0x15f:
					return Read((Lorsalio.Server.Settings)value, source);
				case 0x160:
					return Read((Lorsalio.Server.Sfx)value, source);
				case 0x161:
					return Read((Lorsalio.Server.SimpleStatus)value, source);
				case 0x162:
					return Read((Lorsalio.Server.Skill)value, source);
				case 0x163:
					return Read((Lorsalio.Server.SkillInfo)value, source);
				case 0x164:
					return Read((Lorsalio.Server.SkillLevelEffectDefinition)value, source);
				case 0x165:
					return Read((Lorsalio.Server.SkillTypeDefinition)value, source);
				case 0x166:
					// Keys 0x166 through 0x16d alternate between a Snapshot type and its Result
					// type. Each type in a pair has its own key, so the even and odd keys in this
					// run cannot be swapped.
					return Read((Lorsalio.Server.SnapshotBattleLog)value, source);
				case 0x167:
					return Read((Lorsalio.Server.SnapshotBattleLogResult)value, source);
				case 0x168:
					return Read((Lorsalio.Server.SnapshotCard)value, source);
				case 0x169:
					return Read((Lorsalio.Server.SnapshotCardResult)value, source);
				case 0x16a:
					return Read((Lorsalio.Server.SnapshotRegion)value, source);
				case 0x16b:
					return Read((Lorsalio.Server.SnapshotRegionResult)value, source);
				case 0x16c:
					return Read((Lorsalio.Server.SnapshotSquad)value, source);
				case 0x16d:
					return Read((Lorsalio.Server.SnapshotSquadResult)value, source);
				case 0x16e:
					return Read((Lorsalio.Server.Speedup)value, source);
				case 0x16f:
					return Read((Lorsalio.Server.SpeedupCrafting)value, source);
				case 0x170:
					return Read((Lorsalio.Server.SpeedupMonsterProduction)value, source);
				case 0x171:
					return Read((Lorsalio.Server.SpendStatPoints)value, source);
				case 0x172:
					return Read((Lorsalio.Server.Squad)value, source);
				case 0x173:
					return Read((Lorsalio.Server.SquadCancelAction)value, source);
				case 0x174:
					return Read((Lorsalio.Server.SquadConfiguration)value, source);
				case 0x175:
					return Read((Lorsalio.Server.SquadGrid)value, source);
				case 0x176:
					return Read((Lorsalio.Server.SquadMovement)value, source);
				case 0x177:
					return Read((Lorsalio.Server.SquadMovements)value, source);
				case 0x178:
					return Read((Lorsalio.Server.SquadMovementTile)value, source);
				case 0x179:
					return Read((Lorsalio.Server.SquadQuickReturn)value, source);
				case 0x17a:
					return Read((Lorsalio.Server.SquadSlot)value, source);
				case 0x17b:
					return Read((Lorsalio.Server.SquadStateDefinition)value, source);
				case 0x17c:
					return Read((Lorsalio.Server.StartCrafting)value, source);
				case 0x17d:
					return Read((Lorsalio.Server.Stat)value, source);
				case 0x17e:
					return Read((Lorsalio.Server.StatDefinition)value, source);
				// This key goes through ReadBoxedStatusCode instead of a direct cast, like keys 0x03 and 0x59.
				case 0x17f:
					// Key 0x17f is decimal 383, the last of the three arms that pass value uncast.
					// StatDefinition at 0x17e just before it and StoreBundleDefinition at 0x180
					// just after it both cast first.
					return ReadBoxedStatusCode(value, source);
				case 0x180:
					return Read((Lorsalio.Server.StoreBundleDefinition)value, source);
				case 0x181:
					return Read((Lorsalio.Server.StoreBundleLoot)value, source);
				case 0x182:
					return Read((Lorsalio.Server.StoreBundlePurchaseResult)value, source);
				case 0x183:
					return Read((Lorsalio.Server.StoreItem)value, source);
				case 0x184:
					return Read((Lorsalio.Server.StringsRequest)value, source);
				case 0x185:
					return Read((Lorsalio.Server.StringTable)value, source);
				case 0x186:
					return Read((Lorsalio.Server.SubjugationInterstitialData)value, source);
				case 0x187:
					return Read((Lorsalio.Server.Subjugator)value, source);
				case 0x188:
					return Read((Lorsalio.Server.SyncClocks)value, source);
				case 0x189:
					return Read((Lorsalio.Server.Synthesis)value, source);
				case 0x18a:
					return Read((Lorsalio.Server.SynthesisResult)value, source);
				case 0x18b:
					// Task, like Base and Event, is a short name. The full name pins it to
					// Lorsalio.Server.Task, so it does not depend on which other namespaces are in
					// scope in this file.
					return Read((Lorsalio.Server.Task)value, source);
				case 0x18c:
					return Read((Lorsalio.Server.TerrainDefinition)value, source);
				case 0x18d:
					return Read((Lorsalio.Server.TerrainLevel)value, source);
				case 0x18e:
					return Read((Lorsalio.Server.TileData)value, source);
				case 0x18f:
					return Read((Lorsalio.Server.TileListRequest)value, source);
				case 0x190:
					return Read((Lorsalio.Server.TileListResponse)value, source);
				case 0x191:
					return Read((Lorsalio.Server.TileSquadDataForOwnedTiles)value, source);
				case 0x192:
					return Read((Lorsalio.Server.TileStates)value, source);
				case 0x193:
					return Read((Lorsalio.Server.Toast)value, source);
				case 0x194:
					return Read((Lorsalio.Server.ToastLogRequest)value, source);
				case 0x195:
					return Read((Lorsalio.Server.ToastLogRequestFiltered)value, source);
				case 0x196:
					return Read((Lorsalio.Server.ToastLogResult)value, source);
				case 0x197:
					return Read((Lorsalio.Server.ToastRecord)value, source);
				case 0x198:
					return Read((Lorsalio.Server.TopAlliancesRequest)value, source);
				case 0x199:
					return Read((Lorsalio.Server.TopAlliancesResult)value, source);
				case 0x19a:
					return Read((Lorsalio.Server.TroopProductionCost)value, source);
				case 0x19b:
					return Read((Lorsalio.Server.UpdateArkDeployment)value, source);
				case 0x19c:
					return Read((Lorsalio.Server.UpdateBaseStates)value, source);
				case 0x19d:
					return Read((Lorsalio.Server.UpdateBookmarkState)value, source);
				case 0x19e:
					return Read((Lorsalio.Server.UpdateDailyQuests)value, source);
				case 0x19f:
					return Read((Lorsalio.Server.UpdateDailyRewards)value, source);
				case 0x1a0:
					return Read((Lorsalio.Server.UpdateDetailedTileInfo)value, source);
				// Keys 0x19b through 0x1b5 cover the Update-prefixed types in name order. For
				// example, UpdateEntityState is 0x1a1, which is decimal 417.
				case 0x1a1:
					return Read((Lorsalio.Server.UpdateEntityState)value, source);
				case 0x1a2:
					return Read((Lorsalio.Server.UpdateEquipmentState)value, source);
				case 0x1a3:
					return Read((Lorsalio.Server.UpdateEquippedState)value, source);
				case 0x1a4:
					return Read((Lorsalio.Server.UpdateEventMilestone)value, source);
				case 0x1a5:
					return Read((Lorsalio.Server.UpdateEventParticipation)value, source);
				case 0x1a6:
					return Read((Lorsalio.Server.UpdateEvents)value, source);
				case 0x1a7:
					return Read((Lorsalio.Server.UpdateGameDefinitions)value, source);
				case 0x1a8:
					return Read((Lorsalio.Server.UpdateGiftState)value, source);
				case 0x1a9:
					return Read((Lorsalio.Server.UpdateInterstitialState)value, source);
				case 0x1aa:
					return Read((Lorsalio.Server.UpdateInventoryState)value, source);
				case 0x1ab:
					return Read((Lorsalio.Server.UpdateMapData)value, source);
				case 0x1ac:
					return Read((Lorsalio.Server.UpdatePlayerBio)value, source);
				case 0x1ad:
					return Read((Lorsalio.Server.UpdatePlayerData)value, source);
				case 0x1ae:
					return Read((Lorsalio.Server.UpdatePlayerReports)value, source);
				case 0x1af:
					return Read((Lorsalio.Server.UpdatePlayerResources)value, source);
				case 0x1b0:
					return Read((Lorsalio.Server.UpdatePlayerStats)value, source);
				case 0x1b1:
					return Read((Lorsalio.Server.UpdateQuestState)value, source);
				case 0x1b2:
					return Read((Lorsalio.Server.UpdateSquadStates)value, source);
				case 0x1b3:
					return Read((Lorsalio.Server.UpdateStoreBundles)value, source);
				case 0x1b4:
					return Read((Lorsalio.Server.UpdateTileSquadDataForOwnedTiles)value, source);
				case 0x1b5:
					return Read((Lorsalio.Server.UpdateVipState)value, source);
				case 0x1b6:
					return Read((Lorsalio.Server.UpgradeAccount)value, source);
				case 0x1b7:
					return Read((Lorsalio.Server.UpgradeAccountStatus)value, source);
				case 0x1b8:
					return Read((Lorsalio.Server.ValidateTeleportRequest)value, source);
				case 0x1b9:
					return Read((Lorsalio.Server.ValidateTeleportResponse)value, source);
				case 0x1ba:
					return Read((Lorsalio.Server.ValidationReason)value, source);
				case 0x1bb:
					return Read((Lorsalio.Server.Vassal)value, source);
				case 0x1bc:
					return Read((Lorsalio.Server.VipLevelDefinition)value, source);
				// VIPLevelUpInterstitialData sits between VipLevelDefinition (0x1bc) and VipState
				// (0x1be) because the order ignores case. Compared as "viplevelu" against
				// "vipleveld", the d comes first, so the Definition type gets the lower key.
				case 0x1bd:
					return Read((Lorsalio.Server.VIPLevelUpInterstitialData)value, source);
				case 0x1be:
					return Read((Lorsalio.Server.VipState)value, source);
				case 0x1bf:
					return Read((Lorsalio.Server.VipTimeExtension)value, source);
				// 0x1c0 is decimal 448, the highest key handled, so the valid keys are 0 through
				// 448, which makes 449 keys in all. Key 449 (0x1c1) matches no case.
				case 0x1c0:
					return Read((Lorsalio.Server.VipXpIncrease)value, source);
			}
			// Reached only when no case matched: for example key 449, key 500 or key -1. No
			// overload is called in that case, so nothing is read from source and its position
			// stays the same. The caller gets null and no exception is raised for the unknown key.
			return null;
		}
	}
}
