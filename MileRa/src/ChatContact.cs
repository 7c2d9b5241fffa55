/*
 * Wraps a chat Player for a contact. SetDefinition, which the constructor also runs, stores the
 * given player, or renames the held player in place and tells ChatState when the new name is
 * non-empty and different, then raises _onSet.
 */
using Lorsalio.ChatServer;
using Lorsalio.UI;
using System;

public class ChatContact
{
    public Player Player;
    public event Action _onSet = () => { };

    public ChatContact(Player player)
    {
        SetDefinition(player);
    }

    public void SetDefinition(Player player)
    {
        if (Player == null)
        {
            Player = player;
        }
        else if (!string.IsNullOrEmpty(player.playerName) && player.playerName != Player.playerName)
        {
            Player.playerName = player.playerName;
            MonoSingleton<MileRa.ChatState>.Instance.OnPlayerRenamed(Player);
        }
        else
        {
            Player = player;
        }
        _onSet();
    }
}
