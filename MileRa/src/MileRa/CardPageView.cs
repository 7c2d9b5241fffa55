/*
 * Shows cards through a visibility-based page view and orders them by rarity. On each refresh it
 * applies the inspector canConfigure flag to every card view, refreshes all views, and then
 * flushes the CardViewManager singleton when one exists.
 */
using UnityEngine;

namespace MileRa
{
    public class CardPageView : VisibilityPageView<CardView, Card>
    {
        [SerializeField] 
        private bool canConfigure;

        private void OnEnable()
        {
            RefreshHandlers += RefreshAllCardViews;
        }

        private void OnDisable()
        {
            RefreshHandlers -= RefreshAllCardViews;
        }

        private void RefreshAllCardViews()
        {
            for (int i = 0; i < views.Count; i++)
            {
                CardView cardView = views[i];
                if (cardView != null)
                {
                    cardView.CanConfigure = canConfigure;
                }
            }

            // Runs after CanConfigure is set, so the refreshed views already see the new flag.
            RefreshAllViews();

            if (MonoSingleton<CardViewManager>.Instance != null)
            {
                MonoSingleton<CardViewManager>.Instance.FlushAll();
            }
        }

        protected override void SortAllItems()
        {
            AllItems.Sort((Card card1, Card card2) => {
                // Items are cast to Monster for the shared comparer, which sorts by rarity with
                // MonsterSortType.None as the second key.
                return Monster.SortComparer((Monster)card1, (Monster)card2, MonsterSortType.Rarity, MonsterSortType.None, true);
            });
        }
    }
}
