using Lorsalio.UI.Binding;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Lorsalio.UI
{
    /// <summary>
    /// This is a pretty stupid component but very useful.
    /// Just a simple component that opens (and closed when its hidden from being ontop of other pages) overlays it's linked too.
    /// </summary>
    public class EnsureOverlays : GuiPageContent
    {
        /// <summary>
        /// Holds only the overlays this page opened itself, so overlays that were already open are
        /// left alone on hide.
        /// </summary>
        private List<GuiPageIdentifier> overlaysToHide = new List<GuiPageIdentifier>();

        [SerializeField]
        private List<GuiPageIdentifier> identifiers = new List<GuiPageIdentifier>();
        public override void OnShow(GuiPageParameters parameters)
        {
            // Clearing here drops the list from the previous show; the list is not cleared on
            // hide.
            overlaysToHide.Clear();
            for (int i = 0; i < identifiers.Count; i++)
            {
                var page = identifiers[i];
                // An overlay already open is not reopened and not recorded, so another owner keeps
                // control of closing it.
                if (!OverlaySystem.Instance.IsOpen(page))
                {
                    OverlaySystem.Instance.ShowPage(page, null);
                    overlaysToHide.Add(page);
                }
            }
        }

        public override void OnHide(GuiPageParameters parameters)
        {
            for (int i = 0; i < overlaysToHide.Count; i++)
            {
                OverlaySystem.Instance.HidePage(overlaysToHide[i]);
            }
        }

    }
}
