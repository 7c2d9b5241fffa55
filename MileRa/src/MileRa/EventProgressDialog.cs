/*
 * Shows a player's progress in one event and animates it. OnShow hands the EventItem to the
 * DetailedEventView. It sets up the best reward when details exist, or requests them and waits for
 * EventItem's refresh notice. It then plays a bronze, silver or gold bar animation or, for a
 * finished event, a coroutine that fills the completion bar. OnHide unsubscribes, stops that
 * coroutine and the animators, and empties the bar. In debug mode reward setup is skipped, and
 * keys 1 to 3 replay the bar animations.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using MileRa;
using UnityEngine;
using UnityEngine.UI;
using Resources = MileRa.Resources;

namespace MileRa
{
	[Serializable]
	public class EventProgressDialogParameters: GuiPageParameters
	{
		public EventItem Event;
		/// <summary>
		/// A value above zero picks the leaderboard reward for that rank instead of the player's
		/// highest reward.
		/// </summary>
		public int LeaderboardRank;
		public bool debug = false;
	}
	
	public class EventProgressDialog : GuiPageContent
	{
		[SerializeField] private Animator barAnimator;
		[SerializeField] private DetailedEventView eventView;
		[SerializeField] private EventRewardView bestRewardView;
		[SerializeField] private Image completeEventBar;
		/// <summary>
		/// StopAnimators calls every slot, so each one must be assigned.
		/// </summary>
		[SerializeField] private Animator[] medalAnimators = new Animator[3];
		[SerializeField] private string bronzeAnimation = string.Empty;
		[SerializeField] private string silverAnimation = string.Empty;
		[SerializeField] private string goldAnimation = string.Empty;
		/// <summary>
		/// Seconds for a full bar; AnimateCompleteEventBar scales this by the normalised progress.
		/// </summary>
		[SerializeField] private float completeEventFullBarAnimLength = 2.0f;
		public readonly Bindable<int> LeaderboardRank = new Bindable<int>();

		private bool debug = false;
		/// <summary>
		/// Not cleared when the coroutine ends, only in OnHide, so PlayMilestoneAnim starts the
		/// fill at most once per showing.
		/// </summary>
		private Coroutine eventCompleteBarAnimation;

		public override void OnShow(GuiPageParameters parameters)
		{
			EventProgressDialogParameters dialogParameters = parameters as EventProgressDialogParameters;
			// Subscribed before the parameter checks, so OnHide's unsubscribe has a match even
			// when nothing else was set up.
			EventItem._onEventDetailsRefreshed += EventDetailsRefreshed;
			
			if (dialogParameters != null)
			{
				debug = dialogParameters.debug;
				LeaderboardRank.Value = dialogParameters.LeaderboardRank;
				
				if (debug)
				{
					// Debug path: only a finished event animates, with the completion fill; the
					// reward view is not set.
					eventView.Item = dialogParameters.Event;
					if (eventView.HasFinished)
					{
						PlayMilestoneAnim();
					}
				
					return;
				}

				if (dialogParameters.Event == null)
				{
					return;
				}
				
				eventView.Item = dialogParameters.Event;
				if (eventView.Item.HasDetails)
				{
					SetUpRewardView();
				}
				else
				{
					// The reward view is then set by EventDetailsRefreshed when details for this
					// event id arrive.
					eventView.Item.RequestDetails();
				}
				
				// Runs even while details are pending, since it reads only the view's progress
				// values.
				PlayMilestoneAnim();
			}
		}

		public override void OnHide(GuiPageParameters parameters)
		{
			base.OnHide(parameters);
			EventItem._onEventDetailsRefreshed -= EventDetailsRefreshed;
			
			if (eventCompleteBarAnimation != null)
			{
				StopCoroutine(eventCompleteBarAnimation);
				eventCompleteBarAnimation = null;
			}

			StopAnimators();
			// Reset so that the next finished event fills from zero; the coroutine's loop compares
			// against the current fill amount.
			completeEventBar.fillAmount = 0.0f;
		}

		public void StopAnimators()
		{
			barAnimator.StopPlayback();
			for (int i = 0; i < medalAnimators.Length; i++)
			{
				medalAnimators[i].StopPlayback();
			}
		}

		public void Update()
		{
			if (debug)
			{
				// Finished events use the completion fill, so the tier keys are ignored for them.
				if (eventView.HasFinished)
				{
					return;
				}
				
				if (Input.GetKeyUp(KeyCode.Alpha1))
				{
					barAnimator.StopPlayback();
					barAnimator.Play(bronzeAnimation);
				}
				if (Input.GetKeyUp(KeyCode.Alpha2))
				{
					barAnimator.StopPlayback();
					barAnimator.Play(silverAnimation);
				}
				if (Input.GetKeyUp(KeyCode.Alpha3))
				{
					barAnimator.StopPlayback();
					barAnimator.Play(goldAnimation);
				}	
			}
		}

		public void PlayMilestoneAnim()
		{
			if (eventView.HasFinished)
			{
				if (eventCompleteBarAnimation == null)
				{
					eventCompleteBarAnimation = StartCoroutine(AnimateCompleteEventBar(completeEventFullBarAnimLength));
				}
				return;
			}
			
			// Checked from gold down, so the highest tier reached wins. For example, progress 150
			// with milestones 20/130/320 plays silver, and progress below bronze plays nothing.
			if (eventView.PlayerProgress.Value >= eventView.GoldProgress.Value)
			{
				barAnimator.Play(goldAnimation);
			}
			else if (eventView.PlayerProgress.Value >= eventView.SilverProgress.Value)
			{
				barAnimator.Play(silverAnimation);
			}
			else if (eventView.PlayerProgress.Value >= eventView.BronzeProgress.Value)
			{
				barAnimator.Play(bronzeAnimation);
			}	
		}
		
		public void ShowEventDetails()
		{
			DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.None);
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_event_details, new EventDetailsDialogParameters {Event = eventView.Item, StartingTab = EventDetailsDialog.EventDetailTab.Rewards}));
		}

		private IEnumerator AnimateCompleteEventBar(float animationLength)
		{
			// Keeps the fill speed constant: with a length of 2.0 and progress 0.5, the bar
			// reaches 0.5 in about 1 second.
			var actualAnimLength = animationLength * eventView.NormalisedPlayerProgress;
			var timeElapsed = 0f;
			
			// Lerp clamps at the target, so the loop ends once the fill reaches it; with zero
			// progress the loop never runs.
			while (completeEventBar.fillAmount < eventView.NormalisedPlayerProgress)
			{
				completeEventBar.fillAmount = Mathf.Lerp(0f, (float) eventView.NormalisedPlayerProgress, timeElapsed / actualAnimLength);
				timeElapsed += Time.deltaTime;
				yield return null;
			}
		}

		private void EventDetailsRefreshed(string eventId)
		{
			// Refreshes for other events are ignored.
			if (eventView.Item.EventId == eventId)
			{
				SetUpRewardView();
			}
		}

		private void SetUpRewardView()
		{
			// A positive rank from the parameters takes priority; otherwise the player's highest
			// earned reward is shown.
			if (LeaderboardRank.Value > 0)
			{
				bestRewardView.Item = eventView.GetLeaderboardRewardForRank(LeaderboardRank.Value);
				return;
			}
				
			bestRewardView.Item = eventView.PlayerHighestReward;
		}
	}
}
