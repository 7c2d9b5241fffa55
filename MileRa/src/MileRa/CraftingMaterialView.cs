/*
 * Shows one crafting material stack and whether the player can fuse it from the level below. It
 * also shows whether its level falls outside the range allowed by a recipe set through SetRecipe.
 * Refresh recomputes every flag, and StartFusion opens the material dialog for the lower level.
 */
using UnityEngine;
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
    public class CraftingMaterialView : ItemView<ResourceInventoryInfo>
    {
        public readonly Bindable<bool> HasAny = new Bindable<bool>();
        public readonly Bindable<bool> CanFuse = new Bindable<bool>();
        public readonly Bindable<bool> IsOverLevel = new Bindable<bool>();
        public readonly Bindable<int> RecipeMinLevel = new Bindable<int>();
        public readonly Bindable<int> RecipeMaxLevel = new Bindable<int>();
        public readonly Bindable<bool> IsUnderLevel = new Bindable<bool>();

        private ResourceInventoryInfo recipe;

        /// <summary>
        /// Setting the recipe refreshes at once, because the level flags depend on it.
        /// </summary>
        public void SetRecipe(ResourceInventoryInfo recipe)
        {
            this.recipe = recipe;
            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();

            HasAny.Value = Item != null && Item.CurrentAmount > 0;

            // fusing needs enough materials of the level below
            CanFuse.Value = Item != null && Item.Level > 1
                && PlayerState.me.GetResourceCurrentAmount(Item.Type, Item.Level - 1) >= GameDefinitions.GlobalSettingAsInt(GlobalSettings.CraftingMaterialFusionNumberRequired);

            // Level bounds come from the entry for the recipe's level. Example: with bounds 2 to
            // 4, a level 5 item is over and a level 1 item is under. Without a recipe, item or
            // positive level, all four values reset; if no level entry exists, they keep their
            // previous values.
            if (recipe != null && Item != null && Item.Level > 0)
            {
                var recipeLevel = GameDefinitions.CraftingRecipeLevels[recipe.Level];
                if (recipeLevel != null)
                {
                    RecipeMinLevel.Value = recipeLevel.MinMaterialLevel;
                    RecipeMaxLevel.Value = recipeLevel.MaxMaterialLevel;
                    IsOverLevel.Value = Item.Level > recipeLevel.MaxMaterialLevel;
                    IsUnderLevel.Value = Item.Level < recipeLevel.MinMaterialLevel;
                }
            }
            else
            {
                IsOverLevel.Value = false;
                IsUnderLevel.Value = false;
                RecipeMinLevel.Value = 0;
                RecipeMaxLevel.Value = 0;
            }
        }

        /// <summary>
        /// Example: for a level 3 item this opens the dialog for level 2 material, of which the
        /// player holds at least the global fusion count.
        /// </summary>
        public void StartFusion()
        {
            if (CanFuse.Value)
            {
                var parameters = new CraftingMaterialInfoDialogParameters();
                parameters.Material = new ResourceAmount(Item.Type, 1, Item.Level - 1);

                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_crafting_material_info, parameters));
            }
        }
    }
}
