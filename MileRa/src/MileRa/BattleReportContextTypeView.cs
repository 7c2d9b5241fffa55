/*
 * Shows a battle report context type: Refresh stores the type in ReportType and fills Labels from
 * its definition. Labels are left unchanged when the definition lookup yields null.
 */
using UnityEngine;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using Lorsalio.UI;

namespace MileRa
{
    public class BattleReportContextTypeView : ItemView<BattleReportContextTypes>
    {

        public readonly Bindable<BattleReportContextTypes> ReportType = new Bindable<BattleReportContextTypes>();

        public override void Refresh()
        {
            base.Refresh();

            ReportType.Value = Item;

            BattleReportContextTypeDefinition battleReportTypeDefinition = GameDefinitions.BattleReportContextTypeDefinitions[Item];

            if (battleReportTypeDefinition == null)
            {
                //No Data Exists
                return;
            }

            BindingUtils.PopulateStrings(Labels, battleReportTypeDefinition.Labels);
        }

    }
}
