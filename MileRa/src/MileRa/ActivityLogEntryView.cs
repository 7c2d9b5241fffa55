/*
 * Shows one activity log entry. Refresh copies the title, message, timestamp, resource list and
 * bookmark into bindables. It then picks images from the notification category of the entry's
 * toast type. When Item is null nothing is written, so the bindables keep the values from the last
 * entry.
 */
using System.Collections.Generic;
using Lorsalio;
using BundleRegistry = Lorsalio.BundleRegistry;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileRa {
    public class ActivityLogEntryView : ItemView<ActivityLogEntry> {
        public readonly Bindable<bool> HasResources = new Bindable<bool>();
        public readonly Bindable<List<ResourceAmount>> Contents = new Bindable<List<ResourceAmount>>();
        public readonly Bindable<string> Title = new Bindable<string>();
        public readonly Bindable<string> Message = new Bindable<string>();
        public readonly Bindable<bool> HasBookmark = new Bindable<bool>();
        public readonly Bindable<BookmarkData> BookmarkData = new Bindable<BookmarkData>();
        public readonly Bindable<ulong> TimeStamp = new Bindable<ulong>();

        public override void Refresh() {
            if (Item != null) {
                // A null list and an empty list both give false, while Contents still receives the
                // list as it is.
                HasResources.Value = (Item.resourceList != null && Item.resourceList.Count > 0);
                Contents.Value = Item.resourceList;
                HasBookmark.Value = !(Item.bookmarkData == null);
                this.BookmarkData.Value = Item.bookmarkData;
               
                Title.Value = Item.title.ToString();
                Message.Value = Item.message.ToString();
                TimeStamp.Value = Item.timestamp;

                int crcDefault = CRCUtils.DefaultSprite;
                // The toast type maps to a toast definition, and that definition's category
                // selects the category images.
                NotificationCategories category = GameDefinitions.ToastDefinitions[Item.toastType].Category;
                // Any image CRC that has no sprite asset in the bundle registry is replaced by the
                // default sprite CRC, so missing art falls back to one shared sprite.
                BindingUtils.PopulateCRCs<ImageTypes, int, Sprite>(Images, 
                    GameDefinitions.ToastCategoryDefinitions[category].Images, 
                    (crc) => { return BundleRegistry.AssetExists<Sprite>(crc) ? crc : crcDefault; });
            } 
        }
    }
}
