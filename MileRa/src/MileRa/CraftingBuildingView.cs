/*
 * A building info panel showing the player's current crafting job, its end date and the expected
 * output item. While enabled it listens for crafting state updates, and each update rebuilds every
 * value from PlayerState in Refresh.
 */
using UnityEngine;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System;
using Lorsalio;

namespace MileRa
{
    public class CraftingBuildingView : AdditionalBuildingInfoView
    {
		public readonly Bindable<bool> IsCrafting = new Bindable<bool>();
        public readonly Bindable<ResourceAmount> CurrentJob = new Bindable<ResourceAmount>();
		public readonly Bindable<ResourceAmount> CurrentOutput = new Bindable<ResourceAmount>();
        public readonly Bindable<DateTime> EndDate = new Bindable<DateTime>();

        protected override void OnEnable()
		{
            base.OnEnable();
            // The subscription is removed in OnDisable, so a disabled panel stops refreshing.
            PlayerState._onCraftingStateUpdated += OnCraftingStateUpdated;
		}

		protected override void OnDisable()
		{
            base.OnDisable();
            PlayerState._onCraftingStateUpdated -= OnCraftingStateUpdated;
		}


        void OnCraftingStateUpdated(CraftingState craftingState)
        {
            Refresh();
        }

		public override void Refresh()
		{
            base.Refresh();
            if(PlayerState.me.CraftingState != null)
            {
    			// A job counts as running only if one exists and its end date is still ahead of
    			// server time. A finished job still stored in the state reads as not crafting.
    			IsCrafting.Value = PlayerState.me.CraftingState.CurrentJob != null && PlayerState.me.CraftingState.EndDate > ServerTime.CurrentTime;
                CurrentJob.Value = PlayerState.me.CraftingState.CurrentJob;
                EndDate.Value = PlayerState.me.CraftingState.EndDate;

    			if (IsCrafting)
    			{
                    var itemOutput = CraftingRecipeDefinition.GetOutputItemResource(CurrentJob.Value.Type);

                    // The output shown is the recipe's output item type, with amount 1 and level
                    // 0.
                    CurrentOutput.Value = new ResourceAmount(itemOutput.Type, 1, 0);
    			}
    			else
    			{
    				CurrentOutput.Value = null;
    			}
            }
            else{
                IsCrafting.Value = false;
                CurrentJob.Value = null;
                CurrentOutput.Value = null;
            }
		}

		public void SpeedupCurrentJob()
		{
        	// The speedup dialog opens only while a job runs, and it receives the player's
        	// crafting state.
        	if (IsCrafting)
			{
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_speedup, new CraftingSpeedupParameters()
                                                      { craftingState = PlayerState.me.CraftingState }));
			}
		}
    }
}
