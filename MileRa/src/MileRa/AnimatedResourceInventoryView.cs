/*
 * Animates a resource counter toward its new value instead of jumping to it when the player's
 * resources change. PlayerResourcesUpdated either starts an animation at once (spends and power
 * gains) or queues gains until an emission signal arrives for that resource type.
 * StartManualAnimation sets IsAnimating and a countdown, and StartNumberCountUp must then run the
 * MoveTowardGoal coroutine, which interpolates CurrentAmount and finishes through
 * EndManualAnimation. Refresh is suppressed while IsAnimating is set, so the base class does not
 * overwrite the animated number.
 */
namespace MileRa
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using Lorsalio.Server;
	using Lorsalio.UI.Binding;
	using UnityEngine;
	
	public class AnimatedResourceInventoryView : ResourceInventoryView
	{
		private WaitForEndOfFrame animationYield = new WaitForEndOfFrame();
		private float animationTimeRemaining = 0f;
		private double delta;
		/// <summary>
		/// Holds gains for resources other than power, one per update, until an emission signal
		/// dequeues them.
		/// </summary>
		private Queue<double> queuedDeltas = new Queue<double>();
		
		[SerializeField]
		private float animationDuration = 1f;
		[SerializeField]
		private Animator resourceAnimator = null;
		[SerializeField]
		private string resourceGainStartAnim = string.Empty;
		[SerializeField]
		private string resourceGainEndAnim = string.Empty;
		[SerializeField]
		private string resourceSpendStartAnim = string.Empty;
		[SerializeField]
		private string resourceSpendEndAnim = string.Empty;
		
		public readonly Bindable<bool> IsAnimating = new Bindable<bool>();
		public readonly Bindable<bool> IsGoingUp = new Bindable<bool>();
		
		private Coroutine valueAnimation = null;
		
		/// <summary>
		/// Unity callback
		/// </summary>		
		protected override void OnDisable ()
		{
			base.OnDisable ();
			PlayerState._onUpdatePlayerResourcesWithData -= PlayerResourcesUpdated;
			ResourceEmitter.onResourceEmission -= ReceivedEmissionSignal;
			
			if (this.resourceAnimator != null)
			{
				this.resourceAnimator.StopPlayback();
			}
			
			if (valueAnimation != null)
			{
				StopCoroutine(valueAnimation);
				valueAnimation = null;
			}
			
			this.IsAnimating.Value = false;
		}
		
		/// <summary>
		/// Initialise this instance.
		/// </summary>
		protected override void Initialise ()
		{
			PlayerState._onUpdatePlayerResourcesWithData += PlayerResourcesUpdated;
			ResourceEmitter.onResourceEmission += ReceivedEmissionSignal;
			base.StartTicking();
		}
		
		/// <summary>
		/// Refresh this instance.
		/// </summary>
		public override void Refresh()
		{
			if (this.IsAnimating.Value) return;
			base.Refresh();	
		}
		
		/// <summary>
		/// Starts the timer to move the number up.
		/// </summary>
		public void StartNumberCountUp()
		{
			// Proceeds only after StartManualAnimation has set IsAnimating, so an animation start
			// must come first.
			if (this.IsAnimating.Value == false) return;
			
			valueAnimation = StartCoroutine(MoveTowardGoal());
		}
		
		/// <summary>
		/// Starts the animation.
		/// </summary>
		private void PlayerResourcesUpdated(UpdatePlayerResources update)
		{
			if (this.Item == null)
			{
				return;
			}
			
			for(int i = 0; i < update.resources.Count; i++)
			{
				if(update.resources[i].type == (int)this.Item.Type)
				{
					double newAmount = PlayerState.me.GetResourceCurrentAmountAsDouble(this.Item.Type);
					// Delta is measured against the displayed amount. Example: shown 100 and new
					// 160 gives delta 60, a gain.
					double delta = newAmount - this.CurrentAmount.Value;
					double RPS = Math.Abs(delta);
					double SPS = GameDefinitions.Resources[this.Item.Type].HourlyResourceRate / 3600;
					bool deltaGoingUp = delta > 0;
					
					// Changes no larger than one second's production are skipped. Example: an
					// hourly rate of 7200 gives a threshold of 2, so a delta of 2 or less returns
					// and leaves any later entries unprocessed.
					if (RPS >= 0 && RPS <= SPS)
					{
						// do not bother to animate if incoming resource is minuscule. i.e. small resource production rate
						return;
					}
					
					if (deltaGoingUp)
					{
					
						if (this.Item.Type != Resources.Power)
						{
							queuedDeltas.Enqueue(delta);
						}
						else
						{
							this.delta = delta;
							this.IsGoingUp.Value = true;
							StartManualAnimation();
						}
					}
					else
					{
						// A spend animates only when nothing is animating; otherwise the running
						// animation still ends at the current server amount.
						if ((bool)IsAnimating == false)
						{
							this.delta = delta;
							this.IsGoingUp.Value = false;
							StartManualAnimation();
						}
					}
				}
			}
		}
	
		private void StartManualAnimation()
		{
			// A start is ignored while the coroutine runs; each accepted start resets the
			// countdown to the full duration.
			if (valueAnimation == null)
			{
				if (this.resourceAnimator != null)
				{
					this.resourceAnimator.StopPlayback();
					if (this.IsGoingUp.Value)
					{
						this.resourceAnimator.Play(this.resourceGainStartAnim);
					}
					else
					{
						this.resourceAnimator.Play(this.resourceSpendStartAnim);
					}
				}
				this.IsAnimating.Value = true;
				this.animationTimeRemaining = this.animationDuration;
			}
			
		}
		
		private void EndManualAnimation()
		{
			if (valueAnimation != null)
			{
				if (this.resourceAnimator != null)
				{
					this.resourceAnimator.StopPlayback();
					if (this.IsGoingUp.Value)
					{
						this.resourceAnimator.Play(this.resourceGainEndAnim);
					}
					else
					{
						this.resourceAnimator.Play(this.resourceSpendEndAnim);
					}
				}
				this.Refresh();
				StopCoroutine(valueAnimation);
				valueAnimation = null;
				this.IsAnimating.Value = false;
				this.IsGoingUp.Value = false;
			}
		}
		
		/// <summary>
		/// Moves the toward goal.
		/// </summary>
		/// <returns>The toward goal.</returns>
		private IEnumerator MoveTowardGoal()
		{
			// Adds delta times the elapsed fraction of the duration, floored, to the amount shown
			// at the start. Example: start 100, delta 60, duration 1 s and 0.5 s left gives 100 +
			// floor(30) = 130. When time runs out it snaps to the server amount, and the loop ends
			// once the two match.
			int startAmount = this.CurrentAmount.Value;
			while (this.CurrentAmount.Value != PlayerState.me.GetResourceCurrentAmount(this.Item.Type))
			{
				if (this.animationTimeRemaining > 0)
				{
					this.animationTimeRemaining -= Time.deltaTime;
					if (this.animationTimeRemaining < 0)
					{
						this.IsAnimating.Value = false;
						this.CurrentAmount.Value = PlayerState.me.GetResourceCurrentAmount(this.Item.Type);
					}
					else
					{
						float normalisedTimeSpent = 1 - (this.animationTimeRemaining / this.animationDuration);
						this.CurrentAmount.Value = (int)(startAmount + Math.Floor(this.delta * normalisedTimeSpent));
					}
				}
				yield return animationYield;
			}
			
			yield return null;
			EndManualAnimation();
		}
		
		private void ReceivedEmissionSignal(Resources type)
		{
			if (this.Item == null)
			{
				return;
			}
			// An emission for this resource ends any running animation, then starts one with the
			// oldest queued gain, or the last delta if the queue is empty.
			if (this.Item.Type == type)
			{
				EndManualAnimation();
				if (queuedDeltas.Count > 0)
				{
					delta = queuedDeltas.Dequeue();
				}
				this.IsGoingUp.Value = (delta >= 0) ? true : false;
				StartManualAnimation();
			}
		}
	}
}
