/*
 * Shows the reward of an opened loot chest: it exposes the chest, its type and the gained loot to
 * bound UI. It plays the chest type's particle effect, if one is defined, for as long as the
 * dialog is visible. OnShow creates the effect under particleRoot, and OnHide destroys it.
 */
using UnityEngine;
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System;
using System.Collections.Generic;

namespace MileRa
{
    [Serializable]
    public class LootChestRewardDialogParameters : GuiPageParameters
    {
        /// <summary>
        /// The chest resource whose definition supplies the particle effect.
        /// </summary>
        public Resources LootChestType;
        public List<ResourceAmount> LootGained;
    }

    public class LootChestRewardDialog : GuiPageContent
    {
        [SerializeField] Transform particleRoot;

        GameObject pfx;

        public Bindable<ResourceAmount> Chest = new Bindable<ResourceAmount>();
        public Bindable<Resources> ChestType = new Bindable<Resources>();
        public Bindable<List<ResourceAmount>> LootGained = new Bindable<List<ResourceAmount>>();

        public override void OnShow(GuiPageParameters parameters)
        {
            if(parameters is LootChestRewardDialogParameters)
            {
                // Parameters of any other type leave the bindables and the effect as they were.
                Resources type = (parameters as LootChestRewardDialogParameters).LootChestType;

                // The chest is shown as a single unit of its resource type.
                Chest.Value = new ResourceAmount(type, 1);
                ChestType.Value = type;
                LootGained.Value = (parameters as LootChestRewardDialogParameters).LootGained;

                ResourceDefinition resourceDefinition = null;
                // TryGetValue leaves the definition null for an unknown type, which simply skips
                // the effect.
                GameDefinitions.Resources.TryGetValue(type, out resourceDefinition);
                int pfxCrc;
                if (resourceDefinition != null && resourceDefinition.Images.TryGetValue(ImageTypes.Pfx, out pfxCrc))
                {
                    var pfxGameObject = BundleRegistry.LoadAsset<GameObject>(pfxCrc, false);
                    if (pfxGameObject != null)
                    {
                        pfx = Instantiate(pfxGameObject);
                        // Passing false keeps the prefab's local transform relative to
                        // particleRoot instead of preserving its world position.
                        pfx.transform.SetParent(particleRoot, false);
                    }
                }
            }
        }

		public override void OnHide(GuiPageParameters parameters)
		{
			if (pfx != null)
			{
				Destroy(pfx);
			}
		} 
    }
}
