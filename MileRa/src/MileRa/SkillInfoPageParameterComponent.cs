/*
 * On Awake, copies the serialized skill info parameters into the inherited page parameter field.
 */
using Lorsalio.UI;
using UnityEngine;

namespace MileRa {
    public class SkillInfoPageParameterComponent : GuiPageParameterComponent {
        public SkillInfoPageParameters pageParams;

        void Awake () {
            m_pageParameters = pageParams;
        }
    }
}
