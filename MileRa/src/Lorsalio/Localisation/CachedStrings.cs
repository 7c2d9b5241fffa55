using System;
using System.IO;
using UnityEngine;

namespace Lorsalio.Localisation
{
    /// <summary>
    /// The last string table received from the server, kept as its message in one file under the
    /// persistent data path.
    /// </summary>
    public static class CachedStrings
    {
        public static string GetCachePath()
        {
            return string.Format("{0}/{1}", Application.persistentDataPath, "Strings");
        }

        /// <summary>
        /// Null when there is no file or it cannot be read.
        /// </summary>
        public static Lorsalio.Server.StringTable Load()
        {
            string path = GetCachePath();
            if (!File.Exists(path))
            {
                return null;
            }

            try
            {
                using (var stream = File.OpenRead(path))
                {
                    return Lorsalio.Server.StringTable.ReadFromStream(stream);
                }
            }
            catch (Exception e)
            {
                HLOutput.LogError("Unable to read cached strings: " + e.Message);
                return null;
            }
        }

        public static void Save(Lorsalio.Server.StringTable table)
        {
            try
            {
                using (var stream = File.Create(GetCachePath()))
                {
                    table.WriteToStream(stream);
                }
            }
            catch (Exception e)
            {
                HLOutput.LogError("Unable to cache strings: " + e.Message);
            }
        }
    }
}
