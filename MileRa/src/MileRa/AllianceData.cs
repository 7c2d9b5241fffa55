/*
 * Client-side view of one alliance, built from a server AllianceDefinition. SetAllianceDefinition
 * copies labels, stats, bonuses and text into dictionaries and properties. It then clears the
 * per-instance member caches and raises OnUpdated. GetMemberCounts, GetMemberNames and
 * GetMembersAvailable build those caches lazily from the current member list. GetMemberUnlocks
 * keeps one static table for all alliances. Static helpers work out a player's member level and
 * membership from either an AllianceData or a raw definition. CompareTo orders alliances by their
 * Rank stat.
 */
using System;
using System.Collections.Generic;

using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.Utils;
using StringTable = Lorsalio.Localisation.StringTable;

namespace MileRa {

    public class AllianceData : IComparable<AllianceData> {
        /// <summary>
        /// Starting with an empty delegate lets SetAllianceDefinition invoke the event even when
        /// nothing has subscribed.
        /// </summary>
        public event Action OnUpdated = delegate { };

        /// <summary>
        /// Holds only one pending callback. RequestAllianceDefinition sets it, and a second request
        /// replaces the first callback before it runs.
        /// </summary>
        private Action<AllianceData> onAllianceDefinitionRecieved;

        /// <summary>
        /// Cleared and refilled on each SetAllianceDefinition; when a resource type is listed
        /// twice, the later amount wins.
        /// </summary>
        public Dictionary<Resources, float> HarvestEfficiencyBonuses = new Dictionary<Resources, float>();

        public AllianceDefinition AllianceDefinition {
            get;
            private set;
        }

        public Dictionary<LabelTypes, Strings> labels {
            get;
            private set;
        }

        public Dictionary<Stats, float> stats {
            get;
            private set;
        }

        public Subjugator Subjugator {
            get;
            private set;
        }

        public Dictionary<AllianceJoinPrerequisites, string> JoinPrerequisitesStrings {
            get;
            private set;
        }

        public string tagLine {
            get;
            private set;
        }

        public string bio {
            get;
            private set;
        }

        public string slug {
            get;
            private set;
        }

        public int language {
            get;
            private set;
        }

        public float TradeEfficiencyBonus {
            get;
            private set;
        }

        public float AlchemyEfficiencyBonus {
            get;
            private set;
        }

        /// <summary>
        /// The Name label always comes from the definition's allianceName; every other label type
        /// is looked up in labels.
        /// </summary>
        public string GetLabel(LabelTypes labelType) {
            if (labelType == LabelTypes.Name) {
                return AllianceDefinition.allianceName;
            }

            // SetAllianceDefinition always assigns a dictionary, so after construction this guard
            // only returns empty if labels was otherwise left null.
            if (labels == null) {
                return string.Empty;
            }

            return labels.GetString(labelType);
        }

        public float GetStat(Stats stat) {
            if (stats == null) {
                return 0;
            }

            // A stat missing from the dictionary, or a missing dictionary, gives zero.
            return stats.ContainsKey(stat) ? stats[stat] : 0;
        }

        /// <summary>
        /// Returns the first member whose level is Leader, or null when no member has that level.
        /// </summary>
        public Lorsalio.Server.Player Leader {
            get {
                foreach (AllianceMemberDefinition def in AllianceDefinition.members) {
                    if (def.memberLevel == (int)AllianceMemberLevels.Leader) {
                        return def.player;
                    }
                }

                return null;
            }
        }

        public string RecruitStatusString {
            get {
                // None has no text; any other status is shown with the Name label of its entry in
                // GameDefinitions.
                if (AllianceDefinition.recruitStatus == (int)AllianceRecruitStatuses.None) {
                    return string.Empty;
                }

                return GameDefinitions.AllianceRecruitStatuses[(AllianceRecruitStatuses)AllianceDefinition.recruitStatus].Label.GetString(LabelTypes.Name);
            }
        }

        public bool IsLimited {
            get {
                // True only when the definition lists no members and no leader is found among
                // them.
                if (NoOfMembers == 0 && Leader == null)
                    return true;
                return false;
            }
        }

        public int NoOfMembers {
            get {
                if (AllianceDefinition.members == null) {
                    return 0;
                }
                return AllianceDefinition.members.Count;
            }
        }

        public int NoOfVassals {
            get {
                if (AllianceDefinition.vassals == null) {
                    return 0;
                }
                int vassalCount = 0;
                foreach (Vassal vassal in AllianceDefinition.vassals) {
                    if (vassal.isPlayer) {
                        vassalCount++;
                    } else {
                        AllianceData vassalAlliance = MonoSingleton<AllianceState>.Instance.GetAlliance(vassal.vassalId);
                        if (vassalAlliance != null) {
                            vassalCount += vassalAlliance.NoOfMembers;
                        } else {
                            vassalCount++;
                        }
                    }
                }

                return AllianceDefinition.vassals.Count;
            }
        }

        public int NoOfRequests {
            get {
                // Counts both plain join requests and merge-in requests.
                return AllianceDefinition.requests.Count + AllianceDefinition.mergeInRequests.Count;
            }
        }

        public AllianceData(AllianceDefinition allianceDefinition) {
            SetAllianceDefinition(allianceDefinition);
        }

        /// <summary>
        /// Builds a definition holding only id and name. It still goes through
        /// SetAllianceDefinition, so dictionaries and caches are set and OnUpdated fires.
        /// </summary>
        public AllianceData(string allianceId, string allianceName) {
            AllianceDefinition allianceDef = new AllianceDefinition() {
                allianceId = allianceId,
                allianceName = allianceName
            };
            SetAllianceDefinition(allianceDef);
        }

        private void RequestAllianceDefinition(Action<AllianceData> callback) {
            // The state request gets a null callback; completion is routed back through
            // OnAllianceDefinitionRecieved, which runs the stored callback.
            MonoSingleton<AllianceState>.Instance.RequestAllianceDefinition(AllianceDefinition.allianceId, null);
            onAllianceDefinitionRecieved = callback;
        }

        public void OnAllianceDefinitionRecieved() {
            // The callback runs at most once per request and is cleared afterwards, so a later
            // notification with no new request does nothing.
            if (onAllianceDefinitionRecieved != null) {
                onAllianceDefinitionRecieved(this);
                onAllianceDefinitionRecieved = null;
            }
        }

        public AllianceMemberDefinition GetMember(string playerId) {
            return GetMember(this.AllianceDefinition, playerId);
        }

        public AllianceMemberRequestDefinition GetRequest(string playerId) {
            return GetRequest(this.AllianceDefinition, playerId);
        }

        public static AllianceMemberDefinition GetMember(AllianceDefinition allianceDefinition, string playerId) {
            // Linear search by playerId that returns the first match, or null if there is none.
            foreach (var member in allianceDefinition.members) {
                if (member.player.playerId == playerId) {
                    return member;
                }
            }

            return null;
        }

        public static AllianceMemberRequestDefinition GetRequest(AllianceDefinition allianceDefinition, string playerId) {
            foreach (var member in allianceDefinition.requests) {
                if (member.player.playerId == playerId) {
                    return member;
                }
            }

            return null;
        }

        /// <summary>
        /// Replaces all derived data from a new definition. Resetting the caches makes the next
        /// Get* call rebuild from the new member list and stats. OnUpdated is raised last, so
        /// subscribers read consistent values.
        /// </summary>
        public void SetAllianceDefinition(AllianceDefinition allianceDefinition) {
            AllianceDefinition = allianceDefinition;

            labels = (allianceDefinition.labels != null ? allianceDefinition.labels.ToDictionary() : new Dictionary<LabelTypes, Strings>());
            stats = (allianceDefinition.stats != null ? allianceDefinition.stats.ToDictionary() : new Dictionary<Stats, float>());
            // A subjugator with a null or empty id counts as none, so Subjugator becomes null.
            if (allianceDefinition.subjugator != null && !string.IsNullOrEmpty(allianceDefinition.subjugator.subjugatorId)) {
                Subjugator = new Subjugator(allianceDefinition.subjugator);
            } else {
                Subjugator = null;
            }
            tagLine = allianceDefinition.tagLine;
            bio = allianceDefinition.bio;
            slug = allianceDefinition.allianceSlug;
            language = allianceDefinition.language;

            TradeEfficiencyBonus = allianceDefinition.tradeEfficiencyBonus;
            AlchemyEfficiencyBonus = allianceDefinition.alchemyEfficiencyBonus;
            // Clearing first keeps bonuses for resources missing from the new definition from
            // surviving.
            HarvestEfficiencyBonuses.Clear();
            for (int i = 0; i < allianceDefinition.harvestEfficiencyBonuses.Count; ++i)
                HarvestEfficiencyBonuses[(Resources)allianceDefinition.harvestEfficiencyBonuses[i].resourceType] = allianceDefinition.harvestEfficiencyBonuses[i].amount;

            membersAvailable = null;
            memberNames = null;
            memberCounts = null;

            // Built from the global prerequisite definitions rather than from this alliance's
            // data, so every alliance gets the same entries.
            JoinPrerequisitesStrings = new Dictionary<AllianceJoinPrerequisites, string>();
            foreach (AllianceJoinPrerequisiteDefinition def in GameDefinitions.AllianceJoinPrerequisites.Values) 
                JoinPrerequisitesStrings[def.Type] = def.ToString();


            this.OnUpdated();
        }

        public bool HasMergeOutRequest(string allianceId) {
            foreach (AllianceDefinition def in AllianceDefinition.mergeOutRequests) {
                // Plain string Equals, so the id must match exactly, case included.
                if (def.allianceId.Equals(allianceId))
                    return true;
            }
            return false;
        }

        public AllianceRoleTransferDefinition GetRoleTransfer(string playerId) {
            for (int i = 0; i < AllianceDefinition.transfers.Count; i++) {
                AllianceRoleTransferDefinition transfer = AllianceDefinition.transfers[i];
                // Only a transfer whose end time is still later than the current server time is
                // returned; expired transfers for the player are skipped.
                if (transfer.playerId == playerId && TimeUtils.FromUnixTime(transfer.endTime) > ServerTime.CurrentTime) {
                    return transfer;
                }
            }

            return null;
        }

        public bool CanReleaseVassal(Vassal vassal) {
            // Returns true only when the vassal is in this alliance's vassal list, the local
            // player is a member, and that member's level definition sets the ReleaseVassal flag.
            bool isMyVassal = AllianceDefinition.vassals.Exists(x => x.vassalId.Equals(vassal.vassalId));
            if (isMyVassal) {
                var myMember = GetMember(PlayerState.me.PlayerId);
                if (myMember != null) {
                    var levelDef = GameDefinitions.AllianceMemberLevels[(AllianceMemberLevels)myMember.memberLevel];
                    return levelDef.Flag[FlagTypes.ReleaseVassal];
                }
            }
            return false;
        }

        /// <summary>
        /// Compares by rank so that sorting puts the smaller rank value first. A null alliance
        /// sorts after this one.
        /// </summary>
        public int CompareTo(AllianceData alliance) {
            if (alliance == null) {
                return -1;
            }

            // Ascending by Rank: rank 3 against rank 5 gives a negative value, so rank 3 sorts
            // first. An alliance with no Rank stat reads as 0 and sorts before ranked ones.
            int compareValue = GetStat(Stats.Rank).CompareTo(alliance.GetStat(Stats.Rank));
            return compareValue;
        }

        public override bool Equals(object obj) {
            AllianceData otherAlliance = (AllianceData)obj;
            if (otherAlliance == null)
                return false;

            // Two instances are equal when their allianceIds match, and GetHashCode uses the same
            // id, so both agree for dictionary and set use.
            return otherAlliance.AllianceDefinition.allianceId.Equals(AllianceDefinition.allianceId);
        }

        public override int GetHashCode() {
            return AllianceDefinition.allianceId.GetHashCode();
        }

        public void ClearRequests() {
            // Only join requests are removed. Merge-in requests remain, so NoOfRequests can still
            // be above zero.
            AllianceDefinition.requests.Clear();
        }

        /// <summary>
        /// With no definition the player is a Viewer. A player who is not a member uses the level
        /// of their request, or Viewer if there is no request.
        /// </summary>
        public static AllianceMemberLevels GetAllianceMemberLevel(AllianceDefinition allianceDef, string playerId) {
            if (allianceDef == null)
                return AllianceMemberLevels.Viewer;
            // A member entry takes precedence, and the request list is checked only when the
            // player is not a member.
            AllianceMemberDefinition memberDef = GetMember(allianceDef, playerId);
            if (memberDef == null) {
                AllianceMemberRequestDefinition requestDef = GetRequest(allianceDef, playerId);
                return requestDef != null ? (AllianceMemberLevels)requestDef.memberLevel : AllianceMemberLevels.Viewer;
            }

            return (AllianceMemberLevels)memberDef.memberLevel;
        }

        public static AllianceMemberLevels GetAllianceMemberLevel(AllianceData alliance, string playerId) {
            if (alliance == null || alliance.AllianceDefinition == null)
                return AllianceMemberLevels.Viewer;

            return GetAllianceMemberLevel(alliance.AllianceDefinition, playerId);
        }

        public static bool IsAllianceMember(string allianceId, string playerId) {
            // An id that AllianceState does not return gives null, which the overload below treats
            // as not a member.
            AllianceData alliance = MonoSingleton<AllianceState>.Instance.GetAlliance(allianceId);
            return IsAllianceMember(alliance, playerId);
        }

        public static bool IsAllianceMember(AllianceData alliance, string playerId) {
            if (alliance == null || alliance.AllianceDefinition == null)
                return false;
            return IsAllianceMember(alliance.AllianceDefinition, playerId);
        }

        /// <summary>
        /// Viewers and requests on the member list do not count as members.
        /// </summary>
        public static bool IsAllianceMember(AllianceDefinition allianceDefinition, string playerId) {
            AllianceMemberDefinition def = GetMember(allianceDefinition, playerId);
            if (def == null) {
                return false;
            }
            if (def.memberLevel == (int)AllianceMemberLevels.Viewer) { // guests are not members
                return false;
            }
            if (def.memberLevel == (int)AllianceMemberLevels.Request) { // applicants are not members, so report as not member
                return false;
            }

            return true;
        }

        public AllianceMemberDefinition GetMemberByRole(AllianceMemberLevels role) {
            foreach (AllianceMemberDefinition def in AllianceDefinition.members) {
                if (def.memberLevel == (int)role) {
                    return def;
                }
            }
            return null;
        }

        /// <summary>
        /// Static field that is read once for the type and reused as the default name in every
        /// GetMemberNames result.
        /// </summary>
        static string unassigned = StringTable.GetString(Strings.RANKED_ROLE_UNASSIGNED);
        Dictionary<AllianceMemberLevels, int> memberCounts;
        Dictionary<AllianceMemberLevels, string> memberNames;
        Dictionary<AllianceMemberLevels, bool> membersAvailable;
        static Dictionary<AllianceMemberLevels, int> memberUnlocks = null;

        /// <summary>
        /// Every enum level starts at 0 so the increment never meets a missing key. For example,
        /// one Leader and two Viewer entries give Leader 1, Viewer 2 and 0 for all other levels.
        /// The same instance is returned until the next SetAllianceDefinition.
        /// </summary>
        public Dictionary<AllianceMemberLevels, int> GetMemberCounts() {
            if (memberCounts == null) {
                memberCounts = new System.Collections.Generic.Dictionary<AllianceMemberLevels, int>();
                foreach (AllianceMemberLevels level in System.Enum.GetValues(typeof(AllianceMemberLevels))) {
                    memberCounts[level] = 0;
                }
                foreach (AllianceMemberDefinition def in AllianceDefinition.members) {
                    memberCounts[(AllianceMemberLevels)def.memberLevel]++;
                }
            }
            return memberCounts;
        }

        /// <summary>
        /// Each level starts with the unassigned text. When several members share a level, the last
        /// one in the member list supplies the name.
        /// </summary>
        public Dictionary<AllianceMemberLevels, string> GetMemberNames() {
            if (memberNames == null) {
                memberNames = new Dictionary<AllianceMemberLevels, string>();
                foreach (AllianceMemberLevels level in System.Enum.GetValues(typeof(AllianceMemberLevels))) {
                    memberNames[level] = unassigned;
                }
                foreach (AllianceMemberDefinition def in AllianceDefinition.members) {
                    memberNames[(AllianceMemberLevels)def.memberLevel] = def.player.name;
                }
            }
            return memberNames;
        }

        /// <summary>
        /// A level is available when the alliance's Level stat is at least the level's required
        /// alliance level. For example, Level 4 against a requirement of 5 gives false. Without a
        /// Level stat the result stays empty and is cached that way until the next
        /// SetAllianceDefinition.
        /// </summary>
        public Dictionary<AllianceMemberLevels, bool> GetMembersAvailable() {
            if (this.membersAvailable == null) {
                var unlocks = GetMemberUnlocks();
                this.membersAvailable = new Dictionary<AllianceMemberLevels, bool>();
                foreach (var kvp in unlocks) {
                    if (this.stats.ContainsKey(Stats.Level)) {
                        this.membersAvailable[kvp.Key] = (this.stats[Stats.Level] >= kvp.Value);
                    }
                }
            }
            return this.membersAvailable;
        }

        /// <summary>
        /// Built once and shared by all alliances, since the unlock levels come from the game
        /// definitions; a level they don't define (MemberLevelNone) has no unlock.
        /// </summary>
        public Dictionary<AllianceMemberLevels, int> GetMemberUnlocks() {
            if (memberUnlocks == null) {
                memberUnlocks = new Dictionary<AllianceMemberLevels, int>();
                foreach (AllianceMemberLevels level in System.Enum.GetValues(typeof(AllianceMemberLevels))) {
                    if (GameDefinitions.AllianceMemberLevels.ContainsKey(level))
                        memberUnlocks[level] = GameDefinitions.AllianceMemberLevels[level].RequiredAllianceLevel;
                }
            }

            return memberUnlocks;
        }
    }
}
