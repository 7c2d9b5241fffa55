/*
 * Lists muted chat players, showing each name with actions to change the mute through ChatState or
 * to open the player's profile by kingdom player id.
 */
using Lorsalio.ChatServer;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;

namespace MileRa
{
    public class IgnoreListEntryDynamicListView : DynamicListView<IgnoreListEntryView, Lorsalio.ChatServer.Player>
    {
    }

    public class IgnoreListEntryView : ItemView<Lorsalio.ChatServer.Player>
    {
        public readonly Bindable<string> PlayerName = new Bindable<string>();

        public override void Refresh()
        {
            if (Item != null)
            {
                PlayerName.Value = Item.playerName;
            }
        }

        public void RemoveMute()
        {
            if (Item != null)
            {
                MonoSingleton<ChatState>.Instance.MutePlayer(Item.playerId, Item.playerName, true);
                // The entry is hidden at once, independent of any later list update.
                gameObject.SetActive(false);
            }
        }

        public void ViewProfile()
        {
            if (Item != null)
            {
                MonoSingleton<PlayerState>.Instance.ShowPlayerProfile(Item.kingdomPlayerId, true, null);
            }
        }
    }
}
