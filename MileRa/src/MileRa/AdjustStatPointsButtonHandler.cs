using Lorsalio.UI;
using UnityEngine;

namespace MileRa
{
    /// <summary>
    /// Hook on increase / decrease paging buttons on stat points
    /// </summary>
    public class AdjustStatPointsButtonHandler : ButtonHandler
    {
        [SerializeField] private CardStatsView statsView;

        [SerializeField] private Stats stat = Stats.Attack;

        [SerializeField] private int increment = 1;

        /// <summary>
        /// Adds increment points to the configured stat; a negative increment lets the same handler
        /// serve as the decrease button.
        /// </summary>
        protected override void OnClick()
        {
            statsView.ModifyPoints(stat, increment);
        }
    }
}
