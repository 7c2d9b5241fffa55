/*
 * Keeps the client's copy of server events. OnEnable hooks four server callbacks that add, refresh
 * or drop entries in Events (keyed by eventId) and in EventsByTimeRemaining, which holds the same
 * items ordered by ascending timeRemaining. Each handler re-sorts that list after changing it, and
 * only the full event update raises _eventsChanged. GetMostImportantEvent reads the sorted list to
 * pick a running event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
    //This corresponds to the App.*State.cs bits - server sends over the data and this lets us ressetup things fast.
    public class EventState : ServerStateBase<EventState>
    {
        public Dictionary<string, EventItem> Events = new Dictionary<string, EventItem>();

        /// <summary>
        /// Holds the same EventItem objects as Events, sorted so the event with the least
        /// timeRemaining comes first.
        /// </summary>
        public List<EventItem> EventsByTimeRemaining = new List<EventItem>();

        /// <summary>
        /// Known ids are refreshed, or removed if closed; unknown ids are added only when still
        /// open. Example: A (known, Closed), B (known, Running), C (new, Cancelled) leave A
        /// removed, B refreshed and C never added.
        /// </summary>
        private void OnUpdateEvents(Lorsalio.Server.UpdateEvents data)
        {
            for (int dataEventIdx = 0; dataEventIdx < data.events.Count; dataEventIdx++)
            {
                Lorsalio.Server.Event networkEventData = data.events[dataEventIdx];

                EventItem eventData;
                if (Events.TryGetValue(networkEventData.eventId, out eventData))
                {
                    // Found the event - either clean it up or update it.
                    if (IsEventClosed(networkEventData))
                    {
                        int index = EventsByTimeRemaining.IndexOf(eventData);

                        Events.Remove(networkEventData.eventId);
                        EventsByTimeRemaining.RemoveAt(index);
                    }
                    else
                    {
                        // Updates the existing object in place, so anything holding this EventItem
                        // sees the new data.
                        eventData.Refresh(networkEventData);
                        eventData.NetworkUpdateReceived();
                    }
                }
                else
                {
                    if (!IsEventClosed(networkEventData))
                    {
                        //Create/setup
                        EventItem newEventData = new EventItem(networkEventData);
                        Events.Add(networkEventData.eventId, newEventData);

                        //Events were never sorted before, so if this is an initial populate we have to sort the list
                        //After adding all events (else we end up with O(n^2) type costs for building the list).
                        EventsByTimeRemaining?.Add(newEventData);
                    }
                }
            }

            //We updated the lists directly - sort if it hasn't been done yet (initial population)
            if(EventsByTimeRemaining == null)
            {
                EventsByTimeRemaining = new List<EventItem>(Events.Values);
            }

            // One sort covers the whole batch; times 30, 5, 12 end up ordered 5, 12, 30.
            EventsByTimeRemaining.Sort((x, y) =>
            {
                return x.EventData.timeRemaining.CompareTo(y.EventData.timeRemaining);
            });

            // Raised once per batch, even if nothing changed.
            _eventsChanged();
        }

        private void OnUpdateEventParticipation(Lorsalio.Server.UpdateEventParticipation data)
        {
            for (int partipationIdx = 0; partipationIdx < data.participations.Count; partipationIdx++)
            {
                Lorsalio.Server.EventParticipation participation = data.participations[partipationIdx];

                UpdateEventParticipation(participation);
            }
        }

        /// <summary>
        /// Attaches participation data to a known event and returns it. Returns null, changing
        /// nothing, when the eventId is null or not in Events.
        /// </summary>
        public EventItem UpdateEventParticipation(Lorsalio.Server.EventParticipation participation)
        {
            EventItem eventData = null;

            if (participation.eventId != null && Events.TryGetValue(participation.eventId, out eventData))
            {
                eventData.EventParticipationData = participation;
                eventData.NetworkUpdateReceived();

                // Re-sorts on every call, so a batch of n participations sorts n times.
                EventsByTimeRemaining.Sort((x, y) =>
                {
                    return x.EventData.timeRemaining.CompareTo(y.EventData.timeRemaining);
                });
            }

            return eventData;
        }

        private void OnEventDetails(Lorsalio.Server.EventDetails data)
        {
            EventItem eventData;
            Events.TryGetValue(data.eventId, out eventData);

            if (eventData == null)
            {
                HLOutput.LogError("Got details for an event which is not in the event list");
                return;
            }

            eventData.RefreshDetails(data);
            eventData.NetworkUpdateReceived();

            EventsByTimeRemaining.Sort((x, y) =>
            {
                return x.EventData.timeRemaining.CompareTo(y.EventData.timeRemaining);
            });
        }

        public static event System.Action _eventsChanged = () => { };

        private void OnUpdateEventMilestone(Lorsalio.Server.UpdateEventMilestone updatedEventMilestone)
        {
            // Milestone updates reuse the participation path, including its null-on-miss
            // behaviour.
            UpdateEventParticipation(updatedEventMilestone.participation);
        }

        public void OnEnable()
        {
            GameServer4X._onUpdateEvents += OnUpdateEvents;
            GameServer4X._onEventDetails += OnEventDetails;
            GameServer4X._onUpdateEventParticipation += OnUpdateEventParticipation;
            GameServer4X._onUpdateEventMilestone += OnUpdateEventMilestone;
        }

        public void OnDisable()
        {
            GameServer4X._onUpdateEvents -= OnUpdateEvents;
            GameServer4X._onEventDetails -= OnEventDetails;
            GameServer4X._onUpdateEventParticipation -= OnUpdateEventParticipation;
            GameServer4X._onUpdateEventMilestone -= OnUpdateEventMilestone;
        }

        protected override void ResetState()
        {
            Events.Clear();
            // Both collections are emptied, but no change event is raised.
            EventsByTimeRemaining?.Clear();
        }

        /// <summary>
        /// Closed and Cancelled are treated the same: both take the event out of local state.
        /// </summary>
        public static bool IsEventClosed(Lorsalio.Server.Event eventData)
        {
            return eventData.eventState == (int)EventStates.Closed ||
                   eventData.eventState == (int)EventStates.Cancelled;
        }

        /// <summary>
        /// Returns the soonest-ending running event that is promoted. If none is promoted, it
        /// returns the soonest-ending running event, or null if nothing is running.
        /// </summary>
        public EventItem GetMostImportantEvent()
        {
            EventItem eventItem = EventsByTimeRemaining.Find(item => (item.EventData.eventState == (int)EventStates.Running) && (item.IsPromoted) );

            if(eventItem == null)
            {
                eventItem = EventsByTimeRemaining.Find(item => (item.EventData.eventState == (int)EventStates.Running));
            }

            return eventItem;
        }
    }
}
