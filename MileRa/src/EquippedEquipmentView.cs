#if HL4X
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using MileRa;
using UnityEngine;
#endif
public class EquippedEquipmentView : MonoBehaviour
{
    public DictionaryWithNew<MileRa.EquipmentSlots, Bindable<MileRa.ResourceInventoryInfo>> EquippedDictionary = new DictionaryWithNew<MileRa.EquipmentSlots, Bindable<MileRa.ResourceInventoryInfo>>();
    public DictionaryWithNew<MileRa.EquipmentSlots, Bindable<bool>> EquipmentOwned = new DictionaryWithNew<MileRa.EquipmentSlots, Bindable<bool>>();



    protected void OnEnable()
    {
        var equippedEquipmentEnum = EquipmentState.Instance.GetEquippedEquipmentEnumerator();

        while (equippedEquipmentEnum.MoveNext())
        {
            var kvp = equippedEquipmentEnum.Current;
            EquippedDictionary[kvp.Key].Value = kvp.Value;
        }

        var equipmentEnum = EquipmentState.Instance.GetEquipmentEnumerator();

        while (equipmentEnum.MoveNext())
        {
            var kvp = equipmentEnum.Current;
            EquipmentOwned[kvp.Value.Slot].Value = true;
        }
    }
}
