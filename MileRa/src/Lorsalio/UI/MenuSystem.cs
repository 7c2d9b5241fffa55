using System;
using System.Collections.Generic;
using MileRa;

namespace Lorsalio.UI
{
	/// <summary>
	/// Handles navigating between the many different menu pages in Lorsalio. Uses GUI navigation
	/// stack method.
	/// </summary>
	public sealed class MenuSystem
	{

		#region Events

		/// <summary>
		/// Initialised with empty delegates so raising them never needs a null check.
		/// </summary>
		public event Action OnSystemClosed = () => { };
		public event Action OnSystemOpened = () => { };
		public event Action<GuiPageIdentifier> OnPageChanged = (a) => { };

		#endregion




		#region Properties

		/// <summary>
		/// Created on first use of the type, independent of any scene or GameObject.
		/// </summary>
		public static readonly MenuSystem Instance = new MenuSystem();

		/// <summary>
		/// None means no menu page is open. This lags behind the stack top until the target page is
		/// loaded and shown.
		/// </summary>
		public GuiPageIdentifier CurrentlyOpenPage = GuiPageIdentifier.None;

		/// <summary>
		/// Gets a value indicating whether this instance can move back.
		/// </summary>
		/// <value><c>true</c> if this instance can move back; otherwise, <c>false</c>.</value>
		public bool CanMoveBack
		{
			// Going back needs a page below the top one; with a single page, back closes the
			// system.
			get { return menuStack.Count > 1; }
		}

		/// <summary>
		/// Is there any open pages?
		/// </summary>
		public bool Empty
		{
			get { return menuStack.Count == 0; }
		}

		#endregion




		#region Fields

		private Stack<GuiPageData> menuStack = new Stack<GuiPageData>();
		/// <summary>
		/// Most recently visited at the end. With a limit of 5, visiting a sixth distinct page
		/// drops the oldest entry.
		/// </summary>
		private List<GuiPageIdentifier> recentMenus = new List<GuiPageIdentifier>();
		/// <summary>
		/// Unbounded until GuiPageLoader.Awake sets the limit.
		/// </summary>
		private int maxMenuPages = int.MaxValue;
		private GuiPageData targetPageData { get { return Empty ? null : menuStack.Peek(); } }

		#endregion

		private MenuSystem()
		{
		}


		#region Public Method

		/// <summary>
		/// Moves to the specified page.
		/// </summary>
		public void MoveToPage(GuiPageData pageData, bool replaceCurrent = false, Action<GuiPage, bool> onMoveComplete = null, bool flattenStack = false)
		{
			HLAssert.True(pageData.identifier != GuiPageIdentifier.None, "Cannot add 'None' GuiPage to the menu system");

			// Recorded before any stack change, whichever branch follows.
			UpdateRecentMenus(pageData.identifier);

			if (flattenStack)
			{
				ClearStack();
			}

			// Attempt to scroll through the menus to the target destination
			if (!flattenStack && menuStack.Contains(pageData))
			{
				// Pops every page above the match, and each loaded page that is popped gets Pop().
				while (menuStack.Peek() != pageData)
				{
					PopFromMenuStack();
				}
			}
			else
			{
				// We have never made it to the target page... but we're adding it anyway.
				if (Empty == false)
				{
					if (replaceCurrent)
					{
						PopFromMenuStack();
					}
					else if (pageData.identifier == targetPageData.identifier && pageData.parameters == targetPageData.parameters)
					{
						// Only try to load the page if it's not already opened in this location
						LoadPage(pageData, onMoveComplete);
						return;
					}
				}
				PushToMenuStack(pageData);
			}
			LoadPage(pageData, onMoveComplete);
		}

		/// <summary>
		/// Clears the stack.
		/// </summary>
		private void ClearStack()
		{
			while (menuStack.Count > 0)
			{
				PopFromMenuStack();
			}
		}

		/// <summary>
		/// Loads the page.
		/// </summary>
		private void LoadPage(GuiPageData pageData, Action<GuiPage, bool> onMoveComplete)
		{
			MonoSingleton<GuiPageLoader>.Instance.LoadPage(pageData.identifier, (loadedPage, alreadyLoaded) =>
			{
				UpdateCurrentPage();
				if (onMoveComplete != null)
				{
					onMoveComplete(loadedPage, alreadyLoaded);
				}
				// Push pages that were loaded anew, since they don't get pushed by the page loader
				if (!alreadyLoaded)
				{
					loadedPage.Push();
				}
			});
		}

		private void PushToMenuStack(GuiPageData pageData)
		{
			menuStack.Push(pageData);

			// Also force the page to push if it's loaded already
			GuiPage loadedPage = MonoSingleton<GuiPageLoader>.Instance.GetLoadedPage(pageData.identifier);
			if (loadedPage != null)
			{
				loadedPage.Push();
			}
		}

		private GuiPageData PopFromMenuStack()
		{
			GuiPageData currentPageData = menuStack.Pop();

			// Also force the page to pop if it's loaded already
			GuiPage loadedPage = MonoSingleton<GuiPageLoader>.Instance.GetLoadedPage(currentPageData.identifier);
			if (loadedPage != null)
			{
				loadedPage.Pop();
			}

			return currentPageData;
		}

		/// <summary>
		/// Moves to the previous page.
		/// </summary>
		public void MoveToPreviousPage()
		{
			if (CanMoveBack)
			{
				// Stack.ToArray lists the top first, so index 1 is the page just below the current
				// one. Because that instance is on the stack, MoveToPage pops back to it.
				MoveToPage(menuStack.ToArray()[1], true);
			}
			else
			{
				// CloseAllPages asserts the stack is not empty.
				CloseAllPages();
			}
		}

		/// <summary>
		/// Flattens the menu stack, bringing the current page to the forefront and removing pages
		/// behind it.
		/// </summary>
		public void FlattenMenuStack()
		{
			if (CurrentlyOpenPage != GuiPageIdentifier.None && menuStack.Count > 1)
			{
				// Keeps the top entry and clears the rest. The kept page receives Pop() and then
				// Push().
				GuiPageData data = PopFromMenuStack();
				ClearStack();
				PushToMenuStack(data);
			}
		}

		/// <summary>
		/// Closes the menus.
		/// </summary>
		public void CloseAllPages()
		{
			HLAssert.True(Empty == false, "Cannot close menu system while already closed");
			ClearStack();
			UpdateCurrentPage();
		}

		private void UpdateRecentMenus(GuiPageIdentifier identifier)
		{
			// Remove then Add moves an existing entry to the end, so the list never holds
			// duplicates.
			recentMenus.Remove(identifier);
			recentMenus.Add(identifier);
			if (recentMenus.Count > maxMenuPages)
			{
				// For example, a count of 7 with a limit of 5 removes the two oldest entries.
				recentMenus.RemoveRange(0, recentMenus.Count - maxMenuPages);
			}
		}

		public void SetRecentMenuSizeLimit(int size)
		{
			this.maxMenuPages = size;
		}

		public bool IsOnRecentMenuList(GuiPageIdentifier identifier)
		{
			return recentMenus.Contains(identifier);
		}

		public void RemoveFromRecentList(GuiPageIdentifier identifier)
		{
			recentMenus.Remove(identifier);
		}

		#endregion
		#region Menu Snapshot

		private class MenuSnapshot
		{
			public GuiPageData MenuPage;
			public GuiPageData[] DialogPages;
		}
		private MenuSnapshot currentSnapshot;

		public void SaveSnapshot()
		{
			var snapshot = new MenuSnapshot();
			// Stores references, not copies, so later changes to these parameter objects show up
			// in the restore.
			snapshot.MenuPage = targetPageData;
			snapshot.DialogPages = DialogSystem.Instance.GetAllPageDatas();
			currentSnapshot = snapshot;
		}

		public void RestoreSnapshot(Action whenDone)
		{
			if (currentSnapshot != null)
			{
				currentSnapshot.MenuPage.Restore();
				// Dialogs are closed before the menu moves, then reopened one at a time once the
				// menu page has loaded.
				DialogSystem.Instance.CloseAllPages(false);
				MoveToPage(currentSnapshot.MenuPage, replaceCurrent: true, onMoveComplete: (loadedPage, alreadyLoaded) =>
				{
					// Reads currentSnapshot when the callback runs, so a SaveSnapshot made in
					// between changes what gets restored.
					RestoreDialogPageFromSnapshot(currentSnapshot, 0, whenDone);
				});
			}
			else
			{
				whenDone();
			}
		}

		private void RestoreDialogPageFromSnapshot(MenuSnapshot snapshot, int index, Action whenDone)
		{
			// Dialogs reopen in snapshot order, each from the previous one's show callback.
			// Dialogs already open are skipped, and whenDone runs after the last one.
			if (index < snapshot.DialogPages.Length)
			{
				if (!DialogSystem.Instance.PageIsOpen(snapshot.DialogPages[index].identifier))
				{
					snapshot.DialogPages[index].Restore();
					DialogSystem.Instance.ShowPage(snapshot.DialogPages[index], null, (GuiPage loadedPage) =>
					{
						RestoreDialogPageFromSnapshot(snapshot, index + 1, whenDone);
					});
				}
				else
				{
					RestoreDialogPageFromSnapshot(snapshot, index + 1, whenDone);
				}
			}
			else
			{
				whenDone();
			}
		}

		#endregion

		public bool CanUseBackButton()
		{
			var useBackButton = !MonoSingleton<GuiPageLoader>.Instance.ShouldProhibitBackButtonUse(CurrentlyOpenPage) && CanMoveBack;

			// Any FTUE phase other than None blocks the back button.
			if(useBackButton && MonoSingleton<FTUEManager>.Instance.Phase.Value != FTUEPhaseTypes.None)
			{
				// Prevent default back button usage while in early game
				useBackButton = false;
			}

			return useBackButton;
		}

		/// <summary>
		/// Updates the current page.
		/// </summary>
		private void UpdateCurrentPage()
		{
			bool pageChanged = false;
			bool requestMemoryCollection = false;
			var oldPage = CurrentlyOpenPage;

			// The switch happens only once the target page is registered. Until then, the load
			// callback calls this method again.
			if (Empty == false && CurrentlyOpenPage != targetPageData.identifier && MonoSingleton<GuiPageLoader>.Instance.IsLoaded(targetPageData.identifier))
			{
				if (this.CurrentlyOpenPage == GuiPageIdentifier.None)
				{
					OnSystemOpened();
				}
				else if (MonoSingleton<GuiPageLoader>.Instance.GetLoadedPage(this.CurrentlyOpenPage) != null)
				{
					MonoSingleton<GuiPageLoader>.Instance.GetLoadedPage(this.CurrentlyOpenPage).Hide();
				}

				this.CurrentlyOpenPage = targetPageData.identifier;
				GuiPage openedPage = MonoSingleton<GuiPageLoader>.Instance.GetLoadedPage(CurrentlyOpenPage);
				openedPage.Show(targetPageData.parameters);
				GuiPageLoader.SetActiveScene(CurrentlyOpenPage);
				pageChanged = true;
				requestMemoryCollection = !openedPage.DoNotRunCleanup;
			}
			else if (targetPageData != null && CurrentlyOpenPage == targetPageData.identifier)
			{
				// Same page already open: it is reset with the new parameters rather than shown
				// again.
				MonoSingleton<GuiPageLoader>.Instance.GetLoadedPage(CurrentlyOpenPage).Reset(targetPageData.parameters);
			}
			else if (Empty && this.CurrentlyOpenPage != GuiPageIdentifier.None)
			{
				MonoSingleton<GuiPageLoader>.Instance.GetLoadedPage(CurrentlyOpenPage).Hide();
				this.CurrentlyOpenPage = GuiPageIdentifier.None;
				OnSystemClosed();
				pageChanged = true;
			}

			if (pageChanged)
			{
				OnPageChanged(CurrentlyOpenPage);
			}

			// Excess pages are removed only after a real page switch whose new page allows
			// cleanup.
			if (FeatureSupport.IsFeatureSupported(FeatureSupport.FeatureType.AggressiveMemoryManagement) || FeatureSupport.IsFeatureSupported(FeatureSupport.FeatureType.ModerateMemoryManagement))
			{
				if (requestMemoryCollection)
				{
					MonoSingleton<GuiPageLoader>.Instance.RemoveExcessUIPages();
				}
			}

			// Collect unused assets from any page we had to remove from memory
			if (FeatureSupport.IsFeatureSupported(FeatureSupport.FeatureType.NoMemoryManagement) == false)
			{
				// Runs on every call, including resets and calls that change nothing, unless
				// NoMemoryManagement is supported.
				UnityEngine.Resources.UnloadUnusedAssets();
				System.GC.Collect();
			}

			if (pageChanged)
			{
				MetricsCollector.PageChanged(oldPage, CurrentlyOpenPage);
			}
		}
	}
}
