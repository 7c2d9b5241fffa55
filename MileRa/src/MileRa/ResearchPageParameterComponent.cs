/*
 * On Awake, copies the serialized research page parameters into the inherited page parameter
 * field.
 */
using Lorsalio.UI;
using UnityEngine;

namespace MileRa {
    public class ResearchPageParameterComponent: GuiPageParameterComponent {
        public ResearchPageParameters pageParams;

        void Awake () { m_pageParameters = pageParams; }
    }
}
