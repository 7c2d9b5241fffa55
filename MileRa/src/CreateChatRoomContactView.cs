/*
 * A row for one chat contact while a chat room is being created. It shows the contact's player
 * name, compares rows by that name, and asks the enclosing room view to remove the contact.
 */
using UnityEngine;
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System;
using Lorsalio.Localisation;
using Lorsalio.Websocket;

public class CreateChatRoomContactView : MileRa.ItemView<ChatContact>
{
	public readonly Bindable<string> PlayerName = new Bindable<string>();
	
	public override void Refresh()
	{
		base.Refresh();
		
		if (Item == null) { return;}

		PlayerName.Value = Item.Player.playerName;
	}

	/// <summary>
	/// Rows are equal when this row has an item and both show the same player name. GetHashCode
	/// hashes the same name, so the two agree.
	/// </summary>
	public override bool Equals (object obj)
	{
		var other = obj as CreateChatRoomContactView;
		if(other == null || Item == null)
		{
			return false;
		}

		return PlayerName.Value.Equals(other.PlayerName.Value);
	}

	public override int GetHashCode ()
	{
		if (Item == null)
		{
			return base.GetHashCode ();
		}

		return PlayerName.Value.GetHashCode ();
	}

	public void RemoveContact()
	{
        var parent = GetComponentInParent<MileRa.CreateChatRoomView>();

        if(parent != null && Item != null)
        {
        	parent.RemovePlayer(Item);
        }	
	}
}
