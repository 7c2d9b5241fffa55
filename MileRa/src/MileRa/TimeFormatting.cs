/*
 * Turns a TimeSpan into display text, either as a clock-style string or as one or two localised
 * unit phrases. Each unit phrase comes from a localised format string filled with the count, so
 * its wording is set by the string table, not here.
 */
using Lorsalio.Localisation;
using System;
using System.Text;

namespace MileRa
{
    public static class TimeFormatting
    {
        public static string LocaliseDuration(TimeSpan duration, bool dynamic, string spacer = " ", string separator = ":", bool largestUnitOnly = false, bool includeLeadingZeros = false)
        {
            var returnString = new StringBuilder();

            // Clock mode gives an optional day phrase, then hh:mm:ss or mm:ss, and largestUnitOnly
            // has no effect here. For example, 1 day 2 h 3 m 4 s with default arguments gives the
            // day phrase, a space, then 02:03:04. A span of 5 m 7 s gives 05:07, or 00:05:07 with
            // includeLeadingZeros.
            if (dynamic)
            {
                if (duration.Days > 0)
                {
                    returnString.Append(string.Format(StringTable.GetString(Strings.TIME_DAYS), duration.Days));
                    returnString.Append(spacer);
                }

                // Hours are forced whenever days are shown, so 1 day 0 h 5 m gives the day phrase
                // followed by 00:05:00.
                if (duration.Hours > 0 || duration.Days > 0 || includeLeadingZeros)
                {
                    returnString.Append(duration.Hours.ToString("D2"));
                    returnString.Append(separator);
                }
                returnString.Append(duration.Minutes.ToString("D2"));
                returnString.Append(separator);
                returnString.Append(duration.Seconds.ToString("D2"));
            }
            else
            {
                // Phrase mode shows the largest non-zero unit. Unless largestUnitOnly is set, it
                // adds the next smaller unit only when that unit is non-zero, and it never skips
                // past a zero unit. For example, 1 day 0 h 30 m shows only the day phrase.
                if (duration.Days > 0)
                {
                    if (duration.Hours > 0 && !largestUnitOnly)
                    {
                        returnString.Append(string.Format(StringTable.GetString(Strings.TIME_DAYS), duration.Days));
                        returnString.Append(spacer);
                        returnString.Append(string.Format(StringTable.GetString(Strings.TIME_HOURS), duration.Hours));
                    }
                    else
                    {
                        returnString.Append(string.Format(StringTable.GetString(Strings.TIME_DAYS), duration.Days));
                    }
                }
                else if (duration.Hours > 0)
                {
                    if (duration.Minutes > 0 && !largestUnitOnly)
                    {
                        returnString.Append(string.Format(StringTable.GetString(Strings.TIME_HOURS), duration.Hours));
                        returnString.Append(spacer);
                        returnString.Append(string.Format(StringTable.GetString(Strings.TIME_MINUTES), duration.Minutes));
                    }
                    else
                    {
                        returnString.Append(string.Format(StringTable.GetString(Strings.TIME_HOURS), duration.Hours));
                    }
                }
                else if (duration.Minutes > 0)
                {
                    if (duration.Seconds > 0 && !largestUnitOnly)
                    {
                        returnString.Append(string.Format(StringTable.GetString(Strings.TIME_MINUTES), duration.Minutes));
                        returnString.Append(spacer);
                        returnString.Append(string.Format(StringTable.GetString(Strings.TIME_SECONDS), duration.Seconds));
                    }
                    else
                    {
                        returnString.Append(string.Format(StringTable.GetString(Strings.TIME_MINUTES), duration.Minutes));
                    }
                }
                else if (duration.Seconds > 0)
                {
                    returnString.Append(string.Format(StringTable.GetString(Strings.TIME_SECONDS), duration.Seconds));
                }
                else
                {
                    // Reached when days, hours, minutes and seconds are all zero or negative, so a
                    // zero duration, a negative one or one under a second shows the long seconds
                    // phrase with 0.
                    returnString.Append(string.Format(StringTable.GetString(Strings.TIME_SECONDS_LONG), 0));
                }
            }

            return returnString.ToString();
        }
    }
}
