/*
 * Lets the player edit one squad by dragging cards between slot drop handlers and an inventory
 * drop handler, then raises AddCard and RemoveCard for listeners to change the squad. SetRealSquad
 * stores the squad both as an editable bindable and as a separate baseline object, and the
 * modification and removal checks compare the two. Slot drops pass through UpdateSquadSlot, which
 * can reject a move, show an information dialog, or ask for confirmation before adding.
 * SetDragDropParams must run before drops do anything, and OnEnable and OnDisable subscribe and
 * unsubscribe the server update and validity refresh in pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lorsalio;
using UnityEngine;
using UnityEngine.UI;

using MileRa;

using Lorsalio.UI;
using Lorsalio.UI.Binding;

using Lorsalio.Utils;

using Lorsalio.Localisation;

#pragma warning disable 0649

namespace MileRa
{
    public class SquadConfigurator : MonoBehaviour
    {
        /// <summary>
        /// Yields null when no SquadView sits on the same GameObject, because squadView is looked
        /// up once in Awake.
        /// </summary>
        public Squad Squad
        {
            get { return squadView != null ? squadView.Item : null; }
        }

        /// <summary>
        /// Baseline built by SetRealSquad from the squad passed in, and null when no squad is set.
        /// Most drop handling returns early or rejects while it is null.
        /// </summary>
        private Squad serverSquad;
        private SquadView squadView;

        /// <summary>
        /// Squad being edited; every change to it re-runs RefreshCardViewValidity through the
        /// listener added in OnEnable.
        /// </summary>
        public readonly Bindable<Squad> ConfigurableSquad = new Bindable<Squad>();
        public readonly Bindable<int> LockedLevel = new Bindable<int>();

        public readonly Bindable<bool> CanConfigure = new Bindable<bool>();
        public readonly Bindable<bool> BaseIsArk = new Bindable<bool>();

        [SerializeField]
        public Button[] buttonHandlers;

        /// <summary>
        /// Keeps each delegate attached to a slot drop handler, because unsubscribing from OnDrop
        /// needs the same delegate instance that was added.
        /// </summary>
        private Dictionary<InputDropHandler, Action<GameObject, Vector2>> slotDropCallbacks
            = new Dictionary<InputDropHandler, Action<GameObject, Vector2>>();

        public InputDropHandler InventoryDropHandler;

        [SerializeField]
        private InputDropHandler[] dropHandlers;

        [SerializeField]
        private CardViewSpawner[] cardViewSpawners;

        /// <summary>
        /// The applyToServer flag is false for direct drops and true when the change comes from a
        /// confirmation dialog's accept callback.
        /// </summary>
        public delegate void OnAddCard(Bindable<Squad> squad, SquadGridTypes slot, Card cardData, bool applyToServer);
        public event OnAddCard AddCard;

        public delegate void OnRemoveCard(Bindable<Squad> squad, SquadGridTypes slot, Card cardData, bool applyToServer);
        public event OnRemoveCard RemoveCard;

        private bool isFocus;

        [SerializeField]
        private UnityEngine.Events.UnityEvent OnFocusGained
            = new UnityEngine.Events.UnityEvent();

        [SerializeField]
        private UnityEngine.Events.UnityEvent OnFocusLost
            = new UnityEngine.Events.UnityEvent();

        /// <summary>
        /// Gaining focus re-evaluates which card views are invalid. While focus is lost,
        /// OnDropSquadSlot ignores slot drops.
        /// </summary>
        public void OnFocusChanged(bool focus)
        {
            isFocus = focus;

            if (isFocus)
            {
                OnFocusGained.Invoke();
                RefreshCardViewValidity();
            }
            else
            {
                OnFocusLost.Invoke();
            }
        }

        /// <summary>
        /// With no baseline squad, clears the context selection and navigates to the city map at
        /// the training tower. Otherwise it forwards the selection to the squad view.
        /// </summary>
        public void OnSelection()
        {
            if (this.serverSquad == null)
            {
                MonoSingleton<ContextUIManager>.Instance.ClearSelection();

                MenuSystem.Instance.MoveToPage(
                    new GuiPageData(
                        GuiPageIdentifier.s_menu_city_map,
                        new CityPageParameters(CityTiles.TowerOfTraining)
                    ),
                    true,
                    null,
                    true
                );
            }
            else
            {
                squadView.OnSelect();
            }
        }

        public UnityEngine.Events.UnityEvent onCloseSquadList { get; set; }

        public GameObject rootObject { get; set; }

        /// <summary>
        /// True only when the baseline holds the card, the squad is not for the arena, and the
        /// edited squad no longer holds it.
        /// </summary>
        public bool IsCardRemovedFromSquad(string id)
        {
            return serverSquad != null && serverSquad.ContainsCard(id)
                && !ConfigurableSquad.Value.IsForArena
                && !ConfigurableSquad.Value.ContainsCard(id);
        }

        /// <summary>
        /// Mirror of IsCardRemovedFromSquad: the card is absent from the baseline but present in
        /// the edited, non-arena squad.
        /// </summary>
        public bool IsCardAddedToSquad(string id)
        {
            return serverSquad != null && !serverSquad.ContainsCard(id)
                && !ConfigurableSquad.Value.IsForArena
                && ConfigurableSquad.Value.ContainsCard(id) == true;
        }

        /// <summary>
        /// ConfigurableSquad takes the reference passed in, while serverSquad is a new Squad built
        /// from it, so edits to the bindable's object leave the baseline as a distinct instance for
        /// IsSquadModified to compare against.
        /// </summary>
        public void SetRealSquad(Squad squadRef, bool baseIsArk)
        {
            serverSquad = squadRef != null ? new Squad(squadRef) : null;
            ConfigurableSquad.Value = squadRef;
            BaseIsArk.Value = baseIsArk;

            if (squadView != null)
            {
                squadView.Refresh();
            }
        }

        /// <summary>
        /// Does nothing when the text matches the current name. Otherwise it renames the edited
        /// squad, refreshes the view, and sends a one-element squad list to the server.
        /// </summary>
        public void SetName(Text name)
        {
            var squad = ConfigurableSquad.Value;

            if (squad.Name != name.text)
            {
                squad.Name = name.text;

                if(squadView != null)
                {
                    squadView.Refresh();
                }

                // Send to server
                var squads = new List<Lorsalio.Server.Squad>();
                squads.Add(squad.ToServerSquad());

                MonoSingleton<SquadState>.Instance.RequestConfigureSquads(squads);
            }
        }

        public void SetLockedLevel(int level)
        {
            LockedLevel.Value = level;
        }

        /// <summary>
        /// Skips the refresh when the flag is unchanged, since every card view would be
        /// re-evaluated for nothing.
        /// </summary>
        public void SetConfigurable(bool canConfigure)
        {
            if(CanConfigure.Value != canConfigure)
            {
                CanConfigure.Value = canConfigure;
                RefreshCardViewValidity();
            }
        }

        /// <summary>
        /// Wired to the inventory drop handler's OnDrop by SetDragDropParams. It returns without
        /// effect when there is no baseline squad, when the synthesis page is active, or when
        /// nothing listens to RemoveCard.
        /// </summary>
        public void TryRemoveCard(GameObject droppedGameObject, Vector2 dragStartPosition)
        {
            if (serverSquad == null)
            {
                return;
            }

            var synthesis = MonoSingleton<SynthesisPage>.Instance;
            if (synthesis != null && synthesis.IsActive.Value)
            {
                return;
            }

            if (this.RemoveCard == null)
            {
                return;
            }

            var cardView = droppedGameObject.GetComponent<CardView>();
            if (cardView != null
                && cardView.Item != null
                && this.ConfigurableSquad.Value.ContainsCard(cardView.Item.InventoryId)
            )
            {
                // Both rectangle and point are computed in screen space through the canvas's world
                // camera, so Contains compares like with like.
                var myCanvas = ObjectUtils.GetComponentInSelfOrParent<Canvas>(this.InventoryDropHandler.gameObject);

                // The rect would be the screen size of the card handler
                var cardHandlerRect = TransformUtils.CalculateScreenRect(
                    this.InventoryDropHandler.gameObject.transform,
                    myCanvas.worldCamera);

                // The drag ended position, converted to screen scale
                var dragEndedPosition = RectTransformUtility.WorldToScreenPoint(
                    myCanvas.worldCamera,
                    droppedGameObject.transform.position);

                // Cancel if we started and ended the drag within the screen rect
                bool isWithinCardHandler = cardHandlerRect.Contains(dragStartPosition)
                                                && cardHandlerRect.Contains(dragEndedPosition);

                // If we didn't start in the screen then its valid, make it so
                if (!isWithinCardHandler)
                {
                    // The warning covers a monster whose troop count exceeds the default per-unit
                    // count while its in-production count is zero. For example, with a default of
                    // 10, 15 troops and 0 in production, the confirmation dialog appears and its
                    // accept removes the card with applyToServer true. 15 troops and 3 in
                    // production removes it at once with applyToServer false.
                    var cardData = cardView.Item.GetCardType();

                    //see if the monster has production, if it does we need to warn the player
                    var globalMonsterTroopsPerUnit =
                        GameDefinitions.GlobalSettingAsInt(GlobalSettings.DefaultTroopCount);
                    bool monsterHasProductionInProgress
                        = cardData == CardTypes.Monster
                          && cardView.Item.Stats[Stats.TroopCount] > globalMonsterTroopsPerUnit
                          && cardView.Item.Stats[Stats.TroopsInProduction] == 0;

                    //this monster has production in progress we need to warn the player (as you move
                    //it back to storage it will vanish.
                    if (monsterHasProductionInProgress)
                    {
                        var headerText = new OptionallyLocalisedString(
                            Strings.BATTLE_LOG_MONSTER_COUNT_LIMIT_HEADER);

                        var messageText = new OptionallyLocalisedString(
                            Strings.BATTLE_LOG_MONSTER_COUNT_LIMIT_BODY);
                        messageText.AddParameter(cardView.Labels[LabelTypes.Name]);
                        messageText.AddParameter(globalMonsterTroopsPerUnit.ToString());

                        var parameters = new
                            ConfirmationDialogParameters(
                                messageText,
                                headerText,
                                () => ConfirmRemoveCard(cardView, true));

                        DialogSystem.Instance.ShowPage(
                            new GuiPageData(
                                GuiPageIdentifier.s_dialog_confirmation,
                                parameters),
                            null);
                    }
                    else
                    {
                        this.ConfirmRemoveCard(cardView, false);
                    }
                }
            }
        }

        /// <summary>
        /// Searches the edited squad for the slot that holds the card's inventory id and raises
        /// RemoveCard for the first match only. A card found in no slot raises nothing.
        /// </summary>
        private void ConfirmRemoveCard(CardView cardView, bool applyToServer)
        {
            if (this.ConfigurableSquad.Value != null)
            {
                foreach (var kvp in this.ConfigurableSquad.Value.SquadCards)
                {
                    if (kvp.Value == cardView.Item.InventoryId)
                    {
                        if (this.RemoveCard != null)
                        {
                            this.RemoveCard(this.ConfigurableSquad, kvp.Key, cardView.Item, applyToServer);
                        }
                        break;
                    }
                }
            }
        }

        private void ConfirmAddCard(
            SquadGridTypes slot,
            Card cardData,
            bool applyToServer)
        {
            if (this.AddCard != null)
            {
                this.AddCard(this.ConfigurableSquad, slot, cardData, applyToServer);
            }
        }

        /// <summary>
        /// Drops on squad slots count only while this configurator has focus.
        /// </summary>
        private void OnDropSquadSlot(SquadGridTypes slot, Card cardData)
        {
            if (this.isFocus)
            {
                this.UpdateSquadSlot(slot, cardData);
            }
        }

        /// <summary>
        /// Returns true only when the add was applied immediately with applyToServer false. Every
        /// rejection returns false, and so does every dialog, including the confirmation dialog
        /// whose accept later calls ConfirmAddCard with applyToServer true. Both the baseline squad
        /// and the dragged card must be idle; a card in the Invalid state also counts as idle.
        /// </summary>
        public bool UpdateSquadSlot(SquadGridTypes slot, Card cardData)
        {
            bool isOk = true;

            bool isIdle =
                cardData.State == SquadStates.Idle ||
                cardData.State == SquadStates.Invalid;

            if (this.serverSquad != null &&
                this.serverSquad.State == SquadStates.Idle && isIdle)
            {
                // With this setting on, a card from another base cannot join a squad whose base is
                // an ark that is not docked. A card with a null base id is not blocked by this
                // check.
                bool isRestrictUnitAssignmentToNonDockedArks =
                    GameDefinitions.GlobalSettingAsBool(
                        GlobalSettings.RestrictUnitAssignmentToNonDockedArks);

                if (isRestrictUnitAssignmentToNonDockedArks)
                {
                    string srcBaseId = cardData.BaseId;
                    string tgtBaseId = this.ConfigurableSquad.Value.BaseId;
                    Base tgtObject = MonoSingleton<BaseState>.Instance.GetBase(tgtBaseId);

                    if (tgtObject != null)
                    {
                        bool isArk = tgtObject.IsArk;
                        ArkStates tgtArkState = tgtObject.ArkState;

                        bool isUnitMovingToNonDockedArk =
                            isArk && tgtArkState != ArkStates.Docked &&
                            srcBaseId != null && srcBaseId != tgtBaseId;

                        if (isUnitMovingToNonDockedArk)
                        {
                            var dialogParameters
                                = new GeneralInfoDialogParameters(
                                    Strings.SQUAD_INVALID_ARK_ASSIGNMENT_BODY,
                                    Strings.SQUAD_INVALID_ARK_ASSIGNMENT_HEADER,
                                    Strings.BUTTON_OK,
                                    null);

                            DialogSystem.Instance.ShowPage(
                                new GuiPageData(
                                    GuiPageIdentifier.s_dialog_general_info,
                                    dialogParameters),
                                null);

                            isOk = false;
                        }
                    }
                }

                // Check if the card is already in the same squad in the same slot
                var squadCards = this.ConfigurableSquad.Value.SquadCards;
                // Dropping a card back onto the slot it already fills in this squad is rejected
                // without a dialog. This line reads squadView.Item, so it needs a SquadView on the
                // GameObject.
                if (isOk &&
                    cardData.IsInSquad &&
                    cardData.SquadId == this.squadView.Item.SquadId &&
                    squadCards.ContainsKey(slot) &&
                    squadCards[slot] == cardData.InventoryId)
                {
                    isOk = false;
                }

                if (isOk)
                {
                    // Commanders may only go in the Commander slot, and monsters may go in any
                    // slot but that one. Other card types pass this check.
                    if (cardData.GetCardType() == CardTypes.Commander)
                    {
                        if (slot != SquadGridTypes.Commander)
                        {
                            isOk = false;
                        }
                    }
                    else if (cardData.GetCardType() == CardTypes.Monster)
                    {
                        if (slot == SquadGridTypes.Commander)
                        {
                            isOk = false;
                        }
                        else if (!this.ConfigurableSquad.Value.IsForArena)
                        {
                            // Find the destination card
                            var realMonsters = MonoSingleton<CardInventoryState>.Instance.
                                GetMonsters(CardInventoryState.Group.Real);
                            string tgtSquadInventoryId = squadCards.ContainsKey(slot) ? squadCards[slot] : null;
                            // An id missing from the real monsters leaves the target card null.
                            Monster tgtCard = null;
                            if (tgtSquadInventoryId != null)
                                realMonsters.TryGetValue(tgtSquadInventoryId, out tgtCard);

                            ///////// Check if the srcCard has a production in progress
                            if (SquadSlotRemovesCardInProduction(cardData, tgtCard))
                            {
                                var headerText = new OptionallyLocalisedString(
                                    Strings.UNIT_MONSTER_UNMOVABLE_WHEN_IN_PRODUCTION_HEADER);

                                var messageText = new OptionallyLocalisedString(
                                    Strings.UNIT_MONSTER_UNMOVABLE_WHEN_IN_PRODUCTION_MESSAGE);

                                DialogSystem.Instance.ShowPage(
                                    new GuiPageData(
                                        GuiPageIdentifier.s_dialog_general_info,
                                        new GeneralInfoDialogParameters(
                                            messageText, headerText, null, null)),
                                    null);

                                isOk = false;
                            }

                            ////////// Check if the target card has a production in progress
                            if (isOk && SquadSlotRemovesCardWithProduction(
                                cardData.SquadId, slot, tgtCard))
                            {
                                // tgtCard is non-null here, because
                                // SquadSlotRemovesCardWithProduction returns true only for a
                                // non-null target card.
                                var headerText = new OptionallyLocalisedString(
                                    Strings.BATTLE_LOG_MONSTER_COUNT_LIMIT_HEADER);

                                var messageText = new OptionallyLocalisedString(
                                    Strings.BATTLE_LOG_MONSTER_COUNT_LIMIT_BODY);
                                messageText.AddParameter(
                                    StringTable.GetString(tgtCard.Labels[LabelTypes.Name]));
                                messageText.AddParameter(
                                    GameDefinitions.GlobalSettingAsInt(
                                        GlobalSettings.DefaultTroopCount).ToString());

                                var parameters = new
                                    ConfirmationDialogParameters(
                                        messageText,
                                        headerText,
                                        () => ConfirmAddCard(slot, cardData, true));

                                DialogSystem.Instance.ShowPage(
                                    new GuiPageData(
                                        GuiPageIdentifier.s_dialog_confirmation,
                                        parameters),
                                    null);

                                isOk = false;
                            }
                        }
                    }
                }

                // Applied drop
                if (isOk)
                {
                    this.ConfirmAddCard(slot, cardData, false);
                }
            }
            else
            {
                isOk = false;
            }
            return isOk;
        }

        private bool SquadSlotIsInvalid(SquadGridTypes slot)
        {
            if (this.squadView != null)
            {
                if (!this.squadView.ValidSlots.ContainsKey(slot) ||
                    this.squadView.ValidSlots[slot].Value == false)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Applies only when the source card is not already in the edited squad. It blocks the move
        /// if the source card has troops in production, or if the occupant of the target slot does.
        /// </summary>
        private bool SquadSlotRemovesCardInProduction(
            Card srcCard,
            Card tgtCard)
        {
            //Check if the the src card is from a squad as srccards from storage
            //cant have a production in progress
            if(!ConfigurableSquad.Value.ContainsCard(srcCard.InventoryId))
            {

                // Src has a production going
                if (srcCard.Stats[Stats.TroopsInProduction] > 0)
                {
                    return true;
                }

                // The card being moved onto has a production going
                if (tgtCard != null &&  tgtCard.Stats[Stats.TroopsInProduction] > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true when the target slot holds a non-empty id, either the dragged card has an
        /// empty squad id or the target card does, and the target card's troop count exceeds the
        /// default. For example, with a default of 10 and a target at 25 troops, the confirmation
        /// dialog is shown.
        /// </summary>
        private bool SquadSlotRemovesCardWithProduction(
            string squadId,
            SquadGridTypes slot,
            Card tgtCard)
        {
            var squadCards = this.ConfigurableSquad.Value.SquadCards;
            if (squadCards.ContainsKey(slot) && !String.IsNullOrEmpty(squadCards[slot]))
            {
                //moving a monster from a squad
                if (squadId == String.Empty || (tgtCard != null && tgtCard.SquadId == String.Empty))
                {
                    //see if the monster has production, if it does we need to warn the player
                    var globalMonsterTroopsPerUnit =
                        GameDefinitions.GlobalSettingAsInt(GlobalSettings.DefaultTroopCount);

                    //from a squad back to storage, only the monsters in the squad in the TARGET slot will be removed
                    bool monsterHasProductionInProgress = (tgtCard != null && tgtCard.Stats[Stats.TroopCount] > globalMonsterTroopsPerUnit);

                    //this monster has production in progress we need to warn the player (as you move
                    //it back to storage it will vanish.
                    if (monsterHasProductionInProgress)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Null on either side counts as unmodified. Otherwise it compares squad id, then name,
        /// then each grid slot's inventory id, with a missing slot read as null. For example, a
        /// slot that holds an id in only one squad compares null against that id and returns true.
        /// </summary>
        private bool IsSquadModified(Squad serverSquad, Squad configurableSquad)
        {
            if (serverSquad == null || configurableSquad == null)
            {
                return false;
            }

            if (serverSquad.SquadId != configurableSquad.SquadId)
            {
                return true;
            }

            if (serverSquad.Name != configurableSquad.Name)
            {
                return true;
            }
            foreach (var key in EnumCache.SquadGridTypesValues)
            {
                var serverCard = serverSquad.SquadCards
                    .TryGetWithDefault(key, null);

                var localCard = configurableSquad.SquadCards
                    .TryGetWithDefault(key, null);

                if (serverCard != localCard)
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsSquadModified()
        {
            return IsSquadModified(serverSquad, ConfigurableSquad.Value);
        }

        void Awake()
        {
            squadView = GetComponent<SquadView>();
        }

        void OnEnable()
        {
            SquadState._onUpdateSquadStates += LoadSquadState;

            // Paired with RemoveListener in OnDisable, so a disabled configurator does not refresh
            // card views.
            ConfigurableSquad.AddListener(RefreshCardViewValidity);
        }

        /// <summary>
        /// For each updated squad whose id matches the baseline, reloads the squad from SquadState
        /// and keeps the current BaseIsArk. This replaces both the baseline and the edited value,
        /// so local changes to that squad are overwritten.
        /// </summary>
        public void LoadSquadState(Lorsalio.Server.UpdateSquadStates state)
        {
            for (int i = 0; i < state.squads.Count; i++)
            {
                if (serverSquad != null && state.squads[i].squadId == serverSquad.SquadId)
                {
                    SetRealSquad(MonoSingleton<SquadState>.Instance.Squads[serverSquad.SquadId], BaseIsArk.Value);
                }
            }
        }

        /// <summary>
        /// Clears earlier subscriptions first, because Dictionary.Add in AddDropCallback throws on
        /// a handler key already present, and the inventory handler would otherwise receive
        /// TryRemoveCard twice. Card view spawners get drag parameters only when dragAreaRoot is
        /// given.
        /// </summary>
        public void SetDragDropParams(float timeToBeginDrag, InputDropHandler inventoryDropHandler,
                                        GameObject dragAreaCommander = null, GameObject dragAreaMonster = null, GameObject dragAreaRoot = null)
        {
            RemoveDragDropParams();

            this.InventoryDropHandler = inventoryDropHandler;
            this.InventoryDropHandler.OnDrop += this.TryRemoveCard;

            // Set instantiation parameters on card view spawners
            if (dragAreaRoot != null)
            {
                for (int i = 0; i < cardViewSpawners.Length; i++)
                {
                    cardViewSpawners[i].SetDragParams(timeToBeginDrag, dragAreaCommander, dragAreaMonster, dragAreaRoot);
                }
            }

            for (int i = 0; i < dropHandlers.Length; i++)
            {
                var currentHandler = dropHandlers[i];

                // A handler that is not a SquadDropHandler maps to the Commander slot. Calling
                // Refresh makes the bindable hold the serialised grid type even if the handler's
                // Awake has not run yet.
                var gridType = SquadGridTypes.Commander;
                var squadDropHandler = currentHandler as SquadDropHandler;
                if (squadDropHandler != null)
                {
                    squadDropHandler.Refresh();
                    gridType = squadDropHandler.SquadGridType.Value;
                }

                AddDropCallback(currentHandler, gridType);
            }
        }

        private void AddDropCallback(InputDropHandler dropHandler, SquadGridTypes slot)
        {
            // The lambda captures slot, so each handler reports its own slot. It passes the
            // dropped object's CardView item, which assumes the object carries a CardView.
            Action<GameObject, Vector2> func =
                (cardViewGameObject, dragStartPosition) =>
                {
                    OnDropSquadSlot(slot, cardViewGameObject.GetComponent<CardView>().Item);
                };

            dropHandler.OnDrop += func;
            slotDropCallbacks.Add(dropHandler, func);
        }

        /// <summary>
        /// Unsubscribes the exact delegates stored in slotDropCallbacks and then clears them,
        /// leaving SetDragDropParams free to add the same handlers again.
        /// </summary>
        public void RemoveDragDropParams()
        {
            foreach (var kvp in slotDropCallbacks)
            {
                kvp.Key.OnDrop -= kvp.Value;
            }

            if (this.InventoryDropHandler != null)
            {
                this.InventoryDropHandler.OnDrop -= this.TryRemoveCard;
            }

            slotDropCallbacks.Clear();
        }

        void OnDisable()
        {
            SquadState._onUpdateSquadStates -= LoadSquadState;

            ConfigurableSquad.RemoveListener(RefreshCardViewValidity);
        }

        /// <summary>
        /// Marks a non-commander card view invalid when the squad has no commander, or when the
        /// card sits in a slot the commander does not open. For example, if the commander opens
        /// only slots A and B, a card in slot C goes into the invalid set. If the commander id is
        /// set but not found in the real or fake inventory group chosen by RealSquad, the set stays
        /// empty and no card is marked.
        /// </summary>
        private void RefreshCardViewValidity()
        {
            var invalidInventoryIds = new HashSet<string>();

            string commanderId = null;
            if (ConfigurableSquad.Value != null &&
                ConfigurableSquad.Value.SquadCards.TryGetValue(SquadGridTypes.Commander, out commanderId))
            {
                Commander commander = null;
                var group =
                    (ConfigurableSquad.Value.RealSquad) ? CardInventoryState.Group.Real : CardInventoryState.Group.Fake;

                if (commanderId != null &&
                    MonoSingleton<CardInventoryState>.Instance.GetCommanders(group)
                        .TryGetValue(commanderId, out commander) && commander != null)
                {
                    // Grab all slots which are open on the commander we have selected
                    var validSquadSlots = new HashSet<SquadGridTypes>();
                    foreach (var kvp in commander.validSlots)
                    {
                        if (kvp.Value)
                        {
                            validSquadSlots.Add(kvp.Key);
                        }
                    }

                    // Find all currently occupied squad slots in the configurable squad which aren't used on the selected commander
                    foreach (var kvp in ConfigurableSquad.Value.SquadCards)
                    {
                        if (!validSquadSlots.Contains(kvp.Key))
                        {
                            invalidInventoryIds.Add(kvp.Value);
                        }
                    }
                }
            }

            // Commander views keep their invalid flag, but every view receives the current
            // CanConfigure value and a refresh.
            var cardViews = GetComponentsInChildren<CardView>();
            foreach (var cardView in cardViews)
            {
                if (cardView.Item.GetCardType() != CardTypes.Commander)
                {
                    cardView.IsInvalid = commanderId == null
                                         || invalidInventoryIds.Contains(cardView.Item.InventoryId);
                }
                cardView.CanConfigure = this.CanConfigure.Value;
                cardView.Refresh();
            }
        }

        /// <summary>
        /// Refreshes the squad view immediately, then has each spawner refresh its card.
        /// </summary>
        public void Refresh()
        {
            if (squadView != null)
            {
                squadView.RefreshImmediate();
            }

            int length = cardViewSpawners.Length;
            for (int i = 0; i < length; i++)
            {
                cardViewSpawners[i].RefreshCard();
            }
        }

        public void CloseSquadList()
        {
            onCloseSquadList.Invoke();
        }
    }
}
