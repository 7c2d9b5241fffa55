/*
 * Awake copies the inspector-set building list parameters into the base component's page
 * parameters.
 */
using UnityEngine;
using Lorsalio.UI;

public class CityBuildingListDialogParameterComponent : GuiPageParameterComponent
{  
    public CityBuildingListDialogParameters m_cityBuildingListDialogParameters;

    private void Awake()
    {
        m_pageParameters = m_cityBuildingListDialogParameters;
    }
}
