#if HL4X
using Lorsalio.UI;
using MileRa;
#endif
namespace MileRa
{

    public class EventRewardListView : DynamicListView<EventRewardView, EventReward>
    {
    }
}
