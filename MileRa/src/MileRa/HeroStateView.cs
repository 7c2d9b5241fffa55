/*
 * Publishes the labels of the hero state definition for the bound state; ValidItemSet tracks
 * whether a definition exists rather than whether the item is null.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
    public class HeroStateView : ItemView<HeroStates>
    {
        public override void Refresh()
        {
            HeroStateDefinition heroStateDefinition = GameDefinitions.HeroStates[Item];
            ValidItemSet.Value = heroStateDefinition != null;

            if (ValidItemSet)
            {
                PopulateLabels(heroStateDefinition.Labels);
            }
        }
    }
}
