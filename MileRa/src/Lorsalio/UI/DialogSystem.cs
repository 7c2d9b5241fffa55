using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using Lorsalio;
using MileRa;

namespace Lorsalio.UI
{
	/// <summary>
	/// Meant to contain a generic interface for all pages that dialog system can handle
	/// </summary>
	public sealed class DialogSystem
	{
		/// <summary>
		/// A data container class to track pending dialogs
		/// </summary>
		private class PendingDialogData
		{
			public GuiPageData pageData;
			public Action<GuiPage> onLoadedCallback;
			
			public PendingDialogData(GuiPageData pageData, Action<GuiPage> onLoadedCallback)
			{
				this.pageData = pageData;
				this.onLoadedCallback = onLoadedCallback;
			}
		}
		
		/// <summary>
		/// The head of the list is the page that is open or about to open, and new pages pushed by
		/// ShowPage go in front of it, so the list acts as a stack with a queue tail.
		/// </summary>
		private LinkedList<PendingDialogData> dialogQueue = new LinkedList<PendingDialogData>();
		private List<GuiPageIdentifier> suppressedPages = new List<GuiPageIdentifier>();
		
		/// <summary>
		/// Invoked when the dialh system is closed - either due to there being no more pages to show,
		/// or the pages all no longer being able to show
		/// </summary>
		public event Action OnSystemClosed = delegate { };

		/// <summary>
		/// Invoked when the dialog system has just been opened
		/// </summary>
		public event Action OnSystemOpened = delegate { };
		
		/// <summary>
		/// Invoked when page changes - currentPage will be GuiPageIdentifier.None if the system was closed
		/// </summary>
		public event Action<GuiPageIdentifier, GuiPageIdentifier> OnPagesUpdated = delegate {  };
		
		/// <summary>
		/// The static singleton instance of the dialog system
		/// </summary>
		public static readonly DialogSystem Instance = new DialogSystem();	
			
		/// <summary>
		/// The identifier for the page currently being shown
		/// </summary>
		public GuiPageIdentifier CurrentlyOpenPage { get { return CurrentlyOpenPageData != null ? CurrentlyOpenPageData.identifier : GuiPageIdentifier.None; } }
		
		/// <summary>
		/// The data for the currently open page
		/// </summary>
		public GuiPageData CurrentlyOpenPageData { get; private set; }
		
		/// <summary>
		/// The total number of pages which are open, or queued to be shown.
		/// </summary>
		public int PageCount { get { return dialogQueue.Count;  } }
		
		/// <summary>
		/// Whether or not the system is ready to show pages
		/// 
		/// There may be instances - particularly upon initialisation - where dialogs
		/// wish to be shown but the whole system is not yet ready (e.g. game data has
		/// not yet been downloaded). During these times any pending dialogs will be
		/// cached so that they can be shown later.
		/// 
		/// Starts the bool to be that it is ready to show dialogues
		/// </summary>
		public bool ReadyToShow { get; private set; }
		
		/// <summary>
		/// Whether or not the system is empty of pages (open or pending)
		/// </summary>
		public bool Empty { get { return PageCount == 0; } }		
		
		/// <summary>
		/// Private constructor - prevents external users from making new instances
		/// </summary>
		private DialogSystem()
		{
			// Starts ready, so pages shown before any SetReady call are displayed as soon as they
			// load.
			this.ReadyToShow = true;
		}

		/// <summary>
		/// Attempt to show the specified dialog page, given that it is not the same page already being shown
		/// 
		/// Should GuiPage dataa be not preloaded it will automatically be loaded and added to the system
		/// when complete
		/// </summary>
		public void ShowPage(GuiPageData pageData, Selectable uiElement = null, Action<GuiPage> onLoaded = null)
		{
			HLAssert.True(pageData.identifier != GuiPageIdentifier.None, "Cannot add 'None' GuiPage to the dialog system", "Assert");
			
			//If the page we are trying to show is already open, forget it
			if(pageData.identifier == CurrentlyOpenPage)
				return;
			
			// If the page we are trying to show is suppressed, forget it
			if(suppressedPages.Contains(pageData.identifier))
				return;

			//Add the new dialog data to the queue; the callback is invoked below once the page loads
			this.dialogQueue.AddFirst(new PendingDialogData(pageData, null));
			
			// Store if the object was previously interactable, and turn it off until the page is loaded
			bool wasInteractable = false;
			if(uiElement != null)
			{
				wasInteractable = uiElement.interactable;
				uiElement.interactable = false;
			}
			
			//Make sure the page is loaded, then show it
			GuiPageLoader.Instance.LoadPage(pageData.identifier, (GuiPage loadedPage, bool alreadyLoaded) =>
			{
				// The element and the callback are served once the load finishes; if the system is
				// not ready then, the page stays queued until SetReady(true) calls UpdateCurrentPage.
				if(uiElement != null) { uiElement.interactable = wasInteractable; }
				if(onLoaded != null)
				{
					onLoaded(loadedPage);	
				}
				if(this.ReadyToShow)
				{
					// UpdateCurrentPage shows whatever is at the head now, which may be a
					// different page if another ShowPage call ran during the load.
					UpdateCurrentPage();
				}
			});
		}
		
		/// <summary>
		/// Get all the pagedatas in the queue - not including the currently active pagedata
		/// 
		/// If the queue is empty, returns an empty array
		/// </summary>
		public GuiPageData[] GetAllPageDatas()
		{
			GuiPageData[] allPageData = new GuiPageData[this.dialogQueue.Count];
			int index = 0;
			
			foreach(PendingDialogData data in this.dialogQueue)
			{
				allPageData[index] = data.pageData;
				index++;
			}
			
			// The list is walked head first, so the reversal returns pages with the last queued
			// first and the head last.
			Array.Reverse(allPageData);
			
			return allPageData;
		}
		
		/// <summary>
		/// Add a dialog to the end of the current queue 
		/// 
		/// Should GuiPage dataa be not preloaded it will automatically be loaded and added to the system
		/// when complete
		/// </summary>
		public void EnqueuePage(GuiPageData pageData, Action<GuiPage> onLoaded = null)
		{
			HLAssert.True(pageData.identifier != GuiPageIdentifier.None, "Cannot add 'None' GuiPage to the dialog system", "Assert");
			
			// If the page we are trying to show is suppressed, forget it
			if(suppressedPages.Contains(pageData.identifier))
				return;
			
			// When nothing is open, enqueueing becomes a normal show so that the page gets loaded;
			// otherwise it waits and is loaded later by ClosePages.
			if (Empty)			
			{
				ShowPage(pageData, null, onLoaded);
			}
			else
			{
				this.dialogQueue.AddLast(new PendingDialogData(pageData, onLoaded));
			}
		}
		
		/// <summary>
		/// Inserts the dialog directly after the current dialog, or shows it immediately if the queue is empty.
		/// 
		/// Should GuiPage dataa be not preloaded it will automatically be loaded and added to the system
		/// when complete
		/// </summary>
		public void EnqueuePageAfterCurrent(GuiPageData pageData, Action<GuiPage> onLoaded = null)
		{
			HLAssert.True(pageData.identifier != GuiPageIdentifier.None, "Cannot add 'None' GuiPage to the dialog system", "Assert");
			
			// If the page we are trying to show is suppressed, forget it
			if(suppressedPages.Contains(pageData.identifier))
				return;
			
			if(Empty)
			{
				ShowPage(pageData, null, onLoaded);
			}
			else
			{
				// First is the open page, so the new entry becomes the next one shown when the
				// current page closes.
				this.dialogQueue.AddAfter(this.dialogQueue.First, new PendingDialogData(pageData, onLoaded));
			}
		}
		
		/// <summary>
		/// Removes specified page(s) from showing (if they are showing), and prevents them from being shown until
		/// UnsuppressPages is called with the same identifier
		/// </summary>
		public void SuppressPages(List<GuiPageIdentifier> pages)
		{
			for(int i = 0; i < pages.Count; ++i)
			{
				SuppressPages(pages[i]);
			}	
		}
		
		/// <summary>
		/// Removes specified page(s) from showing (if they are showing), and prevents them from being shown until
		/// UnsuppressPages is called with the same identifier
		/// </summary>
		public void SuppressPages(GuiPageIdentifier page)
		{
			CullPage(page);
			if(page == this.CurrentlyOpenPage)
			{
				// Queued copies are culled before the open page closes, so none of them is shown
				// next.
				CloseCurrentPage(GuiPageIdentifier.None);
			}
			
			if(!suppressedPages.Contains(page))
				suppressedPages.Add(page);
		}
		
		/// <summary>
		/// Clears out the list of suppressed pages, enabling their use again in the dialog system
		/// </summary>
		public void UnsuppressPages()
		{
			suppressedPages.Clear();
		}
		
		/// <summary>
		/// Remove the specified page from the suppression list, enabling it to be used again in the dialog system
		/// 
		/// Does nothing if the page is not currently suppressed
		/// </summary>
		public void UnsuppressPages(GuiPageIdentifier page)
		{
			if(suppressedPages.Contains(page))
				suppressedPages.Remove(page);
		}
		
		/// <summary>
		/// Remove the specified pages from the suppression list, enabling them to be used again in the dialog system
		/// 
		/// Does nothing if the pages are not currently suppressed
		/// </summary>
		public void UnsuppressPages(List<GuiPageIdentifier> pages)
		{
			for(int i = 0; i < pages.Count; ++i)
			{
				UnsuppressPages(pages[i]);
			}			
		}
		
		
		/// <summary>
		/// Set the system to be ready to show dialogs, and show the current dialog if there is one
		/// </summary>
		public void SetReady(bool ready)
		{
			this.ReadyToShow = ready;
			
			if(this.ReadyToShow)
			{
				// The lockout is turned off only when readiness is restored; setting ready to
				// false does not turn it on.
				GUILockout.Disable();
				UpdateCurrentPage();
			}
		}

		/// <summary>
		/// Close the specified number of pages at the top of the queue
		/// 
		/// If the specified number is greater than the queue size just closes
		/// all of the queue, if there are items in the queue
		/// 
		/// If the queue is empty this method does nothing
		/// </summary>
		public void ClosePages(int numberOfPages)
		{
			// These are asserts only; if they do not stop execution, RemoveFirst on an empty list
			// throws, so callers pass 1 to PageCount.
			HLAssert.True(this.PageCount >= numberOfPages, "Cannot close more dialogs than are open", "Assert");
			HLAssert.True(!Empty, "Cannot close dialog pages while queue is empty", "Assert");
			HLAssert.True(numberOfPages > 0, "Must close a positive number of dialogs", "Assert");

			for(int i = 0; i < numberOfPages; ++i)
			{
				this.dialogQueue.RemoveFirst();
			}
			
			if(Empty)
			{
				UpdateCurrentPage();
			}
			else
			{
				// The new head may not be loaded yet, so it is loaded first and UpdateCurrentPage
				// then hides the old page and shows it.
				PendingDialogData headData = this.dialogQueue.First.Value;
				GuiPageLoader.Instance.LoadPage(this.targetPageData.identifier, (GuiPage loadedPage, bool alreadyLoaded)=>
				{
					InvokeLoadedCallback(headData, loadedPage);
					UpdateCurrentPage();
				});
			}
		}

		private bool IsSystemPage(GuiPageData pageData)
		{
			return pageData != null && pageData.identifier == GuiPageIdentifier.s_dialog_general_info;
		}

		private static void InvokeLoadedCallback(PendingDialogData data, GuiPage loadedPage)
		{
			Action<GuiPage> callback = data.onLoadedCallback;
			data.onLoadedCallback = null;
			if(callback != null)
			{
				callback(loadedPage);
			}
		}

		/// <summary>
		/// Close all pages that aren't system dialogs
		/// </summary>
		public void CloseNonSystemPages()
		{
			LinkedListNode<PendingDialogData> node = this.dialogQueue.First;

			//Skip the first item if it's the current dialog
			if(node != null && IsSystemPage(CurrentlyOpenPageData))
			{
				node = node.Next;
			}


			while(node != null)
			{
				LinkedListNode<PendingDialogData> next = node.Next;

				if(!IsSystemPage(node.Value.pageData))
				{
					this.dialogQueue.Remove(node);
				}

				node = next;
			}

			if(Empty)
			{
				UpdateCurrentPage();
			}
			else
			{
				PendingDialogData headData = this.dialogQueue.First.Value;
				GuiPageLoader.Instance.LoadPage(this.targetPageData.identifier, (GuiPage loadedPage, bool alreadyLoaded)=>
				{
					InvokeLoadedCallback(headData, loadedPage);
					UpdateCurrentPage();
				});
			}
		}
		
		/// <summary>
		/// Closes the current page if it is the 'ifThisPage' page, or if the currently
		/// open page identifier is not supplied at all
		/// 
		/// needed for situations where you shouldn't close the page unless it is the specified page
		/// </summary>
		public void CloseCurrentPage(GuiPageIdentifier ifThisPage = GuiPageIdentifier.None)
		{
			if(this.PageCount > 0)
			{
				if(ifThisPage == GuiPageIdentifier.None || this.CurrentlyOpenPage == ifThisPage)
				{
					ClosePages(1);
				}
			}
		}
		
		/// <summary>
		/// Closes all pages that are not system dialogs
		/// </summary>
		public void CloseAllPages(bool includeSystemDialogs = false)
		{
			if(this.PageCount > 0)
			{
				if(includeSystemDialogs)
				{
					ClosePages(this.PageCount);
				}
				else
				{
					CloseNonSystemPages();
				}
			}
		}
		
		/// <summary>
		/// Removes all queued, but not yet open pages with a given page identifier from the queue
		/// </summary>
		public void CullPage(GuiPageIdentifier identifier)
		{
			if(identifier == GuiPageIdentifier.None)
				return;
			
			//Skip the first item if it's the current dialog dialog
			LinkedListNode<PendingDialogData> node = this.dialogQueue.First;
			// When the open page has this identifier, the head is kept so only its queued copies
			// are removed and the open page stays up.
			if(node != null && this.CurrentlyOpenPage == identifier)
			{
				node = node.Next;
			}
			
			while(node != null)
			{
				LinkedListNode<PendingDialogData> next = node.Next;
	   			
				if(node.Value.pageData.identifier == identifier)
				{
					this.dialogQueue.Remove(node);
				}
				
				node = next;
			}
		}
		
		/// <summary>
		/// Determines if a page is in the queue already (came be used for giving preference to unique pages to only show once)
		/// </summary>
		public bool PageIsOpen(GuiPageIdentifier identifier)
		{
			for(LinkedListNode<PendingDialogData> node = this.dialogQueue.First; node != null; node = node.Next)
			{
				if(node.Value.pageData.identifier == identifier)
				{
					return true;
				}
			}
			
			return false;
		}

		public bool CanUseBackButton()
		{
			bool usable = !GuiPageLoader.Instance.ShouldProhibitBackButtonUse(this.CurrentlyOpenPage) && !Empty;

			// Any active FTUE phase disables back navigation, whatever the page allows.
			if(usable && FTUEManager.Instance.Phase.Value != FTUEPhaseTypes.None)
			{
				usable = false;
			}

			return usable;
		}

		
		/// <summary>
		/// Private helper - gets shortcut reference to current page dialog data
		/// </summary>
		private GuiPageData targetPageData { get { return this.Empty ? null : this.dialogQueue.First.Value.pageData;  } }
		
		private static void HideLoadedPage(GuiPageIdentifier identifier)
		{
			GuiPage page = GuiPageLoader.Instance.GetLoadedPage(identifier);
			if(page != null)
			{
				page.Hide();
			}
		}

		/// <summary>
		/// Updates the current page component, and wake up client game
		/// </summary>
		private void UpdateCurrentPage()
		{
			bool pageWasClosed = false;
			GuiPageIdentifier previousPage = GuiPageIdentifier.None;
			
			// The reference is compared as well as the identifier, so a new entry of the same page
			// is shown again with its own parameters.
			if(!this.Empty && (CurrentlyOpenPage != this.targetPageData.identifier || CurrentlyOpenPageData != this.targetPageData))			
			{
				// If the head is not loaded yet nothing changes; the load callback calls this
				// method again.
				if(GuiPageLoader.Instance.IsLoaded(this.targetPageData.identifier))
				{
					if(this.CurrentlyOpenPage == GuiPageIdentifier.None)
					{
						this.OnSystemOpened();
					}
					else
					{
						// The old page is hidden before CurrentlyOpenPageData is replaced, because
						// its identifier is read from that data. A page unloaded while open
						// (GuiPageLoader.UnloadAllPages) has nothing left to hide.
						HideLoadedPage(this.CurrentlyOpenPage);
						pageWasClosed = true;
					}
					
					previousPage = this.CurrentlyOpenPage;
					this.CurrentlyOpenPageData = this.targetPageData;
					GuiPageLoader.Instance.GetLoadedPage(this.CurrentlyOpenPage).Show(this.targetPageData.parameters);
					this.OnPagesUpdated(this.CurrentlyOpenPage, previousPage);
				}
			}
			else if(this.Empty && this.CurrentlyOpenPage != GuiPageIdentifier.None)
			{
				HideLoadedPage(this.CurrentlyOpenPage);
				pageWasClosed = true;
				previousPage = this.CurrentlyOpenPage;
				this.CurrentlyOpenPageData = null;
				this.OnSystemClosed();
				this.OnPagesUpdated(GuiPageIdentifier.None, previousPage);
			}
			
			// Memory is freed only after a page was hidden, and only on devices flagged for
			// aggressive memory management.
			if(pageWasClosed && FeatureSupport.IsFeatureSupported(FeatureSupport.FeatureType.AggressiveMemoryManagement))
			{
				UnityEngine.Resources.UnloadUnusedAssets();
				System.GC.Collect();
			}
		}		
	}
}
