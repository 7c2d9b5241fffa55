// Stand-in for the Unity engine: loading (WWW, AssetBundle, Caching, Resources, JsonUtility).
// WWW fetches with .NET (HttpClient, or the file system for file:// and plain paths); an asset bundle
// keeps the downloaded bytes, and its assets are the ones the host builds (LoadAsset finds nothing
// without a host). JsonUtility uses System.Text.Json over public fields.
using System;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient s_Client = new HttpClient();
		readonly Task<byte[]> m_Task;
		readonly bool m_IsBundle;
		AssetBundle m_Bundle;

		public WWW(string url) : this(url, false) { }

		WWW(string url, bool isBundle)
		{
			this.url = url;
			m_IsBundle = isBundle;
			m_Task = Fetch(url);
		}

		static Task<byte[]> Fetch(string url)
		{
			Uri uri;
			if (Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == "http" || uri.Scheme == "https"))
				return s_Client.GetByteArrayAsync(uri);
			string path = uri != null && uri.IsFile ? uri.LocalPath : url;
			return Task.Run(() => File.ReadAllBytes(path));
		}

		public static WWW LoadFromCacheOrDownload(string url, Hash128 hash) { return new WWW(url, true); }

		public string url { get; private set; }

		public bool isDone { get { return m_Task.IsCompleted; } }

		public override bool keepWaiting { get { return !isDone; } }

		public float progress { get { return isDone ? 1f : 0f; } }

		public string error
		{
			get
			{
				if (!m_Task.IsCompleted || !m_Task.IsFaulted)
					return null;
				Exception e = m_Task.Exception.GetBaseException();
				return e.Message;
			}
		}

		public byte[] bytes { get { return isDone && error == null ? m_Task.Result : new byte[0]; } }

		public int bytesDownloaded { get { return bytes.Length; } }

		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }

		public AssetBundle assetBundle
		{
			get
			{
				if (m_Bundle == null && isDone && error == null)
					m_Bundle = new AssetBundle(bytes) { name = Path.GetFileName(url) };
				return m_Bundle;
			}
		}

		public void Dispose() { }
	}

	public sealed class AssetBundle : Object
	{
		readonly byte[] m_Data;

		internal AssetBundle(byte[] data) { m_Data = data; }

		/// <summary>
		/// The host's side, which Unity does not have: the bundle's asset of that name and type, as
		/// the host builds it, or null.
		/// </summary>
		public static Func<AssetBundle, string, Type, Object> assetLoading;

		public Object LoadAsset(string name, Type type) { return assetLoading != null ? assetLoading(this, name, type) : null; }

		public void Unload(bool unloadAllLoadedObjects) { m_Destroyed = true; }
	}

	/// <summary>No bundle cache: nothing is ever cached.</summary>
	public static class Caching
	{
		public static bool enabled { get; set; } = true;

		public static bool IsVersionCached(string url, Hash128 hash) { return false; }

		public static bool MarkAsUsed(string url, Hash128 hash) { return false; }

		public static bool CleanCache() { return true; }
	}

	public static class Resources
	{
		public static AsyncOperation UnloadUnusedAssets()
		{
			var op = new AsyncOperation();
			op.SetDone();
			return op;
		}
	}

	public static class JsonUtility
	{
		static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions { IncludeFields = true };
		static readonly JsonSerializerOptions s_Pretty = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };

		public static string ToJson(object obj) { return ToJson(obj, false); }

		public static string ToJson(object obj, bool prettyPrint)
		{
			return obj == null ? "" : JsonSerializer.Serialize(obj, obj.GetType(), prettyPrint ? s_Pretty : s_Options);
		}

		public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, s_Options); }
	}
}

namespace UnityEngine.Assertions
{
	public class AssertionException : Exception
	{
		public AssertionException(string message, string userMessage) : base(userMessage != null ? userMessage + "\n" + message : message) { }
	}

	/// <summary>Failed assertions are logged (as in a Unity player, they do not throw unless raiseExceptions).</summary>
	public static class Assert
	{
		public static bool raiseExceptions { get; set; }

		static void Fail(string message, string userMessage)
		{
			if (raiseExceptions)
				throw new AssertionException(message, userMessage);
			Debug.LogError((userMessage != null ? userMessage + "\n" : "") + message);
		}

		public static void IsNotNull(object value) { IsNotNull(value, null); }

		public static void IsNotNull(object value, string message)
		{
			Object uo = value as Object;
			if (uo is Object ? uo == null : value == null)
				Fail("Value was Null", message);
		}
	}
}
