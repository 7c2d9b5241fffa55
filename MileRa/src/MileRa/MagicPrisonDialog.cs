/*
 * Lists player ids for the magic prison, filtered to all subjects, to subjects not yet captive, or
 * to current captives. It also exposes captive count, capacity and whether there is room. Refresh
 * recomputes everything from the local player's state. It runs on show and reset, on each filter
 * change, and on every player state update while the dialog is visible. The chosen filter is saved
 * and restored through PropertyStore under a fixed key.
 */
using UnityEngine;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
    public class MagicPrisonDialog : GuiPageContent
    {
        public enum PlayerFilterTypes
        {
            PotentialCaptives,
            CurrentCaptives,
            All
        }

        public readonly Bindable<List<string>> PlayerIds = new Bindable<List<string>>(new List<string>());
        public readonly Bindable<PlayerFilterTypes> CurrentFilterType = new Bindable<PlayerFilterTypes>();
        public readonly Bindable<int> MaxCaptives = new Bindable<int>();
        public readonly Bindable<int> CaptiveCount = new Bindable<int>();
        public readonly Bindable<bool> PrisonHasSpace = new Bindable<bool>();

        string filterTypeSaveKey = "MagicPrisonFilterType";

        public override void OnShow(GuiPageParameters parameters)
        {
            Refresh();
            // Subscribing here and unsubscribing in OnHide keeps the list live only while the page
            // is shown.
            PlayerState._onUpdatePlayerState += Refresh;
        }

        public override void OnReset(GuiPageParameters parameters)
        {
            Refresh();
        }

        public override void OnHide(GuiPageParameters parameters)
        {
            PlayerState._onUpdatePlayerState -= Refresh;
        }

        /// <summary>
        /// Each filter method sets the filter before refreshing, so the list matches the new choice
        /// at once.
        /// </summary>
        public void FilterAll()
        {
            CurrentFilterType.Value = PlayerFilterTypes.All;
            Refresh();
        }

        public void FilterPotentialCaptives()
        {
            CurrentFilterType.Value = PlayerFilterTypes.PotentialCaptives;
            Refresh();
        }

        public void FilterCurrentCaptives()
        {
            CurrentFilterType.Value = PlayerFilterTypes.CurrentCaptives;
            Refresh();
        }

        protected virtual void Awake()
        {
            // The handlers are registered for the object's whole lifetime, unlike the player-state
            // subscription, so the filter persists even while the page is hidden.
            PropertyStore.AddSaveHandler(SaveHandler);
            PropertyStore.AddLoadHandler(LoadHandler, true);
        }

        protected virtual void OnDestroy()
        {
            PropertyStore.RemoveSaveHandler(SaveHandler);
            PropertyStore.RemoveLoadHandler(LoadHandler);
        }

        void SaveHandler(PropertyList properties)
        {
            // The filter is stored as its int value and cast back on load.
            properties.AddProperty<int>(filterTypeSaveKey, (int)CurrentFilterType.Value);
        }

        void LoadHandler(PropertyList properties, bool isNewFile)
        {
            // Without a stored value, the filter keeps its current value, which is the enum
            // default PotentialCaptives unless set otherwise.
            if (properties.PropertyValid(filterTypeSaveKey))
            {
                CurrentFilterType.Value = (PlayerFilterTypes)properties.AsInt(filterTypeSaveKey);
            }
        }

        void Refresh()
        {
            Player me = PlayerState.me;
            if (me == null) 
            {
                // With no local player, only the list is emptied; the counts and space flag keep
                // their last values.
                PlayerIds.Value.Clear();
                PlayerIds.MarkChanged();
                return;
            }

            CaptiveCount.Value = me.HeroInfo.Captives.Count;
            MaxCaptives.Value = GameDefinitions.GlobalSettingAsInt(GlobalSettings.PrisonCapacity);
            // True only while captives are strictly below the PrisonCapacity setting; for example,
            // 3 of 3 means no space.
            PrisonHasSpace.Value = (CaptiveCount.Value < MaxCaptives.Value);

            if (CurrentFilterType.Value == PlayerFilterTypes.CurrentCaptives)
            {
                // The captives list itself is bound; the other filters below build a new list from
                // the subjects.
                PlayerIds.Value = me.HeroInfo.Captives;
                PlayerIds.MarkChanged();
            }
            else
            {
                List<string> subjects = new List<string>(me.HeroInfo.Subjects);
                if (CurrentFilterType.Value == PlayerFilterTypes.PotentialCaptives)
                {
                    // Working on a copy leaves the hero's subject list untouched. For example,
                    // subjects a, b, c with captive b give a, c here, while All gives a, b, c.
                    subjects.RemoveAll(id => me.HeroInfo.Captives.Contains(id));
                }

                PlayerIds.Value = subjects;
                PlayerIds.MarkChanged();
            }
        }
    }
}
