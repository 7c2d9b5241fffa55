using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI.Binding;
using System;
using System.Collections.Generic;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

namespace MileRa
{
	/// <summary>
	/// An event item, used to store information about specific events available across the game, and
	/// the progress of the active player.
	/// Comes in two parts - the event top line stats (received in the EventList), and the event details
	/// (received in a subsequent EventDetails message that must be requested with a player tap on the
	///  event)
	/// </summary>
	public class EventItem : NetworkItem
	{
		public string EventId;
		public Event EventData;
		public Lorsalio.Server.EventParticipation EventParticipationData;

		public static event Action<string> _onEventDetailsRefreshed = delegate { };

		/// <summary>
		/// The event's label.
		/// </summary>
		public Dictionary<LabelTypes, Strings> Labels { get; private set; }

		/// <summary>
		/// The event's icon.
		/// </summary>
		public Dictionary<ImageTypes, int> Images { get; private set; }

		/// <summary>
		/// Is this event promoted?
		/// </summary>
		public bool IsPromoted { get; private set; }

		/// <summary>
		/// Has its details be refreshed with server information from EventDetails?
		/// </summary>
		public bool HasDetails { get; private set; }

		/// <summary>
		/// Points scoring representation - shows all positive/negative point adjustments.
		/// </summary>
		public List<EventPoints> Points { get; private set; }

		/// <summary>
		/// The leaderboard rewards.
		/// </summary>
		public List<EventReward> LeaderboardRewards { get; private set; }

		/// <summary>
		/// The progress rewards.
		/// </summary>
		public List<EventReward> ProgressRewards { get; private set; }

		public EventItem(Lorsalio.Server.Event data)
		{
			EventId = data.eventId;
			this.IsPromoted = data.isPromoted;
			HasDetails = false;
			// Refresh sets IsPromoted again, so the assignment just above gets overwritten.
			Refresh(data);
		}

		/// <summary>
		/// Refresh the event's data.
		/// Called when top line data comes through from server.
		/// </summary>
		public void Refresh(Lorsalio.Server.Event data)
		{
			EventData = data;

			IsPromoted = data.isPromoted;
			Labels = data.label.ToDictionary();
			Images = data.image.ToDictionary();

			// A message with no participation keeps the previous participation data instead of
			// clearing it.
			if(data.participation != null)
			{
				EventParticipationData = data.participation;
			}

			// Ensures there is always a participation record, with zero score, before any details
			// arrive.
			if(EventParticipationData == null)
			{
				EventParticipationData = new Lorsalio.Server.EventParticipation()
				{
					eventId = EventData.eventId,
					score = 0,
					scoreGroup = 0
				};
			}
		}

		/// <summary>
		/// Requests the details from the server.
		/// </summary>
		public void RequestDetails()
		{
			// Details are requested only once; after RefreshDetails, later calls send nothing.
			if(!HasDetails)
			{
				var requestMessage = new Lorsalio.Server.RequestEventDetails()
				{
					eventId = EventId
				};
				GameServer4X.Send(requestMessage);
			}
		}

		/// <summary>
		/// Refresh the details on this event.
		/// </summary>
		public void RefreshDetails(EventDetails data)
		{
			HasDetails = true;

			// Create leaderboard rewards
			LeaderboardRewards = new List<EventReward>();
			for(int i = 0; i < data.leaderboardRewards.Count; ++i)
			{
				LeaderboardRewards.Add(new EventReward(data.leaderboardRewards[i]));
			}

			// Create progress rewards. Reverse order here to make descending order (server sends them ascending).
			ProgressRewards = new List<EventReward>();
			// Index keeps the server's ascending position, so 0 is the lowest threshold even
			// though the list is descending.
			for (int i = data.progressRewards.Count - 1; i >= 0; --i)
			{
				ProgressRewards.Add(new EventReward(data.progressRewards[i], i));
			}

			// Create points
			Points = new List<EventPoints>();
			for(int i = 0; i < data.pointsScoring.Count; ++i)
			{
				Points.Add(new EventPoints(data.pointsScoring[i]));
			}

			// Listeners get the event ID so they can tell which event refreshed.
			_onEventDetailsRefreshed(EventId);
		}
	}

	public class EventPoints
	{
		public EventPoints(EventPointsScoring data)
		{
			Points = data.points;
			Reason = new OptionallyLocalisedString(data.reason);
		}

		public int Points { get; private set; }
		public OptionallyLocalisedString Reason { get; private set; }
	}

	public class EventReward
	{
		public bool IsLeaderboardReward;
		public int LowPosition;
		public int HighPosition;

		public int PointsThreshold;
		public int Index;

		public MedalType RewardMedalType;

		public EventReward(EventLeaderboardReward data)
		{
			LowPosition = data.lowPosition;
			HighPosition = data.highPosition;
			IsLeaderboardReward = true;

			Rewards = new List<ResourceAmount>();
			foreach(var reward in data.rewards)
			{
				Rewards.Add(new ResourceAmount(reward));
			}

			RewardMedalType = MedalType.None;
		}

		public EventReward(EventProgressReward data, int index)
		{
			PointsThreshold = data.threshold;
			IsLeaderboardReward = false;
			Index = index;

			Rewards = new List<ResourceAmount>();
			foreach (var reward in data.rewards)
			{
				Rewards.Add(new ResourceAmount(reward));
			}

			// Index 0 is Bronze, 1 is Silver, and every higher index is Gold.
			if(Index == 0)
			{
				RewardMedalType = MedalType.Bronze;
			}
			else if(Index == 1)
			{
				RewardMedalType = MedalType.Silver;
			}
			else
			{
				RewardMedalType = MedalType.Gold;
			}
		}

		public List<ResourceAmount> Rewards { get; private set; }

		public enum MedalType
		{
			None = 0,
			Bronze = 1,
			Silver = 2,
			Gold = 3
		}
	}

	/// <summary>
	/// A daily reward.
	/// </summary>
	public class DailyReward : NetworkItem
	{
		public DailyReward(Lorsalio.Server.DailyReward reward)
		{
			RewardType = (DailyRewards)reward.rewardType;
			Refresh(reward);
		}

		/// <summary>
		/// The type of daily reward.
		/// </summary>
		public DailyRewards RewardType { get; private set; }

		/// <summary>
		/// The server timestamp when this daily reward becomes collectable.
		/// </summary>
		public ulong EndTime { get; private set; }

		/// <summary>
		/// Returns whether this instance is currently collectable.
		/// </summary>
		public bool CanCollect { get; private set; }

		/// <summary>
		/// Has this reward been asked to collect by the player yet and now we are waiting on server to resolve request?
		/// </summary>
		public bool Claiming { get; set; }

		/// <summary>
		/// The item's label.
		/// This has room for future growth.
		/// </summary>
		public Dictionary<LabelTypes, Strings> Labels { get; private set; }

		/// <summary>
		/// The reward's icon.
		/// This has room for future growth.
		/// </summary>
		public Dictionary<ImageTypes, int> Images { get; private set; }

		/// <summary>
		/// Refreshes the reward.
		/// </summary>
		/// <param name="reward"></param>
		public void Refresh(Lorsalio.Server.DailyReward reward)
		{
			EndTime = (ulong)reward.endTime;
			CanCollect = reward.canBeCollected;
			Labels = reward.label.ToDictionary();
			Images = reward.image.ToDictionary();
		}
	}
}
