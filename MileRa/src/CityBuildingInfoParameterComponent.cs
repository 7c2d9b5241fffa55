/*
 * Awake copies the inspector-set building info parameters into the base component's page
 * parameters.
 */
using UnityEngine;
using Lorsalio;
using Lorsalio.UI;

public class CityBuildingInfoParameterComponent : GuiPageParameterComponent
{  
    public CityBuildingInfoDialogParameters m_cityBuildingInfoParameters;

    private void Awake()
    {
        m_pageParameters = m_cityBuildingInfoParameters;
    }
}
