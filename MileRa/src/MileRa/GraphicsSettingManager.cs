/*
 * Keeps two animation switches on a singleton component and ties them to PropertyStore: Awake
 * registers Save and Load, and OnDestroy removes both again. Save writes each switch under its
 * key, and Load reads each back only when present.
 */
using UnityEngine;

namespace MileRa
{
    /// <summary>
    /// Holds the player's graphics choices and saves them with the other settings. Both
    /// animations are on until the player turns them off.
    /// </summary>
    public class GraphicsSettingManager : MonoSingleton<GraphicsSettingManager>
    {
        /// <summary>
        /// These keys are the names the switches are saved under; renaming one leaves an earlier
        /// save's value unread, so that switch keeps its current value.
        /// </summary>
        private const string cardDrawAnimationSaveKey = "graphics_card_draw_animation";
        private const string synthesisAnimationSaveKey = "graphics_synthesis_animation";

        public bool EnableCardDrawAnimation { get; set; } = true;
        public bool EnableSynthesisAnimation { get; set; } = true;
        //=========================================================
        protected override void Awake()
        {
            base.Awake();
            PropertyStore.AddSaveHandler(Save);
            PropertyStore.AddLoadHandler(Load, true);
        }
        //=========================================================
        protected virtual void OnDestroy()
        {
            // After this, PropertyStore no longer holds handlers bound to this destroyed
            // component.
            PropertyStore.RemoveSaveHandler(Save);
            PropertyStore.RemoveLoadHandler(Load);
        }
        //=========================================================
        private void Save(PropertyList propertyList)
        {
            propertyList.AddProperty(cardDrawAnimationSaveKey, EnableCardDrawAnimation);
            propertyList.AddProperty(synthesisAnimationSaveKey, EnableSynthesisAnimation);
        }

        private void Load(PropertyList propertyList, bool isNewFile)
        {
            // An absent key keeps the current value.
            if (propertyList.PropertyValid(cardDrawAnimationSaveKey))
            {
                // bool.Parse accepts "True" or "False" in any letter case and throws on any other
                // text.
                EnableCardDrawAnimation = bool.Parse(propertyList.AsString(cardDrawAnimationSaveKey));
            }
            if (propertyList.PropertyValid(synthesisAnimationSaveKey))
            {
                EnableSynthesisAnimation = bool.Parse(propertyList.AsString(synthesisAnimationSaveKey));
            }
        }
    }
}
