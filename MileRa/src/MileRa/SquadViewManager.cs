/*
 * Specialises the generic view manager for squads; SquadView.Refresh queues views into its
 * instance.
 */
using UnityEngine;

namespace MileRa
{
    public class SquadViewManager : ViewManager<SquadView, Squad, SquadViewManager>
    {
    }
}
