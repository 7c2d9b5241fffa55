/*
 * Builds the transfer page parameters for a dock entity. It returns null unless DockEntity is set,
 * is a Dock and maps through BaseState to a base, and otherwise wraps that base.
 */
using System;
using Lorsalio.UI;

namespace MileRa
{
    // Passes parameters to the UI page for an entity
    public class UnitTransferMenuParameterComponent : GuiPageParameterComponent
    {
        public Entity DockEntity;

        public override GuiPageParameters PageParameters
        {
            get
            {
                if (DockEntity == null || DockEntity.Type != Entities.Dock)
                {
                    return null;
                }
                Base stationBase = MonoSingleton<BaseState>.Instance.GetBaseFromEntity(DockEntity.ID);
                if (stationBase == null)
                {
                    return null;
                }
                return new UnitTransferMenuParameters(stationBase);
            }
        }
    }
}
