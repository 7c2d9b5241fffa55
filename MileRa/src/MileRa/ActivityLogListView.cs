/*
 * Filters the activity log so that, while the player is in an alliance, alliance notifications
 * from before the latest join are hidden.
 */
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa {
    public class ActivityLogListView : DynamicListView<ActivityLogEntryView, ActivityLogEntry> {
        public override bool IncludeItem(ActivityLogEntry item) {
            ToastDataDefinition toastData = GameDefinitions.ToastDefinitions[item.toastType];
            if(toastData.Category == NotificationCategories.Alliance && PlayerState.me.Alliance != null ) {
                // Alliance entries are decided here alone; base.IncludeItem is not consulted for
                // them.
                return TimeUtils.FromUnixTime(item.timestamp) > PlayerState.me.LastAllianceJoinTime;
            }
            return base.IncludeItem(item);
        }
    }
}
