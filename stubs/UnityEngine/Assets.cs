// Stand-in for the Unity engine: loading (WWW, AssetBundle, Caching, Resources, JsonUtility).
// WWW fetches with .NET (HttpClient, or the file system for file:// and plain paths); an asset bundle
// keeps the downloaded bytes but holds no assets (LoadAsset finds nothing). JsonUtility uses
// System.Text.Json over public fields.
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

		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url, true); }

		public static WWW LoadFromCacheOrDownload(string url, Hash128 hash) { return new WWW(url, true); }

		public static WWW LoadFromCacheOrDownload(string url, Hash128 hash, uint crc) { return new WWW(url, true); }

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

		public static AssetBundle LoadFromMemory(byte[] binary) { return new AssetBundle(binary); }

		public static AssetBundle LoadFromFile(string path) { return File.Exists(path) ? new AssetBundle(File.ReadAllBytes(path)) : null; }

		/// <summary>The stand-in's bundles hold no assets.</summary>
		public Object LoadAsset(string name) { return null; }

		public T LoadAsset<T>(string name) where T : Object { return null; }

		public Object LoadAsset(string name, Type type) { return null; }

		public string[] GetAllAssetNames() { return new string[0]; }

		public bool Contains(string name) { return false; }

		public void Unload(bool unloadAllLoadedObjects) { m_Destroyed = true; }
	}

	/// <summary>No bundle cache: nothing is ever cached.</summary>
	public static class Caching
	{
		public static bool enabled { get; set; } = true;

		public static bool ready { get { return true; } }

		public static bool IsVersionCached(string url, int version) { return false; }

		public static bool IsVersionCached(string url, Hash128 hash) { return false; }

		public static bool MarkAsUsed(string url, int version) { return false; }

		public static bool MarkAsUsed(string url, Hash128 hash) { return false; }

		public static bool CleanCache() { return true; }
	}

	public sealed class ResourceRequest : AsyncOperation
	{
		public Object asset { get { return null; } }
	}

	public static class Resources
	{
		/// <summary>The stand-in has no Resources folder.</summary>
		public static T Load<T>(string path) where T : Object { return null; }

		public static Object Load(string path) { return null; }

		public static AsyncOperation UnloadUnusedAssets()
		{
			var op = new AsyncOperation();
			op.SetDone();
			return op;
		}

		public static void UnloadAsset(Object assetToUnload) { }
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

		public static object FromJson(string json, Type type) { return JsonSerializer.Deserialize(json, type, s_Options); }

		public static void FromJsonOverwrite(string json, object objectToOverwrite)
		{
			object read = JsonSerializer.Deserialize(json, objectToOverwrite.GetType(), s_Options);
			foreach (var field in objectToOverwrite.GetType().GetFields())
				field.SetValue(objectToOverwrite, field.GetValue(read));
		}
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

		public static void IsNull(object value, string message = null)
		{
			Object uo = value as Object;
			if (!(uo is Object ? uo == null : value == null))
				Fail("Value was not Null", message);
		}

		public static void IsTrue(bool condition, string message = null)
		{
			if (!condition)
				Fail("Value was False", message);
		}

		public static void IsFalse(bool condition, string message = null)
		{
			if (condition)
				Fail("Value was True", message);
		}

		public static void AreEqual<T>(T expected, T actual, string message = null)
		{
			if (!System.Collections.Generic.EqualityComparer<T>.Default.Equals(expected, actual))
				Fail("Values are not equal. Expected: " + expected + " But was: " + actual, message);
		}
	}
}
