/*
 * Exposes the serialized squad-construction parameters as this component's page parameters when it
 * wakes.
 */
using Lorsalio.UI;

namespace MileRa
{
    public class SquadConstructionPageParameterComponent : GuiPageParameterComponent
    {
        public SquadConstructionPageParameters pageParams;

        private void Awake()
        {
            m_pageParameters = pageParams;
        }
    }
}
