/*
 * Shows the cards from a pack draw and lets the user reveal them by tapping or dragging, with
 * timers that advance the draw if the user does nothing. OnShow subscribes to inventory updates
 * and 3D gestures, records the purchase details and resets to the open-pack phase. The first
 * inventory update after that builds card models, spawns one view per card across two grids and
 * starts the AutoReveal coroutine. Each spawned card reports back through CardRevealed and
 * CardFinishedReveal, and once every card is counted the AutoReveal loop ends. OnHide undoes the
 * subscriptions, camera and scene changes and destroys the views.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.Utils;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
    public class CardDrawRevealOverlay : GuiPageContent
    {
        /// <summary>
        /// ChangePhase casts a plain int to this enum, so the member order fixes the numbers
        /// callers pass: 0 open pack, 1 reveal cards, 2 completed.
        /// </summary>
        public enum CardDrawAnimPhase
        {
            OpenPackPhase,
            RevealCardsPhase,
            CompletedDraw
        }
        /// <summary>
        /// The first five cards go into cardGrid and the rest into secondCardGrid; with 7 cards,
        /// indices 0 to 4 land in the first grid and 5 and 6 in the second.
        /// </summary>
        public const int MaxNumCardsPerRow = 5;
        
        [SerializeField] RectTransform cardGrid = new RectTransform();
        [SerializeField] RectTransform secondCardGrid = new RectTransform();

        /// <summary>
        /// Seconds without interaction before AutoReveal presses the open-pack button (first value)
        /// or reveals every card (second value).
        /// </summary>
        [SerializeField] float autoOpenPackTimeout = 3.0f;
        [SerializeField] float autoRevealTimeout = 3.0f;
        [SerializeField] CardView revealableCardViewPrefab;
        /// <summary>
        /// Read only once, in Awake, into flipInterval, so changing it at runtime does not alter
        /// the stagger.
        /// </summary>
        [SerializeField] float timeBetweenCardFlips = 0.35f;
        [SerializeField] GameObject openPackParticalRoot;
        [SerializeField] Button openPackButton;
        [SerializeField] Camera cardDrawUICamera;
        WaitForSeconds flipInterval;
        
        public readonly Bindable<bool> CardsLoaded = new Bindable<bool>(false);
        /// <summary>
        /// When NumberOfCardsRevealed reaches this count, CardRevealed stops the AutoReveal loop.
        /// </summary>
        public readonly Bindable<int> NumberOfCardsPurchased = new Bindable<int>();
        public readonly Bindable<int> NumberOfCardsRevealed = new Bindable<int>();
        public readonly Bindable<ResourceAmount> ResourceSpent = new Bindable<ResourceAmount>();
        public readonly Bindable<double> CurrentResourceAmount = new Bindable<double>();
        public readonly Bindable<StoreBundleView.PurchaseType> PurchaseType = new Bindable<StoreBundleView.PurchaseType>();
        public readonly Bindable<StoreBundleDefinition> BundleDefinition = new Bindable<StoreBundleDefinition>();

        List<Card> newCards = new List<Card>();
        /// <summary>
        /// Inventory ids already counted, so a second reveal callback for the same card does not
        /// raise the revealed count again.
        /// </summary>
        List<string> RevealedCards = new List<string>();
        List<RevealableCard> cards = new List<RevealableCard>();
        WaitForEndOfFrame yieldForFrame = new WaitForEndOfFrame();

        /// <summary>
        /// Accumulated each frame by AutoReveal and zeroed by user input, phase changes and newly
        /// counted reveals.
        /// </summary>
        float autoRevealTimer = 0.0f;
        Coroutine autoRevealCoroutine;
        Coroutine flipCardsCoroutine;
        /// <summary>
        /// Incremented in CardRevealed and decremented in CardFinishedReveal; card details are
        /// allowed only while it is zero.
        /// </summary>
        int numCardsMidReveal = 0;

        /// <summary>
        /// Loop condition of AutoReveal; set true just before the coroutine starts and false once
        /// every card is revealed.
        /// </summary>
        bool continueCoroutine = false;
        CardDrawAnimPhase phase;
        /// <summary>
        /// Set by FilterCardsByNew and cleared in CleanUpCards; while set, commanders and monsters
        /// already in a squad are left out of the draw.
        /// </summary>
        bool showOnlyNewMonsterCards = false;


        public void Awake()
        {
            flipInterval = new WaitForSeconds(timeBetweenCardFlips);
        }

        public override void OnShow(GuiPageParameters parameters)
        {
            base.OnShow(parameters);
            // Each of these subscriptions has a matching removal in OnHide.
            CardInventoryState._onUpdateInventoryState += OnUpdateInventoryState;
            GestureMonitor.DragHandlers3D += OnDrag;
            GestureMonitor.TapHandlers3D += OnTap;
            if (parameters != null)
            {
                StoreBundlePurchaseCallbackParameters bundleCallbackParams = parameters as StoreBundlePurchaseCallbackParameters;
                if (bundleCallbackParams != null)
                {
                    if (bundleCallbackParams.OnShow != null)
                    {
                        // The callback runs once and is then cleared, so showing the page again
                        // with the same parameters does not repeat it.
                        bundleCallbackParams.OnShow();
                        bundleCallbackParams.OnShow = null;
                    }
                    // Only the currency type matters here; it is used later to read the player's
                    // current amount of that resource.
                    ResourceSpent.Value = new ResourceAmount(bundleCallbackParams.CurrencyTypeSpent, 0, 0, 0);
                    PurchaseType.Value = bundleCallbackParams.PurchaseType;
                    BundleDefinition.Value = bundleCallbackParams.Bundle;
                }
            }
            // Cleared so the next inventory update is taken as the result of this draw.
            CardsLoaded.Value = false;
            phase = CardDrawAnimPhase.OpenPackPhase;

            if (openPackParticalRoot != null)
            {
                openPackParticalRoot.SetActive(true);
            }
            
            GuiPageLoader.SetActiveScene(ParentPage.Identifier);

            if (cardDrawUICamera != null)
            {
                // Taps and drags are cast as 3D rays from the draw camera so they hit the card
                // colliders; OnHide resets the camera and rays even when none was set.
                GestureMonitor.Instance.SetTemporaryCamera(cardDrawUICamera);
                GestureMonitor.Instance.Use3DRays(true);
            }
        }

        public override void OnHide(GuiPageParameters parameters)
        {
            base.OnHide(parameters);
            CardInventoryState._onUpdateInventoryState -= OnUpdateInventoryState;
            GestureMonitor.DragHandlers3D -= OnDrag;
            GestureMonitor.TapHandlers3D -= OnTap;
            CleanUpCards();
            ResetAutoRevealTimer();

            GuiPageLoader.ResetActiveScene();
            GestureMonitor.Instance.ResetTemporaryCamera();
            GestureMonitor.Instance.Use3DRays(false);
        }

        /// <summary>
        /// Restarts the auto-reveal loop when the page is re-enabled after its cards were loaded.
        /// </summary>
        public void OnEnable()
        {
            if (CardsLoaded.Value)
            {
                if (autoRevealCoroutine == null)
                {
                    continueCoroutine = true;
                    autoRevealCoroutine = StartCoroutine(AutoReveal());
                }
            }
        }

        /// <summary>
        /// Stopping and clearing the handles lets OnEnable and RevealAll start new coroutines
        /// later, since both skip while a handle is set.
        /// </summary>
        public void OnDisable()
        {
            if (autoRevealCoroutine != null)
            {
                StopCoroutine(autoRevealCoroutine);
                autoRevealCoroutine = null;
            }
            if (flipCardsCoroutine != null)
            {
                StopCoroutine(flipCardsCoroutine);
                flipCardsCoroutine = null;
            }
        }

        /// <summary>
        /// Resetting the timer gives the new phase its full timeout.
        /// </summary>
        public void ChangePhase(int newPhase)
        {
            phase = (CardDrawAnimPhase)newPhase;
            ResetAutoRevealTimer();
        }

        public void FilterCardsByNew()
        {
            showOnlyNewMonsterCards = true;
        }

        public bool CanShowCardDetails()
        {
            return numCardsMidReveal == 0;
        }

        // Allow cards to be revealed by user touch event
        private void OnDrag(Vector2 offset, Vector2 position, Collider collider, bool isOverUIElement, bool isFirstTouch)
        {

            // A drag with zero offset neither reveals a card nor resets the timer.
            if (offset.magnitude == 0f) return;
            ResetAutoRevealTimer();

            GestureMonitor.On3DMultiStepDragHandler callback = MultiStepDrag;
            // The drag is handed to GestureMonitor with a step of 0.01 and MultiStepDrag as
            // callback; each callback reveals the card owning the reported collider.
            GestureMonitor.DoMultiStepDragHandling(offset, position, 0.01f, null, callback);
        }

        private void MultiStepDrag(Vector2 offset, Vector2 position, Collider collider, bool isOverUIElement)
        {
            // Colliders that belong to no drawn card are ignored.
            RevealableCard card = cards.Find(item => item.Collider == collider);

            if (card != null)
                card.RevealCard();

        }
        private void OnTap(Vector2 position, Collider collider, bool isOverUIElement)
        {

            RevealableCard card = cards.Find(item => item.Collider == collider);

            if (card != null)
            {
                card.RevealCard();
                card = null;
                ResetAutoRevealTimer();
            }
        }

        private void OnUpdateInventoryState(UpdateInventoryState update)
        {
            // Only the first update after OnShow is used; later ones are ignored until OnShow
            // clears CardsLoaded again.
            if (!CardsLoaded.Value)
            {
                for (int i = 0; i < update.cardsAdded.Count; i++)
                {
                    // Only two card type values become views, one built as a Monster and one as a
                    // Commander; any other added card is skipped and not counted.
                    if (update.cardsAdded[i].cardType == -454768879)
                    {
                        Monster newMonsterCard = new Monster(update.cardsAdded[i], true);
                        if (showOnlyNewMonsterCards)
                        {
                            // With the filter on, a monster already in a squad is skipped so it is
                            // not shown as new.
                            if (newMonsterCard.IsInSquad)
                            {
                                continue; // We don't want to mark it as new
                            }
                        }
                        newCards.Add(newMonsterCard);
                    }
                    else if (update.cardsAdded[i].cardType == -101779030)
                    {
                        if (showOnlyNewMonsterCards)
                        {
                            continue;
                        }

                        Commander commanderCard = new Commander(update.cardsAdded[i]);
                        newCards.Add(commanderCard);
                    }
                }

                // The count is the number of models built, not of cards added: 5 added with 2
                // commanders filtered out gives 3.
                NumberOfCardsPurchased.Value = newCards.Count;
                CardsLoaded.Value = true;
                // ResourceSpent is only set when the page was shown with purchase callback
                // parameters.
                if (ResourceSpent.Value != null)
                {
                    CurrentResourceAmount.Value = PlayerState.me.GetResourceCurrentAmount(ResourceSpent.Value.Type);
                }

                InstantiateCards();

                // Guards against starting a second loop if one is already running.
                if (autoRevealCoroutine == null)
                {
                    continueCoroutine = true;
                    autoRevealCoroutine = StartCoroutine(AutoReveal());
                }
            }
        }

        /// <summary>
        /// Called by each revealed card; a card is counted once per inventory id, but repeat calls
        /// still hide the particles and check for completion.
        /// </summary>
        public void CardRevealed(CardView card)
        {
            if (!RevealedCards.Contains(card.Item.InventoryId))
            {
                NumberOfCardsRevealed.Value++;
                numCardsMidReveal++;
                RevealedCards.Add(card.Item.InventoryId);
                ResetAutoRevealTimer();
            }

            if (openPackParticalRoot != null
                && openPackParticalRoot.activeSelf)
            {
                openPackParticalRoot.SetActive(false);
            }

            // Clearing the flag lets AutoReveal exit at its next loop check.
            if (NumberOfCardsRevealed.Value == NumberOfCardsPurchased.Value)
            {
                continueCoroutine = false;
            }
        }

        public void CardFinishedReveal()
        {
            numCardsMidReveal--;
        }

        /// <summary>
        /// The handle is only cleared in OnDisable, so a staggered reveal runs at most once per
        /// enable and later calls do nothing.
        /// </summary>
        public void RevealAll()
        {
            if (flipCardsCoroutine != null)
                return;

            flipCardsCoroutine = StartCoroutine(RevealAllCardsStaggered());
        }
        
        IEnumerator RevealAllCardsStaggered()
        {
            // Setting the completed phase first stops AutoReveal from acting while the flips run.
            phase = CardDrawAnimPhase.CompletedDraw;
            foreach (RevealableCard card in cards)
            {
                card.RevealCard();
                yield return flipInterval;
            }

            yield return null;
        }

        /// <summary>
        /// Destroys the spawned views and resets the counters and the filter; CardsLoaded is left
        /// for OnShow to clear.
        /// </summary>
        void CleanUpCards()
        {
            cardGrid.gameObject.DestroyChildren();
            if (secondCardGrid != null)
            {
                secondCardGrid.gameObject.DestroyChildren();
            }
            cards.Clear();
            newCards.Clear();
            RevealedCards.Clear();
            NumberOfCardsRevealed.Value = 0;
            NumberOfCardsPurchased.Value = 0;
            showOnlyNewMonsterCards = false;
        }

        void InstantiateCards()
        {
            for (int i = 0; i < newCards.Count; i++)
            {
                RectTransform gridRoot = null;
                if (i < MaxNumCardsPerRow)
                {
                    gridRoot = cardGrid;
                }
                else
                {
                    gridRoot = secondCardGrid;
                }
                var card = ObjectUtils.SpawnPrefab<CardView>(revealableCardViewPrefab, gridRoot);
                cards.Add(card.GetComponent<RevealableCard>());
                // Gives each card a reference back to this overlay.
                cards[cards.Count - 1].RevealPage = this;
                card.Item = newCards[i];
            }
        }

        /// <summary>
        /// Runs once per frame, waiting for end of frame; with a 3 second timeout at 60 frames per
        /// second, about 180 frames pass without interaction before it acts.
        /// </summary>
        IEnumerator AutoReveal()
        {
            ResetAutoRevealTimer();

            while (continueCoroutine)
            {
                autoRevealTimer += Time.deltaTime;
                switch (phase)
                {
                    case CardDrawAnimPhase.OpenPackPhase:
                        if (autoRevealTimer >= autoOpenPackTimeout)
                        {
                            openPackButton.onClick.Invoke();
                        }
                        break;
                    case CardDrawAnimPhase.RevealCardsPhase:
                        if (autoRevealTimer >= autoRevealTimeout)
                        {
                            RevealAll();
                        }
                        break;
                    default:
                        break;
                }
                yield return yieldForFrame;
            }
        }

        void ResetAutoRevealTimer()
        {
            autoRevealTimer = 0;
        }
    }
}
