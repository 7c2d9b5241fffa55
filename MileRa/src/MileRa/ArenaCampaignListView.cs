/*
 * Binds a dynamic list of arena campaigns to campaign views.
 */
namespace MileRa
{
	using Lorsalio;
	
	public class ArenaCampaignListView : DynamicListView<ArenaCampaignView, ArenaCampaign>
	{
	}
}
