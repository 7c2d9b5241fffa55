/*
 * Shows one equipment item and sends an equip or unequip request for the slot it belongs to.
 * OnShow stores the item and looks up its slot in the hero equipment definitions. ModifyItem
 * builds a ModifyEquipment message and sends it through EquipmentState.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Localisation;
using System;
using Lorsalio.Websocket;

namespace MileRa
{
public class CraftingEquipmentRecipeInfoDialogParameters : GuiPageParameters
{
    public ResourceInventoryInfo ItemInfo;
}

/// <summary>
/// Shows information about an equipment item and lets it be equipped or unequipped
/// </summary>
public class CraftingEquipmentRecipeInfoDialog : GuiPageContent
{	
	public readonly Lorsalio.UI.Binding.Bindable<ResourceInventoryInfo> Item   = new Lorsalio.UI.Binding.Bindable<ResourceInventoryInfo>();
	public readonly Lorsalio.UI.Binding.Bindable<EquipmentSlots> Slot = new Lorsalio.UI.Binding.Bindable<EquipmentSlots>();
	
	public override void OnShow( GuiPageParameters parameters )
	{
		base.OnShow( parameters );
		
		var dlgParameters = parameters as CraftingEquipmentRecipeInfoDialogParameters;
		
		if (dlgParameters != null) {
			Item.Value   = dlgParameters.ItemInfo;
			// Items with no hero equipment definition fall back to the default slot value.
			Slot.Value   = GameDefinitions.HeroEquipment[ Item.Value.Type ] != null ? GameDefinitions.HeroEquipment[ Item.Value.Type ].Slot : default( EquipmentSlots );
		}
	}

    public void EquipItem() {
        ModifyItem( EquipAction.Attach );
    }

    public void UnequipItem() {
        ModifyItem( EquipAction.Detach );
    }

    public void ModifyItem(EquipAction action) {
        ModifyEquipment m = new ModifyEquipment();
        // A detach leaves equipmentId unset, so the request names only the slot to clear.
        if ( action == EquipAction.Attach ) {
            m.equipmentId = Item.Value.EquipmentObjectId;
        }
        m.slot = (int)Slot.Value;
        EquipmentState.Instance.ModifyEquipment( m, EquipAck );
    }

    public void DestroyItem() {
        HLOutput.LogError( "TODO: Destroy Item" );
    }

    private void EquipAck(int status) {
    }
}
}
