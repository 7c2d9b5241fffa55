/*
 * Shows a battle report type: Refresh stores the type in ReportType and fills Labels from its
 * definition. Labels are left unchanged when the definition lookup yields null.
 */
using UnityEngine;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using Lorsalio.UI;

namespace MileRa
{
    public class BattleReportTypeView : ItemView<BattleReportTypes>
    {

        public readonly Bindable<BattleReportTypes> ReportType = new Bindable<BattleReportTypes>();

        public override void Refresh()
        {
            base.Refresh();

            ReportType.Value = Item;

            BattleReportTypeDefinition battleReportTypeDefinition = GameDefinitions.BattleReportTypeDefinitions[Item];

            if (battleReportTypeDefinition == null)
            {
                //No Data Exists
                return;
            }

            BindingUtils.PopulateStrings(Labels, battleReportTypeDefinition.Labels);
        }

    }
}
