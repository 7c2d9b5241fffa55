// Stands in for the game server's answers about quests, gifts, daily rewards, events and interstitials, the arena, monuments and the tutorial.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Lorsalio.Server;
using Lorsalio.Websocket;

namespace MileRa.StandIn
{
    /// <summary>
    /// An alliance's monument and the donations made to it.
    /// </summary>
    public class AllianceMonument
    {
        public AllianceMonumentUpdate Update;
        public MonumentDonationRecordsResult Records;
    }

    public partial class GameSession
    {
        const int Residence = -1206208205, CrystalTickets = -879798316; // Entities, Resources

        /// <summary>
        /// What the server keeps for each account beside its login state and sends only in answer
        /// to a request: its copies of the data file's "progression" messages.
        /// </summary>
        static readonly Dictionary<Account, List<IProtocolBufferData>> kept = new Dictionary<Account, List<IProtocolBufferData>>();

        /// <summary>
        /// The alliances' monuments on these servers, by alliance id, as the alliance stand-in keeps
        /// the alliances: a new alliance's is made with it and has no donations yet; one of the data
        /// file's alliances starts as the data file's monument and donations, made by its first
        /// member (its leader), whoever asks.
        /// </summary>
        static readonly ConditionalWeakTable<StandInServers, Dictionary<string, AllianceMonument>> monuments = new ConditionalWeakTable<StandInServers, Dictionary<string, AllianceMonument>>();

        /// <summary>
        /// Answers the request when it is one of this group's; false leaves it to the others.
        /// </summary>
        bool Progression(int messageId, object data)
        {
            if (Tutorial(data))
            {
                return true;
            }
            if (data is RequestClaimQuest)
            {
                ClaimQuest(((RequestClaimQuest)data).quest.questId);
            }
            else if (data is ClaimGift)
            {
                ClaimGift(((ClaimGift)data).giftId);
            }
            else if (data is RemoveExpiredGifts)
            {
                long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                RemoveGifts(State<UpdateGiftState>().giftsAdded.FindAll(g => g.expiryTime != 0 && g.expiryTime <= now));
            }
            else if (data is ClaimDailyReward)
            {
                ClaimDailyReward(((ClaimDailyReward)data).rewardType);
            }
            else if (data is RequestEventDetails)
            {
                string eventId = ((RequestEventDetails)data).eventId;
                Send(Refuse(Kept<EventDetails>().FirstOrDefault(d => d.eventId == eventId), "No such event"));
            }
            else if (data is RecordInterstitialView)
            {
                RecordInterstitialView((RecordInterstitialView)data);
            }
            else if (data is RequestArenaContests)
            {
                Send(Contests(((RequestArenaContests)data).arenaContestIds));
            }
            else if (data is EnterArenaCampaign)
            {
                EnterArenaCampaign((EnterArenaCampaign)data);
            }
            else if (data is ClaimArenaContestLoot)
            {
                ClaimArenaContestLoot(((ClaimArenaContestLoot)data).arenaContestId);
            }
            else if (data is DonateToMonument)
            {
                DonateToMonument(((DonateToMonument)data).resources);
            }
            else if (data is InitiateUpgradeMonument)
            {
                UpgradeMonument();
            }
            else if (data is CollectCrystals)
            {
                CollectCrystals((CollectCrystals)data);
            }
            else if (data is RequestMonumentDonationRecords)
            {
                Send(Monument().Records);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The account's kept messages of type T.
        /// </summary>
        IEnumerable<T> Kept<T>()
        {
            List<IProtocolBufferData> messages;
            if (!kept.TryGetValue(account, out messages))
            {
                messages = kept[account] = Servers.Data.Messages("progression", account.PlayerId, account.Username);
            }
            return messages.OfType<T>();
        }

        /// <summary>
        /// The thing the request names, or a refusal when there is none.
        /// </summary>
        static T Refuse<T>(T found, string why) where T : class
        {
            if (found == null)
            {
                throw new AckStatusException((int)StatusCode.InvalidRequest, why);
            }
            return found;
        }

        /// <summary>
        /// A completed quest's rewards (scaled by the reward tier of the quest's castle level where
        /// its definition says so) are added and the quest is marked claimed.
        /// </summary>
        void ClaimQuest(int questId)
        {
            Quest quest = Refuse(State<UpdateQuestState>().quests.Concat(State<UpdateDailyQuests>().quests).FirstOrDefault(q => q.questId == questId && q.completed && !q.claimed), "No completed quest to claim");
            UpdateGameDefinitions definitions = State<UpdateGameDefinitions>();
            QuestRewardTierDefinition tier = definitions.questRewardTiers.Find(t => t.castleLevel == quest.castleLevel);
            var rewards = definitions.quests.Find(d => d.questId == questId).rewards.Select(r => new ResourceAmount
            {
                type = r.type,
                amount = r.scaleWithCastleLevel && tier != null ? (long)(r.amount * tier.multiplier) : r.amount
            });
            quest.claimed = true;
            ChangeResources(rewards, 1);
            Send(new UpdateQuestState { quests = { quest } });
        }

        void ClaimGift(string giftId)
        {
            Gift gift = Refuse(State<UpdateGiftState>().giftsAdded.Find(g => g.id == giftId), "No such gift");
            ChangeResources(gift.contents, 1);
            RemoveGifts(new List<Gift> { gift });
        }

        void RemoveGifts(List<Gift> gifts)
        {
            var update = new UpdateGiftState();
            foreach (Gift gift in gifts)
            {
                State<UpdateGiftState>().giftsAdded.Remove(gift);
                update.giftsRemoved.Add(gift.id);
            }
            Send(update);
        }

        void ClaimDailyReward(int rewardType)
        {
            DailyReward reward = Refuse(State<UpdateDailyRewards>().rewards.Find(r => r.rewardType == rewardType && r.canBeCollected), "No reward to collect");
            reward.canBeCollected = false;
            Send(new UpdateDailyRewards { rewards = { reward } });
        }

        /// <summary>
        /// A dismissed interstitial leaves the account's state: it is not shown again.
        /// </summary>
        void RecordInterstitialView(RecordInterstitialView view)
        {
            Interstitial interstitial = Refuse(State<UpdateInterstitialState>().added.Find(i => i.id == view.id), "No such interstitial");
            if (view.dismissed)
            {
                State<UpdateInterstitialState>().added.Remove(interstitial);
                Send(new UpdateInterstitialState { removed = { interstitial.id } });
            }
        }

        /// <summary>
        /// The monument of the player's alliance; refused when the player is in none.
        /// </summary>
        AllianceMonument Monument()
        {
            AllianceDefinition alliance = Refuse(AllianceOf(Account.PlayerId), "Not in an alliance");
            Dictionary<string, AllianceMonument> held = monuments.GetValue(Servers, s => new Dictionary<string, AllianceMonument>());
            AllianceMonument monument;
            if (!held.TryGetValue(alliance.allianceId, out monument))
            {
                Player founder = alliance.members[0].player;
                monument = held[alliance.allianceId] = new AllianceMonument
                {
                    Update = Servers.Data.LoginMessages(founder.playerId, founder.name).OfType<AllianceMonumentUpdate>().First(),
                    Records = Servers.Data.Messages("progression", founder.playerId, founder.name).OfType<MonumentDonationRecordsResult>().First()
                };
            }
            return monument;
        }

        /// <summary>
        /// The monument of the alliance the player has just created: the data file's, with no
        /// donations made to it yet.
        /// </summary>
        AllianceMonument NewMonument()
        {
            AllianceMonument monument = Monument();
            monument.Update.resourceTotals.Clear();
            monument.Records.records.Clear();
            return monument;
        }

        /// <summary>
        /// The changed monument goes to each signed-in member of the player's alliance, and is the
        /// monument its next login shows.
        /// </summary>
        void MonumentChanged(AllianceMonument monument)
        {
            AllianceDefinition alliance = AllianceOf(Account.PlayerId);
            foreach (Account member in Servers.Players.Where(a => alliance.members.Exists(m => m.player.playerId == a.PlayerId)))
            {
                member.State[member.State.IndexOf(StateOf<AllianceMonumentUpdate>(member))] = monument.Update;
                SendTo(member, monument.Update);
            }
        }

        /// <summary>
        /// The donation is spent, added to the monument's totals and recorded.
        /// </summary>
        void DonateToMonument(List<ResourceAmount> resources)
        {
            AllianceMonument held = Monument();
            AllianceMonumentUpdate monument = held.Update;
            Spend(resources);
            foreach (ResourceAmount amount in resources)
            {
                ResourceAmount total = monument.resourceTotals.Find(r => r.type == amount.type);
                if (total == null)
                {
                    monument.resourceTotals.Add(total = new ResourceAmount { type = amount.type });
                }
                total.amount += amount.amount;
            }
            var record = new DonationRecord
            {
                recordId = Guid.NewGuid().ToString("N"),
                monumentId = monument.monumentId,
                playerId = Account.PlayerId,
                playerName = Me().name,
                time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                resourceTotal = resources.Sum(r => r.amount)
            };
            record.resources.AddRange(resources);
            held.Records.records.Insert(0, record);
            MonumentChanged(held);
        }

        /// <summary>
        /// The next tier's cost is paid from the donated totals and the monument rises to it.
        /// </summary>
        void UpgradeMonument()
        {
            AllianceMonument held = Monument();
            AllianceMonumentUpdate monument = held.Update;
            MonumentTierDefinition next = Refuse(State<UpdateGameDefinitions>().monumentTiers.Find(t => t.level == monument.level + 1), "No higher tier");
            Refuse(next.cost.All(c => c.amount <= 0 || monument.resourceTotals.Exists(r => r.type == c.type && r.amount >= c.amount)) ? next : null, "Not enough donated");
            foreach (ResourceAmount cost in next.cost)
            {
                ResourceAmount total = monument.resourceTotals.Find(r => r.type == cost.type);
                if (total != null)
                {
                    total.amount -= cost.amount;
                }
            }
            monument.level = next.level;
            MonumentChanged(held);
        }

        /// <summary>
        /// The crystals the client counted at the residence are the player's, and the residence is
        /// cleared now.
        /// </summary>
        void CollectCrystals(CollectCrystals request)
        {
            Entity residence = Refuse(State<UpdateEntityState>().entities.Find(e => e.id == request.residenceId && e.type == Residence), "No such residence");
            residence.lastClearTime = Now();
            ChangeResources(new[] { new ResourceAmount { type = CrystalTickets, amount = request.estimatedCrystals } }, 1);
            Send(new UpdateEntityState { entities = { residence } });
        }

        /// <summary>
        /// The account's contests of the ids, in the order asked.
        /// </summary>
        ArenaContestsResult Contests(IEnumerable<string> contestIds)
        {
            var result = new ArenaContestsResult();
            foreach (string id in contestIds)
            {
                ArenaContestDefinition contest = Kept<ArenaContestsResult>().SelectMany(r => r.arenaContests).FirstOrDefault(c => c.id == id);
                if (contest != null)
                {
                    result.arenaContests.Add(contest);
                }
            }
            return result;
        }

        /// <summary>
        /// A contest of the campaign, entered with one of the account's squads, is fought as the
        /// data file's battle of that contest records it, the squad its attacker; its log joins the
        /// player's battles. The campaign's contests, now holding the fight's logs, go out before
        /// the outcome, whose contest the client plays from them.
        /// </summary>
        void EnterArenaCampaign(EnterArenaCampaign request)
        {
            ArenaCampaignDefinition campaign = Refuse(State<ArenaCampaignsResult>().arenaCampaigns.Find(c => c.id == request.arenaCampaignId && c.stageIds.Contains(request.arenaContestId)), "No such contest");
            Squad squad = Refuse(State<UpdateSquadStates>().squads.Find(s => s.squadId == request.squadId), "No such squad");
            ArenaContestDefinition contest = Contests(new[] { request.arenaContestId }).arenaContests[0];
            ArenaBattleFinished battle = Kept<ArenaBattleFinished>().First(b => b.arenaContestId == contest.id);
            foreach (BattleLog log in Kept<BattleLog>().Where(l => battle.battleLogIds.Contains(l.id)))
            {
                log.attacker = BattleSquad(squad);
                log.report.timeStamp = Now();
                log.report.battleLogReport.attackerSquadId = squad.squadId;
                World.Battles.Remove(log);
                World.Battles.Insert(0, log);
            }
            battle.playerId = account.PlayerId;
            contest.haveAttempted = true;
            contest.haveWon |= battle.playerWon;
            contest.battleLogIds.Clear();
            contest.battleLogIds.AddRange(battle.battleLogIds);
            Send(Contests(campaign.stageIds));
            Send(battle);
        }

        /// <summary>
        /// A won contest's loot is added once; the campaign's contests are sent again.
        /// </summary>
        void ClaimArenaContestLoot(string contestId)
        {
            ArenaContestDefinition contest = Refuse(Contests(new[] { contestId }).arenaContests.Find(c => c.haveWon && !c.haveClaimedLoot), "No loot to claim");
            contest.haveClaimedLoot = true;
            ChangeResources(contest.loot.Select(l => new ResourceAmount { type = l.resourceType, amount = l.minAmount }), 1);
            Send(Contests(State<ArenaCampaignsResult>().arenaCampaigns.Find(c => c.stageIds.Contains(contestId)).stageIds));
        }

        // Tutorial (FTUE): where each account is in the data file's tutorials.

        const int NoTutorialPhase = -1225125244; // FTUEPhaseTypes.None

        /// <summary>
        /// A new guest account starts at the first phase of the data file's first tutorial; called
        /// when its login state is made.
        /// </summary>
        void StartTutorial()
        {
            FTUETutorialDefinition tutorial = State<UpdateGameDefinitions>().ftueTutorials.FirstOrDefault();
            if (account.AccountType == AccountType.Guest && tutorial != null && tutorial.phases.Count > 0)
            {
                SetTutorialPhase(tutorial.phases[0].type);
            }
        }

        /// <summary>
        /// Answers a move to a tutorial phase (RequestFTUETransitionTo) with the player's data holding
        /// that phase, before the ack the client then reads it from. Moving to a tutorial's last
        /// phase completes that tutorial: it is not started again at the next login.
        /// </summary>
        bool Tutorial(object data)
        {
            var transition = data as RequestFTUETransitionTo;
            if (transition == null)
            {
                return false;
            }
            FTUETutorialDefinition tutorial = Refuse(State<UpdateGameDefinitions>().ftueTutorials.Find(t => t.phases.Exists(p => p.type == transition.ftuePhaseType)), "No such tutorial phase");
            Player me = SetTutorialPhase(transition.ftuePhaseType);
            if (tutorial.phases.Last().type == transition.ftuePhaseType)
            {
                me.ftueTypesCompleted.Add(tutorial.type);
                State<InitialDataRequestResponse>().ftuePhaseType = NoTutorialPhase;
            }
            Send(new UpdatePlayerData { players = { me } });
            return true;
        }

        /// <summary>
        /// The phase the account is in: the player's own and the one its login starts.
        /// </summary>
        Player SetTutorialPhase(int phase)
        {
            Player me = Me();
            me.ftuePhaseType = phase;
            State<InitialDataRequestResponse>().ftuePhaseType = phase;
            return me;
        }
    }
}
