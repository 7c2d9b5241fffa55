/*
 * Drives one row in a language list, either the default row or a row for one fixed language,
 * grouped with its sibling rows through a shared ToggleGroup. A setup call must come first because
 * it decides what ChangeSetting does. When the toggle turns on, the row clears or sets the
 * language override. On any change, the language now in effect is sent to the game server.
 */
using Lorsalio.Localisation;
using Lorsalio.Server;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
	public class LanguageSettingEntryView : MonoBehaviour
	{
        public Toggle LanguageToggle;
        public LocalisedUIString TitleText;

        private bool isDefaultOption;
        private Languages languageOption;
        
        public void SetupForDefaultOption(ToggleGroup toggleGroup)
        {
            isDefaultOption = true;

            // The default row starts on only when no override is active; a language row starts on
            // only when an override is active and names its language.
            LanguageToggle.isOn = !Language.IsLanguageOverriden();
            LanguageToggle.group = toggleGroup;
            TitleText.Identifier = Strings.LANGUAGE_DEFAULT;
        }

        public void SetupForLanguage(Languages language, ToggleGroup toggleGroup)
        {
            isDefaultOption = false;
            languageOption = language;

            LanguageToggle.isOn = Language.IsLanguageOverriden() && (Language.GetLanguage() == language);
            LanguageToggle.group = toggleGroup;

            // The label key is a CRC of "LANGUAGE_" followed by the enum name, computed with the
            // Upper case option and cast to a Strings identifier.
            int key = Lorsalio.Utils.CRCUtils.GenerateInt(string.Format("LANGUAGE_{0}", language.ToString()), Lorsalio.Utils.CRCUtils.Case.Upper);
            TitleText.Identifier = (Strings)key;
        }

        public void ChangeSetting(bool toggle)
        {
            if (toggle)
            {
                if (isDefaultOption)
                {
                    Language.ClearOverrideLanguage();
                }
                else
                {
                    Language.OverrideLanguage(languageOption);
                }
            }

            // This also runs when the toggle turns off, so a switch inside the group can send a
            // packet for the row turning off as well, carrying whatever language is current at
            // that moment.
            var packet = new ChangeLanguage() { language = (int)Language.GetLanguage() };
            GameServer4X.Send(packet);
        }

    }
}
