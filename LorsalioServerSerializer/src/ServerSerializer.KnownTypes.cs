/*
 * Builds a lookup table that gives each of 449 types from the Lorsalio.Server namespace its own
 * integer, from 0 through 448, and stores it in the knownTypes dictionary of ServerSerializer.
 * ServerSerializer is a sealed partial class deriving from protobuf-net's TypeModel. The table is
 * filled in the static constructor, so the runtime finishes it before any static member is reached
 * or any instance is made. Numbers follow listing order, and the list runs alphabetically by type
 * name regardless of letter case, so each type's number is its position in that list.
 */
using System;
using Lorsalio.Server;
using ProtoBuf.Meta;
namespace Lorsalio {
    public sealed partial class ServerSerializer : TypeModel {
        /// <summary>
        /// The runtime runs this constructor at most once and holds other threads that touch the
        /// class until it returns, so they never see knownTypes partly filled. If any statement
        /// here throws, for example an Add that meets a type already in the table, the exception
        /// comes out as a TypeInitializationException. After that the class stays unusable for the
        /// life of the application domain. knownTypes must be a static field, because a static
        /// constructor has no instance to write to.
        /// </summary>
        static ServerSerializer() {
            // The capacity of 449 equals the number of entries that follow (keys 0 through 448),
            // so the dictionary is sized once and never regrows while the table fills. If a type
            // is added and this number is left as it is, lookups still work, because Dictionary
            // grows on demand, but filling the table then costs one resize. This line assigns a
            // new dictionary, so knownTypes holds exactly the pairs added below.
            knownTypes = new System.Collections.Generic.Dictionary<Type, Int32>(449);
            // Keys are the Type objects themselves, so a lookup matches only that exact runtime
            // type. An instance of a class derived from a listed type does not find its base
            // class's number under its own type. Numbering starts at 0 here and rises by exactly
            // one per entry, with no gaps or repeats.
            knownTypes.Add(typeof(Lorsalio.Server.AcceptInviteToAlliance), 0);
            // Add is used rather than the indexer, so listing the same type twice throws
            // ArgumentException instead of quietly replacing the earlier number. Inside the static
            // constructor, that failure stops the whole class from initialising.
            knownTypes.Add(typeof(Lorsalio.Server.AcceptRequestJoinAlliance), 1);
            knownTypes.Add(typeof(Lorsalio.Server.AcceptRequestMergeAlliance), 2);
            knownTypes.Add(typeof(Lorsalio.Server.AccountType), 3);
            knownTypes.Add(typeof(Lorsalio.Server.AccountVerified), 4);
            knownTypes.Add(typeof(Lorsalio.Server.ActivateSkill), 5);
            knownTypes.Add(typeof(Lorsalio.Server.ActiveBuff), 6);
            knownTypes.Add(typeof(Lorsalio.Server.AllianceDefinition), 7);
            knownTypes.Add(typeof(Lorsalio.Server.AllianceEmblem), 8);
            knownTypes.Add(typeof(Lorsalio.Server.AllianceHelpRequest), 9);
            knownTypes.Add(typeof(Lorsalio.Server.AllianceInterstitialData), 10);
            knownTypes.Add(typeof(Lorsalio.Server.AllianceJoinPrerequisiteDefinition), 11);
            knownTypes.Add(typeof(Lorsalio.Server.AllianceMemberDefinition), 12);
            knownTypes.Add(typeof(Lorsalio.Server.AllianceMemberLevelDefinition), 13);
            knownTypes.Add(typeof(Lorsalio.Server.AllianceMemberRanking), 14);
            knownTypes.Add(typeof(Lorsalio.Server.AllianceMemberRankingEntry), 15);
            knownTypes.Add(typeof(Lorsalio.Server.AllianceMemberRequestDefinition), 16);
            knownTypes.Add(typeof(Lorsalio.Server.AllianceMergeRequestDefinition), 17);
            knownTypes.Add(typeof(Lorsalio.Server.AllianceMonumentUpdate), 18);
            knownTypes.Add(typeof(Lorsalio.Server.AlliancePower), 19);
            knownTypes.Add(typeof(Lorsalio.Server.AlliancePowerRanking), 20);
            knownTypes.Add(typeof(Lorsalio.Server.AlliancePowerRankingEntry), 21);
            knownTypes.Add(typeof(Lorsalio.Server.AllianceRecruitStatusDefinition), 22);
            knownTypes.Add(typeof(Lorsalio.Server.AllianceReports), 23);
            knownTypes.Add(typeof(Lorsalio.Server.AllianceRequest), 24);
            knownTypes.Add(typeof(Lorsalio.Server.AllianceResult), 25);
            knownTypes.Add(typeof(Lorsalio.Server.AllianceRoleTransferDefinition), 26);
            knownTypes.Add(typeof(Lorsalio.Server.ArenaBattleFinished), 27);
            knownTypes.Add(typeof(Lorsalio.Server.ArenaCampaignDefinition), 28);
            knownTypes.Add(typeof(Lorsalio.Server.ArenaCampaignsResult), 29);
            knownTypes.Add(typeof(Lorsalio.Server.ArenaContestDefinition), 30);
            knownTypes.Add(typeof(Lorsalio.Server.ArenaContestLoot), 31);
            knownTypes.Add(typeof(Lorsalio.Server.ArenaContestReports), 32);
            knownTypes.Add(typeof(Lorsalio.Server.ArenaContestsResult), 33);
            knownTypes.Add(typeof(Lorsalio.Server.ArenaModification), 34);
            knownTypes.Add(typeof(Lorsalio.Server.ArenaRestriction), 35);
            knownTypes.Add(typeof(Lorsalio.Server.ArkDeploymentInfo), 36);
            knownTypes.Add(typeof(Lorsalio.Server.ArkLevelDefinition), 37);
            knownTypes.Add(typeof(Lorsalio.Server.ArkMapMovement), 38);
            knownTypes.Add(typeof(Lorsalio.Server.ArkStateDefinition), 39);
            knownTypes.Add(typeof(Lorsalio.Server.AssetInfo), 40);
            knownTypes.Add(typeof(Lorsalio.Server.AssetList), 41);
            knownTypes.Add(typeof(Lorsalio.Server.AssetListRequest), 42);
            knownTypes.Add(typeof(Lorsalio.Server.AttackMoveSquad), 43);
            knownTypes.Add(typeof(Lorsalio.Server.Auction), 44);
            knownTypes.Add(typeof(Lorsalio.Server.AuctionResult), 45);
            knownTypes.Add(typeof(Lorsalio.Server.AuctionSortTypeDefinition), 46);
            knownTypes.Add(typeof(Lorsalio.Server.AuthRequest), 47);
            knownTypes.Add(typeof(Lorsalio.Server.AuthResponse), 48);
            // Avatar is the fiftieth entry counting from AcceptInviteToAlliance at 0, so it gets
            // 49. Inserting a new type at its alphabetical place, for instance between Avatar and
            // Base, would give it 50. That would move Base to 51 and every later type up by one.
            // Appending a type after the last entry instead leaves every existing number where it
            // is.
            knownTypes.Add(typeof(Lorsalio.Server.Avatar), 49);
            // This Base is the type in Lorsalio.Server, spelled out in full. Every entry is
            // written with the full Lorsalio.Server prefix, even though that namespace is
            // imported. The prefix keeps each typeof unambiguous where a short name could also
            // match a type in System or another imported namespace.
            knownTypes.Add(typeof(Lorsalio.Server.Base), 50);
            // Numbering runs unbroken through the commented entry above: Base took 50, so
            // BaseCaptureTask takes 51, and each following type keeps adding one.
            knownTypes.Add(typeof(Lorsalio.Server.BaseCaptureTask), 51);
            knownTypes.Add(typeof(Lorsalio.Server.BaseReport), 52);
            knownTypes.Add(typeof(Lorsalio.Server.BaseSubTypes), 53);
            knownTypes.Add(typeof(Lorsalio.Server.BaseTileData), 54);
            knownTypes.Add(typeof(Lorsalio.Server.BattleAnimationEffect), 55);
            knownTypes.Add(typeof(Lorsalio.Server.BattleAnimationParticipant), 56);
            knownTypes.Add(typeof(Lorsalio.Server.BattleAnimationSkillCast), 57);
            knownTypes.Add(typeof(Lorsalio.Server.BattleAnimationSkillCastOutcome), 58);
            knownTypes.Add(typeof(Lorsalio.Server.BattleAnimationStatChange), 59);
            knownTypes.Add(typeof(Lorsalio.Server.BattleLog), 60);
            knownTypes.Add(typeof(Lorsalio.Server.BattleLogEntry), 61);
            knownTypes.Add(typeof(Lorsalio.Server.BattleLogReport), 62);
            knownTypes.Add(typeof(Lorsalio.Server.BattleMonsterNestSquad), 63);
            knownTypes.Add(typeof(Lorsalio.Server.BattleReportContextTypeDefinition), 64);
            knownTypes.Add(typeof(Lorsalio.Server.BattleReportTypeDefinition), 65);
            knownTypes.Add(typeof(Lorsalio.Server.BattleSkill), 66);
            knownTypes.Add(typeof(Lorsalio.Server.BattleSkillAnimationSettings), 67);
            knownTypes.Add(typeof(Lorsalio.Server.BattleSkillInfo), 68);
            knownTypes.Add(typeof(Lorsalio.Server.BattleSquad), 69);
            knownTypes.Add(typeof(Lorsalio.Server.BattleSquadSlot), 70);
            knownTypes.Add(typeof(Lorsalio.Server.Bookmark), 71);
            knownTypes.Add(typeof(Lorsalio.Server.BookmarkDefinition), 72);
            knownTypes.Add(typeof(Lorsalio.Server.BuffLimitationDefinition), 73);
            knownTypes.Add(typeof(Lorsalio.Server.BundleInfo), 74);
            knownTypes.Add(typeof(Lorsalio.Server.CalculateStartingStats), 75);
            knownTypes.Add(typeof(Lorsalio.Server.CalculateStartingStatsResponse), 76);
            knownTypes.Add(typeof(Lorsalio.Server.CancelCrafting), 77);
            knownTypes.Add(typeof(Lorsalio.Server.CancelMonsterProduction), 78);
            knownTypes.Add(typeof(Lorsalio.Server.Card), 79);
            knownTypes.Add(typeof(Lorsalio.Server.CardBundlePreview), 80);
            knownTypes.Add(typeof(Lorsalio.Server.ChangeAllianceMemberLevel), 81);
            knownTypes.Add(typeof(Lorsalio.Server.ChangeAllianceRecruitStatus), 82);
            knownTypes.Add(typeof(Lorsalio.Server.ChangeLanguage), 83);
            knownTypes.Add(typeof(Lorsalio.Server.ChangeResourceRequests), 84);
            knownTypes.Add(typeof(Lorsalio.Server.Chunk), 85);
            knownTypes.Add(typeof(Lorsalio.Server.ClaimArenaContestLoot), 86);
            knownTypes.Add(typeof(Lorsalio.Server.ClaimDailyReward), 87);
            knownTypes.Add(typeof(Lorsalio.Server.ClaimGift), 88);
            knownTypes.Add(typeof(Lorsalio.Server.CloseReason), 89);
            knownTypes.Add(typeof(Lorsalio.Server.CollectCrystals), 90);
            // Color (91) and Colour (92) are two separate Type objects, so each gets its own key
            // and Add accepts both. The dictionary rejects only a second Add of the very same
            // type, not names that differ by a letter.
            knownTypes.Add(typeof(Lorsalio.Server.Color), 91);
            knownTypes.Add(typeof(Lorsalio.Server.Colour), 92);
            knownTypes.Add(typeof(Lorsalio.Server.ColourMap), 93);
            knownTypes.Add(typeof(Lorsalio.Server.CommanderDefinition), 94);
            knownTypes.Add(typeof(Lorsalio.Server.ConfigureSquads), 95);
            knownTypes.Add(typeof(Lorsalio.Server.ConsumeResourcesResult), 96);
            knownTypes.Add(typeof(Lorsalio.Server.ConvertToMana), 97);
            knownTypes.Add(typeof(Lorsalio.Server.Coord), 98);
            knownTypes.Add(typeof(Lorsalio.Server.CraftingFuseMaterialsRequest), 99);
            knownTypes.Add(typeof(Lorsalio.Server.CraftingFuseMaterialsResponse), 100);
            knownTypes.Add(typeof(Lorsalio.Server.CraftingRecipeDefinition), 101);
            knownTypes.Add(typeof(Lorsalio.Server.CraftingRecipeLevelDefinition), 102);
            knownTypes.Add(typeof(Lorsalio.Server.CraftingResult), 103);
            knownTypes.Add(typeof(Lorsalio.Server.CraftingState), 104);
            knownTypes.Add(typeof(Lorsalio.Server.CreateAllianceRequest), 105);
            knownTypes.Add(typeof(Lorsalio.Server.CreateAllianceResult), 106);
            knownTypes.Add(typeof(Lorsalio.Server.DailyReward), 107);
            knownTypes.Add(typeof(Lorsalio.Server.DebrisTowerSpawnInterstitialData), 108);
            knownTypes.Add(typeof(Lorsalio.Server.DeleteBases), 109);
            knownTypes.Add(typeof(Lorsalio.Server.DetailedTileData), 110);
            knownTypes.Add(typeof(Lorsalio.Server.DetailedTileSquad), 111);
            knownTypes.Add(typeof(Lorsalio.Server.DiscardCards), 112);
            knownTypes.Add(typeof(Lorsalio.Server.DonateToMonument), 113);
            knownTypes.Add(typeof(Lorsalio.Server.DonateToPlayer), 114);
            knownTypes.Add(typeof(Lorsalio.Server.DonationRecord), 115);
            knownTypes.Add(typeof(Lorsalio.Server.EffectDefinition), 116);
            knownTypes.Add(typeof(Lorsalio.Server.EnemySquadDetails), 117);
            knownTypes.Add(typeof(Lorsalio.Server.EnterArenaCampaign), 118);
            knownTypes.Add(typeof(Lorsalio.Server.EnterArenaContest), 119);
            // Entity at 120 starts a run of Entity-prefixed types that continues through
            // EntityUpgradeDefinition at 128. Each gets its own consecutive number because the
            // list follows alphabetical order.
            knownTypes.Add(typeof(Lorsalio.Server.Entity), 120);
            knownTypes.Add(typeof(Lorsalio.Server.EntityClassDefinition), 121);
            knownTypes.Add(typeof(Lorsalio.Server.EntityDefinition), 122);
            knownTypes.Add(typeof(Lorsalio.Server.EntityLoot), 123);
            knownTypes.Add(typeof(Lorsalio.Server.EntityOversight), 124);
            knownTypes.Add(typeof(Lorsalio.Server.EntityPreExistingDefinition), 125);
            knownTypes.Add(typeof(Lorsalio.Server.EntityTagDefinition), 126);
            knownTypes.Add(typeof(Lorsalio.Server.EntityUpgrade), 127);
            knownTypes.Add(typeof(Lorsalio.Server.EntityUpgradeDefinition), 128);
            knownTypes.Add(typeof(Lorsalio.Server.Entrenchment), 129);
            knownTypes.Add(typeof(Lorsalio.Server.EntrenchmentPhase), 130);
            knownTypes.Add(typeof(Lorsalio.Server.EnumIndexRemap), 131);
            knownTypes.Add(typeof(Lorsalio.Server.EquipmentSlotDefinition), 132);
            knownTypes.Add(typeof(Lorsalio.Server.EquippedHeroEquipment), 133);
            knownTypes.Add(typeof(Lorsalio.Server.Event), 134);
            knownTypes.Add(typeof(Lorsalio.Server.EventDetails), 135);
            knownTypes.Add(typeof(Lorsalio.Server.EventLeaderboardReward), 136);
            knownTypes.Add(typeof(Lorsalio.Server.EventMilestoneInterstitialData), 137);
            knownTypes.Add(typeof(Lorsalio.Server.EventParticipation), 138);
            knownTypes.Add(typeof(Lorsalio.Server.EventPointsScoring), 139);
            knownTypes.Add(typeof(Lorsalio.Server.EventProgressReward), 140);
            knownTypes.Add(typeof(Lorsalio.Server.FavouriteCard), 141);
            knownTypes.Add(typeof(Lorsalio.Server.FileInfo), 142);
            knownTypes.Add(typeof(Lorsalio.Server.FindAlliancesRequest), 143);
            knownTypes.Add(typeof(Lorsalio.Server.FindAlliancesResult), 144);
            knownTypes.Add(typeof(Lorsalio.Server.Flag), 145);
            knownTypes.Add(typeof(Lorsalio.Server.FloatCoord), 146);
            // The ordering ignores letter case. FTUECommandDefinition follows Flag and FloatCoord
            // because 'l' comes before 't' in a case-insensitive comparison. An ordinal comparison
            // would put the capital-T names first, since 'T' sorts before 'l' by character code.
            knownTypes.Add(typeof(Lorsalio.Server.FTUECommandDefinition), 147);
            knownTypes.Add(typeof(Lorsalio.Server.FTUEPhaseDefinition), 148);
            knownTypes.Add(typeof(Lorsalio.Server.FTUEStepIncremented), 149);
            knownTypes.Add(typeof(Lorsalio.Server.FTUETutorialDefinition), 150);
            knownTypes.Add(typeof(Lorsalio.Server.Gift), 151);
            knownTypes.Add(typeof(Lorsalio.Server.HarvestEfficiencyBonus), 152);
            knownTypes.Add(typeof(Lorsalio.Server.HeroAvatarDefinition), 153);
            knownTypes.Add(typeof(Lorsalio.Server.HeroEquipment), 154);
            knownTypes.Add(typeof(Lorsalio.Server.HeroEquipmentDefinition), 155);
            knownTypes.Add(typeof(Lorsalio.Server.HeroInfo), 156);
            knownTypes.Add(typeof(Lorsalio.Server.HeroLevelDefinition), 157);
            knownTypes.Add(typeof(Lorsalio.Server.HeroStateDefinition), 158);
            knownTypes.Add(typeof(Lorsalio.Server.HireCommander), 159);
            knownTypes.Add(typeof(Lorsalio.Server.Image), 160);
            knownTypes.Add(typeof(Lorsalio.Server.InitialChatLoginResponse), 161);
            knownTypes.Add(typeof(Lorsalio.Server.InitialDataRequestResponse), 162);
            knownTypes.Add(typeof(Lorsalio.Server.InitiateReleaseLand), 163);
            knownTypes.Add(typeof(Lorsalio.Server.InitiateTeleport), 164);
            knownTypes.Add(typeof(Lorsalio.Server.InitiateUpgradeMonument), 165);
            // InQueueResponse comes after the Initiate entries for the same reason: compared
            // without case, 'i' precedes 'q'. An ordinal comparison would place the capital Q
            // first.
            knownTypes.Add(typeof(Lorsalio.Server.InQueueResponse), 166);
            knownTypes.Add(typeof(Lorsalio.Server.InterceptionTimers), 167);
            knownTypes.Add(typeof(Lorsalio.Server.Interstitial), 168);
            knownTypes.Add(typeof(Lorsalio.Server.InterstitialDefinition), 169);
            knownTypes.Add(typeof(Lorsalio.Server.InviteToAlliance), 170);
            knownTypes.Add(typeof(Lorsalio.Server.Label), 171);
            knownTypes.Add(typeof(Lorsalio.Server.LanguageDefinition), 172);
            knownTypes.Add(typeof(Lorsalio.Server.LeaveAlliance), 173);
            knownTypes.Add(typeof(Lorsalio.Server.LocalisedString), 174);
            knownTypes.Add(typeof(Lorsalio.Server.Loot), 175);
            knownTypes.Add(typeof(Lorsalio.Server.MapBuildingDefinition), 176);
            knownTypes.Add(typeof(Lorsalio.Server.MapBuildingSquadDefinition), 177);
            knownTypes.Add(typeof(Lorsalio.Server.MapChunkOverview), 178);
            knownTypes.Add(typeof(Lorsalio.Server.MapChunksDirty), 179);
            knownTypes.Add(typeof(Lorsalio.Server.MapDataRegion), 180);
            knownTypes.Add(typeof(Lorsalio.Server.MapOverviewRequest), 181);
            knownTypes.Add(typeof(Lorsalio.Server.MapOverviewResponse), 182);
            knownTypes.Add(typeof(Lorsalio.Server.MapTileReports), 183);
            knownTypes.Add(typeof(Lorsalio.Server.ModifyEquipment), 184);
            knownTypes.Add(typeof(Lorsalio.Server.MonsterDefinition), 185);
            knownTypes.Add(typeof(Lorsalio.Server.MonsterTypeDefinition), 186);
            knownTypes.Add(typeof(Lorsalio.Server.MonumentDonationRecordsResult), 187);
            knownTypes.Add(typeof(Lorsalio.Server.MonumentTeleport), 188);
            knownTypes.Add(typeof(Lorsalio.Server.MonumentTierDefinition), 189);
            knownTypes.Add(typeof(Lorsalio.Server.NewEventStartedInterstitialData), 190);
            knownTypes.Add(typeof(Lorsalio.Server.NotificationCategory), 191);
            knownTypes.Add(typeof(Lorsalio.Server.NotificationDefinition), 192);
            knownTypes.Add(typeof(Lorsalio.Server.NotificationSetting), 193);
            knownTypes.Add(typeof(Lorsalio.Server.NotificationSettingRequest), 194);
            knownTypes.Add(typeof(Lorsalio.Server.NotificationSettingResult), 195);
            knownTypes.Add(typeof(Lorsalio.Server.NotifyAllianceHelpRequestsChecked), 196);
            knownTypes.Add(typeof(Lorsalio.Server.NotifyAllianceRequestsChecked), 197);
            knownTypes.Add(typeof(Lorsalio.Server.NotifyGameDefinitionsReloaded), 198);
            knownTypes.Add(typeof(Lorsalio.Server.NotifyPlayerReportsChecked), 199);
            knownTypes.Add(typeof(Lorsalio.Server.ObjectLocation), 200);
            knownTypes.Add(typeof(Lorsalio.Server.OptionallyLocalisedString), 201);
            knownTypes.Add(typeof(Lorsalio.Server.PartDefinition), 202);
            knownTypes.Add(typeof(Lorsalio.Server.Player), 203);
            knownTypes.Add(typeof(Lorsalio.Server.PlayerAllianceRequest), 204);
            knownTypes.Add(typeof(Lorsalio.Server.PlayerAllianceResult), 205);
            knownTypes.Add(typeof(Lorsalio.Server.PlayerPower), 206);
            knownTypes.Add(typeof(Lorsalio.Server.PlayerPowerBreakdown), 207);
            knownTypes.Add(typeof(Lorsalio.Server.PlayerPowerRanking), 208);
            knownTypes.Add(typeof(Lorsalio.Server.PlayerPowerRankingEntry), 209);
            knownTypes.Add(typeof(Lorsalio.Server.PlayerStat), 210);
            knownTypes.Add(typeof(Lorsalio.Server.PlayerTeleport), 211);
            knownTypes.Add(typeof(Lorsalio.Server.Prerequisite), 212);
            knownTypes.Add(typeof(Lorsalio.Server.PreValidateTeleportRequest), 213);
            knownTypes.Add(typeof(Lorsalio.Server.ProduceMonsters), 214);
            knownTypes.Add(typeof(Lorsalio.Server.Quest), 215);
            knownTypes.Add(typeof(Lorsalio.Server.QuestCategoryDefinition), 216);
            knownTypes.Add(typeof(Lorsalio.Server.QuestDefinition), 217);
            knownTypes.Add(typeof(Lorsalio.Server.QuestRewardDefinition), 218);
            knownTypes.Add(typeof(Lorsalio.Server.QuestRewardTierDefinition), 219);
            knownTypes.Add(typeof(Lorsalio.Server.QuestSetDefinition), 220);
            knownTypes.Add(typeof(Lorsalio.Server.QueuePositionRequest), 221);
            knownTypes.Add(typeof(Lorsalio.Server.QuickReleaseCommander), 222);
            knownTypes.Add(typeof(Lorsalio.Server.RaceAffinity), 223);
            knownTypes.Add(typeof(Lorsalio.Server.Rarity), 224);
            knownTypes.Add(typeof(Lorsalio.Server.RecordInterstitialView), 225);
            knownTypes.Add(typeof(Lorsalio.Server.Region), 226);
            knownTypes.Add(typeof(Lorsalio.Server.RegionRequest), 227);
            knownTypes.Add(typeof(Lorsalio.Server.RegionResponse), 228);
            knownTypes.Add(typeof(Lorsalio.Server.RegisterAPNSID), 229);
            knownTypes.Add(typeof(Lorsalio.Server.RegisterGCMID), 230);
            knownTypes.Add(typeof(Lorsalio.Server.ReinforceMoveSquad), 231);
            knownTypes.Add(typeof(Lorsalio.Server.ReleaseCommander), 232);
            knownTypes.Add(typeof(Lorsalio.Server.ReleaseVassal), 233);
            knownTypes.Add(typeof(Lorsalio.Server.RemoveAccount), 234);
            knownTypes.Add(typeof(Lorsalio.Server.RemoveAccountStatus), 235);
            knownTypes.Add(typeof(Lorsalio.Server.RemoveAllianceMember), 236);
            knownTypes.Add(typeof(Lorsalio.Server.RemoveExpiredGifts), 237);
            knownTypes.Add(typeof(Lorsalio.Server.RemoveMergeAllianceRequest), 238);
            knownTypes.Add(typeof(Lorsalio.Server.Report), 239);
            knownTypes.Add(typeof(Lorsalio.Server.ReportDefinition), 240);
            // RequestActivateBallistaInterception at 241 opens a block of 96 consecutive
            // Request-prefixed types that ends with RequestVipXpIncrease at 336. A new Request
            // type inserted inside this block would renumber every type after it, including all of
            // the later Request entries.
            knownTypes.Add(typeof(Lorsalio.Server.RequestActivateBallistaInterception), 241);
            knownTypes.Add(typeof(Lorsalio.Server.RequestAddBookmark), 242);
            knownTypes.Add(typeof(Lorsalio.Server.RequestAllianceHelpContribution), 243);
            knownTypes.Add(typeof(Lorsalio.Server.RequestAllianceHelpRequest), 244);
            knownTypes.Add(typeof(Lorsalio.Server.RequestAllianceMemberRanking), 245);
            knownTypes.Add(typeof(Lorsalio.Server.RequestAlliancePowerBreakdown), 246);
            knownTypes.Add(typeof(Lorsalio.Server.RequestAlliancePowerBreakdownResult), 247);
            knownTypes.Add(typeof(Lorsalio.Server.RequestAlliancePowerRanking), 248);
            knownTypes.Add(typeof(Lorsalio.Server.RequestAllianceReports), 249);
            knownTypes.Add(typeof(Lorsalio.Server.RequestAllianceSubscription), 250);
            knownTypes.Add(typeof(Lorsalio.Server.RequestArenaCampaigns), 251);
            knownTypes.Add(typeof(Lorsalio.Server.RequestArenaContestReports), 252);
            knownTypes.Add(typeof(Lorsalio.Server.RequestArenaContests), 253);
            knownTypes.Add(typeof(Lorsalio.Server.RequestArkQuickReturn), 254);
            knownTypes.Add(typeof(Lorsalio.Server.RequestAuctionAdd), 255);
            knownTypes.Add(typeof(Lorsalio.Server.RequestAuctionBid), 256);
            knownTypes.Add(typeof(Lorsalio.Server.RequestAuctionBuyout), 257);
            knownTypes.Add(typeof(Lorsalio.Server.RequestAuctionRemove), 258);
            knownTypes.Add(typeof(Lorsalio.Server.RequestAuctionSearch), 259);
            knownTypes.Add(typeof(Lorsalio.Server.RequestBaseReports), 260);
            knownTypes.Add(typeof(Lorsalio.Server.RequestBases), 261);
            knownTypes.Add(typeof(Lorsalio.Server.RequestBattleLog), 262);
            // RequestBattleLogSnapshot (263) and RequestBattleLogSnapshotResult (264) are filed
            // under R, while SnapshotBattleLog and SnapshotBattleLogResult sit much later under S.
            // Related names therefore do not get neighbouring numbers; only alphabetical position
            // decides.
            knownTypes.Add(typeof(Lorsalio.Server.RequestBattleLogSnapshot), 263);
            knownTypes.Add(typeof(Lorsalio.Server.RequestBattleLogSnapshotResult), 264);
            knownTypes.Add(typeof(Lorsalio.Server.RequestBio), 265);
            knownTypes.Add(typeof(Lorsalio.Server.RequestBookmarks), 266);
            knownTypes.Add(typeof(Lorsalio.Server.RequestBuildBase), 267);
            knownTypes.Add(typeof(Lorsalio.Server.RequestCancelArkDeployment), 268);
            knownTypes.Add(typeof(Lorsalio.Server.RequestCancelBuildBase), 269);
            knownTypes.Add(typeof(Lorsalio.Server.RequestCancelDemolishBase), 270);
            knownTypes.Add(typeof(Lorsalio.Server.RequestCancelEntrenchment), 271);
            knownTypes.Add(typeof(Lorsalio.Server.RequestCancelHolidayShield), 272);
            knownTypes.Add(typeof(Lorsalio.Server.RequestCancelReleaseLand), 273);
            knownTypes.Add(typeof(Lorsalio.Server.RequestCancelTeleport), 274);
            knownTypes.Add(typeof(Lorsalio.Server.RequestCaptureHero), 275);
            knownTypes.Add(typeof(Lorsalio.Server.RequestCardBundlePreview), 276);
            knownTypes.Add(typeof(Lorsalio.Server.RequestCardSnapshot), 277);
            knownTypes.Add(typeof(Lorsalio.Server.RequestCardSnapshotResult), 278);
            knownTypes.Add(typeof(Lorsalio.Server.RequestChangeBio), 279);
            knownTypes.Add(typeof(Lorsalio.Server.RequestClaimQuest), 280);
            knownTypes.Add(typeof(Lorsalio.Server.RequestConsumeResources), 281);
            knownTypes.Add(typeof(Lorsalio.Server.RequestDemolishBase), 282);
            knownTypes.Add(typeof(Lorsalio.Server.RequestDeployArk), 283);
            knownTypes.Add(typeof(Lorsalio.Server.RequestDetailedTileInfo), 284);
            knownTypes.Add(typeof(Lorsalio.Server.RequestEmergencyEntrench), 285);
            knownTypes.Add(typeof(Lorsalio.Server.RequestEnemySquadDetails), 286);
            knownTypes.Add(typeof(Lorsalio.Server.RequestEntityCancelUpgrade), 287);
            knownTypes.Add(typeof(Lorsalio.Server.RequestEntityOversight), 288);
            knownTypes.Add(typeof(Lorsalio.Server.RequestEntityRemoval), 289);
            knownTypes.Add(typeof(Lorsalio.Server.RequestEntitySpeedup), 290);
            knownTypes.Add(typeof(Lorsalio.Server.RequestEntityState), 291);
            knownTypes.Add(typeof(Lorsalio.Server.RequestEntityUpgrade), 292);
            knownTypes.Add(typeof(Lorsalio.Server.RequestEventDetails), 293);
            knownTypes.Add(typeof(Lorsalio.Server.RequestEventList), 294);
            knownTypes.Add(typeof(Lorsalio.Server.RequestFTUETransitionTo), 295);
            knownTypes.Add(typeof(Lorsalio.Server.RequestGameDefinitions), 296);
            knownTypes.Add(typeof(Lorsalio.Server.RequestInitialData), 297);
            knownTypes.Add(typeof(Lorsalio.Server.RequestInventory), 298);
            knownTypes.Add(typeof(Lorsalio.Server.RequestJoinAlliance), 299);
            knownTypes.Add(typeof(Lorsalio.Server.RequestMapData), 300);
            knownTypes.Add(typeof(Lorsalio.Server.RequestMapTileReports), 301);
            knownTypes.Add(typeof(Lorsalio.Server.RequestMonumentDonationRecords), 302);
            knownTypes.Add(typeof(Lorsalio.Server.RequestOpenArenaCampaigns), 303);
            knownTypes.Add(typeof(Lorsalio.Server.RequestOtherPlayerData), 304);
            knownTypes.Add(typeof(Lorsalio.Server.RequestOtherPlayerDataMultiple), 305);
            knownTypes.Add(typeof(Lorsalio.Server.RequestPlayerPowerBreakdown), 306);
            knownTypes.Add(typeof(Lorsalio.Server.RequestPlayerPowerBreakdownResult), 307);
            knownTypes.Add(typeof(Lorsalio.Server.RequestPlayerPowerRanking), 308);
            knownTypes.Add(typeof(Lorsalio.Server.RequestPlayerReports), 309);
            knownTypes.Add(typeof(Lorsalio.Server.RequestPlayerStats), 310);
            knownTypes.Add(typeof(Lorsalio.Server.RequestQuestState), 311);
            knownTypes.Add(typeof(Lorsalio.Server.RequestRegionSnapshot), 312);
            knownTypes.Add(typeof(Lorsalio.Server.RequestRegionSnapshotResult), 313);
            knownTypes.Add(typeof(Lorsalio.Server.RequestReleaseHero), 314);
            knownTypes.Add(typeof(Lorsalio.Server.RequestRemoveBookmark), 315);
            knownTypes.Add(typeof(Lorsalio.Server.RequestRemoveDailyEntrenchmentTime), 316);
            knownTypes.Add(typeof(Lorsalio.Server.RequestRenameBase), 317);
            knownTypes.Add(typeof(Lorsalio.Server.RequestRenameHero), 318);
            knownTypes.Add(typeof(Lorsalio.Server.RequestResetHeroResearch), 319);
            knownTypes.Add(typeof(Lorsalio.Server.RequestResourcePurchase), 320);
            knownTypes.Add(typeof(Lorsalio.Server.RequestResurrectHero), 321);
            knownTypes.Add(typeof(Lorsalio.Server.RequestSacrificeHero), 322);
            knownTypes.Add(typeof(Lorsalio.Server.RequestScheduledDailyEntrenchment), 323);
            knownTypes.Add(typeof(Lorsalio.Server.RequestScheduledHolidayShield), 324);
            knownTypes.Add(typeof(Lorsalio.Server.RequestSelectAvatar), 325);
            knownTypes.Add(typeof(Lorsalio.Server.RequestShameHero), 326);
            knownTypes.Add(typeof(Lorsalio.Server.RequestSquadMovements), 327);
            knownTypes.Add(typeof(Lorsalio.Server.RequestSquads), 328);
            knownTypes.Add(typeof(Lorsalio.Server.RequestSquadSnapshot), 329);
            knownTypes.Add(typeof(Lorsalio.Server.RequestSquadSnapshotResult), 330);
            knownTypes.Add(typeof(Lorsalio.Server.RequestStoreBundlePurchase), 331);
            knownTypes.Add(typeof(Lorsalio.Server.RequestSwapSquads), 332);
            knownTypes.Add(typeof(Lorsalio.Server.RequestTileSquadDataForOwnedTiles), 333);
            knownTypes.Add(typeof(Lorsalio.Server.RequestVipRewardsCollect), 334);
            knownTypes.Add(typeof(Lorsalio.Server.RequestVipTimeExtension), 335);
            knownTypes.Add(typeof(Lorsalio.Server.RequestVipXpIncrease), 336);
            // ResearchCategoryDefinition takes 337, which is 241 plus the 96 Request entries above
            // it. This confirms the count runs on without a gap after that block.
            knownTypes.Add(typeof(Lorsalio.Server.ResearchCategoryDefinition), 337);
            knownTypes.Add(typeof(Lorsalio.Server.ResendVerification), 338);
            knownTypes.Add(typeof(Lorsalio.Server.ResendVerificationStatus), 339);
            knownTypes.Add(typeof(Lorsalio.Server.ResetStatPoints), 340);
            knownTypes.Add(typeof(Lorsalio.Server.ResourceAmount), 341);
            knownTypes.Add(typeof(Lorsalio.Server.ResourceClassDefinition), 342);
            knownTypes.Add(typeof(Lorsalio.Server.ResourceDefinition), 343);
            knownTypes.Add(typeof(Lorsalio.Server.ResourceEffectDefinition), 344);
            knownTypes.Add(typeof(Lorsalio.Server.ResourceInventoryInfo), 345);
            knownTypes.Add(typeof(Lorsalio.Server.ResourceSpeedupDefinition), 346);
            knownTypes.Add(typeof(Lorsalio.Server.SetAllianceDisplayOptions), 347);
            knownTypes.Add(typeof(Lorsalio.Server.SetAllianceJoinPrerequisites), 348);
            knownTypes.Add(typeof(Lorsalio.Server.SetBookmarkName), 349);
            knownTypes.Add(typeof(Lorsalio.Server.SetNotificationSetting), 350);
            knownTypes.Add(typeof(Lorsalio.Server.Settings), 351);
            knownTypes.Add(typeof(Lorsalio.Server.Sfx), 352);
            knownTypes.Add(typeof(Lorsalio.Server.SimpleStatus), 353);
            knownTypes.Add(typeof(Lorsalio.Server.Skill), 354);
            knownTypes.Add(typeof(Lorsalio.Server.SkillInfo), 355);
            knownTypes.Add(typeof(Lorsalio.Server.SkillLevelEffectDefinition), 356);
            knownTypes.Add(typeof(Lorsalio.Server.SkillTypeDefinition), 357);
            // The four Snapshot pairs from here on each list the plain type first and its Result
            // type directly after, so SnapshotBattleLog 358 is followed by SnapshotBattleLogResult
            // 359, and so on up to SnapshotSquadResult 365.
            knownTypes.Add(typeof(Lorsalio.Server.SnapshotBattleLog), 358);
            knownTypes.Add(typeof(Lorsalio.Server.SnapshotBattleLogResult), 359);
            knownTypes.Add(typeof(Lorsalio.Server.SnapshotCard), 360);
            knownTypes.Add(typeof(Lorsalio.Server.SnapshotCardResult), 361);
            knownTypes.Add(typeof(Lorsalio.Server.SnapshotRegion), 362);
            knownTypes.Add(typeof(Lorsalio.Server.SnapshotRegionResult), 363);
            knownTypes.Add(typeof(Lorsalio.Server.SnapshotSquad), 364);
            knownTypes.Add(typeof(Lorsalio.Server.SnapshotSquadResult), 365);
            knownTypes.Add(typeof(Lorsalio.Server.Speedup), 366);
            knownTypes.Add(typeof(Lorsalio.Server.SpeedupCrafting), 367);
            knownTypes.Add(typeof(Lorsalio.Server.SpeedupMonsterProduction), 368);
            knownTypes.Add(typeof(Lorsalio.Server.SpendStatPoints), 369);
            knownTypes.Add(typeof(Lorsalio.Server.Squad), 370);
            knownTypes.Add(typeof(Lorsalio.Server.SquadCancelAction), 371);
            knownTypes.Add(typeof(Lorsalio.Server.SquadConfiguration), 372);
            knownTypes.Add(typeof(Lorsalio.Server.SquadGrid), 373);
            // SquadMovement (374) and SquadMovements (375) are distinct types that differ only by
            // a trailing letter, so each has its own key, and the shorter name sorts first.
            knownTypes.Add(typeof(Lorsalio.Server.SquadMovement), 374);
            knownTypes.Add(typeof(Lorsalio.Server.SquadMovements), 375);
            knownTypes.Add(typeof(Lorsalio.Server.SquadMovementTile), 376);
            knownTypes.Add(typeof(Lorsalio.Server.SquadQuickReturn), 377);
            knownTypes.Add(typeof(Lorsalio.Server.SquadSlot), 378);
            knownTypes.Add(typeof(Lorsalio.Server.SquadStateDefinition), 379);
            knownTypes.Add(typeof(Lorsalio.Server.StartCrafting), 380);
            knownTypes.Add(typeof(Lorsalio.Server.Stat), 381);
            knownTypes.Add(typeof(Lorsalio.Server.StatDefinition), 382);
            knownTypes.Add(typeof(Lorsalio.Server.StatusCode), 383);
            knownTypes.Add(typeof(Lorsalio.Server.StoreBundleDefinition), 384);
            knownTypes.Add(typeof(Lorsalio.Server.StoreBundleLoot), 385);
            knownTypes.Add(typeof(Lorsalio.Server.StoreBundlePurchaseResult), 386);
            knownTypes.Add(typeof(Lorsalio.Server.StoreItem), 387);
            knownTypes.Add(typeof(Lorsalio.Server.StringsRequest), 388);
            knownTypes.Add(typeof(Lorsalio.Server.StringTable), 389);
            knownTypes.Add(typeof(Lorsalio.Server.SubjugationInterstitialData), 390);
            knownTypes.Add(typeof(Lorsalio.Server.Subjugator), 391);
            knownTypes.Add(typeof(Lorsalio.Server.SyncClocks), 392);
            knownTypes.Add(typeof(Lorsalio.Server.Synthesis), 393);
            knownTypes.Add(typeof(Lorsalio.Server.SynthesisResult), 394);
            // System.Threading.Tasks.Task is not involved. This entry is the Task type in
            // Lorsalio.Server, which is why the fully qualified name is needed here.
            knownTypes.Add(typeof(Lorsalio.Server.Task), 395);
            // TerrainDefinition takes 396, one past the 395 given to the commented Task entry
            // above. That entry counts in the sequence like any other.
            knownTypes.Add(typeof(Lorsalio.Server.TerrainDefinition), 396);
            knownTypes.Add(typeof(Lorsalio.Server.TerrainLevel), 397);
            knownTypes.Add(typeof(Lorsalio.Server.TileData), 398);
            knownTypes.Add(typeof(Lorsalio.Server.TileListRequest), 399);
            knownTypes.Add(typeof(Lorsalio.Server.TileListResponse), 400);
            knownTypes.Add(typeof(Lorsalio.Server.TileSquadDataForOwnedTiles), 401);
            knownTypes.Add(typeof(Lorsalio.Server.TileStates), 402);
            knownTypes.Add(typeof(Lorsalio.Server.Toast), 403);
            knownTypes.Add(typeof(Lorsalio.Server.ToastLogRequest), 404);
            knownTypes.Add(typeof(Lorsalio.Server.ToastLogRequestFiltered), 405);
            knownTypes.Add(typeof(Lorsalio.Server.ToastLogResult), 406);
            knownTypes.Add(typeof(Lorsalio.Server.ToastRecord), 407);
            knownTypes.Add(typeof(Lorsalio.Server.TopAlliancesRequest), 408);
            knownTypes.Add(typeof(Lorsalio.Server.TopAlliancesResult), 409);
            knownTypes.Add(typeof(Lorsalio.Server.TroopProductionCost), 410);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateArkDeployment), 411);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateBaseStates), 412);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateBookmarkState), 413);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateDailyQuests), 414);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateDailyRewards), 415);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateDetailedTileInfo), 416);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateEntityState), 417);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateEquipmentState), 418);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateEquippedState), 419);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateEventMilestone), 420);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateEventParticipation), 421);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateEvents), 422);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateGameDefinitions), 423);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateGiftState), 424);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateInterstitialState), 425);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateInventoryState), 426);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateMapData), 427);
            knownTypes.Add(typeof(Lorsalio.Server.UpdatePlayerBio), 428);
            knownTypes.Add(typeof(Lorsalio.Server.UpdatePlayerData), 429);
            knownTypes.Add(typeof(Lorsalio.Server.UpdatePlayerReports), 430);
            knownTypes.Add(typeof(Lorsalio.Server.UpdatePlayerResources), 431);
            knownTypes.Add(typeof(Lorsalio.Server.UpdatePlayerStats), 432);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateQuestState), 433);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateSquadStates), 434);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateStoreBundles), 435);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateTileSquadDataForOwnedTiles), 436);
            knownTypes.Add(typeof(Lorsalio.Server.UpdateVipState), 437);
            knownTypes.Add(typeof(Lorsalio.Server.UpgradeAccount), 438);
            knownTypes.Add(typeof(Lorsalio.Server.UpgradeAccountStatus), 439);
            knownTypes.Add(typeof(Lorsalio.Server.ValidateTeleportRequest), 440);
            knownTypes.Add(typeof(Lorsalio.Server.ValidateTeleportResponse), 441);
            knownTypes.Add(typeof(Lorsalio.Server.ValidationReason), 442);
            knownTypes.Add(typeof(Lorsalio.Server.Vassal), 443);
            knownTypes.Add(typeof(Lorsalio.Server.VipLevelDefinition), 444);
            // VIPLevelUpInterstitialData comes after VipLevelDefinition because, ignoring case,
            // the names match up to "VipLevel" and 'd' precedes 'u'. Here, too, the mixed
            // capitalisation of the two names has no effect on the order.
            knownTypes.Add(typeof(Lorsalio.Server.VIPLevelUpInterstitialData), 445);
            knownTypes.Add(typeof(Lorsalio.Server.VipState), 446);
            knownTypes.Add(typeof(Lorsalio.Server.VipTimeExtension), 447);
            // VipXpIncrease is the last entry and holds 448, the highest key. The table ends with
            // 449 pairs, matching the capacity passed when the dictionary was created. A type
            // appended after this line would take 449 and would call for that capacity to become
            // 450 to keep the single allocation.
            knownTypes.Add(typeof(Lorsalio.Server.VipXpIncrease), 448);
        }
    }
}
