#if HL4X
using Lorsalio.UI.Binding;
using MileRa;
using Lorsalio.Utils;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

#endif

namespace MileRa
{

    public class EquipmentView : NetworkItemView<Equipment>
    {
        public enum EquipmentEffectSlot
        {
            One,
            Two,
            Three,
            Four
        };

        public readonly Bindable<ulong> ExpiryTime = new Bindable<ulong>();
        public readonly Bindable<bool> WillExpire = new Bindable<bool>();
        public readonly Bindable<bool> HasExpired = new Bindable<bool>();
        public readonly Bindable<int> Level = new Bindable<int>();
        public readonly Bindable<Resources> Type = new Bindable<Resources>();
        public readonly Bindable<List<float>> StatDeltas = new Bindable<List<float>>();
        public readonly Bindable<ResourceAmount> Resource = new Bindable<ResourceAmount>();
        public readonly Bindable<int> HeroLevelRequired = new Bindable<int>();
        public readonly Bindable<bool> HeroLevelMet = new Bindable<bool>();
        public readonly Bindable<EquipmentSlots> Slot = new Bindable<EquipmentSlots>();
        public readonly Bindable<bool> IsEquipment = new Bindable<bool>();
        public readonly Bindable<bool> IsEquipped = new Bindable<bool>();
        public readonly DictionaryWithNew<EquipmentEffectSlot, Bindable<EquipmentEffectDefinition>> Effects = new DictionaryWithNew<EquipmentEffectSlot, Bindable<EquipmentEffectDefinition>>();



        protected override void OnEnable()
        {
            EquipmentState._onUpdateEquippedState += Refresh;

            base.OnEnable();
        }

        protected override void OnDisable()
        {
            EquipmentState._onUpdateEquippedState -= Refresh;
            base.OnDisable();
        }


        public override void Refresh()
        {
            base.Refresh();
            if (Item != null)
            {
                ExpiryTime.Value = Item.ExpiryTime;
                if (Item.ExpiryTime != 0)
                {


                    WillExpire.Value = ExpiryTime.Value > (ulong)ServerTime.CurrentTimeMS;
                    HasExpired.Value = !WillExpire.Value;
                    if (WillExpire.Value)
                    {
                        StopAllCoroutines();
                        var secondsUntilExpireTime = (float)((ulong)((long)ExpiryTime.Value - ServerTime.CurrentTimeMS) / 1000);
                        StartCoroutine(DelayedRefresh(secondsUntilExpireTime + 1.0F));
                    }
                }
                else
                {
                    WillExpire.Value = false;
                    HasExpired.Value = false;
                }


                Level.Value = Item.Level;
                Type.Value = Item.Type;
                StatDeltas.Value = Item.StatDeltas;
                HeroLevelRequired.Value = GameDefinitions.HeroEquipment[Item.Type].RequiredHeroLevel;
                HeroLevelMet.Value = Item.IsFake || PlayerState.me.HeroInfo.HeroLevel >= HeroLevelRequired.Value;
                Slot.Value = GameDefinitions.HeroEquipment[Type].Slot;
                IsEquipment.Value = !string.IsNullOrEmpty(Item.Id);
                IsEquipped.Value = IsEquipment ? EquipmentState.Instance.IsEquipped(Slot, Item.Id) : false;
                Resource.Value = new ResourceAmount(Item.Type, 1, Item.Level);


                ResourceDefinition resourceDef = GameDefinitions.Resources[Item.Type];


                foreach (EquipmentEffectSlot i in System.Enum.GetValues(typeof(EquipmentEffectSlot)))
                {
                    int index = (int)i;
                    if (index < resourceDef.Buffs.Count)
                    {
                        int effectValue = 0;
                        if (!Item.IsFake &&
                            index < Item.StatDeltas.Count)
                        {
                            effectValue = Mathf.FloorToInt(Item.StatDeltas[index]);
                        }
                        Effects[i].Value = new EquipmentEffectDefinition(resourceDef.Buffs[index], effectValue);
                    }
                    else
                    {
                        Effects[i].Value = null;
                    }

                }

            }
            else
            {
                ExpiryTime.Value = 0;
                WillExpire.Value = false;
                HasExpired.Value = false;
                Level.Value = 0;
                Resource.Value = ResourceAmount.Zero(Type);
                Type.Value = Resources.Nothing;
                StatDeltas.Value = null;
                HeroLevelRequired.Value = 0;
                HeroLevelMet.Value = false;
                Slot.Value = EquipmentSlots.Invalid;
                IsEquipment.Value = false;
                IsEquipped.Value = false;
                BindingUtils.ClearValues(Effects);
            }
        }

        public IEnumerator DelayedRefresh(float seconds)
        {
            yield return new WaitForSeconds(seconds);
            Refresh();

        }
    }
}
