/*
 * Shows the contests of one arena campaign, picks a selected contest and exposes whether it can be
 * fought. OnShow stores the campaign and optional contest ids, then loads the campaign before the
 * contests, because contest validation compares against the loaded campaign's stage ids. While the
 * page is enabled, ArenaState update events rerun the same loaders. Contest selections reported by
 * ArenaState update the selection and the radio list, and UpdateReadyState combines the state into
 * IsValidForBattle.
 */
using System;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa {
public class ArenaCampaignContestsPage : GuiPageContent
{
    /// <summary>
    /// Its content holds the ArenaContestListView and RadioHandler that Awake looks up, and
    /// OnListRefresh divides by its child count.
    /// </summary>
    [SerializeField] private UnityEngine.UI.ScrollRect scrollRect;

    private ArenaContestListView listView;
    private RadioHandler radioHandler;

    private string CampaignId;
    private string ContestId;
    /// <summary>
    /// Index into Contests of the selected contest, or -1 when none is selected.
    /// </summary>
    private int SelectedIndex = -1;

    public readonly Bindable<ArenaCampaign> Campaign = new Bindable<ArenaCampaign>();
    public readonly Bindable<List<ArenaContest>> Contests = new Bindable<List<ArenaContest>>();
    public readonly Bindable<ArenaContest> SelectedContest = new Bindable<ArenaContest>();
    public readonly Bindable<bool> IsReady = new Bindable<bool>(false);
    public readonly Bindable<bool> IsValidForBattle = new Bindable<bool>(false);

    /// <summary>
    /// Without a scroll rect or list view, both lookups stay null and the radio and list refresh
    /// steps are skipped.
    /// </summary>
    private void Awake()
    {
        if (scrollRect != null)
        {
            listView = scrollRect.content.GetComponent<ArenaContestListView>();
            if (listView != null)
            {
                radioHandler = listView.GetComponent<RadioHandler>();
            }
        }
    }

    public override void OnShow(GuiPageParameters parameters)
    {
        // Parameters of another type are ignored and the page keeps its previous state.
        ArenaCampaignContestsPageParameters args = parameters as ArenaCampaignContestsPageParameters;
        if (args != null)
        {
            CampaignId = args.CampaignId;
            ContestId = args.ContestId;

            IsReady.Value = false;

            if (listView != null)
            {
                listView.RefreshHandlers += OnListRefresh;
            }
            LoadCampaignState(ArenaState.Instance.GetCampaigns());
            LoadContestsState(ArenaState.Instance.GetContests());
            // Removing before adding keeps a single subscription across repeated shows; OnDestroy
            // removes it.
            ArenaState.ArenaContestSelected -= OnContestSelected;
            ArenaState.ArenaContestSelected += OnContestSelected;
        }
    }

    private void OnDestroy()
    {
        ArenaState.ArenaContestSelected -= OnContestSelected;
    }

    private void OnEnable()
    {
        ArenaState.ArenaCampaignsUpdated += LoadCampaignState;
        ArenaState.ArenaContestsUpdated += LoadContestsState;
    }

    private void OnDisable()
    {
        ArenaState.ArenaCampaignsUpdated -= LoadCampaignState;
        ArenaState.ArenaContestsUpdated -= LoadContestsState;
    }

    private void LoadCampaignState(List<ArenaCampaign> Campaigns)
    {
        // Null when no campaign has the stored id, which makes LoadContestsState do nothing.
        Campaign.Value = Campaigns.Find(item => item.ID == CampaignId);
    }

    private void LoadContestsState(List<ArenaContest> Contests)
    {
        // Contests are used only when they match the campaign's stage ids one for one and in
        // order; a count or id mismatch leaves the previous state.
        if (Campaign.Value != null && Campaign.Value.StageIds.Count == Contests.Count)
        {
            // verify that the contests
            bool isValid = true;
            for (int i = 0; i < Campaign.Value.StageIds.Count; ++i)
            {
                if (Campaign.Value.StageIds[i] != Contests[i].ID)
                {
                    isValid = false;
                    break;
                }
            }

            if (isValid)
            {
                // find the first entry that the player hasn't done, or the final if they have won all
                if (ContestId == null)
                {
                    // Example: with four contests and the first two won, index 2 is selected; with
                    // all four won, the loop never breaks and index 3 remains.
                    SelectedIndex = Contests.Count - 1;
                    for (int i  = 0; i < Contests.Count; ++i)
                    {
                        if (!Contests[i].HasWon)
                        {
                            SelectedIndex = i;
                            break;
                        }
                    }
                }
                else
                {
                    // -1 when the requested contest is not in the list, so nothing is selected and
                    // IsReady is left unchanged.
                    SelectedIndex = Contests.FindIndex(contest => contest.ID == ContestId);
                }

                if (SelectedIndex >= 0)
                {
                    // A copy, so later changes to the list ArenaState passed in do not alter the
                    // bound list.
                    this.Contests.Value = new List<ArenaContest>(Contests);
                    SelectedContest.Value = Contests[SelectedIndex];
                    IsReady.Value = true;

                    if (radioHandler != null)
                    {
                        radioHandler.RefreshFromChildren();
                        radioHandler.SetOn(SelectedIndex);
                    }
                }

                UpdateReadyState();
            }
        }
    }

    private void UpdateReadyState()
    {
         // IsReady is checked first, and it only becomes true after Contests.Value is set, so
         // Contests.Value is not read before a load.
         IsValidForBattle.Value = IsReady.Value && Campaign.Value != null &&
            Campaign.Value.StageIds.Count == Contests.Value.Count &&
            SelectedIndex >= 0 && SelectedIndex < Contests.Value.Count;
    }

    private void OnListRefresh()
    {
        // Example: index 2 among 8 children gives 0.25, so the normalized position is 0.75, where
        // 1 is the top.
        float selectedHeight = (float)SelectedIndex / (float)scrollRect.content.transform.childCount;
        scrollRect.verticalNormalizedPosition = 1.0f - selectedHeight;

        if (radioHandler != null)
        {
            radioHandler.RefreshFromChildren();
            radioHandler.SetOn(SelectedIndex);
        }
    }

    /// <summary>
    /// Null contests are ignored. Storing ContestId makes later reloads select this contest again.
    /// A deselection turns the radio entry off and sets SelectedIndex to -1, which makes
    /// IsValidForBattle false, but only when a radio handler exists.
    /// </summary>
    private void OnContestSelected(ArenaContest contest, bool selected)
    {
        if (contest != null)
        {
            // store off our contest selection
            ContestId = contest.ID;
            SelectedContest.Value = contest;
            SelectedIndex = Contests.Value.FindIndex(c => c.ID == ContestId);

            if (radioHandler != null)
            {
                if (selected)
                {
                    radioHandler.SetOn(SelectedIndex);
                }
                else
                {
                    radioHandler.SetOff(SelectedIndex);
                    SelectedIndex = -1;
                }
            }

            UpdateReadyState();
        }
    }

    public void ShowUnitScreen()
    {
        ArenaState.Instance.ShowCampaignContestUnitScreen();
    }

    public void EnterContest()
    {
        // IsReady is cleared before entering; IsValidForBattle is not recomputed here.
        IsReady.Value = false;
        ArenaState.Instance.EnterArenaCampaignContest();
    }
}
}
