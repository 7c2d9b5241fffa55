using System;
using System.Collections;
using System.Collections.Generic;
using Lorsalio.Utils;
using MileRa;
using UnityEngine;

namespace Lorsalio.Localisation
{
    /// <summary>
    /// The localised strings of the current language, keyed by the CRC of the string id. They come
    /// from the server's StringTable message and are cached on disk (CachedStrings) for the next
    /// launch.
    /// </summary>
    public static class StringTable
    {
        /// <summary>
        /// Raised each time a table is applied, so text on screen can be rebuilt.
        /// </summary>
        public static event Action StringsTableHandlers = delegate { };

        static Dictionary<int, string> strings;

        /// <summary>
        /// Hash of the applied table, sent with RequestInitialData so the server only sends a table
        /// when ours differs. Empty while there is none.
        /// </summary>
        public static string Hash { get; private set; } = string.Empty;

        static StringTable()
        {
            GameServer4X._onStringTable += OnStringTable;
        }

        /// <summary>
        /// Applies the cached table if there is one. Without it boot goes on: the table then comes
        /// from the server with the initial data, since the empty Hash asks for it.
        /// </summary>
        public static IEnumerator WaitForStrings()
        {
            if (strings == null)
            {
                var cached = CachedStrings.Load();
                if (cached != null)
                {
                    Apply(cached);
                }
                else
                {
                    Debug.Log("No cached string table; strings will come from the server");
                }
            }
            yield break;
        }

        public static string GetString(Strings id)
        {
            return GetString((int)id);
        }

        /// <summary>
        /// A missing string gives the id's name, so it shows on screen.
        /// </summary>
        public static string GetString(int id)
        {
            string value;
            if (strings != null && strings.TryGetValue(id, out value))
            {
                return value;
            }
            return ((Strings)id).ToString();
        }

        public static string GetStringWithDefault(Strings id, Strings defaultId)
        {
            string value;
            if (strings != null && strings.TryGetValue((int)id, out value))
            {
                return value;
            }
            return GetString(defaultId);
        }

        /// <summary>
        /// Like the game definitions, a table is cached only when it carries a hash.
        /// </summary>
        static void OnStringTable(Lorsalio.Server.StringTable table)
        {
            if (!string.IsNullOrEmpty(table.hash))
            {
                CachedStrings.Save(table);
            }
            Apply(table);
        }

        static void Apply(Lorsalio.Server.StringTable table)
        {
            var loaded = new Dictionary<int, string>(table.strings.Count);
            foreach (var localisedString in table.strings)
            {
                loaded[CRCUtils.GenerateInt(localisedString.id)] = localisedString.content;
            }
            strings = loaded;
            Hash = table.hash;
            Debug.Log(string.Format("String table applied: {0} strings, language {1}", loaded.Count, (Languages)table.language));

            StringsTableHandlers();
        }
    }
}
