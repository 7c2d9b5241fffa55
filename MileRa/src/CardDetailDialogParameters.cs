/*
 * Carries the card to show in a card detail dialog, the view it was opened from, and the list sort
 * and filter settings to restore on return. The constructor sets only the card and the two view
 * flags; the other fields keep their defaults unless a caller changes them.
 */
using MileRa;
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System;
using UnityEngine;

[System.Serializable]
public class CardDetailDialogParameters : GuiPageParameters
{
    public Card cardRef;

    /// <summary>
    /// The constructor always overwrites this initializer, and its own default is false.
    /// </summary>
    public bool inSquadView = true;
    public bool inFavouriteView = false;

    // Filter parameters to be re-applied on return.
    public MonsterSortType monsterMainSortType;
    public MonsterSortType monsterSecondarySortType;
    public CommanderSortType commanderSortType;
    public CommanderFilterType commanderFilterType;
    public bool sortDecending = true;
    public string baseId = string.Empty;
    public StoreBundles storeBundleId = StoreBundles.FirstCardPack;

    public CardDetailDialogParameters(Card passedCard, bool inSquadView = false, bool inFavouriteView = false)
    {
        cardRef = passedCard;
        this.inSquadView = inSquadView;
        this.inFavouriteView = inFavouriteView;
    }
}
