/*
 * Runs the page where the player arranges monster and commander cards into squads for one base at
 * a time, and sends changed squads to the server. On the first enable, WaitForStates measures the
 * inventory grid layouts and waits for the card inventory before enabling the view managers.
 * OnShow and OnReset call PopulatePage, which picks a base and squad from the page parameters and
 * from BaseState and SquadState, requesting either state from the server when its status is None.
 * UpdateCurrentBaseSquads then rebuilds the pooled expanded and collapsed squad objects through
 * PopulateCurrentBaseSquadsCoroutine. Card drops from the configurators pass through the
 * OnAdd/OnRemove checks into ConfirmAddCard or ConfirmRemoveCard, which edit Squad.SquadCards
 * locally and set isDirty, so Update sends the edits in one batch through ApplyChangesToServer.
 * The page also switches between the squad view and the synthesis page, and tracks which inventory
 * tab and view type are shown.
 */
#define ENABLE_ASSERTS

using static GameServer4X;
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Server = Lorsalio.Server;

namespace MileRa
{
	public class SquadConstructionPage : GuiPageContent
	{
		/// <summary>
		/// The inventory tab shown now; it starts as Monster, the Show*Tab methods and PopulatePage
		/// set it, and OnPageChanged reads it to decide whether to switch tabs.
		/// </summary>
		public readonly Bindable<CardTypes> CardTypeToDisplay = new Bindable<CardTypes>(CardTypes.Monster);
		public readonly Bindable<bool> SquadsLoaded = new Bindable<bool>(false);
		public readonly Bindable<bool> BasesLoaded = new Bindable<bool>(false);
		public readonly Bindable<bool> IsArenaSquad = new Bindable<bool>(false);
		public readonly Bindable<bool> IsArenaEnteringBattle = new Bindable<bool>(false);
		/// <summary>
		/// Recomputed by RefreshSquadsState: it is true only when the SquadView of each
		/// configurator that has one is in the Idle state.
		/// </summary>
		public readonly Bindable<bool> SquadsValid = new Bindable<bool>(false);
		public readonly Bindable<bool> IsFavourites = new Bindable<bool>(false);
		public readonly Bindable<Base> CurrentBase = new Bindable<Base>();
		public readonly Bindable<List<Base>> Bases = new Bindable<List<Base>>();
		public readonly Bindable<SquadViewType> ViewType = new Bindable<SquadViewType>();
		/// <summary>
		/// Set at the end of WaitForStates; OnEnable runs that coroutine only while this is false,
		/// and RefreshPage swaps between the squad and synthesis pages only once it is true.
		/// </summary>
		public readonly Bindable<bool> SetUpComplete = new Bindable<bool>(false);

		[SerializeField] private RectTransform squadListGrid;
		[SerializeField] private GameObject squadPrefab;
		[SerializeField] private RectTransform squadCollapsedListGrid;
		[SerializeField] private GameObject squadCollapsedPrefab;
		/// <summary>
		/// Handed to every squad configurator through SetDragDropParams.
		/// </summary>
		[SerializeField] private float timeToBeginDrag;
		[SerializeField] private InputDropHandler inventoryDropHandler;
		[SerializeField] private GameObject dragAreaCommander;
		[SerializeField] private GameObject dragAreaMonster;
		[SerializeField] private GameObject dragAreaRoot;
		[SerializeField] private InventoryPage monsterInventoryPage;
		[SerializeField] private InventoryPage commanderInventoryPage;
		[SerializeField] private BaseDropDownListView baseDropDownListView;
		[SerializeField] private Image squadBlockingImage;
		[SerializeField] private GameObject squadPage;
		[SerializeField] private SynthesisPage synthesisPage;
		/// <summary>
		/// When false, no add or remove handlers are wired to the configurators, the inventories
		/// are neither measured nor refreshed, and every CardView gets CanConfigure set to false.
		/// </summary>
		[SerializeField] private bool canConfigure = true;
		/// <summary>
		/// Each button is clicked in array order by WaitForStates, and again by RefreshPage when
		/// the synthesis page closes.
		/// </summary>
		[SerializeField] private Button[] onConstructPage;
		/// <summary>
		/// onExpandPage and onContractPage are clicked from code to drive the expanded and
		/// contracted inventory states, not only by the player.
		/// </summary>
		[SerializeField] private Button onExpandPage;
		[SerializeField] private Button onContractPage;
		public UnityEvent onCoveredEvent;
		public UnityEvent onCloseSquadList;

		/// <summary>
		/// One configurator per active expanded squad object, in slot order: entry i shows
		/// squads[i], or a locked slot when i is past the end of squads. ClearSquadConfigurators
		/// empties it before each rebuild.
		/// </summary>
		private List<SquadConfigurator> squadConfigurators = new List<SquadConfigurator>();
		/// <summary>
		/// Collapsed-list counterpart of squadConfigurators, filled in the same slot order.
		/// </summary>
		private List<SquadConfigurator> squadCollapsedConfigurators = new List<SquadConfigurator>();
		/// <summary>
		/// Squads of the current base sorted by SquadIndex, or a single squad when the page shows a
		/// squad that has no base in Bases.
		/// </summary>
		private List<Squad> squads = new List<Squad>();
		private ScrollRectVerticalSnap scrollRectVerticalSnap;
		/// <summary>
		/// Index into Bases.Value; -1 means a single squad is shown without a base, and
		/// OnBaseChanged wraps values outside the list.
		/// </summary>
		private int baseIndex;
		/// <summary>
		/// Id of the focused squad; it picks the starting page after a rebuild and is the squad
		/// snapshotted by BookmarkCurrentPage.
		/// </summary>
		private string currentSquadId;
		/// <summary>
		/// Cleared while ConfirmAddCard or ConfirmRemoveCard edit squads, so RefreshInventory calls
		/// raised by ConfigurableSquad listeners during the edit do nothing.
		/// </summary>
		private bool refreshEnabled = true;
		/// <summary>
		/// Grid layouts are measured once for the lifetime of this component, on the first
		/// WaitForStates run.
		/// </summary>
		private bool gridLayoutsInitialised;
		/// <summary>
		/// Zero until the pool is built; then the largest MaximumAllowableSquads across the bases
		/// known at that moment.
		/// </summary>
		private int SquadPrefabPoolSize;

		private List<GameObject> SquadPrefabPool = new List<GameObject>();

		/// <summary>
		/// Set by the confirm methods when applyToServer is true; Update clears it after one
		/// ApplyChangesToServer, so several edits made in one frame go out in a single request.
		/// </summary>
		private bool isDirty;
		/// <summary>
		/// Whether the monster inventory was expanded when multi-select began, so leaving
		/// multi-select can restore that state.
		/// </summary>
		private bool multiSelectStartedExpanded;

		private SquadConstructionPageParameters squadConstructionParams;

		/// <summary>
		/// Pending server squads keyed by SquadId, so later edits to the same squad overwrite
		/// earlier ones; it is emptied after each request.
		/// </summary>
		private DictionaryWithDefault<string, Server.Squad> serverSquadsModified = new DictionaryWithDefault<string, Server.Squad>();

		/// <summary>
		/// Set by OnHide from the squad page animator, and read by CheckForTransition on the next
		/// enable.
		/// </summary>
		public bool IsInTransition { get; private set; }

		public void ShowMonsterTab()
		{
			if (monsterInventoryPage != null)
			{
				// The argument is evaluated before CardTypeToDisplay changes on the next line, so
				// it tells the inventory whether the monster tab was already the one shown.
				monsterInventoryPage.RefreshInventoryToView(CardTypeToDisplay.Value == CardTypes.Monster);
				CardTypeToDisplay.Value = CardTypes.Monster;
				IsFavourites.Value = false;
				// The new view type follows the inventory's current contracted or expanded state,
				// so that state is kept when the tab changes.
				ViewType.Value = (monsterInventoryPage.IsContractedView() ? SquadViewType.MonstersContracted : SquadViewType.MonstersExpanded);
				monsterInventoryPage.Refresh();
			}
		}

		/// <summary>
		/// Same steps as ShowMonsterTab for the commander inventory, except that no Refresh call
		/// follows.
		/// </summary>
		public void ShowCommanderTab()
		{
			if (commanderInventoryPage != null)
			{
				commanderInventoryPage.RefreshInventoryToView(CardTypeToDisplay.Value == CardTypes.Commander);
				CardTypeToDisplay.Value = CardTypes.Commander;
				IsFavourites.Value = false;
				ViewType.Value = (commanderInventoryPage.IsContractedView() ? SquadViewType.CommandersContracted : SquadViewType.CommandersExpanded);
			}
		}

		/// <summary>
		/// Favourites are drawn from the monster inventory, so the card type stays Monster and only
		/// IsFavourites tells the two tabs apart.
		/// </summary>
		public void ShowFavouriteTab()
		{
			if (monsterInventoryPage != null)
			{
				CardTypeToDisplay.Value = CardTypes.Monster;
				IsFavourites.Value = true;
				monsterInventoryPage.RefreshInventoryToFavourites();
				ViewType.Value = (monsterInventoryPage.IsContractedView() ? SquadViewType.FavouritesContracted : SquadViewType.FavouritesExpanded);
			}
		}

		/// <summary>
		/// Entering multi-select forces the monster inventory into its expanded view and remembers
		/// the earlier state; leaving restores that state and the matching view type.
		/// </summary>
		public void ShowMultiSelect(bool active)
		{
			bool expanded = monsterInventoryPage.IsExpandedView();
			CardTypeToDisplay.Value = CardTypes.Monster;
			IsFavourites.Value = false;

			if (active)
			{
				multiSelectStartedExpanded = expanded;

				if (!expanded && onExpandPage != null)
				{
					onExpandPage.onClick.Invoke();
				}

				monsterInventoryPage.ExpandInventoryToSelect(true);
				ViewType.Value = SquadViewType.MultiSelectExpanded;
			}
			else
			{
				// Example: multi-select began contracted, so entering clicked expand; on leaving,
				// expanded is true and multiSelectStartedExpanded is false, so contract is
				// clicked. In every other case where the button exists, expand is clicked instead.
				if (expanded && !multiSelectStartedExpanded && onContractPage != null)
				{
					onContractPage.onClick.Invoke();
				}
				else if (onExpandPage != null)
				{
					onExpandPage.onClick.Invoke();
				}

				monsterInventoryPage.ExpandInventoryToView(multiSelectStartedExpanded);
				ViewType.Value = (multiSelectStartedExpanded ? SquadViewType.MonstersExpanded : SquadViewType.MonstersContracted);
			}
		}

		/// <summary>
		/// Maps each Contracted view type to its Expanded twin or back, and calls the matching
		/// expand method on both inventory pages; a view type already in the requested state, or
		/// any other value, leaves everything unchanged.
		/// </summary>
		public void ExpandView(bool expand)
		{
			if (expand)
			{
				if (ViewType.Value == SquadViewType.MonstersContracted)
				{
					ViewType.Value = SquadViewType.MonstersExpanded;
					monsterInventoryPage.ExpandInventoryToView(expand);
					commanderInventoryPage.ExpandInventoryToView(expand);
				}
				else if (ViewType.Value == SquadViewType.CommandersContracted)
				{
					ViewType.Value = SquadViewType.CommandersExpanded;
					monsterInventoryPage.ExpandInventoryToView(expand);
					commanderInventoryPage.ExpandInventoryToView(expand);
				}
				else if (ViewType.Value == SquadViewType.FavouritesContracted)
				{
					ViewType.Value = SquadViewType.FavouritesExpanded;
					monsterInventoryPage.ExpandInventoryToFavourites(expand);
					commanderInventoryPage.ExpandInventoryToFavourites(expand);
				}
				else if (ViewType.Value == SquadViewType.MultiSelectContracted)
				{
					ViewType.Value = SquadViewType.MultiSelectExpanded;
					monsterInventoryPage.ExpandInventoryToSelect(expand);
					commanderInventoryPage.ExpandInventoryToSelect(expand);
				}
			}
			else
			{
				if (ViewType.Value == SquadViewType.MonstersExpanded)
				{					
					ViewType.Value = SquadViewType.MonstersContracted;
					monsterInventoryPage.ExpandInventoryToView(expand);
					commanderInventoryPage.ExpandInventoryToView(expand);
				}
				else if (ViewType.Value == SquadViewType.CommandersExpanded)
				{
					ViewType.Value = SquadViewType.CommandersContracted;
					monsterInventoryPage.ExpandInventoryToView(expand);
					commanderInventoryPage.ExpandInventoryToView(expand);
				}
				else if (ViewType.Value == SquadViewType.FavouritesExpanded)
				{
					ViewType.Value = SquadViewType.FavouritesContracted;
					monsterInventoryPage.ExpandInventoryToFavourites(expand);
					commanderInventoryPage.ExpandInventoryToFavourites(expand);
				}
				else if (ViewType.Value == SquadViewType.MultiSelectExpanded)
				{
					ViewType.Value = SquadViewType.MultiSelectContracted;
					monsterInventoryPage.ExpandInventoryToSelect(expand);
					commanderInventoryPage.ExpandInventoryToSelect(expand);
				}
			}
		}


		void Awake()
		{
			if (squadListGrid != null)
			{
				// The scroll snap sits on the parent of the squad grid; it gives OnPageChanged its
				// events and receives the starting page after each rebuild.
				scrollRectVerticalSnap = squadListGrid.parent.GetComponent<ScrollRectVerticalSnap>();
			}
		}

		void OnEnable()
		{
			// The whole body is skipped while the FTUEPhaseTypes.UnitTutorial phase is active;
			// OnDisable uses the same check before it unsubscribes.
			if (!MonoSingleton<FTUEManager>.Instance.IsPhaseActive(FTUEPhaseTypes.UnitTutorial))
			{				
				HLAssert.True(squadConfigurators != null, "Expected squadConfigurators to exist, it is null!");
				HLAssert.True(squadCollapsedConfigurators != null, "Expected squadCollapsedConfigurators to exist, it is null!");

				if (canConfigure)
				{
					HLAssert.True(inventoryDropHandler != null, "Expected inventoryDropHandler to exist, it is null!");
					HLAssert.True(monsterInventoryPage != null, "Expected inventoryPage to exist, it is null!");
					HLAssert.True(commanderInventoryPage != null, "Expected inventoryPage to exist, it is null!");
					HLAssert.True(baseDropDownListView != null, "Expected baseDropDownListView to exist, it is null!");
				}

				// Pending squad edits are sent each time DialogSystem raises OnSystemOpened.
				DialogSystem.Instance.OnSystemOpened += ApplyChangesToServer;
				SquadState._onUpdateSquadStates += LoadSquadState;
				ServerStateBase<SquadState>._onStatusChanged += CheckSquadStateStatus;
				BaseState._onUpdateBaseStates += LoadBaseState;
				ServerStateBase<BaseState>._onStatusChanged += CheckBaseStateStatus;
				CardDetailDialog._onCloseCardDetailDialog += OnCloseCardDetailDialog;

				// The first enable runs the setup coroutine; later enables instead replay the
				// expand or contract click when the page or the inventory was still animating when
				// it was hidden.
				if (!SetUpComplete)
				{
					StartCoroutine(WaitForStates());
				}
				else
				{
					if (CardTypeToDisplay.Value == CardTypes.Monster)
					{
						CheckForTransition(monsterInventoryPage);
					}
					else if (CardTypeToDisplay.Value == CardTypes.Commander)
					{
						CheckForTransition(commanderInventoryPage);
					}
				}

				if (baseDropDownListView != null)
				{
					// The base drop-down is flagged to initialise again on each enable; UpdateBase
					// later calls its Init with the chosen index.
					baseDropDownListView.NeedsInitialising = true;
					baseDropDownListView.OnSelected += OnBaseChanged;
				}

				if (scrollRectVerticalSnap != null)
				{
					scrollRectVerticalSnap.OnPageChanged += OnPageChanged;
				}

				// OnUpdated recomputes squad validity and the synthesis page state whenever
				// DialogSystem raises OnPagesUpdated.
				DialogSystem.Instance.OnPagesUpdated += OnUpdated;
			}
		}

		/// <summary>
		/// OnShow and OnReset both rebuild the page from the given parameters, unless the
		/// FTUEPhaseTypes.UnitTutorial phase is active.
		/// </summary>
		public override void OnShow(GuiPageParameters parameters)
		{
			if (!MonoSingleton<FTUEManager>.Instance.IsPhaseActive(FTUEPhaseTypes.UnitTutorial))
			{				
				PopulatePage(parameters);
			}
		}

		public override void OnReset(GuiPageParameters parameters)
		{
			if (!MonoSingleton<FTUEManager>.Instance.IsPhaseActive(FTUEPhaseTypes.UnitTutorial))
			{				
				PopulatePage(parameters);
			}
		}

		void Update()
		{
			// Edits are sent from Update rather than inside the drop handlers, so all edits made
			// in one frame share a single request.
			if (isDirty)
			{
				ApplyChangesToServer();

				isDirty = false;
			}
		}

		/// <summary>
		/// Re-invokes the button that matches the inventory's current view when either this page,
		/// as recorded by OnHide, or the inventory was still in transition.
		/// </summary>
		private void CheckForTransition(InventoryPage inventoryPage)
		{
			if (IsInTransition || (inventoryPage != null && inventoryPage.IsInTransition))
			{
				if (inventoryPage.IsContractedView() && onContractPage != null)
				{
					onContractPage.onClick.Invoke();
				}
				else if (inventoryPage.IsExpandedView() && onExpandPage != null)
				{
					onExpandPage.onClick.Invoke();
				}
			}
		}

		/// <summary>
		/// Besides unsubscribing, this sends pending edits through RemoveCurrentBaseSquads(true),
		/// detaches all configurators and closes synthesis without showing a card.
		/// </summary>
		void OnDisable()
		{
			if (!MonoSingleton<FTUEManager>.Instance.IsPhaseActive(FTUEPhaseTypes.UnitTutorial))
			{				
				DialogSystem.Instance.OnSystemOpened -= ApplyChangesToServer;
				SquadState._onUpdateSquadStates -= LoadSquadState;
				ServerStateBase<SquadState>._onStatusChanged -= CheckSquadStateStatus;
				BaseState._onUpdateBaseStates -= LoadBaseState;
				ServerStateBase<BaseState>._onStatusChanged -= CheckBaseStateStatus;
				CardDetailDialog._onCloseCardDetailDialog -= OnCloseCardDetailDialog;

				if (baseDropDownListView != null)
				{
					baseDropDownListView.OnSelected -= OnBaseChanged;
				}

				RemoveCurrentBaseSquads(true);

				if (scrollRectVerticalSnap != null)
				{
					scrollRectVerticalSnap.OnPageChanged -= OnPageChanged;
				}

				DialogSystem.Instance.OnPagesUpdated -= OnUpdated;

				CloseSynthesis(false);
			}
		}

		private void OnCloseCardDetailDialog(Card card, bool inSquadView)
		{
			// Only runs in the squad view outside synthesis; it scrolls to the first configurator
			// whose squad holds the card, using SquadIndex as the page number, as OnPageChanged
			// does.
			if (card != null && !monsterInventoryPage.synthesisActive.Value && inSquadView)
			{
				foreach (SquadConfigurator configurator in squadConfigurators)
				{
					if (configurator.Squad.ContainsCard(card.InventoryId))
					{
						scrollRectVerticalSnap.SetPage(configurator.Squad.SquadIndex);
						break;
					}
				}
			}
		}

		private void OnPageChanged(int pageIndex)
		{
			// Page changes are ignored while InventoryPage.RefreshEnabled is false, which covers
			// setup and squad rebuilding.
			if (InventoryPage.RefreshEnabled)
			{
				Squad focus = null;

				foreach (SquadConfigurator configurator in squadConfigurators)
				{
					Squad squad = configurator.ConfigurableSquad.Value;

					if (squad != null)
					{
						// In arena mode every real squad counts as focused; otherwise only the
						// squad in the current base whose SquadIndex equals the page index.
						bool isFocused = IsArenaSquad.Value;

						if (!isFocused && CurrentBase.Value != null)
						{
							isFocused = (squad.BaseId == CurrentBase.Value.ServerId && squad.SquadIndex == pageIndex);
						}

						// IsFocus is written only when it changes.
						if (squad.IsFocus != isFocused)
						{
							squad.IsFocus = isFocused;
						}

						configurator.OnFocusChanged(isFocused);

						if (isFocused)
						{
							focus = squad;
						}
					}
					else
					{
						// Locked slots compare the page index with their locked level to decide
						// focus.
						bool isFocused = pageIndex == configurator.LockedLevel.Value;
						configurator.OnFocusChanged(isFocused);
					}
				}

				// A focused squad that already has a commander opens the monster tab, and one
				// without a commander opens the commander tab. When several squads are focused, as
				// in arena mode, the last one in configurator order decides.
				if (squadListGrid.gameObject.activeInHierarchy && focus != null)
				{
					if (focus.SquadCards.ContainsKey(SquadGridTypes.Commander))
					{
						if (CardTypeToDisplay.Value != CardTypes.Monster)
						{
							ShowMonsterTab();
						}
					}
					else
					{
						if (CardTypeToDisplay.Value != CardTypes.Commander)
						{
							ShowCommanderTab();
						}
					}

					currentSquadId = focus.SquadId;
				}
			}
		}

		/// <summary>
		/// Runs over several frames: it stops view updates and inventory refresh, measures the grid
		/// layouts, clicks the construct buttons, waits for the inventory to become refreshable and
		/// for the card inventory to be up to date, then enables and flushes both view managers and
		/// sets SetUpComplete.
		/// </summary>
		private IEnumerator WaitForStates()
		{
			// Disable card and squad view updates.
			MonoSingleton<CardViewManager>.Instance.enabled = false;
			MonoSingleton<SquadViewManager>.Instance.enabled = false;
			InventoryPage.RefreshEnabled = false;

			if (canConfigure)
			{
				monsterInventoryPage.DisableCards();
				commanderInventoryPage.DisableCards();

				// Show that cards are invalid until loaded.
				if (squadBlockingImage != null)
				{
					squadBlockingImage.gameObject.SetActive(true);
				}

				// Calculate the grid layout sizes once they are populated.
				if (!gridLayoutsInitialised)
				{
					// Each layout gets one frame to be applied before it is measured; contracted
					// is measured first, then expanded, and the grids end in the contracted
					// layout.
					monsterInventoryPage.ContractGridLayout();
					commanderInventoryPage.ContractGridLayout();

					yield return new WaitForEndOfFrame();
					monsterInventoryPage.CalculateContractedGridLayout();
					commanderInventoryPage.CalculateContractedGridLayout();

					monsterInventoryPage.ExpandGridLayout();
					commanderInventoryPage.ExpandGridLayout();

					yield return new WaitForEndOfFrame();
					monsterInventoryPage.CalculateExpandedGridLayout();
					commanderInventoryPage.CalculateExpandedGridLayout();

					monsterInventoryPage.ContractGridLayout();
					commanderInventoryPage.ContractGridLayout();

					gridLayoutsInitialised = true;
				}

				// Show to Commander tab first, then open to Monster tab.
				if (onConstructPage != null)
				{
					foreach (Button btn in onConstructPage)
					{
						btn.onClick.Invoke();
					}

					// Wait for inventory to be ready.
					while (!InventoryPage.RefreshEnabled)
					{
						yield return null;
					}

					// If this is not the arena squad page, close.
					if (!IsArenaSquad && onCloseSquadList != null)
					{
						onCloseSquadList.Invoke();
					}

					RefreshInventory();
				}

				// Wait for card inventory to be populated first, as we need the card and skill information.
				while (!MonoSingleton<CardInventoryState>.Instance.IsUpToDate)
				{
					yield return null;
				}

				// Done loading cards and squads.
				if (squadBlockingImage != null)
				{
					squadBlockingImage.gameObject.SetActive(false);
				}
			}

			// Enable card and squad view updates.
			MonoSingleton<CardViewManager>.Instance.enabled = true;
			// Without canConfigure, both view managers are re-enabled and flushed at once, without
			// waiting for the card inventory.
			MonoSingleton<CardViewManager>.Instance.FlushAll();

			MonoSingleton<SquadViewManager>.Instance.enabled = true;
			MonoSingleton<SquadViewManager>.Instance.FlushAll();

			SetUpComplete.Value = true;
		}

		private void OnAddCard(Bindable<Squad> squadTo, SquadGridTypes slot, Card cardData, bool applyToServer)
		{
			bool addToSquad = true;

			// Commander and monster cards go through their checks; a card of any other type skips
			// the checks and goes straight to ConfirmAddCard. A failed check shows a dialog and
			// returns false.
			if (cardData.GetCardType() == CardTypes.Commander)
			{
				addToSquad = OnAddCommanderCard(squadTo.Value, slot, cardData, applyToServer);
			}
			else if (cardData.GetCardType() == CardTypes.Monster)
			{
				addToSquad = OnAddMonsterCard(squadTo.Value, slot, cardData, applyToServer);
			}

			if (addToSquad)
			{
				ConfirmAddCard(squadTo.Value, slot, cardData, applyToServer);
			}
		}

		/// <summary>
		/// Refuses the move when the target squad, or a different squad that now holds this
		/// commander, has troops in production. Example: the target reports 0 and the old squad
		/// reports 3, so the dialog appears and nothing moves.
		/// </summary>
		private bool OnAddCommanderCard(Squad squadTo, SquadGridTypes slot, Card cardData, bool applyToServer)
		{
			int squadTroopCount = 0;
			squadTo.GetTroopCountWithProduction(out squadTroopCount);

			int oldSquadTroopCount = 0;
			Squad squadContainingCard = MonoSingleton<SquadState>.Instance.GetSquadContainingCard(cardData.InventoryId);
			if (squadContainingCard != null && squadContainingCard != squadTo)
			{
				squadContainingCard.GetTroopCountWithProduction(out oldSquadTroopCount);
			}

			// If either of the squads contain commander in production.
			if (squadTroopCount > 0 || oldSquadTroopCount > 0)
			{
				OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.UNIT_COMMANDER_UNMOVABLE_WHEN_UNIT_IN_PRODUCTION_HEADER);
				OptionallyLocalisedString message = new OptionallyLocalisedString(Strings.UNIT_COMMANDER_UNMOVABLE_WHEN_UNIT_IN_PRODUCTION_MESSAGE);

				var parameters = new GeneralInfoDialogParameters(message, title, null, null);
				DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));

				return false;
			}

			return true;
		}

		/// <summary>
		/// Checks run in order: commander slot validity, then, only for a card that is in no squad
		/// or in a squad of another base, base troop capacity and then the unit cost limit.
		/// </summary>
		private bool OnAddMonsterCard(Squad squadTo, SquadGridTypes slotTo, Card cardData, bool applyToServer)
		{
			bool cardFromSameBase = false;
			bool oldSquadValidForCommander = true;
			Squad squadContainingCard = MonoSingleton<SquadState>.Instance.GetSquadContainingCard(cardData.InventoryId);
			if (squadContainingCard != null)
			{
				cardFromSameBase = (squadContainingCard.BaseId == squadTo.BaseId);

				// The source slot is checked only when the target slot is occupied, because
				// ConfirmAddCard then moves that occupant back into the source slot.
				if (squadContainingCard.SquadCards.ContainsValue(cardData.InventoryId) && squadTo.SquadCards.ContainsKey(slotTo) && !string.IsNullOrEmpty(squadTo.SquadCards[slotTo]))
				{
					SquadGridTypes oldSquadCardSlot = squadContainingCard.GetCardSlot(cardData.InventoryId);
					oldSquadValidForCommander = !SquadSlotIsInvalid(squadContainingCard, oldSquadCardSlot);
				}
			}

			// Check if the current squad(or if moving units around, the old squad) have their commander in a valid slot.
			bool squadValidForCommander = !SquadSlotIsInvalid(squadTo, slotTo);

			if (!oldSquadValidForCommander || !squadValidForCommander)
			{
				OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.UNIT_MONSTER_SLOT_INVALID_HEADER);
				OptionallyLocalisedString message = new OptionallyLocalisedString(Strings.UNIT_MONSTER_SLOT_INVALID_MESSAGE);

				var parameters = new GeneralInfoDialogParameters(message, title, null, null);
				DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));

				return false;
			}

			// Monsters can can't be from other bases so don't check for space.
			if (!cardFromSameBase)
			{
				// cardFromSameBase is also false when the card is in no squad at all, so
				// unassigned cards get the capacity and cost checks.
				int curBaseTroopCount = 0;
				Base containingBase = MonoSingleton<BaseState>.Instance.GetBase(squadTo.BaseId);

				if (CardExceedsBaseMaxTroopCount(containingBase, squadTo, slotTo, cardData, out curBaseTroopCount))
				{
					Strings messageText = containingBase.IsCity ? Strings.TROOP_CAPACITY_OVERLOAD_CITY_MESSAGE : Strings.TROOP_CAPACITY_OVERLOAD_MESSAGE;
					OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.TROOP_CAPACITY_OVERLOAD_HEADER);

					OptionallyLocalisedString message = new OptionallyLocalisedString(messageText);
					message.AddParameter(curBaseTroopCount.ToString(), false);
					message.AddParameter(containingBase.GetMaxTroops().ToString(), false);

					var parameters = new GeneralInfoDialogParameters(message, title, null, null);
					DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));

					return false;
				}
				else if (SquadSlotIsOverCost(squadTo, slotTo, cardData.InventoryId))
				{
					// Going over cost is only a warning: the OK button confirms the add with the
					// same arguments, while returning false stops the immediate add.
					GeneralInfoDialogParameters parameters = new GeneralInfoDialogParameters(Strings.SQUAD_OVERCOST_BODY, Strings.SQUAD_OVERCOST_HEADER, Strings.BUTTON_OK,
						() => { ConfirmAddCard(squadTo, slotTo, cardData, applyToServer); });

					DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));

					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Searches every squad in SquadState for the card's current slot and empties it. An
		/// occupant of the target slot is swapped into the vacated slot, and a commander moving
		/// into an empty commander slot of another squad cancels the source squad's production.
		/// Source squads are queued for the server here; the target is picked up later by
		/// ApplyChangesToServer through its configurator's IsSquadModified.
		/// </summary>
		private void ConfirmAddCard(Squad squadTo, SquadGridTypes slot, Card cardData, bool applyToServer)
		{
			refreshEnabled = false;

			foreach (KeyValuePair<string, Squad> kvp in MonoSingleton<SquadState>.Instance.Squads)
			{
				Squad squadFrom = kvp.Value;

				if (squadFrom != null)
				{
					foreach (KeyValuePair<SquadGridTypes, string> squadCard in squadFrom.SquadCards)
					{
						if (squadCard.Value == cardData.InventoryId)
						{
							Squad squadFromRef = squadFrom;

							// If not the same slot in the same squad.
							if (squadFromRef != squadTo || squadCard.Key != slot)
							{
								// The break that follows leaves the inner loop right after its
								// dictionary changes, while the outer loop goes on through the
								// other squads. Example: card X in squad A slot 2 goes to squad B
								// slot 1, which holds Y; A slot 2 becomes Y here and B slot 1
								// becomes X below.
								squadFromRef.SquadCards.Remove(squadCard.Key);
								squadFromRef.MarkSquadMonsterStatsAsDirty();

								// If the new squad already has a card in this slot.
								if (squadTo.SquadCards.ContainsKey(slot))
								{
									// Move this card to the old squad slot.
									squadFromRef.SquadCards[squadCard.Key] = squadTo.SquadCards[slot];
								}
								// Cancel production as commander has moved.
								else if (slot == SquadGridTypes.Commander && squadFromRef != squadTo)
								{
									squadFromRef.CancelProduction();
								}

								// If config is applied for this squad, need to do the following on server.
								if (squadFromRef != squadTo)
								{
									squadFromRef.RefreshLabels();
									RefreshSquadView(squadFromRef);

									serverSquadsModified[squadFromRef.SquadId] = squadFromRef.ToServerSquad();
								}

								break;
							}
						}
					}
				}
			}

			squadTo.SquadCards[slot] = cardData.InventoryId;
			squadTo.RefreshLabels();
			RefreshSquadView(squadTo);
			RefreshSquadsState();
			squadTo.MarkSquadMonsterStatsAsDirty();

			if (cardData.GetCardType() == CardTypes.Commander)
			{
				commanderInventoryPage.RefreshStates();
			}
			else
			{
				monsterInventoryPage.RefreshStates();
			}

			// The expanded list is shown and the collapsed list hidden, then the target squad's
			// page is activated.
			squadListGrid.parent.gameObject.SetActive(true);
			squadCollapsedListGrid.parent.gameObject.SetActive(false);

			ScrollRectActivation sra = squadListGrid.parent.GetComponent<ScrollRectActivation>();
			sra.Activate(squadTo.SquadIndex);

			if (applyToServer)
			{
				isDirty = true;
			}

			refreshEnabled = true;
		}

		/// <summary>
		/// Removing a commander is refused when any monster in the squad has troops in production.
		/// </summary>
		private bool OnRemoveCommanderCard(Squad squadFrom, SquadGridTypes slot, Card cardData, bool applyToServer)
		{
			// If squad has monsters in production.
			if (SquadHasMonstersInProduction(squadFrom))
			{
				OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.UNIT_COMMANDER_UNMOVABLE_WHEN_UNIT_IN_PRODUCTION_HEADER);
				OptionallyLocalisedString message = new OptionallyLocalisedString(Strings.UNIT_COMMANDER_UNMOVABLE_WHEN_UNIT_IN_PRODUCTION_MESSAGE);

				var parameters = new GeneralInfoDialogParameters(message, title, null, null);
				DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));

				return false;
			}

			return true;
		}

		private bool OnRemoveMonsterCard(Squad squadFrom, SquadGridTypes slot, Card cardData, bool applyToServer)
		{
			// The monster in the slot is looked up in the Real inventory group; any troops in
			// production block its removal.
			if (MonsterHasTroopsInProduction(squadFrom.SquadCards[slot]))
			{
				OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.UNIT_MONSTER_UNMOVABLE_WHEN_IN_PRODUCTION_HEADER);
				OptionallyLocalisedString message = new OptionallyLocalisedString(Strings.UNIT_MONSTER_UNMOVABLE_WHEN_IN_PRODUCTION_MESSAGE);

				var parameters = new GeneralInfoDialogParameters(message, title, null, null);
				DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));

				return false;
			}

			return true;
		}

		private void OnRemoveCard(Bindable<Squad> squadFrom, SquadGridTypes slot, Card cardData, bool applyToServer)
		{
			bool removeFromSquad = true;

			// If removing commander
			if (cardData.GetCardType() == CardTypes.Commander)
			{
				removeFromSquad = OnRemoveCommanderCard(squadFrom.Value, slot, cardData, applyToServer);
			}
			else
			{
				removeFromSquad = OnRemoveMonsterCard(squadFrom.Value, slot, cardData, applyToServer);
			}

			if (removeFromSquad)
			{
				ConfirmRemoveCard(squadFrom.Value, slot, cardData, applyToServer);
			}
		}

		/// <summary>
		/// Removing a commander also cancels the squad's production; only commander removals scroll
		/// the squad list back to that squad.
		/// </summary>
		private void ConfirmRemoveCard(Squad squadFrom, SquadGridTypes slot, Card cardData, bool applyToServer)
		{
			refreshEnabled = false;
			squadFrom.SquadCards.Remove(slot);
			squadFrom.MarkSquadMonsterStatsAsDirty();

			if (cardData.GetCardType() == CardTypes.Commander)
			{
				squadFrom.CancelProduction();
			}

			squadFrom.RefreshLabels();
			RefreshSquadView(squadFrom);
			RefreshSquadsState();

			if (cardData.GetCardType() == CardTypes.Commander)
			{
				commanderInventoryPage.RefreshStates();
				ScrollRectActivation sra = squadListGrid.parent.GetComponent<ScrollRectActivation>();
				sra.Activate(squadFrom.SquadIndex);
			}
			else
			{
				monsterInventoryPage.RefreshStates();
			}

			if (applyToServer)
			{
				isDirty = true;
			}

			refreshEnabled = true;
		}

		private bool SquadHasMonstersInProduction(Squad squad)
		{
			List<Monster> monsters = squad.GetMonsters();

			for (int i = 0; i < monsters.Count; i++)
			{
				if (monsters[i].TroopsInProduction > 0)
				{
					return true;
				}
			}

			return false;
		}

		private bool MonsterHasTroopsInProduction(string monsterId)
		{
			Monster monster = MonoSingleton<CardInventoryState>.Instance.GetMonsters(CardInventoryState.Group.Real)[monsterId];
			if (monster.TroopsInProduction > 0)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Result is current base troops, minus the troops and production of the monster already in
		/// the target slot, plus the new card's troops and production, compared with the maximum as
		/// strictly greater. Example: max 100, base 90, slot holds 10+5, card brings 20: 90-15+20 =
		/// 95, so it fits. A null base returns false with a count of 0.
		/// </summary>
		private bool CardExceedsBaseMaxTroopCount(Base containingBase, Squad squadTo, SquadGridTypes slotTo, Card cardData, out int baseCurrentTroops)
		{
			if (containingBase != null)
			{
				// Check if we exeed the current troop capacity of the base.
				int maxTroops = containingBase.GetMaxTroops();
				int cardTroopCount = cardData.TroopCount + cardData.TroopsInProduction;
				baseCurrentTroops = BaseState.CountMonstersInBase(containingBase.ServerId, true);

				// If the selected squad already has a monster in this slot, we need to deduct that monster from the troop count.
				string existingMonsterId;
				if (squadTo.SquadCards.TryGetValue(slotTo, out existingMonsterId))
				{
					Monster existingMonster = MonoSingleton<CardInventoryState>.Instance.GetMonsters(CardInventoryState.Group.Real)[existingMonsterId];
					baseCurrentTroops -= (existingMonster.TroopCount + existingMonster.TroopsInProduction);
				}

				bool cardExceedsBaseMaxTroopCount = (baseCurrentTroops + cardTroopCount > maxTroops);

				return cardExceedsBaseMaxTroopCount;
			}

			baseCurrentTroops = 0;
			return false;
		}

		/// <summary>
		/// A slot is valid only when the squad has a commander whose validSlots maps that slot to
		/// true; a null squad, a squad without a commander or a missing entry all count as invalid.
		/// </summary>
		private bool SquadSlotIsInvalid(Squad squad, SquadGridTypes slot)
		{
			if (squad != null && squad.SquadCards.ContainsKey(SquadGridTypes.Commander))
			{
				Commander squadCommander = MonoSingleton<CardInventoryState>.Instance.GetCommanders(CardInventoryState.Group.Real)[squad.SquadCards[SquadGridTypes.Commander]];
				if (squadCommander.validSlots.ContainsKey(slot) && squadCommander.validSlots[slot])
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Only applies when the card isn't already in the squad. Sums the Cost stat of the
		/// monsters in the other non-commander slots, skipping the target slot whose occupant would
		/// be swapped out, then adds the new card. Example: limit 10, slots cost 4 and 3 with the 3
		/// in the target slot, new card 5: 4+5 = 9, not over.
		/// </summary>
		private bool SquadSlotIsOverCost(Squad squad, SquadGridTypes slot, string cardId)
		{
			if (squad != null && !squad.ContainsCard(cardId))
			{
				Monster cardMonster;
				float cost = 0;

				foreach (KeyValuePair<SquadGridTypes, string> kvpSlot in squad.SquadCards)
				{
					// Check that the slot is a monster slot, and that slot being checked is not the same as a new card being added.
					if (kvpSlot.Key != SquadGridTypes.Commander && kvpSlot.Key != slot)
					{
						// Check that the card exists in the squad.
						cardMonster = MonoSingleton<CardInventoryState>.Instance.GetMonsters(CardInventoryState.Group.Real)[kvpSlot.Value];
						if (cardMonster != null)
						{
							cost += cardMonster.GetStat(Stats.Cost);
						}
					}
				}

				cardMonster = MonoSingleton<CardInventoryState>.Instance.GetMonsters(CardInventoryState.Group.Real)[cardId];
				if (cardMonster != null)
				{
					cost += cardMonster.GetStat(Stats.Cost);
				}

				int costLimit = GameDefinitions.GlobalSettingAsInt(GlobalSettings.MaxUnitCost);
				if (cost > costLimit)
				{
					return true;
				}
			}

			return false;
		}

		private void RefreshSquadsState()
		{
			MonoSingleton<SquadViewManager>.Instance.FlushAll();

			// SquadsValid starts true and drops to false as soon as any configurator's SquadView
			// is not Idle.
			SquadsValid.Value = true;

			foreach (SquadConfigurator squadConfigurator in squadConfigurators)
			{
				SquadView squadView = squadConfigurator.GetComponent<SquadView>();
				if(squadView != null)
				{
					if (squadView.State.Value != SquadStates.Idle)
					{
						SquadsValid.Value = false;
					}

					// The search covers every CardView under this page, including inactive ones,
					// not only those under the configurator.
					foreach (CardView cardView in GetComponentsInChildren<CardView>(true))
					{
						cardView.CanConfigure = canConfigure;
					}
				}
			}

			if (synthesisPage != null)
			{
				synthesisPage.RefreshCardStates();
			}
		}

		/// <summary>
		/// Refreshes the first collapsed SquadView whose Item is the squad and the first expanded
		/// configurator holding it, then flushes both view managers.
		/// </summary>
		private void RefreshSquadView(Squad squad)
		{
			foreach (SquadConfigurator configurator in squadCollapsedConfigurators)
			{
				SquadView squadView = configurator.GetComponent<SquadView>();
				if(squadView != null && squadView.Item == squad)
				{
					squadView.Refresh();

					break;
				}
			}

			foreach (SquadConfigurator configurator in squadConfigurators)
			{
				if(configurator.Squad == squad)
				{
					configurator.Refresh();

					break;
				}
			}

			MonoSingleton<SquadViewManager>.Instance.FlushAll();
			MonoSingleton<CardViewManager>.Instance.FlushAll();
		}

		/// <summary>
		/// Registered on each configurator's ConfigurableSquad; it does nothing when the page can't
		/// configure, while a confirm method is editing, or while entering an arena battle.
		/// </summary>
		void RefreshInventory()
		{
			if (canConfigure && refreshEnabled && !IsArenaEnteringBattle.Value)
			{
				monsterInventoryPage.Refresh();
				commanderInventoryPage.Refresh();
			}
		}

		/// <summary>
		/// A squad id in the parameters picks its base, or shows that squad alone with baseIndex -1
		/// when its base isn't listed. Bases and squads are then read from state, or requested when
		/// the state status is None, in which case LoadBaseState and LoadSquadState finish the
		/// work. Synthesis parameters are used once and cleared.
		/// </summary>
		private void PopulatePage(GuiPageParameters parameters)
		{
			string squadId = null;
			RefreshPage();

			if (parameters != null)
			{
				squadConstructionParams = parameters as SquadConstructionPageParameters;

				if (squadConstructionParams != null)
				{
					CardTypeToDisplay.Value = squadConstructionParams.CardType;

					// Get squad id for default
					Squad selectedSquad = MonoSingleton<SquadState>.Instance.Squads.FindValue((Squad s) => { return s.SquadId == squadConstructionParams.SquadId; });

					if (selectedSquad != null)
					{
						squadId = squadConstructionParams.SquadId;

						// Bases.Value can still be null on the first show, and then the selected
						// squad is shown alone.
						Base selectedBase = Bases.Value != null ? Bases.Value.Find((Base b) => { return b.ServerId == selectedSquad.BaseId; }) : null;

						if (selectedBase != null)
						{
							baseIndex = Bases.Value.IndexOf(selectedBase);
							squads = MonoSingleton<SquadState>.Instance.GetSquadsInBase(selectedBase.ServerId);
						}
						else
						{
							// Otherwise, there's no base for the squad, so we just show that single squad.
							baseIndex = -1;
							squads.Clear();
							squads.Add(selectedSquad);
							currentSquadId = selectedSquad.SquadId;
						}
					}
				}
			}

			// Request base state.
			if (MonoSingleton<BaseState>.Instance.Status == GameServer4X.Status.None)
			{
				MonoSingleton<BaseState>.Instance.RequestBases();
			}
			else
			{
				BasesLoaded.Value = true;

				// Sort base by creation date, then filter the list so that bases that can't hold squads are removed
				List<Base> basesList = MonoSingleton<BaseState>.Instance.GetBases((Base b) => { return b.CanHoldSquads(); });
				basesList.Sort((Base x, Base y) => { return BaseState.CreationDateSort(x, y); });

				Bases.Value = basesList;

				// If there is a default base assigned, and it exists in the list, assign it.
				if (squadConstructionParams != null && squadConstructionParams.DefaultBaseId != null)
				{
					for (int i = 0; i < basesList.Count; i++)
					{
						// The default base is matched on EntityId, while the rest of the page
						// matches bases on ServerId; a match overrides the index chosen from the
						// squad above.
						if (basesList[i].EntityId == squadConstructionParams.DefaultBaseId)
						{
							baseIndex = i;
							break;
						}
					}
				}
			}

			// Request squad state.
			if (MonoSingleton<SquadState>.Instance.Status == GameServer4X.Status.None)
			{
				MonoSingleton<SquadState>.Instance.RequestSquadState();
			}
			else
			{
				SquadsLoaded.Value = true;

				// Configurators are built only when a base list exists and SquadState holds at
				// least one squad; the squad's own base, when found, takes priority over the
				// default base.
				if (Bases.Value != null && MonoSingleton<SquadState>.Instance.Squads.Count > 0)
				{
					if (!string.IsNullOrEmpty(squadId))
					{
						Squad currentSquad = squads.Find((Squad s) => { return s.SquadId == squadId; });
						if (currentSquad != null)
						{
							currentSquadId = currentSquad.SquadId;

							Base selectedBase = Bases.Value.Find((Base b) => { return b.ServerId == currentSquad.BaseId; });
							if (selectedBase != null)
							{
								baseIndex = Bases.Value.IndexOf(selectedBase);
							}
						}
					}

					UpdateBase();
					UpdateCurrentBaseSquads(true);
				}
			}

			if (squadConstructionParams != null && squadConstructionParams.Synthesis && synthesisPage != null)
			{
				string squadInventoryId = squadConstructionParams.SynthesisCardInventoryId;
				BattleSkill originalSkill = squadConstructionParams.OriginalSynthesisSkill;
				SynthesisStage stage = squadConstructionParams.Stage;
				SynthesisType type = squadConstructionParams.Type;
				bool showStart = squadConstructionParams.Restored || squadConstructionParams.CompleteSynthesisFlow;

				// An empty inventory id is passed on as null.
				synthesisPage.ShowSynthesisPage(stage, type, squadInventoryId == null || squadInventoryId.Length == 0 ? null : squadInventoryId, originalSkill, showStart, this);

				// The synthesis flags are cleared so a later OnShow or OnReset with the same
				// parameters object doesn't open synthesis again; OriginalSynthesisSkill is kept.
				squadConstructionParams.Synthesis = false;
				squadConstructionParams.SynthesisCardInventoryId = null;
				squadConstructionParams.SynthesisSkill = null;
				squadConstructionParams.CompleteSynthesisFlow = false;
			}
		}

		private void OnUpdated(GuiPageIdentifier openedPage, GuiPageIdentifier closedPage)
		{
			RefreshSquadsState();
			RefreshPage();
		}

		/// <summary>
		/// Before setup completes, the synthesis page is only linked to this page and hidden.
		/// Afterwards the active objects follow synthesisPage.IsActive: opening enables synthesis
		/// on the monster inventory in the contracted monster view, and closing restores the squad
		/// page and clicks the construct buttons again.
		/// </summary>
		public void RefreshPage()
		{
			if (synthesisPage != null)
			{
				if (SetUpComplete)
				{
					if (synthesisPage.IsActive.Value == true && !synthesisPage.gameObject.activeSelf)
					{
						monsterInventoryPage.EnableSynthesis();
						squadPage.gameObject.SetActive(false);
						synthesisPage.gameObject.SetActive(true);
						ShowMonsterTab();
						ExpandView(false);
					}
					else if (synthesisPage.IsActive.Value == false && synthesisPage.gameObject.activeSelf)
					{
						squadPage.gameObject.SetActive(true);
						synthesisPage.gameObject.SetActive(false);
						monsterInventoryPage.DisableSynthesis();

						if (onConstructPage != null)
						{
							foreach (Button btn in onConstructPage)
							{
								btn.onClick.Invoke();
							}
						}
					}
				}
				else
				{
					synthesisPage.SetConstructionPage(this);
					synthesisPage.gameObject.SetActive(false);
				}
			}
		}

		public override void OnHide(GuiPageParameters parameters)
		{
			if (squadPage != null)
			{
				Animator animator = squadPage.GetComponent<Animator>();
				if (animator != null)
				{
					bool isInTransition = animator.IsInTransition(0);
					float normalisedTime = animator.GetCurrentAnimatorStateInfo(0).normalizedTime;

					// Example: not transitioning but normalizedTime is 0.6, so IsInTransition
					// becomes true and the next enable replays the expand or contract click.
					IsInTransition = isInTransition || normalisedTime < 1.0f;
				}
			}

			base.OnHide(parameters);
		}

		/// <summary>
		/// Acts only on a different index: pending edits are sent and the squad list closed before
		/// switching. Any index past the end becomes 0 and any negative index the last base, so
		/// with 3 bases, 3 becomes 0 and -1 becomes 2.
		/// </summary>
		private void OnBaseChanged(int index)
		{
			// If the bases have changed.
			if (baseIndex != index)
			{
				ApplyChangesToServer();

				if (onCloseSquadList != null)
				{
					onCloseSquadList.Invoke();
				}

				baseIndex = index;

				if (baseIndex > Bases.Value.Count - 1)
				{
					baseIndex = 0;
				}

				if (baseIndex < 0)
				{
					baseIndex = Bases.Value.Count - 1;
				}

				UpdateBase();
				UpdateCurrentBaseSquads(true);
			}
		}

		public void SelectCity()
		{
			if (BasesLoaded.Value)
			{
				if (CurrentBase.Value == null || !CurrentBase.Value.IsCity)
				{
					// When no base is a city, FindIndex returns -1, which OnBaseChanged wraps to
					// the last base unless baseIndex is already -1.
					int index = Bases.Value.FindIndex((Base b) => { return b.IsCity; });
					OnBaseChanged(index);
				}
			}
		}

		public void ChangeBasePage(int amount)
		{
			// Moving one step past either end wraps around through OnBaseChanged.
			OnBaseChanged(baseIndex + amount);
		}

		public void UpdateBase()
		{
			// An index out of range, including -1, leaves CurrentBase and the drop-down as they
			// were.
			bool validBaseIndex = baseIndex >= 0 && baseIndex < Bases.Value.Count;
			if (validBaseIndex)
			{
				CurrentBase.Value = Bases.Value[baseIndex];

				if (baseDropDownListView != null)
				{
					baseDropDownListView.Init(baseIndex);
				}
			}
		}

		public void CheckBaseStateStatus(GameServer4X.Status status)
		{
			// Bases count as loaded only while the state status is Idle; CheckSquadStateStatus
			// does the same for squads.
			BasesLoaded.Value = (status == GameServer4X.Status.Idle);
		}

		public void CheckSquadStateStatus(GameServer4X.Status status)
		{
			SquadsLoaded.Value = (status == GameServer4X.Status.Idle);
		}

		public void LoadSquadState(Server.UpdateSquadStates states)
		{
			SquadsLoaded.Value = true;

			// The squads are listed here only when our bases are listed and no squads are shown
			// yet; each shown squad's configurator reloads its own squad on later updates.
			if (Bases.Value != null && squadConfigurators.Count == 0)
			{
				UpdateBase();
				// forceReset is false here, so the rebuild doesn't yield a frame for each squad
				// object.
				UpdateCurrentBaseSquads(false);
			}
		}

		/// <summary>
		/// When Bases.Value is still null or baseIndex is -1, only BasesLoaded is set; otherwise
		/// the filtered, sorted list is rebuilt and the current base kept by ServerId, or the first
		/// base chosen when it is gone.
		/// </summary>
		public void LoadBaseState(Server.UpdateBaseStates states)
		{
			BasesLoaded.Value = true;

			// If we already have bases listed.
			if (Bases.Value != null)
			{
				// If this is a valid base.
				if (baseIndex != -1)
				{
					bool validBaseIndex = baseIndex >= 0 && baseIndex < Bases.Value.Count;
					string currentBaseId = validBaseIndex ? Bases.Value[baseIndex].ServerId : null;

					// Sort base by creation date and filter so any bases that can't hold squads are removed.
					List<Base> basesList = MonoSingleton<BaseState>.Instance.GetBases((Base b) => { return b.CanHoldSquads(); });
					basesList.Sort((Base x, Base y) => { return BaseState.CreationDateSort(x, y); });

					Bases.Value = basesList;

					// Reassign the current base if we can find it in the new list.
					bool currentBaseLost = true;

					// The loop doesn't stop at the first match, so the last base with that
					// ServerId wins.
					for (int i = 0; i < Bases.Value.Count; i++)
					{
						if (Bases.Value[i].ServerId == currentBaseId)
						{
							baseIndex = i;
							currentBaseLost = false;
						}
					}

					// Select the first base in the list if the current base has been moved.
					if (currentBaseLost)
					{
						baseIndex = 0;
						currentBaseId = Bases.Value[baseIndex].ServerId;
					}

					UpdateBase();

					// Only update the squads if our squads have already been loaded.
					if (SquadsLoaded.Value)
					{
						UpdateCurrentBaseSquads(false);
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the configurators for the current base from the existing squads list without
		/// reading SquadState again; it needs a current squad id and a valid base index.
		/// </summary>
		private void RefreshCurrentBaseSquads(bool forceReset)
		{
			if (currentSquadId != null && baseIndex >= 0 && baseIndex < Bases.Value.Count)
			{
				int maximumAllowableSquads = Bases.Value[baseIndex].MaximumAllowableSquads;
				PopulateCurrentBaseSquads(currentSquadId, maximumAllowableSquads, forceReset);
			}
		}

		/// <summary>
		/// Does nothing with no bases. A valid index loads that base's squads; otherwise only the
		/// current squad is shown in a single slot. With neither, the squad list is left empty by
		/// RemoveCurrentBaseSquads and no slots are built.
		/// </summary>
		private void UpdateCurrentBaseSquads(bool forceReset)
		{
			if (Bases.Value.Count > 0)
			{
				// Clear out the squad configurators on the page.
				RemoveCurrentBaseSquads(false);

				int maximumAllowableSquads = 0;

				// If there is a valid base index.
				if (baseIndex >= 0 && baseIndex < Bases.Value.Count)
				{
					squads = MonoSingleton<SquadState>.Instance.GetSquadsInBase(Bases.Value[baseIndex].ServerId);
					// Ascending SquadIndex order; for example, indexes 2, 0, 1 become 0, 1, 2,
					// matching squads[i] to slot i.
					squads.Sort((Squad item1, Squad item2) => { return item1.SquadIndex - item2.SquadIndex; });
					maximumAllowableSquads = Bases.Value[baseIndex].MaximumAllowableSquads;
				}
				// Otherwise, just show the base analysis/config squad.
				else if(currentSquadId != null)
				{
					Squad currentSquad = MonoSingleton<SquadState>.Instance.Squads.FindValue((Squad s) => { return s.SquadId == currentSquadId; });
					squads.Clear();
					squads.Add(currentSquad);
					maximumAllowableSquads = 1;
				}

				PopulateCurrentBaseSquads(currentSquadId, maximumAllowableSquads, forceReset);
			}
		}

		private void AddSquadCoveredEvent(UnityEvent unityEvent, GameObject squadObject)
		{
			// The lambda captures this squad object, so each collapsed entry activates its own
			// page in the expanded list.
			unityEvent.AddListener(() => { onSquadCollapsedCoveredEvent(squadObject);  });
		}

		Coroutine populateCoroutine;

		/// <summary>
		/// Only one rebuild runs at a time: a new call stops the running coroutine part way, and
		/// the new run clears whatever configurators the old one had added.
		/// </summary>
		private void PopulateCurrentBaseSquads(string currentSquadId, int maximumAllowableSquads, bool forceReset)
		{
			if(populateCoroutine != null)
			{
				StopCoroutine(populateCoroutine);
			}
			populateCoroutine = StartCoroutine(PopulateCurrentBaseSquadsCoroutine(currentSquadId, maximumAllowableSquads, forceReset));
		}

		private IEnumerator PopulateCurrentBaseSquadsCoroutine(string currentSquadId, int maximumAllowableSquads, bool forceReset)
		{
			// Page changes and inventory refresh stay off until every configurator is set up.
			InventoryPage.RefreshEnabled = false;

			// Generate the squad pool.
			if(SquadPrefabPoolSize == 0)
			{
				foreach (Base baseValue in Bases.Value)
				{
					SquadPrefabPoolSize = Mathf.Max(SquadPrefabPoolSize, baseValue.MaximumAllowableSquads);
				}

				int childCount = squadListGrid.transform.childCount;
				for (int i = 0; i < SquadPrefabPoolSize; i++)
				{
					GameObject squadObject = null;

					if (i < childCount)
					{
						squadObject = squadListGrid.transform.GetChild(i).gameObject;
					}
					else
					{
						squadObject = ObjectUtils.SpawnPrefab(squadPrefab, squadListGrid);
					}

					squadObject.SetActive(false);
					SquadPrefabPool.Add(squadObject);

					// Only yield if we need to spawn new prefabs.
					if (forceReset && i >= childCount)
					{
						yield return null;
					}
				}
			}

			// Destroy squad configurators.
			ClearSquadConfigurators();

			bool isArk = CurrentBase.Value != null ? CurrentBase.Value.IsArk : false;

			if (squadCollapsedPrefab != null)
			{				
				int childCount = squadCollapsedListGrid.transform.childCount;
				//First pass to deactivate all of the squads
				for (int i = 0; i < childCount; i++)
				{
					GameObject squadCollapsedObject = squadCollapsedListGrid.transform.GetChild(i).gameObject;
					squadCollapsedObject.SetActive(false);
				}

				//Second Pass to reset activated squads - to ensure the configurator has been cleaned first.
				for (int i = 0; i < maximumAllowableSquads; i++)
				{
					GameObject squadCollapsedObject = null;

					if (i < childCount) {
						squadCollapsedObject = squadCollapsedListGrid.transform.GetChild(i).gameObject;
					}
					else {
						squadCollapsedObject = ObjectUtils.SpawnPrefab(squadCollapsedPrefab, squadCollapsedListGrid);
					}

					squadCollapsedObject.SetActive(true);

					SquadConfigurator squadCollapsedConfigurator = squadCollapsedObject.GetComponent<SquadConfigurator>();
					squadCollapsedConfigurators.Add(squadCollapsedConfigurator);
					squadCollapsedConfigurator.rootObject = squadCollapsedObject;

					// When a button is pressed on the collapsed controller, we need to refocus on that specific squad.
					if (squadCollapsedConfigurator.buttonHandlers != null)
					{
						foreach (Button inventoryButton in squadCollapsedConfigurator.buttonHandlers)
						{
							AddSquadCoveredEvent(inventoryButton.onClick, squadCollapsedObject);
						}
					}
					InputCoverHandler inventoryCoverHandler = squadCollapsedObject.GetComponent<InputCoverHandler>();
					AddSquadCoveredEvent(inventoryCoverHandler.OnCoveredEvent, squadCollapsedObject);

					// Collapsed entries are always treated as focused.
					squadCollapsedConfigurator.OnFocusChanged(true);

					if (canConfigure)
					{
						// Removing before adding keeps exactly one OnAddCard subscription on a
						// reused object across rebuilds.
						squadCollapsedConfigurator.AddCard -= OnAddCard;
						squadCollapsedConfigurator.AddCard += OnAddCard;

						// Collapsed entries get no drag areas and no RemoveCard handler.
						squadCollapsedConfigurator.SetDragDropParams(timeToBeginDrag, inventoryDropHandler, null, null, null);
					}

					if (i < squads.Count)
					{
						squadCollapsedConfigurator.SetRealSquad(squads[i], isArk);

						// With a single squad, focus on it straight away.
						if (maximumAllowableSquads == 1 && squadCollapsedObject.activeInHierarchy)
						{
							onSquadCollapsedCoveredEvent(squadCollapsedObject);
						}
					}
					else
					{
						// Show a locked slot.
						int lockedLevel = isArk ? getArkUnitLockedLevel(i) : (i + 1);

						squadCollapsedConfigurator.SetLockedLevel(lockedLevel);
						squadCollapsedConfigurator.SetRealSquad(null, isArk);
					}

					squadCollapsedConfigurator.SetConfigurable(canConfigure);
				}
			}

			MonoSingleton<SquadViewManager>.Instance.FlushAll();

			if (squadPrefab != null)
			{
				if (squadListGrid.gameObject.activeInHierarchy && squadBlockingImage != null)
				{
					squadBlockingImage.gameObject.SetActive(true);
				}

				// Every pooled object is hidden first, then only the first maximumAllowableSquads
				// are shown for this base.
				for (int i = 0; i < SquadPrefabPoolSize; ++i)
				{
					SquadPrefabPool[i].SetActive(false);
				}

				for (int i = 0; i < maximumAllowableSquads; i++)
				{
					GameObject squadObject = SquadPrefabPool[i];
					squadObject.SetActive(true);

					// Hide the canvas object while we are still creating the objects.
					Canvas squadCanvas = squadObject.GetComponent<Canvas>();
					if (squadCanvas != null)
					{
						squadCanvas.enabled = false;
					}

					SquadConfigurator squadConfigurator = ObjectUtils.GetComponentInChildren<SquadConfigurator>(squadObject);
					squadConfigurators.Add(squadConfigurator);

					// ClearSquadConfigurators removes this listener again before the next rebuild.
					squadConfigurator.ConfigurableSquad.AddListener(RefreshInventory);

					if (canConfigure)
					{
						squadConfigurator.AddCard -= OnAddCard;
						squadConfigurator.AddCard += OnAddCard;
						squadConfigurator.RemoveCard -= OnRemoveCard;
						squadConfigurator.RemoveCard += OnRemoveCard;

						squadConfigurator.SetDragDropParams(timeToBeginDrag, inventoryDropHandler, dragAreaCommander, dragAreaMonster, dragAreaRoot);
					}

					squadConfigurator.onCloseSquadList = onCloseSquadList;
					squadConfigurator.rootObject = squadObject;

					if (i < squads.Count)
					{
						squadConfigurator.SetRealSquad(squads[i], isArk);
					}
					else
					{
						// Show a locked slot.
						int lockedLevel = isArk ? getArkUnitLockedLevel(i) : (i + 1);
	
						squadConfigurator.SetLockedLevel(lockedLevel);
						squadConfigurator.SetRealSquad(null, isArk);
					}

					squadConfigurator.SetConfigurable(canConfigure);

					// With forceReset, configurators are set up one per frame.
					if (forceReset)
					{
						yield return null;
					}
				}

				MonoSingleton<SquadViewManager>.Instance.FlushAll();
			}

			int squadIndex = 0;

			// squadIndex stays 0 when the current squad isn't among this base's squads.
			for (int i = 0; i < maximumAllowableSquads; i++)
			{
				// If this is the current squad we are viewing, set the scrollpage for that squad.
				if (i < squads.Count && squads[i].SquadId == currentSquadId)
				{
					squadIndex = i;
				}

				// Show the canvas game objects once we are done populating.
				if (i < squadConfigurators.Count)
				{
					Canvas squadCanvas = squadConfigurators[i].rootObject.GetComponent<Canvas>();
					if (squadCanvas != null)
					{
						squadCanvas.enabled = true;
					}
				}
			}

			if (canConfigure)
			{
				// Arena flags follow the squad on the starting page; an index past the squads, or
				// a locked slot, means not arena.
				SetArenaValues(squadIndex < squads.Count ? squads[squadIndex].IsForArena : false, false);

				monsterInventoryPage.SquadConfigurators = squadConfigurators;
				commanderInventoryPage.SquadConfigurators = squadConfigurators;
			}
			RefreshSquadsState();

			InventoryPage.RefreshEnabled = true;

			// One frame passes before the scroll snap is marked dirty and given its starting page,
			// which is skipped while synthesis is active, and another before the blocking image is
			// hidden.
			yield return null;
			scrollRectVerticalSnap.SetDirty();
			if (synthesisPage == null || !synthesisPage.IsActive)
			{
				scrollRectVerticalSnap.SetStartingPage(squadIndex);
			}
			yield return null;

			if (squadBlockingImage != null)
			{
				squadBlockingImage.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Returns the first level, starting at 1, whose MaxUnits is at least the zero-based
		/// squadIndex, and stops at the first level missing from the table. Example: MaxUnits 1, 2,
		/// 4 for levels 1 to 3 and index 3: 1 &lt; 3 and 2 &lt; 3, so the result is 3.
		/// </summary>
		private int getArkUnitLockedLevel(int squadIndex) {
			var unlockLevel = 1;

			DictionaryWithDefault<int, ArkLevelDefinition> arkLevelDefinitions = GameDefinitions.ArkLevelDefinitions;
			while (arkLevelDefinitions.ContainsKey(unlockLevel) && arkLevelDefinitions[unlockLevel].MaxUnits < squadIndex) {
				unlockLevel++;
			}

			return unlockLevel;
		}

		/// <summary>
		/// Activates the expanded page for a collapsed entry that was pressed or covered, then
		/// flushes the squad and, when present, skill icon view managers.
		/// </summary>
		private void onSquadCollapsedCoveredEvent(GameObject squadObject)
		{
			ScrollRectActivation sra = squadListGrid.parent.GetComponent<ScrollRectActivation>();
			sra.Activate(squadObject);

			MonoSingleton<SquadViewManager>.Instance.FlushAll();
			if (MonoSingleton<SkillIconViewManager>.Instance != null)
			{
				MonoSingleton<SkillIconViewManager>.Instance.FlushAll();
			}
		}

		/// <summary>
		/// Configurators reporting IsSquadModified overwrite any entry already queued for the same
		/// squad, and everything pending goes out in one RequestConfigureSquads call; nothing is
		/// sent when the map is empty.
		/// </summary>
		private void ApplyChangesToServer()
		{
			//register any squads we've changed
			foreach (SquadConfigurator squadConfigurator in squadConfigurators)
			{
				Squad squad = squadConfigurator.ConfigurableSquad.Value;
				if(squadConfigurator && squadConfigurator.IsSquadModified())
				{
					serverSquadsModified[squad.SquadId] = squad.ToServerSquad();
				}
			}

			if(serverSquadsModified.Count > 0)
			{
				//send all our changes off to the server
				MonoSingleton<SquadState>.Instance.RequestConfigureSquads(serverSquadsModified.Values.ToList());

				serverSquadsModified.Clear();
			}
		}

		private void RemoveCurrentBaseSquads(bool applyChanges)
		{
			// The squad list is cleared first, so ApplyChangesToServer relies only on the
			// configurators and the pending map.
			squads.Clear();

			if (applyChanges)
			{
				ApplyChangesToServer();
			}

			ClearSquadConfigurators();
		}

		/// <summary>
		/// Detaches drag and drop and the inventory listener; the squad objects themselves stay in
		/// place for reuse.
		/// </summary>
		private void ClearSquadConfigurators()
		{
			foreach (SquadConfigurator squadCollapsedConfigurator in squadCollapsedConfigurators)
			{
				if (squadCollapsedConfigurator != null)
				{
					squadCollapsedConfigurator.RemoveDragDropParams();
				}
			}
			squadCollapsedConfigurators.Clear();

			foreach (SquadConfigurator squadConfigurator in squadConfigurators)
			{
				if (squadConfigurator != null)
				{
					squadConfigurator.RemoveDragDropParams();
					squadConfigurator.ConfigurableSquad.RemoveListener(RefreshInventory);
				}
			}
			squadConfigurators.Clear();
		}

		public void BookmarkCurrentPage()
		{
			if (currentSquadId != null)
			{
				// The handler is subscribed before the snapshot request and unsubscribes itself on
				// the first result.
				GameServer4X._onSnapshotSquadResult += SnapshotBookmarkCompleted;
				MonoSingleton<BookmarkState>.Instance.SnapshotSquad(currentSquadId);
			}
		}

		public void SnapshotBookmarkCompleted(Server.SnapshotSquadResult snapshotResult)
		{
			GameServer4X._onSnapshotSquadResult -= SnapshotBookmarkCompleted;

			//See if we can find an existing bookmark
			BookmarkDataTypeSquad bookmarkData = new BookmarkDataTypeSquad(snapshotResult.squadSnapshotHash);
			// The add-bookmark prompt appears only when no bookmark with this snapshot hash exists
			// yet.
			if (!MonoSingleton<BookmarkState>.Instance.HasBookmark(bookmarkData))
			{
				MonoSingleton<BookmarkState>.Instance.PromptAddBookmark(bookmarkData, "Squad Config");
			}
		}

		public void SubmitCampaignContestSquad()
		{
			// Marking the arena battle as entered first stops RefreshInventory before the edits
			// are sent and the contest is entered.
			SetArenaValues(true, true);
			ApplyChangesToServer();

			MonoSingleton<ArenaState>.Instance.EnterArenaCampaignContest();
		}

		/// <summary>
		/// Copies both flags into the two inventory pages, then recomputes squad validity and the
		/// CardView configure flags.
		/// </summary>
		private void SetArenaValues(bool isArenaSquad, bool isArenaEnteringBattle)
		{
			IsArenaSquad.Value = isArenaSquad;
			IsArenaEnteringBattle.Value = isArenaEnteringBattle;

			// Set values in child InventoryPages.
			monsterInventoryPage.IsArenaSquad = IsArenaSquad.Value;
			commanderInventoryPage.IsArenaSquad = IsArenaSquad.Value;

			monsterInventoryPage.IsArenaEnteringBattle = IsArenaEnteringBattle.Value;
			commanderInventoryPage.IsArenaEnteringBattle = IsArenaEnteringBattle.Value;

			RefreshSquadsState();
		}

		public void ShowArenaSquadSelect()
		{
			// Queues the selection dialog for the first configurator whose SquadView item is an
			// arena squad.
			foreach(SquadConfigurator configurator in squadConfigurators)
			{
				SquadView squadView = configurator.GetComponent<SquadView>();

				if (squadView != null && squadView.Item.IsForArena)
				{
					DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_squad_selection, new SquadSelectDialogParameters(squadView)));
					break;
				}
			}
		}

		public void CloseSynthesis(bool showCard)
		{
			if(synthesisPage != null)
			{
				synthesisPage.Close(showCard);

				// RefreshPage then restores the squad page, since synthesisPage.IsActive no longer
				// matches its active object.
				RefreshPage();
			}
		}

		public void ShowOpenedUnit(int unitNumber)
		{
			ScrollRectActivation sra = squadListGrid.parent.GetComponent<ScrollRectActivation>();
			// The number is passed to ScrollRectActivation.Activate, the same call that receives
			// SquadIndex elsewhere on this page.
			sra.Activate(unitNumber);
		}

		public void SetUpFTUE(bool hide)
		{
			monsterInventoryPage.ShowExtraCards.Value = !hide;
		}

		/// <summary>
		/// Stores the synthesis state in the page parameters so the next PopulatePage reopens
		/// synthesis at that stage; with no parameters yet, a new object is built with
		/// CardTypes.Monster. Both branches set Synthesis to true and the skill as both original
		/// and current.
		/// </summary>
		public void SetRestorePoint(Card synthesisCard, BattleSkill synthesisSkill, SynthesisStage stage, SynthesisType type, bool completeSynthesisFlow = false)
		{
			HLAssert.True(synthesisCard != null, "SynthesisCard is null when setting restore point!");

			if (squadConstructionParams == null)
			{
				squadConstructionParams = new SquadConstructionPageParameters(CardTypes.Monster, null, null, stage, type, true, synthesisCard.InventoryId, synthesisSkill, completeSynthesisFlow);
			}
			else
			{
				squadConstructionParams.Stage = stage;
				squadConstructionParams.Type = type;
				squadConstructionParams.Synthesis = true;
				squadConstructionParams.SynthesisCardInventoryId = synthesisCard.InventoryId;
				squadConstructionParams.OriginalSynthesisSkill = synthesisSkill;
				squadConstructionParams.SynthesisSkill = synthesisSkill;
				squadConstructionParams.CompleteSynthesisFlow = completeSynthesisFlow;
			}
		}
	}
}
