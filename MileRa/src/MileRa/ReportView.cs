/*
 * Copies a report's time stamp, type and read flag into bindables, as the base step of derived
 * views' Refresh; a null item leaves the previous values.
 */
namespace MileRa {
	using Lorsalio.UI.Binding;
	
	public class ReportView : ItemView<Report> {
		public readonly Bindable<ulong> TimeStamp = new Bindable<ulong>();
		public readonly Bindable<ReportTypes> ReportType = new Bindable<ReportTypes>();
		public readonly Bindable<bool> Read = new Bindable<bool>();

		public override void Refresh() {
			if (Item != null ) {
				TimeStamp.Value = Item.TimeStamp;
				ReportType.Value = Item.Type;
				Read.Value = Item.Read;
			}
		}
	}
}
