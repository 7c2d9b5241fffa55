/*
 * Binds the generic dynamic list view to VassalView entries for Vassal items.
 */
using Lorsalio.Server;

namespace MileRa
{
	public class VassalListView : DynamicListView<VassalView, Vassal>
	{

	}
}
