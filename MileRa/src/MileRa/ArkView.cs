/*
 * Presents one ark base on the map. Refresh copies its dock, state, speed, task, size and redeploy
 * time into bindables. Update recomputes its position every frame by interpolating along the
 * current task's path using server time, and refreshes the quick-return cost multiplier while the
 * ark is returning. Button handlers send cancel-deployment and quick-return requests by the ark's
 * server ID, or open the card inventory for its units.
 */
namespace MileRa
{
	using System;
	using Lorsalio;
	using Lorsalio.Localisation;
	using Lorsalio.UI;
	using Lorsalio.UI.Binding;
	using Lorsalio.Utils;
	using UnityEngine;
	
	public class ArkView : BaseView
	{
		public readonly Bindable<Entity> DockEntity = new Bindable<Entity>();
		public readonly Bindable<ArkStates> State = new Bindable<ArkStates>();
		public readonly Bindable<float> Speed = new Bindable<float>();
		public readonly Bindable<Lorsalio.Server.Task> Task = new Bindable<Lorsalio.Server.Task>();
		public readonly Bindable<Vector3> MapPosition = new Bindable<Vector3>();
		public readonly Bindable<Vector2> CurrentLocation = new Bindable<Vector2>();
		public readonly Bindable<StoreItems> QuickReturnStoreItem = new Bindable<StoreItems>();
		public readonly Bindable<int> QuickReturnCostMultiplier = new Bindable<int>();
		public readonly Bindable<ArkSizes> Size = new Bindable<ArkSizes>();
		public readonly Bindable<DateTime> RedeployTime = new Bindable<DateTime>();
		
		public override void Refresh()
		{
			base.Refresh();
			
			if(this.Item == null)
			{
				this.DockEntity.Value = null; 
				return;
			}
			
			if(this.Item.Type != Entities.Ark)
			{
				// An item that is not an ark is cleared, so this view shows nothing for it.
				this.Item = null;
				this.DockEntity.Value = null;
				return;
			}
			
			// find the dock
			bool hasDock = !string.IsNullOrEmpty(this.Item.EntityId);
			
			// The dock is looked up only when the ark has an entity ID, and must match both that
			// ID and the dock type; otherwise it is null.
			this.DockEntity.Value = hasDock ? EntityState.Instance.Entities.Find(e => e.ID == this.Item.EntityId && e.Type == Entities.Dock) : null;
			
			this.State.Value = this.Item.ArkState;
			this.Speed.Value = this.Item.GetArkSpeed();
			this.Task.Value = this.Item.Task;
			
			ArkLevelDefinition definition = GameDefinitions.ArkLevelDefinitions[this.Item.UpgradeLevel];
			// Falls back to Ark39 when no level definition is returned.
			this.Size.Value = definition?.Size ?? ArkSizes.Ark39;
			this.RedeployTime.Value = this.Item.RedeployTime();
			this.QuickReturnStoreItem.Value = StoreItems.QuickReturnArk;
			
			ArkStateDefinition stateDefinition = null;
			GameDefinitions.ArkStateDefinitions.TryGetValue(this.Item.ArkState, out stateDefinition);
			if (stateDefinition != null)
			{
				Labels[LabelTypes.State].Value = StringTable.GetString(stateDefinition.Labels [LabelTypes.State]);
			}
		}
		
		/// <summary>
		/// Called when the deployment stage is cancelled.
		/// </summary>
		public void CancelDeployment()
		{
			if(this.Item != null)
			{
				GameServer4X.Send(new Lorsalio.Server.RequestCancelArkDeployment()
				{
					arkId = this.Item.ServerId,
				});
			}
		}
		
		/// <summary>
		/// Called when the player does a quick return using their diamond budget.
		/// </summary>
		public void QuickReturn()
		{
			if(this.Item != null)
			{
				GameServer4X.Send(new Lorsalio.Server.RequestArkQuickReturn()
				{
					arkId = this.Item.ServerId,
				});
			}
		}
		
		/// <summary>
		/// Called when the player wishes to view the units that belong to this ark.
		/// </summary>
		public void ViewArkUnits()
		{
			if(this.Item != null)
			{
				MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_card_inventory_page, new SquadConstructionPageParameters(CardTypes.Monster, null, this.Item.EntityId)), false);
			}
		}
		
		protected virtual void Update()
		{
			if(this.Item == null) return;
			
			// Starts from the base location, which is kept when there is no task or the ark is
			// still preparing.
			Vector2 currentLocation = this.Location.Value;

			Lorsalio.Server.Task currentTask = this.Task.Value;
			if(currentTask != null && this.Item.ArkState != ArkStates.Preparing)
			{
				Lorsalio.Server.FloatCoord startLoc = currentTask.startLocation;
				Lorsalio.Server.Coord endLoc = currentTask.endLocation;
				
				Vector2 start = new Vector2(startLoc.x, startLoc.y);
				Vector2 end = new Vector2(endLoc.x, endLoc.y);
			
				long total = currentTask.endTime - currentTask.startTime;
				long ms = ServerTime.CurrentTimeMS;
				long elapsed = ms - currentTask.startTime;
				
				// Progress is elapsed over total task time, clamped to 0..1, so the ark sits at
				// its start before the task begins and at its end after it finishes. Example:
				// start 1000 ms, end 5000 ms and now 2000 ms gives 0.25.
				float normalised = Mathf.Clamp01((float)elapsed / (float)total);

				currentLocation = start + (normalised * (end - start));
			}
			
			if(currentTask != null && this.Item.ArkState == ArkStates.Returning)
			{
				// constantly update the multiplier
				this.CalculateQuickReturnMultiplier();
			}
			
			this.CurrentLocation.Value = currentLocation;

			this.MapPosition.Value = Grid.GridReferenceToPosition(currentLocation.x, currentLocation.y);
			
			// Hitpoints and deploy eligibility are re-evaluated every frame from the item's own
			// estimates.
			this.Hitpoints.Value = Mathf.FloorToInt(this.Item.GetEstimatedHitpoints());
			
			this.CanDeploy.Value = this.Item.CanDeploy();
		}
		
		/// <summary>
		/// Call to estimate the cost to return this ark home early.
		/// </summary>
		protected void CalculateQuickReturnMultiplier()
		{
			int quickReturnMultiplier = 0;
			Lorsalio.Server.Task currentTask = this.Item.Task;
			if (currentTask != null && this.Item.ArkState == ArkStates.Returning)
			{
				// if cost calculation: One re-call / cents per minute, round up
				DateTime endTime = currentTask.endTime.FromUnixTime();
				TimeSpan timeLeft = endTime - ServerTime.CurrentTime;
				int ms_free = GameDefinitions.GlobalSettingAsInt(GlobalSettings.QuickReturnFreeTimeSeconds) * 1000;
				int ms_step = GameDefinitions.GlobalSettingAsInt(GlobalSettings.QuickReturnTimeStepSeconds) * 1000;
				if (timeLeft.TotalMilliseconds > ms_free)
				{
					// The multiplier stays zero inside the free window; otherwise it is the time
					// left divided into steps, rounded up. Example: free 60 s, step 60 s and 150 s
					// left gives ceil(2.5) = 3.
					quickReturnMultiplier = Mathf.CeilToInt((float)(timeLeft.TotalMilliseconds / ms_step  ));
				}
			}
			this.QuickReturnCostMultiplier.Value = quickReturnMultiplier;
		}
	}
}
