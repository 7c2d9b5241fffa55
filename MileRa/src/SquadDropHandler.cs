/*
 * Exposes a drop target's serialised squad slot as a bindable, which SquadConfigurator reads to
 * route drops to their slot.
 */
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using MileRa;
using UnityEngine;

public class SquadDropHandler : InputDropHandler
{
	[SerializeField]
	private SquadGridTypes GridType = SquadGridTypes.Commander;

	public readonly Bindable<SquadGridTypes> SquadGridType = new Bindable<SquadGridTypes>();

	private void Awake()
	{
		Refresh();
	}

	public void Refresh()
	{
		SquadGridType.Value = GridType;
	}
}
