#if HL4X
using Lorsalio.UI;
using MileRa;
#endif
namespace MileRa
{

    public class EventListView : DynamicListView<DetailedEventView, EventItem>
    {
        public EventStates[] StatesToShow;

        public override bool IncludeItem(EventItem item)
        {
            if (StatesToShow == null || StatesToShow.Length == 0)
            {
                return true;
            }

            for (int i = 0; i < StatesToShow.Length; i++)
            {
                if ((int)StatesToShow[i] == item.EventData.eventState)
                {
                    return true;
                }
            }

            return false;
        }

    }
}
