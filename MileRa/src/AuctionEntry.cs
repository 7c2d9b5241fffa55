/*
 * Shows one row of an auction list, either a server auction listing or one of the player's own
 * monsters that could be put up for sale, and exposes its state as bindable fields for the UI.
 * Each SetUpEntry overload fills every field. The auction overload also starts a timer that fires
 * at the auction's end time. While the row is enabled, the auction network status drives
 * NetworkBusy. Select, cancel and buy actions go to AuctionPage.Instance using the stored auction
 * record, and removeEntry lets the owner drop the row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Lorsalio.Utils;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using MileRa;
using static MileRa.Strings;

public class AuctionEntry : ItemView<Lorsalio.Server.Auction>
{
    /// <summary>
    /// Set only by the auction overload of SetUpEntry. The else branch of SetActiveCard, CancelSale
    /// and BuyNow read it.
    /// </summary>
    private Lorsalio.Server.Auction data;

    public readonly Bindable<int> Bids = new Bindable<int>();
    public readonly Bindable<int> Reserve = new Bindable<int>();
    public readonly Bindable<bool> PlayerSelling = new Bindable<bool>();
    public readonly Bindable<bool> CanBeSold = new Bindable<bool>();
    public readonly Bindable<bool> IsBuyout = new Bindable<bool>();
    public readonly Bindable<int> PlayerBid = new Bindable<int>();
    public readonly Bindable<bool> HasPlayerBid = new Bindable<bool>();
    public readonly Bindable<bool> PlayerCanAfford = new Bindable<bool>();
    public readonly Bindable<bool> IsInSquad = new Bindable<bool>();
    public readonly Bindable<DateTime> StartTime = new Bindable<DateTime>();
    public readonly Bindable<DateTime> EndTime = new Bindable<DateTime>();
    public readonly Bindable<Monster> Monster = new Bindable<Monster>();
    public readonly Bindable<Lorsalio.Server.BattleSkill> skills = new Bindable<Lorsalio.Server.BattleSkill>();
    public readonly Bindable<bool> NetworkBusy = new Bindable<bool>();

    /// <summary>
    /// Defaults to a no-op, so RefreshIn and OnCancelAck can call it without a null check. The
    /// owner assigns the real removal.
    /// </summary>
    public Action<AuctionEntry> removeEntry = (AuctionEntry a) => { };

    /// <summary>
    /// Handle to the pending RefreshIn coroutine. It is stopped before each setup and on destroy,
    /// so an old timer never acts on the data of a newer setup.
    /// </summary>
    Coroutine refresh;

    [SerializeField] Transform cardViewParent;
    [SerializeField] CardView cardViewSmallPrefab;
    [SerializeField] SkillListView skillListView;
    /// <summary>
    /// Created on the first setup and reused by every later setup of this row.
    /// </summary>
    CardView cardView;

    protected override void OnEnable() {
        base.OnEnable();
        AuctionState._onStatusChanged += OnAuctionStateChange;
    }

    protected override void OnDisable() {
        AuctionState._onStatusChanged -= OnAuctionStateChange;
        base.OnDisable();
    }

    void OnAuctionStateChange(GameServer4X.Status status) {
        // Any status other than Idle counts as busy.
        NetworkBusy.Value = status != GameServer4X.Status.Idle;
    }

    public void SetUpEntry(Lorsalio.Server.Auction auctionData, bool playerSelling = false) {
        // Force quit the refresh job if it's still there
        if (refresh != null) {
            StopCoroutine(refresh);
        }

        data = auctionData;
        Bids.Value = auctionData.bids;
        Reserve.Value = auctionData.reserve;
        Monster.Value = new Monster(auctionData);
        if (cardView == null) {
            cardView = CreateCardView(cardViewParent);
        }
        cardView.Item = Monster.Value;
        StartTime.Value = TimeUtils.FromUnixTime(auctionData.startTime);
        EndTime.Value = TimeUtils.FromUnixTime(auctionData.endTime);
        PlayerSelling.Value = playerSelling;
        CanBeSold.Value = false;
        IsBuyout.Value = auctionData.isBuyout;
        PlayerBid.Value = auctionData.playerBid;
        // A bid of 0 means the player has not bid. A bid of 1 or more sets the flag.
        HasPlayerBid.Value = auctionData.playerBid > 0;
        PlayerCanAfford.Value = AuctionPage.Instance.CanPlayerAfford(auctionData.reserve);
        IsInSquad.Value = false;
        cardView.IsAuctionCard.Value = true;
        cardView.Item.IsAuctionCard = true;
        UpdateLabels(cardView);
        
        // Either refresh when it turns buyout or refresh
        if (Bids.Value == 0) {
            TimeSpan wait = EndTime.Value - ServerTime.CurrentTime;
            refresh = StartCoroutine(RefreshIn((float)wait.TotalSeconds));
        } else if(HasPlayerBid.Value) {
            TimeSpan wait = EndTime.Value - ServerTime.CurrentTime;
            refresh = StartCoroutine(RefreshIn((float)wait.TotalSeconds));
        }
    }

    public void SetUpEntry(Monster monster) {
        // Force quit the refresh job if it's still there
        if (refresh != null) {
            StopCoroutine(refresh);
        }

        Monster.Value = monster;
        if (cardView == null) {
            cardView = CreateCardView(cardViewParent);
        }
        cardView.Item = Monster.Value;
        // An inventory monster is not a live auction, so the auction values are reset to neutral
        // and the start and end times are both set to now.
        CanBeSold.Value = true;
        IsInSquad.Value = monster.IsInSquad;
        StartTime.Value = ServerTime.CurrentTime;
        EndTime.Value = ServerTime.CurrentTime;
        PlayerSelling.Value = false;
        IsBuyout.Value = false;
        PlayerBid.Value = 0;
        HasPlayerBid.Value = false;
        PlayerCanAfford.Value = false;
        Bids.Value = 0;
        Reserve.Value = 0;
        UpdateLabels(cardView);
    }

    CardView CreateCardView(Transform parent) {
        // The card is stretched to fill its parent with zero offsets, and dragging is turned off
        // so it stays inside the row.
        CardView cardView = ObjectUtils.SpawnPrefab(cardViewSmallPrefab, parent);
        RectTransform rectTransform = cardView.GetComponent<RectTransform>();
        CardDragHandler dragHandler = cardView.GetComponentInChildren<CardDragHandler>();
        if (dragHandler != null) {
            dragHandler.CanDrag = false;
            dragHandler.enabled = false;
        }

        rectTransform.anchorMin = Vector2.zero;
        rectTransform.anchorMax = Vector2.one;
        rectTransform.offsetMin = Vector2.zero;
        rectTransform.offsetMax = Vector2.zero;

        return cardView;
    }

    void UpdateLabels(CardView cardView) {
        BindingUtils.PopulateStringsWithDefault(Labels, Monster.Value.Labels, NONE);
        // Copies the monster's skills into a new list for the skill list view.
        skillListView.Items = new List<BattleSkill>(Monster.Value.Skills);
    }

    IEnumerator RefreshIn(float seconds) {
        yield return new WaitForSeconds(seconds);
        // At end time, an unbid listing becomes a buyout, and affordability is checked again
        // against the reserve. A listing the player bid on is removed instead.
        if (!HasPlayerBid.Value) {
            IsBuyout.Value = true;
            PlayerCanAfford.Value = AuctionPage.Instance.CanPlayerAfford(Reserve.Value);
        } else {
            removeEntry(this);
        }
    }

    protected override void OnDestroy() {
        // Force quit the refresh job if it's still there
        if (refresh != null) {
            StopCoroutine(refresh);
        }
        base.OnDestroy();
    }

    public void SetActiveCard() {
        // A sellable monster is selected by its inventory id. An auction listing is selected by
        // its auction id and reserve.
        if (CanBeSold.Value) {
            AuctionPage.Instance.SetActiveCard(Monster.Value.InventoryId);
        }
        else {
            AuctionPage.Instance.SetActiveCard(data.id, data.reserve);
        }
    }

    public void CancelSale() {
        AuctionPage.Instance.CancelSale(data.id, OnCancelAck);
    }

    private void OnCancelAck(int status) {
        // Only a success status removes the row. Any other status leaves it in place.
        if(status == Lorsalio.Websocket.Ack.STATUS_SUCCESS) {
            removeEntry(this);
        }
    }

    public void BuyNow() {
        AuctionPage.Instance.Buyout(data.id);
    }
}
