/*
 * Copies one donation record into bindings for a list row: the donor's name and id, the amount per
 * resource, the timestamp and the total. A caller sets the row's position separately. The name
 * shown prefers the live alliance member's name, then the name stored on the record, then the raw
 * player id.
 */
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using Lorsalio.Server;

namespace MileRa {
	public class DonationRecordView : ItemView<DonationRecord> {

		// Record's PlayerName
		public readonly Bindable<string> PlayerName = new Bindable<string>();

		// Record's Player Id
		public readonly Bindable<string> PlayerId = new Bindable<string>();

		// Record's Donations.
		public readonly DictionaryWithNew<Resources, Bindable<long>> Resources = new DictionaryWithNew<Resources, Bindable<long>>();

		// Time of donation
		public readonly Bindable<ulong> TimeStamp = new Bindable<ulong>();

		// Index position of donation
		public readonly Bindable<int> Position = new Bindable<int>();

		// Total of donations
		public readonly Bindable<long> Total = new Bindable<long>();

		public override void Refresh ()
		{
			base.Refresh ();

			if (Item == null) {
				return;
			}

			var member = PlayerState.me.Alliance.GetMember (Item.PlayerId);

			// Donors no longer found in the alliance fall back to the stored name, and a null or
			// empty stored name shows the id.
			if (member == null) {
				PlayerName.Value = string.IsNullOrEmpty(Item.PlayerName) ? Item.PlayerId : Item.PlayerName;
			} else
			{
				PlayerName.Value = member.player.name ?? Item.PlayerId;
			}

			PlayerId.Value = Item.PlayerId;

			// Only resources present in this record are written, and other keys are not reset
			// here.
			foreach(KeyValuePair<global::MileRa.Resources, long> resourceDonation in Item.Resources)
			{
				Resources [resourceDonation.Key].Value = resourceDonation.Value;
			}

			TimeStamp.Value = Item.TimeStamp;
			Total.Value = Item.ResourceTotal;
		}

		public void SetPosition(int position)
		{
			Position.Value = position;
		}
	}
}
