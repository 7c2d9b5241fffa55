/*
 * Builds the research tree for one category. It gathers every research-tree definition in that
 * category, pairs each with the player's entity or a new level-0 entity, and spreads them over
 * tier rows spawned from a prefab. OnShow takes the category and hero flag, resets the scroll only
 * when the category changes, then rebuilds the tree. Rows are reused across shows and added or
 * destroyed only to match the highest tier.
 */
using System;
using System.Collections.Generic;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
	[Serializable]
	public class ResearchTreeDialogParameters : GuiPageParameters
	{
        
		public ResearchCategories Category;

		public bool HeroResearch;

        public ResearchTreeDialogParameters(ResearchCategories category, bool heroResearch)
        {
            this.Category = category;
            this.HeroResearch = heroResearch;
        }
    }
    public class ResearchTreeDialog : GuiPageContent
	{
		public readonly Bindable<bool> HeroResearch = new Bindable<bool>(false);
		public readonly Bindable<ResearchCategoryDefinition> CategoryDefintion = new Bindable<ResearchCategoryDefinition>();
		[SerializeField]
		private Transform treeGrid;
		[SerializeField]
		private ResearchTreeTier researchLayerPrefab;
		/// <summary>
		/// Starts as None, so the first show with a real category counts as a change and resets the
		/// scroll.
		/// </summary>
		private ResearchCategories category = ResearchCategories.None;
		private ScrollRect treeGridScrollRect;
		private List<ResearchTreeTier> instantiatedTiers = new List<ResearchTreeTier>();

		public ResearchTreeDialog()
		{
		}

		private void Awake()
		{
			if (treeGrid != null)
			{
				treeGridScrollRect = treeGrid.GetComponentInParent<ScrollRect>();
			}
		}

		public override void OnShow(GuiPageParameters parameters)
		{
			ResearchTreeDialogParameters researchTreeDialogParameters = (ResearchTreeDialogParameters)parameters;
			if (researchTreeDialogParameters != null)
			{
				HeroResearch.Value = researchTreeDialogParameters.HeroResearch;
				if (category != researchTreeDialogParameters.Category)
				{
					category = researchTreeDialogParameters.Category;
					// Deferred to the end of the frame, after CreateTree below has run, so the
					// view starts at its left edge for the new category.
					CoroutineUtils.OnFrameEnd(ResetScroll);
				}
			}
			CategoryDefintion.Value = GameDefinitions.ResearchCategories[category];
			CreateTree();
		}

		private void CreateTree()
		{
			List<EntityDefinition> researchDefinitions = GameDefinitions.Entities.GetValues().FindAll((EntityDefinition d) => d.Category == EntityCategories.ResearchTree && d.ResearchCategory == category);
			List<Entity> researchEntities = new List<Entity>();
			int tierCount = 0;
			using (List<EntityDefinition>.Enumerator enumerator = researchDefinitions.GetEnumerator())
			{
				EntityDefinition researchDef;
				while (enumerator.MoveNext())
				{
					researchDef = enumerator.Current;
					Entity entity = MonoSingleton<EntityState>.Instance.Entities.Find((Entity e) => e.Type == researchDef.Type);
					// Definitions the player has no entity for yet get a level-0 entity, so every
					// node in the category still appears.
					researchEntities.Add(entity ?? new Entity(researchDef.Type, 0));
					// The highest tier number sets the row count: if the deepest tier in a
					// category is 3, the tree needs 3 rows.
					tierCount = Mathf.Max(tierCount, researchDef.Tier);
				}
			}
			// Grows or trims the reused rows one at a time, always at the end. With 5 rows and a
			// tierCount of 3, the last two rows are destroyed.
			while (instantiatedTiers.Count != tierCount)
			{
				if (instantiatedTiers.Count > tierCount)
				{
					int lastIndex = instantiatedTiers.Count - 1;
					UnityEngine.Object.Destroy(instantiatedTiers[lastIndex].gameObject);
					instantiatedTiers.RemoveAt(lastIndex);
				} else
				{
					instantiatedTiers.Add(ObjectUtils.SpawnPrefab(researchLayerPrefab, treeGrid));
				}
			}
			for (int tierIndex = 0; tierIndex < tierCount; tierIndex++)
			{
				// Row index i holds the nodes of tier i + 1, so row 0 shows tier 1.
				instantiatedTiers[tierIndex].SetNodes(researchEntities.FindAll((Entity n) => n.Definition.Tier == tierIndex + 1));
			}
		}

		private void ResetScroll()
		{
			if (treeGridScrollRect != null)
			{
				treeGridScrollRect.horizontalNormalizedPosition = 0f;
			}
		}
	}
}
