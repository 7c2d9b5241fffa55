/*
 * One material slot on the crafting page. It shows the template material assigned to the slot,
 * whether the slot is usable, and whether it is the slot currently being picked for. Clicking it
 * asks the page to start picking for this slot.
 */
using UnityEngine;
using Lorsalio;
using Lorsalio.UI.Binding;


namespace MileRa
{
    public class CraftingPageMaterialSlotView : ItemView<ResourceAmount>
    {
        public readonly Bindable<bool> SlotActive = new Bindable<bool>();
        public readonly Bindable<bool> SlotSelected = new Bindable<bool>();
        public readonly Bindable<ResourceAmount> Template = new Bindable<ResourceAmount>();

        [SerializeField]
        CraftingPage.CraftingMaterialSlot slot = default(CraftingPage.CraftingMaterialSlot);

        [SerializeField]
        CraftingPage craftingPage = default(CraftingPage);

        /// <summary>
        /// A null template deactivates the slot and clears its selection. Otherwise the template
        /// keeps the same type and level, with amount 1.
        /// </summary>
        public ResourceInventoryInfo ResourceTemplate
        {
            set
            {
                if(value == null)
                {
                    Template.Value = null;
                }
                else
                {
                    Template.Value = new ResourceAmount(value.Type, 1, value.Level);
                }

                SlotActive.Value = (value != null);

                if(!SlotActive.Value)
                {
                    SlotSelected.Value = false;
                }
            }
        }

        public CraftingPage.CraftingMaterialSlot CurrentPickingSlot
        {
            set
            {
                SlotSelected.Value = (value == slot);
            }
        }

        /// <summary>
        /// The slot starts inactive and unselected until the page sets ResourceTemplate and
        /// CurrentPickingSlot.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();

            SlotSelected.Value = false;
            SlotActive.Value = false;
        }

        public void OnClick()
        {
            if(craftingPage != null)
            {
                craftingPage.StartPickingMaterials(slot);
            }
        }
    }

}
