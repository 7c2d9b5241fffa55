/*
 * Lists donation records, drawing each one as a DonationRecordView row.
 */
namespace MileRa {
	public class DonationsListView : DynamicListView<DonationRecordView, DonationRecord> {
	}
}
