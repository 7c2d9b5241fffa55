/*
 * Shows a paged grid of monster or commander cards taken from CardInventoryState, in a view,
 * favourites or select mode at either a contracted or an expanded size. RefreshInventory rebuilds
 * the `cards` list by filtering the inventory (squad membership, synthesis compatibility,
 * sacrifice eligibility), sorts it, recomputes the page count and then starts the RefreshCards
 * coroutine. That coroutine fills the current page by reusing pooled CardView instances and
 * extra-item objects rather than creating new ones each time. The mode, sort and filter setters
 * store their criteria and call RefreshInventory, which does nothing unless the static
 * RefreshEnabled flag is set, the object is active and no arena battle is being entered. Handlers
 * subscribed in OnEnable and removed in OnDisable react to inventory updates and to card detail
 * dialogs opening and closing, and each visible card view reports selection back through
 * OnCardSelected.
 */
using Lorsalio.Localisation;
using Lorsalio.Server;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using Lorsalio.Utils;
using MileRa;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;
namespace MileRa
{
    public class InventoryPage : GuiPageContent
    {
        /// <summary>
        /// Spawned under cardGrid whenever a page needs more card views than CardPrefabPool holds.
        /// </summary>
        [SerializeField] private GameObject cardViewPrefab;
        /// <summary>
        /// Each entry is spawned once into ExtraPrefabPool. When CanShowExtraCards allows it, these
        /// items fill the first slots of the grid ahead of the cards and count toward the page
        /// total.
        /// </summary>
        [SerializeField] private GameObject[] extraItems;
        /// <summary>
        /// Snapped to its final frame by ContractGridLayout and ExpandGridLayout. OnDisable reads
        /// its state to set IsInTransition.
        /// </summary>
        [SerializeField] private Animator ViewAnimator;
        /// <summary>
        /// When set, OnEnable measures the grid rect, computes the contracted layout and applies it
        /// before the first refresh.
        /// </summary>
        [SerializeField] bool calculateGridLayout;
        /// <summary>
        /// When false, cards found in any squad by IsCardInAnySquad, including pending configurator
        /// edits, are left out of the list.
        /// </summary>
        [SerializeField] bool includeCardsInUnits;
        /// <summary>
        /// Copied onto every card view's CardDragHandler together with the two drag area objects
        /// below.
        /// </summary>
        [SerializeField] private float InventoryTimeToBeginDrag;

        /// <summary>
        /// When set, OnShow marks cardsLoaded false. It stays false until an inventory update
        /// arrives.
        /// </summary>
        public bool StartInLoadingState;
        public GameObject CardDragArea;
        public GameObject CardDragAreaRoot;

        public bool IsArenaSquad;
        /// <summary>
        /// While true, RefreshInventory does nothing at all, so the displayed cards stay as they
        /// are.
        /// </summary>
        public bool IsArenaEnteringBattle;

        /// <summary>
        /// Consulted by IsCardInAnySquad. Later entries in the list override earlier ones for the
        /// same card.
        /// </summary>
        public List<SquadConfigurator> SquadConfigurators { get; set; }

        /// <summary>
        /// Set false while a full inventory request is outstanding. OnUpdateInventoryState sets it
        /// back to true.
        /// </summary>
        public readonly Bindable<bool> cardsLoaded = new Bindable<bool>(true);
        /// <summary>
        /// Set true once a discard is confirmed, so that the next inventory update knows to report
        /// the souls gained. UpdateCardsFromInventory resets it to false.
        /// </summary>
        public readonly Bindable<bool> cardsBusy = new Bindable<bool>(false);

        /// <summary>
        /// Commander selects the commander fetch and sort. Any other value takes the monster path.
        /// </summary>
        [SerializeField] private CardTypes cardType = CardTypes.Monster;

        /// <summary>
        /// Parent of every pooled card view and extra item. Its GridLayoutGroup receives the
        /// computed layouts.
        /// </summary>
        [SerializeField] private RectTransform cardGrid = new RectTransform();

        /// <summary>
        /// Animator state names played at their end frame, so the size switch is immediate rather
        /// than animated.
        /// </summary>
        [SerializeField] private string contractViewAnimName = string.Empty;
        [SerializeField] private string expandViewAnimName = string.Empty;
        /// <summary>
        /// Combined with numRows in NumCardsPerPage. A value of zero makes one page hold every
        /// card.
        /// </summary>
        [SerializeField] int numColumnsContracted = 5;
        [SerializeField] int numColumnsExpanded = 8; // (though will use whatever the grid layout says, if calculateGridLayout is set to false) 
        /// <summary>
        /// Overwritten by SetGridLayout whenever a computed layout is applied. The default of 2
        /// applies only until then.
        /// </summary>
        int numRows = 2; // (num rows is determined by contracted/expanded grid layout )
        [SerializeField] bool autoUpdateOnInventoryStateChange = true;

        /// <summary>
        /// When false, RefreshCards hides pooled views first, waits a frame, and then spreads the
        /// card fill over several frames.
        /// </summary>
        [SerializeField] private bool InstantiateCardsInstantly = true;
        /// <summary>
        /// Budget in real seconds per frame for gradual fills. A fill loop yields once this much
        /// time has passed since its last yield.
        /// </summary>
        [SerializeField] private float InstantiateCardsYieldTime = 0.025f;
        /// <summary>
        /// Used only by CalculateGridLayout: the spacing added to each trial cell when fitting rows
        /// and columns into the grid rect.
        /// </summary>
        [SerializeField] float minCardSpacing = 10f; // margins
        /// <summary>
        /// The trial cell heights run from minCardScale times up to, but not including,
        /// maxCardScale times the GridLayoutGroup's configured cell height.
        /// </summary>
        [SerializeField] float minCardScale = 0.8f; // relative to normal
        [SerializeField] float maxCardScale = 1.2f; // relative to normal

        [EditorValue(1)]
        public readonly Bindable<int> CurrentPageNum = new Bindable<int>(1);

        [EditorValue(1)]
        public readonly Bindable<int> PageCount = new Bindable<int>(1);

        /// <summary>
        /// The card views on the current page, in grid order. Each one has OnCardSelected
        /// subscribed, and ClearCards removes that subscription. The list instance is changed in
        /// place, so MarkChanged is called after a page fill.
        /// </summary>
        public readonly Bindable<List<CardView>> currentVisibleCards = new Bindable<List<CardView>>(new List<CardView>());
    
        /// <summary>
        /// The filtered and sorted cards for the current view. In commander mode the whole list is
        /// replaced by the GetCommanders result.
        /// </summary>
        List<Card> cards = new List<Card>();

        /// <summary>
        /// When false, OnEnable clears the grid instead of rebuilding it. OnShow and inventory
        /// updates then add only the cards received in the last update.
        /// </summary>
        public bool ShowAllCards = true;
        public readonly Bindable<bool> ShowExtraCards = new Bindable<bool>(true);

        /// <summary>
        /// Mirrors selectedCards.Count so that bound UI can show how many cards are selected.
        /// </summary>
        public readonly Bindable<int> selectedCardCount = new Bindable<int>(0);

        /// <summary>
        /// Keyed by InventoryId, so selecting the same card twice keeps one entry. The selection is
        /// cleared when a select mode is entered and after a discard is confirmed.
        /// </summary>
        DictionaryWithDefault<string, Card> selectedCards = new DictionaryWithDefault<string, Card>();
        // main sort data
        [SerializeField] private CommanderFilterType commanderFilterType = CommanderFilterType.Hired;
        /// <summary>
        /// Shared by the commander and monster sorts. Repeating the current sort type flips it, and
        /// choosing a different type resets it to ascending.
        /// </summary>
        public readonly Bindable<bool> sortDecending = new Bindable<bool> (false);
        [SerializeField] private CommanderSortType commanderSortType = CommanderSortType.Rarity;
        [SerializeField] private MonsterSortType monsterMainSortType = MonsterSortType.Rarity;
        /// <summary>
        /// The tie-breaker used by Monster.Sort when two cards have equal main sort values.
        /// </summary>
        [SerializeField] private MonsterSortType monsterSecondarySortType = MonsterSortType.Race;

        /// <summary>
        /// True while a synthesis target card is set. While true, UpdateCardsFromInventory filters
        /// with CanUseForSynthesis, extras are hidden and detail dialogs are left unchanged.
        /// </summary>
        public readonly Bindable<bool> synthesisActive = new Bindable<bool>(false);
        /// <summary>
        /// Chooses between the acquire-skill check and the enhance check in CanUseForSynthesis.
        /// </summary>
        public readonly Bindable<bool> synthesisAcquire = new Bindable<bool>(false);

        /// <summary>
        /// The summed rarity discard values of the last discard request. The results dialog shows
        /// it once and then resets it to zero.
        /// </summary>
        int discardSoulsGained = 0;

        /// <summary>
        /// Combines the size (contracted or expanded) with the mode (view, favourites or select).
        /// The Is*View helpers and CanSelectCards decode it.
        /// </summary>
        ViewType viewType = ViewType.ContractedToView;

        /// <summary>
        /// Static, so one flag is shared by every InventoryPage. EnableSynthesis clears it briefly.
        /// RefreshStates, DisableSynthesis and inventory updates set it back to true.
        /// </summary>
        public static bool RefreshEnabled = true;

        Card synthesisCard;
        /// <summary>
        /// Compared by InventoryId in RefreshState to decide which single card gets the synthesis
        /// highlight.
        /// </summary>
        Card validForSynthesisCard;
        BattleSkill synthesisSkill;

        /// <summary>
        /// The running RefreshCards coroutine. Each new start stops the previous one, so only one
        /// page fill touches the pool at a time.
        /// </summary>
        Coroutine refreshCoroutine;

        List<CardView> CardPrefabPool = new List<CardView>(); // Pool of card prefab instances created from cardViewPrefab
        List<Transform> ExtraPrefabPool = new List<Transform>(); // Pool of extra item prefab instances created from extraItems list

        /// <summary>
        /// A computed layout snapshot. SetGridLayout copies it onto the GridLayoutGroup and
        /// numRows.
        /// </summary>
        struct GridLayoutData {
            public Vector2 cellSize;
            public RectOffset padding;
            public Vector2 spacing;
            public int numRows;
        }

        enum ViewType {
            ContractedToView,
            ExpandedToView,
            ContractedToFavourites,
            ExpandedToFavourites,
            ContractedToSelect,
            ExpandedToSelect,
        }

        ///<summary>
        ///Filters the cards based on a specific <paramref name="card"/> to determine whether they are valid for synthesis
        ///</summary> 
        public void FilterForSynthesis(Card card, Card validForSynthesis, BattleSkill skill, bool acquire)
        {
            // A null card switches synthesis filtering off. RefreshInventory then rebuilds the
            // list, so only cards passing CanUseForSynthesis remain, unless a refresh is currently
            // gated off.
            synthesisActive.Value = card != null;
            synthesisAcquire.Value = acquire;
            synthesisCard = card;
            validForSynthesisCard = validForSynthesis;
            synthesisSkill = skill;
            RefreshInventory();
        }

        ///<summary>
        ///Refreshes which cards are enabled and which are selected for synthesis selection
        ///</summary> 
        public void RefreshForSynthesis(Card card, Card validForSynthesis, BattleSkill skill, bool acquire)
        {
            // Sets the same state as FilterForSynthesis but does not rebuild or re-page the list.
            // RefreshStates only restyles the views already on the page and turns RefreshEnabled
            // back on.
            synthesisActive.Value = card != null;
            synthesisAcquire.Value = acquire;
            synthesisCard = card;
            validForSynthesisCard = validForSynthesis;
            synthesisSkill = skill;
            RefreshStates();
        }

        public void EnableSynthesis()
        {
            // Acts only when expanded. RefreshEnabled is cleared so that ExpandInventoryToView
            // switches to the contracted view without rebuilding, the animator is snapped to its
            // contracted end state, and the flag is then restored. In a contracted view nothing
            // happens.
            if (!IsContractedView())
            {
                RefreshEnabled = false; // no need to refresh inventory because it will be expanded then contracted with EnableSynthesis
                ExpandInventoryToView(false);
                ContractGridLayout();
                RefreshEnabled = true;
            }
        }

        public void DisableSynthesis()
        {
            // Clears the synthesis state and snaps to the contracted layout. The card list itself
            // is not rebuilt here, so cards that synthesis filtered out come back only on the next
            // refresh.
            RefreshEnabled = true;
            synthesisActive.Value = false;
            synthesisCard = null;
            validForSynthesisCard = null;
            synthesisSkill = null;
            ContractGridLayout();
        }

        public void SetCommanderFilterType(CommanderFilterType filterType)
        {
            // The filter is passed to GetCommanders on the next rebuild. It has no effect when
            // cardType is Monster.
            commanderFilterType = filterType;
            RefreshInventory();
        }

        // order expected in the enum CommanderFilterType
        public void FilterCommandersAll()
        {
            SetCommanderFilterType(CommanderFilterType.All);
        }

        public void FilterCommandersUnlocked()
        {
            SetCommanderFilterType(CommanderFilterType.Unlocked);
        }

        public void FilterCommandersHired()
        {
            SetCommanderFilterType(CommanderFilterType.Hired);
        }

        public void SetCommanderSortType(CommanderSortType sortType)
        {
            // Repeating the current type toggles the direction, while a new type starts ascending.
            // For example, choosing Level, then Level again gives descending, and then choosing
            // Cost gives ascending.
            sortDecending.Value = commanderSortType == sortType ? !sortDecending.Value : false;
            commanderSortType = sortType;
            RefreshInventory();
        }

        // order expected in the enum CommanderSortType
        public void SortCommandersByRarity()
        {
            SetCommanderSortType(CommanderSortType.Rarity);
        }

        public void SortCommandersByLevel()
        {
            SetCommanderSortType(CommanderSortType.Level);
        }

        public void SortCommandersByCost()
        {
            SetCommanderSortType(CommanderSortType.Cost);
        }

        public void SetMonsterSortType(MonsterSortType sortType)
        {
            // toggle decending sort direction if currently sorting with this type
            if (monsterMainSortType == sortType)
            {
                // Same type chosen again: only the direction flips, and both sort keys stay as
                // they are.
                sortDecending.Value = !sortDecending.Value;

            }
            else
            {
                sortDecending.Value = false;

                // when swapping sort types keep primary sort as the secondary sort for when primary value is the same. e.g. races then attack
                monsterSecondarySortType = sortType == MonsterSortType.Race ? monsterMainSortType : MonsterSortType.Race;
                // For example, with main Attack, choosing Race makes Attack the secondary key.
                // With main Rarity, choosing Level makes Race the secondary key and drops Rarity.
                monsterMainSortType = sortType;
            }

            RefreshInventory();
        }

        // order expected in the enum MonsterSortType
        public void SortMonstersByRarity()
        {
            SetMonsterSortType(MonsterSortType.Rarity);
        }

        public void SortMonstersByRace()
        {
            SetMonsterSortType(MonsterSortType.Race);
        }

        public void SortMonstersByLevel()
        {
            SetMonsterSortType(MonsterSortType.Level);
        }

        public void SortMonstersByCost()
        {
            SetMonsterSortType(MonsterSortType.Cost);
        }

        public void SortMonstersByAttack()
        {
            SetMonsterSortType(MonsterSortType.Attack);
        }

        public void SortMonstersByDefence()
        {
            SetMonsterSortType(MonsterSortType.Defence);
        }

        public void SortMonstersByIntelligence()
        {
            SetMonsterSortType(MonsterSortType.Intelligence);
        }

        public void SortMonstersBySpeed()
        {
            SetMonsterSortType(MonsterSortType.Speed);
        }

        public void SortMonstersBySiege()
        {
            SetMonsterSortType(MonsterSortType.Siege);
        }

        public void ExpandInventoryToView(bool expanded) {            
            // Applies the layout struct last filled by CalculateExpandedGridLayout or
            // CalculateContractedGridLayout. When the page is inactive, the rebuild is left to
            // OnEnable.
            if (expanded)
            {
                viewType = ViewType.ExpandedToView;
                SetGridLayout(gridLayoutExpanded);
            }
            else
            {
                viewType = ViewType.ContractedToView;
                SetGridLayout(gridLayoutContracted);
            }
            if (gameObject.activeInHierarchy) {
                RefreshInventory();
            }
        }

        public void ExpandInventoryToFavourites(bool expanded)
        {
            if (expanded)
            {
                viewType = ViewType.ExpandedToFavourites;
                SetGridLayout(gridLayoutExpanded);
            }
            else
            {
                viewType = ViewType.ContractedToFavourites;
                SetGridLayout(gridLayoutContracted);
            }
            if (gameObject.activeInHierarchy) {
                RefreshInventory();
            }
        }

        public void ExpandInventoryToSelect(bool expanded)
        {
            // Entering select mode always starts with an empty selection, even when the size is
            // unchanged.
            selectedCards.Clear();
            selectedCardCount.Value = 0;
            if (expanded)
            {
                viewType = ViewType.ExpandedToSelect;
                SetGridLayout(gridLayoutExpanded);
            }
            else
            {
                viewType = ViewType.ContractedToSelect;
                SetGridLayout(gridLayoutContracted);
            }
            if (gameObject.activeInHierarchy) {
                RefreshInventory();
            }
        }

        public void RefreshInventoryToView(bool forceRefresh)
        {
            // Keeps the current size but returns to plain view mode. The cards are rebuilt only
            // when forceRefresh is set, and even then RefreshInventory's own gates apply.
            if (IsContractedView())
            {
                viewType = ViewType.ContractedToView;
                SetGridLayout(gridLayoutContracted);
            }
            else
            {
                viewType = ViewType.ExpandedToView;
                SetGridLayout(gridLayoutExpanded);
            }

            if (forceRefresh)
            {
                RefreshInventory();
            }
        }

        public void RefreshInventoryToFavourites()
        {
            // Keeps the current size but switches to favourites mode, in which
            // IsCardVisibleForView hides every card that is not a favourite.
            if (IsContractedView())
            {
                viewType = ViewType.ContractedToFavourites;
                SetGridLayout(gridLayoutContracted);
            }
            else
            {
                viewType = ViewType.ExpandedToFavourites;
                SetGridLayout(gridLayoutExpanded);
            }
            if (gameObject.activeInHierarchy) {
                RefreshInventory();
            }           
        }


        public bool IsContractedView() {
            return viewType == ViewType.ContractedToView || viewType == ViewType.ContractedToFavourites || viewType == ViewType.ContractedToSelect;
        }

        public bool IsExpandedView() {
            return viewType == ViewType.ExpandedToView || viewType == ViewType.ExpandedToFavourites || viewType == ViewType.ExpandedToSelect;
        }

        /// <summary>
        /// Selection-style checks such as RefreshState give favourites mode priority over select
        /// mode.
        /// </summary>
        public bool IsFavouritesView()
        {
            return viewType == ViewType.ContractedToFavourites || viewType == ViewType.ExpandedToFavourites;
        }

        /// <summary>
        /// Updated only in OnDisable. It records whether the animator was between states, or had
        /// not yet reached the end of its current state, when the page was hidden.
        /// </summary>
        public bool IsInTransition { get; private set; }
        int NumCardsPerPage {
            get {
                // Rows times columns for the current size. For example, the default 2 rows and 5
                // contracted columns give 10. When this evaluates to 0, RefreshCards shows every
                // card without paging.
                var numColumns = IsContractedView() ? numColumnsContracted : numColumnsExpanded;
                if (numColumns == 0) {
                    return cards.Count;
                } else {
                    return numRows * numColumns;
                }
            }
        }

        public void ContractGridLayout() {
            // Normalized time 1.0 jumps straight to the last frame of the state instead of playing
            // the animation.
            ViewAnimator.Play(contractViewAnimName, 0, 1.0f);
        }

        public void ExpandGridLayout() {
            ViewAnimator.Play(expandViewAnimName, 0, 1.0f);
        }

        RectTransform rectTransform;
        GridLayoutGroup gridLayout;
        GridLayoutData gridLayoutContracted;
        GridLayoutData gridLayoutExpanded;

        public void CalculateContractedGridLayout() {
            // Caches the rect and the GridLayoutGroup. SetGridLayout does nothing until one of
            // these two methods has stored gridLayout.
            rectTransform = cardGrid.transform as RectTransform;
            gridLayout = cardGrid.GetComponent<GridLayoutGroup>();
            gridLayoutContracted = CalculateGridLayout(numColumnsContracted);
        }

        public void CalculateExpandedGridLayout() {
            rectTransform = cardGrid.transform as RectTransform;
            gridLayout = cardGrid.GetComponent<GridLayoutGroup>();
            gridLayoutExpanded = CalculateGridLayout(numColumnsExpanded);
        }

        /// <summary>
        /// Tries each whole cell height from minCardScale to maxCardScale of the configured cell
        /// height, plus minCardSpacing, and keeps the height whose row count has the smallest
        /// fractional part, provided numColumns cells fit across. For example, with a 700×1200
        /// rect, a 200×300 cell and 5 columns, the starting value of 700/300 = 2.33 is beaten by
        /// 340, because 700/350 = 2.0 and 1200/236.7 = 5 columns fit.
        /// </summary>
        GridLayoutData CalculateGridLayout(int numColumns) {
            GridLayoutData data = new GridLayoutData();
            if (rectTransform) {
                // scale cells to get a whole numer of rows and minimal wasted grid space                
                var minCellSize = gridLayout.cellSize;
                                
                float screenHeight = rectTransform.rect.height;
                float screenWidth = rectTransform.rect.width;
                int iCellHeight = (int)(minCardScale * minCellSize.y);
                int iMaxCellHeight = (int)(maxCardScale * minCellSize.y);                       
                float bestCellHeight = minCellSize.y;
                // The starting candidate uses the unscaled height without spacing and skips the
                // width check, so a trial height wins only if it leaves a strictly smaller
                // remainder.
                float bestNumRows = rectTransform.rect.height / minCellSize.y;
                float bestRemRows = bestNumRows - (int)bestNumRows;
                
                for (int i = iCellHeight; i < iMaxCellHeight; i++) {
                    float numRows = screenHeight / (i + minCardSpacing);
                    float remRows = numRows - (int)numRows;
                    if (remRows < bestRemRows) {

                        // calculate resulting width and compare to max width
                        float cellWidth = i * minCellSize.x / minCellSize.y;
                        // The cell width keeps the cell's aspect ratio. Truncating the column
                        // count means a partial column does not count as fitting.
                        if (numColumns <= (int)(screenWidth / (cellWidth + minCardSpacing))) {

                            // better grid dimensions found
                            bestCellHeight = i;
                            bestNumRows = numRows;
                            bestRemRows = remRows;
                        }                        
                    }

                    
                }

                data.numRows = (int)bestNumRows;
                // Scales both axes by the chosen height and subtracts one unit from each. For
                // example, a 340 height gives (226.7, 340) − 1 = (225.7, 339).
                data.cellSize = (minCellSize * bestCellHeight / minCellSize.y)- Vector2.one;
                // The leftover width and height are split into numColumns+1 and numRows+1 equal
                // gaps, covering both edges and the spaces between cells. In the example, (1200 −
                // 5×225.7)/6 ≈ 11.9 and (700 − 2×339)/3 ≈ 7.3.
                Vector2 spacingUsed = new Vector2((rectTransform.rect.width - data.cellSize.x * numColumns) / (numColumns + 1), (rectTransform.rect.height - data.cellSize.y * data.numRows) / (data.numRows + 1));
                data.padding = new RectOffset((int)spacingUsed.x, (int)spacingUsed.x, (int)spacingUsed.y, (int)spacingUsed.y);
                data.spacing = spacingUsed;
            }
            else {
                // Without a RectTransform, the GridLayoutGroup's current values and the current
                // numRows are kept unchanged.
                data.cellSize = gridLayout.cellSize;
                data.padding = gridLayout.padding;
                data.spacing = gridLayout.spacing;
                data.numRows = numRows;
            }
            return data;
        }

        void SetGridLayout(GridLayoutData gridLayoutData) {
            // Until CalculateContractedGridLayout or CalculateExpandedGridLayout has run,
            // gridLayout is null and the call has no effect, including on numRows.
            if (gridLayout != null) {
                gridLayout.cellSize = gridLayoutData.cellSize;
                gridLayout.padding = gridLayoutData.padding;
                gridLayout.spacing = gridLayoutData.spacing;
                numRows = gridLayoutData.numRows;
            }
        }

        private void OnEnable() {
            // Only the contracted layout is computed here. The expanded layout depends on
            // CalculateExpandedGridLayout being called separately.
            if (calculateGridLayout) {
                CalculateContractedGridLayout();
                SetGridLayout(gridLayoutContracted);
            }
            // These static event subscriptions are matched by the removals in OnDisable, so a
            // hidden page neither handles updates nor alters dialog parameters.
            CardInventoryState._onUpdateInventoryState += OnUpdateInventoryState;
            CardDetailDialog._onOpenCardDetailDialog += OnOpenCardDetailDialog;
            CardDetailDialog._onCloseCardDetailDialog += OnCloseCardDetailDialog;
            // When ShowAllCards is false, the grid starts empty with every pooled view
            // deactivated. Cards appear later through RefreshCards(true).
            if (ShowAllCards) {
                RefreshInventory();
            }
            else {
                ClearCards(true);
            }
        }
        private void OnDisable() {
            if (ViewAnimator != null) {
                bool transitionToView = ViewAnimator.IsInTransition(0); // transition between expanded and contracted views
                float normalizedTime = ViewAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime; // see if visible and final view has been reached
                // For example, a normalized time of 0.4 with no transition still counts as in
                // transition.
                IsInTransition = transitionToView || normalizedTime < 1.0f;
            }
            
            CardInventoryState._onUpdateInventoryState -= OnUpdateInventoryState;
            CardDetailDialog._onOpenCardDetailDialog -= OnOpenCardDetailDialog;
            CardDetailDialog._onCloseCardDetailDialog -= OnCloseCardDetailDialog;
            // The synthesis target references are dropped on hide. The other synthesis fields are
            // left as they are.
            synthesisCard = null;
            validForSynthesisCard = null;

            // SCScene will reset to the dummy skin after awhile, but this change should be seamless anyway
            // so clear cards so we are not showing cards with InDeployMode=true while in menus
            ClearCards(true);
        }

        public override void OnShow(GuiPageParameters parameters) {
            if (StartInLoadingState) {
                cardsLoaded.Value = false;
            }
            if (parameters != null) {
                // A callback set on the parameters runs once and is then cleared, so showing the
                // page again with the same parameters does not repeat it. In that case the
                // received-cards refresh is skipped.
                if (parameters is GuiPageCallbackParameters callbackParameters && callbackParameters.OnShow != null) {
                    callbackParameters.OnShow();
                    callbackParameters.OnShow = null;
                }
                else if (!ShowAllCards) {
                    if (refreshCoroutine != null) {
                        StopCoroutine(refreshCoroutine);
                    }
                    // Pages that do not show all cards display only the cards added in the last
                    // inventory update, replacing whatever was on screen.
                    refreshCoroutine = StartCoroutine(RefreshCards(true));
                    cardsLoaded.Value = true;
                }
            }
            

            // A full inventory is requested only when it is stale and the server is idle, which
            // avoids a second request while one is in flight. cardsLoaded remains false until
            // OnUpdateInventoryState runs.
            if (ShowAllCards && !CardInventoryState.Instance.IsUpToDate && CardInventoryState.Instance.Status == GameServer4X.Status.Idle) {
                CardInventoryState.Instance.RequestFullCardInventory();
                cardsLoaded.Value = false;

            }
        }

        private void OnCardSelected(CardView cardView)
        {
            // Raised by each visible view's _onSelected event and ignored outside select modes. It
            // reads the view's IsSelected state, adding the card by InventoryId when selected and
            // removing it otherwise.
            if (CanSelectCards())
            {
                if (cardView.IsSelected.Value)
                {
                    selectedCards[cardView.Item.InventoryId] = cardView.Item;
                }
                else
                {
                    selectedCards.Remove(cardView.Item.InventoryId);
                }

                selectedCardCount.Value = selectedCards.Count;
            }
        }

        private bool CanSelectCards()
        {
            return viewType == ViewType.ContractedToSelect || viewType == ViewType.ExpandedToSelect;
        }

        public void MovePageByAmount(int amount)
        {
            // The page wraps only to the opposite end, not by modulo. With PageCount 3, page 3 + 1
            // gives 1 and page 1 − 1 gives 3, while page 2 + 5 also lands on 1.
            CurrentPageNum.Value += amount;

            if(CurrentPageNum > PageCount)
            {
                CurrentPageNum.Value = 1;
            }

            if(CurrentPageNum < 1)
            {
                CurrentPageNum.Value = PageCount;
            }
            // Only the page views are rebuilt from the existing list. Nothing is re-filtered or
            // re-sorted.
            if (gameObject.activeInHierarchy) {
                if (refreshCoroutine != null) {
                    StopCoroutine(refreshCoroutine);
                }
                refreshCoroutine = StartCoroutine(RefreshCards());
            }
        }

        public void Refresh()
        {
            RefreshInventory();
        }

        public void RefreshStates()
        {
            // Restyles only the views already on the page, without rebuilding or re-paging, and
            // re-enables refreshing for later calls.
            RefreshEnabled = true;

            CardViewManager.Instance.FlushAll();

            var cardViews = currentVisibleCards.Value;
            for (int i = 0; i < cardViews.Count; ++i)
            {
                RefreshState(cardViews[i]);
            }
        }

        public void RefreshState(CardView cardView)
        {
            // The selection style is chosen with favourites first, then select, otherwise
            // show-info. A view is marked selected only in select modes, and only if its
            // InventoryId is in selectedCards.
            var card = cardView.Item;

            var isSelected = false;
            var selectionType = CardView.SelectionType.ShowInfo;

            if (IsFavouritesView())
            {
                selectionType = CardView.SelectionType.Favourites;
            }
            else if (CanSelectCards())
            {
                selectionType = CardView.SelectionType.Select;
                isSelected = selectedCards.ContainsKey(card.InventoryId);
            }

            cardView.SetButton(selectionType);
            cardView.SetSelected(isSelected);
            // Configuration is allowed only at the contracted size.
            cardView.CanConfigure = IsContractedView();
            cardView.SetDisabled(card.NetworkBusy);

            // Highlights at most one card: the one whose InventoryId matches
            // validForSynthesisCard, and only while that card is not network busy.
            var showForSynthesis = synthesisActive && validForSynthesisCard != null && validForSynthesisCard.InventoryId == card.InventoryId;
            cardView.SetValidForSynthesis(!card.NetworkBusy && showForSynthesis);
            cardView.RefreshImmediate();
        }

        private void OnUpdateInventoryState(UpdateInventoryState inventoryState)
        {
            // cardsBusy means this update follows a confirmed discard. In expanded select mode
            // with souls gained, a results dialog shows the total, and the count is reset so it is
            // reported only once.
            if(cardsBusy.Value)
            {
                if (viewType == ViewType.ExpandedToSelect && discardSoulsGained > 0)
                {
                    List<ResourceAmount> resources = new List<ResourceAmount>();
                    resources.Add(new ResourceAmount(Resources.Souls, discardSoulsGained));
                    discardSoulsGained = 0;
                    StorePurchaseResultDialogParameters dialogParameters = new StorePurchaseResultDialogParameters(resources);
                    DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_store_purchase_results_page, dialogParameters));
                }
            }


            cardsLoaded.Value = true;

            // RefreshEnabled is forced on here so that a flag left cleared elsewhere cannot block
            // the rebuild after new inventory data arrives.
            if (autoUpdateOnInventoryStateChange) {
                RefreshEnabled = true;
                if (ShowAllCards) {
                    RefreshInventory();
                }
                else {
                    if (refreshCoroutine != null) {
                        StopCoroutine(refreshCoroutine);
                    }
                    refreshCoroutine = StartCoroutine(RefreshCards(true));
                }
            }
        }

        private void OnOpenCardDetailDialog(CardDetailDialogParameters pageParameters)
        {
            // Copies this page's sort and filter criteria into the parameters handed to the detail
            // dialog. During synthesis they are left untouched. Because the event is static, every
            // enabled page writes into the same parameters and the last subscriber's values
            // remain.
            if (!synthesisActive.Value)
            {
                if (pageParameters.cardRef.GetCardType() == CardTypes.Monster)
                {
                    if (pageParameters.inSquadView)
                    {
                        // In squad view, the squad grid order and the squad's base are used
                        // instead, but only when the card's squad is found. Otherwise the
                        // parameters keep their incoming values.
                        Squad squad = SquadState.Instance.Squads.FindValue(s => s.SquadId == pageParameters.cardRef.SquadId);
                        if (squad != null)
                        {
                            pageParameters.monsterMainSortType = MonsterSortType.SquadGrid;
                            pageParameters.monsterSecondarySortType = MonsterSortType.None;
                            pageParameters.sortDecending = true;
                            pageParameters.baseId = squad.BaseId;
                        }
                    }
                    else
                    {
                        pageParameters.monsterMainSortType = monsterMainSortType;
                        pageParameters.monsterSecondarySortType = monsterSecondarySortType;
                        pageParameters.sortDecending = sortDecending.Value;
                    }
                }
                else
                {
                    if (pageParameters.inSquadView)
                    {
                        Squad squad = SquadState.Instance.Squads.FindValue(s => s.SquadId == pageParameters.cardRef.SquadId);
                        if (squad != null)
                        {
                            pageParameters.commanderSortType = CommanderSortType.SquadGrid;
                            pageParameters.sortDecending = true;
                            pageParameters.baseId = squad.BaseId;
                        }
                    }
                    else
                    {
                        pageParameters.commanderSortType = commanderSortType;
                        pageParameters.sortDecending = sortDecending.Value;
                    }

                    // The commander filter is copied in both squad and non-squad cases.
                    pageParameters.commanderFilterType = commanderFilterType;
                }
            }
        }

        private void OnCloseCardDetailDialog(Card card, bool inSquadView)
        {
            // Moves to the page holding the card that was just viewed. For example, with 10 cards
            // per page and 2 extras, index 13 gives 1 + 15/10 = page 2. Nothing happens during
            // synthesis, in squad view, or when the card is no longer in the list.
            if (card != null)
            {
                if (!synthesisActive.Value && !inSquadView)
                {

                    int index = 0;
                    int numItems = cards.Count;
                    // A linear search by InventoryId. When it reaches numItems, the card is
                    // absent.
                    while (index < numItems && cards[index].InventoryId != card.InventoryId) { index++; }

                    if (index < numItems)
                    {
                        int iNumExtraCards = 0;
                        if (CanShowExtraCards())
                        {
                            iNumExtraCards = extraItems != null ? extraItems.Length : 0;
                        }
                        var newPageNum = 1 + ((index + iNumExtraCards) / NumCardsPerPage);
                        if (newPageNum != CurrentPageNum.Value)
                        {
                            MovePageByAmount(newPageNum - CurrentPageNum.Value);
                        }
                    }
                }
            }
        }

        private bool IsCardInAnySquad(string inventoryId)
        {
            // Starts from the saved squad state and then lets each configurator's pending edits
            // override it. An added card counts as in a squad and a removed card as not, with
            // later configurators taking precedence.
            var isCardInSquad = SquadState.Instance.GetSquadContainingCard(inventoryId) != null;

            if (SquadConfigurators != null)
            {
                for (int i = 0; i < SquadConfigurators.Count; ++i)
                {
                    var squadConfigurator = SquadConfigurators[i];
                    if (squadConfigurator != null)
                    {
                        if (squadConfigurator.IsCardAddedToSquad(inventoryId))
                        {
                            isCardInSquad = true;
                        }
                        else if (squadConfigurator.IsCardRemovedFromSquad(inventoryId))
                        {
                            isCardInSquad = false;
                        }
                    }
                }
            }

            return isCardInSquad;
        }

        public void SetFavourites()
        {
            // Marks only the selected views on the current page. Cards selected on other pages
            // stay in selectedCards without being marked.
            var cardViews = currentVisibleCards.Value;
            for (int i = 0; i < cardViews.Count; ++i)
            {
                var cardView = cardViews[i];
                if (cardView.IsSelected.Value)
                {
                    cardView.SetFavourite(true);
                }
            }                     
        }

        public void DiscardSelection()
        {
            // Sums souls from each card's rarity discard value and skips network-busy cards. For
            // example, selected cards worth 5 and 20, with the 5 one busy, give a total of 20 and
            // one id.
            List<string> discardCardIds = new List<string>();
            discardSoulsGained = 0;
            foreach(Card cardToDiscard in selectedCards.Values)
            {
                if(!cardToDiscard.NetworkBusy)
                {
                    discardCardIds.Add(cardToDiscard.InventoryId);
                    discardSoulsGained += GameDefinitions.Rarities[cardToDiscard.CardRarity].DiscardValue;
                }
            }
            if(discardCardIds.Count > 0)
            {
                OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.SACRIFICE_WARNING_TITLE);
                OptionallyLocalisedString message = new OptionallyLocalisedString(Strings.SACRIFICE_WARNING_DESC);
                // Runs only on confirmation. It marks the visible selected views busy, sends the
                // id list captured when the dialog opened, clears the selection and sets cardsBusy
                // so that the next inventory update reports the souls. If the dialog is cancelled,
                // the selection stays.
                ConfirmationDialogParameters dialogParameters = new ConfirmationDialogParameters(message, title, () =>
                {
                    for (int i = 0; i < currentVisibleCards.Value.Count; ++i)
                    {
                        var cardView = currentVisibleCards.Value[i];
                        if (cardView.IsSelected.Value && !cardView.Item.NetworkBusy.Value)
                        {
                            cardView.Item.NetworkBusy.Value = true;
                        }
                    }
                    CardInventoryState.Instance.RequestDiscardCards(discardCardIds);

                    selectedCards.Clear();
                    selectedCardCount.Value = 0;
                    cardsBusy.Value = true;
                });
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, dialogParameters));
            }
        }
       
        void RefreshInventory() {
            // The old fill is stopped before `cards` is replaced, so no running coroutine keeps
            // reading a list that is being rebuilt.
            if (RefreshEnabled && !IsArenaEnteringBattle && gameObject.activeInHierarchy)
            {
                if (refreshCoroutine != null)
                {
                    StopCoroutine(refreshCoroutine);
                }
                UpdateCardsFromInventory();
                SortCards();
                refreshCoroutine = StartCoroutine(RefreshCards());
            }
        }

        void UpdateCardsFromInventory()
        {
            // Resetting cardsBusy here means the souls dialog can appear only on the update that
            // arrives before the next rebuild.
            cardsBusy.Value = false;

            cards.Clear();

            if (cardType == CardTypes.Commander)
            {
                // The predicate keeps every commander when includeCardsInUnits is set, and
                // otherwise only those outside all squads.
                cards = CardInventoryState.Instance.GetCommanders(commanderFilterType, (commander) =>
                {
                    return includeCardsInUnits || !IsCardInAnySquad(commander.InventoryId);
                });
            }
            else
            {
                // Sacrifice filtering applies only at the expanded select size. The contracted
                // select view lists every card.
                var canSacrifice = viewType == ViewType.ExpandedToSelect;

                var monsterDictionary = CardInventoryState.Instance.GetMonsters(CardInventoryState.Group.Real);
                foreach (var monster in monsterDictionary)
                {
                    // Null and fake entries are dropped, then squad, synthesis and sacrifice
                    // filters are applied in turn. A card must pass all three to be shown.
                    if (monster.Value != null && !monster.Value.IsFake)
                    {
                        if (!includeCardsInUnits && IsCardInAnySquad(monster.Value.InventoryId))
                        {
                            continue;
                        }

                        if (synthesisActive && !CanUseForSynthesis(synthesisCard, monster.Value))
                        {
                            continue;
                        }

                        if(canSacrifice && !CanUseForSacrifice(monster.Value))
                        {
                            continue;
                        }

                        cards.Add(monster.Value);
                    }
                }
            }

            int iNumExtraCards = 0;
            if (CanShowExtraCards())
            {
                iNumExtraCards = extraItems != null ? extraItems.Length : 0;
            }
            
            // For example, 23 cards plus 2 extras at 10 per page give ceil(2.5) = 3 pages. In
            // favourites views only favourite cards are counted, and an empty list still yields 1
            // page, with the current page clamped down to fit.
            PageCount.Value = Mathf.Max(Mathf.CeilToInt((float)(GetCardCountForView(cards.Count) + iNumExtraCards) / NumCardsPerPage), 1);
            CurrentPageNum.Value = Mathf.Min(CurrentPageNum.Value, PageCount.Value);
        }

        private bool CanShowExtraCards()
        {
            // Extras are hidden during synthesis and in select modes, as well as when
            // ShowExtraCards is off.
            return !synthesisActive && !CanSelectCards() && ShowExtraCards.Value;
        }

        private bool CanUseForSynthesis(Card target, Card source)
        {
            // With no target, every card qualifies.
            if (target == null)
                return true;

            // The target must accept the source first. Then synthesisAcquire decides whether the
            // skill must be acquirable or enhanceable.
            if(target.CanSynthesise(source))
            {
                if(synthesisAcquire)
                {
                    return source.CanSynthesisAcquireSkill(target, synthesisSkill);
                }
                else
                {
                    return source.CanSynthesisEnhance(target, synthesisSkill);
                }
            }
            return false;
        }

        private bool CanUseForSacrifice(Card card)
        {
            // Favourites and cards in any squad, including pending configurator changes, are never
            // offered for sacrifice.
            return !card.IsFavourite && !IsCardInAnySquad(card.InventoryId);
        }

        void SortCards()
        {
            if (cardType == CardTypes.Commander)
            {
                // Commanders use one key plus the direction. Monsters use the main key, then the
                // secondary key, then the direction.
                Commander.Sort(cards, commanderSortType, sortDecending.Value);
            }
            else
            {
                Monster.Sort(cards, monsterMainSortType, monsterSecondarySortType, sortDecending.Value);
            }
        }

        public void DisableCards() {
            // Hides every child of the grid, disabling its Canvas where one exists instead of
            // deactivating the GameObject. The visible list and the pools are left unchanged.
            int childCount = cardGrid.transform.childCount;
            for (int i = 0; i < childCount; i++) {
                var child = cardGrid.transform.GetChild(i);
                var canvas = child.GetComponent<Canvas>();
                if (canvas != null) {
                    canvas.enabled = false;
                }
                else {
                    child.gameObject.SetActive(false);
                }
            }
        }

        public void ClearCards(bool hideIfVisible) {
            // Unsubscribing before the list is emptied stops a reused pool view from calling
            // OnCardSelected twice. The list is cleared in place, so bindings keep the same
            // instance.
            int iNumCards = currentVisibleCards.Value.Count;
            for (int i = 0; i < iNumCards; i++) {
                currentVisibleCards.Value[i]._onSelected -= OnCardSelected;
            }
            currentVisibleCards.Value.Clear();

            if (hideIfVisible) {
                // gameObject.SetActive(false) causes horrendous 4s-30s freeze when spamming enable/disable (non visibility check) and instantiating cards while setting active false
                // see https://forum.unity.com/threads/intantiate-freeze-after-calling-setactive-false.1151738/
                for (int i = 0; i < CardPrefabPool.Count; i++) {
                    // Without hideIfVisible, the pooled card views stay active for reuse in place,
                    // while extras are always deactivated below.
                    CardPrefabPool[i].OnDeactivate(false);
                }
            }
            for (int i = 0; i < ExtraPrefabPool.Count; i++) {
                ExtraPrefabPool[i].gameObject.SetActive(false);
            }
        }


        void DeactivateNonVisibleCards() {

            // Visible views always occupy pool slots 0 to count−1, because InstantiateCard takes
            // the slot at the current count. Every slot after that is deactivated.
            int iNumVisibleCards = currentVisibleCards.Value.Count;

            // gameObject.SetActive(false) causes horrendous 4s-30s freeze when spamming enable/disable (non visibility check) and instantiating cards while setting active false
            // see https://forum.unity.com/threads/intantiate-freeze-after-calling-setactive-false.1151738/

            for (int i = iNumVisibleCards; i < CardPrefabPool.Count; i++) {
                CardPrefabPool[i].OnDeactivate(false);                
            }
        }

        void InstantiateCard(Card card, RectTransform parentGrid, int siblingIndex) {
            // The slot used is the current visible count. For example, with 3 visible cards and a
            // pool of 3, iCardIndex is 4, one view is spawned, and slot index 3 is used.
            int iCardIndex = currentVisibleCards.Value.Count + 1;
            if (CardPrefabPool.Count < iCardIndex) {
                // resize card pool to support more cards
                int iPrefabsToCreate = iCardIndex - CardPrefabPool.Count;
                for (int i = 0; i < iPrefabsToCreate; i++) {
                    var cardInstance = ObjectUtils.SpawnPrefab(cardViewPrefab, cardGrid);
                    CardPrefabPool.Add(cardInstance.GetComponent<CardView>());
                }
            }

            var cardView = CardPrefabPool[iCardIndex-1];
            // The view is added to currentVisibleCards last, so the slot index above is based on
            // the count before this card was added.
            cardView.OnActivate();
            cardView.Item = card;
            cardView._onSelected += OnCardSelected;


            cardView.transform.SetSiblingIndex(siblingIndex);

            var dragHandle = cardView.GetComponent<CardDragHandler>();
            if (dragHandle != null)
            {
                dragHandle.DragAreaRoot = CardDragAreaRoot;
                dragHandle.DragArea = CardDragArea;
                dragHandle.TimeToBeginDrag = InventoryTimeToBeginDrag;
            }
            
            // Applies the selection, configure, busy and synthesis styling for the current mode
            // before the view is listed.
            RefreshState(cardView);

            currentVisibleCards.Value.Add(cardView);
        }

        /// <summary>
        /// The default sibling position comes after the extras and the cards already shown. For
        /// example, 2 extras and 3 visible cards give position 5. This count checks ShowExtraCards
        /// only, not CanShowExtraCards.
        /// </summary>
        void InstantiateCard(Card card, int siblingIndex = -1) {
            if(siblingIndex < 0)
            {
                int iNumExtraCards = 0;
                if (ShowExtraCards.Value)
                {
                    iNumExtraCards = extraItems != null ? extraItems.Length : 0;
                }
                siblingIndex = iNumExtraCards + currentVisibleCards.Value.Count;       
            }
            InstantiateCard(card, cardGrid, siblingIndex);
        }

        // only instantiate cards for the current page, used when page number is clicked
        // This leaves left over prefab instances in the card prefab pool which can be reused when scrolling pages
        IEnumerator RefreshCards(bool instantiateReceivedCards = false) {
            // The pool is seeded from the grid's existing children on the first run. One view is
            // spawned if there are none, so the pool is never empty afterwards.
            if (cardGrid != null) {
                // init card prefab pool with size = num cards in prefab
                if (CardPrefabPool.Count == 0) {
                    int childCount = cardGrid.transform.childCount;
                    for (int i = 0; i < childCount; i++) {
                        CardPrefabPool.Add(cardGrid.transform.GetChild(i).GetComponent<CardView>());
                    } 
                    
                    if (CardPrefabPool.Count == 0) {
                        var cardPrefab = ObjectUtils.SpawnPrefab(cardViewPrefab, cardGrid);
                        CardPrefabPool.Add(cardPrefab.GetComponent<CardView>());
                    }
                }

                // Only extras beyond the current pool size are spawned, so each extraItems entry
                // is instantiated once across refreshes.
                int extraPrefabPoolAllocSize = extraItems != null ? extraItems.Length : 0;
                int numExtra = extraPrefabPoolAllocSize - ExtraPrefabPool.Count;
                for (int i = 0; i < numExtra; i++) {
                    var cardExtra = ObjectUtils.SpawnPrefab(extraItems[i], cardGrid);
                    ExtraPrefabPool.Add(cardExtra.transform);
                }

                // clear all cards
                ClearCards(!InstantiateCardsInstantly);

                // In a gradual fill, the pooled views were just hidden and a frame passes before
                // the refill. In an instant fill, they stay active and are reused in place, and
                // leftovers are deactivated at the end.
                if (!InstantiateCardsInstantly) {
                    yield return null;
                }

                IEnumerator instantiateIEnumerator = null;

                // Received-only mode adds just the last update's cards. A zero page size shows all
                // cards, and anything else shows the current page.
                if (instantiateReceivedCards)
                {
                    instantiateIEnumerator = InstantiateReceivedCards();
                }
                else
                {
                    if (NumCardsPerPage == 0)
                    {
                        instantiateIEnumerator = InstantiateAllCards();
                    }
                    else
                    {
                        instantiateIEnumerator = InstantiateCardsForPage(CurrentPageNum.Value);
                    }
                }

                // Forwarding each inner yield runs the sub-routine as part of this coroutine, so
                // stopping refreshCoroutine also stops the inner fill.
                while (instantiateIEnumerator.MoveNext())
                {
                    yield return instantiateIEnumerator.Current;
                }


                // Pool slots left over from a larger previous page are deactivated here, after the
                // new page has been filled.
                DeactivateNonVisibleCards();
            }
        }

        IEnumerator InstantiateReceivedCards()
        {
            // Only ids found among the real monsters are added, appended after any views already
            // shown. Other ids are skipped silently.
            var cardIdEnumerator = CardInventoryState.Instance.CardsAddedLastUpdate.GetEnumerator();
            while (cardIdEnumerator.MoveNext())
            {
                string id = cardIdEnumerator.Current;
                Monster monsterCard = null;
                if (CardInventoryState.Instance.GetMonsters(CardInventoryState.Group.Real).TryGetValue(id, out monsterCard))
                {
                    InstantiateCard(monsterCard);

                    if (!InstantiateCardsInstantly)
                    {
                        yield return null;
                    }
                }
            }
        }

        IEnumerator InstantiateCardsForPage(int pageNumber) {
            if (cardGrid != null) {
                // For example, with 10 per page and 2 extras, page 1 shows both extras and then
                // cards 0 to 7. On page 2, cardIndex 10 is reduced by 2 and extraCardsToShow is 0,
                // so cards 8 to 17 appear.
                int cardIndex = NumCardsPerPage * (pageNumber - 1);
                int startIndex = GetCardCountForView(cardIndex);
                int extraCardsCount = 0;
                int extraCardsToShow = 0;
                if (CanShowExtraCards())
                {
                    extraCardsCount = extraItems != null ? extraItems.Length : 0;
                    extraCardsToShow = Mathf.Clamp(extraCardsCount - startIndex, 0, NumCardsPerPage);
                    if (pageNumber > 1)
                    {
                        cardIndex -= extraCardsCount;
                    }
                }

                
                // instantiate for current page
                int rowIndex = 0;
                float startTime = Time.realtimeSinceStartup;
                // Extras take the first sibling positions, so they sit at the top-left of the grid
                // ahead of the cards.
                for (int i = startIndex; i < extraCardsToShow; i++) {
                    var card = ExtraPrefabPool[i].gameObject;
                    card.SetActive(true);
                    card.transform.SetSiblingIndex(i - startIndex);
                    rowIndex++;
                    // Yields only once the real-time budget is used up, then restarts the timer,
                    // so each frame places as many items as fit in InstantiateCardsYieldTime.
                    if (!InstantiateCardsInstantly && Time.realtimeSinceStartup - startTime > InstantiateCardsYieldTime) {
                        yield return null;
                        startTime = Time.realtimeSinceStartup;
                    }
                }

                // The slots left after the extras. The loop stops when those slots are full or the
                // list runs out.
                int cardCount = NumCardsPerPage - extraCardsToShow;
                while (currentVisibleCards.Value.Count < cardCount && cardIndex < cards.Count)
                {
                    var card = cards[cardIndex];
                    // In favourites views, non-favourite cards are skipped without using a slot,
                    // while cardIndex still advances past them.
                    if (IsCardVisibleForView(card))
                    {
                        InstantiateCard(card);
                        rowIndex++;
                        if (!InstantiateCardsInstantly && Time.realtimeSinceStartup - startTime > InstantiateCardsYieldTime)
                        {
                            yield return null;
                            startTime = Time.realtimeSinceStartup;
                        }
                    }
                    cardIndex++;
                }
                // The list was changed in place, so listeners are notified explicitly after the
                // page is complete.
                currentVisibleCards.MarkChanged();

            }
        }

        /// <summary>
        /// Places every card in the list with no paging, no extras and no favourites filter, under
        /// the same per-frame time budget.
        /// </summary>
        IEnumerator InstantiateAllCards() {
            if (cardGrid != null) {
                // create all items - used by favourite view
                int rowIndex = 0;
                float startTime = Time.realtimeSinceStartup;
                for (int i = 0; i < cards.Count; i++) {
                    InstantiateCard(cards[i]);
                    rowIndex++;
                    if (!InstantiateCardsInstantly && Time.realtimeSinceStartup - startTime > InstantiateCardsYieldTime) {
                        yield return null;
                        startTime = Time.realtimeSinceStartup;
                    }
                }

            }
        }

        bool IsCardVisibleForView(Card card)
        {
            // Any card is visible outside favourites modes. Inside them, only favourite cards are.
            return card.IsFavourite || (viewType != ViewType.ContractedToFavourites && viewType != ViewType.ExpandedToFavourites);
        }

        /// <summary>
        /// Converts a raw list index into the number of cards the current view actually shows
        /// before it. For example, favourite flags T, F, T, T, F over the first 5 cards give 3 in
        /// favourites mode and 5 otherwise.
        /// </summary>
        int GetCardCountForView(int cardIndex)
        {
            int iNumCards = 0;
            if (viewType == ViewType.ContractedToFavourites || viewType == ViewType.ExpandedToFavourites)
            {
                for (int i = 0; i < cardIndex; i++)
                {
                    if (cards[i].IsFavourite)
                    {
                        iNumCards++;
                    }
                }
            }
            else
            {
                iNumCards = cardIndex;
            }
            return iNumCards;
        }
    }
}
