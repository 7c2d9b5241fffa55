/*
 * Shows one auction sort option, exposing its sort type and filling labels from its definition
 * when one exists.
 */
namespace MileRa
{
	using Lorsalio;
	using Lorsalio.UI.Binding;
	
	public class AuctionSortView : ItemView<AuctionSortTypes>
	{
		public readonly Bindable<AuctionSortTypes> AuctionSort = new Bindable<AuctionSortTypes>();
	
		public override void Refresh()
		{
			base.Refresh();
			
			this.AuctionSort.Value = this.Item;
			
			AuctionSortTypeDefinition definition = GameDefinitions.AuctionSortTypeDefinitions[this.Item];
			
			// Without a definition, only the sort type binding is set.
			if (definition == null)
			{
				return;
			}
			
			BindingUtils.PopulateStrings<LabelTypes>(this.Labels, definition.Labels);
		}
	}
}
