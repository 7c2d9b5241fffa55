/*
 * Holds one notification category's online and offline delivery flags, copied once from the
 * server's notification setting message, with the category cast from its raw integer.
 */
using NotificationSettingEntryMessage = Lorsalio.Server.NotificationSetting;

namespace MileRa
{
	/// <summary>
	/// An entry in the notification setting lists.
	/// </summary>
	public class NotificationSettingEntry
	{
		public readonly NotificationCategories Category;
		public readonly bool ReceiveOnline;
		public readonly bool ReceiveOffline;

		public NotificationSettingEntry(NotificationSettingEntryMessage entry)
		{
			Category = (NotificationCategories)entry.category;
			ReceiveOnline = entry.receiveOnline;
			ReceiveOffline = entry.receiveOffline;
		}
	}
}
