/*
 * Extends the entity view for a single research entity with a lock state, its category definition
 * and its final upgrade level. Refresh works out the lock from the entity's level and from the
 * level-1 prerequisites that point at the previous tier of the same research category. It also
 * removes level-0 prerequisites from the next-level list that the base view filled in. The Show
 * methods open the detail, speedup and breakdown dialogs for the current item. Hero research never
 * shows the speedup menu when an action is blocked.
 */
using System.Collections.Generic;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
    public class ResearchView : EntityView
    {
        public readonly Bindable<bool> Locked = new Bindable<bool>();
        public readonly Bindable<ResearchCategoryDefinition> ResearchCategoryDefinition = new Bindable<ResearchCategoryDefinition>();
        public readonly Bindable<EntityDefinition.Upgrade> FinalResearchLevelUpgrade = new Bindable<EntityDefinition.Upgrade>();

        public void ShowDetail()
        {
            var parameters = new ResearchDetailParameters();
            parameters.entity = Item;
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_research_detail, parameters));
        }

        public void ShowSpeedups()
        {
            var parameters = new EntitySpeedupParameters();
            parameters.entity = Item;
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_speedup, parameters));
        }


        public void ShowMoreInfo()
        {
            var parameters = new EntityBreakdownParameters();
            parameters.entity = Item;
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_research_breakdown, parameters));
        }

        public override void Refresh()
        {
            base.Refresh();

            if (!ValidItemSet)
            {
                ResearchCategoryDefinition.Value = null;
                FinalResearchLevelUpgrade.Value = null;
                Locked.Value = true;
                return;
            }

            ResearchCategoryDefinition.Value = GameDefinitions.ResearchCategories[Item.Definition.ResearchCategory];
            // The last entry of the base view's upgrade list counts as the final research level,
            // so that list needs at least one entry here.
            FinalResearchLevelUpgrade.Value = UpgradeDefinitions.Value[UpgradeDefinitions.Value.Count - 1];
            // A research is unlocked once it has any level, or when it has no level-1 upgrade
            // whose prerequisites could be checked.
            if (Item.Level > 0 || !Item.Definition.Upgrades.ContainsKey(1))
            {
                Locked.Value = false;
            }
            else
            {
                // Only EntityLevel prerequisites on research tree entities of the same category
                // and exactly one tier lower decide the lock. For a tier 3 research, a tier 2
                // research in the same category counts, while tier 1 entries or other categories
                // are ignored.
                var prerequisites = Item.Definition.Upgrades[1].Prerequisites.FindAll(p =>
                {
                    if (p.PrerequisiteType != PrerequisiteTypes.EntityLevel) { return false; }

                    var entityDef = GameDefinitions.Entities[p.EntityType];
                    if (entityDef.Category != EntityCategories.ResearchTree) { return false; }
                    if (entityDef.ResearchCategory != Item.Definition.ResearchCategory) { return false; }

                    return entityDef.Tier == Item.Definition.Tier - 1;
                });

                Locked.Value = !EntityState.Instance.PrerequisitesMet(prerequisites, false, false);
            }

            // Level-0 prerequisites are taken out of the list filled by base.Refresh, so they are
            // not shown as requirements for the next level.
            if (Item.Definition.Upgrades.ContainsKey(0))
            {
                var prerequisites = Item.Definition.Upgrades[0].Prerequisites;
                var count = prerequisites.Count;
                for (var i = 0; i < count; i++)
                {
                    NextLevelPrerequisites.Value.Remove(prerequisites[i]);
                }
            }
        }

        protected override bool ShowSpeedupMenuIfBlocked(bool instant, System.Action speedupCallback)
        {
            // Hero research returns false and skips the speedup menu. ResearchCategoryDefinition
            // must already have been set by Refresh.
            if (ResearchCategoryDefinition.Value.HeroResearch)
            {
                return false;
            }
            return base.ShowSpeedupMenuIfBlocked(instant, speedupCallback);
        }
    }
}
