/*
 * Shows queued interstitial dialogs while the city map or main map menu is open. GuiPage push and
 * pop events track which of those two menus is on the stack, and InterstitialState replaces the
 * queue whenever it reports an update. Pushing either menu starts a pass that shows the first
 * entry whose definition fits the open menu after a short delay, or waits and tries again, through
 * three coroutines that each pass stops before starting new ones. Once the dialog page has loaded,
 * show and hide listeners time its display and, on hide, record the view, drop the entry and
 * schedule the next pass.
 */
using Lorsalio.UI;
using UnityEngine;
using MileRa;
using System.Collections;
using System.Collections.Generic;
using Lorsalio.Server;
using Lorsalio.Localisation;
using System;
using Lorsalio;
using Lorsalio.Utils;
using Interstitial = MileRa.Interstitial;
using InterstitialDefinition = MileRa.InterstitialDefinition;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;
using EventParticipation = Lorsalio.Server.EventParticipation;

public class InterstitialManager : MonoSingleton<InterstitialManager>
{
    /// <summary>
    /// Set when the city map page is pushed and cleared when it is popped; it can be true together
    /// with inMapMenu.
    /// </summary>
    private bool inCityMenu;

    private bool inMapMenu;

    [SerializeField]
    [Tooltip("Enable Interstitial Logging")]
    private bool loggingEnabled;

    /// <summary>
    /// The three serialized times are read only in OnEnable, where the reusable WaitForSeconds
    /// objects are built, so later changes take effect only after the component is re-enabled.
    /// </summary>
    [Tooltip("Time to wait in seconds before displaying an interstitial")]
    [SerializeField]
    private float displayDelayTime = 0.5f;

    private WaitForSeconds displayDelayWait;

    [SerializeField]
    [Tooltip("How long to wait before checking for a new interstitial")]
    private float checkFrequencyTime = 30;

    private WaitForSeconds checkFrequencyWait;

    [Tooltip("Time to wait before trying to display an interstitial if the previous attempt was denied")]
    [SerializeField]
    private float displayRetryTime = 5f;

    private WaitForSeconds displayRetryWait;

    /// <summary>
    /// Handles are kept so StopCoroutines can cancel a pending wait; a handle stays set after its
    /// coroutine has finished.
    /// </summary>
    private Coroutine displayDelayCoroutine;

    private Coroutine checkFrequencyCoroutine;

    private Coroutine displayRetryCoroutine;

    /// <summary>
    /// Order matters: a pass shows the first entry that qualifies. The list is replaced as a whole
    /// by InterstitialState's sorted list, and viewed entries are removed from it.
    /// </summary>
    private List<Interstitial> interstitialQueue = new List<Interstitial>();

    /// <summary>
    /// Set only when the delayed display fires, and cleared once the view is recorded.
    /// </summary>
    private DefinedInterstitial currentInterstitial;

    private GuiPage currentDialog;

    /// <summary>
    /// Timing component added to the dialog's GameObject when it shows; its DisplayedTime is what
    /// the view records.
    /// </summary>
    private InterstitialDialogData currentInterstitialDialogData;

    /// <summary>
    /// Keeps the queue entry and its looked-up definition together, so the later steps do not
    /// repeat the lookup.
    /// </summary>
    private class DefinedInterstitial
    {
        public Interstitial interstitial;

        public InterstitialDefinition definition;

        public DefinedInterstitial(Interstitial interstitial, InterstitialDefinition definition)
        {
            this.interstitial = interstitial;
            this.definition = definition;
        }
    }

    /// <summary>
    /// Calls to this method are left out of builds that do not define BUILD_DEVELOPMENT.
    /// </summary>
    [System.Diagnostics.Conditional("BUILD_DEVELOPMENT")]
    private void InterstitialLog(string message)
    {
        if (loggingEnabled)
            return;
    }

    private void OnEnable()
    {
        displayDelayWait = new WaitForSeconds(displayDelayTime);
        checkFrequencyWait = new WaitForSeconds(checkFrequencyTime);
        displayRetryWait = new WaitForSeconds(displayRetryTime);
        // Subscriptions are undone in OnDisable, so a disabled manager ignores page changes and
        // state updates.
        InterstitialState._onUpdateInterstitialState += OnUpdateInterstitialState;
        GuiPage.OnPush += OnPush;
        GuiPage.OnPop += OnPop;
    }

    private void OnDisable()
    {
        GuiPage.OnPop -= OnPop;
        GuiPage.OnPush -= OnPush;
        InterstitialState._onUpdateInterstitialState -= OnUpdateInterstitialState;
    }

    /// <summary>
    /// Cancels any pending display, check or retry wait, so that only one waiting chain is left
    /// when a new pass starts.
    /// </summary>
    private void StopCoroutines()
    {
        if (!ReferenceEquals(displayDelayCoroutine, null))
            StopCoroutine(displayDelayCoroutine);
        if (!ReferenceEquals(checkFrequencyCoroutine, null))
            StopCoroutine(checkFrequencyCoroutine);
        if (!ReferenceEquals(displayRetryCoroutine, null))
            StopCoroutine(displayRetryCoroutine);
    }

    private bool CheckForInterstitialMenu()
    {
        return inCityMenu || inMapMenu;
    }

    /// <summary>
    /// Only pushes of the city map or main map page start a pass; any other page leaves the flags
    /// and the coroutines unchanged.
    /// </summary>
    public void OnPush(GuiPageIdentifier identifier)
    {
        var inInterstitialMenu = false;
        if (identifier == GuiPageIdentifier.s_menu_city_map)
        {
            inCityMenu = true;
            inInterstitialMenu = true;
        }
        else if (identifier == GuiPageIdentifier.s_menu_main_map)
        {
            inMapMenu = true;
            inInterstitialMenu = true;
        }

        if (inInterstitialMenu && CheckForInterstitialMenu())
        {
            // A push restarts from scratch: a pending 30-second check (at the default) is dropped,
            // and the queue is examined straight away.
            StopCoroutines();
            ProcessInterstitialQueue();
        }
    }

    /// <summary>
    /// Popping does not stop pending coroutines, so a later pass can still run with both flags
    /// false; then only definitions with ShowAnywhere qualify.
    /// </summary>
    public void OnPop(GuiPageIdentifier identifier)
    {
        if (identifier == GuiPageIdentifier.s_menu_city_map)
            inCityMenu = false;
        else if (identifier == GuiPageIdentifier.s_menu_main_map)
            inMapMenu = false;
    }

    /// <summary>
    /// Only swaps the list; no pass is started here, so new entries wait for the next push, retry
    /// or check.
    /// </summary>
    private void OnUpdateInterstitialState()
    {
        interstitialQueue = InterstitialState.Instance.SortedInterstitials;
    }

    /// <summary>
    /// With no dialog open, a pass shows the first qualifying entry after displayDelayTime, or
    /// schedules another pass after checkFrequencyTime. With a dialog open, it retries after
    /// displayRetryTime. At the defaults that is 0.5 s, 30 s and 5 s.
    /// </summary>
    private void ProcessInterstitialQueue()
    {
        // Each pass restarts the loops, so a pass that one of them began adds no parallel chain.
        StopCoroutines();
        // Any open dialog blocks display and falls to the retry wait below.
        if (DialogSystem.Instance.Empty)
        {
            bool displayedInterstitial = false;
            // Interstitial manager loaded before FTUE manager. This happens when loading a save where the player was in the middle of the FTUE.
            if (FTUEManager.Instance == null || FTUEManager.Instance.Phase.Value == FTUEPhaseTypes.None)
                RetryProcessing();

            // The first entry that qualifies wins because of the break; entries after it wait for
            // a later pass.
            foreach (var interstitial in interstitialQueue)
            {
                var interstitialType = interstitial.Type;
                var definition = GameDefinitions.InterstitialTypes[interstitialType];
                HLAssert.True(!ReferenceEquals(definition, null), "Expected a valid interstitial definition");

                // Maintenance, GameUpdate and Broadcast are exempt from the FTUE check. For
                // example, while FTUE is active a Broadcast can still be shown but a NewEvent
                // cannot.
                var isImportantInterstitial = interstitialType is InterstitialTypes.Maintenance or InterstitialTypes.GameUpdate or InterstitialTypes.Broadcast;
                var inFTUE = FTUEManager.Instance.IsFTUEActive() && !isImportantInterstitial;
                // Example: with only the main map open, a definition with ShowInCity alone fails,
                // ShowInMap passes, and ShowAnywhere passes in either menu or in neither.
                var inCorrectMenu = (inCityMenu && definition.ShowInCity)
                    || (inMapMenu && definition.ShowInMap)
                    || definition.ShowAnywhere;

                if (!ReferenceEquals(definition, null) && inCorrectMenu && !inFTUE)
                {
                    // This local shadows the field of the same name; the field is assigned only
                    // when the delayed display coroutine runs.
                    var currentInterstitial = new DefinedInterstitial(interstitial, definition);
                    DisplayInterstitial(currentInterstitial);
                    displayedInterstitial = true;
                    break;
                }
            }
            // When nothing qualified, the next pass comes after checkFrequencyTime.
            if (!displayedInterstitial)
                CheckForInterstitial();
        }
        else
            RetryProcessing();

        // Stores the handle so the next pass's StopCoroutines can cancel this retry.
        void RetryProcessing()
        {
            displayRetryCoroutine = StartCoroutine(RetryProcessingCoroutine());
        }
    }

    private IEnumerator RetryProcessingCoroutine()
    {
        yield return displayRetryWait;
        ProcessInterstitialQueue();
    }

    private void CheckForInterstitial()
    {
        checkFrequencyCoroutine = StartCoroutine(CheckForInterstitialCoroutine());
    }

    private IEnumerator CheckForInterstitialCoroutine()
    {
        yield return checkFrequencyWait;
        ProcessInterstitialQueue();
    }

    // Display specified interstitial associated with the specified event type.
    private void DisplayInterstitial(DefinedInterstitial interstitialToDisplay)
    {
        // After this starts, no check is scheduled; the next pass comes from the dialog's hide
        // handler or from another menu push.
        displayDelayCoroutine = StartCoroutine(DisplayInterstitialDialogCoroutine(interstitialToDisplay));
    }

    /// <summary>
    /// Waits displayDelayTime, then records the entry as current and queues its page after the
    /// current page; the definition's DialogCRC is cast straight to the page identifier.
    /// </summary>
    private IEnumerator DisplayInterstitialDialogCoroutine(DefinedInterstitial interstitialToDisplay)
    {
        yield return displayDelayWait;
        this.currentInterstitial = interstitialToDisplay;
        GuiPageIdentifier guiPageIdentifier = (GuiPageIdentifier)interstitialToDisplay.definition.DialogCRC;
        GuiPageParameters pageParameters = GetPageParameters(interstitialToDisplay);
        DialogSystem.Instance.EnqueuePageAfterCurrent(new GuiPageData(guiPageIdentifier, pageParameters), OnInterstitialDialogLoaded);
    }

    /// <summary>
    /// Builds the dialog parameters for each interstitial type; types not listed, and a VIPLevelUp
    /// without data, give null.
    /// </summary>
    private static GuiPageParameters GetPageParameters(DefinedInterstitial interstitialToDisplay)
    {
        GuiPageParameters pageParameters = null;
        switch (interstitialToDisplay.interstitial.Type)
        {
            case InterstitialTypes.NewEvent:
            {
                    // Uses the event already known to EventState when there is one, otherwise
                    // wraps the interstitial's own event data; the fallback EventItem is
                    // constructed either way, because arguments are evaluated before the call.
                    pageParameters = new EventDetailsDialogParameters()
                    {
                        StartingTab = EventDetailsDialog.EventDetailTab.Rewards,
                        Event = MonoSingleton<MileRa.EventState>.Instance.Events.TryGetWithDefault(interstitialToDisplay.interstitial.Data.newEventStartedData.eventData.eventId, new EventItem(interstitialToDisplay.interstitial.Data.newEventStartedData.eventData)),
                    };
                    break;
            }
            // EventEnd and EventMilestone share the progress dialog; Event is null when EventState
            // does not know the event id.
            case InterstitialTypes.EventEnd:
            case InterstitialTypes.EventMilestone:
            {
                    var eventMilestoneInterstitialData = new EventProgressDialogParameters();
                    var eventId = interstitialToDisplay.interstitial.Data.eventMilestoneData.milestoneData.participation.eventId;
                    var isReward = interstitialToDisplay.interstitial.Data.eventMilestoneData.milestoneData.progressReward;
                    var rank = interstitialToDisplay.interstitial.Data.eventMilestoneData.milestoneData.rank;
                    eventMilestoneInterstitialData.Event = MonoSingleton<MileRa.EventState>.Instance.Events.TryGetWithDefault(eventId, null); ;
                    // A progress reward hides the rank: progressReward true with rank 7 gives
                    // LeaderboardRank 0, false gives 7.
                    eventMilestoneInterstitialData.LeaderboardRank = isReward ? 0 : rank;
                    pageParameters = eventMilestoneInterstitialData;
                    break;
            }
            case InterstitialTypes.StorePromotion:
            {
                var testEvent = new Lorsalio.Server.Event();
                testEvent.bronzeProgress = 20;
                testEvent.silverProgress = 130;
                testEvent.goldProgress = 320;
                testEvent.eventId = "null";
                testEvent.eventState = (int)MileRa.EventStates.Running;
                testEvent.isPromoted = true;
                testEvent.timeRemaining = 72000000;
                testEvent.participation = new EventParticipation();
                testEvent.participation.eventId = "null";
                testEvent.participation.score = 20;
                testEvent.participation.scoreGroup = 20;
                var eventItem = new EventItem(testEvent);
                pageParameters = new EventProgressDialogParameters() { Event = eventItem, debug = true };
                break;
            }
            case InterstitialTypes.VIPLevelUp:
            {
                var levelUpData = interstitialToDisplay.interstitial.Data.vipLevelUpData;
                // Without level-up data, pageParameters stays null.
                if (!ReferenceEquals(levelUpData, null))
                {
                    var newLevel = levelUpData.newLevel;
                    var oldLevel = levelUpData.oldLevel;
                    pageParameters = new VipRewardsParameters()
                    {
                        NewLevel = newLevel,
                        OldLevel = oldLevel
                    };
                };
                break;
            }
            // All of these types share the small dialog and read debrisTowerSpawnData whatever
            // their type.
            case InterstitialTypes.AuctionHouseUnlocked:
            case InterstitialTypes.DebrisHeld:
            case InterstitialTypes.DebrisSpawn:
            case InterstitialTypes.AdvancedMilestone:
            case InterstitialTypes.MonumentState:
            case InterstitialTypes.MonumentRaided:
            case InterstitialTypes.DebrisCaptured:
            case InterstitialTypes.VIPDailyStreak:
            case InterstitialTypes.ArenaUnlocked:
            case InterstitialTypes.DebrisDespawned:
            case InterstitialTypes.NewbieMilestone:
            case InterstitialTypes.VIPDailyStreakNearMiss:
                {
                    var debrisTowerSpawnData = interstitialToDisplay.interstitial.Data.debrisTowerSpawnData;
                    // Without spawn data, the location falls back to the default Vector2 (0, 0).
                    var location = debrisTowerSpawnData != null ? new Vector2(debrisTowerSpawnData.location.x, debrisTowerSpawnData.location.y) : default;
                    pageParameters = new SmallInterstitialsDialogParameters(interstitialToDisplay.interstitial.Type, interstitialToDisplay.interstitial.Message, interstitialToDisplay.definition.Labels, interstitialToDisplay.definition.Images, location);
                    break;
                }
            // These types share the player dialog and pass subjugationData as it is, including
            // when it is null.
            case InterstitialTypes.AllianceSubjugated:
            case InterstitialTypes.HeroShamed:
            case InterstitialTypes.AllianceFreedom:
            case InterstitialTypes.HeroSlain:
            case InterstitialTypes.HeroCaptured:
            case InterstitialTypes.PlayerFreedom:
            case InterstitialTypes.AllianceMerged:
            case InterstitialTypes.PlayerSubjugated:
            case InterstitialTypes.LevelUp:
                {
                    var subjugationData = interstitialToDisplay.interstitial.Data.subjugationData;
                    pageParameters = new PlayerInterstitialsDialogParameters(interstitialToDisplay.interstitial.Type, interstitialToDisplay.interstitial.Message, interstitialToDisplay.definition.Labels, interstitialToDisplay.definition.Images, subjugationData);
                    break;
                }
            case InterstitialTypes.GameUpdate:
            case InterstitialTypes.Broadcast:
            case InterstitialTypes.Maintenance:
                {
                    // The definition's Name label becomes the dialog header and the interstitial's
                    // Message becomes the body.
                    pageParameters = new GeneralInfoDialogParameters(interstitialToDisplay.interstitial.Message, new OptionallyLocalisedString(
                        interstitialToDisplay.definition.Labels[LabelTypes.Name]), null, null);
                    break;
                }
            case InterstitialTypes.JoinedAlliance:
                {
                    var allianceData = interstitialToDisplay.interstitial.Data.allianceData;
                    pageParameters = new AllianceInterstitialsDialogParameters(interstitialToDisplay.interstitial.Type, interstitialToDisplay.interstitial.Message, interstitialToDisplay.definition.Labels, interstitialToDisplay.definition.Images, allianceData);
                    break;
                }
            default:
                break;
        }

        return pageParameters;
    }

    /// <summary>
    /// Records the view with the whole seconds the dialog was displayed (none when it was hidden
    /// before it showed, as when its pages are unloaded at a new login), drops the entry from the
    /// queue and schedules the next check.
    /// </summary>
    private void OnInterstitialViewed()
    {
        InterstitialState.Instance.RecordInterstitialView(currentInterstitial.interstitial.Id, currentInterstitialDialogData != null ? (int)currentInterstitialDialogData.DisplayedTime : 0, true);
        // Remove takes out the first entry equal to the viewed interstitial, so it is not offered
        // again by this list.
        interstitialQueue.Remove(currentInterstitial.interstitial);
        currentInterstitial = null;
        // The next pass waits checkFrequencyTime rather than starting at once, so interstitials
        // are spaced at least that far apart (30 s at the default).
        CheckForInterstitial();
    }

    /// <summary>
    /// Callback from EnqueuePageAfterCurrent; only one dialog is tracked, in currentDialog, until
    /// its hide handler clears it.
    /// </summary>
    private void OnInterstitialDialogLoaded(GuiPage guiPage)
    {
        currentDialog = guiPage;
        currentDialog.OnShow.AddListener(OnShowInterstitialDialog);
        currentDialog.OnHide.AddListener(OnHideInterstitialDialog);
    }

    /// <summary>
    /// Adds the timing component when the page actually shows; if the page is hidden without
    /// showing, the field stays null and the view records 0 seconds.
    /// </summary>
    private void OnShowInterstitialDialog()
    {
        GuiPageIdentifier pageId = (GuiPageIdentifier)currentInterstitial.definition.DialogCRC;
        currentInterstitialDialogData = currentDialog.transform.gameObject.AddComponent<InterstitialDialogData>();
    }

    private void OnHideInterstitialDialog()
    {
        GuiPageIdentifier pageId = (GuiPageIdentifier)currentInterstitial.definition.DialogCRC;
        // Must run before the timing component is destroyed and the field is nulled; in the other
        // order the displayed time would always be recorded as 0.
        OnInterstitialViewed();
        Destroy(currentInterstitialDialogData);
        currentInterstitialDialogData = null;
        // Unhooking stops later shows or hides of the same page object from recording the view
        // again.
        currentDialog.OnShow.RemoveListener(OnShowInterstitialDialog);
        currentDialog.OnHide.RemoveListener(OnHideInterstitialDialog);
        currentDialog = null;
    }
}
