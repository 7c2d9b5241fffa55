/*
 * Shows and edits how one notification category is delivered, through an in-game toast toggle and
 * a push toggle. Refresh copies the item's category and flags into the toggles, fills images and
 * labels from that category's toast definition, then attaches the listener. After that, any toggle
 * change sends both current flags for the remembered category to the server.
 */
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
    public class NotificationSettingEntryView : ItemView<NotificationSettingEntry>
    {

        [SerializeField]
        public Toggle ToastToggle;
        [SerializeField]
        public Toggle PushToggle;

        NotificationCategories Category;

        public override void Refresh()
        {
            if (Item != null)
            {
                ToastCategoryDefinition definition = GameDefinitions.ToastCategoryDefinitions[Item.Category];
                Category = Item.Category;
                ToastToggle.isOn = Item.ReceiveOnline;
                PushToggle.isOn = Item.ReceiveOffline;

                int crcDefault = CRCUtils.DefaultSprite;
                // An image CRC with no Sprite asset in the bundle registry falls back to the
                // default sprite CRC, and a missing label falls back to Strings.NONE.
                BindingUtils.PopulateCRCs<ImageTypes, int, Sprite>(Images, definition.Images, crc => BundleRegistry.AssetExists<Sprite>(crc) ? crc : crcDefault);
                BindingUtils.PopulateStringsWithDefault(Labels, definition.Labels, Strings.NONE);

                // Removing before adding keeps one listener per toggle across repeated refreshes.
                // On a later refresh the previous listener is still attached while isOn is set
                // above, so a changed value already sends a packet then.
                ToastToggle.onValueChanged.RemoveListener(ChangeSetting);
                ToastToggle.onValueChanged.AddListener(ChangeSetting);
                PushToggle.onValueChanged.RemoveListener(ChangeSetting);
                PushToggle.onValueChanged.AddListener(ChangeSetting);
            }
        }

        public void ChangeSetting(bool toggle)
        {
            var packet = new SetNotificationSetting() { category = (int)Category, receiveOnline = ToastToggle.isOn, receiveOffline = PushToggle.isOn };
            GameServer4X.Send(packet);
        }
    }
}
