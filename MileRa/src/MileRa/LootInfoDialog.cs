/*
 * Shows details for one resource given as a parameter. When that resource is in the DrawTickets
 * loot category, it offers a Show me action. That action closes this dialog and then tries to use
 * one unit of the resource through the inventory view.
 */
using UnityEngine;
using System;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
    public class LootInfoDialog : GuiPageContent
    {
        public class LootInfoDialogParameters : GuiPageParameters
        {
            public readonly Resources ResourceType;

            public LootInfoDialogParameters(Resources resourceType)
            {
                ResourceType = resourceType;
            }
        }

        public readonly Bindable<bool> IsShowMeAvailable = new Bindable<bool>();
        public readonly Bindable<ResourceDefinition> Resource = new Bindable<ResourceDefinition>();

        public override void OnShow(GuiPageParameters parameters)
        {
            LootInfoDialogParameters lootInfoParams = parameters as LootInfoDialogParameters;
            if (lootInfoParams == null)
            {
                // Without parameters, the error is logged and the bindables keep their previous
                // values.
                Debug.LogError("Loot info dialog opened without parameters", gameObject);
                return;
            }

            // The resource type is indexed directly, so it is expected to have a definition;
            // Resource.Value is read on the next line.
            Resource.Value = GameDefinitions.Resources[lootInfoParams.ResourceType];
            IsShowMeAvailable.Value = (Resource.Value.LootCategory == LootCategories.DrawTickets);
        }

        public void ShowMe()
        {
            // The page is closed before the item is used, using this dialog's own page identifier.
            DialogSystem.Instance.CloseCurrentPage(ParentPage.Identifier);

            ResourceInventoryView.TryUseNonConsumableItem(new ResourceAmount(Resource.Value.Type, 1), null, null);
        }
    }
}
