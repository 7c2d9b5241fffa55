/*
 * Keeps the client's copy of the player's card inventory and keeps it in step with server
 * messages. Leaders (Commander) and creatures (Monster) are stored by inventory id, and commanders
 * are also stored by type. Awake creates the collections and subscribes UpdateInventoryState and
 * OnCardPreviewResult to GameServer4X events. The Request methods set Status to Requesting before
 * sending. An inventory update adds, refreshes or removes cards, sets Status back to Idle, and
 * then notifies listeners. GetCommanders builds filtered commander lists by merging owned cards
 * with GameDefinitions. A Group value chooses between the real dictionaries and a separate fake
 * set.
 */
using Lorsalio.Server;
using Lorsalio.ChatServer;
using Lorsalio.Utils;
using Lorsalio.Websocket;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace MileRa
{
    public class CardInventoryState : ServerStateBase<CardInventoryState>
    {
        /// <summary>
        /// Predicate passed to GetCommanders; it is called only in the Hired and Unlocked branches.
        /// </summary>
        public delegate bool IsValidCardCallback(Card card);

        /// <summary>
        /// Holds the same Commander objects as Commanders, keyed by the type taken from
        /// card.cardId. GetCommanders reads a missing type as null and treats it as not owned.
        /// </summary>
        public DictionaryWithDefault<Commanders, Commander> CommandersByType;

        /// <summary>
        /// Awake assigns a new instance, replacing this one.
        /// </summary>
        public DictionaryWithDefault<StoreBundles, List<Card>> CardBundlePreviews = new DictionaryWithDefault<StoreBundles, List<Card>>();

        /// <summary>
        /// Inventory ids from the most recent update's cardsAdded, of any card type. It is cleared
        /// at the start of each update and in ResetState.
        /// </summary>
        public HashSet<string> CardsAddedLastUpdate;

        public enum Group
        {
            Real,
            Fake,
        }

        private DictionaryWithDefault<string, Commander> Commanders;
        private DictionaryWithDefault<string, Monster> Monsters;

        private DictionaryWithDefault<string, Commander> FakeCommanders;
        private DictionaryWithDefault<string, Monster> FakeMonsters;


        /// <summary>
        /// Custom accessors keep handlers in a plain list. Adding the same handler twice makes it
        /// run twice, and List.Remove drops only its first occurrence.
        /// </summary>
        private static List<Action<UpdateInventoryState>> _onUpdateInventoryStateInvocList = new List<Action<UpdateInventoryState>>();

        /// <summary>
        /// The empty delegate lets OnCardPreviewResult raise the event without a null check.
        /// </summary>
        public static event Action<CardBundlePreview> _onUpdateCardBundlePreview = delegate { };
        public static event Action<UpdateInventoryState> _onUpdateInventoryState
        {
            add
            {
                _onUpdateInventoryStateInvocList.Add(value);
            }
            remove
            {
                _onUpdateInventoryStateInvocList.Remove(value);
            }
        }

        public CardInventoryState()
        {

        }

        public DictionaryWithDefault<string, Commander> GetCommanders(Group group = Group.Real) => group == Group.Real ? Commanders : FakeCommanders;
        public DictionaryWithDefault<string, Monster> GetMonsters(Group group = Group.Real) => group == Group.Real ? Monsters : FakeMonsters;

        /// <summary>
        /// The collections are created here, so the other methods depend on Awake having run first.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            Commanders = new DictionaryWithDefault<string, Commander>();
            CommandersByType = new DictionaryWithDefault<Commanders, Commander>(EnumComparers.CommandersComparer);
            Monsters = new DictionaryWithDefault<string, Monster>();
            CardBundlePreviews = new DictionaryWithDefault<StoreBundles, List<Card>>();
            CardsAddedLastUpdate = new HashSet<string>();


            FakeCommanders = new DictionaryWithDefault<string, Commander>();
            FakeMonsters = new DictionaryWithDefault<string, Monster>();

            GameServer4X._onUpdateInventoryState+=UpdateInventoryState;
            GameServer4X._onCardBundlePreview += OnCardPreviewResult;
        }

        /// <summary>
        /// Clears both groups and the added-id set; CardBundlePreviews keeps its contents.
        /// </summary>
        protected override void ResetState()
        {
            Commanders.Clear();
            CommandersByType.Clear();
            Monsters.Clear();

            FakeCommanders.Clear();
            FakeMonsters.Clear();

            CardsAddedLastUpdate.Clear();
        }

        /// <summary>
        /// Scans every monster's skills in dictionary order and returns the first monster that has
        /// the skill, or null if none does.
        /// </summary>
        public Monster FindMonsterWithSkill(string skillId, Group group = Group.Real)
        {
            var monsters = GetMonsters(group);

            foreach (var pair in monsters)
            {
                var monster = pair.Value;

                for (int i = 0; i < monster.Skills.Length; i++)
                {
                    if (monster.Skills[i].EntityId == skillId)
                    {
                        return monster;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Consumes the enumerator; it looks only at real Monsters, and ids that are absent or map
        /// to null are skipped.
        /// </summary>
        public void MarkMonsterStatsAsDirty(IEnumerator<string> cardIds)
        {
            while (cardIds.MoveNext())
            {
                Monster monster = null;
                if (Monsters.TryGetValue(cardIds.Current, out monster) && monster != null)
                {
                    monster.ResetStatsBreakdownToLocalData();
                }
            }
        }

        public List<Card> GetCommanders(CommanderFilterType commanderFilterType, IsValidCardCallback isValidCard)
        {
            List<Card> cards = new List<Card>();

            // Hired: only owned, non-fake real commanders whose state is Hired and that pass
            // isValidCard.
            if (commanderFilterType == CommanderFilterType.Hired)
            {
                var commanders = MonoSingleton<CardInventoryState>.Instance.GetCommanders(Group.Real);
                foreach (var pair in commanders)
                {
                    Commander card = pair.Value;
                    if (card != null && !card.IsFake && card.CommanderState == CommanderStates.Hired)
                    {
                        if (isValidCard(card))
                            cards.Add(card);
                    }
                }
            }
            else if (commanderFilterType == CommanderFilterType.Unlocked)
            {
                // Unlocked: walks every definition. A type the player doesn't own gets a
                // placeholder Commander built from the definition id.
                foreach (var pair in GameDefinitions.Commanders)
                {
                    CommanderDefinition definition = pair.Value;

                    Commander card = MonoSingleton<CardInventoryState>.Instance.CommandersByType[(Commanders)definition.uniqueCardId];
                    if (card == null)
                    {
                        // Make a fake card
                        card = new Commander((Commanders)definition.uniqueCardId);
                    }

                    if (card != null)
                    {
                        CommanderStates commanderState = card.CommanderState;
                        // A Locked card counts as Available once its prerequisites are met. The
                        // local copy changes, but card.CommanderState is not.
                        if (commanderState == CommanderStates.Locked && MonoSingleton<EntityState>.Instance.PrerequisitesMet(card.Prerequisites, false, false))
                            commanderState = CommanderStates.Available;

  
                        if (commanderState != CommanderStates.Locked && isValidCard(card))
                        {
                            if (definition.stats[Stats.Cost] > 0f) // Don't show any commanders the player can't hire
                            {
                                cards.Add(card);
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (var pair in GameDefinitions.Commanders)
                {
                    CommanderDefinition definition = pair.Value;

                    Commander commander = MonoSingleton<CardInventoryState>.Instance.CommandersByType[(Commanders)definition.uniqueCardId];
                    if (commander != null)
                    {
                        bool isLocked = commander.CommanderState == CommanderStates.Locked && !MonoSingleton<EntityState>.Instance.PrerequisitesMet(commander.Prerequisites, false, false);
                        if (definition.ShowIfLocked || !isLocked)
                        {
                            cards.Add(commander);
                        }
                    }
                    else
                    {
                        if (definition.stats[Stats.Cost] > 0f) // Don't show any commanders the player can't hire
                        {
                            bool isLocked = !MonoSingleton<EntityState>.Instance.PrerequisitesMet(definition.Prerequisites, false, false);
                            if (definition.ShowIfLocked || !isLocked)
                            {
                                cards.Add(new Commander((Commanders)definition.uniqueCardId));
                            }
                        }
                    }
                }
            }



            return cards;
        }

        /// <summary>
        /// Handles a server inventory update and runs listeners only after the dictionaries are
        /// changed.
        /// </summary>
        public void UpdateInventoryState(UpdateInventoryState inventoryState)
        {
            CardsAddedLastUpdate.Clear();

            for (int i = 0; i < inventoryState.cardsAdded.Count; i++)
            {
                Lorsalio.Server.Card card = inventoryState.cardsAdded[i];
                // Only Commander and Monster types are stored. Cards of other types are still
                // recorded in CardsAddedLastUpdate.
                switch (inventoryState.cardsAdded[i].cardType)
                {
                    case (int)CardTypes.Commander:
                        // A missing id reads as null and selects the create branch. An existing
                        // object is refreshed in place, so references held elsewhere, including
                        // CommandersByType, stay current.
                        if (Commanders[card.id] != null)
                        {
                            Commanders[card.id].Refresh(card);
                            Commanders[card.id].NetworkUpdateReceived();
                        }
                        else
                        {
                            Commanders[card.id] = new Commander(card);
                            CommandersByType[(Commanders)card.cardId] = Commanders[card.id];
                        }
                        break;
                    case (int)CardTypes.Monster:
                        if (Monsters[card.id] != null)
                        {
                            Monsters[card.id].Refresh(card);
                            Monsters[card.id].NetworkUpdateReceived();
                        }
                        else
                        {
                            Monsters[card.id] = new Monster(card, false);
                        }
                        break;
                }

                CardsAddedLastUpdate.Add(card.id);
            }

            // Every removed id is taken out of Monsters. It leaves Commanders and CommandersByType
            // only if a commander was stored under it, and the type key comes from that
            // commander's CardId.
            for (int i = 0; i < inventoryState.cardsRemoved.Count; i++)
            {
                Commander commander = Commanders[inventoryState.cardsRemoved[i]];

                Monsters.Remove(inventoryState.cardsRemoved[i]);

                if (commander != null)
                {
                    Commanders.Remove(inventoryState.cardsRemoved[i]);
                    CommandersByType.Remove((Commanders)commander.CardId);
                }
            }
            // Ends the Requesting status set by RequestFullCardInventory.
            Status = GameServer4X.Status.Idle;

            InvokeOnUpdateInventoryState(inventoryState);
        }

        public void RequestFullCardInventory()
        {
            // Local leaders and creatures are emptied before the request so the reply rebuilds
            // them from scratch; CommandersByType is cleared with them.
            Commanders.Clear();
            CommandersByType.Clear();
            Monsters.Clear();

            // Status stays Requesting until UpdateInventoryState handles the reply.
            Status = GameServer4X.Status.Requesting;

            RequestInventory requestInventory = new RequestInventory();
            GameServer4X.Send(requestInventory, null, true);
        }

        /// <summary>
        /// Copies the ids into a DiscardCards message. The completion callback sets Status back to
        /// Idle whatever status it receives.
        /// </summary>
        public void RequestDiscardCards(List<string> cardIds)
        {
            Status = GameServer4X.Status.Requesting;
            var discard = new DiscardCards();
            for (int i = 0; i < cardIds.Count; i++)
                discard.inventoryIds.Add(cardIds[i]);
            GameServer4X.Send(discard, (messageId, status) =>
            {
                Status = GameServer4X.Status.Idle;
            }, true);
        }

        /// <summary>
        /// Leaves Status unchanged; the reply is handled by OnCardPreviewResult.
        /// </summary>
        public void RequestCardPreviews(StoreBundles bundleId)
        {
            var cardPreviewRequest = new RequestCardBundlePreview();
            cardPreviewRequest.storeBundleId = (int)bundleId;

            GameServer4X.Send(cardPreviewRequest, null, true);
        }

        /// <summary>
        /// Builds a Monster from each card type id and replaces any earlier preview list for that
        /// bundle. An empty cardIds list stores an empty list. Listeners are raised after the
        /// store.
        /// </summary>
        public void OnCardPreviewResult(CardBundlePreview bundle)
        {
            var previews = new List<Card>();

            for (int i = 0; i < bundle.cardIds.Count; i++)
            {
                var cardId = bundle.cardIds[i];
                var monsterCopy = new Monster((Monsters)cardId);
                previews.Add(monsterCopy);
            }

            CardBundlePreviews[(StoreBundles)bundle.storeBundleId]= previews;

            _onUpdateCardBundlePreview(bundle);
        }


        /// <summary>
        /// Calls handlers by index in the order they were added, reading Count again on each pass.
        /// </summary>
        private static void InvokeOnUpdateInventoryState(UpdateInventoryState updateInventoryState)
        {
            for (int i = 0; i < _onUpdateInventoryStateInvocList.Count; ++i)
            {
                _onUpdateInventoryStateInvocList[i](updateInventoryState);
            }
        }
    }
}
