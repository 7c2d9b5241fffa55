/*
 * Mirrors a ChatContact's player name, id and online state into bindable values, refreshing
 * whenever the contact raises its set event. Two views are equal when they show the same player
 * name, and RemoveContact hands the contact to _onRemove listeners.
 */
using Lorsalio.ChatServer;
using Lorsalio.UI.Binding;
using MileRa;
using System;
using UnityEngine;

/// <summary>
/// In-game representation of a contact.  
/// </summary>
public class ChatContactView : ItemView<ChatContact>
{
    public readonly Bindable<string> PlayerName = new Bindable<string>();
    public readonly Bindable<string> PlayerId = new Bindable<string>();
    public readonly Bindable<PlayerStatus> OnlineState = new Bindable<PlayerStatus>();
    public event Action<ChatContact> _onRemove = (a) => { };
    #region Overides and Base Triggers


    public override ChatContact Item
    {
        get => base.Item;  
        set
        {
            // Unhooks from the previous contact first, so a reused view stops refreshing for a
            // contact it no longer shows.
            if(Item != null)
            {
                Item._onSet -= Refresh;
            }

            base.Item = value;

            if (value != null)
            {
                Item._onSet += Refresh;
            }
        }
    }

    public override void Refresh()
    {
        base.Refresh();

        if (Item == null)
        {
            return;
        }

        PlayerName.Value = Item.Player.playerName;
        PlayerId.Value = Item.Player.kingdomPlayerId;
        OnlineState.Value = Item.Player.playerIsOnline;
    }

    /// <summary>
    /// Compares only the displayed player name, matching GetHashCode; when this view has no contact
    /// it is never equal to anything.
    /// </summary>
    public override bool Equals(object obj)
    {
        var o = obj as ChatContactView;
        if(o == null || Item == null)
        {
            return false;
        }

        return PlayerName.Value.Equals(o.PlayerName.Value);
    }

    public override int GetHashCode()
    {
        if(Item == null)
        {
            return base.GetHashCode();
        }

        return PlayerName.Value.GetHashCode();
    }

    #endregion

    #region Exposed functions

    public void RemoveContact()
    {
        _onRemove.Invoke(Item);
    }

    public void StartConversation()
    {
        if(Item == null || Item.Player == null)
        {
            return;
        }

        // Opens the private conversation by playerId, not by the kingdom id that PlayerId shows.
        ChatState.Instance.ShowPrivateMessage(Item.Player.playerId, null);
    }

    #endregion
}
