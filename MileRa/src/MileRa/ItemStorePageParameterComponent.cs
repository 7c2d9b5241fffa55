/*
 * Supplies ItemStorePage parameters to a page opener, either from values set in the inspector or,
 * when autoFetch is on, built freshly from the surrounding UI. The fetch looks upward in the
 * hierarchy for a requirement view to pick the tab and for a building requirement dialog to supply
 * the pending entity. It then replaces the stored parameters.
 */
using UnityEngine;
using UnityEngine.UI;
using Lorsalio.UI.Binding;
using Lorsalio.UI;
using Lorsalio.Utils;
using Lorsalio.Server;

namespace MileRa
{
    public class ItemStorePageParameterComponent : GuiPageParameterComponent
    {
        [SerializeField]
        ItemStorePage.ItemStorePageParameters parameters;
        [SerializeField]
        bool autoFetch;

        public override GuiPageParameters PageParameters
        {
            get
            {
                // Fetching happens on every read of this property, so the returned parameters
                // always reflect the parents at that moment.
                if (autoFetch)
                {
                    FetchData();
                }

                return parameters;
            }
        }

        void FetchData()
        {
            Entity entity = null;
            Prerequisite prereq = null;

            // Only a resource requirement is used; for any other requirement, prereq stays null
            // and the tab defaults to Wood.
            RequirementView requirement = GetComponentInParent<RequirementView>();
            if (requirement != null && requirement.IsResourceRequirement)
            {
                prereq = requirement.Item;
            }

            CityBuildingReqDialog cityBuildingDialog = GetComponentInParent<CityBuildingReqDialog>();
            // An entity is passed only when the dialog currently holds one, so the store opens
            // without a pending entity otherwise.
            if (cityBuildingDialog != null && cityBuildingDialog.Entity.Value != null)
            {
                entity = cityBuildingDialog.Entity;
            }

            parameters = BuildParameters(prereq, entity);
        }

        public static ItemStorePage.ItemStorePageParameters BuildParameters(Prerequisite prereq, Entity entity = null)
        {
            // Wood is the fallback when there is no prerequisite or it names Resources.Nothing.
            ItemStorePage.ItemStoreTabs tab = ItemStorePage.ItemStoreTabs.Wood;
            if (prereq != null && prereq.ResourceType != Resources.Nothing)
            {
                tab = ItemStorePage.TabForResource(prereq.ResourceType);
            }

            return new ItemStorePage.ItemStorePageParameters(tab, entity);
        }
    }
}
