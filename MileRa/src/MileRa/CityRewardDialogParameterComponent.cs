using Lorsalio.UI;
using UnityEngine;

namespace MileRa
{
    public class CityRewardDialogParameterComponent : GuiPageParameterComponent
    {
        public CityRewardDialogParameters m_cityRewardDialogParameters;

        private void Awake()
        {
            // The page system receives the serialized parameters once, when the component loads.
            m_pageParameters = m_cityRewardDialogParameters;
        }
    }
}
