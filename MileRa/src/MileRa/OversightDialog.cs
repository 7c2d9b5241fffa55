/*
 * Opens an oversight view for a city building. The parameters carry the entity, and OnShow hands
 * it to the building view and forces an immediate refresh. ActivateOversight then asks the entity
 * state to start oversight for whatever entity the view holds.
 */
using System;
using Lorsalio.UI;
using UnityEngine;

namespace MileRa
{
   [Serializable]
    public class OversightDialogParameters : GuiPageParameters
    {
        public Entity cityBuilding;

        public OversightDialogParameters(Entity entity)
        {
            cityBuilding = entity;
        }
    }
    
    public class OversightDialog : GuiPageContent
    {
        [SerializeField] private BuildingView buildingView;

        public override void OnShow(GuiPageParameters parameters)
        {
            if (parameters != null)
            {
                OversightDialogParameters oversightParameters = parameters as OversightDialogParameters;

                // Parameters of any other type leave the previous item in place.
                if (oversightParameters != null)
                {
                    buildingView.Item = oversightParameters.cityBuilding;
                    MonoSingleton<BuildingViewManager>.Instance.OnRefreshImmediate(buildingView);
                }
            }
        }

        public void ActivateOversight()
        {
            MonoSingleton<EntityState>.Instance.RequestEntityOversight(buildingView.Item);
        }
    }
}
