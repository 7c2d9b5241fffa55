/*
 * Tutorial that walks the player through dragging one chosen monster card into one chosen squad
 * slot. On enable, SetUp locks every card except the one whose CardId matches selectableMonster
 * and waits until that card is found. It then leaves only the target slot's collider accepting
 * drops, subscribes to its drop event, and loops a drag animation between card and slot. A drop
 * spawns the card into the slot, locks it and advances the FTUE phase step; OnDisable makes the
 * cards draggable again and destroys the spawned highlights and animation.
 */
using Lorsalio.Utils;
using System.Collections;
using UnityEngine;

namespace MileRa
{
    public class FTUEUnitTutorial : MonoBehaviour
    {
        [SerializeField]
        private GameObject cardListParent;
        [SerializeField]
        private GameObject squadSlotParent;

        /// <summary>
        /// Matched against each card's CardId by its integer value.
        /// </summary>
        [HashEnum(typeof(Monsters))]
        [SerializeField]
        private Monsters selectableMonster = Monsters.Adramelech;
        [SerializeField]
        private SquadGridTypes selectableSlot = SquadGridTypes.BackBottom;
        [SerializeField]
        private GameObject cardHighlightPrefab;
        [SerializeField]
        private GameObject slotHighlightPrefab;
        [SerializeField]
        private GameObject cardDragAnimationPrefab;

        /// <summary>
        /// Multiplies Time.deltaTime when advancing along animationCurve, so 2 plays the curve
        /// twice as fast.
        /// </summary>
        [SerializeField]
        private float animationSpeed = 1f;
        [SerializeField]
        private AnimationCurve animationCurve;

        /// <summary>
        /// Runtime objects created during setup and removed or restored in OnDisable.
        /// </summary>
        private GameObject cardHighlightInstance;
        private GameObject slotHighlightInstance;
        private GameObject cardDragAnimationInstance;
        /// <summary>
        /// Filled as soon as OnEnable starts SetUp, because StartCoroutine runs SetUpActiveCard
        /// synchronously up to its first yield.
        /// </summary>
        private CardView[] cardViews;
        private SquadDropHandler[] dropHandlers;
        private CardView activeCard;
        private SquadDropHandler activeSlot;

        private void OnEnable()
        {
            StartCoroutine(SetUp());
        }

        private IEnumerator SetUp()
        {
            // First disabled all card views apart from desired one.
            StartCoroutine(SetUpActiveCard(true));

            // Need to wait a single frame due to card pool need to be instantiated.
            while(activeCard == null)
            {
                yield return null;
            }

            // Runs only after activeCard is set, so PlayAnimation below can read both card and
            // slot positions.
            SetUpActiveSlot(true);

            cardDragAnimationInstance = ObjectUtils.SpawnPrefab(cardDragAnimationPrefab, transform);

            StartCoroutine(PlayAnimation());
        }

        private void OnDisable()
        {
            // Restores dragging on every cached card, including the ones locked during setup.
            for (int i = 0; i < cardViews.Length; i++)
            {
                cardViews[i].SetDraggable(true);
            }

            // Stops SetUp, the card search and the looping animation.
            StopAllCoroutines();

            if (cardDragAnimationInstance != null)
            {
                Destroy(cardDragAnimationInstance);
            }
            if (cardHighlightInstance != null)
            {
                Destroy(cardHighlightInstance);
            }
            if (slotHighlightInstance != null)
            {
                Destroy(slotHighlightInstance);
            }

            // activeSlot and activeCard may not have been found yet if disabled early.
            if (activeSlot != null)
            {
                activeSlot.OnDrop -= OnDropCallBack;
                // Locks the card handler under the target slot, which holds the card placed by
                // OnDropCallBack.
                CardDragHandler dropHandler = activeSlot.GetComponentInChildren<CardDragHandler>();
                if (dropHandler != null)
                {
                    dropHandler.CanDrag = false;
                    dropHandler.enabled = false;
                }
            }

            if (activeCard != null)
            {
                CardDragHandler dragHandler = activeCard.GetComponentInChildren<CardDragHandler>();
                if (dragHandler != null)
                {
                    dragHandler.enabled = false;
                }
            }
        }

        /// <summary>
        /// Each frame, scans the cached views until one holds the selected monster. That view gets
        /// a highlight and stays draggable; with activating true every other view is locked. Views
        /// whose Item is still null are skipped as candidates but are still locked.
        /// </summary>
        private IEnumerator SetUpActiveCard(bool activating)
        {
            if (cardViews == null)
            {
                cardViews = cardListParent.GetComponentsInChildren<CardView>();
            }
            while (activeCard == null)
            {
                for (int i = 0; i < cardViews.Length; i++)
                {
                    if (activating && cardViews[i].Item != null && cardViews[i].Item.CardId == (int)selectableMonster)
                    {
                        activeCard = cardViews[i];
                        cardHighlightInstance = ObjectUtils.SpawnPrefab(cardHighlightPrefab, activeCard.transform);
                        // First sibling puts the highlight behind the card's other children, and
                        // overrideSorting lets its own Canvas order apply.
                        cardHighlightInstance.transform.SetAsFirstSibling();
                        cardHighlightInstance.GetComponent<Canvas>().overrideSorting = true;
                        cardViews[i].SetDraggable(true);
                        // Skips the lock below so the matched card stays draggable.
                        continue;
                    }

                    cardViews[i].SetDraggable(!activating);
                }

                yield return null;
            }
        }

        /// <summary>
        /// Gathers drop handlers including inactive ones. Only the handler whose SquadGridType
        /// matches selectableSlot is highlighted and keeps its collider on; with activating true,
        /// the other colliders are turned off so drops can't land there. Cards already sitting in
        /// slots are locked.
        /// </summary>
        private void SetUpActiveSlot(bool activating)
        {
            dropHandlers = squadSlotParent.GetComponentsInChildren<SquadDropHandler>(true);

            for (int i = 0; i < dropHandlers.Length; i++)
            {
                BoxCollider2D boxCollider = dropHandlers[i].GetComponent<BoxCollider2D>();
                CardView cardView = dropHandlers[i].GetComponentInChildren<CardView>();

                if (dropHandlers[i].SquadGridType.Value == selectableSlot && activating)
                {
                    activeSlot = dropHandlers[i];
                    slotHighlightInstance = ObjectUtils.SpawnPrefab(slotHighlightPrefab, activeSlot.transform);
                    slotHighlightInstance.transform.SetAsFirstSibling();
                    slotHighlightInstance.GetComponent<Canvas>().overrideSorting = true;
                    if (boxCollider != null)
                    {
                        boxCollider.enabled = true;
                    }
                }
                else if (boxCollider != null)
                {
                    boxCollider.enabled = !activating;
                }

                if (cardView != null)
                {
                    cardView.SetDraggable(!activating);
                }
            }

            // No subscription is made when no handler matched selectableSlot.
            if (activeSlot != null)
            {
                if (activating)
                {
                    activeSlot.OnDrop += OnDropCallBack;
                }
                else
                {
                    activeSlot.OnDrop -= OnDropCallBack;
                }
            }
        }

        /// <summary>
        /// Loops the drag prefab from card to slot forever, using the curve's value as the lerp
        /// fraction. The end time is the last curve key; for example, with a last key at 1.5 and
        /// speed 1 the loop restarts about every 1.5 seconds.
        /// </summary>
        private IEnumerator PlayAnimation()
        {
            float animationPosition = 0f;
            float animationEnd = animationCurve[animationCurve.length - 1].time;

            while (true)
            {
                // Positions are re-read each frame, so the animation follows the card and slot if
                // they move.
                Vector3 startPosition = activeCard.transform.position;
                Vector3 endPosition = activeSlot.transform.position;
                if (animationPosition >= animationEnd)
                {
                    animationPosition = 0f;
                }
                cardDragAnimationInstance.transform.position = Vector3.Lerp(startPosition, endPosition, animationCurve.Evaluate(animationPosition));
                animationPosition += Time.deltaTime * animationSpeed;

                yield return null;
            }
        }

        /// <summary>
        /// The dropped object and position are ignored; the slot always receives activeCard's item.
        /// The spawner is looked up including inactive objects, shown, and its new card locked
        /// before the phase step advances under this object's name.
        /// </summary>
        private void OnDropCallBack(GameObject cardObject, Vector2 position)
        {
            CardViewSpawner cardViewSpawner = activeSlot.GetComponentInChildren<CardViewSpawner>(true);
            if (cardViewSpawner != null)
            {
                cardViewSpawner.SpawnCard(activeCard.Item);
                cardViewSpawner.gameObject.SetActive(true);
                CardView cardView = cardViewSpawner.GetComponentInChildren<CardView>();
                if (cardView != null)
                {
                    cardView.SetDraggable(false);
                }
            }

            FTUEManager.Instance.IncrementCurrentPhaseStep(gameObject.name);
        }
    }
}
