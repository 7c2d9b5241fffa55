/*
 * Shows one filter toggle of the activity log with the filter's labels. It raises _onFilterChange
 * when the toggle changes, and listeners read the current state through IsEnabled.
 */
using System;
using Lorsalio;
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
    public class ActivityLogFilterEntryView : ItemView<ActivityLogFilterEntry> {
        [SerializeField]
        public Toggle FilterToggle;

        /// <summary>
        /// Starts with an empty handler, so raising it with no subscribers does not throw.
        /// </summary>
        public event Action _onFilterChange = () => { };

       

        public override void Refresh() {
            if (Item != null) {
                BindingUtils.PopulateStrings<LabelTypes>(Labels, Item.Labels);
            }
        }

        /// <summary>
        /// The passed value is ignored; listeners read FilterToggle.isOn instead.
        /// </summary>
        public void ChangeFilter(bool toggle) {
            _onFilterChange();
        }

        public bool IsEnabled() {
            return FilterToggle.isOn;
        }


    }
}
