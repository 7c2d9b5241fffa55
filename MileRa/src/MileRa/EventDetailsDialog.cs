/*
 * Shows an event's details with either the rules or the rewards tab selected. The parameters name
 * the event and the starting tab, and showing the page asks the event for its details before
 * binding it.
 */
using Lorsalio.UI;
using UnityEngine;
using UnityEngine.UI;
using System;				 
using Lorsalio.Utils;
using Lorsalio.Localisation;

using Lorsalio.UI.Binding;

namespace MileRa
{
	[Serializable]
	public class EventDetailsDialogParameters : GuiPageParameters
	{
		public EventItem Event;
		public EventDetailsDialog.EventDetailTab StartingTab;
	}
	
	public class EventDetailsDialog : GuiPageContent
	{
		public enum EventDetailTab
		{
			Rules,
			Rewards
		}
		
		public readonly Bindable<EventItem> Event = new Bindable<EventItem>();
		
		[SerializeField] private Toggle rulesButton;
		[SerializeField] private Toggle rewardsButton;
		
		public override void OnShow(GuiPageParameters parameters)
		{
			// Parameters of any other type leave the page unchanged.
			if(parameters is EventDetailsDialogParameters dialogParameters)
			{
				dialogParameters.Event.RequestDetails();
				Event.Value = dialogParameters.Event;
				ChooseTab(dialogParameters.StartingTab);
			}
		}

		public void ChooseTab(EventDetailTab tab)
		{
			switch (tab)
			{
				case EventDetailTab.Rules:
					// The tab is chosen by switching its toggle on; a missing toggle is skipped.
					if (rulesButton != null)
					{
						rulesButton.isOn = true;
					}

					break;
				case EventDetailTab.Rewards:
					if (rewardsButton != null)
					{
						rewardsButton.isOn = true;
					}

					break;
			}
		}
	}
}
