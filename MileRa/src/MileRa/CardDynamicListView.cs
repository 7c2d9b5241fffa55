/*
 * Keeps every card view in this list in step with one inspector setting: while the component is
 * enabled, each list refresh pushes canConfigure onto all non-null CardView entries.
 */
using UnityEngine;

namespace MileRa
{
    public class CardDynamicListView : DynamicListView<CardView, Card>
    {
        [SerializeField] 
        private bool canConfigure;

        private void OnEnable()
        {
            // Subscribed on enable and removed on disable, so the handler is attached once per
            // enable and does not run while the component is disabled.
            this.RefreshHandlers += RefreshAllCardViews;
        }

        private void OnDisable()
        {
            this.RefreshHandlers -= RefreshAllCardViews;
        }

        private void RefreshAllCardViews()
        {
            for (int i = 0; i < this.views.Count; i++)
            {
                CardView cardView = views[i];
                if (cardView != null)
                {
                    cardView.CanConfigure = canConfigure;
                }
            }
        }
    }
}
