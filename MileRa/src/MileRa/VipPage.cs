/*
 * Exposes the VIP item list for binding. On enable it subscribes to VIP state updates and
 * refreshes. The list is filled once from every resource definition, and each refresh only marks
 * it changed so bound views redraw.
 */
using UnityEngine;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System.Collections.Generic;

namespace MileRa
{
    public class VipPage : GuiPageContent
    {
        public readonly Bindable<List<ResourceDefinition>> VipItems = new Bindable<List<ResourceDefinition>>();

        private void OnEnable()
        {
            // Removing before adding keeps a single subscription even if OnEnable runs twice
            // without OnDisable.
            PlayerState._onVipStateUpdated -= OnVipStateUpdated;
            PlayerState._onVipStateUpdated += OnVipStateUpdated;

            Refresh(PlayerState.me.VipState);
        }

        private void OnDisable()
        {
            PlayerState._onVipStateUpdated -= OnVipStateUpdated;
        }

        private void OnVipStateUpdated(VipState vipState, bool levelUp)
        {
            Refresh(vipState);
        }

        private void Refresh(VipState vipState)
        {
            if (VipItems.Value == null)
            {
                VipItems.Value = new List<ResourceDefinition>();
                VipItems.Value.AddRange(GameDefinitions.Resources.Values);
            }

            VipItems.MarkChanged();
        }
    }
}
