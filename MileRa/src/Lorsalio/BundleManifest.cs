using Lorsalio.Utils;
using UnityEngine;

namespace Lorsalio
{
	/// <summary>
	/// Class to handle bundle manifest
	/// </summary>
	public class BundleManifest : MonoBehaviour
	{
		/// <summary>
		/// Scene asset information
		/// </summary>
		[System.Serializable]
		public struct AssetInfo
		{
			/// <summary>
			/// Asset's simple name, used for accessing asset in code
			/// </summary>
			public string name;
			/// <summary>
			/// Asset path in Unity's project tree. Can't change this one simply by changing reference to another asset since this one
			/// needs to be listed in the manifest to be included in the bundle.
			/// </summary>
			public string path;

      public AssetInfo(string name, string path)
      {
        this.name = name;
        this.path = path;
      }

			/// <summary>
			/// Gets the crc.
			/// </summary>
			/// <value>The crc.</value>
			public int crc
      {
        get
        {
          // The crc comes from the name, not the path, so renaming an asset changes its crc.
          return CRCUtils.GenerateInt(name);
        }
      }
		}

    [SerializeField]
    ///<summary>Unity assets to bundle. All assets must be configured for AssetBundles.</summary>
    private Object[] m_dataToBundle;

    [SerializeField]
    ///<summary>Bundle is searched for files recuriviely for the selected folders.</summary>
    private bool m_recurseIntoFolders = false;

    [SerializeField]
    ///<summary>Mark this bundle to not unload it's assets when the bundle has been unloaded.</summary>
    private bool m_doNotUnloadAssets = false;

    [SerializeField]
    ///<summary>Process sprites (set the crc as the tag and set the file dependency)</summary>
    private bool m_processSprites;

    /// <summary>
    /// Not serialized, so it goes back to 1 on every load.
    /// </summary>
    [System.NonSerialized]
    public int ParentDepth = 1;

    [SerializeField]
		///<summary>Manifest's all asset paths and information. Paths are paths in the project tree. Assets get compiled by simple name.</summary>
		private AssetInfo[] m_assets;

		///<summary>
		/// Bundle's file information
		/// </summary>
		[SerializeField]
    private AssetInfo[] m_files;

		///<summary>
		/// Determines if the bundle is a scene bundle
		/// </summary>
		[SerializeField]
    private bool m_isSceneBundle = false;

		/// <summary>
		/// Build/load priority
		/// </summary>
		[SerializeField]
		private int m_priority;

		[SerializeField]
		private bool m_dynamic;

		/// <summary>
		/// Build assets tree gather setting
		/// </summary>
		[SerializeField]
		private bool m_collectDependencies;

		/// <summary>
		/// Sets weather to Spoof bundle or not.
		/// </summary>
		[SerializeField]
    private bool m_spoofBundle;

		/// <summary>
		/// Bundle's parent bundle
		/// </summary>
		/// <remarks>
		/// If the bundle contains monobehaviour scripts or animations, those should be put in a separate bundle.
		/// Those bundles should then have a dependency to this bundle.
		/// </remarks>
		[SerializeField]
    private string m_parentBundle = System.String.Empty;

		/// <summary>
		/// Gets or sets the assets.
		/// </summary>
		/// <value>The assets.</value>
		public AssetInfo[] assets
    {
      get
      {
        return m_assets;
      }

      set
      {
        m_assets = value;
      }
    }

		/// <summary>
		/// Gets or sets the files.
		/// </summary>
		/// <value>The files.</value>
		public AssetInfo[] files
    {
      get
      {
        return m_files;
      }

      set
      {
        m_files = value;
      }
    }

		/// <summary>
		/// Gets the scene paths.
		/// </summary>
		/// <returns>The scene paths.</returns>
		public string[] GetScenePaths()
    {
      // Reads m_assets, not m_files, and throws if m_assets has not been assigned.
      string[] paths = new string[m_assets.Length];
      for(int i = 0; i < m_assets.Length; ++i)
      {
        paths[i] = m_assets[i].path;
      }

      return paths;
    }

    /// <summary>
		/// Gets whether the bundle is a scene bundle.
		/// </summary>
		/// <value>True for a scene bundle.</value>
		public bool IsSceneBundle
    {
      get
      {
        return m_isSceneBundle;
      }
    }

    public bool IsDynamic
    {
      get
      {
        return m_dynamic;
      }
    }

    public bool CollectDependencies
    {
      get
      {
        return m_collectDependencies;
      }
    }

    public bool SpoofBundle
    {
      get
      {
        return m_spoofBundle;
      }
    }

    public int BundlePriority
    {
      get
      {
        return m_priority;
      }
    }

    /// <summary>
		/// Gets the parent bundle
		/// </summary>
		/// <value>The parent bundle.</value>
		public string ParentBundle
    {
      get
      {
        return m_parentBundle;
      }
    }

    public bool ProcessSprites
    {
      get
      {
        return m_processSprites;
      }
    }

    /// <summary>
    /// Has only a private setter and is never set in this class, so it stays 0.
    /// </summary>
    public int LastBuildSize
    {
      get;
      private set;
    }
  }
}
