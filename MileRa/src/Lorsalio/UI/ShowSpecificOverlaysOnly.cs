/*
 * When this page content is shown, it asks OverlaySystem to show only the listed overlay pages.
 * The conditional list is added when its flag is on and the list is not empty. ToggleOverlays and
 * the ShowConditionalIdentifiers setter reapply the same choice at runtime; the setter does so
 * only when the flag actually changes.
 */
#region

using System.Collections.Generic;
using Lorsalio.Utils;
using UnityEngine;

#endregion

namespace Lorsalio.UI
{
    public class ShowSpecificOverlaysOnly : GuiPageContent
    {
        [SerializeField]
        [HashEnum(typeof(GuiPageIdentifier))]
        private List<GuiPageIdentifier> identifiers = new List<GuiPageIdentifier>();

        [SerializeField]
        private bool showConditionalIdentifiers = true;

        [SerializeField]
        [HashEnum(typeof(GuiPageIdentifier))]
        private List<GuiPageIdentifier> conditionalIdentifiers = new List<GuiPageIdentifier>();

        public override void OnShow(GuiPageParameters parameters)
        {
            ShowPages();
        }

        private void ShowPages()
        {
            // If the flag is off or the conditional list is empty, only the base identifiers are
            // passed.
            if (!showConditionalIdentifiers || conditionalIdentifiers.Count == 0)
            {
                OverlaySystem.Instance.ShowOnlyPages(identifiers);
            }
            else
            {
                // Copying keeps AddRange from changing the serialized list. An identifier present
                // in both lists is passed twice.
                var list = new List<GuiPageIdentifier>(identifiers);
                list.AddRange(conditionalIdentifiers);

                OverlaySystem.Instance.ShowOnlyPages(list);
            }
        }

        public void ToggleOverlays(bool on)
        {
            if (on)
            {
                ShowPages();
            }
            else
            {
                // Turning off calls HideAllPages instead of hiding only the identifiers listed
                // here.
                OverlaySystem.Instance.HideAllPages();
            }
        }

        public bool ShowConditionalIdentifiers
        {
            get => showConditionalIdentifiers;
            set
            {
                if (showConditionalIdentifiers != value)
                {
                    showConditionalIdentifiers = value;
                    // Reapplies the overlays immediately, so changing the flag while shown adds or
                    // removes the conditional pages.
                    ShowPages();
                }
            }
        }
    }
}
