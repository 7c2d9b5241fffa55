/*
 * A crafting material list that narrows the inherited filter to one material type when
 * MaterialTemplate is set. It hands the selected recipe to each added CraftingMaterialView so that
 * view can check level limits.
 */
using UnityEngine;

namespace MileRa
{
    public class CraftingMaterialListView : LevelledResourceInventoryListView
    {
        public ResourceAmount MaterialTemplate;
        public ResourceInventoryInfo SelectedRecipe;

        protected override bool SharedShouldInclude(ResourceInventoryInfo item)
        {
            var shouldInclude = base.SharedShouldInclude(item);

            if(shouldInclude && MaterialTemplate != null)
            {
                // Only the type is compared, so every level of that material passes this check.
                shouldInclude = item.Type == MaterialTemplate.Type;
            }

            return shouldInclude;
        }

        protected override void ViewAdded(ResourceInventoryView view, ResourceInventoryInfo item)
        {
            base.ViewAdded(view, item);

            if(view != null)
            {
                var materialView = view.GetComponent<CraftingMaterialView>();
                if(materialView != null)
                {
                    materialView.SetRecipe(SelectedRecipe);
                }
            }
        }
    }

}
