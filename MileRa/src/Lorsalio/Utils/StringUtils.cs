using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Lorsalio.Utils
{
    public static class StringUtils
    {
        // A format item such as {0}, {1,5} or {2:N0}; escaped braces ({{0}}) are not items.
        static readonly Regex FormatItem = new Regex(@"(?<!\{)(?:\{\{)*\{(\d+)[^{}]*\}");

        /// <summary>
        /// How many different argument indexes the format string uses: "{0} {1} {0}" gives 2.
        /// </summary>
        public static int GetStringArgsUniqueCount(string format)
        {
            HashSet<string> indexes = new HashSet<string>();
            foreach (Match match in FormatItem.Matches(format))
            {
                indexes.Add(match.Groups[1].Value);
            }
            return indexes.Count;
        }

        /// <summary>
        /// A format string of count items joined by separator: 3 and ", " give "{0}, {1}, {2}".
        /// </summary>
        public static string BuildFormat(int count, string separator)
        {
            StringBuilder format = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                if (i > 0) format.Append(separator);
                format.Append('{').Append(i).Append('}');
            }
            return format.ToString();
        }
    }
}
