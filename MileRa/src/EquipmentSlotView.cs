#if HL4X
using UnityEngine;
using Lorsalio.UI.Binding;
using MileRa;
using Lorsalio.UI;
#endif

public class EquipmentSlotView : ItemView<MileRa.EquipmentSlotDefinition>
{
    [SerializeField] EquipmentSlots equipmentSlot;

    public EquipmentSlots EquipmentSlot
    {
        set { equipmentSlot = value; Item = GameDefinitions.EquipmentSlots[equipmentSlot]; }
    }

    protected override void OnEnable()
    {
        Item = GameDefinitions.EquipmentSlots[equipmentSlot];
        base.OnEnable();
    }

    public override void Refresh()
    {
        base.Refresh();
        if (Item != null)
        {
            PopulateLabels(Item.Labels);
            PopulateImages(Item.Images);
        }
    }

    public void OpenEquipmentMenu()
    {
        var parameters = new CraftingEquipmentPageParameters();
        parameters.Slot = Item.Type;

        MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_crafting_equipment, parameters), false);
    }
}
