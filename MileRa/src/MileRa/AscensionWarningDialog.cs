/*
 * A confirmation step for an action involving an ascension tower. The parameters carry the tower
 * base, two display flags, and a callback with the argument to pass to it. OnShow copies these
 * into bindables and fields. OnConfirm invokes the stored callback with its stored argument and
 * does not close the dialog itself.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System;

namespace MileRa
{
    public class AscensionWarningDialogParameters : GuiPageParameters
    {
        public Base ascensionTowerBase;
        public bool adjacentToLinkableLand;
        public bool isDormant;
        public Action<object> confirmAction;
        public object confirmActionParameter;

        /// <summary>
        /// Leaves every field at its default, so confirmAction is null and OnConfirm then does
        /// nothing.
        /// </summary>
        public AscensionWarningDialogParameters() { }

        public AscensionWarningDialogParameters(Base ascensionTowerBase, bool adjacentToLinkableLand, bool isDormant, Action<object> confirmAction, object confirmActionParameter)
        {
            this.ascensionTowerBase = ascensionTowerBase;
            this.adjacentToLinkableLand = adjacentToLinkableLand;
            this.isDormant = isDormant;
            this.confirmAction = confirmAction;
            this.confirmActionParameter = confirmActionParameter;
        }
    }

    public class AscensionWarningDialog : GuiPageContent
    {
        public readonly Bindable<MonsterTypes> RaceRestriction = new Bindable<MonsterTypes>();
        public readonly Bindable<bool> AdjacentToLinkableLand = new Bindable<bool>();
        public readonly Bindable<bool> IsDormant = new Bindable<bool>();

        Base ascensionTowerBase;

        Action<object> confirmAction;
        object confirmActionParameter;

        public override void OnShow(GuiPageParameters parameters)
        {
            if (parameters != null)
            {
                // Other parameter types leave the previous values and callback in place.
                if (parameters is AscensionWarningDialogParameters ascensionWarningDialogParameters)
                {
                    ascensionTowerBase = ascensionWarningDialogParameters.ascensionTowerBase;
                    // With no tower base, RaceRestriction is set to the enum's zero value.
                    RaceRestriction.Value = ascensionTowerBase != null ? ascensionTowerBase.RaceRestriction : 0;
                    AdjacentToLinkableLand.Value = ascensionWarningDialogParameters.adjacentToLinkableLand;
                    IsDormant.Value = ascensionWarningDialogParameters.isDormant;
                    confirmAction = ascensionWarningDialogParameters.confirmAction;
                    confirmActionParameter = ascensionWarningDialogParameters.confirmActionParameter;
                }
            }
        }

        public void OnConfirm()
        {
            // With no callback stored, confirming has no effect.
            if (confirmAction != null)
                confirmAction(confirmActionParameter);
        }
    }
}
