/*
 * Lists every resource definition as a shop item. The list is filled from
 * GameDefinitions.Resources on the first Refresh only. Later refreshes, including those from VIP
 * state updates between OnShow and OnHide, just announce the list again.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System.Collections.Generic;

namespace MileRa
{
    public class VipShopDialog : GuiPageContent
    {
        public readonly Bindable<List<ResourceDefinition>> Items = new Bindable<List<ResourceDefinition>>();
        /// <summary>
        /// The assigned state is not stored, and setting it only triggers Refresh.
        /// </summary>
        public VipState VipState { set { Refresh(); } }

        public override void OnShow(GuiPageParameters parameters)
        {
            PlayerState._onVipStateUpdated += OnVipStateUpdated;
            Refresh();
        }

        public override void OnHide(GuiPageParameters parameters)
        {
            PlayerState._onVipStateUpdated -= OnVipStateUpdated;
        }

        private void OnVipStateUpdated(VipState vipState, bool levelUp)
        {
            VipState = vipState;
        }

        private void Refresh()
        {
            if (Items.Value == null)
            {
                Items.Value = new List<ResourceDefinition>();
                Items.Value.AddRange(GameDefinitions.Resources.Values);
            }
            Items.MarkChanged();
        }
    }
}
