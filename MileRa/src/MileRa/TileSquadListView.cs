/*
 * Dynamic list showing one TileSquadView for each DetailedTileSquad item.
 */
using Lorsalio.Server;
using Lorsalio.UI.Binding;

namespace MileRa
{
    public class TileSquadListView : DynamicListView<TileSquadView, DetailedTileSquad>
    {
    }
}
