/*
 * Builds the research category list for a page, keeping only hero or only non-hero categories
 * according to the page parameters, and publishes it through a bindable. While the page is shown,
 * each close of the dialog system re-signals that bindable and redraws the list view. Each show
 * also schedules the scroll view back to the top.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Utils;
using Lorsalio.UI;
using UnityEngine;
using UnityEngine.UI;
using Lorsalio.UI.Binding;

namespace MileRa {
    /// <summary>
    /// This page is responsible for showing all available research categories.
    /// </summary>
    public class ResearchCategoryPage : GuiPageContent {
        [SerializeField]
        private Transform categoryButtonGrid;

        [SerializeField]
        private ResearchCategoryListView listView;

        public readonly Bindable<List<ResearchCategoryDefinition>> ResearchCategoryDefinitions = new Bindable<List<ResearchCategoryDefinition>>();

        [Serializable]
        public class ResearchCategoryPageParameters : GuiPageParameters {
            public bool Hero;
        }

        #region Init


        public override void OnShow(GuiPageParameters parameters) {
            List<ResearchCategoryDefinition> categories = new List<ResearchCategoryDefinition>();
            categories.AddRange(GameDefinitions.ResearchCategories.Values);
            // The None entry is dropped from the copy, and the indexer needs a None key to be
            // present.
            categories.Remove(GameDefinitions.ResearchCategories[ResearchCategories.None]);

            ResearchCategoryPageParameters resParams = parameters as ResearchCategoryPageParameters;
            // Missing parameters, or parameters of another type, count as non-hero, so only
            // categories with HeroResearch false remain.
            if (resParams != null && resParams.Hero) {
                categories.RemoveAll(researchCategory => researchCategory.HeroResearch == false);
            }
            else {
                categories.RemoveAll(researchCategory => researchCategory.HeroResearch == true);
            }

            ResearchCategoryDefinitions.Value = categories;

            CoroutineUtils.OnFrameEnd(ResetScroll);

            // Removing before adding keeps a single subscription when OnShow runs again without an
            // OnHide in between.
            DialogSystem.Instance.OnSystemClosed -= RefreshAll;
            DialogSystem.Instance.OnSystemClosed += RefreshAll;
        }
        public override void OnHide(GuiPageParameters parameters) {
            base.OnHide(parameters);
            DialogSystem.Instance.OnSystemClosed -= RefreshAll;
        }

        void RefreshAll ()
        {
            // The same list object is kept, and MarkChanged signals the bound views. The list view
            // then redraws its entries if one is assigned.
            ResearchCategoryDefinitions.MarkChanged();
            if (listView != null) {
                listView.RefreshAllViews();
            }
        }

        private void ResetScroll() {
            // Searches the grid and its ancestors. If no ScrollRect is found, the position is left
            // as it is.
            ScrollRect scrollRect = categoryButtonGrid.GetComponentInParent<ScrollRect>();
            if (scrollRect != null) {
                // think that scroll starts at the top (1.0f)...
                scrollRect.verticalNormalizedPosition = 1.0f;
            }
        }

        #endregion Init
    }
}
