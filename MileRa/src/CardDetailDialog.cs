/*
 * Shows one card in detail and lets the player step through a sorted list of related cards with
 * next and previous. OnShow binds the card from the page parameters and calls PopulateCards, which
 * fills the card list from owned monsters, from a store bundle's preview monsters when the card is
 * fake, or from commanders. It then finds the shown card's position in that list. The list, the
 * parameters and the CardIndex/NumCards bindables are shared by all methods, and an inventory
 * update rebuilds the list. Bookmarking runs in two steps: BookmarkCard requests a snapshot, and
 * the snapshot result opens the add-bookmark prompt. OnShow's subscriptions are removed in OnHide.
 */
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System;
using System.Collections.Generic;
using UnityEngine;

public class CardDetailDialog : GuiPageContent
{
    [SerializeField]
    MileRa.CardView m_cardView;
    [SerializeField]
    MileRa.CardProductionView m_cardProductionView;

    /// <summary>
    /// Bookmark key for the shown card, rebuilt from its hash and card type on every UpdateBinding.
    /// It is null when no card is shown, and BookmarkCard does nothing while it is null.
    /// </summary>
    MileRa.BookmarkDataTypeCard cardBookmark;

    /// <summary>
    /// True only while a card is shown that has no bookmark yet. BookmarkCard also clears it as
    /// soon as a snapshot is requested.
    /// </summary>
    public readonly Bindable<bool> Bookmarkable = new Bindable<bool>();
    /// <summary>
    /// Zero-based position of the shown card in the cards list. It changes only when UpdateCard
    /// gets an index within range.
    /// </summary>
    public readonly Bindable<int> CardIndex = new Bindable<int>();
    /// <summary>
    /// Count of cards in the list. Next and previous do nothing unless it is above 1.
    /// </summary>
    public readonly Bindable<int> NumCards = new Bindable<int>();

    /// <summary>
    /// Both static events start with a no-op handler, so they can be raised without a null check.
    /// </summary>
    public static event Action < CardDetailDialogParameters > _onOpenCardDetailDialog = (a) => { };
    public static event Action<MileRa.Card, bool> _onCloseCardDetailDialog = (a,b) => { };

    /// <summary>
    /// Cards that next and previous step through. The commander and pack loaders replace this list
    /// object instead of refilling it.
    /// </summary>
    List<MileRa.Card> cards = new List<MileRa.Card>();
    CardDetailDialogParameters m_pageParameters = null;

    public override void OnShow(GuiPageParameters parameters)
    {
        // With "as", parameters of another type give null. Then no card is bound, but the binding
        // refresh and subscriptions below still run.
        CardDetailDialogParameters cardParameters = parameters as CardDetailDialogParameters;
        m_pageParameters = cardParameters;
        if (m_pageParameters != null)
        {
            m_cardView.Item = m_pageParameters.cardRef;
            if (m_cardProductionView != null)
            {
                m_cardProductionView.Item = m_pageParameters.cardRef;
            }

            // The list is emptied first so that, when both sort types are None, PopulateCards
            // leaves it empty instead of keeping a previous page's cards.
            cards.Clear();
            PopulateCards();

            if(m_cardProductionView != null)
            {
                m_cardProductionView.Reset();
            }
        }

        UpdateBinding();

        // These three subscriptions must stay paired with the removals in OnHide, or handlers
        // would pile up each time the page is shown.
        MileRa.BookmarkState.BookmarksUpdated += UpdateBinding;
        GameServer4X._onSnapshotCardResult += SnapshotCardCompleted;
        MileRa.CardInventoryState._onUpdateInventoryState += OnUpdateInventoryState;
    }

    public override void OnHide(GuiPageParameters parameters)
    {
        // Reports the card that is shown at close time, which may differ from the one the page
        // opened with after the player stepped through the list.
        _onCloseCardDetailDialog(m_cardView.Item, m_pageParameters.inSquadView);

        MileRa.BookmarkState.BookmarksUpdated -= UpdateBinding;
        GameServer4X._onSnapshotCardResult -= SnapshotCardCompleted;
        MileRa.CardInventoryState._onUpdateInventoryState -= OnUpdateInventoryState;
    }

    public void BookmarkCard()
    {
        // Both checks are needed: Bookmarkable can be true only with a bound card, and
        // cardBookmark supplies the hash to snapshot.
        if (Bookmarkable.Value && cardBookmark != null)
        {
            MileRa.BookmarkState.Instance.SnapshotCard(cardBookmark.snapshotHash);
            // Cleared at once, so a second press sends no further snapshot request before the
            // result arrives.
            Bookmarkable.Value = false;
        }
    }

    public void SnapshotCardCompleted(SnapshotCardResult snapshotResult)
    {
        // The bookmark is built from the card shown now; snapshotResult itself is not read.
        var bookmark = new MileRa.BookmarkDataTypeCard(m_cardView.Item.CardHash, ((int)m_cardView.Item.GetCardType()));
        MileRa.BookmarkState.Instance.PromptAddBookmark(bookmark, (string)m_cardView.Labels[MileRa.LabelTypes.Name]);
    }

    private void UpdateBinding()
    {
        if (m_cardView != null && m_cardView.Item != null)
        {
            MileRa.CardViewManager.Instance.FlushAll();
            cardBookmark = new MileRa.BookmarkDataTypeCard(m_cardView.Item.CardHash, ((int)m_cardView.Item.GetCardType()));
            // For example, a card that is already bookmarked gives false, and the bookmark control
            // turns off.
            Bookmarkable.Value = !MileRa.BookmarkState.Instance.HasBookmark(cardBookmark);
        }
        else
        {
            cardBookmark = null;
            Bookmarkable.Value = false;
        }
    }

    public void NextCard()
    {
        int idx = NumCards.Value;

        if (idx > 1)
        {
            // Wraps around at the end: with 5 cards and CardIndex 4, (4 + 1) % 5 gives 0.
            int nextIdx = (CardIndex.Value + 1) % idx;

            UpdateCard(nextIdx);
        }
    }

    public void PrevCard()
    {
        int idx = NumCards.Value;

        if (idx > 1)
        {
            // Adding the count keeps the dividend non-negative, because C# % keeps the sign of the
            // dividend: with 5 cards and CardIndex 0, (0 - 1 + 5) % 5 = 4, whereas -1 % 5 would be
            // -1.
            int prevIdx = (CardIndex.Value - 1 + idx) % idx;

            UpdateCard(prevIdx);
        }
    }

    private void UpdateCard(int cardIndex)
    {
        // An index out of range, such as -1 when FindIndex found no match, leaves the shown card
        // and CardIndex unchanged. Only the bookmark state is refreshed.
        if(cardIndex >= 0 && cardIndex < cards.Count)
        {
            m_cardView.Item = cards[cardIndex];
            CardIndex.Value = cardIndex;
            // Writing the card back into the parameters lets a later PopulateCards, run after an
            // inventory update, find the same card again in the rebuilt list.
            m_pageParameters.cardRef = m_cardView.Item;        
        }

        UpdateBinding();
    }

    private void OnUpdateInventoryState(UpdateInventoryState inventoryState)
    {
        PopulateCards();
    }

    private void PopulateCards()
    {
        // Raised on every rebuild, including inventory updates, and before the list is filled.
        // Handlers get the same parameters object the loaders read.
        _onOpenCardDetailDialog(m_pageParameters);

        // Monster sorting takes priority over commander sorting. If both are None, no loader runs
        // and the list keeps its current contents.
        if (m_pageParameters.monsterMainSortType != MileRa.MonsterSortType.None)
        {
            if (!m_pageParameters.cardRef.IsFake)
            {
                PopulateMonsterCards(m_pageParameters.monsterMainSortType,
                    m_pageParameters.monsterSecondarySortType,
                    m_pageParameters.sortDecending,
                    m_pageParameters.baseId);
            }
            else
            {
                PopulateMonsterPack(m_pageParameters.storeBundleId, m_pageParameters.monsterMainSortType, m_pageParameters.monsterSecondarySortType, m_pageParameters.sortDecending);
            }
        }
        else if (m_pageParameters.commanderSortType != MileRa.CommanderSortType.None)
        {
            PopulateCommanderCards(m_pageParameters.commanderFilterType,
                m_pageParameters.commanderSortType,
                m_pageParameters.sortDecending,
                m_pageParameters.baseId);
        }

        // With zero cards, UpdateCard is not called, so CardIndex keeps its old value.
        NumCards.Value = cards.Count;
        if (NumCards.Value > 0)
        {
            int idx = -1;
            if (!m_pageParameters.cardRef.IsFake)
            {
                // Owned cards are matched by inventory id. Fake cards are matched by card id,
                // because they come from bundle previews.
                idx = cards.FindIndex(card => card.InventoryId == m_pageParameters.cardRef.InventoryId);
            }
            else
            {
                idx = cards.FindIndex(card => card.CardId == m_pageParameters.cardRef.CardId);
            }

            UpdateCard(idx);
        }
    }

    private void PopulateMonsterCards(MileRa.MonsterSortType mainSortType, MileRa.MonsterSortType secondarySortType, bool sortDecending, string baseId)
    {
        cards.Clear();
        ICollection<MileRa.Monster> monsters = MileRa.CardInventoryState.Instance.GetMonsters(MileRa.CardInventoryState.Group.Real).Values;
        foreach (MileRa.Monster monster in monsters)
        {
            // Null and fake monsters are always skipped; only the Real inventory group is read.
            if(monster != null && !monster.IsFake)
            {
                // In squad-grid mode a monster is kept only if its squad can be found and that
                // squad's BaseId equals baseId. The favourite filter does not apply in this mode.
                if (mainSortType == MileRa.MonsterSortType.SquadGrid)
                {
                    if (monster.IsInSquad)
                    {
                        var squad = MileRa.SquadState.Instance.Squads.FindValue(s => s.SquadId == monster.SquadId);
                        if (squad != null && squad.BaseId == baseId)
                        {
                            cards.Add(monster);
                        }
                    }
                }
                else
                {
                    // Outside the favourite view every monster passes. Inside it, only monsters
                    // marked favourite pass.
                    if (!m_pageParameters.inFavouriteView || monster.IsFavourite)
                    {
                        cards.Add(monster);
                    }
                }
            }
        }
               
        MileRa.Monster.Sort(cards, mainSortType, secondarySortType, sortDecending);
    }

    private void PopulateCommanderCards(MileRa.CommanderFilterType commanderFilterType, MileRa.CommanderSortType sortType, bool sortDecending, string baseId)
    {
        cards.Clear();
        // The returned list replaces the field, so the Clear above has no effect on the result.
        cards = MileRa.CardInventoryState.Instance.GetCommanders(commanderFilterType,
            card =>
            {
                // Keeps every commander unless sorting by squad grid. Then only commanders in a
                // squad at the given base pass.
                return sortType != MileRa.CommanderSortType.SquadGrid || (card.IsInSquad && card.BaseId == baseId);
            });
        MileRa.Commander.Sort(cards, sortType, sortDecending);
    }

    private void PopulateMonsterPack(MileRa.StoreBundles storeBundleId, MileRa.MonsterSortType mainSortType, MileRa.MonsterSortType secondarySortType, bool sortDecending)
    {
        // Copies the preview collection into a new list, so the sort reorders the copy and not the
        // stored previews.
        cards = new List<MileRa.Card>(MileRa.CardInventoryState.Instance.CardBundlePreviews[storeBundleId]);
        MileRa.Monster.Sort(cards, mainSortType, secondarySortType, sortDecending);
    }
}
