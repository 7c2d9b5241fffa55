/*
 * A network-backed view of a crafting job. Refresh copies the job, its dates and its duration from
 * the item and derives the recipe's main output at the lowest defined output level. It fires
 * OnStartCrafting or OnEndCrafting when the crafting flag flips. Setting CurrentTime turns a
 * moment into a progress fraction, and Refresh sets it from server time while a job runs.
 * Cancelling asks for confirmation before sending the request, and speeding up opens the shared
 * speedup dialog with this job.
 */
using UnityEngine;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System;
using Lorsalio.Websocket;
using Lorsalio;
using UnityEngine.Events;

namespace MileRa
{
    public class CraftingStateView : NetworkItemView<CraftingState>
    {
		public readonly Bindable<bool> IsCrafting = new Bindable<bool>();
        public readonly Bindable<ResourceAmount> CurrentJob = new Bindable<ResourceAmount>();
        public readonly Bindable<ResourceInventoryInfo> CurrentJobMainOutput = new Bindable<ResourceInventoryInfo>();
        public readonly Bindable<ResourceAmount> CurrentJobMainOutputSimple = new Bindable<ResourceAmount>();

		public readonly Bindable<DateTime> StartDate = new Bindable<DateTime>();
		public readonly Bindable<DateTime> EndDate = new Bindable<DateTime>();
        public readonly Bindable<TimeSpan> CraftDuration = new Bindable<TimeSpan>();
		public readonly Bindable<float> JobProgress = new Bindable<float>();

        [SerializeField]
        public UnityEvent OnStartCrafting;
        [SerializeField]
        public UnityEvent OnEndCrafting;

        /// <summary>
        /// This is ignored while not crafting. Before the start progress is 0 and after the end it
        /// is 1; otherwise it is the elapsed share of the duration. Example: with a 10-minute
        /// duration and 4 minutes left, it is 1 - 4/10 = 0.6.
        /// </summary>
        public DateTime CurrentTime
        {
            set
            {
                if (IsCrafting.Value)
                {
                    if(StartDate > value)
                    {
                        JobProgress.Value = 0;
                    }
                    else if(EndDate < value)
                    {
                        JobProgress.Value = 1;
                    }
                    else
                    {
                        JobProgress.Value = 1 - (float)((EndDate - value).TotalMilliseconds / CraftDuration.Value.TotalMilliseconds);
                    }
                    
                }
            }
        }

		public override void Refresh()
		{
            base.Refresh();

            if (Item == null)
            {
                return;
            }

            CurrentJob.Value = Item.CurrentJob;
            
            if (Item.CurrentJob != null)
            {
                // Recipe and level definitions are looked up by the job's type and level. If
                // either is missing, or the recipe has no outputs, both output values are cleared.
                var recipe = GameDefinitions.CraftingRecipes[Item.CurrentJob.Type];
                var level = GameDefinitions.CraftingRecipeLevels[Item.CurrentJob.Level];

                if (recipe != null && level != null && recipe.Outputs.Length > 0)
                {
                    var defOutputLevel = level.GetDefinedOutputLevelRange();
                    // The x component of the defined output level range is used as the level, with
                    // amount 1 for the simple form.
                    CurrentJobMainOutputSimple.Value = new ResourceAmount(recipe.Outputs[0].Type, 1, (int)(defOutputLevel.x));
                    CurrentJobMainOutput.Value = new ResourceInventoryInfo(recipe.Outputs[0].Type, (int)(defOutputLevel.x));
                }
                else
                {
                    CurrentJobMainOutputSimple.Value = null;
                    CurrentJobMainOutput.Value = null;
                }
            }

            StartDate.Value = Item.StartDate;
            EndDate.Value = Item.EndDate;
            CraftDuration.Value = Item.Duration;
            // The previous flag is kept so the events fire only on a transition, not on every
            // refresh. A job counts as running only while its end date is ahead of server time.
            var lastValue = IsCrafting.Value;
            IsCrafting.Value = (CurrentJob.Value != null && EndDate.Value > ServerTime.CurrentTime);
            if(IsCrafting.Value != lastValue)
            {
                // change
                if(!lastValue) // starting crafting
                {
                    if(OnStartCrafting != null)
                        OnStartCrafting.Invoke();    
                }
                else
                {
                    if(OnEndCrafting != null)
                        OnEndCrafting.Invoke();
                }
            }
            
			// While crafting, progress is recomputed from server time; otherwise it resets to 0.
			if (IsCrafting.Value)
			{
                CurrentTime = ServerTime.CurrentTime;
			}
			else
			{
				JobProgress.Value = 0;
			}
		}

        public void CancelCrafting()
        {
            // Nothing happens unless a job runs, and the request is sent only after the player
            // confirms.
            if (IsCrafting.Value)
            {
                var title = new Lorsalio.Localisation.OptionallyLocalisedString(Strings.CRAFT_CANCEL_TITLE);
                var body = new Lorsalio.Localisation.OptionallyLocalisedString(Strings.CRAFT_CANCEL_BODY);
                
                var parameter = new ConfirmationDialogParameters(body, title, () =>
                                                                 {
                                                                         SendCancelCraftingRequest();
                                                                 });
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameter));
                
            }
        }

		public void SpeedupCrafting()
		{
        	if (IsCrafting.Value)
			{
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_speedup, new CraftingSpeedupParameters()
                                                                    {craftingState = Item }));
			}
		}

        /// <summary>
        /// Sends a cancel request with no fields set. The acknowledgement is not examined here.
        /// </summary>
        private void SendCancelCraftingRequest()
		{	
			var request = new Lorsalio.Server.CancelCrafting();
			
			GameServer4X.Send(request, new AckHandler(delegate (int messageId, int status) {
                }));

        }
    }
}
