/*
 * Sets the page parameters, in Awake, to the building requirement dialog parameters configured in
 * the inspector.
 */
using Lorsalio.UI;
using UnityEngine;

namespace MileRa
{
    public class CityBuildingReqDialogParameterComponent : GuiPageParameterComponent
    {
        public CityBuildingReqDialogParameters m_cityBuildingReqDialogParameters;

        private void Awake()
        {
            m_pageParameters = m_cityBuildingReqDialogParameters;
        }
    }
}
