/*
 * Exposes a serialized ResearchCategoryPage parameter set, including its Hero flag, as this
 * component's page parameters.
 */
using Lorsalio.UI;
using UnityEngine;

namespace MileRa {
    public class ResearchCategoryPageParameterComponent : GuiPageParameterComponent {
        public override GuiPageParameters PageParameters => pageParams;

        [SerializeField]
        private ResearchCategoryPage.ResearchCategoryPageParameters pageParams;
    }
}
