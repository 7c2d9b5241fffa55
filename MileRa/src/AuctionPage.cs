/*
 * Drives an auction screen with several tabs: all auctions, the player's own listings, the
 * player's bids, and a sell tab built from the local card inventory. UpdateTab picks the parent
 * transform for the current tab, then either sends a search request through AuctionState or builds
 * the sell list locally. Server results come back through the GameServer4X auction event to
 * OnAuctionResult. Both paths reuse one pooled list of AuctionEntry objects, which they spawn,
 * reparent and trim to the result count. Sort, race, rarity and name-search choices are held in
 * fields and go into the request or into FilterAndSort, and each auction result schedules another
 * refresh near the earliest end time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using MileRa;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
///     Handles the display of all auctions, player auctions and player bids.
/// </summary>
public class AuctionPage : MonoSingleton<AuctionPage> {
    /// <summary>
    /// Sent as sortCategory in requests and mapped to a MonsterSortType in FilterAndSort;
    /// ResetFilters sets it to ReserveDescending.
    /// </summary>
    private AuctionSortTypes activeSortType;

    /// <summary>
    /// Null means no race filter; otherwise only monsters of this race pass and the value is sent
    /// as raceFilter.
    /// </summary>
    private MonsterTypes? monsterTypeFilter;

    private Rarities? rarityFilter;

    /// <summary>
    /// Parent for pooled entries, switched per tab by UpdateTab before any request, so entries from
    /// a result land under the tab that asked for it.
    /// </summary>
    private Transform activeViewRoot;

    [SerializeField]
    private AuctionEntry auctionEntryPrefab;

    [SerializeField]
    private Strings auctionSortTypeSubTitle = Strings.SORT_BY;

    [SerializeField]
    private Strings auctionSortTypeTitle = Strings.SORT_BY;

    [SerializeField]
    private Transform auctionTabRoot;

    [SerializeField]
    private Toggle auctionButton;

    /// <summary>
    /// Entry pool shared by every tab; slots are reused in order and extra slots are destroyed from
    /// the end.
    /// </summary>
    private List<AuctionEntry> auctions = new List<AuctionEntry>();

    [SerializeField]
    private Transform biddingTabRoot;

    /// <summary>
    /// Filled by Search with every monster skill whose lowercased localised name contains the
    /// search text.
    /// </summary>
    private List<BattleSkills> skillFilters = new List<BattleSkills>();

    /// <summary>
    /// Filled by Search with every monster definition whose lowercased localised name contains the
    /// search text.
    /// </summary>
    private List<Monsters> monsterFilters = new List<Monsters>();

    /// <summary>
    /// Read from the global settings on enable; it sets the page size used to slice the local
    /// inventory on the sell tab.
    /// </summary>
    private int monstersPerSellPage;

    [SerializeField]
    private Strings monsterOrSkillNameSearchSubTitles =
        Strings.MENU_AUCTION_SEARCH_INSTRUCTION;

    /// <summary>
    /// Holds a card id when listing a card and an auction id when bidding; both send methods clear
    /// it right after sending.
    /// </summary>
    private string observedCardID;

    /// <summary>
    /// At most one pending auto-refresh; every path that starts or abandons a refresh stops the
    /// previous one first.
    /// </summary>
    private Coroutine refreshRoutine;

    [SerializeField]
    private ResourceInventoryView resourceView;

    [SerializeField]
    private Strings raceSortTypeSubTitle = Strings.FILTER_BY_RACE;

    [SerializeField]
    private Strings raceSortTypeTitle = Strings.FILTER_BY_RACE;

    [SerializeField]
    private RaceView raceButton;

    [SerializeField]
    private GameObject raceItemViewPrefab;

    [SerializeField]
    private Transform sellTabRoot;

    [SerializeField]
    private Transform sellingTabRoot;

    [SerializeField]
    private RarityView rarityButton;

    [SerializeField]
    private Strings raritySortTypeSubTitle = Strings.FILTER_BY_RARITY;

    [SerializeField]
    private Strings raritySortTypeTitle = Strings.FILTER_BY_RARITY;

    [SerializeField]
    private GameObject rarityItemViewPrefab;

    [SerializeField]
    private AuctionSortView sortButton;

    [SerializeField]
    private GameObject sortItemViewPrefab;

    public enum AuctionView {
        AllAuctions,
        Sell,
        CurrentlySelling,
        Bidding,
        WishList,
        Rules
    }

    public enum FilterType {
        Sorting,
        MonterRace,
        Rarity
    }

    /// <summary>
    ///     Gets the currently active page.
    /// </summary>
    public readonly Bindable<AuctionView> CurrentAuctionView = new Bindable<AuctionView>();

    /// <summary>
    ///     Gets the total number of pages available to view.
    /// </summary>
    public readonly Bindable<int> NumberOfPages = new Bindable<int>();

    /// <summary>
    ///     Gets the currently viewed page.
    /// </summary>
    public readonly Bindable<int> CurrentPage = new Bindable<int>();

    /// <summary>
    ///     Gets the current monster or skill search text.
    /// </summary>
    public readonly Bindable<string> SearchLabel = new Bindable<string>();

    /// <summary>
    ///     Gets the filter being modified on the current active filter page.
    /// </summary>
    public FilterType ActiveFilter { get; private set; }

    /// <summary>
    ///     Gets whether the page is loading data.
    /// </summary>
    public readonly Bindable<bool> IsLoading = new Bindable<bool>();

    /// <summary>
    ///     Gets the reserve of the currently observed card.
    /// </summary>
    public int ObservedCardReserve { get; private set; }

    /// <summary>
    /// The subscription is paired with the removal in OnDisable, so a disabled page gets no
    /// results.
    /// </summary>
    private void OnEnable() {
        GameServer4X._onAuctionResultReceived += OnAuctionResult;

        monstersPerSellPage = GameDefinitions.GlobalSettingAsInt(GlobalSettings.AuctionResultsPerPage);

        // Runs before any request so the sort, race and rarity buttons show defaults and no stale
        // search leaks into the first load.
        ResetFilters();

        activeViewRoot = auctionTabRoot;

        CurrentAuctionView.Value = AuctionView.AllAuctions;
        auctionButton.isOn = true;
    }

    private void OnDisable() {
        GameServer4X._onAuctionResultReceived -= OnAuctionResult;

        // Stops a pending refresh so RefreshIn cannot call UpdateTab on a disabled page.
        if (refreshRoutine != null) StopCoroutine(refreshRoutine);
    }

    /// <summary>
    /// Switches tab: a null subPage falls back to all auctions, and paging is reset to the first of
    /// one page before the new tab loads.
    /// </summary>
    public void SetPage(AuctionTabTypeData subPage) {
        if (refreshRoutine != null) StopCoroutine(refreshRoutine);

        if (subPage != null) {
            CurrentAuctionView.Value = subPage.PageType;
        } else {
            activeViewRoot = auctionTabRoot;
            CurrentAuctionView.Value = AuctionView.AllAuctions;
        }

        CurrentPage.Value = 0;
        NumberOfPages.Value = 1;

        UpdateTab();
    }

    /// <summary>
    /// The status parameter lets this serve as the Action&lt;int&gt; callback for listing, bidding
    /// and buyout; any status other than STATUS_SUCCESS leaves the tab untouched.
    /// </summary>
    public void UpdateTab(int status = 0) {
        if (status == Lorsalio.Websocket.Ack.STATUS_SUCCESS)
            switch (CurrentAuctionView.Value) {
                case AuctionView.AllAuctions:
                    // Cleared again by OnAuctionResult or RequestFullCardInventory; the wish list
                    // and rules tabs only reset paging and never set it.
                    IsLoading.Value = true;
                    activeViewRoot = auctionTabRoot;
                    // The flag pair selects the listing: (false, false) all auctions, (true,
                    // false) the player's listings, (false, true) the player's bids.
                    RequestAuctionData(false, false);
                    break;
                case AuctionView.Sell:
                    IsLoading.Value = true;
                    activeViewRoot = sellTabRoot;
                    // The sell tab needs no server round trip; it is built from the inventory
                    // immediately.
                    RequestFullCardInventory();
                    break;
                case AuctionView.CurrentlySelling:
                    IsLoading.Value = true;
                    activeViewRoot = sellingTabRoot;
                    RequestAuctionData(true, false);
                    break;
                case AuctionView.Bidding:
                    IsLoading.Value = true;
                    activeViewRoot = biddingTabRoot;
                    RequestAuctionData(false, true);
                    break;
                case AuctionView.WishList:
                    CurrentPage.Value = 0;
                    NumberOfPages.Value = 1;
                    break;
                case AuctionView.Rules:
                    CurrentPage.Value = 0;
                    NumberOfPages.Value = 1;
                    break;

                default:
                    break;
            }
    }

    #region Auction Result

    private void OnAuctionResult(Lorsalio.Server.AuctionResult result) {
        // A pageTotal of 0 becomes 1 on the next line, so an empty result still counts as one page
        // for NextPage and PreviousPage.
        NumberOfPages.Value = result.pageTotal;
        NumberOfPages.Value = Mathf.Max(1, NumberOfPages.Value);

        // Tracks the fewest seconds until any still-running auction ends; float.MaxValue means
        // none is running and no refresh is scheduled.
        float nextUpdateTime = float.MaxValue;

        for (var i = 0; i < result.auctions.Count; i++) {
            // Grows the pool when the result has more auctions than there are entries.
            if (auctions.Count - 1 < i) {
                var newEntry = ObjectUtils.SpawnPrefab(auctionEntryPrefab, activeViewRoot);

                newEntry.removeEntry = RemoveEntry;
                auctions.Add(newEntry);
            }

            // Unity objects compare equal to null once destroyed, so a slot whose entry was
            // destroyed elsewhere gets a fresh one.
            if (auctions[i] == null) {
                var newEntry = ObjectUtils.SpawnPrefab(auctionEntryPrefab, activeViewRoot);

                newEntry.removeEntry = RemoveEntry;
                auctions[i] = newEntry;
            }

            // Pooled entries may still sit under another tab's root, so each one is moved to the
            // current root.
            auctions[i].transform.SetParent(activeViewRoot);

            // The flag tells the entry it is shown on the player's own selling tab.
            auctions[i].SetUpEntry(result.auctions[i],
                CurrentAuctionView == AuctionView.CurrentlySelling);

            // Auctions already ended give zero or negative time and are skipped on the next line,
            // so they never schedule a refresh.
            TimeSpan endIn = TimeUtils.FromUnixTime(result.auctions[i].endTime) - ServerTime.CurrentTime;

            if (endIn.TotalSeconds > 0) nextUpdateTime = Mathf.Min((float) endIn.TotalSeconds, nextUpdateTime);
        }

        // Drops surplus entries from the end so the pool matches the result count exactly.
        while (auctions.Count > result.auctions.Count) {
            Destroy(auctions[auctions.Count - 1].gameObject);
            auctions.RemoveAt(auctions.Count - 1);
        }

        if (refreshRoutine != null) StopCoroutine(refreshRoutine);

        if (nextUpdateTime < float.MaxValue) {
            // The delay is raised to at least the configured refresh interval; for example, an
            // auction ending in 3 s with a 10 s interval refreshes after 10 s.
            nextUpdateTime = Mathf.Max(nextUpdateTime,
                GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AuctionPageRefreshIntervalSeconds));
            refreshRoutine = StartCoroutine(RefreshIn(nextUpdateTime));
        }

        IsLoading.Value = false;
    }

    [SuppressMessage("ReSharper", "Unity.IncorrectMonoBehaviourInstantiation")]
    private IEnumerator RefreshIn(float seconds) {
        yield return new WaitForSeconds(seconds);

        UpdateTab();
    }

    #endregion

    #region Properties

    /// <summary>
    /// Sets only the id and keeps the previously stored reserve.
    /// </summary>
    public void SetActiveCard(string id) {
        observedCardID = id;
    }

    public void SetActiveCard(string id, int reserve) {
        observedCardID = id;
        ObservedCardReserve = reserve;
    }

    /// <summary>
    ///     Initiates a name/keyword search query.
    /// </summary>
    /// <param name="text">The search term.</param>
    public void Search(string text) {
        // Each search starts from empty match lists, so earlier matches never carry over.
        monsterFilters.Clear();
        skillFilters.Clear();

        // Empty text clears the label and reloads without name matching.
        if (string.IsNullOrEmpty(text)) {
            SearchLabel.Value = string.Empty;

            UpdateTab();

            return;
        }

        SearchLabel.Value = text;

        // Both the text and the names are lowercased, so matching is a case-insensitive substring
        // test on the localised name.
        text = text.ToLowerInvariant();

        foreach (var monsterDefinition in GameDefinitions.Monsters) {
            string name = new OptionallyLocalisedString(
                monsterDefinition.Value.labels[LabelTypes.Name]).ToString().
                ToLowerInvariant();

            if (name.Contains(text)) monsterFilters.Add(monsterDefinition.Key);
        }

        // Only entities in the MonsterSkill category are matched; their Type is used as the
        // BattleSkills id.
        foreach (var entityDefinition in GameDefinitions.Entities)
            if (entityDefinition.Value.Category == EntityCategories.MonsterSkill) {
                string name = new OptionallyLocalisedString(
                    entityDefinition.Value.Labels[LabelTypes.Name]).ToString().ToLowerInvariant();

                if (name.Contains(text)) skillFilters.Add((BattleSkills) entityDefinition.Value.Type);
            }

        UpdateTab();
    }

    /// <summary>
    /// Filters (removes the monsters from the list) and sorts the monsters based on the supplied type.
    /// </summary>
    private void FilterAndSort(List<Monster> monsters) {
        // We apply filters if we have them
        if (monsterTypeFilter != null || rarityFilter != null || !string.IsNullOrEmpty(SearchLabel.Value)) {
            // Collects survivors into a new list and copies them back, so the caller's list is
            // changed in place.
            var filteredMonsters = new List<Monster>();

            for (var i = 0; i < monsters.Count; i++) {
                // We need to figure out if this monster is one we actually want
                // If the monster name doesn't contain the text bits we're interested in we remove it.
                if (!string.IsNullOrEmpty(SearchLabel.Value)) {
                    // With search text set, a monster stays only if its card id or any of its
                    // skills was matched; if the search matched nothing, every monster is dropped.
                    var found = false;

                    // We only filter using this if there are explicit monster type searches.
                    if (monsterFilters.Count > 0) found = monsterFilters.Contains((Monsters) monsters[i].CardId);

                    if (!found)
                        for (var j = 0; j < monsters[i].Skills.Length; j++)
                            if (skillFilters.Contains((BattleSkills) monsters[i].Skills[j].Entity.Type)) {
                                found = true;
                                break;
                            }

                    if (!found) // This monster does not have monster/skill names that are searched for
                        continue;
                }

                // Only if the monster race filter is set do we remove this one we don't want.
                if (monsterTypeFilter.HasValue && monsters[i].Race != monsterTypeFilter) continue;

                // Only if the rarity filter is set do we remove this one we don't want.
                if (rarityFilter.HasValue && monsters[i].CardRarity != rarityFilter) continue;

                // If we got to here then this monster is the one we want, so we add it.
                filteredMonsters.Add(monsters[i]);
            }

            // Replaces the caller's contents rather than returning a new list;
            // RequestFullCardInventory relies on this.
            monsters.Clear();
            monsters.AddRange(filteredMonsters);
        }

        // The sort key is mapped on each comparison; sort types without a case, such as the
        // default ReserveDescending, fall back to level.
        monsters.Sort((monster1, monster2) => {
            MonsterSortType sortType = MonsterSortType.Level;

            switch (activeSortType) {
                case AuctionSortTypes.MonsterLevel:
                    sortType = MonsterSortType.Level;

                    break;

                case AuctionSortTypes.SkillLevel:
                    sortType = MonsterSortType.Skill;

                    break;

                case AuctionSortTypes.ATK:
                    sortType = MonsterSortType.Attack;

                    break;

                case AuctionSortTypes.DEF:
                    sortType = MonsterSortType.Defence;

                    break;

                case AuctionSortTypes.INT:
                    sortType = MonsterSortType.Intelligence;

                    break;

                case AuctionSortTypes.Cost:
                    sortType = MonsterSortType.Cost;

                    break;

                case AuctionSortTypes.Rarity:
                    sortType = MonsterSortType.Rarity;

                    break;

                case AuctionSortTypes.SPD:
                    sortType = MonsterSortType.Speed;

                    break;

                case AuctionSortTypes.Siege:
                    sortType = MonsterSortType.Siege;

                    break;

                case AuctionSortTypes.Range:
                    sortType = MonsterSortType.Range;

                    break;
            }

            return Monster.SortComparer(monster1, monster2, sortType, MonsterSortType.None, true);
        });
    }

    /// <summary>
    /// Callback for the filter dialogs: it applies the chosen value to whichever filter
    /// ActiveFilter names, then reloads the current tab.
    /// </summary>
    private void UpdateFilterAndTab(int? currentSelection) {
        Instance.UpdateCurrentFilter(currentSelection);
        Instance.UpdateTab();
    }

    /// <summary>
    ///     Adjust how auctions are filtered by monster race.
    /// </summary>
    public void AdjustRaceFilter() {
        // Must be set before the dialog opens, because the dialog's callback writes the filter
        // that ActiveFilter names at that moment.
        ActiveFilter = FilterType.MonterRace;

        DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_auction_filter,
            new SortFilterDialogParameters(RaceListView.CreateGenerator(raceItemViewPrefab), raceSortTypeTitle,
                raceSortTypeSubTitle, UpdateFilterAndTab)));
    }

    /// <summary>
    ///     Adjust how auctions are filtered by monster rarity.
    /// </summary>
    public void AdjustRarityFilter() {
        ActiveFilter = FilterType.Rarity;

        DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_auction_filter,
            new SortFilterDialogParameters(RarityListView.CreateGenerator(rarityItemViewPrefab), raritySortTypeTitle,
                raritySortTypeSubTitle, UpdateFilterAndTab)));
    }

    /// <summary>
    ///     Adjust how auctions are sorted.
    /// </summary>
    public void AdjustSorting() {
        ActiveFilter = FilterType.Sorting;

        DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_auction_filter,
            new SortFilterDialogParameters(
                EnumTypesListView<AuctionSortView, AuctionSortTypes>.CreateGenerator(
                    container => container.gameObject.AddComponent<AuctionSortListView>(),
                    sortItemViewPrefab), auctionSortTypeTitle, auctionSortTypeSubTitle,
                UpdateFilterAndTab)));
    }

    /// <summary>
    /// The selection is the chosen enum value as an int, read according to ActiveFilter; null
    /// clears the race or rarity filter, and each branch also updates its button's display.
    /// </summary>
    public void UpdateCurrentFilter(int? selection = null) {
        switch (ActiveFilter) {
            case FilterType.Sorting:
                activeSortType = (AuctionSortTypes) selection;
                sortButton.Item = activeSortType;

                break;

            case FilterType.MonterRace:
                if (selection == null) {
                    monsterTypeFilter = null;
                    raceButton.Item = null;
                } else {
                    monsterTypeFilter = (MonsterTypes?) selection;
                    raceButton.Item = monsterTypeFilter;
                }

                break;

            case FilterType.Rarity:
                if (selection == null) {
                    rarityFilter = null;
                } else {
                    rarityFilter = (Rarities) selection;
                }

                rarityButton.Item = rarityFilter;

                break;
        }
    }

    /// <summary>
    /// Steps ActiveFilter through all three kinds so UpdateCurrentFilter resets each one, leaving
    /// ActiveFilter on Rarity; no reload is triggered here.
    /// </summary>
    public void ResetFilters() {
        // We reset all filters back to their defaults.
        ActiveFilter = FilterType.Sorting;
        UpdateCurrentFilter((int) AuctionSortTypes.ReserveDescending);

        ActiveFilter = FilterType.MonterRace;
        UpdateCurrentFilter();

        ActiveFilter = FilterType.Rarity;
        UpdateCurrentFilter();

        monsterFilters.Clear();
        skillFilters.Clear();

        SearchLabel.Value = string.Empty;
    }

    /// <summary>
    /// Builds a search request for the current page and sort; optional filters are added only when
    /// set, and the reply arrives through the auction result event.
    /// </summary>
    private void RequestAuctionData(bool playerListings, bool playerBids) {
        var request = new Lorsalio.Server.RequestAuctionSearch {
            page = CurrentPage.Value,
            sortCategory = (int) activeSortType,
            playersListings = playerListings,
            playersBids = playerBids
        };

        if (rarityFilter != null) request.rarityFilter = (int) rarityFilter;

        if (monsterTypeFilter != null) request.raceFilter = (int) monsterTypeFilter;

        if (monsterFilters.Count > 0)
            for (var i = 0; i < monsterFilters.Count; i++)
                // Adding every id
                request.monsterTypeFilters.Add((int) monsterFilters[i]);

        // Marks the request as a name search whenever search text exists, even when it matched no
        // monsters or skills and both id lists are empty.
        request.specific = !string.IsNullOrEmpty(SearchLabel.Value);

        if (skillFilters.Count > 0)
            for (var i = 0; i < skillFilters.Count; i++)
                // Adding every id
                request.skillTypeFilters.Add((int) skillFilters[i]);

        AuctionState.Instance.RequestAuctionData(request, null);
    }

    /// <summary>
    /// Lists the card chosen through SetActiveCard; UpdateTab is the callback, so the tab reloads
    /// only on success.
    /// </summary>
    public void CreateAuctionEntry(int reserve) {
        var request = new Lorsalio.Server.RequestAuctionAdd {
            cardId = observedCardID,
            reserve = reserve
        };

        AuctionState.Instance.CreateAuctionEntry(request, UpdateTab);

        // Cleared as soon as the request is sent, without waiting for the reply.
        observedCardID = string.Empty;
    }

    #endregion

    #region Selling

    /// <summary>
    /// Builds the sell tab locally: the real-group card inventory is filtered and sorted, then
    /// sliced to the current page and shown in the pooled entries.
    /// </summary>
    public void RequestFullCardInventory() {
        var cards =
            new List<Monster>(CardInventoryState.Instance.GetMonsters(CardInventoryState.Group.Real).Values);
        FilterAndSort(cards);

        int startIndex = CurrentPage.Value * monstersPerSellPage;
        int endIndex = Mathf.Min((CurrentPage.Value + 1) * monstersPerSellPage, cards.Count);

        // Page count is the ceiling of cards over page size; for 25 cards at 10 per page, 2 full
        // pages plus 1 for the remaining 5 gives 3.
        float division = (float) cards.Count / monstersPerSellPage;

        NumberOfPages.Value = (int) division + ((float) cards.Count % monstersPerSellPage > 0 ? 1 : 0);
        // An empty inventory still reports one page.
        NumberOfPages.Value = Mathf.Max(1, NumberOfPages.Value);

        // Counts the pool slots used; a page starting past the end fills none and empties the
        // pool.
        var i = 0;

        for (int j = startIndex; j < endIndex; j++) {
            if (auctions.Count - 1 < i) {
                var newEntry = ObjectUtils.SpawnPrefab(auctionEntryPrefab, activeViewRoot);

                newEntry.removeEntry = RemoveEntry;
                auctions.Add(newEntry);
            }

            if (auctions[i] == null) {
                var newEntry = ObjectUtils.SpawnPrefab(auctionEntryPrefab, activeViewRoot);

                newEntry.removeEntry = RemoveEntry;
                auctions[i] = newEntry;
            }

            auctions[i].transform.SetParent(activeViewRoot);

            auctions[i].SetUpEntry(cards[j]);

            i++;
        }

        while (auctions.Count > i) {
            Destroy(auctions[auctions.Count - 1].gameObject);
            auctions.RemoveAt(auctions.Count - 1);
        }

        IsLoading.Value = false;
    }

    /// <summary>
    /// The tab is not reloaded here; only the caller's callback, if any, learns the outcome.
    /// </summary>
    public void CancelSale(string auctionID, Action<int> callback = null) {
        var request = new Lorsalio.Server.RequestAuctionRemove {
            auctionId = auctionID
        };

        AuctionState.Instance.CancelSale(request, callback);
    }

    #endregion

    #region Bidding

    /// <summary>
    /// Bids on the auction whose id was stored through SetActiveCard, then reloads the tab on
    /// success.
    /// </summary>
    public void CreateBid(int bid) {
        var request = new Lorsalio.Server.RequestAuctionBid {
            auctionId = observedCardID,
            bid = bid
        };

        AuctionState.Instance.CreateBid(request, UpdateTab);

        observedCardID = string.Empty;
    }

    #endregion

    #region Buyout

    /// <summary>
    /// Takes the auction id directly instead of using observedCardID.
    /// </summary>
    public void Buyout(string id) {
        var request = new Lorsalio.Server.RequestAuctionBuyout {
            auctionId = id
        };

        AuctionState.Instance.Buyout(request, UpdateTab);
    }

    #endregion

    #region Misc Other methods

    public void NextPage() {
        int oldPage = CurrentPage.Value;

        CurrentPage.Value++;

        // Past the last page it wraps to the first; with a single page the value is unchanged, so
        // no request is sent.
        if (CurrentPage.Value >= NumberOfPages.Value) CurrentPage.Value = 0;

        if (CurrentPage.Value != oldPage) UpdateTab();
    }

    public void PreviousPage() {
        int oldPage = CurrentPage.Value;

        CurrentPage.Value--;

        // Before the first page it wraps to the last, never below 0.
        if (CurrentPage.Value < 0) CurrentPage.Value = Mathf.Max(0, NumberOfPages.Value - 1);

        if (CurrentPage.Value != oldPage) UpdateTab();
    }

    /// <summary>
    ///     Shows the monster or skill name search dialog.
    /// </summary>
    public void OnSearchButtonPressed() {
        // The same Search handler is passed for both callbacks of the search dialog.
        var parameters = new AuctionSearchDialogParameters(Search, Search,
            monsterOrSkillNameSearchSubTitles);
        
        DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_auction_search, parameters));
    }

    private void ShowServerMessage(Strings messageId, Strings headingId) {
        // Closes all open dialogs first so the info dialog is not queued behind them.
        DialogSystem.Instance.CloseAllPages(false);
        
        var parameters = new GeneralInfoDialogParameters(new OptionallyLocalisedString(messageId),
            new OptionallyLocalisedString(headingId));
        DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));
    }

    /// <summary>
    ///     Determines if the player has enough silver for this card purchase.
    /// </summary>
    /// <param name="silver">The silver amount.</param>
    public bool CanPlayerAfford(int silver) {
        // A price equal to the displayed silver amount counts as affordable.
        return silver <= resourceView.CurrentAmount.Value;
    }

    #endregion

    #region Entry

    /// <summary>
    /// Given to each entry as removeEntry; it leaves the pool before it is destroyed, so later
    /// passes never reuse it.
    /// </summary>
    private void RemoveEntry(AuctionEntry entry) {
        auctions.Remove(entry);

        Destroy(entry.gameObject);
    }

    #endregion

    /// <summary>
    /// Gives AdjustSorting a non-generic component type to add to the list container.
    /// </summary>
    private class AuctionSortListView : EnumTypesListView<AuctionSortView, AuctionSortTypes> { }
}
