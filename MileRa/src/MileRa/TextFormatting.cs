using System;
using System.Text;
using UnityEngine;

namespace MileRa
{
    public static class TextFormatting
    {
        /// <summary>
        /// Map coordinates as whole numbers, e.g. "X:12 Y:-3".
        /// </summary>
        public static string FormatLocation(Vector2 location)
        {
            return string.Format("X:{0} Y:{1}", (int)location.x, (int)location.y);
        }

        /// <summary>
        /// The character set held by an InvalidCharacters setting, or an empty string when the
        /// setting is not loaded.
        /// </summary>
        public static string GetInvalidCharacters(GlobalSettings setting)
        {
            return GameDefinitions.GlobalSettingAsString(setting) ?? string.Empty;
        }

        /// <summary>
        /// Removes every occurrence of each character in characters from input.
        /// </summary>
        public static string Strip(string input, string characters)
        {
            if (string.IsNullOrEmpty(input) || string.IsNullOrEmpty(characters))
            {
                return input;
            }

            var result = new StringBuilder(input.Length);
            foreach (char c in input)
            {
                if (characters.IndexOf(c) < 0)
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Formats a setting value by its value type. Durations are seconds and percentages whole
        /// percents. As a delta, a positive value gets a leading "+".
        /// </summary>
        public static string FormatValue(int value, ValueTypes valueType, bool asDelta)
        {
            string sign = value < 0 ? "-" : (asDelta && value > 0 ? "+" : string.Empty);
            int magnitude = Math.Abs(value);

            switch (valueType)
            {
                case ValueTypes.NoValue:
                    return string.Empty;
                case ValueTypes.Percent:
                    return sign + magnitude + "%";
                case ValueTypes.Multiplier:
                    return sign + "x" + magnitude;
                case ValueTypes.Duration:
                case ValueTypes.DurationTotal:
                    return sign + TimeFormatting.LocaliseDuration(TimeSpan.FromSeconds(magnitude), false);
                case ValueTypes.DurationDynamic:
                    return sign + TimeFormatting.LocaliseDuration(TimeSpan.FromSeconds(magnitude), true);
                default:
                    return sign + magnitude;
            }
        }
    }
}
