using UnityEngine;

namespace Lorsalio.Utils
{
    public static class ResourceUtils
    {
        /// <summary>
        /// Splits at the last '/': "a/b/c" gives "a/b" and "c"; a path without '/' gives "" and
        /// the whole path.
        /// </summary>
        public static void SplitPathAndName(string path, out string parentPath, out string name)
        {
            int split = path.LastIndexOf('/');
            parentPath = split < 0 ? string.Empty : path.Substring(0, split);
            name = path.Substring(split + 1);
        }

        /// <summary>
        /// The name of the platform the player runs on, which picks the asset bundles built for it.
        /// </summary>
        public static string GetPlatformIdentifier()
        {
            return Application.platform.ToString();
        }
    }
}
