using System;
using MileRa;
using UnityEngine;

namespace Lorsalio.Localisation
{
    /// <summary>
    /// The language the game is shown in: the one the player chose in the settings, else the
    /// device's language, else US English.
    /// </summary>
    public static class Language
    {
        const string OverrideKey = "LanguageOverride";

        public static event Action<Languages> OnLanguageChanged = delegate { };

        public static Languages GetLanguage()
        {
            Languages language;
            if (Enum.TryParse(PlayerPrefs.GetString(OverrideKey), out language))
            {
                return language;
            }
            return FromSystemLanguage(Application.systemLanguage.ToString());
        }

        public static bool IsLanguageOverriden()
        {
            return !string.IsNullOrEmpty(PlayerPrefs.GetString(OverrideKey));
        }

        public static void OverrideLanguage(Languages language)
        {
            PlayerPrefs.SetString(OverrideKey, language.ToString());
            OnLanguageChanged(language);
        }

        public static void ClearOverrideLanguage()
        {
            PlayerPrefs.SetString(OverrideKey, string.Empty);
            OnLanguageChanged(GetLanguage());
        }

        /// <summary>
        /// Device languages are matched by name; the three whose names differ are mapped here.
        /// </summary>
        static Languages FromSystemLanguage(string systemLanguage)
        {
            switch (systemLanguage)
            {
                case "English": return Languages.EnglishUS;
                case "Portuguese": return Languages.PortugueseBrazil;
                case "Chinese": return Languages.ChineseSimplified;
            }

            Languages language;
            return Enum.TryParse(systemLanguage, out language) ? language : Languages.EnglishUS;
        }
    }
}
