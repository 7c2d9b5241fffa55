using System;
using System.Collections;
using System.Collections.Generic;
using MileRa;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.Serialization;

namespace Lorsalio.UI
{
	/// <summary>
	/// A page counts as loaded only once RegisterPage has run for its identifier, not when its
	/// scene finishes loading. IsLoaded and every unload decision read that registry.
	/// </summary>
	public class GuiPageLoader : MonoSingleton<GuiPageLoader>
	{
		/// <summary>
		/// One queued load request. When silent is true, PageLoadStarted and PageLoadComplete are
		/// not raised for it.
		/// </summary>
		private struct LoadingObject
		{
			public GuiPageIdentifier identifier;
			public Action<GuiPage, bool> onLoaded;
			public bool silent;

			public LoadingObject(GuiPageIdentifier identifier, Action<GuiPage, bool> onLoaded, bool silent)
			{
				this.identifier = identifier;
				this.onLoaded = onLoaded;
				this.silent = silent;
			}
		}


		/// <summary>
		/// Initialised with empty delegates so raising them never needs a null check.
		/// </summary>
		public static event Action PageLoadStarted = () => { };
		public static event Action PageLoadComplete = () => { };

		[SerializeField]
		private UnityEvent pageLoadStarted = new UnityEvent();
		[SerializeField]
		private UnityEvent pageLoadComplete = new UnityEvent();

		[SerializeField]
		private int smallMenuQueueSize = 5;
		[SerializeField]
		private int mediumMenuQueueSize = 8;

		private Dictionary<GuiPageIdentifier, GuiPage> loadedPages = new Dictionary<GuiPageIdentifier, GuiPage>();
		private Queue<LoadingObject> loadingQueue = new Queue<LoadingObject>(3 * 2);

		private HashSet<GuiPageIdentifier> shouldProhibitBackButton = new HashSet<GuiPageIdentifier>();

		/// <summary>
		/// Loads the given page
		/// </summary>
		public void LoadPage(GuiPageIdentifier identifier, Action<GuiPage, bool> onLoadCallback)
		{
			LoadPage(identifier, onLoadCallback, false);
		}

		/// <summary>
		/// Loads the given page, usually run in silence
		/// </summary>
		public void LoadPage(GuiPageIdentifier identifier, Action<GuiPage, bool> onLoadCallback, bool silent)
		{
			// If the page is already registered, the callback runs at once with alreadyLoaded
			// true. Otherwise it runs later from the loading coroutine with false.
			if (IsLoaded(identifier))
			{
				if (onLoadCallback != null)
				{
					var alreadyLoaded = true;
					onLoadCallback.Invoke(loadedPages[identifier], alreadyLoaded);
				}
			}
			else
			{
				AddToLoadingQueue(identifier, onLoadCallback, silent);
			}
		}

		/// <summary>
		/// Unloads the page; if the page is not unloaded completely, it's reloaded. Only use when
		/// you completely want to refresh a page.
		/// </summary>
		public void ForceReloadPage(GuiPageIdentifier identifier, Action<GuiPage, bool> onLoadCallback, bool silent)
		{
			StartCoroutine(DoForceReloadPage(identifier, onLoadCallback, silent));
		}

		private IEnumerator DoForceReloadPage(GuiPageIdentifier identifier, Action<GuiPage, bool> onLoadCallback, bool silent)
		{
			UnloadPage(identifier);
			// Wait until the page has actually been unloaded before beginning to reload it.
			while (IsLoaded(identifier))
			{
				yield return null;
			}
			AddToLoadingQueue(identifier, onLoadCallback, silent);
		}

		/// <summary>
		/// Unloads the all pages, except the ones specified in exceptions
		/// </summary>
		/// <param name="exceptions">Exceptions.</param>
		public void UnloadAllPages(params GuiPageIdentifier[] exceptions)
		{
			// Walks every identifier rather than loadedPages, so UnloadPage can remove entries
			// without changing a dictionary that is being enumerated.
			GuiPageIdentifier[] allPages = EnumCache.GuiPageIdentifierValues;
			List<GuiPageIdentifier> exceptionsList = new List<GuiPageIdentifier>(exceptions);

			for (int i = 0; i < allPages.Length; i++)
			{
				if (exceptionsList.Contains(allPages[i]) == false && IsLoaded(allPages[i]))
				{
					// Force each menu page to close before removing
					loadedPages[allPages[i]].Hide();
					// Passing true closes the page through DialogSystem first if it is the dialog
					// being shown.
					UnloadPage(allPages[i], true);
				}
			}
		}

		/// <summary>
		/// Removes excess pages based on the sensitivity of the content. Typically, menu pages are removed after a certain number of pages 
		/// are loaded, or when a game is exited. Dialog and options pages have a much simpler bookkeeping system, and are only closed when one of
		/// two conditions are met: when the options system is closed, or when a dialog is removed from the opened dialog lists.
		/// </summary>
		/// <returns> TRUE if any page was found to be unloaded, false if none were (to save on reseting RA2)</returns>
		public bool RemoveExcessUIPages()
		{
			GuiPageIdentifier[] allPages = EnumCache.GuiPageIdentifierValues;
			var pagesRemoved = 0;

			for (int i = 0; i < allPages.Length; i++)
			{
				GuiPageIdentifier thisPage = allPages[i];
				if (IsLoaded(thisPage))
				{
					// See if we should remove this page based on if it's not referenced by the system any more
					switch (loadedPages[thisPage].PageType)
					{
						case PageType.Menu:
							// A menu page stays loaded while it is on MenuSystem's recent list,
							// whose length SetRecentMenuSizeLimit caps. DoNotUnload keeps it
							// loaded regardless.
							if (!MenuSystem.Instance.IsOnRecentMenuList(thisPage))
							{
								if (!loadedPages[thisPage].DoNotUnload)
								{
									UnloadPage(thisPage);
									pagesRemoved++;
								}
							}
							break;
						case PageType.Dialog:
							// Dialog and Options pages are only removed under very specific circumstances:
							// 	1. The page is not actively open
							//  2. The page is not listed as currently opened (DialogSystem doesn't know anything about it)
							// We need to be careful about this, because some dialogs are destroyed by UnityEngine itself, so
							// we have to check if a page is actually loaded or not - having it listed as opened is not enough.
							if (!loadedPages[thisPage].DoNotUnload && !DialogSystem.Instance.PageIsOpen(thisPage))
							{
								UnloadPage(thisPage);
								pagesRemoved++;
							}
							break;
						case PageType.Overlay:
							// Overlays need to be unloaded sometimes too - their system only keeps track of when pages are visible or not
							if (!loadedPages[thisPage].DoNotUnload && !OverlaySystem.Instance.IsOpen(thisPage))
							{
								UnloadPage(thisPage);
								pagesRemoved++;
							}
							break;
					}
				}
			}
			// False when nothing was unloaded, including when no pages are loaded.
			return pagesRemoved > 0;
		}

		/// <summary>
		/// Unloads the given page, including the scene
		/// </summary>
		/// <param name="identifier"></param>
		/// <param name="closeIfCurrentlyOpen">
		/// If this page is currently open and being tracked by onPageOpenChanged, decide if it should
		/// close on being unloaded.
		/// </param>
		public void UnloadPage(GuiPageIdentifier identifier, bool closeIfCurrentlyOpen = true)
		{
			// Does nothing unless the page is registered and its scene is loaded and valid.
			// Otherwise the registry entry stays.
			if (IsLoaded(identifier))
			{
				// Check that something actually can be unloaded before continuing
				Scene scene = SceneManager.GetSceneByName(GuiList.IdentifierToSceneName(identifier));
				if (scene.isLoaded && scene.IsValid())
				{
					// The type comes from the scene name, not from the GuiPage's own PageType.
					var sceneType = GuiList.SceneNameToPageType(GuiList.IdentifierToSceneName(identifier));
					switch (sceneType)
					{
						case PageType.Menu:
							MenuSystem.Instance.RemoveFromRecentList(identifier);
							break;
						case PageType.Dialog:
							if (closeIfCurrentlyOpen && identifier == DialogSystem.Instance.CurrentlyOpenPage)
							{
								DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.None);
							}
							DialogSystem.Instance.CullPage(identifier);
							break;
						case PageType.Overlay:
							OverlaySystem.Instance.HidePage(identifier);
							break;
					}

					// The entry is dropped before the scene unload call, so IsLoaded is already
					// false when that call returns or fails.
					loadedPages.Remove(identifier);
					UnregisterPageFromProhibitingBackButtonUse(identifier);

					if (!SceneManager.UnloadScene(scene.name))
					{
						// A failure is only logged; the page has already left the registry and the
						// back-button set.
						HLOutput.LogError("Unable to unload scene " + scene.name);
					}
				}
			}
		}

		public bool IsLoaded(GuiPageIdentifier identifier)
		{
			return loadedPages.ContainsKey(identifier);
		}

		public GuiPage GetLoadedPage(GuiPageIdentifier identifier)
		{
			if (IsLoaded(identifier))
			{
				return loadedPages[identifier];
			}
			else
			{
				return null;
			}
		}

		public void RegisterPage(GuiPage page)
		{
			// The page object must carry a Canvas; GetComponent returns null otherwise and this
			// line throws.
			page.GetComponent<Canvas>().worldCamera = uiCamera;

			// Add to loaded dialog pages and call the initialize method on the script
			loadedPages[page.Identifier] = page;

			// Registering the same identifier again overwrites the earlier page in the registry.
			if (page.ProhibitBackButtonUse)
			{
				RegisterPageToProhibitBackButtonUse(page.Identifier);
			}
		}

		public void RegisterPageToProhibitBackButtonUse(GuiPageIdentifier identifier)
		{
			// A HashSet, so repeated registration is harmless. UnloadPage removes the entry.
			shouldProhibitBackButton.Add(identifier);
		}

		public void UnregisterPageFromProhibitingBackButtonUse(GuiPageIdentifier identifier)
		{
			shouldProhibitBackButton.Remove(identifier);
		}

		public bool ShouldProhibitBackButtonUse(GuiPageIdentifier identifier)
		{
			return shouldProhibitBackButton.Contains(identifier);
		}

		protected override void Awake()
		{
			base.Awake();
			// Forwards the static events to the inspector UnityEvents. OnDestroy removes them,
			// since static events outlive this object.
			PageLoadStarted += pageLoadStarted.Invoke;
			PageLoadComplete += pageLoadComplete.Invoke;

			// Assign readers for the queues sizes; these are not dynamic

			if(FeatureSupport.IsFeatureSupported(FeatureSupport.FeatureType.AggressiveMemoryManagement))
			{
				// The limit is set once here. Later changes to the serialized sizes have no effect
				// on MenuSystem.
				MenuSystem.Instance.SetRecentMenuSizeLimit(MonoSingleton<GuiPageLoader>.Instance.smallMenuQueueSize);
			} else
			{
				MenuSystem.Instance.SetRecentMenuSizeLimit(MonoSingleton<GuiPageLoader>.Instance.mediumMenuQueueSize);
			}
		}

		protected virtual void OnDestroy()
		{
			PageLoadStarted -= pageLoadStarted.Invoke;
			PageLoadComplete -= pageLoadComplete.Invoke;
			if (loadingProcess != null)
			{
				StopCoroutine(loadingProcess);
			}
		}

		Coroutine loadingProcess = null;

		void AddToLoadingQueue(GuiPageIdentifier identifier, Action<GuiPage, bool> onLoaded, bool silent)
		{
			LoadingObject loadingObject = new LoadingObject(identifier, onLoaded, silent);
			loadingQueue.Enqueue(loadingObject);

			// Only one processing coroutine runs at a time; later requests just join the queue it
			// drains.
			if (loadingProcess == null)
			{
				loadingProcess = StartCoroutine(ProcessLoadingQueue());
			}
		}

		IEnumerator ProcessLoadingQueue()
		{
			// The spinner block covers the whole queue drain, once per coroutine run, not once per
			// page.
			MonoSingleton<GlobalSpinner>.Instance.BeginSpinnerBlocking();

			while (loadingQueue.Count > 0)
			{
				var loadingObject = loadingQueue.Dequeue();

				// The page can already be registered when its turn comes, for example when the
				// same identifier was queued twice. That request's callback then runs with alreadyLoaded true.
				if (IsLoaded(loadingObject.identifier))
				{
					if (loadingObject.onLoaded != null)
					{
						try
						{
							loadingObject.onLoaded(loadedPages[loadingObject.identifier], true);
						}
						catch (Exception e)
						{
							HLOutput.LogError(e.Message);
							HLOutput.LogError(e.StackTrace);
						}
					}
					continue;
				}
				var sceneName = GuiList.IdentifierToSceneName(loadingObject.identifier);
				if (loadingObject.silent == false)
				{
					PageLoadStarted();
				}

				// Additively load the associated scene
				SceneManager.LoadScene(sceneName, LoadSceneMode.Additive);

				// Wait until it has been loaded into the scene
				while (IsLoaded(loadingObject.identifier) == false)
				{
					yield return null;
				}

				// Once fully initialized, we can return it to the caller.
				try
				{
					if (loadingObject.silent == false)
					{
						PageLoadComplete();
					}
					if (loadingObject.onLoaded != null)
					{
						var alreadyLoaded = false; // Since the logic breaks early if this is already loaded, this must be false.
						loadingObject.onLoaded(loadedPages[loadingObject.identifier], alreadyLoaded);
					}
				}
				catch (Exception e)
				{
					HLOutput.LogError(e.Message);
					HLOutput.LogError(e.StackTrace);
				}

				// Wait a moment to give should-be-destroyed items a chance to disappear.
				yield return new WaitForSeconds(.1f);
			}

			MonoSingleton<GlobalSpinner>.Instance.EndSpinnerBlocking();

			// Cleared last, so the next AddToLoadingQueue starts a fresh coroutine.
			loadingProcess = null;
		}

		public static void SetActiveScene(GuiPageIdentifier id)
		{
			var scene_name = GuiList.IdentifierToSceneName(id);
			var scene = SceneManager.GetSceneByName(scene_name);
			// Does nothing when no scene with that name is currently loaded.
			if (scene.IsValid() == true)
			{
				SceneManager.SetActiveScene(scene);
			}
		}

		public static void ResetActiveScene()
		{
			if (MenuSystem.Instance != null)
			{
				SetActiveScene(MenuSystem.Instance.CurrentlyOpenPage);
			}
		}

		[FormerlySerializedAs("m_uiCamera")]
		[SerializeField]
		private Camera uiCamera;
	}
}
