using UnityEngine;
using System.IO;

namespace Lorsalio.Config
{
    public static class Paths
    {
        //we can't store the project folders in the plugin directory, otherwise we affect the plugin file size negatively.
        //so, we compute this later
        public static string ApplicationDataPathNoAssets
        {
            get
            {
                // Application.dataPath ends in "Assets"; removing its last 6 characters keeps the
                // project root with its trailing slash, e.g. "/Proj/Assets" becomes "/Proj/".
                string s = Application.dataPath;
                return s.Remove(s.Length - 6);
            }
        }
        public const string GameFolder = "Assets/4X Assets";
        /// <summary>
        /// These paths are relative to the project root and end in "/" so file names can be
        /// appended directly; GameFolder has no trailing slash, so derived paths add one.
        /// </summary>
        public const string GeneratedScriptPath = GameFolder+"/Scripts/Auto Generated/";
        
        public const string GeneratedGuiScenePath = GameFolder+"/Scenes/Auto Generated/";
        //Main GUI Prefabs used as the backbone of many systems
        public const string GuiPagesPath = GameFolder+"/Scenes/Gui Pages/";

        /// <summary>
        /// e.g. "Assets/4X Assets/Scenes/Gui Pages/Menu Scenes/".
        /// </summary>
        public const string GeneratedMenuScenePath = GuiPagesPath + "Menu Scenes/";
        public const string GeneratedDialogScenePath = GuiPagesPath + "Dialog Scenes/";
        public const string GeneratedOverlayScenePath = GuiPagesPath + "Overlay Scenes/";
        public const string GeneratedNonBundledScenePath = GuiPagesPath + "Scenes In App/";

        public const string ConfigurationFolder = GameFolder + "/Configuration/";
        public const string AssetBundleManifests = ConfigurationFolder + "Bundle Manifests/";
        //used for SharedGUI
        public const string UINamespace = "Lorsalio.UI";

        public static void CreateDirectoryIfNonExistant(string desiredPath)
        {
            if (!Directory.Exists(desiredPath))
                Directory.CreateDirectory(desiredPath);
        }
    }
}
