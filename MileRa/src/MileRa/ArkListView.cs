/*
 * Binds a dynamic list of ark bases to ark views.
 */
namespace MileRa
{
	public class ArkListView : DynamicListView<ArkView, Base>
	{
	}
}
