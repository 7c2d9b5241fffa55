// Stand-in for the Unity engine: UnityEngine.SceneManagement. There are no scene files: a scene is a
// name plus the root objects created into it.
// HOST-SIDE API (not part of Unity): SceneManager.sceneLoading(scene, mode) is raised while a
// requested scene loads, with that scene as the target of new GameObjects, so the host can create the
// objects the scene would hold. SceneManager.CreateScene(name) makes the first (boot) scene.
// Loads finish on the next frame (PlayerLoop.RunFrame), AsyncOperation.isDone then turns true.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single,
		Additive
	}

	public struct Scene : IEquatable<Scene>
	{
		internal readonly int handle;

		internal Scene(int handle) { this.handle = handle; }

		SceneManager.SceneData Data { get { return SceneManager.Find(handle); } }

		public string name { get { SceneManager.SceneData d = Data; return d != null ? d.name : null; } }

		public bool isLoaded { get { SceneManager.SceneData d = Data; return d != null && d.loaded; } }

		public bool IsValid() { return Data != null; }

		public GameObject[] GetRootGameObjects()
		{
			var roots = new List<GameObject>();
			foreach (GameObject go in PlayerLoop.LiveGameObjects())
			{
				if (go.m_SceneHandle == handle && go.transform.parent == null)
					roots.Add(go);
			}
			return roots.ToArray();
		}

		public bool Equals(Scene other) { return handle == other.handle; }
		public override bool Equals(object other) { return other is Scene && Equals((Scene)other); }
		public override int GetHashCode() { return handle; }
	}

	public static class SceneManager
	{
		internal class SceneData
		{
			public int handle;
			public string name;
			public bool loaded;
		}

		class PendingLoad
		{
			public string name;
			public LoadSceneMode mode;
			public AsyncOperation operation;
			public int requestedFrame;
			public bool unload;
		}

		static readonly List<SceneData> s_Scenes = new List<SceneData>();
		static readonly List<PendingLoad> s_Pending = new List<PendingLoad>();
		static int s_NextHandle = 1;
		static SceneData s_Active;
		static SceneData s_DontDestroyOnLoad;
		static SceneData s_Loading;

		/// <summary>Host hook: raised while a scene loads; create its objects here.</summary>
		public static event Action<Scene, LoadSceneMode> sceneLoading;

		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		public static event Action<Scene> sceneUnloaded;

		public static event Action<Scene, Scene> activeSceneChanged;

		internal static SceneData Find(int handle)
		{
			return handle == 0 ? null : s_Scenes.Find(s => s.handle == handle) ?? (s_DontDestroyOnLoad != null && s_DontDestroyOnLoad.handle == handle ? s_DontDestroyOnLoad : null);
		}

		internal static Scene SceneFromHandle(int handle) { return new Scene(handle); }

		/// <summary>Where new objects go: the loading scene, else the active one (made on first use).</summary>
		internal static Scene CurrentTargetScene()
		{
			if (s_Loading != null)
				return new Scene(s_Loading.handle);
			if (s_Active == null)
				s_Active = NewScene("Untitled");
			return new Scene(s_Active.handle);
		}

		static SceneData NewScene(string name)
		{
			var data = new SceneData { handle = s_NextHandle++, name = name, loaded = true };
			s_Scenes.Add(data);
			return data;
		}

		public static bool SetActiveScene(Scene scene)
		{
			SceneData data = s_Scenes.Find(s => s.handle == scene.handle);
			if (data == null || !data.loaded)
				return false;
			Scene previous = s_Active != null ? new Scene(s_Active.handle) : new Scene(0);
			s_Active = data;
			if (activeSceneChanged != null)
				activeSceneChanged(previous, scene);
			return true;
		}

		public static Scene GetSceneByName(string name)
		{
			SceneData data = s_Scenes.Find(s => s.name == name);
			return new Scene(data != null ? data.handle : 0);
		}

		public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }

		/// <summary>Like Unity, the scene is loaded at the start of the next frame.</summary>
		public static void LoadScene(string sceneName, LoadSceneMode mode)
		{
			Request(sceneName, mode, false);
		}

		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			return Request(sceneName, mode, false);
		}

		/// <summary>Unloads at once; false when no loaded scene has that name.</summary>
		public static bool UnloadScene(string sceneName)
		{
			SceneData data = s_Scenes.Find(s => s.name == sceneName);
			if (data == null)
				return false;
			Unload(data);
			return true;
		}

		static AsyncOperation Request(string sceneName, LoadSceneMode mode, bool unload)
		{
			var op = new AsyncOperation();
			s_Pending.Add(new PendingLoad { name = sceneName, mode = mode, operation = op, requestedFrame = Time.frameCount, unload = unload });
			return op;
		}

		/// <summary>Called by PlayerLoop at the start of a frame: finishes loads asked for on earlier frames.</summary>
		internal static void ProcessPendingOperations()
		{
			foreach (PendingLoad p in s_Pending.ToArray())
			{
				if (p.requestedFrame >= Time.frameCount)
					continue;
				s_Pending.Remove(p);
				if (p.unload)
				{
					SceneData existing = s_Scenes.Find(s => s.name == p.name);
					if (existing != null)
						Unload(existing);
					p.operation.SetDone();
					continue;
				}
				if (p.mode == LoadSceneMode.Single)
				{
					foreach (SceneData old in s_Scenes.ToArray())
						Unload(old);
				}
				SceneData data = new SceneData { handle = s_NextHandle++, name = p.name, loaded = false };
				s_Scenes.Add(data);
				SceneData previousLoading = s_Loading;
				s_Loading = data;
				try
				{
					if (sceneLoading != null)
						sceneLoading(new Scene(data.handle), p.mode);
				}
				catch (Exception e)
				{
					Debug.LogException(e);
				}
				finally
				{
					s_Loading = previousLoading;
				}
				data.loaded = true;
				if (s_Active == null || p.mode == LoadSceneMode.Single)
					s_Active = data;
				if (sceneLoaded != null)
					sceneLoaded(new Scene(data.handle), p.mode);
				p.operation.SetDone();
			}
		}

		static void Unload(SceneData data)
		{
			foreach (GameObject root in new Scene(data.handle).GetRootGameObjects())
				root.DestroyNow();
			s_Scenes.Remove(data);
			if (s_Active == data)
				s_Active = s_Scenes.Count > 0 ? s_Scenes[0] : null;
			if (sceneUnloaded != null)
				sceneUnloaded(new Scene(data.handle));
		}

		internal static void MoveToDontDestroyOnLoad(GameObject root)
		{
			if (s_DontDestroyOnLoad == null)
				s_DontDestroyOnLoad = new SceneData { handle = s_NextHandle++, name = "DontDestroyOnLoad", loaded = true };
			root.AssignSceneRecursive(new Scene(s_DontDestroyOnLoad.handle));
		}

		internal static int RootIndex(GameObject go)
		{
			Scene scene = go.scene;
			return scene.IsValid() ? Array.IndexOf(scene.GetRootGameObjects(), go) : 0;
		}
	}
}
