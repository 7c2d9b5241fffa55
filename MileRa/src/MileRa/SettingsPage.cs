/*
 * Fills a scrolling settings panel with entries for one of four categories, notification, audio,
 * graphics or language, chosen through toggle callbacks that set CurrentType and rebuild the
 * content. Audio and graphics each spawn a single prefab, and language spawns a default option
 * plus one entry per localised language. Notification entries come from the game server: a request
 * is sent, and entries are spawned when the result event fires. Hiding the page unsubscribes from
 * that event, saves the property store and destroys all spawned entries.
 */
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.Utils;
using Lorsalio.UI;
using UnityEngine;
using static Lorsalio.Server.NotificationSetting;
using Lorsalio.Server;
using UnityEngine.UI;
using Lorsalio.UI.Binding;

namespace MileRa {
    public class SettingsPage : GuiPageContent {
        [SerializeField]
        private GameObject notificationSettingPrefab;

        [SerializeField]
        private GameObject audioSettingPrefab;

        [SerializeField]
        private GameObject graphicsSettingPrefab;

        [SerializeField]
        private GameObject languageSettingPrefab;

        [SerializeField]
        private RectTransform scrollContentParent;

        [SerializeField]
        private ToggleGroup toggleGroup;

        private List<GameObject> settingObjects = new List<GameObject>();

        public readonly Bindable<SettingTypes> CurrentType = new Bindable<SettingTypes>(SettingTypes.Notification);

        public override void OnShow(GuiPageParameters parameters) {
            // Subscribed before RepopulateContent, because the default Notification category sends
            // a server request whose result arrives through this event.
            GameServer4X._onNotificationSettingResult += OnNotificationSettingsResult;

            RepopulateContent();
        }

        public override void OnHide(GuiPageParameters parameters) {
            GameServer4X._onNotificationSettingResult -= OnNotificationSettingsResult;
            PropertyStore.Save();

            scrollContentParent.gameObject.DestroyChildren();
            settingObjects.Clear();
        }

        /// <summary>
        /// Unity toggles in a group also report false when switched off, so only the true call
        /// rebuilds the panel.
        /// </summary>
        public void ShowNotificationSettings(bool toggleOn) {
            if (toggleOn) {
                CurrentType.Value = SettingTypes.Notification;
                RepopulateContent();
            }
        }

        public void ShowAudioSettings(bool toggleOn) {
            if (toggleOn) {
                CurrentType.Value = SettingTypes.Audio;
                RepopulateContent();
            }
        }

        public void ShowGraphicSettings(bool toggleOn) {
            if (toggleOn) {
                CurrentType.Value = SettingTypes.Graphics;
                RepopulateContent();
            }
        }

        public void ShowLanguageSettings(bool toggleOn) {
            if (toggleOn) {
                CurrentType.Value = SettingTypes.Language;
                RepopulateContent();
            }
        }

        private void RepopulateContent() {
            scrollContentParent.gameObject.DestroyChildren();

            // Moves the content along its own y axis by minus its current world y. For unrotated,
            // unscaled content this puts it back at world y 0 before new entries are added.
            scrollContentParent.Translate(0f, -scrollContentParent.position.y, 0f);

            settingObjects.Clear();

            switch (CurrentType.Value) {
                case SettingTypes.Notification:
                    // Nothing is spawned here. Entries appear later in
                    // OnNotificationSettingsResult, one per returned setting.
                    RequestNotificationSettings();
                    break;

                case SettingTypes.Audio:
                    PopulateAudioSettings();
                    break;

                case SettingTypes.Language:
                    PopulateLanguageSettings();
                    break;

                case SettingTypes.Graphics:
                    PopulateGraphicsSettings();
                    break;

                default:
                    break;
            }
        }

        private void RequestNotificationSettings() {
            NotificationSettingRequest notificationSettingRequest = new NotificationSettingRequest();
            GameServer4X.Send(notificationSettingRequest);
        }

        /// <summary>
        /// If no notification prefab is assigned, the result is ignored and no entries are created.
        /// </summary>
        private void OnNotificationSettingsResult(NotificationSettingResult result) {
            foreach (NotificationSetting notificationSetting in result.setting) {
                if (notificationSettingPrefab) {
                    GameObject go = notificationSettingPrefab.SpawnPrefab(scrollContentParent);
                    NotificationSettingEntryView notificationSettingEntryView = go.GetComponent<NotificationSettingEntryView>();
                    notificationSettingEntryView.Item = new NotificationSettingEntry(notificationSetting);
                }
            }
        }

        private void PopulateAudioSettings() {
            audioSettingPrefab.SpawnPrefab(scrollContentParent);
        }

        private void PopulateGraphicsSettings() {
            graphicsSettingPrefab.SpawnPrefab(scrollContentParent);
        }

        private void PopulateLanguageSettings() {
            // The default option is spawned first, so it sits above the per-language entries.
            // Every entry is given the same toggleGroup.
            GameObject defaultOption = languageSettingPrefab.SpawnPrefab(scrollContentParent);
            LanguageSettingEntryView defaultView = defaultOption.GetComponent<LanguageSettingEntryView>();
            defaultView.SetupForDefaultOption(toggleGroup);

            foreach (LanguageDefinition localize in GameDefinitions.LanguageDefinitions.Values) {
                if (localize.Localised) {
                    GameObject go = languageSettingPrefab.SpawnPrefab(scrollContentParent);
                    LanguageSettingEntryView settingView = go.GetComponent<LanguageSettingEntryView>();
                    settingView.SetupForLanguage(localize.Language, toggleGroup);
                }
            }
        }
    }
}
