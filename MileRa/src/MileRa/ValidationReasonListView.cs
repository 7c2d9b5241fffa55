/*
 * Dynamic list showing one ValidationReasonView for each ValidationReason item.
 */
using Lorsalio.Server;
using Lorsalio.UI.Binding;

namespace MileRa
{
    public class ValidationReasonListView : DynamicListView<ValidationReasonView, ValidationReason>
    {
    }
}
