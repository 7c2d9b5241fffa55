using Lorsalio.UI.Binding;

namespace MileRa
{
	/// <summary>
	/// Base class for items that are synchronised with the server.
	/// </summary>
	public class NetworkItem
	{
		/// <summary>Is a request for this item waiting on the server?</summary>
		public readonly Bindable<bool> NetworkBusy = new Bindable<bool>();

		/// <summary>
		/// Called when an update for this item has been received.
		/// </summary>
		public void NetworkUpdateReceived()
		{
			// If no request was pending, MarkChanged still tells listeners new data arrived
			// without changing the busy flag.
			if (NetworkBusy.Value)
			{
				NetworkBusy.Value = false;
			}
			else
			{
				NetworkBusy.MarkChanged();
			}
		}

		/// <summary>
		/// Called when an update for this item has been requested.
		/// </summary>
		public void NetworkUpdateRequested()
		{
			// A repeat request while already busy notifies listeners without toggling the flag.
			if (!NetworkBusy.Value)
			{
				NetworkBusy.Value = true;
			}
			else
			{
				NetworkBusy.MarkChanged();
			}
		}
	}
}
