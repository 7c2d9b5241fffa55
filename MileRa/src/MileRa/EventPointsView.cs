#if HL4X
using Lorsalio.UI.Binding;
using MileRa;
#endif

namespace MileRa
{

    public class EventPointsView : ItemView<EventPoints>
    {
        public readonly Bindable<string> Reason = new Bindable<string>();
        public readonly Bindable<int> Points = new Bindable<int>();

        public override void Refresh()
        {
            base.Refresh();
            if (Item == null)
            {
                return;
            }

            Reason.Value = Item.Reason.ToString();
            Points.Value = Item.Points;
        }
    }
}
