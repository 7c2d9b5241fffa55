/*
 * Presents one incoming attack. Refresh copies its locations, times, attacker and reveal flag into
 * bindables, works out whether and when it will be revealed, and picks icons for both tiles.
 * Buttons use the cached bindables to open the squad overview or to move the map to either tile.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
    public class IncomingAttackView : NetworkItemView<IncomingAttack>
    {
        public readonly Bindable<string> AttackerID = new Bindable<string>();
        public readonly Bindable<Vector2> StartLocation = new Bindable<Vector2>();
        public readonly Bindable<Vector2> EndLocation = new Bindable<Vector2>();
        public readonly Bindable<System.DateTime> StartTime = new Bindable<System.DateTime>();
        public readonly Bindable<System.DateTime> EndTime = new Bindable<System.DateTime>();
        public readonly Bindable<bool> Revealed = new Bindable<bool>();
        public readonly Bindable<bool> WillBeRevealed = new Bindable<bool>();
        public readonly Bindable<System.DateTime> RevealedTime = new Bindable<System.DateTime>();
        public readonly Bindable<Sprite> DefendingTileIcon = new Bindable<Sprite>();
        public readonly Bindable<Sprite> AttackingTileIcon = new Bindable<Sprite>();

        public override void Refresh()
        {
            base.Refresh();
            if (!ValidItemSet)
            {
                return;
            }

            AttackerID.Value = Item.AttackerId;
            StartLocation.Value = Item.StartLocation;
            EndLocation.Value = Item.EndLocation;
            StartTime.Value = Item.StartTime;
            EndTime.Value = Item.EndTime;
            Revealed.Value = Item.Revealed;

            // Revealed attacks and attacks on a City or Ark will be revealed; any other defender
            // type leaves WillBeRevealed false and RevealedTime at its previous value.
            WillBeRevealed.Value = false;

            if (Item.Revealed)
            {
                WillBeRevealed.Value = true;
            }
            else if (Item.defenderEntityType == Entities.City)
            {
                WillBeRevealed.Value = true;
                // EndTime must already be set above, because the reveal time is counted back from
                // it.
                RefreshRevealedTime(GameDefinitions.GlobalSettingAsInt(GlobalSettings.AttackAlertThresholdSeconds));
            }
            else if (Item.defenderEntityType == Entities.Ark)
            {
                WillBeRevealed.Value = true;
                RefreshRevealedTime(GameDefinitions.GlobalSettingAsInt(GlobalSettings.ArkAttackAlertThresholdSeconds));
            }

            DefendingTileIcon.Value = Tile.GetSimpleTileIcon(Item.defenderEntityType, Item.defenderEntityLevel, Item.defenderTerrain, 1);
            AttackingTileIcon.Value = Tile.GetSimpleTileIcon(Item.attackerEntityType, Item.attackerEntityLevel, Item.attackerTerrain, 1);
        }

        private void RefreshRevealedTime(int alertThresholdSeconds)
        {
            // Reveal time is the end time minus the alert threshold: an EndTime of 12:05:00 with a
            // 300 second threshold gives 12:00:00.
            System.DateTime startTime = new System.DateTime(EndTime.Value.Ticks);
            RevealedTime.Value = startTime.AddSeconds(-alertThresholdSeconds);
        }

        public void ShowUnitDetails()
        {
            // Squad details open only for a revealed attack that carries an id.
            if (Item != null && !string.IsNullOrEmpty(Item.ID) && Item.Revealed)
            {
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_squad_overview, new SquadOverviewDialogParameters(Item.ID)), null, null);
            }
        }

        public void GoToDefendingTile()
        {
            // Uses the location stored by the last Refresh, not the item directly.
            MapView.ViewCoordinates(EndLocation.Value, false, true, false);
        }

        public void GoToAttackingTile()
        {
            MapView.ViewCoordinates(StartLocation.Value, false, true, false);
        }
    }
}
