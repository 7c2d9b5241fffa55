/*
 * Shows the incoming attacks sorted so the one ending soonest comes first, along with two alert
 * thresholds read from global settings in seconds. The list and thresholds are rebuilt on show and
 * on every attack or definitions update, and both subscriptions end on hide.
 */
using System;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
	public class IncomingAttacksPage : GuiPageContent
	{
		public readonly Bindable<List<IncomingAttack>> IncomingAttacks = new Bindable<List<IncomingAttack>>(new List<IncomingAttack>());

		public readonly Bindable<TimeSpan> CityRevealThreshold = new Bindable<TimeSpan>();

		public readonly Bindable<TimeSpan> ArkRevealThreshold = new Bindable<TimeSpan>();

		public override void OnShow(GuiPageParameters parameters)
		{
			SquadMovementState.OnIncomingAttacksUpdated += OnIncomingAttacksUpdated;
			GameDefinitions._onDefinitionsUpdated += OnDefinitionsUpdated;
			Refresh();
		}

		public override void OnHide(GuiPageParameters parameters)
		{
			SquadMovementState.OnIncomingAttacksUpdated -= OnIncomingAttacksUpdated;
			GameDefinitions._onDefinitionsUpdated -= OnDefinitionsUpdated;
		}

		private void Refresh()
		{
			// A new sorted copy is assigned rather than sorting in place, so the bindable gets a
			// fresh list reference each time.
			List<IncomingAttack> list = new List<IncomingAttack>(MonoSingleton<SquadMovementState>.Instance.IncomingAttacks.Values);
			list.Sort((IncomingAttack a, IncomingAttack b) => a.EndTime.CompareTo(b.EndTime));
			IncomingAttacks.Value = list;
			// The setting is in seconds; for example, 300 becomes a TimeSpan of 00:05:00.
			CityRevealThreshold.Value = new TimeSpan(0, 0, GameDefinitions.GlobalSettingAsInt(GlobalSettings.AttackAlertThresholdSeconds));
			ArkRevealThreshold.Value = new TimeSpan(0, 0, GameDefinitions.GlobalSettingAsInt(GlobalSettings.ArkAttackAlertThresholdSeconds));
		}

		private void OnDefinitionsUpdated()
		{
			Refresh();
		}

		private void OnIncomingAttacksUpdated(List<string> removedAttacks)
		{
			// The removed attack ids are not used; the whole list is rebuilt from current state.
			Refresh();
		}
	}
}
