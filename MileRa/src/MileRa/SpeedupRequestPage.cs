/*
 * Offers speedups or instant completion for the current upgrade in the requested entity category.
 * OnShow points the current-upgrade view at that category and enables it, and OnHide disables it
 * again.
 */
using System;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Localisation;
using UnityEngine;

namespace MileRa
{
	public class SpeedupRequestParameters : GuiPageParameters
	{
		public Action Callback;
		public EntityCategories DesiredCategory;
	}


	public class SpeedupRequestPage : GuiPageContent
	{
		public readonly Bindable<bool> isBuilding = new Bindable<bool>();
		
		private SpeedupRequestParameters speedupParameters;

		[SerializeField]
		private EntityUpgradeView entityUpgradeView;

		[SerializeField]
		private CurrentUpgradeView currentUpgradeView;
		
		public override void OnShow(GuiPageParameters parameters)
		{
			speedupParameters = parameters as SpeedupRequestParameters;
			
			if (speedupParameters != null)
			{
				if (currentUpgradeView != null)
				{
					currentUpgradeView.Category = speedupParameters.DesiredCategory;
					currentUpgradeView.enabled = true;
					// Only the City and Map categories mark the page as building, and only when a
					// current-upgrade view is assigned.
					isBuilding.Value = speedupParameters.DesiredCategory == EntityCategories.City || speedupParameters.DesiredCategory == EntityCategories.Map;
				}
			}
		}

		public override void OnHide(GuiPageParameters parameters)
		{
			base.OnHide(parameters);

			if (currentUpgradeView != null)
			{
				currentUpgradeView.enabled = false;
			}
		}
		
		public void ShowSpeedups()
		{
			if (speedupParameters != null && speedupParameters.Callback != null)
			{
				// The callback is handed on to the speedup view here, not called directly.
				entityUpgradeView.ShowSpeedups(speedupParameters.Callback);
			}
			else
			{
				entityUpgradeView.ShowSpeedups();
			}
		}
		
		public void InstantComplete()
		{
			entityUpgradeView.RequestInstantComplete();
			// The callback, if any, runs right after the instant-complete request is made.
			if (speedupParameters != null && speedupParameters.Callback != null)
			{
				speedupParameters.Callback();
			}
		}
	}
}
