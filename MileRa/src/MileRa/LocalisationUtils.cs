/*
 * Extension helpers that turn ark and squad states into localised strings that may include a
 * location, plus a cached list of month abbreviations. Each state method prefers the definition's
 * Description label and fills its one parameter with a location. That location comes from the task
 * (the end for outbound, the start for returning) or from the given current location. If there is
 * no description or no location, it falls back to the State label without parameters.
 */
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.UI;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;
using StringTable = Lorsalio.Localisation.StringTable;

namespace MileRa
{
    public static class LocalisationUtils
    {
        /// <summary>
        /// Filled on the first GetMonthStrings call and kept afterwards, so it holds the strings
        /// from that first lookup even if the table changes later.
        /// </summary>
        static string[] cachedMonthStrings;

        public static OptionallyLocalisedString LocaliseArkState(this ArkStates arkState, Vector2? currentLocation = null, Task task = null)
        {
            ArkStateDefinition definition = GameDefinitions.ArkStateDefinitions[arkState];
            // A missing Description leaves labelString at 0, which selects the State-label
            // fallback.
            Strings labelString = 0;
            definition.Labels.TryGetValue(LabelTypes.Description, out labelString);
            if (labelString != 0)
            {
                OptionallyLocalisedString str = new OptionallyLocalisedString(labelString);

                Vector2? location = null;
                
                // Find our target location so we can show it instead of the 'deploying' text
                if(task != null)
                {
                    if (arkState == ArkStates.Deploying)
                    {
                        location = new Vector2(task.endLocation.x, task.endLocation.y);
                    }
                    else if (arkState == ArkStates.Returning || arkState == ArkStates.Routed)
                    {
                        // Returning and Routed both show the start location, where the ark set out
                        // from.
                        location = new Vector2(task.startLocation.x, task.startLocation.y);
                    }
                }
                else
                {
                    location = currentLocation;
                }

                // We're going to use some string interpolation to display our string as a location
                if (location != null)
                {
                    // Unity's Vector2 equality allows tiny differences, so a location just off the
                    // city's position still counts as the city.
                    if(location.Value == PlayerState.me.CityLocation)
                    {
                        // The player's own city is shown by name instead of coordinates, passed as
                        // a literal because it is already localised.
                        str.AddParameter(StringTable.GetString(Strings.MENU_CITY), false);
                    }
                    else
                    {
                        str.AddParameter(TextFormatting.FormatLocation(location.Value), false);
                    }

                    return str;
                }
            }

            // Uses the indexer directly, so the definition must have a State label.
            return new OptionallyLocalisedString(definition.Labels[LabelTypes.State]);
        }

        /// <summary>
        /// Works like LocaliseArkState, but only Returning uses the start location and there is no
        /// own-city name substitution.
        /// </summary>
        public static OptionallyLocalisedString LocaliseSquadState(this SquadStates squadState, Vector2? currentLocation = null, Task task = null)
        {
            SquadStateDefinition definition = GameDefinitions.SquadStateDefinitions[squadState];
            Strings labelString = 0;
            definition.Labels.TryGetValue(LabelTypes.Description, out labelString);
            if (labelString != 0)
            {
                OptionallyLocalisedString str = new OptionallyLocalisedString(labelString);

                Vector2? location = null;

                // Find our target location so we can show it instead of the 'deploying' text
                if (task != null)
                {
                    if (squadState == SquadStates.Deploying)
                    {
                        location = new Vector2(task.endLocation.x, task.endLocation.y);
                    }
                    else if (squadState == SquadStates.Returning)
                    {
                        location = new Vector2(task.startLocation.x, task.startLocation.y);
                    }
                }
                else
                {
                    location = currentLocation;
                }

                // We're going to use some string interpolation to display our string as a location
                if (location != null) {
                    str.AddParameter(TextFormatting.FormatLocation(location.Value), false);

                    return str;
                }
            }

            return new OptionallyLocalisedString(definition.Labels[LabelTypes.State]);
        }

        /// <summary>
        /// Returns the shared cached array itself, so a caller writing into it changes what every
        /// later caller sees.
        /// </summary>
        public static string[] GetMonthStrings()
        {
            if(cachedMonthStrings == null)
            {
                // Ordered January to December, so index 0 is January.
                Strings[] monthStrings = new Strings[]
                {
                    Strings.MENU_MONTH_ABBREV_JAN,
                    Strings.MENU_MONTH_ABBREV_FEB,
                    Strings.MENU_MONTH_ABBREV_MAR,
                    Strings.MENU_MONTH_ABBREV_APR,
                    Strings.MENU_MONTH_ABBREV_MAY,
                    Strings.MENU_MONTH_ABBREV_JUN,
                    Strings.MENU_MONTH_ABBREV_JUL,
                    Strings.MENU_MONTH_ABBREV_AUG,
                    Strings.MENU_MONTH_ABBREV_SEP,
                    Strings.MENU_MONTH_ABBREV_OCT,
                    Strings.MENU_MONTH_ABBREV_NOV,
                    Strings.MENU_MONTH_ABBREV_DEC
                };

                cachedMonthStrings = new string[monthStrings.Length];
                for(int i = 0; i < monthStrings.Length; i++)
                {
                    cachedMonthStrings[i] = StringTable.GetString(monthStrings[i]);
                }
            }

            return cachedMonthStrings;
        }
    }
}
