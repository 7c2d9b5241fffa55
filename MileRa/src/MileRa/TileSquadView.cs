/*
 * Presents one squad. Refresh turns its origin and destination tile coordinates into location text
 * and resolves the alliance name. The button handlers move the map camera to either tile or open
 * the player's profile.
 */
using Lorsalio.Server;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
    public class TileSquadView : ItemView<DetailedTileSquad>
    {
        public readonly Bindable<string> FromLocation = new Bindable<string>();
        public readonly Bindable<string> ToLocation = new Bindable<string>();
        public readonly Bindable<string> PlayerName = new Bindable<string>();
        public readonly Bindable<string> AllianceName = new Bindable<string>();

        public override void Refresh()
        {
            if(Item != null)
            {
                // The tile's x and y are packed into a Vector2 because FormatLocation takes one.
                FromLocation.Value = TextFormatting.FormatLocation(new Vector2(Item.fromTile.x, Item.fromTile.y));
                ToLocation.Value = TextFormatting.FormatLocation(new Vector2(Item.toTile.x, Item.toTile.y));
                PlayerName.Value = Item.playerName;
                // A squad without an alliance id shows an empty name and skips the AllianceState
                // lookup.
                AllianceName.Value = string.IsNullOrEmpty(Item.allianceId) ? string.Empty : MonoSingleton<AllianceState>.Instance.GetAlliance(Item.allianceId).AllianceDefinition.allianceName;
            }
        }

        public void FocusOnToTile()
        {
            MonoSingleton<MapView>.Instance.MoveCameraToGridSpace(Item.toTile.x, Item.toTile.y);
        }
        
        public void FocusOnFromTile()
        {
            MonoSingleton<MapView>.Instance.MoveCameraToGridSpace(Item.fromTile.x, Item.fromTile.y);
        }

        public void GoToPlayerProfile()
        {
            // With no player id there is no profile to open, so the click does nothing.
            if(string.IsNullOrEmpty(Item.playerId))
            {
                return;
            }

            MonoSingleton<PlayerState>.Instance.ShowPlayerProfile(Item.playerId);
        }
    }
}
