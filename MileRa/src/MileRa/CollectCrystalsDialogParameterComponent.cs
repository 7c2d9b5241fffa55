/*
 * Builds crystal collection dialog parameters from an entity, upgrade and tile that callers set on
 * this component.
 */
using Lorsalio.UI;

namespace MileRa
{
    public class CollectCrystalsDialogParameterComponent : GuiPageParameterComponent
    {
        /// <summary>
        /// Only the setter is public, so callers can assign these values but read them back only
        /// through PageParameters.
        /// </summary>
        public Entity Entity { private get; set; }

        public EntityUpgrade Upgrade { private get; set; }

        public CityTile Tile { private get; set; }

        /// <summary>
        /// Each read creates a new parameters object from the current property values, so a setter
        /// called after an earlier read shows up in the next read.
        /// </summary>
        public override GuiPageParameters PageParameters
        {
            get
            {
                return new CollectCrystalsDialog.CollectCrystalsParameters()
                {
                    m_entity = this.Entity,
                    m_upgrade = this.Upgrade,
                    m_tile = this.Tile
                };
            }
        }
    }
}
