/*
 * Shows one card stat and the breakdown of how it is made up. OnShow runs the base page logic and
 * then copies both values from CardStatBreakdownDialogParameters into bindables for the UI.
 * Parameters of any other type leave the earlier values in place.
 */
using UnityEngine;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
    public class CardStatBreakdownDialog : GuiPageContent
    {
        public readonly Bindable<CardDetailStat> DetailStat = new Bindable<CardDetailStat>();
        public readonly Bindable<CardStatsBreakdown> Breakdown = new Bindable<CardStatsBreakdown>();

        public override void OnShow( GuiPageParameters parameters )
        {
            base.OnShow( parameters );
            var breakdownParameters = parameters as CardStatBreakdownDialogParameters;
            if ( breakdownParameters != null )
            {
                DetailStat.Value = breakdownParameters.DetailStat;
                Breakdown.Value = breakdownParameters.Breakdown;
            }
        }
    }

    public class CardStatBreakdownDialogParameters : GuiPageParameters 
    {
        public CardDetailStat DetailStat;
        public CardStatsBreakdown Breakdown;
    }
}
