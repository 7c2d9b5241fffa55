namespace MileRa
{
    /// <summary>
    /// A list of cards.
    /// </summary>
    public class CardListView : DynamicListView<CardView, Card>
    {

    }
}
