/*
 * Fills the alliance list from bindable alliances keyed by alliance id. It then links each created
 * view to its bindable so later changes reach the view.
 */
using System;
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;

namespace MileRa {
    public class AllianceBinderListView : DynamicListView<AllianceView, AllianceData> {

        public DictionaryWithNew<String, Bindable<AllianceData>> BindableItems {
            set {
                Items.Clear();
                if (value != null)
                    foreach (KeyValuePair<String, Bindable<AllianceData>> pair in value)
                        if (pair.Value != null && IncludeItem(pair.Value.Value))
                            items.Add(pair.Value.Value);

                // Refresh has to run before binding, because it creates the views that are bound
                // below.
                Refresh();

                if (value != null)
                    foreach (var view in views)
                        if (view != null && view.Item != null)
                            value[view.Item.AllianceDefinition.allianceId].BindTo(view.ItemBinding);
            }
        }
    }

}
