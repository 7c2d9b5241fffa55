/*
 * A dynamic list of DeferredPlayerView rows, each keyed by a player id string.
 */
namespace MileRa
{
    public class DeferredPlayerListView : DynamicListView<DeferredPlayerView, string>
    {
        
    }
}
