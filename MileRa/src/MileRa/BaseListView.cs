/*
 * Binds a dynamic list of bases to base views.
 */
namespace MileRa
{
	public class BaseListView : DynamicListView<BaseView, Base>
	{
	}
}
