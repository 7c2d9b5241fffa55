/*
 * Fills a reward or building page from one of several parameter sources and offers a destroy
 * action for the building that is shown. OnShow clears the bindables first. It then takes the
 * first non-null source in this order: contest, entity, validator. With none of them set, it
 * treats the page as plain loot built from the direct resources. OnBuildingDestroyPressed charges
 * the level 0 upgrade costs, requests removal of the entity, marks its tile as Removing, and
 * closes every page.
 */
using System;
using System.Collections.Generic;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;

namespace MileRa
{
    [Serializable]
    public class CityRewardDialogParameters : GuiPageParameters
    {
        public ArenaContest m_contest;
        public Entity m_entity;
        public CityTile m_tile;
        public BuildingTileValidator m_validator;
        public ResourceAmount[] m_directResources;
    }

    public class CityRewardDialog : GuiPageContent
    {
        public readonly Bindable<ArenaContest> Contest = new Bindable<ArenaContest>();
        public readonly Bindable<List<ResourceAmount>> Loot = new Bindable<List<ResourceAmount>>();
        public readonly Bindable<Entity> Entity = new Bindable<Entity>();
        public readonly Bindable<EntityUpgrade> CurrentUpgrade = new Bindable<EntityUpgrade>();
        public readonly Bindable<CityTile> Tile = new Bindable<CityTile>();
        public readonly Bindable<bool> IsJustLoot = new Bindable<bool>();

        public override void OnShow(GuiPageParameters parameters)
        {
            // Cleared on every show so values from an earlier showing don't leak into a page with
            // a different source; CurrentUpgrade is not cleared here.
            Entity.Value = null;
            Tile.Value = null;
            Contest.Value = null;
            Loot.Value = null;
            IsJustLoot.Value = false;
            CityRewardDialogParameters cityRewardDialogParameters = parameters as CityRewardDialogParameters;
            if (cityRewardDialogParameters != null)
            {
                if (cityRewardDialogParameters.m_contest != null)
                {
                    Contest.Value = cityRewardDialogParameters.m_contest;
                    Loot.Value = cityRewardDialogParameters.m_contest.Loot;
                }
                else if (cityRewardDialogParameters.m_entity != null)
                {
                    Entity.Value = cityRewardDialogParameters.m_entity;
                    Tile.Value = cityRewardDialogParameters.m_tile;
                }
                else if (cityRewardDialogParameters.m_validator != null)
                {
                    Entity.Value = cityRewardDialogParameters.m_validator.Building;
                    Tile.Value = CityMapView.Instance.FindTile(Entity.Value.Location[0]);
                }
                else
                {
                    IsJustLoot.Value = true;
                    if (cityRewardDialogParameters.m_directResources != null)
                    {
                        // Copies the array into a new list; with null direct resources, Loot stays
                        // null while IsJustLoot is true.
                        Loot.Value = new List<ResourceAmount>(cityRewardDialogParameters.m_directResources);
                    }
                }

                // Only the entity and validator paths set CurrentUpgrade, so in the other cases it
                // keeps the value from a previous showing.
                if (Entity.Value != null)
                {
                    CurrentUpgrade.Value = Entity.Value.CurrentUpgrade;
                }
            }
        }

        private void ProcessTransaction(int level, bool instant)
        {
            Entity entity = Entity.Value;
            // level indexes the definition's upgrade list directly, so it must be within that
            // list's range.
            EntityDefinition.Upgrade upgrade = entity.Definition.Upgrades[level];
            if (upgrade != null)
            {
				DictionaryWithDefault<Resources, int> resourceCosts = upgrade.GetResourceCosts(instant);
                PlayerState.me.ProcessTransaction(resourceCosts);
            }
        }

        public void OnBuildingDestroyPressed()
        {
            Entity entity = Entity.Value;
            // Destroying is charged as the non-instant cost of upgrade 0; this needs an entity, so
            // it only works on pages shown through the entity or validator path.
            ProcessTransaction(0, false);
            EntityState.Instance.RequestEntityRemoval(entity, false);
            // Tile.Value must be set; the validator path finds it from the building's first
            // location.
            Tile.Value.SetBuilding(entity, CityTile.State.Removing);
            DialogSystem.Instance.CloseAllPages(false);
        }
    }
}
