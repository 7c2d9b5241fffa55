using System.Collections.Generic;
using UnityEngine;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Websocket;
using Lorsalio;

namespace MileRa
{
	/// <summary>
	/// Shows one crafting recipe, whether the player owns any of it, and which materials are
	/// missing to craft it.
	/// </summary>
	public class CraftingRecipeView : ItemView<ResourceInventoryInfo>
    {
		public readonly Bindable<bool> HasAny = new Bindable<bool>();
        public readonly Bindable<bool> HasRequiredMaterials = new Bindable<bool>();
        public readonly Bindable<List<ResourceAmount>> MissingMaterials = new Bindable<List<ResourceAmount>>();

        [SerializeField]
        private bool ignoreMissingMaterials = false;

        public override void Refresh()
        {
            base.Refresh();
            
            // One list instance is reused: it is created once, then cleared and refilled by
            // PlayerHasRequiredMaterials on each refresh. Because the list is not replaced,
            // MarkChanged is called at the end.
            if(MissingMaterials.Value == null)
            {
                MissingMaterials.Value = new List<ResourceAmount>();
            }
            else
            {
                MissingMaterials.Value.Clear();
            }
            
            if (Item == null)
            {
                HasAny.Value = false;
                HasRequiredMaterials.Value = false;

                return;
            }


            bool missing = !CraftingRecipeDefinition.PlayerHasRequiredMaterials(Item.Type, Item.Level, MissingMaterials.Value);

            // With ignoreMissingMaterials set, any recipe row with an item reads as craftable,
            // though the missing list is still filled.
            HasRequiredMaterials.Value = ignoreMissingMaterials || !missing;
            HasAny.Value = Item.CurrentAmount > 0;

            MissingMaterials.MarkChanged();
        }
    }

}
