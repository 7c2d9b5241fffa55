/*
 * Binds research category definitions to category views through the generic dynamic list.
 */
namespace MileRa {
	public class ResearchCategoryListView : DynamicListView<ResearchCategoryView, ResearchCategoryDefinition> {
	}
}
