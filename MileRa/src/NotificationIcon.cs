using Lorsalio.UI.Binding;
using UnityEngine;

/// <summary>
/// Attached to a gift icon, so we know when to display it.
/// </summary>
public class NotificationIcon : MonoBehaviour
{
	public readonly Bindable<string> UnseenNotifications = new Bindable<string>();
	public readonly Bindable<bool> HasUnseenNotifications = new Bindable<bool>();
	public readonly Bindable<int> UnseenNotificationCount = new Bindable<int>();

	[SerializeField]
	private NotificationState.NotificationTypes notificationType;
	[SerializeField]
	private int cutOffNumber;

	public void Awake()
	{
		// The listener is added in Awake and removed in OnDestroy.
		NotificationState.UnseenNotifications[notificationType].AddListener(this.Refresh);
		this.Refresh();
	}

	private void OnDestroy()
	{
		NotificationState.UnseenNotifications[notificationType].RemoveListener(this.Refresh);
	}

	/// <summary>
	/// Refresh everything.
	/// </summary>
	public void Refresh()
	{
		int unseenNotificationCount = NotificationState.UnseenNotifications[notificationType].Value;
		UnseenNotificationCount.Value = unseenNotificationCount;
		// A cutOffNumber of zero or less turns capping off; e.g. cut-off 99 and count 150 shows
		// "99+".
		UnseenNotifications.Value = cutOffNumber > 0 && unseenNotificationCount > cutOffNumber ? $"{cutOffNumber}+" : unseenNotificationCount.ToString();
		HasUnseenNotifications.Value = unseenNotificationCount > 0;
	}
}
