/*
 * Turns a server toast record into a read-only activity log entry, and pairs a notification
 * category with its enabled flag and the labels from that category's toast definition for the log
 * filter. Both classes are filled once in their constructors and never refreshed.
 */
using Lorsalio.Localisation;
using ToastData = Lorsalio.Server.ToastRecord;
using ResourceAmountMessage = Lorsalio.Server.ResourceAmount;
using System.Collections.Generic;
using Lorsalio.Server;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

namespace MileRa
{
	/// <summary>
	/// An entry in the toast activity log.
	/// </summary>
	public class ActivityLogEntry
	{
		public readonly ulong timestamp;
		public readonly OptionallyLocalisedString title;
		public readonly OptionallyLocalisedString message;
		public readonly List<ResourceAmount> resourceList;
		public readonly BookmarkData bookmarkData;
		public readonly NotificationTypes toastType;

		public ActivityLogEntry(ToastData entry)
		{
			this.timestamp = (ulong)entry.timestamp;
			this.title = new OptionallyLocalisedString(entry.toast.title);
			this.message = new OptionallyLocalisedString(entry.toast.message);
			this.toastType = (NotificationTypes)entry.toast.type;
			
			// bookmarkData stays null when the toast has no bookmark.
			if(entry.toast.bookmark != null)
			{
				this.bookmarkData = new BookmarkData(entry.toast.bookmark);
			}

			// resourceList stays null when the toast carries no resources, but is an empty list
			// when no resource has a positive amount; amounts 5, 0 and 3 give two entries.
			if(entry.toast.resources.Count > 0)
			{
				this.resourceList = new List<ResourceAmount>();
				foreach(var resource in entry.toast.resources)
				{
					if(resource.amount > 0)
						this.resourceList.Add(new ResourceAmount(resource));
				}
			}
		}
	}

	/// <summary>
	/// An entry in the toast activity log filter.
	/// </summary>
	public class ActivityLogFilterEntry
	{
		public readonly bool Enabled;
		public readonly NotificationCategories Category;
		public readonly Dictionary<LabelTypes, Strings> Labels;

		public ActivityLogFilterEntry(NotificationCategories category, bool enabled)
		{
			Enabled = enabled;
			Category = category;
			ToastCategoryDefinition catDef = GameDefinitions.ToastCategoryDefinitions[category];
			// Labels refers to the definition's own dictionary instance rather than a copy.
			Labels = catDef.Labels;
		}
	}
}
