/*
 * Holds arena campaigns and contests received from the server and drives the flow from choosing a
 * campaign, through a contest and squad, to entering a battle and replaying its log. Request
 * methods clear the tables, set Status to Requesting and send. Result handlers refill the tables,
 * return Status to Idle once neither campaigns nor contests are outstanding, and raise update
 * events with lists sorted by SortOrder. CampaignId, ContestId and SquadId are set by the screen
 * and selection methods and read by EnterArenaCampaignContest, so they must be chosen first.
 */
using System;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.Utils;
using Lorsalio.Websocket;
using UnityEngine;

namespace MileRa
{
    public class ArenaState : ServerStateBase<ArenaState>
    {
        /// <summary>
        /// Each event starts with an empty delegate, so it can be raised without a null check.
        /// </summary>
        public static event Action<List<ArenaCampaign>> ArenaCampaignsUpdated = delegate { };
        public static event Action<List<ArenaContest>> ArenaContestsUpdated = delegate { };
        public static event Action<ArenaContest, bool> ArenaContestSelected = delegate { };

        [HideInInspector]
        private DictionaryWithDefault<string, ArenaCampaign> Campaigns = new DictionaryWithDefault<string, ArenaCampaign>();
        [HideInInspector]
        private DictionaryWithDefault<string, ArenaContest> Contests = new DictionaryWithDefault<string, ArenaContest>();

        public string CampaignId { get; private set; }
        public string ContestId { get; private set; }
        public string SquadId { get; private set; }

        /// <summary>
        /// Outstanding campaign and contest responses; Status goes back to Idle only when both are
        /// false.
        /// </summary>
        bool requestingCampaigns;
        bool requestingContests;
        /// <summary>
        /// requestingBattleLogs is set on entering a contest and cleared when its battle display
        /// opens, so a later result doesn't reopen it; displayingBattle stays true until
        /// OnEndBattle.
        /// </summary>
        bool requestingBattleLogs;
        bool displayingBattle;

        public List<ArenaCampaign> GetCampaigns()
        {
            List<ArenaCampaign> campaigns = Campaigns.GetValues();
            // Sorts ascending by subtracting orders; for example, orders 3, 1, 2 come back as 1,
            // 2, 3.
            campaigns.Sort((a, b) => a.SortOrder - b.SortOrder);
            return campaigns;
        }

        public List<ArenaContest> GetContests()
        {
            List<ArenaContest> contests = Contests.GetValues();
            contests.Sort((a, b) => a.SortOrder - b.SortOrder);
            return contests;
        }

        protected override void Awake()
        {
            base.Awake();
            GameServer4X._onArenaContestsResult += OnArenaContestsReceived;
            GameServer4X._onArenaCampaignsResult += OnArenaCampaignsReceived;
            GameServer4X._onArenaBattleFinished += OnBattleLog;
        }

        protected override void ResetState()
        {
            Campaigns.Clear();
            Contests.Clear();
        }

        // Campaigns are on every screen, so no point in implementing the delta table
        public void RequestArenaCampaigns(AckHandler callback = null)
        {
            // Contests are cleared as well as campaigns.
            Campaigns.Clear();
            Contests.Clear();

            requestingCampaigns = true;
            Status = GameServer4X.Status.Requesting;
            RequestArenaCampaigns request = new RequestArenaCampaigns();
            GameServer4X.Send(request, callback, true);
        }

        public void RequestArenaContests(AckHandler callback = null)
        {
            requestingContests = true;
            Status = GameServer4X.Status.Requesting;
            Contests.Clear();
            // CampaignId must already be set. With no matching campaign nothing is sent and the
            // callback isn't called, while the flag and Status stay set.
            ArenaCampaign campaign = Campaigns.GetValues().Find(item => item.ID == CampaignId);
            if (campaign != null)
            {
                RequestArenaContests request = new RequestArenaContests();
                request.arenaContestIds.AddRange(campaign.StageIds);
                GameServer4X.Send(request, callback, true);
            }
        }

        public void OnArenaCampaignsReceived(ArenaCampaignsResult records)
        {
            // Record
            foreach (ArenaCampaignDefinition campaignDefinition in records.arenaCampaigns)
            {
                // Entries are keyed by id, so a repeated id replaces the earlier campaign.
                Campaigns[campaignDefinition.id] = new ArenaCampaign(campaignDefinition);
            }

            // Page specific data sourcing - displaying a page when done so there's no data
            // lag on display
            requestingCampaigns = false;
            if (!requestingCampaigns && !requestingContests)
            {
                Status = GameServer4X.Status.Idle;
            }

            ArenaCampaignsUpdated(GetCampaigns());
        }

        public void OnArenaContestsReceived(ArenaContestsResult records)
        {
            ArenaContest previous = null;
            foreach (ArenaContestDefinition contestDefinition in records.arenaContests)
            {
                // The second argument is true for the first contest in the received order and
                // otherwise copies whether the previous contest was won; for example, if the
                // second wasn't won, the third receives false.
                ArenaContest contest = new ArenaContest(contestDefinition, previous == null || previous.HasWon);
                Contests[contestDefinition.id] = contest;
                previous = contest;
            }

            // Page specific data sourcing - displaying a page when done so there's no data
            // lag on display
            requestingContests = false;
            if (!requestingCampaigns && !requestingContests)
            {
                Status = GameServer4X.Status.Idle;
            }

            ArenaContestsUpdated(GetContests());
        }

        public void ShowCampaignContestsScreen(string campaignId)
        {
            // Set before RequestArenaContests, which looks the campaign up by this id.
            CampaignId = campaignId;

            RequestArenaContests();
            ArenaCampaignContestsPageParameters pageParameters = new ArenaCampaignContestsPageParameters(campaignId);
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_arena_contests, pageParameters));
        }

        public void SelectCampaignContest(string id, bool selected)
        {
            // Selecting always updates ContestId and raises the event; deselecting raises it only
            // for the current contest and leaves ContestId as it is.
            if (selected || ContestId == id)
            {
                ContestId = id;
                ArenaContestSelected(Contests[ContestId], selected);
            }
        }

        public void SetCampaignContestUnit(Squad squadToCopy)
        {
            // Uses the SquadId stored by ShowCampaignContestUnitScreen.
            Squad squad = SquadState.Instance.Squads[SquadId];
            if (squad != null)
            {
                squad.PopulateCards(squadToCopy.SquadCards);
            }
        }

        public void ShowCampaignContestUnitScreen()
        {
            if (SquadState.Instance.Squads.Count > 0)
            {
                // Only the first squad flagged as the special arena squad is used; with none,
                // nothing happens.
                Squad squad = SquadState.Instance.Squads.GetValues().Find(s => s.IsSpecialArenaSquad == true);
                if (squad != null)
                {
                    SquadId = squad.SquadId;

                    SquadConstructionPageParameters squadConstructionPageParameters = new SquadConstructionPageParameters(CardTypes.Monster, squad.SquadId, null, SynthesisStage.None, SynthesisType.None, false);
                    MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_card_inventory_page, squadConstructionPageParameters));
                }
            }
        }

        public void EnterArenaCampaignContest()
        {
            EnterArenaCampaign enterCampaign = new EnterArenaCampaign();
            enterCampaign.squadId = SquadId;
            enterCampaign.arenaCampaignId = CampaignId;
            enterCampaign.arenaContestId = ContestId;
            enterCampaign.runNow = true;

            // The flag is set before sending so that the matching battle result opens the display.
            requestingBattleLogs = true;
            GameServer4X.Send(enterCampaign, null, true);
        }

        public void OnBattleLog(ArenaBattleFinished battle)
        {
            ArenaContest contest = Contests[battle.arenaContestId];
            // A null lookup for the contest ends handling.
            if (contest == null)
            {
                return;
            }
            OnBattleLogDisplay(contest.BattleLogIds);
        }

        void OnBattleLogDisplay(List<string> battleLogIds)
        {
            // Opens only while an entry is pending and the selected contest's log list is the same
            // list object passed in; == on lists compares references, not contents.
            if (requestingBattleLogs && Contests.ContainsKey(ContestId) && Contests[ContestId].BattleLogIds == battleLogIds)
            {
                requestingBattleLogs = false;
                displayingBattle = true;

                BattleLogDisplayDialogParameters parameters = new BattleLogDisplayDialogParameters(battleLogIds);
                MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_battle_anamatic, parameters));
            }
        }

        public bool IsPlayingBattle(List<string> battleLogIds)
        {
            if (displayingBattle && Contests.ContainsKey(ContestId))
            {
                return Contests[ContestId].BattleLogIds == battleLogIds;
            }

            return false;
        }

        public void OnEndBattle(List<string> battleLogIds)
        {
            if (IsPlayingBattle(battleLogIds))
            {
                displayingBattle = false;
                // Going back through the contest screen requests the contests again.
                ArenaState.Instance.ShowCampaignContestsScreen(ArenaState.Instance.CampaignId);
            }
        }

        public void CollectCampaignContestReward(string id)
        {
            // Selecting first raises the selection event. requestingContests is then set, so the
            // next contest result decides when Status returns to Idle.
            SelectCampaignContest(id, true);

            ClaimArenaContestLoot claimReward = new ClaimArenaContestLoot();
            claimReward.playerId = PlayerState.me.PlayerId;
            claimReward.arenaContestId = id;

            requestingContests = true;
            GameServer4X.Send(claimReward, null, true);
        }

        public void ShowBattleLog(string contestId)
        {
            BattleHistoryDialogParameters pageParameters = new BattleHistoryDialogParameters(contestId);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_battle_history, pageParameters));
        }
    }
}
