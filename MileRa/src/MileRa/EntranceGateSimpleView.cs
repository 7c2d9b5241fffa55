/*
 * Exposes the local player's entrenchment and shield state to bound UI. After the base view
 * refreshes, Refresh asks PlayerState.me for each phase's end time and whether it is active, by
 * display type and phase: preparation, recovery and active for entrenchment, and preparation and
 * active for the shield. When there is no local player, the entrenchment flags are set to false
 * and its preparation and recovery end times to DateTime.MinValue.
 */
using System;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa {
	public class EntranceGateSimpleView : AdditionalBuildingInfoView {
		public readonly Bindable<bool> IsEntrenched = new Bindable<bool>();
		public readonly Bindable<bool> IsPreparingToEntrench = new Bindable<bool>();
		public readonly Bindable<bool> IsRecoveringFromEntrenchment = new Bindable<bool>();
		public readonly Bindable<DateTime> EntrenchmentPreparationEndTime = new Bindable<DateTime>();
		public readonly Bindable<DateTime> EntrenchmentRecoveryEndTime = new Bindable<DateTime>();
		public readonly Bindable<DateTime> EntrenchmentEndTime = new Bindable<DateTime>();

		public readonly Bindable<bool> IsShielded = new Bindable<bool>();
		public readonly Bindable<bool> IsPreparingToShield = new Bindable<bool>();
		public readonly Bindable<DateTime> ShieldEndTime = new Bindable<DateTime>();
		public readonly Bindable<DateTime> ShieldPreparationEndTime = new Bindable<DateTime>();
		public readonly BindableAsset<UnityEngine.Sprite> ShieldIcon = new BindableAsset<UnityEngine.Sprite>();
		
		public override void Refresh() {
			base.Refresh();

			Player player = PlayerState.me;
			if (player == null) {
				IsEntrenched.Value = false;
				EntrenchmentPreparationEndTime.Value = DateTime.MinValue;
				EntrenchmentRecoveryEndTime.Value = DateTime.MinValue;
				IsPreparingToEntrench.Value = false;
				IsRecoveringFromEntrenchment.Value = false;
			} else {
				IsEntrenched.Value = player.IsEntrenched();
				// Each end time is looked up by display type and phase through the same player
				// method; only the type and phase arguments differ.
				EntrenchmentPreparationEndTime.Value = player.GetEntrenchmentPhaseEndTime(Player.EntrenchmentDisplayTypes.Entrenchment, EntrenchmentPhaseTypes.Preparation);
				EntrenchmentRecoveryEndTime.Value = player.GetEntrenchmentPhaseEndTime(Player.EntrenchmentDisplayTypes.Entrenchment, EntrenchmentPhaseTypes.Recovery);
				EntrenchmentEndTime.Value = player.GetEntrenchmentPhaseEndTime(Player.EntrenchmentDisplayTypes.Entrenchment, EntrenchmentPhaseTypes.Active);
				IsPreparingToEntrench.Value = player.IsEntrenchmentPhaseActive(Player.EntrenchmentDisplayTypes.Entrenchment, EntrenchmentPhaseTypes.Preparation);
				IsRecoveringFromEntrenchment.Value = player.IsEntrenchmentPhaseActive(Player.EntrenchmentDisplayTypes.Entrenchment, EntrenchmentPhaseTypes.Recovery);

				// The shield flag comes from its own player query, separate from the phase checks
				// below it.
				IsShielded.Value = player.IsShielded();
				IsPreparingToShield.Value = player.IsEntrenchmentPhaseActive(Player.EntrenchmentDisplayTypes.Shield, EntrenchmentPhaseTypes.Preparation);
				ShieldEndTime.Value = player.GetEntrenchmentPhaseEndTime(Player.EntrenchmentDisplayTypes.Shield, EntrenchmentPhaseTypes.Active);
				ShieldPreparationEndTime.Value = player.GetEntrenchmentPhaseEndTime(Player.EntrenchmentDisplayTypes.Shield, EntrenchmentPhaseTypes.Preparation);
				// The icon is set from a sprite CRC that the player supplies for the shield
				// display type, not from a direct sprite reference.
				ShieldIcon.SetCRC(player.GetEntrenchmentResourceSpriteCRC(Player.EntrenchmentDisplayTypes.Shield));

			}
		}
	}
}
