// Stands in for the game server's answers about alliances, rankings, player profiles, bios and stats, the activity log, account and notification settings.
// The server knows the signed-in accounts (each one's player, power breakdown, stats and activity
// log are its own login state) and the data file's "alliance" part: other players, the alliances
// and what a new alliance starts with. Alliances created since are kept beside the data file's.
// Enum values are the client's hashes (CRCUtils.GenerateInt of the member name).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Lorsalio.Server;
using Lorsalio.Websocket;

namespace MileRa.StandIn
{
    /// <summary>
    /// The data file's "alliance" part, and the alliances created since.
    /// </summary>
    public class AllianceBook
    {
        public AllianceDefinition NewAlliance { get; set; }
        public List<KnownPlayer> Players { get; set; } = new List<KnownPlayer>();
        public List<AllianceDefinition> Alliances { get; set; } = new List<AllianceDefinition>();
    }

    /// <summary>
    /// A player the server knows: a data file player, or a signed-in account's state.
    /// </summary>
    public class KnownPlayer
    {
        public Player Player { get; set; }
        public PlayerPowerBreakdown Power { get; set; } = new PlayerPowerBreakdown();
        public List<PlayerStat> Stats { get; set; } = new List<PlayerStat>();
        public Account Account;
    }

    public partial class GameSession
    {
        const int Leader = -85667154, Member = 2145632769, Request = -80900486;                                  // AllianceMemberLevels
        const int PowerHero = 640873989, PowerMilitary = 792425731, PowerCombined = 709333135, PowerDominion = -705657041; // RankingCriteria
        const int StatLevel = -1841172132, StatMaxMembers = -544073931;                                            // Stats
        const int ToplistSize = 1237655414, RecommendedListSize = -751466525, FindListSize = -45773974;           // AllianceSettings
        const int HelpMaxContributors = -1169424284, ResourceTradeRateBonus = 2047840888;                         // GlobalSettings
        const int NotGuest = 2;                                                                                    // resend and remove statuses the client maps
        static readonly Dictionary<string, int> UpgradeStatuses = new Dictionary<string, int> { { "", 0 }, { "not_guest", 3 }, { "duplicate_email", 4 }, { "duplicate_username", 6 } };

        static readonly ConditionalWeakTable<StandInServers, AllianceBook> books = new ConditionalWeakTable<StandInServers, AllianceBook>();

        /// <summary>
        /// Answers the request when it is one of this group's; false leaves it to the others.
        /// </summary>
        bool Alliance(int messageId, object data)
        {
            switch (data)
            {
                case CreateAllianceRequest r: CreateAlliance(r.allianceName); return true;
                case TopAlliancesRequest r:
                    var top = new TopAlliancesResult();
                    top.alliances.AddRange(ByPower(Book.Alliances).Take(AllianceSetting(r.filterRecommended ? RecommendedListSize : ToplistSize)));
                    Send(top);
                    return true;
                case FindAlliancesRequest r:
                    var found = new FindAlliancesResult();
                    found.alliances.AddRange(ByPower(Book.Alliances.Where(a => a.allianceName.IndexOf(r.name ?? "", StringComparison.OrdinalIgnoreCase) >= 0)).Take(AllianceSetting(FindListSize)));
                    Send(found);
                    return true;
                case AllianceRequest r: Send(new AllianceResult { alliance = FindAlliance(r.allianceId) }); return true;
                case PlayerAllianceRequest _: Send(PlayerAlliances(Account)); return true;
                case RequestJoinAlliance r: JoinAlliance(FindAlliance(r.allianceId), r.message, r.instantJoin); return true;
                case AcceptRequestJoinAlliance r: AcceptJoin(r.requestPlayerId); return true;
                case ChangeAllianceMemberLevel r: MemberOf(OwnAlliance(), r.changePlayerId).memberLevel = r.memberLevel; AllianceChanged(OwnAlliance()); return true;
                case LeaveAlliance r: RemoveFromAlliance(FindAlliance(r.allianceId), Account.PlayerId); return true;
                case RemoveAllianceMember r: RemoveFromAlliance(OwnAlliance(), r.removePlayerId); return true;
                case RequestAllianceHelpRequest r: RequestHelp(r.entity); return true;
                case RequestAllianceHelpContribution r: ContributeHelp(r.helpId); return true;
                case ChangeResourceRequests r: ChangeResourceRequests(r.requestedResources); return true;
                case DonateToPlayer r: Donate(r.playerId, r.resources); return true;
                case RequestPlayerPowerRanking r: PlayerRanking(r); return true;
                case RequestAlliancePowerRanking r: AllianceRanking(r); return true;
                case RequestAllianceMemberRanking r: MemberRanking(r); return true;
                case RequestOtherPlayerData r: Send(new UpdatePlayerData { players = { OtherPlayer(Known(r.playerId).Player) } }); return true;
                case RequestBio r: Send(new UpdatePlayerBio { playerId = r.playerId, bio = Known(r.playerId).Player.bio }); return true;
                case RequestChangeBio r: ChangeBio(r.bio); return true;
                case RequestPlayerStats r:
                    var stats = new UpdatePlayerStats { playerId = r.playerId };
                    stats.playerStats.AddRange(Known(r.playerId).Stats.Where(s => r.statTypes.Contains(s.statType)));
                    Send(stats);
                    return true;
                case RequestPlayerPowerBreakdown r: Send(new RequestPlayerPowerBreakdownResult { playerId = r.playerId, power = Known(r.playerId).Power }); return true;
                case RequestAlliancePowerBreakdown r: Send(new RequestAlliancePowerBreakdownResult { allianceId = r.allianceId, power = Power(FindAlliance(r.allianceId)) }); return true;
                case ToastLogRequest r: SendToastLog(r.start, r.count, new List<int> { r.category }); return true;
                case ToastLogRequestFiltered r: SendToastLog(r.start, r.count, r.filterCategory); return true;
                case NotificationSettingRequest _: Send(NotificationSettings()); return true;
                case SetNotificationSetting r: SetNotificationSetting(r); return true;
                case ChangeLanguage r: Refuse(!Definitions().languages.Exists(l => l.language == r.language), "Unknown language"); return true;
                case UpgradeAccount r: Send(new UpgradeAccountStatus { status = UpgradeStatuses[Servers.UpgradeGuest(Account, r.username, r.email, r.password) ?? ""] }); return true;
                case ResendVerification _: Send(new ResendVerificationStatus { status = Servers.SendVerification(Account) ? 0 : NotGuest }); return true;
                case RemoveAccount _: Send(new RemoveAccountStatus { status = Servers.RemoveGuest(Account) ? 0 : NotGuest }); return true;
            }
            return false;
        }

        AllianceBook Book
        {
            get
            {
                return books.GetValue(Servers, servers =>
                {
                    AllianceBook book = servers.Data.Part<AllianceBook>("alliance", "", "");
                    foreach (AllianceMemberDefinition member in book.Alliances.SelectMany(a => a.members))
                    {
                        member.player = MemberPlayer(book.Players.Find(p => p.Player.playerId == member.player.playerId).Player);
                    }
                    return book;
                });
            }
        }

        static void Refuse(bool refused, string why)
        {
            if (refused)
            {
                throw new AckStatusException((int)StatusCode.InvalidRequest, why);
            }
        }

        static T StateOf<T>(Account account) where T : class, IProtocolBufferData, new()
        {
            T state = account.State.Find(m => m is T) as T;
            if (state == null)
            {
                state = new T();
                account.State.Add(state);
            }
            return state;
        }

        static Player Me(Account account)
        {
            return StateOf<UpdatePlayerData>(account).players.Find(p => p.isMe);
        }

        UpdateGameDefinitions Definitions()
        {
            return State<UpdateGameDefinitions>();
        }

        int AllianceSetting(int type)
        {
            Settings setting = Definitions().allianceSettings.Find(s => s.type == type);
            return setting != null ? int.Parse(setting.value) : int.MaxValue;
        }

        float GlobalSetting(int type)
        {
            Settings setting = Definitions().globalSettings.Find(s => s.type == type);
            return setting != null ? float.Parse(setting.value, System.Globalization.CultureInfo.InvariantCulture) : 0;
        }

        /// <summary>
        /// Every player the server knows: the signed-in accounts, then the data file's players.
        /// </summary>
        List<KnownPlayer> KnownPlayers()
        {
            var players = Servers.Players.Select(a => new KnownPlayer
            {
                Player = Me(a),
                Power = StateOf<RequestPlayerPowerBreakdownResult>(a).power ?? new PlayerPowerBreakdown(),
                Stats = StateOf<UpdatePlayerStats>(a).playerStats,
                Account = a
            }).ToList();
            players.AddRange(Book.Players);
            return players;
        }

        KnownPlayer Known(string playerId)
        {
            KnownPlayer player = KnownPlayers().Find(p => p.Player.playerId == playerId);
            Refuse(player == null, "Unknown player");
            return player;
        }

        /// <summary>
        /// The player as an alliance lists it: id, name and power.
        /// </summary>
        static Player MemberPlayer(Player player)
        {
            return new Player { playerId = player.playerId, name = player.name, power = player.power, heroInfo = player.heroInfo, cityLocation = player.cityLocation };
        }

        /// <summary>
        /// The player as others see it, with the alliance it belongs to.
        /// </summary>
        Player OtherPlayer(Player player)
        {
            var copy = (Player)Lorsalio.Server.Dispatch.Serializer.DeepClone(player);
            copy.isMe = false;
            copy.alliance = AllianceOf(player.playerId);
            return copy;
        }

        AllianceDefinition FindAlliance(string allianceId)
        {
            AllianceDefinition alliance = Book.Alliances.Find(a => a.allianceId == allianceId);
            Refuse(alliance == null, "Unknown alliance");
            return alliance;
        }

        AllianceDefinition AllianceOf(string playerId)
        {
            return Book.Alliances.Find(a => a.members.Exists(m => m.player.playerId == playerId));
        }

        AllianceDefinition OwnAlliance()
        {
            AllianceDefinition alliance = AllianceOf(Account.PlayerId);
            Refuse(alliance == null, "Not in an alliance");
            return alliance;
        }

        static AllianceMemberDefinition MemberOf(AllianceDefinition alliance, string playerId)
        {
            AllianceMemberDefinition member = alliance.members.Find(m => m.player.playerId == playerId);
            Refuse(member == null, "Not a member");
            return member;
        }

        /// <summary>
        /// The account's alliance first (when it is a member), then those it asked to join; kept as
        /// its login state.
        /// </summary>
        PlayerAllianceResult PlayerAlliances(Account account)
        {
            PlayerAllianceResult result = StateOf<PlayerAllianceResult>(account);
            result.alliances.Clear();
            AllianceDefinition own = AllianceOf(account.PlayerId);
            if (own != null)
            {
                result.alliances.Add(own);
            }
            result.alliances.AddRange(Book.Alliances.Where(a => a.requests.Exists(r => r.player.playerId == account.PlayerId)));
            return result;
        }

        /// <summary>
        /// Sends the changed alliance to its members and the players who asked to join it, and
        /// each of them (and a player just removed) its alliances.
        /// </summary>
        void AllianceChanged(AllianceDefinition alliance, string removedPlayerId = null)
        {
            var told = alliance.members.Select(m => m.player.playerId).Concat(alliance.requests.Select(r => r.player.playerId)).ToList();
            foreach (Account account in Servers.Players.Where(a => told.Contains(a.PlayerId) || a.PlayerId == removedPlayerId))
            {
                if (told.Contains(account.PlayerId))
                {
                    SendTo(account, new AllianceResult { alliance = alliance });
                }
                SendTo(account, PlayerAlliances(account));
            }
        }

        void CreateAlliance(string name)
        {
            Refuse(AllianceOf(Account.PlayerId) != null, "Already in an alliance");
            var alliance = (AllianceDefinition)Lorsalio.Server.Dispatch.Serializer.DeepClone(Book.NewAlliance);
            alliance.allianceId = "alliance-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            alliance.allianceName = name;
            alliance.members.Add(new AllianceMemberDefinition { player = MemberPlayer(Me(Account)), memberLevel = Leader, canTrade = true });
            Book.Alliances.Add(alliance);
            Send(new CreateAllianceResult { alliance = alliance });
            Send(PlayerAlliances(Account));
            MonumentChanged(NewMonument());
        }

        void JoinAlliance(AllianceDefinition alliance, string message, bool instantJoin)
        {
            Refuse(AllianceOf(Account.PlayerId) != null, "Already in an alliance");
            alliance.requests.RemoveAll(r => r.player.playerId == Account.PlayerId);
            if (instantJoin)
            {
                alliance.members.Add(new AllianceMemberDefinition { player = MemberPlayer(Me(Account)), memberLevel = Member, canTrade = true });
                MonumentChanged(Monument());
            }
            else
            {
                alliance.requests.Add(new AllianceMemberRequestDefinition { player = MemberPlayer(Me(Account)), memberLevel = Request, requestText = message, timeOfRequest = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() });
            }
            AllianceChanged(alliance);
        }

        void AcceptJoin(string playerId)
        {
            AllianceDefinition alliance = OwnAlliance();
            AllianceMemberRequestDefinition request = alliance.requests.Find(r => r.player.playerId == playerId);
            Refuse(request == null, "No such request");
            alliance.requests.Remove(request);
            alliance.members.Add(new AllianceMemberDefinition { player = request.player, memberLevel = Member, canTrade = true });
            AllianceChanged(alliance);
            MonumentChanged(Monument());
        }

        /// <summary>
        /// Takes the player's membership or request out of the alliance; an alliance left with no
        /// members is gone.
        /// </summary>
        void RemoveFromAlliance(AllianceDefinition alliance, string playerId)
        {
            Refuse(alliance.members.RemoveAll(m => m.player.playerId == playerId) + alliance.requests.RemoveAll(r => r.player.playerId == playerId) == 0, "Not in the alliance");
            if (alliance.members.Count == 0)
            {
                Book.Alliances.Remove(alliance);
            }
            AllianceChanged(alliance, playerId);
        }

        /// <summary>
        /// The help request is for the entity's upgrade in progress.
        /// </summary>
        void RequestHelp(Entity requested)
        {
            AllianceDefinition alliance = OwnAlliance();
            Entity entity = State<UpdateEntityState>().entities.Find(e => e.id == requested.id);
            EntityUpgrade upgrade = entity == null ? null : entity.upgrades.FirstOrDefault();
            Refuse(upgrade == null, "Nothing to help with");
            alliance.helpRequests.Add(new AllianceHelpRequest
            {
                id = "help-" + Guid.NewGuid().ToString("N").Substring(0, 8),
                playerId = Account.PlayerId,
                playerName = Me(Account).name,
                contributionLimit = (int)GlobalSetting(HelpMaxContributors),
                level = upgrade.level,
                startTime = upgrade.startTime,
                endTime = upgrade.endTime,
                requestTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                type = entity.type
            });
            Send(new UpdateEntityState { entities = { entity } });
            AllianceChanged(alliance);
        }

        /// <summary>
        /// Contributes to the named help request, or with no id to every one the player can help.
        /// </summary>
        void ContributeHelp(string helpId)
        {
            AllianceDefinition alliance = OwnAlliance();
            var helped = alliance.helpRequests.Where(h => (string.IsNullOrEmpty(helpId) || h.id == helpId) && h.playerId != Account.PlayerId && !h.contributors.Contains(Account.PlayerId) && h.contributors.Count < h.contributionLimit).ToList();
            Refuse(helped.Count == 0, "Nothing to help with");
            helped.ForEach(h => h.contributors.Add(Account.PlayerId));
            AllianceChanged(alliance);
        }

        void ChangeResourceRequests(List<int> requested)
        {
            AllianceDefinition alliance = OwnAlliance();
            AllianceMemberDefinition member = MemberOf(alliance, Account.PlayerId);
            member.requestedResources.Clear();
            member.requestedResources.AddRange(requested);
            AllianceChanged(alliance);
        }

        /// <summary>
        /// The donor spends the amounts; the member receives them at the donor's trade efficiency,
        /// as the donation dialog shows it: own bonus, plus the alliance's bonus on the rest.
        /// </summary>
        void Donate(string playerId, List<ResourceAmount> amounts)
        {
            AllianceDefinition alliance = OwnAlliance();
            MemberOf(alliance, playerId);
            Account recipient = Servers.Players.Find(a => a.PlayerId == playerId);
            Spend(amounts);
            if (recipient != null)
            {
                float own = GlobalSetting(ResourceTradeRateBonus) / 100f;
                float efficiency = own + (1 - own) * alliance.tradeEfficiencyBonus;
                UpdatePlayerResources resources = StateOf<UpdatePlayerResources>(recipient);
                resources.playerId = playerId;
                foreach (ResourceAmount amount in amounts)
                {
                    ResourceInventoryInfo held = resources.resources.Find(r => r.type == amount.type);
                    if (held == null)
                    {
                        resources.resources.Add(held = new ResourceInventoryInfo { type = amount.type });
                    }
                    held.amount += (int)Math.Ceiling(amount.amount * efficiency);
                }
                SendTo(recipient, resources);
            }
        }

        /// <summary>
        /// An alliance's power is its members' power; dominion is its vassals', none here.
        /// </summary>
        AlliancePower Power(AllianceDefinition alliance)
        {
            long total = alliance.members.Sum(m => (long)m.player.power);
            return new AlliancePower { total = total, dominion = 0, combined = total };
        }

        IEnumerable<AllianceDefinition> ByPower(IEnumerable<AllianceDefinition> alliances)
        {
            return alliances.OrderByDescending(a => Power(a).total);
        }

        static PlayerPower PlayerPower(KnownPlayer player)
        {
            return new PlayerPower { total = player.Player.power, hero = (int)player.Power.hero, military = (int)player.Power.monsters };
        }

        /// <summary>
        /// The page of a ranking: ranks [start, start + count) of the ordered list, one-based.
        /// </summary>
        static List<T> Page<T>(List<T> ordered, int start, int count)
        {
            return ordered.Skip(Math.Max(start, 0)).Take(count).ToList();
        }

        void PlayerRanking(RequestPlayerPowerRanking request)
        {
            Func<KnownPlayer, long> power = p => request.sortCriterion == PowerHero ? PlayerPower(p).hero : request.sortCriterion == PowerMilitary ? PlayerPower(p).military : PlayerPower(p).total;
            List<KnownPlayer> ordered = KnownPlayers().OrderByDescending(power).ToList();
            var ranking = new PlayerPowerRanking { countTotal = ordered.Count, specificPlayerId = request.specificPlayerId, specificPlayerRank = ordered.FindIndex(p => p.Player.playerId == request.specificPlayerId) + 1, rankStart = request.rankStart, sortCriterion = request.sortCriterion, lastUpdated = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
            foreach (KnownPlayer player in Page(ordered, request.rankStart, request.rankCount))
            {
                AllianceDefinition alliance = AllianceOf(player.Player.playerId);
                ranking.entries.Add(new PlayerPowerRankingEntry { rank = ordered.IndexOf(player) + 1, playerId = player.Player.playerId, playerName = player.Player.name, allianceId = alliance?.allianceId, allianceName = alliance?.allianceName, power = PlayerPower(player), rankTotal = ordered.Count });
            }
            ranking.rankCount = ranking.entries.Count;
            Send(ranking);
        }

        void AllianceRanking(RequestAlliancePowerRanking request)
        {
            Func<AllianceDefinition, long> power = a => request.sortCriterion == PowerCombined ? Power(a).combined : request.sortCriterion == PowerDominion ? Power(a).dominion : Power(a).total;
            List<AllianceDefinition> ordered = Book.Alliances.OrderByDescending(power).ToList();
            var ranking = new AlliancePowerRanking { countTotal = ordered.Count, specificAllianceId = request.specificAllianceId, specificAllianceRank = ordered.FindIndex(a => a.allianceId == request.specificAllianceId) + 1, rankStart = request.rankStart, sortCriterion = request.sortCriterion, lastUpdated = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
            foreach (AllianceDefinition alliance in Page(ordered, request.rankStart, request.rankCount))
            {
                Player leader = alliance.members.Where(m => m.memberLevel == Leader).Select(m => m.player).FirstOrDefault();
                ranking.entries.Add(new AlliancePowerRankingEntry
                {
                    rank = ordered.IndexOf(alliance) + 1, allianceId = alliance.allianceId, allianceName = alliance.allianceName, allianceTagLine = alliance.tagLine,
                    allianceLeaderId = leader?.playerId, allianceLeaderName = leader?.name, allianceLevel = (int)Stat(alliance, StatLevel),
                    allianceMembers = alliance.members.Count, allianceMembersMax = (int)Stat(alliance, StatMaxMembers), power = Power(alliance), rankTotal = ordered.Count
                });
            }
            ranking.rankCount = ranking.entries.Count;
            Send(ranking);
        }

        static float Stat(AllianceDefinition alliance, int type)
        {
            Stat stat = alliance.stats.Find(s => s.type == type);
            return stat != null ? stat.value : 0;
        }

        /// <summary>
        /// Members by power; the war, conquest and support points the server keeps none of.
        /// </summary>
        void MemberRanking(RequestAllianceMemberRanking request)
        {
            List<AllianceMemberDefinition> ordered = FindAlliance(request.allianceId).members.OrderByDescending(m => m.player.power).ToList();
            var ranking = new AllianceMemberRanking { countTotal = ordered.Count, specificPlayerId = request.specificPlayerId, specificPlayerRank = ordered.FindIndex(m => m.player.playerId == request.specificPlayerId) + 1, rankStart = request.rankStart, sortCriterion = request.sortCriterion, lastUpdated = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
            foreach (AllianceMemberDefinition member in Page(ordered, request.rankStart, request.rankCount))
            {
                ranking.entries.Add(new AllianceMemberRankingEntry { rank = ordered.IndexOf(member) + 1, playerId = member.player.playerId, playerName = member.player.name, playerOnline = Servers.GameSessions.Exists(s => s.Account != null && s.Account.PlayerId == member.player.playerId), power = new PlayerPower { total = member.player.power }, rankTotal = ordered.Count });
            }
            ranking.rankCount = ranking.entries.Count;
            Send(ranking);
        }

        void ChangeBio(string bio)
        {
            Player me = Me(Account);
            me.bio = bio;
            me.hasBio = !string.IsNullOrEmpty(bio);
            Send(new UpdatePlayerBio { playerId = me.playerId, bio = bio });
        }

        /// <summary>
        /// The account's activity log (its login state) for the categories' notification types,
        /// newest first.
        /// </summary>
        void SendToastLog(int start, int count, List<int> categories)
        {
            List<int> types = Definitions().notificationTypes.Where(n => categories.Contains(n.category)).Select(n => n.type).ToList();
            List<ToastRecord> records = State<ToastLogResult>().records.Where(r => types.Contains(r.toast.type)).OrderByDescending(r => r.timestamp).ToList();
            var result = new ToastLogResult { start = start, totalRecords = records.Count };
            result.records.AddRange(Page(records, start, count));
            result.count = result.records.Count;
            Send(result);
        }

        /// <summary>
        /// A setting per notification category: the account's own, else the category's default.
        /// </summary>
        NotificationSettingResult NotificationSettings()
        {
            List<NotificationSetting> own = State<NotificationSettingResult>().setting;
            var result = new NotificationSettingResult();
            foreach (NotificationCategory category in Definitions().notificationCategories)
            {
                result.setting.Add(own.Find(s => s.category == category.category) ?? new NotificationSetting { category = category.category, receiveOnline = category.defaultSendOnline, receiveOffline = category.defaultSendOffline });
            }
            return result;
        }

        void SetNotificationSetting(SetNotificationSetting request)
        {
            Refuse(!Definitions().notificationCategories.Exists(c => c.category == request.category), "Unknown category");
            List<NotificationSetting> own = State<NotificationSettingResult>().setting;
            own.RemoveAll(s => s.category == request.category);
            own.Add(new NotificationSetting { category = request.category, receiveOnline = request.receiveOnline, receiveOffline = request.receiveOffline });
        }
    }
}

namespace MileRa.StandIn
{
    /// <summary>
    /// The chat server's rooms (the data file's, which every player who signs in to chat joins, and
    /// the private rooms opened between two players), with the messages sent to them since, and the
    /// players each account has muted.
    /// </summary>
    public class ChatBook
    {
        public List<Lorsalio.ChatServer.Room> Rooms;
        public Dictionary<string, List<string>> Muted = new Dictionary<string, List<string>>();
    }

    public partial class ChatSession
    {
        static readonly ConditionalWeakTable<StandInServers, ChatBook> chatBooks = new ConditionalWeakTable<StandInServers, ChatBook>();

        ChatBook Book
        {
            get { return chatBooks.GetValue(Servers, servers => new ChatBook { Rooms = servers.Data.ChatInit("", "").rooms }); }
        }

        List<string> Muted
        {
            get
            {
                List<string> muted;
                if (!Book.Muted.TryGetValue(account.PlayerId, out muted))
                {
                    Book.Muted[account.PlayerId] = muted = new List<string>();
                }
                return muted;
            }
        }

        Lorsalio.ChatServer.Player ChatPlayer(Account player)
        {
            bool online = Servers.ChatSessions.Exists(s => s.account == player);
            return new Lorsalio.ChatServer.Player { playerId = player.PlayerId, playerName = player.Username, kingdomPlayerId = player.PlayerId, playerIsOnline = online ? Lorsalio.ChatServer.PlayerStatus.ONLINE : Lorsalio.ChatServer.PlayerStatus.OFFLINE };
        }

        IEnumerable<Account> PlayersIn(Lorsalio.ChatServer.Room room)
        {
            return Servers.Players.Where(a => room.players.Exists(p => p.playerId == a.PlayerId));
        }

        /// <summary>
        /// The data file's chat login for the account, with the rooms it is in (joining the data
        /// file's rooms), their players and the players it has muted.
        /// </summary>
        Lorsalio.ChatServer.InitResponse ChatInit()
        {
            Lorsalio.ChatServer.InitResponse init = Servers.Data.ChatInit(account.PlayerId, account.Username);
            lock (Servers.GameState)
            {
                foreach (Lorsalio.ChatServer.Room room in Book.Rooms.Where(r => r.roomType != Lorsalio.ChatServer.RoomType.PRIVATE_MESSAGE && !r.players.Exists(p => p.playerId == account.PlayerId)))
                {
                    room.players.Add(new Lorsalio.ChatServer.Role { playerId = account.PlayerId, playerRole = Lorsalio.ChatServer.PlayerRole.USER });
                }
                init.rooms.Clear();
                init.rooms.AddRange(Book.Rooms.Where(r => r.players.Exists(p => p.playerId == account.PlayerId)));
                init.players.AddRange(init.rooms.SelectMany(PlayersIn).Distinct().Where(a => a != account).Select(ChatPlayer));
                init.mutedPlayerIds.AddRange(Muted);
            }
            return init;
        }

        bool Chat(int messageId, object data)
        {
            lock (Servers.GameState)
            {
                switch (data)
                {
                    case Lorsalio.ChatServer.SendMessage r: Post(Room(r.roomId), r.message); return true;
                    case Lorsalio.ChatServer.SendPrivateMessage r: Post(PrivateRoom(r.playerId), r.message); return true;
                    case Lorsalio.ChatServer.SearchPlayersRequest r: SearchPlayers(r.searchPattern ?? "", r.limit); return true;
                    case Lorsalio.ChatServer.RequestMessages r:
                        var history = new Lorsalio.ChatServer.Messages { roomId = r.roomId, isEndOfHistory = true };
                        history.messages.AddRange(Room(r.roomId).messages.Where(m => r.beforeTime == 0 || m.time < r.beforeTime));
                        Send(history);
                        return true;
                    case Lorsalio.ChatServer.MutePlayer r:
                        Muted.Remove(r.playerId);
                        if (!r.unmute)
                        {
                            Muted.Add(r.playerId);
                        }
                        return true;
                    case Lorsalio.ChatServer.RequestMutedPlayers r:
                        var mutedPlayers = new Lorsalio.ChatServer.MutedPlayers();
                        mutedPlayers.mutedPlayers.AddRange(Muted.Skip(r.from).Take(r.count > 0 ? r.count : int.MaxValue).Select(id => Servers.Players.Find(a => a.PlayerId == id)).Where(a => a != null).Select(ChatPlayer));
                        Send(mutedPlayers);
                        return true;
                }
            }
            return false;
        }

        Lorsalio.ChatServer.Room Room(string roomId)
        {
            Lorsalio.ChatServer.Room room = Book.Rooms.Find(r => r.roomId == roomId && r.players.Exists(p => p.playerId == account.PlayerId));
            if (room == null)
            {
                throw new InvalidOperationException("Not in room " + roomId);
            }
            return room;
        }

        /// <summary>
        /// The private room of the two players, opened (and sent to both) the first time.
        /// </summary>
        Lorsalio.ChatServer.Room PrivateRoom(string playerId)
        {
            Account other = Servers.Players.Find(a => a.PlayerId == playerId && a != account);
            if (other == null)
            {
                throw new InvalidOperationException("Unknown player " + playerId);
            }
            Lorsalio.ChatServer.Room room = Book.Rooms.Find(r => r.roomType == Lorsalio.ChatServer.RoomType.PRIVATE_MESSAGE && r.players.Exists(p => p.playerId == account.PlayerId) && r.players.Exists(p => p.playerId == playerId));
            if (room == null)
            {
                room = new Lorsalio.ChatServer.Room { roomId = "pm-" + Guid.NewGuid().ToString("N").Substring(0, 8), roomName = string.Empty, roomType = Lorsalio.ChatServer.RoomType.PRIVATE_MESSAGE, roomScope = Lorsalio.ChatServer.RoomScope.GLOBAL, roomAccess = Lorsalio.ChatServer.RoomAccess.INVITE };
                room.players.Add(new Lorsalio.ChatServer.Role { playerId = account.PlayerId, playerRole = Lorsalio.ChatServer.PlayerRole.USER });
                room.players.Add(new Lorsalio.ChatServer.Role { playerId = playerId, playerRole = Lorsalio.ChatServer.PlayerRole.USER });
                Book.Rooms.Add(room);
                var roomData = new Lorsalio.ChatServer.RoomData { room = room };
                roomData.players.AddRange(PlayersIn(room).Select(ChatPlayer));
                SendToPlayersIn(room, roomData);
            }
            return room;
        }

        /// <summary>
        /// Keeps the message in the room and passes it to the players in it; an empty one (opening
        /// a private room) is no message.
        /// </summary>
        void Post(Lorsalio.ChatServer.Room room, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            var message = new Lorsalio.ChatServer.Message
            {
                messageId = Guid.NewGuid().ToString("N"),
                playerId = account.PlayerId,
                playerName = account.Username,
                time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                originalLanguage = languageCode,
                kingdomPlayerId = account.PlayerId
            };
            message.translations.Add(new Lorsalio.ChatServer.Translation { language = languageCode, content = text });
            room.messages.Add(message);
            SendToPlayersIn(room, new Lorsalio.ChatServer.NotifyMessage { roomId = room.roomId, message = message });
        }

        void SendToPlayersIn(Lorsalio.ChatServer.Room room, IProtocolBufferData message)
        {
            foreach (ChatSession session in Servers.ChatSessions.Where(s => s.account != null && room.players.Exists(p => p.playerId == s.account.PlayerId)))
            {
                session.Send(message);
            }
        }

        /// <summary>
        /// The signed-in players whose name holds the pattern, exact matches first.
        /// </summary>
        void SearchPlayers(string pattern, int limit)
        {
            var response = new Lorsalio.ChatServer.SearchPlayersResponse { searchPattern = pattern };
            response.results.AddRange(Servers.Players.Where(a => a.Username.IndexOf(pattern, StringComparison.OrdinalIgnoreCase) >= 0)
                .OrderBy(a => a.Username == pattern ? 0 : 1).Take(limit > 0 ? limit : int.MaxValue).Select(ChatPlayer));
            Send(response);
        }
    }
}
