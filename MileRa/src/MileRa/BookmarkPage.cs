using System.Collections.Generic;
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using UnityEngine;
using StringTable = Lorsalio.Localisation.StringTable;

namespace MileRa
{
	/// <summary>
	/// Page parameters for the bookmark list; a null ChatRoomId leaves the entries without a share
	/// target.
	/// </summary>
	[System.Serializable]
	public class BookmarkPageParameters : GuiPageParameters
	{
		public string ChatRoomId  = null;
	}
	
	public class BookmarkPage : GuiPageContent
	{
		[SerializeField] private GameObject bookmarkPrefab = null;
		[SerializeField] private RectTransform scrollContentParent = null;

		[SerializeField] private DropDownBox dropDownBox = null;
		/// <summary>
		/// Holds a BookmarkTypes value as int; 0 means no filter, so a type whose value is 0 cannot
		/// be filtered on its own.
		/// </summary>
		private int typeFilter;
		/// <summary>
		/// Kept between shows: a later show with parameters of another type does not clear it.
		/// </summary>
		private string chatRoomId = null;
		
		private readonly List<GameObject> bookmarkObjects = new List<GameObject>();

		public override void OnShow(GuiPageParameters parameters)
		{
			//Opening the page from a specific chat room will share into that room
			if (parameters is BookmarkPageParameters bookmarkParameters)
			{
				chatRoomId = bookmarkParameters.ChatRoomId;
			}

			//On show removes the filter.
			typeFilter = 0;
			// The drop down is rebuilt inside RepopulateContent, so showing resets its top text to
			// the "all" entry.
			RepopulateContent();
		}

		private void OnEnable()
		{
			//Listen on bookmark State changes to update the UI and the bookmark icons
			GameServer4X._onUpdateBookmarkState += UpdateBookmarkState;
		}
		
		private void OnDisable()
		{
			//Stop listening on bookmark State changes
			GameServer4X._onUpdateBookmarkState -= UpdateBookmarkState;
		}


		private void UpdateBookmarkState(UpdateBookmarkState updateBookmarkState)
		{
			RepopulateContent();
		}

		/// <summary>
		/// Rebuilds every entry and the drop down from scratch; it also runs on each bookmark state
		/// update while enabled.
		/// </summary>
		private void RepopulateContent()
		{
			//Clears the list again to destroy the old instantiations
			for (var index = 0; index < bookmarkObjects.Count; index++)
			{
				Destroy(bookmarkObjects[index]);
			}

			bookmarkObjects.Clear();

			// Collects types from all bookmarks, not only filtered ones, so the drop down keeps
			// offering every type present.
			List<int> discoveredTypes = new List<int>();

			//Goes through the Bookmark State Dictionary and instantiates a Bookmark entry view for each item
			foreach (KeyValuePair<string,BookmarkData> values in MonoSingleton<BookmarkState>.Instance.Bookmarks)
			{
				// Used to generate the Drop Down Box Entries
				int type = (int) values.Value.type;
				if (!discoveredTypes.Contains(type))
				{
					discoveredTypes.Add(type);
				}

				//If this doesn't match, continue to the next element.
				if (typeFilter != 0 && typeFilter != type)
				{
					continue;
				}
				var bookmarkInstance = Instantiate(bookmarkPrefab, Vector3.zero, Quaternion.identity).GetComponent<BookmarkEntryView>();
				if (bookmarkInstance != null)
				{
					bookmarkInstance.SetShareTarget(chatRoomId);
					bookmarkInstance.Item = values.Value;
					
					// Selecting an entry opens that bookmark's view through the entry itself.
					bookmarkInstance._onSelect += bookmarkInstance.RequestViewBookmark;
					
					var bookmarkTransform = bookmarkInstance.transform;
					if (bookmarkTransform != null)
					{
						// false keeps the prefab's local layout values instead of keeping its
						// world position under the scroll content.
						bookmarkTransform.SetParent(scrollContentParent, false);
						bookmarkObjects.Add(bookmarkTransform.gameObject);
					}
				}
			}

			if (dropDownBox)
			{
				var all = StringTable.GetString(Strings.MENU_ALL);
				dropDownBox.ClearEntries();
				dropDownBox.AddEntry(all,SetBookmarkFilter,0);
				dropDownBox.TopItemText.Value = all;
				
				// Entries follow enum order, not the order the types were discovered, and only
				// types with at least one bookmark appear.
				foreach (BookmarkTypes bookmarkType in System.Enum.GetValues(typeof(BookmarkTypes)))
				{
					if (!discoveredTypes.Contains((int) bookmarkType))
					{
						continue;
					}

					var definition = GameDefinitions.BookmarkTypesDefinitions[bookmarkType];
					var name = StringTable.GetString(definition.Labels[LabelTypes.Description]);
					dropDownBox.AddEntry(name, SetBookmarkFilter,bookmarkType);

				}				
			}
		}

		public void SetBookmarkFilter(object status)
		{
			// status is the object passed to AddEntry: int 0 or a boxed BookmarkTypes; unboxing to
			// int assumes the enum's underlying type is int.
			typeFilter = (int) status;
			RepopulateContent();
		}
	}
}
