/*
 * Splits the events held by EventState into promoted and regular lists for the event page, and
 * flags whether any event is in one of two particular states. OnShow refreshes once and subscribes
 * Refresh to EventState's change notice. OnHide unsubscribes, so the lists follow changes only
 * while the page is shown. The two DEBUG methods each build a local event in one of those states
 * and open the event rewards page in debug mode.
 */
using System.Collections.Generic;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using MileRa;
using UnityEngine;
using UnityEngine.UI;
using Resources = MileRa.Resources;

namespace MileRa
{
	public class EventDialog : GuiPageContent
	{
		public readonly Bindable<List<EventItem>> Events 				= new Bindable<List<EventItem>>(new List<EventItem>());
		public readonly Bindable<List<EventItem>> PromotedEvents 		= new Bindable<List<EventItem>>(new List<EventItem>());
		public readonly Bindable<bool> 			 ShowRunningOrFinishedEvents = new Bindable<bool>();
		
		public override void OnShow(GuiPageParameters parameters)
		{
			Refresh();
			EventState._eventsChanged += Refresh;
		}

		public override void OnHide(GuiPageParameters parameters)
		{
			EventState._eventsChanged -= Refresh;
		}
		
		public void Refresh()
		{
			// The lists are cleared and refilled in place rather than reassigned, which is why
			// MarkChanged is called after the loop.
			Events.Value.Clear();
			PromotedEvents.Value.Clear();
			int finishedCount = 0;
			foreach (EventItem eventItem in MonoSingleton<EventState>.Instance.Events.Values)
			{
				if (eventItem.IsPromoted)
				{
					PromotedEvents.Value.Add(eventItem);
				}
				else
				{
					Events.Value.Add(eventItem);
				}
				// Counted whether the event is promoted or not.
				if (eventItem.EventData.eventState == -275019638 || 
					eventItem.EventData.eventState == -1618753393)
				{
					finishedCount++;
				}
			}
			Events.MarkChanged();
			PromotedEvents.MarkChanged();
			// True when at least one event matched either state code; false when there are no
			// events.
			ShowRunningOrFinishedEvents.Value = finishedCount > 0;
		}

		public void DEBUG_OpenEventProgressDialog()
		{
			// Milestones 20/130/320 with a score of 20 and the first state code; the method below
			// uses the second code and a score of 200.
			Lorsalio.Server.Event eventDebug = new Lorsalio.Server.Event();
			eventDebug.bronzeProgress = 20;
			eventDebug.silverProgress = 130;
			eventDebug.goldProgress = 320;
			eventDebug.eventId = "null";
			eventDebug.eventState = -275019638;
			eventDebug.isPromoted = true;
			eventDebug.timeRemaining = 72000000;
			eventDebug.participation = new Lorsalio.Server.EventParticipation();
			eventDebug.participation.eventId = "null";
			eventDebug.participation.score = 20;
			eventDebug.participation.scoreGroup = 20;
			EventItem eventItem = new EventItem(eventDebug);
			
			// With debug set, EventProgressDialog skips the reward setup and the details request.
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_event_rewards, new EventProgressDialogParameters{ Event = eventItem, debug = true}));
		}

		public void DEBUG_COMPLETE_OpenEventProgressDialog()
		{
			Lorsalio.Server.Event eventDebug = new Lorsalio.Server.Event();
			eventDebug.bronzeProgress = 20;
			eventDebug.silverProgress = 130;
			eventDebug.goldProgress = 320;
			eventDebug.eventId = "null";
			eventDebug.eventState = -1618753393;
			eventDebug.isPromoted = true;
			eventDebug.timeRemaining = 36000000;
			eventDebug.participation = new Lorsalio.Server.EventParticipation();
			eventDebug.participation.eventId = "null";
			eventDebug.participation.score = 200;
			eventDebug.participation.scoreGroup = 200;
			EventItem eventItem = new EventItem(eventDebug);
			
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_event_rewards, new EventProgressDialogParameters{ Event = eventItem, debug = true}));
		}
	}
}
