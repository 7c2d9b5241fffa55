/*
 * Supplies the purchase-callback parameters for a store bundle page. For a draw-pack bundle, it
 * picks where to go after purchase from the graphics settings: the card draw animation overlay
 * when that animation is enabled, otherwise the draw results dialog. Awake makes the first choice
 * and installs Parameters as the page parameters. OnEnable repeats the choice each time the
 * component is enabled and resets the unchosen target to None. This way a setting changed since
 * the last enable never leaves both targets set. Other bundle types leave both targets untouched.
 */
using Lorsalio.UI;
using UnityEngine;

namespace MileRa
{
    public class StoreBundlePurchaseCallbackParameterComponent : GuiPageParameterComponent
    {
        public StoreBundlePurchaseCallbackParameters Parameters = new StoreBundlePurchaseCallbackParameters();

        /// <summary>
        /// Defaults to Gold, for which neither Awake nor OnEnable touches the dialog or overlay
        /// targets.
        /// </summary>
        [SerializeField] private StoreBundleItemTypes bundleType = StoreBundleItemTypes.Gold;

        public void Awake()
        {
            // Customize transition based on opening bundle type
            if (bundleType == StoreBundleItemTypes.DrawPack)
            {
                // Premium Card Pack Bundle
                if (MonoSingleton<GraphicsSettingManager>.Instance.EnableCardDrawAnimation)
                {
                    // Card Draw Animation overlay
                    Parameters.OverlayToShow = GuiPageIdentifier.s_overlay_card_draw_animation;
                }
                else
                {
                    // Card Draw Results dialog
                    Parameters.DialogToShow = GuiPageIdentifier.s_dialog_card_draw_results_page;
                }
            }
            // Must happen in Awake, because OnEnable casts m_pageParameters and Unity runs Awake
            // before the first OnEnable of the same component.
            m_pageParameters = Parameters;
        }

        public void OnEnable()
        {
            if (bundleType == StoreBundleItemTypes.DrawPack)
            {
                // Premium Card Pack Bundle
                if (MonoSingleton<GraphicsSettingManager>.Instance.EnableCardDrawAnimation)
                {
                    // Card Draw Animation overlay
                    (m_pageParameters as StoreBundlePurchaseCallbackParameters).OverlayToShow = GuiPageIdentifier.s_overlay_card_draw_animation;
                    (m_pageParameters as StoreBundlePurchaseCallbackParameters).DialogToShow = GuiPageIdentifier.None;
                }
                else
                {
                    // Card Draw Results dialog
                    (m_pageParameters as StoreBundlePurchaseCallbackParameters).DialogToShow = GuiPageIdentifier.s_dialog_card_draw_results_page;
                    (m_pageParameters as StoreBundlePurchaseCallbackParameters).OverlayToShow = GuiPageIdentifier.None;
                }
            }
        }
    }
}
