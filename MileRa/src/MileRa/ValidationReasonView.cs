/*
 * Displays one validation rule: its reason text, passed through OptionallyLocalisedString, and
 * whether the rule is met. Both stay unchanged when no item is set.
 */
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI.Binding;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

namespace MileRa
{
    public class ValidationReasonView : ItemView<ValidationReason>
    {
        public readonly Bindable<string> Text = new Bindable<string>();
        public readonly Bindable<bool> Valid = new Bindable<bool>();

        public override void Refresh()
        {
            base.Refresh();
            
            if (Item == null) { return; }

            Text.Value = new OptionallyLocalisedString(Item.reason).ToString();
            Valid.Value = Item.isSatisfied;
        }
    }
}
