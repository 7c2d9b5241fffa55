/*
 * Downloads, caches and serves Unity asset bundles and loose files named by a server-sent asset
 * list, and resolves individual assets by an integer CRC of their name. RequestAssetBundles sends
 * the locally stored list hash to the server. OnAssetListReceived rebuilds the asset lookup and
 * sorts the bundles by priority, and DownloadAssetBundles fetches them in that order. It raises
 * _onPriorityDownloadComplete once every bundle with priority up to 100 is done, then fetches the
 * files. SaveCachedAssetInfo writes the bundle and file metadata to PlayerPrefs so that
 * LoadCachedAssetBundles can restore the startup bundles on a later launch of the same build
 * without a server round trip. The static downloadState is shared by all of these coroutines, and
 * any of them can set it to DownloadFailed to stop the loops still running.
 */
using Lorsalio.Localisation;
using Lorsalio.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using UnityEngine;
using Lorsalio.Server;
using Lorsalio.Config;
using Lorsalio.UI;
using AckHandler = Lorsalio.Websocket.AckHandler;
using StringTable = Lorsalio.Localisation.StringTable;

namespace Lorsalio
{
	/// <summary>
	/// Singleton that owns every loaded bundle, so the static helpers below all reach their data
	/// through Instance.
	/// </summary>
	public class BundleRegistry : MonoSingleton<BundleRegistry>
	{
		/// <summary>
		/// Shared progress state; RequestAssetBundles only starts a new download when the state is
		/// not DownloadingBundles.
		/// </summary>
		public enum DownloadStates : int
		{
			WaitingForConnection,
			DownloadFailed,
			DownloadingBundles,
			DownloadComplete
		}

		/// <summary>
		/// Record kept in m_dynamicBundles with the name, hash and priority needed to reload a
		/// dynamic bundle from Unity's cache after it has been unloaded.
		/// </summary>
		class DynamicBundleInfo : BundleInfo
		{
			public DynamicBundleInfo( string bundleName, string bundleHash, int priority, int crc )
			{
				this.bundleName = bundleName;
				this.bundleHash = bundleHash;
				this.bundlePriority = priority;
				this.isDynamic = true;
			}
		}

		// Bundles with a higher priority than this are initial downloads
		// Any bundles below this priority count will download in the background
		private const int maxInitialDownloadBundlePriority = 100;

		// Player prefs that cache the downloaded info so a button is not required to download on launch
		const string cachedBundleDownloadPath_Key = "CachedBundleDownloadPath";
		const string cachedBundleVersion_Key = "CachedBundleVersion";
		const string cachedBundleNames_Key = "CachedBundleNames";
		const string cachedBundleChecksums_Key = "CachedBundleChecksums";
		const string cachedBundlePriorities_Key = "CachedBundlePriorities";
		const string cachedBundleDynamics_Key = "CachedBundleDynamics";
		const string cachedFileNames_Key = "CachedFileNames";
		const string cachedFileHashes_Key = "CachedFileChecksums";
		
		public const bool useDownloadedBundles = true;
		
		/// <summary>
		/// Each event starts with an empty delegate, so invoking it with no subscribers does not
		/// throw.
		/// </summary>
		public static event Action _onDownloadComplete = delegate { };
		public static event Action _onPriorityDownloadComplete = delegate { };
		public static event Action _onClearCache = delegate { };

		public static event Action _onDownloadPathUpdated = delegate { };

		/// <summary>
		/// Keyed by asset CRC and shared across instances; it also stores null for misses, and
		/// GenerateAssetLookup clears it whenever a new asset list arrives.
		/// </summary>
		private static Dictionary<int, Component> componentCache = new Dictionary<int, Component>();
		
		/// <summary>
		/// Starts as DownloadComplete so the first RequestAssetBundles call falls through the
		/// switch and begins a request.
		/// </summary>
		public static DownloadStates downloadState = DownloadStates.DownloadComplete;

		/// <summary>
		/// Priority of the bundle being downloaded; it is set to int.MaxValue once the bundle loop
		/// ends, so RequestAssetBundles then treats the startup set as finished.
		/// </summary>
		private int currentBundlePriority;
		private bool hasDownloadedNewAssets;
		private bool priorityBundlesDownloaded;
		private int bundlesDownloaded;
		private int sizeOfBundlesDownloaded;
		private int requiredBundleCount;
		private int filesDownloaded;
		private Coroutine downloadRoutine;
		private int allPrioritiesDownloadSize;

		private AssetList m_assetList;
		/// <summary>
		/// Keyed by the CRC of the bundle name; a null value means the bundle is known (unloaded,
		/// or recorded from the cache without loading) rather than absent, and FindLoadedBundle
		/// treats both cases as not loaded.
		/// </summary>
		private Dictionary<int, AssetBundle> m_loadedBundles = new Dictionary<int, AssetBundle>();
		private Dictionary<int, AssetInfo> m_assets = new Dictionary<int, AssetInfo>();
		/// <summary>
		/// Filled with every bundle name by PrepareBundleList, and each name is removed when
		/// StoreAssetBundle records that bundle.
		/// </summary>
		private HashSet<string> m_pendingDownloads = new HashSet<string>();
		private Dictionary<int, DynamicBundleInfo> m_dynamicBundles = new Dictionary<int, DynamicBundleInfo>();
		/// <summary>
		/// Keyed by the CRC of the file name; UnloadFile sets an entry to null so that
		/// DownloadFile's loop sees it as missing.
		/// </summary>
		private Dictionary<int, Server.FileInfo> m_files = new Dictionary<int, Server.FileInfo>();
	
		/// <summary>
		/// Loads the asset as a GameObject through LoadAsset and returns its component of type T,
		/// or null if the asset cannot be loaded.
		/// </summary>
		public static T LoadComponent<T>( int crc, bool suppressError = false ) where T : Component
		{
			GameObject assetContainer = LoadAsset<GameObject>( crc, suppressError );
			if( assetContainer != null )
				return assetContainer.GetComponent<T>();
			else
				return default( T );
		}

		/// <summary>
		/// Same lookup as LoadComponent, but the result is memoised per CRC.
		/// </summary>
		public static T LoadComponentAndCache<T>( int crc, bool suppressError = false ) where T : Component
		{
			// A cached null is also returned here, so a failed lookup is not retried until
			// componentCache is cleared.
			if( componentCache.ContainsKey( crc ) )
				return componentCache[crc] as T;

			GameObject assetContainer = LoadAsset<GameObject>( crc, suppressError );
			if( assetContainer != null )
			{
				T asset = assetContainer.GetComponent<T>();
				componentCache[crc] = asset;
				return asset;
			}
			else
			{
				// Storing the miss means repeated calls for a missing asset skip the bundle lookup
				// and, when suppressError is false, the error log.
				componentCache[crc] = null;
				return default( T );
			}
		}
		
		/// <summary>
		/// Resolves the CRC to an AssetInfo, finds that asset's bundle by bundleId, and loads the
		/// named asset from it as T; it returns null when any step fails.
		/// </summary>
		public static T LoadAsset<T>( int crc, bool suppressError = false ) where T : UnityEngine.Object
		{
			// A CRC of zero is treated as no asset and returns at once without logging.
			if( crc == 0 )
			{
				return default( T );
			}

			AssetInfo assetInfo = Instance.FindAssetInfo( crc );
			if ( assetInfo != null )
			{
				AssetBundle assetBundle =  Instance.FindLoadedBundle( assetInfo.bundleId );

				// If the bundle isn't loaded then check if it is in the cache and then load it into memory
				if( assetBundle == null )
				{
					// Only bundles registered as dynamic can be brought back here; for any other
					// bundle the second lookup still returns null.
					Instance.ReloadDynamicBundleFromCache( assetInfo.bundleId );
					assetBundle = Instance.FindLoadedBundle( assetInfo.bundleId );
				}

				if( assetBundle != null )
				{
					return assetBundle.LoadAsset( assetInfo.assetName, typeof( T ) ) as T;
				}
			}
			else if( !suppressError )
			{
				HLOutput.LogError( string.Format( "assetInfo {0} not found: NULL", crc ), "LogError" );
			}

			return default( T );
		}

		/// <summary>
		/// Only checks that the current asset list names the asset; it does not check whether its
		/// bundle is loaded or cached.
		/// </summary>
		public static bool AssetExists<T>( int crc ) where T : UnityEngine.Object
		{
			AssetInfo assetInfo = Instance.FindAssetInfo( crc );
			if( assetInfo != null )
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the asset's name from the list, or an empty string when the CRC is unknown.
		/// </summary>
		public static string AssetName( int crc )
		{
			AssetInfo assetInfo = Instance.FindAssetInfo( crc );
			if( assetInfo != null )
			{
				return assetInfo.assetName;
			}
			return string.Empty;
		}

		/// <summary>
		/// True once the file has an entry in m_files, whether from a finished download or from the
		/// PlayerPrefs records restored by LoadCachedAssetBundles.
		/// </summary>
		public static bool FileExists( string fileName )
		{
			if( Instance != null )
			{
				Server.FileInfo fileInfo = Instance.FindFileInfo( CRCUtils.GenerateInt( fileName ) );
				return fileInfo != null;
			}

			return false;
		}

		/// <summary>
		/// Prefers the path from the live asset list and falls back to the last path saved in
		/// PlayerPrefs, so cached bundles can be located before the server replies.
		/// </summary>
		public static string DownloadPath
		{
			get
			{
				if( Instance != null && Instance.m_assetList != null )
				{
					return Instance.m_assetList.downloadPath;
				}
				else if( PlayerPrefs.HasKey( cachedBundleDownloadPath_Key ) )
				{
					return PlayerPrefs.GetString( cachedBundleDownloadPath_Key );
				}
				else
				{
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Starts or restarts the download cycle by asking the server for the asset list; the reply
		/// callback then launches DownloadAssetBundles or schedules a retry.
		/// </summary>
		public void RequestAssetBundles()
		{
			switch( downloadState )
			{
				case DownloadStates.WaitingForConnection:
				case DownloadStates.DownloadFailed:
				{
					break;
				}
				case DownloadStates.DownloadingBundles:
				{
					// This allows the patcher to start once all the priority assets are downloaded
					if( currentBundlePriority > maxInitialDownloadBundlePriority )
					{
						_onPriorityDownloadComplete();
					}
					return;
				}
				case DownloadStates.DownloadComplete:
				{
					break;
				}
			}

			// Any earlier download coroutine is stopped so that two of them never update the
			// shared progress counters at once.
			if( downloadRoutine != null )
			{
				StopCoroutine( downloadRoutine );
			}

			downloadState = DownloadStates.DownloadingBundles;

			// Send Asset List Request
			AssetListRequest request = new AssetListRequest();
			request.platform = ResourceUtils.GetPlatformIdentifier();
			// The stored list is loaded first so the request can carry its hash.
			LoadAssetListFromFile();
			if( m_assetList != null )
			{
				request.hash = m_assetList.hash;
			}
			request.subPlatform = MileRa.SupportedDevices.GetAndroidSubPlatformName( MileRa.SupportedDevices.TextureCompression );

			// On failure the state becomes DownloadFailed before the retry is scheduled, so the
			// retry's own call to RequestAssetBundles passes the switch above.
			GameServer4X.Send( request, ( messageId, status ) =>
			{
				if( status != Lorsalio.Websocket.Ack.STATUS_SUCCESS )
				{
					downloadState = DownloadStates.DownloadFailed;
					HLOutput.LogError( "AssetList request failed. Retrying...", "LogError" );
					StartCoroutine( RetryAssetBundles() );
				}
				else
				{
					LoadingPage.ResetProgress( MileRa.Strings.LOADING_CONNECTING );
					downloadRoutine = StartCoroutine( DownloadAssetBundles() );
				}
			}, false );
		}

		private IEnumerator RetryAssetBundles()
		{
			yield return new WaitForSeconds( 5 ); // If the connection is lost don't constantly try to request
			// If the connection is down after the wait, no further retry is scheduled from here.
			if( GameServer4X.Connection.IsConnected )
			{
				RequestAssetBundles();
			}
		}

		/// <summary>
		/// Reads the list saved by OnAssetListReceived, but only when no list is in memory yet, so
		/// a newer list that is already held is never replaced by the file copy.
		/// </summary>
		private void LoadAssetListFromFile()
		{
			if( m_assetList == null && File.Exists( FormatLocalFilePath( "AssetList" ) ) )
			{
				FileStream localFile = File.OpenRead( FormatLocalFilePath( "AssetList" ) );
				m_assetList = AssetList.ReadFromStream( localFile );
				localFile.Close();

				if ( m_assetList != null )
				{
					_onDownloadPathUpdated();
				}
			}
		}

		/// <summary>
		/// Restores the startup bundles from Unity's cache using the metadata SaveCachedAssetInfo
		/// stored, without contacting the server, and stops early if any record is missing or was
		/// written by another build code.
		/// </summary>
		public IEnumerator LoadCachedAssetBundles()
		{
			if( PlayerPrefs.HasKey( cachedBundleVersion_Key ) == false )
			{
				yield break;
			}

			// Check to make sure the cache is for the current build
			string bundleVersion = PlayerPrefs.GetString( cachedBundleVersion_Key );
			// Bundle metadata from a different build is ignored entirely, so a new build always
			// waits for a fresh list.
			if( ApplicationUtils.BuildCode.CompareTo( bundleVersion ) != 0 )
			{
				yield break;
			}

			// If any of these is missing then the cache isn't complete
			if( PlayerPrefs.HasKey( cachedBundleNames_Key ) == false ||
			    PlayerPrefs.HasKey( cachedBundleChecksums_Key ) == false ||
			    PlayerPrefs.HasKey( cachedBundlePriorities_Key ) == false )
			{
				yield break;
			}
			
			// Each key holds one entry per line, written by AppendLine; the trailing newline
			// yields a final empty entry, which the emptiness check below skips.
			string[] bundleNames = PlayerPrefs.GetString( cachedBundleNames_Key ).Split( '\n' );
			string[] bundleChecksums = PlayerPrefs.GetString( cachedBundleChecksums_Key ).Split( '\n' );
			string[] bundlePriorities = PlayerPrefs.GetString( cachedBundlePriorities_Key ).Split( '\n' );
			string[] bundleDynamics = PlayerPrefs.GetString( cachedBundleDynamics_Key ).Split( '\n' );

			HLAssert.True( bundleNames.Length == bundleChecksums.Length, "A checksum is required for each bundle name" );
			
			downloadState = DownloadStates.DownloadingBundles;
			
			for( int i = 0 ; i < bundleNames.Length ; ++i )
			{
				int bundlePriority = 0;
				bool bundleIsDynamic = false;

				if( string.IsNullOrEmpty( bundleNames[i] ) == false && string.IsNullOrEmpty( bundleChecksums[i] ) == false )
				{
					// AppendLine may end lines with a carriage return, which Split on '\n' leaves
					// behind, so it is trimmed before the hash is parsed.
					bundleNames[i] = bundleNames[i].TrimEnd( new char[]{ '\r' } );
					bundleChecksums[i] = bundleChecksums[i].TrimEnd( new char[]{ '\r' } );

					Hash128 bundleHash = Hash128.Parse( bundleChecksums[i] );

					// A record is skipped silently if its hash is invalid or its priority or
					// dynamic flag fails to parse.
					if( bundleHash.isValid && int.TryParse( bundlePriorities[i], out bundlePriority ) && bool.TryParse( bundleDynamics[i], out bundleIsDynamic ) )
					{
						// Only load the cached assets if they are required to start
						if( bundlePriority <= maxInitialDownloadBundlePriority )
						{
							yield return StartCoroutine( LoadAssetBundleIfCached( bundleNames[i], bundleHash, bundlePriority, bundleIsDynamic ) );
						}
						else
						{
							// Background-priority bundles are recorded with a null bundle, which
							// registers dynamic ones so LoadAsset can later reload them from the
							// cache on demand.
							StoreAssetBundle( null, bundleNames[i], bundleChecksums[i], bundlePriority, bundleIsDynamic );
						}
					}
				}
			}
			
			// The state only becomes DownloadComplete if no LoadAssetBundleIfCached call set
			// DownloadFailed.
			if( downloadState != DownloadStates.DownloadFailed )
			{
				downloadState = DownloadStates.DownloadComplete;
			}
			
			// File records are restored as metadata only; their contents are not read here, but
			// restoring them lets DownloadFile skip files whose hash still matches.
			if( PlayerPrefs.HasKey( cachedFileNames_Key ) == false || PlayerPrefs.HasKey( cachedFileHashes_Key ) == false )
			{
				yield break;
			}
			
			string[] fileNames = PlayerPrefs.GetString( cachedFileNames_Key ).Split( '\n' );
			string[] fileHashes = PlayerPrefs.GetString( cachedFileHashes_Key ).Split( '\n' );
			
			HLAssert.True( fileNames.Length == fileHashes.Length, "A hash is required for each file name" );
			
			downloadState = DownloadStates.DownloadingBundles;
			
			for( int i = 0 ; i < fileNames.Length ; ++i )
			{
				if(string.IsNullOrEmpty( fileNames[i] ) == false && string.IsNullOrEmpty( fileHashes[i] ) == false )
				{
					fileNames[i] = fileNames[i].TrimEnd( new char[]{ '\r' } );
					fileHashes[i] = fileHashes[i].TrimEnd( new char[]{ '\r' } );
					
					Server.FileInfo fileInfo = new Server.FileInfo();
					fileInfo.fileName = fileNames[i];
					fileInfo.fileHash = fileHashes[i];
					// A later duplicate name overwrites the earlier entry, because the key is the
					// CRC of the name.
					m_files[CRCUtils.GenerateInt( fileInfo.fileName )] = fileInfo;
				}
			}
			
			if( downloadState != DownloadStates.DownloadFailed )
			{
				downloadState = DownloadStates.DownloadComplete;
			}

			yield break;
		}

		/// <summary>
		/// Loads a bundle only when this exact hash is already cached and not loaded; otherwise it
		/// does nothing, and in particular it never downloads.
		/// </summary>
		IEnumerator LoadAssetBundleIfCached( string bundleName, Hash128 bundleHash, int priority, bool dynamic )
		{
			// Don't need to download it, just load it.
			if( IsBundleCached( bundleName, bundleHash ) && IsBundleLoaded( bundleName, bundleHash ) == false )
			{
				string bundlePath = FormatDownloadPath( bundleName );
				using ( WWW bundle = WWW.LoadFromCacheOrDownload( bundlePath, bundleHash ) )
				{
					// Yields one frame at a time until the request finishes or reports an error.
					while( bundle.isDone == false && bundle.error == null )
					{
						yield return null;
					}
					
					if( string.IsNullOrEmpty( bundle.error ) )
					{
						if ( bundle.assetBundle != null )
						{
							StoreAssetBundle( bundle.assetBundle, bundleName, bundleHash.ToString(), priority, dynamic );
						}
						else
						{
							downloadState = DownloadStates.DownloadFailed;
						}
					}
					else
					{
						downloadState = DownloadStates.DownloadFailed;
					}
				}
			}
		}

		#region Asset Download

		/// <summary>
		/// Builds a path of the form persistentDataPath/Assets/fileName and creates the Assets
		/// directory on every call if it is missing.
		/// </summary>
		public static string FormatLocalFilePath( string fileName )
		{
			string path = string.Format( "{0}/Assets/", Application.persistentDataPath );
			Paths.CreateDirectoryIfNonExistant( path );
			return string.Format( "{0}{1}", path, fileName );
		}

		public float OverallProgress
		{
			get
			{
				// Counts each bundle and file as one unit; for example, 4 required bundles and 2
				// files, with 2 bundles done and the current one at 0.5, gives 2.5 / 6 ≈ 0.42.
				return ( CurrentProgress + bundlesDownloaded + filesDownloaded ) / ( requiredBundleCount + m_assetList.files.Count );
			}
		}

		/// <summary>
		/// Fraction from 0 to 1 of the item being fetched; it is reset to 0 after each store and
		/// set to 1 when an item is skipped as already present.
		/// </summary>
		public float CurrentProgress { get; private set; }

		public int OverallDownloadSize { get; private set; }

		public int OverallBytesDownloaded
		{
			get
			{
				return sizeOfBundlesDownloaded + CurrentBytesDownloaded;
			}
		}

		public float LowPriorityDownloadProgress
		{
			get
			{
				// Measures progress only over the background bundles; for example, 10000 bytes in
				// total, 4000 of them startup and 7000 downloaded gives 3000 / 6000 × 100 = 50.
				float remainingSize = allPrioritiesDownloadSize - OverallDownloadSize;
				float currentProgress = OverallBytesDownloaded - OverallDownloadSize;

				return currentProgress / remainingSize * 100;
			}
		}

		public string CurrentDownloadName { get; private set; }

		public int CurrentDownloadSize { get; private set; }

		/// <summary>
		/// Estimated from the progress fraction; for example, a 2000-byte bundle at 0.25 gives 500.
		/// </summary>
		public int CurrentBytesDownloaded
		{
			get
			{
				return (int)(CurrentDownloadSize * CurrentProgress);
			}
		}

		private AssetBundle FindLoadedBundle( int bundleCrc )
		{
			AssetBundle bundle = null;
			m_loadedBundles.TryGetValue( bundleCrc, out bundle );
			return bundle;
		}
		
		private AssetInfo FindAssetInfo( int assetCrc )
		{
			AssetInfo info = null;
			m_assets.TryGetValue( assetCrc, out info );
			return info;
		}

		/// <summary>
		/// Asks Unity's cache whether this exact hash of the bundle's remote URL is stored.
		/// </summary>
		private bool IsBundleCached( string bundleName, Hash128 hash )
		{
			string bundlePath = FormatDownloadPath( bundleName );
			return Caching.IsVersionCached( bundlePath, hash );
		}
		
		/// <summary>
		/// Requires both a cached copy and a non-null entry in m_loadedBundles.
		/// </summary>
		private bool IsBundleLoaded( string bundleName, Hash128 hash )
		{
			return IsBundleCached( bundleName, hash ) && FindLoadedBundle( CRCUtils.GenerateInt( bundleName ) ) != null;
		}
		
		/// <summary>
		/// Unloads the loaded copy of the bundle, keeping its loaded objects alive when
		/// doNotUnloadAssets is set, and leaves a null entry so the bundle counts as not loaded.
		/// </summary>
		private void UnloadBundle( BundleInfo bundleInfo )
		{
			if( bundleInfo == null )
			{
				return;
			}
			
			int bundleCrc = CRCUtils.GenerateInt( bundleInfo.bundleName );
			AssetBundle loadedBundle = FindLoadedBundle( bundleCrc );
			if( loadedBundle != null )
			{
				bool unloadLoadedObjects = !bundleInfo.doNotUnloadAssets;
				loadedBundle.Unload( unloadLoadedObjects );
				m_loadedBundles[bundleCrc] = null;
			}
		}
		
		/// <summary>
		/// Same as the BundleInfo overload, but the caller chooses whether objects loaded from the
		/// bundle are destroyed.
		/// </summary>
		private void UnloadBundle( string bundleName, bool unloadLoadedObjects ) // unloadLoadedObjects destroys any objects loaded using assets from this file. 
		{
			int bundleCrc = CRCUtils.GenerateInt( bundleName );
			AssetBundle loadedBundle = FindLoadedBundle( bundleCrc );
			if( loadedBundle != null )
			{
				loadedBundle.Unload( unloadLoadedObjects );
				m_loadedBundles[bundleCrc] = null;
			}
		}
		
		/// <summary>
		/// Names with no extension are treated as bundles; for example, "ui" becomes
		/// "{DownloadPath}/ui.unity3d", while "data.json" becomes "{DownloadPath}/data.json".
		/// </summary>
		private string FormatDownloadPath( string fileName )
		{
			string remotePath = DownloadPath;
			string extension = Path.GetExtension( fileName );

			if( string.IsNullOrEmpty( extension ) )
				return string.Format( "{0}/{1}.unity3d", remotePath, fileName );
			else
				return string.Format( "{0}/{1}", remotePath, fileName );
		}
	
		/// <summary>
		/// Builds persistentDataPath/bundleName.unity3d.
		/// </summary>
		private static string FormatLocalBundlePath( string bundleName )
		{
			return string.Format( "{0}/{1}.unity3d", Application.persistentDataPath, bundleName );
		}

		protected override void Awake()
		{
			base.Awake();
			// Every asset list the server pushes is routed to OnAssetListReceived.
			GameServer4X._onAssetList += OnAssetListReceived;
		}

		/// <summary>
		/// Accepts a list only if it has a download path, and saves it to the local AssetList file
		/// by deleting and recreating it.
		/// </summary>
		private void OnAssetListReceived( AssetList assetList )
		{
			if( assetList != null && string.IsNullOrEmpty( assetList.downloadPath ) == false )
			{
				m_assetList = assetList;

				if( File.Exists( FormatLocalFilePath( "AssetList" ) ) )
				{
					File.Delete( FormatLocalFilePath( "AssetList" ) );
				}
				FileStream localFile = File.Create( FormatLocalFilePath( "AssetList" ) );
				assetList.WriteToStream( localFile );
				localFile.Close();

				_onDownloadPathUpdated();
			}

			// These run even when the incoming list was rejected, so they then rebuild state from
			// the list already held.
			ResetProgress();
			GenerateAssetLookup();
			PrepareBundleList();
		}

		/// <summary>
		/// Raises _onClearCache and clears componentCache before the map is rebuilt, so no
		/// component or asset from an older list survives; duplicate asset names keep the last
		/// entry.
		/// </summary>
		private void GenerateAssetLookup()
		{
			_onClearCache();
			componentCache.Clear();

			m_assets = new Dictionary<int, Server.AssetInfo>();
			for( int i = 0 ; i < m_assetList.assets.Count ; ++i )
			{
				AssetInfo info = m_assetList.assets[i];
				int crc = CRCUtils.GenerateInt( info.assetName );
				m_assets[crc] = info;
			}
		}

		private void PrepareBundleList()
		{
			// Sort the bundle list by priority then determine how much to load before starting
			m_assetList.bundles.Sort( delegate( BundleInfo left, BundleInfo right ) { return left.bundlePriority - right.bundlePriority; } );
			
			requiredBundleCount = 0;
			OverallDownloadSize = 0;
			allPrioritiesDownloadSize = 0;
			
			// For example, priorities 10 (500 bytes), 100 (300 bytes) and 200 (1000 bytes) give
			// requiredBundleCount 2, OverallDownloadSize 800 and allPrioritiesDownloadSize 1800.
			for( int i = 0 ; i < m_assetList.bundles.Count ; ++i )
			{
				BundleInfo assetInfo = m_assetList.bundles[i];
				if( assetInfo.bundlePriority <= maxInitialDownloadBundlePriority )
				{
					requiredBundleCount++;
					OverallDownloadSize += assetInfo.sizeInBytes;
				}
				allPrioritiesDownloadSize += assetInfo.sizeInBytes;
			}
			
			m_pendingDownloads.Clear();

			foreach( BundleInfo bundleInfo in m_assetList.bundles )
			{
				m_pendingDownloads.Add( bundleInfo.bundleName );
			}
		}
		
		// destroys any loaded assets
		public void FlushBundles( bool deleteLocalCache )
		{
			// make sure to deleteLocalCache for the update code to actually take effect
			foreach( KeyValuePair<int,AssetBundle> bundle in m_loadedBundles )
			{
				// Every loaded bundle is unloaded with its objects destroyed, and null entries are
				// skipped; m_dynamicBundles is kept, so dynamic bundles can still be reloaded if
				// the cache survives.
				if( bundle.Value != null )
				{
					bundle.Value.Unload( true );
				}
			}
			
			// Unless deleteLocalCache is set, the cached versions remain, so the next download
			// loads them again instead of fetching them.
			m_loadedBundles.Clear();
			
			if( deleteLocalCache )
				Caching.CleanCache(); // remove all cached asset bundles, including the version data.
		}

		/// <summary>
		/// Fetches every bundle in list order and then every file, stopping at the first failure;
		/// the completion save and event only happen when no step failed.
		/// </summary>
		private IEnumerator DownloadAssetBundles()
		{
			hasDownloadedNewAssets = false;

			// Check network connection
			if (NetworkUtils.NetworkAvailable() == false)
			{
				downloadState = DownloadStates.WaitingForConnection;
				// Waits for PollForConnection to finish before any bundle work starts.
				yield return StartCoroutine( NetworkUtils.PollForConnection() );
			}
				
			// These are the high priority assets that need to be downloaded before the game can start
			CurrentProgress = 0;
			priorityBundlesDownloaded = false;
			bundlesDownloaded = 0;
			
			downloadState = DownloadStates.DownloadingBundles;
			for( int i = 0 ; i < m_assetList.bundles.Count ; ++i )
			{
				// Abort all remaining bundles
				if ( downloadState == DownloadStates.DownloadFailed)
				{
					break;
				}
			
				currentBundlePriority = m_assetList.bundles[i].bundlePriority;
				// Fires only once per run, at the first bundle above the startup threshold; if no
				// such bundle exists, the event is not raised from this loop.
				if( priorityBundlesDownloaded == false && currentBundlePriority > maxInitialDownloadBundlePriority )
				{
					_onPriorityDownloadComplete();
					priorityBundlesDownloaded = true;
					LoadingPage.SetCurrentDownloadName( string.Empty );
					LoadingPage.ShowDetail( false );
					// Saving here lets a later launch start from the cache once the startup
					// bundles are in place, even if the background downloads never finish.
					SaveCachedAssetInfo();
				}
				
				yield return StartCoroutine( DownloadAssetBundle( m_assetList.bundles[i] ) );
			}

			// At this point all bundles are downloaded so the game can start
			currentBundlePriority = int.MaxValue;
	
			for( int i = 0 ; i < m_assetList.files.Count ; ++i )
			{
				// Abort all remaining bundles
				if ( downloadState == DownloadStates.DownloadFailed)
				{
					break;
				}

				yield return StartCoroutine( DownloadFile( m_assetList.files[i] ) );
			}

			if( downloadState != DownloadStates.DownloadFailed )
			{
				downloadState = DownloadStates.DownloadComplete;
				SaveCachedAssetInfo();
				_onDownloadComplete();
			}
		}

		/// <summary>
		/// Makes sure the bundle at this hash is loaded; it counts the bundle as done right away if
		/// it is already cached and loaded, and otherwise loads it from the cache or downloads it.
		/// </summary>
		private IEnumerator DownloadAssetBundle( BundleInfo bundleInfo )
		{
			CurrentDownloadName = bundleInfo.bundleName;
			CurrentDownloadSize = bundleInfo.sizeInBytes;
			Hash128 bundleHash = Hash128.Parse( bundleInfo.bundleHash );

			// A cached bundle shows the generic loading text, while an uncached one shows download
			// details.
			if( IsBundleCached( bundleInfo.bundleName, bundleHash ) )
			{
				LoadingPage.ShowDetail( false );
				MonoSingleton<LoadingPage>.Instance.LoadingJob.Value = StringTable.GetString( MileRa.Strings.MENU_LOADING );

				if( IsBundleLoaded( bundleInfo.bundleName, bundleHash ) )
				{
					CurrentProgress = 1;
					bundlesDownloaded++;
					sizeOfBundlesDownloaded += bundleInfo.sizeInBytes;
					yield break;
				}
			}
			else
			{
				// An uncached bundle marked doNotUnloadAssets is left as it is while an older copy
				// is loaded, and it is not counted in bundlesDownloaded.
				if( bundleInfo.doNotUnloadAssets && FindLoadedBundle( CRCUtils.GenerateInt( bundleInfo.bundleName ) ) != null )
				{
					yield break;
				}

				LoadingPage.ShowDetail( true );
				MonoSingleton<LoadingPage>.Instance.LoadingJob.Value = StringTable.GetString( MileRa.Strings.LOADING_ASSETS );
			}

			// Only the first bundle that needs work in this run switches to the loading page,
			// waits for its callback, and then unloads the other pages.
			if( hasDownloadedNewAssets == false )
			{
				hasDownloadedNewAssets = true;

				// Wait for loading screen
				bool loadingPageReady = false;
				MenuSystem.Instance.MoveToPage( new GuiPageData( GuiPageIdentifier.s_menu_loading_page ), true, ( GuiPage uiPage, bool alreadyLoaded ) =>
				{
					loadingPageReady = true;
				}, false );
				while( loadingPageReady == false )
				{
					yield return null;
				}
				
				// Clean up memory
				GuiPageLoader.Instance.UnloadAllPages( GuiPageIdentifier.s_menu_loading_page );
			}
			
			UpdateLoadingPage( true );
			
			// The previous copy is unloaded first so that the loop below stores the new one.
			UnloadBundle( bundleInfo );
			
			string bundlePath = FormatDownloadPath( bundleInfo.bundleName );
			int bundleCrc = CRCUtils.GenerateInt( bundleInfo.bundleName );

			// Repeats until the bundle is stored; an error or empty result sets DownloadFailed and
			// breaks out, which also stops DownloadAssetBundles' loop.
			while( FindLoadedBundle( bundleCrc ) == null )
			{
				using ( WWW wwwBundle = WWW.LoadFromCacheOrDownload( bundlePath, bundleHash ) )
				{
					downloadState = DownloadStates.DownloadingBundles;
					while( wwwBundle.isDone == false && wwwBundle.error == null )
					{
						CurrentProgress = wwwBundle.progress;
						UpdateLoadingPage();

						yield return null;
					}

					if( string.IsNullOrEmpty( wwwBundle.error ) == false )
					{
						downloadState = DownloadStates.DownloadFailed;
						break;
					}
					else if( wwwBundle.assetBundle )
					{
						StoreAssetBundle( wwwBundle.assetBundle, bundleInfo.bundleName, bundleInfo.bundleHash, bundleInfo.bundlePriority, bundleInfo.isDynamic );

						bundlesDownloaded++;
						sizeOfBundlesDownloaded += bundleInfo.sizeInBytes;
						
						CurrentProgress = 0;
					}
					else
					{
						downloadState = DownloadStates.DownloadFailed;
						break;
					}

					UpdateLoadingPage();
					yield return null;
				}
			}
		}

		/// <summary>
		/// Zeroes the counters behind OverallProgress and OverallBytesDownloaded.
		/// </summary>
		private void ResetProgress()
		{
			CurrentProgress = 0;
			filesDownloaded = 0;
			bundlesDownloaded = 0;
			sizeOfBundlesDownloaded = 0;
		}

		/// <summary>
		/// Records the bundle under its name's CRC even when assetBundle is null, removes it from
		/// the pending set, and registers it as dynamic when flagged.
		/// </summary>
		private void StoreAssetBundle( AssetBundle assetBundle, string bundleName, string hash, int priority, bool isDynamic )
		{
			int crc = CRCUtils.GenerateInt( bundleName );
			if( assetBundle != null )
			{
				assetBundle.name = bundleName;
			}
			m_loadedBundles[crc] = assetBundle;
			m_pendingDownloads.Remove( bundleName );
			
			if( isDynamic )
			{
				AddDynamicBundle( bundleName, hash, priority, crc );
			}
		}

		/// <summary>
		/// Updates the loading page only during the startup phase; background downloads do not
		/// touch it.
		/// </summary>
		private void UpdateLoadingPage( bool updateFileName = false )
		{
			if( priorityBundlesDownloaded == false )
			{
				LoadingPage.SetProgress( OverallProgress, null );
				LoadingPage.SetDownloadBytes( OverallBytesDownloaded, OverallDownloadSize );
				
				if( updateFileName )
				{
					LoadingPage.SetProgress( OverallProgress, MileRa.Strings.LOADING_ASSETS );
					LoadingPage.SetCurrentDownloadName( string.Format( "{0} [{1}]", CurrentDownloadName, HLOutput.FormatMemorySize( ( uint )CurrentDownloadSize ) ) );
				}
			}
		}

		/// <summary>
		/// Writes the full current list, including bundles not yet downloaded, as newline-separated
		/// PlayerPrefs strings in the order LoadCachedAssetBundles reads them back, tagged with the
		/// build code.
		/// </summary>
		private void SaveCachedAssetInfo()
		{
			// Save the info required to quickly load the assetbundles
			StringBuilder bundleNameList = new StringBuilder();
			StringBuilder bundleHashList = new StringBuilder();
			StringBuilder bundlePriorityList = new StringBuilder();
			StringBuilder bundleDynamicsList = new StringBuilder();

			foreach( BundleInfo info in m_assetList.bundles )
			{
				bundleNameList.AppendLine( info.bundleName );
				bundleHashList.AppendLine( info.bundleHash );
				bundlePriorityList.AppendLine( info.bundlePriority.ToString() );
				bundleDynamicsList.AppendLine( info.isDynamic.ToString() );
			}

			PlayerPrefs.SetString( cachedBundleNames_Key, bundleNameList.ToString() );
			PlayerPrefs.SetString( cachedBundleChecksums_Key, bundleHashList.ToString() );
			PlayerPrefs.SetString( cachedBundlePriorities_Key, bundlePriorityList.ToString() );
			PlayerPrefs.SetString( cachedBundleDynamics_Key, bundleDynamicsList.ToString() );
			PlayerPrefs.SetString( cachedBundleDownloadPath_Key, m_assetList.downloadPath );
			PlayerPrefs.SetString( cachedBundleVersion_Key, ApplicationUtils.BuildCode );
			
			// Save the info required to quickly load files
			StringBuilder fileNameList = new StringBuilder();
			StringBuilder fileHashList = new StringBuilder();
			
			foreach( Server.FileInfo info in m_assetList.files )
			{
				fileNameList.AppendLine( info.fileName );
				fileHashList.AppendLine( info.fileHash );
			}
			
			PlayerPrefs.SetString( cachedFileNames_Key, fileNameList.ToString() );
			PlayerPrefs.SetString( cachedFileHashes_Key, fileHashList.ToString() );
		}
		
		#endregion

		#region Dynamic Asset Bundles
		
		/// <summary>
		/// Public entry that hashes the name and returns false when it is not registered as
		/// dynamic.
		/// </summary>
		public bool UnloadDynamicBundle( string bundleName )
		{
			int crc = CRCUtils.GenerateInt( bundleName );
			return UnloadDynamicBundle( crc );
		}

		/// <summary>
		/// The first registration for a CRC wins, and later calls with the same name are ignored.
		/// </summary>
		private void AddDynamicBundle( string bundleName, string bundleHash, int bundlePriority, int crc )
		{
			if( m_dynamicBundles.ContainsKey( crc ) == false )
			{
				m_dynamicBundles[crc] = new DynamicBundleInfo( bundleName, bundleHash, bundlePriority, crc );
			}
		}
		
		/// <summary>
		/// False both when the key is absent and when it maps to null.
		/// </summary>
		private bool DynamicInfoExists( int bundleCrc )
		{
			if( m_dynamicBundles.ContainsKey( bundleCrc ) == false )
			{
				return false;
			}
			
			if( m_dynamicBundles[bundleCrc] == null )
			{
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Refreshes the last-used time of the cached version so Unity's cache keeps it after the
		/// bundle is unloaded; it does nothing when caching is disabled.
		/// </summary>
		private void MarkCacheAsUsed( DynamicBundleInfo bundle )
		{
			if( Caching.enabled == false )
				return;
			
			string bundlePath = FormatDownloadPath( bundle.bundleName );
			Hash128 hash128 = Hash128.Parse( bundle.bundleHash );
			Caching.MarkAsUsed( bundlePath, hash128 );
		}
		
		/// <summary>
		/// Destroys objects loaded from the bundle but keeps its cached copy, so
		/// ReloadDynamicBundleFromCache can restore it.
		/// </summary>
		private bool UnloadDynamicBundle( int bundleCrc )
		{
			if( DynamicInfoExists( bundleCrc ) == false )
			{
				return false;
			}
			
			DynamicBundleInfo bundle = m_dynamicBundles[bundleCrc];
			UnloadBundle( bundle.bundleName, true );
            MarkCacheAsUsed( bundle );
			return true;
		}

		/// <summary>
		/// Called by LoadAsset, it reloads a dynamic bundle from Unity's cache within the calling
		/// frame, and only when the cached version is present and not already loaded.
		/// </summary>
		private void ReloadDynamicBundleFromCache( int bundleCrc )
		{
			if( DynamicInfoExists( bundleCrc ) == false )
			{
				return;
			}
			
			DynamicBundleInfo bundle = m_dynamicBundles[bundleCrc];
			if( bundle != null )
			{
				Hash128 hash128 = Hash128.Parse( bundle.bundleHash );
				if( IsBundleLoaded( bundle.bundleName, hash128 ) == false && IsBundleCached( bundle.bundleName, hash128 ) )
				{
					string bundlePath = FormatDownloadPath( bundle.bundleName );
					if( Caching.IsVersionCached( bundlePath, hash128 ) )
					{
						using ( WWW wwwBundle = WWW.LoadFromCacheOrDownload( bundlePath, hash128 ) )
						{
							// This loop does not yield, so the caller waits in place until the
							// bundle or an error is available.
							while( wwwBundle.assetBundle == null && wwwBundle.error == null )
							{
							}

							if( wwwBundle.assetBundle )
							{
								StoreAssetBundle( wwwBundle.assetBundle, bundle.bundleName, bundle.bundleHash, bundle.bundlePriority, bundle.isDynamic );
							}
						}
					}
				}
			}
		}
		
		#endregion

		#region Lookup Files

		/// <summary>
		/// Returns null both for unknown CRCs and for entries cleared by UnloadFile.
		/// </summary>
		private Server.FileInfo FindFileInfo( int fileCrc )
		{
			Server.FileInfo info = null;
			m_files.TryGetValue( fileCrc, out info );
			return info;
		}
		
		/// <summary>
		/// A file counts as present only when its recorded hash equals the list's hash, so a
		/// changed hash forces a new download.
		/// </summary>
		private bool IsFileLoaded( string fileName, string hash )
		{
			Server.FileInfo info = FindFileInfo ( CRCUtils.GenerateInt( fileName ) );
			if( info != null )
			{
				return info.fileHash == hash;
			}
			
			return false;
		}
		
		/// <summary>
		/// Sets the entry to null rather than removing it, which makes FindFileInfo return null.
		/// </summary>
		private void UnloadFile( string fileName )
		{
			int fileCrc = CRCUtils.GenerateInt( fileName );
			Server.FileInfo fileInfo = FindFileInfo( fileCrc );
			if( fileInfo != null )
			{
				m_files[fileCrc] = null;
			}
		}

		/// <summary>
		/// Downloads a non-bundle file when its hash changed, records it in m_files, and saves its
		/// bytes locally.
		/// </summary>
		private IEnumerator DownloadFile( Server.FileInfo fileInfo )
		{
			CurrentDownloadName = fileInfo.fileName;
			CurrentDownloadSize = fileInfo.sizeInBytes;
			UpdateLoadingPage( true );

			// Already-current files count toward filesDownloaded so that OverallProgress still
			// reaches its total.
			if( IsFileLoaded( fileInfo.fileName, fileInfo.fileHash ) )
			{
				CurrentProgress = 1;
				filesDownloaded++;
				yield break;
			}

			UnloadFile( fileInfo.fileName );
			
			string filePath = FormatDownloadPath( fileInfo.fileName );
			int fileCrc = CRCUtils.GenerateInt( fileInfo.fileName );
			// Repeats until the file is recorded; an error or a zero-byte result sets
			// DownloadFailed and exits.
			while( FindFileInfo( fileCrc ) == null )
			{
				using ( WWW wwwFile = new WWW( filePath ) )
				{
					downloadState = DownloadStates.DownloadingBundles;
					while( wwwFile.isDone == false && wwwFile.error == null )
					{
						CurrentProgress = wwwFile.progress;
						UpdateLoadingPage();
						
						yield return null;
					}
					
					if( string.IsNullOrEmpty( wwwFile.error ) == false )
					{
						downloadState = DownloadStates.DownloadFailed;
						break;
					}
					else if( wwwFile.bytesDownloaded > 0 )
					{
						
						m_files[fileCrc] = fileInfo;
						filesDownloaded++;
						CurrentProgress = 0;
						
						// Save file to disk for offline access
						BinaryFormatter bf = new BinaryFormatter();
						// The byte array is written through BinaryFormatter, so the file holds a
						// serialized array rather than the raw bytes and must be read back with
						// the same formatter.
						FileStream file = File.Create( FormatLocalFilePath( fileInfo.fileName ) );
						bf.Serialize(file, wwwFile.bytes);
						file.Close();
					}
					else
					{
						downloadState = DownloadStates.DownloadFailed;
						break;
					}
					
					UpdateLoadingPage();
					yield return null;
				}
			}
		}
		
		#endregion

		/// <summary>
		/// Thin wrappers that compute an asset CRC from game data with a validator's CalculateCRC
		/// and load it.
		/// </summary>
		public static Sprite GetResourceImage( MileRa.Resources resourceType )
		{
			return LoadAsset<Sprite>( ResourceValidator.CalculateCRC( resourceType ) );
		}

		public static BuildingTileValidator GetBuildingTilePrefab( MileRa.Entities baseType, int level )
		{
			return LoadComponent<BuildingTileValidator>( BuildingTileValidator.CalculateCRC( baseType, level ), suppressError:true );
		}

		public static CityTilePreview GetBuildingPreviewPrefab( MileRa.Entities baseType )
		{
			return LoadComponent<CityTilePreview>( CityTilePreview.CalculateCRC( baseType ), suppressError:true );
		}

		public static Sprite GetBuildingImage( MileRa.Entities baseType )
		{
			return LoadAsset<Sprite>( BuildingImageValidator.CalculateCRC( baseType ), suppressError:true );
		}

		/// <summary>
		/// Tries the requested variant from baseLevel down to level 0, then the other variant the
		/// same way; for example, baseLevel 2 with alternateVersion false tries (2,false),
		/// (1,false), (0,false), (2,true), (1,true), (0,true).
		/// </summary>
		public static BuildingValidator GetBuildingPrefab( MileRa.Entities baseType, int baseLevel, int subType, bool alternateVersion = false )
		{
			if( baseType == MileRa.Entities.None )
			{
				return null;
			}

			// First new assets for Current version
			BuildingValidator building = LoadComponentAndCache<BuildingValidator>( BuildingValidator.CalculateCRC( baseType, baseLevel, subType, alternateVersion ), suppressError:true );
			if( building != null )
			{
				return building;
			}
			
			// Misses are cached as null by LoadComponentAndCache, so repeated lookups for an
			// absent level are cheap.
			for( int level = baseLevel - 1 ; level >= 0 ; level-- )
			{
				building = LoadComponentAndCache<BuildingValidator>( BuildingValidator.CalculateCRC( baseType, level, subType, alternateVersion ), suppressError:true );
				if( building != null )
				{
					return building;
				}
			}

			// Second default to old assets for current version of the building
			building = LoadComponentAndCache<BuildingValidator>( BuildingValidator.CalculateCRC( baseType, baseLevel, subType, !alternateVersion ), suppressError:true );
			if( building != null )
			{
				return building;
			}

			for( int level = baseLevel - 1 ; level >= 0 ; level-- )
			{
				// Only this last fallback logs a missing asset, so an error is reported only when
				// every lower level of the other variant also failed.
				building = LoadComponentAndCache<BuildingValidator>( BuildingValidator.CalculateCRC( baseType, level, subType, !alternateVersion ), suppressError:false );
				if( building != null )
				{
					return building;
				}
			}

			return null;
		}

		/// <summary>
		/// Reads the building type, level, subtype and variant flag from the tile.
		/// </summary>
		public static BuildingValidator GetBuildingPrefab( MileRa.Tile tileData )
		{
			return GetBuildingPrefab( tileData.BuildingType, tileData.BuildingLevel, tileData.BuildingSubType, tileData.AlternateVersion );
		}
	}
}
