/*
 * Lists consumable speedup items for one card. After the base refresh, every item view that is a
 * CardSpeedupView receives the card set through the write-only ParentCard property. ParentCard
 * must therefore be set before Refresh for the views to target the right card.
 */
namespace MileRa
{
    public class CardSpeedupListView : ConsumableItemListView
    {
        Card parentCard;

        public override bool IncludeItem(ResourceDefinition item)
        {
            return base.IncludeItem(item);
        }

        public Card ParentCard
        {
            set
            {
                this.parentCard = value;
            }
        }

        protected override void Refresh()
        {
            base.Refresh();

            foreach(var view in this.views)
            {
                if(view is CardSpeedupView)
                {
                    (view as CardSpeedupView).SetCard(parentCard);
                }
            }
        }
    }
}
