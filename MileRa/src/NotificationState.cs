using Lorsalio.UI.Binding;
using Lorsalio.Utils;

/// <summary>
/// A state for general notifications.
/// </summary>
public class NotificationState
{
	/// <summary>
	/// The notification types supported.
	/// </summary>
	public enum NotificationTypes
	{
		None = 0,
		Report = 1,
		Gifts = 2,
		UnopenedPacks = 3,
		Quests = 4,
		IncomingAttacks = 5,
		AllianceHelp = 6,
		AllianceRequest = 7,
		UnseenInventoryItems = 8
	}

	/// <summary>
	/// DictionaryWithNew is shared by every icon; the setters below index it directly for any
	/// notification type.
	/// </summary>
	public static DictionaryWithNew<NotificationTypes, Bindable<int>> UnseenNotifications = new DictionaryWithNew<NotificationTypes, Bindable<int>>();

	/// <summary>
	/// Sets the unseen notifications for the given notification type.
	/// </summary>
	/// <param name="notificationType">The notification type.</param>
	/// <param name="count">The count.</param>
	public static void SetUnseenNotifications(NotificationTypes notificationType, int count)
	{
		UnseenNotifications[notificationType].Value = count;
	}

	/// <summary>
	/// Clears the unseen notifications for the given notification type.
	/// </summary>
	/// <param name="notificationType">Type of the notification.</param>
	public static void ClearUnseenNotifications(NotificationTypes notificationType)
	{
		// Listeners are notified through the Bindable, so icons refresh to zero.
		UnseenNotifications[notificationType].Value = 0;
	}
}
