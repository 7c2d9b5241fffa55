/*
 * Binds a dynamic list of arena contests to contest views.
 */
namespace MileRa
{
	using Lorsalio;
	
	public class ArenaContestListView : DynamicListView<ArenaContestView, ArenaContest>
	{
	}
}
