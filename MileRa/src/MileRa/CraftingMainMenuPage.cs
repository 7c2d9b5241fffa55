/*
 * Fills per-slot bindables for the crafting main menu each time it is shown. For every slot
 * returned by EquipmentState it sets the equipped piece as a single-unit ResourceAmount, or null
 * when the slot is empty. Then, for every EquipmentSlots value, it sets whether something is
 * equipped and whether the player owns recipes for that slot.
 */
using System.Collections;
using System.Collections.Generic;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;

namespace MileRa
{
	public class CraftingMainMenuPage : GuiPageContent
	{
		public DictionaryWithNew<EquipmentSlots, Bindable<ResourceAmount>> CurrentlyEquipped = new DictionaryWithNew<EquipmentSlots, Bindable<ResourceAmount>>();
		public DictionaryWithNew<EquipmentSlots, Bindable<bool>> HasEquipped = new DictionaryWithNew<EquipmentSlots, Bindable<bool>>();
		public DictionaryWithNew<EquipmentSlots, Bindable<bool>> HasRecipes = new DictionaryWithNew<EquipmentSlots, Bindable<bool>>();
		
		public override void OnShow( GuiPageParameters parameters )
		{
			base.OnShow( parameters );

			Dictionary<EquipmentSlots, Equipment> equipmentBySlot = MonoSingleton<EquipmentState>.Instance.GetEquippedEquipmentBySlot();

			foreach ( var equipment in equipmentBySlot )
			{
				if ( equipment.Value == null )
				{
					// empty value means the player does not have that slot filled 
					CurrentlyEquipped[equipment.Key].Value = null;
				}
				else
				{
					// create a new ResourceAmount from this equipment piece
					CurrentlyEquipped[equipment.Key].Value = new ResourceAmount(equipment.Value.Type, 1, equipment.Value.Level, 0);	
				}
			}

			// Walking all enum values, not only the dictionary's keys, sets HasEquipped to false
			// for slots missing from the equipment dictionary.
			IEnumerator slotEnumerator = System.Enum.GetValues( typeof( EquipmentSlots ) ).GetEnumerator();
			while ( slotEnumerator.MoveNext() )
			{
				EquipmentSlots slot        = (EquipmentSlots) (int) slotEnumerator.Current;
				HasEquipped[slot].Value    = equipmentBySlot.ContainsKey( slot ) && equipmentBySlot[slot] != null;
				HasRecipes[slot].Value     = CraftingRecipeDefinition.PlayerOwnsRecipesForEquipmentSlot( slot );
			}
		}
	}
}
