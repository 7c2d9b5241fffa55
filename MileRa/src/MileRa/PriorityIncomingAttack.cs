/*
 * Exposes SquadMovementState's next incoming attack as a bindable value. It reads the value on
 * enable and again on each incoming-attacks update while enabled, whichever attacks were removed.
 */
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa {
	public class PriorityIncomingAttack : MonoBehaviour
	{
		public readonly Bindable<IncomingAttack> PriorityAttack = new();
		
		void OnEnable()
		{
			SquadMovementState.OnIncomingAttacksUpdated += OnIncomingAttacksUpdated;
			Refresh();
		}

		void OnDisable()
		{
			SquadMovementState.OnIncomingAttacksUpdated -= OnIncomingAttacksUpdated;
		}
		
		private void Refresh()
		{
			PriorityAttack.Value = SquadMovementState.Instance.NextIncomingAttack;
		}

		private void OnIncomingAttacksUpdated(List<string> removedIncomingAttacks)
		{
			Refresh();
		}
	}
}
