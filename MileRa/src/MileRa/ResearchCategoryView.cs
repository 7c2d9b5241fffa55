/*
 * Turns one research category into bindable values for the UI. The item is either assigned from
 * outside or, when chooseCategory is set, looked up in the game's research category table on
 * enable. While enabled, the view runs Refresh again when the dialog system closes and whenever
 * entity state reports updated entities, so its values follow research progress. Refresh reads
 * both the category definition and the live entity state. OpenResearchTree passes the current
 * category and hero flag to the research tree dialog.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Lorsalio.UI.Binding;
using Lorsalio.UI;

namespace MileRa
{
    public class ResearchCategoryView : ItemView<ResearchCategoryDefinition>
    {
        /// <summary>
        /// When true, OnEnable replaces Item with the definition for the serialized category field,
        /// so the view works without a parent assigning its item.
        /// </summary>
        [SerializeField] private bool chooseCategory = false;
        public readonly Bindable<ResearchCategories> Category = new Bindable<ResearchCategories>(ResearchCategories.None);
        public readonly Bindable<bool> HeroResearch = new Bindable<bool>();
        public readonly Bindable<bool> ResearchAvailablePrerequisitesMet = new Bindable<bool>();
        public readonly Bindable<bool> IsMaxedOut = new Bindable<bool>();
        public readonly Bindable<Prerequisite> MainPrerequisite = new Bindable<Prerequisite>();
        public readonly Bindable<int> AssignedPoints = new Bindable<int>();

        [SerializeField] private ResearchCategories category = ResearchCategories.AlchemistConqueror;

        protected override void OnEnable()
        {
            base.OnEnable();
            DialogSystem.Instance.OnSystemClosed += Refresh;
            // Both handlers subscribed here are removed in OnDisable, keeping one subscription per
            // enabled period.
            EntityState.EntitiesUpdated.Add(HandleEntityStateUpdate);

            if (chooseCategory)
            {
                Item = GameDefinitions.ResearchCategories[category];
            }
        }

        protected override void OnDisable()
        {
            DialogSystem.Instance.OnSystemClosed -= Refresh;
            EntityState.EntitiesUpdated.Remove(HandleEntityStateUpdate);
            base.OnDisable();
        }

        public override void Refresh()
        {
            base.Refresh();

            // With no item, every bindable is reset to a neutral value so bound widgets stop
            // showing the previous category.
            if (Item == null)
            {
                Category.Value = ResearchCategories.None;
                HeroResearch.Value = false;
                ResearchAvailablePrerequisitesMet.Value = false;
                MainPrerequisite.Value = null;
                IsMaxedOut.Value = false;
                AssignedPoints.Value = 0;
                return;
            }

            Category.Value = Item.Category;
            HeroResearch.Value = Item.HeroResearch;
            ResearchAvailablePrerequisitesMet.Value = EntityState.Instance.PrerequisitesMet(Item.ResearchAvailablePrerequisites, false, false);
            IsMaxedOut.Value = EntityState.Instance.IsResearchMaxedOut(Item.Category);
            // The first entry of the availability prerequisite list is exposed as the main
            // prerequisite.
            if (Item.ResearchAvailablePrerequisites.Count > 0)
            {
                MainPrerequisite.Value = Item.ResearchAvailablePrerequisites[0];
            }

            // Hero points are summed only for hero research categories; every other category
            // reports zero.
            AssignedPoints.Value = Item.HeroResearch ? GetAssignedPoints() : 0;

            PopulateImages(Item.Image);
            PopulateLabels(Item.Label);
        }


        public void OpenResearchTree()
        {
            var parameters = new ResearchTreeDialogParameters(Category, HeroResearch);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_research_tree, parameters));
        }


        /// <summary>
        /// Sums the hero point costs of every upgrade already reached by entities in this category.
        /// For example, an entity at level 2 with upgrades at levels 1, 2 and 3 costing 5, 8 and 12
        /// hero points adds 13; upgrades at level 0 are never counted.
        /// </summary>
        private int GetAssignedPoints()
        {
            var entities = EntityState.Instance.Entities.FindAll(e => e.Definition.ResearchCategory == Item.Category);
            var assignedPoints = 0;
            for (int i = 0; i < entities.Count; i++)
            {
                var entity = entities[i];
                for (int j = 0; j < entity.UpgradeDefinitions.Count; j++)
                {
                    var upgrade = entity.UpgradeDefinitions[j];
                    if (upgrade.Level > 0 && upgrade.Level <= entity.Level)
                    {
                        assignedPoints += upgrade.GetResourceCosts(false)[Resources.HeroPoints];
                    }
                }
            }
            return assignedPoints;
        }

        /// <summary>
        /// The list of updated entities is ignored, so any entity update triggers a full refresh.
        /// </summary>
        private void HandleEntityStateUpdate(List<Entity> updatedEntities)
        {
            Refresh();
        }
    }
}
