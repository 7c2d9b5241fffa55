/*
 * Turns a player id into a Player for binding. An empty id clears the view, a cached player or the
 * local player is used directly, and any other id sends a definition request and sets Loading.
 * While enabled, the view listens for player state updates and fills in the player once the cache
 * holds its id.
 */
using Lorsalio.UI.Binding;

namespace MileRa
{
    public class DeferredPlayerView : ItemView<string>
    {
        public readonly Bindable<Player> Player = new Bindable<Player>();
        public readonly Bindable<bool> Loading = new Bindable<bool>();

        public override void Refresh()
        {
            base.Refresh();

            if (string.IsNullOrEmpty(Item))
            {
                Player.Value = null;
                Loading.Value = false;
            }
            else if (PlayerState.Players.ContainsKey(Item))
            {
                Player.Value = PlayerState.Players[Item];
                Loading.Value = false;
            }
            else if (PlayerState.me.PlayerId == Item)
            {
                Player.Value = PlayerState.me;
                Loading.Value = false;
            }
            else
            {
                Player.Value = null;
                Loading.Value = true;

                // No callback is passed; the answer arrives through HandleUpdatedPlayerState once
                // the player cache is updated.
                MonoSingleton<PlayerState>.Instance.RequestPlayerDefinition(Item);
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Subscribed only while enabled, so a disabled view neither receives updates nor stays
            // registered on the static event.
            PlayerState._onUpdatePlayerState += HandleUpdatedPlayerState;
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            PlayerState._onUpdatePlayerState -= HandleUpdatedPlayerState;
        }

        private void HandleUpdatedPlayerState()
        {
            if (Item != null && PlayerState.Players.ContainsKey(Item))
            {
                Player.Value = PlayerState.Players[Item];
                // MarkChanged signals listeners explicitly, so bound UI updates even when the
                // cached entry is the same object as before.
                Player.MarkChanged();

                Loading.Value = false;
            }
        }
    }
}
