using System;
using System.Collections;
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// I should advertise this as a comboBox, but already all the static references are there
/// So for now thats what it remains as.
/// </summary>
public class DropDownBox : Selectable
{
	[SerializeField]
	private GameObject listEntryPrefab;
	[SerializeField]
	private Transform droplistContainer;
	[SerializeField]
	private RectTransform dropListWindow;
	[SerializeField]
	private Transform droplistEntriesContainer;
	[SerializeField]
	private int maxHeight = 200;
	[SerializeField]
	private DropDownBoxEntry defaultEntry;

	private List<DropDownBoxEntry> entries;

	public readonly Bindable<string> TopItemText = new Bindable<string>();

	/// <summary>
	/// Stays -1 until an entry is selected, so reading entries at this index before then throws.
	/// </summary>
	private int selectedIndex = -1;

	/// <summary>
	/// Initialise this instance.
	/// </summary>
	public void Initialise()
	{
		// Entry lists are created lazily, so any public method that adds or clears entries calls
		// this first.
		entries = new List<DropDownBoxEntry>();
	}

	/// <summary>
	/// Clear the entry boxes in this instance.
	/// </summary>
	public void ClearEntries()
	{
		if (entries == null)
			Initialise();

		//Clear the container
		for (int i = 0; i < droplistEntriesContainer.childCount; i++)
		{
			// Destroy is deferred to the end of the frame, so childCount does not shrink while
			// this loop runs and every child is removed.
			Destroy(droplistEntriesContainer.GetChild(i).gameObject);
		}

		entries.Clear();
	}

	public int SelectedIndex
	{
		get => selectedIndex;
		// No bounds check here, unlike SelectEntry(int): an out-of-range value throws after
		// selectedIndex has already been overwritten.
		set
		{
			selectedIndex = value;
			SelectEntry(entries[value]);
		}
	}

	public void CallSelectedEntryCallback()
	{
		entries[selectedIndex].OnSelected();
	}

	/// <summary>
	/// Adds an entry to the dropdown.
	/// </summary>
	/// <returns>The index of the added entry.</returns> 
	/// <param name="text">The string to add to the selection box.</param>
	/// <param name="onSelectedCallback">The method to perform when this button entry is selected.</param>
	public int AddEntry(string text, Action<object> onSelectedCallback, object callbackData)
	{
		if (entries == null)
			Initialise();

		GameObject entry = Instantiate(listEntryPrefab.gameObject);
		entry.transform.SetParent(droplistEntriesContainer);
		entry.transform.SetAsLastSibling();
		entry.transform.localScale = Vector3.one;
		var entryScript = entry.GetComponent<DropDownBoxEntry>();
		entryScript.SetEntry(this, text, onSelectedCallback, callbackData);

		entries.Add(entryScript);

		ResizeDropListBox();
		return entries.Count - 1;
	}

	/// <summary>
	/// Only registers an existing entry; it is not reparented or given a callback, so the caller
	/// places it and calls SetEntry.
	/// </summary>
	public int AddEntry(DropDownBoxEntry entry)
	{
		if (entries == null)
			Initialise();

		entries.Add(entry);
		ResizeDropListBox();
		return entries.Count - 1;
	}


	public void ToggleDropDown()
	{
		// Open state is the active flag of the container, so toggling twice returns it to where it
		// started.
		bool showDropBox = !droplistContainer.gameObject.activeSelf;

		droplistContainer.gameObject.SetActive(showDropBox);

		if (showDropBox)
			Select();
	}

	/// <summary>
	/// Called when the selectable becomes deselected.
	/// this means the dropdown is closed when clicking off the bounds of the
	/// control.
	/// </summary>
	/// <param name="eventData"></param>
	public override void OnDeselect(BaseEventData eventData)
	{
		// Keyboard or code deselection is not a PointerEventData, so it leaves the list open.
		if (eventData is PointerEventData pointerData)
		{
			GameObject newSelected = pointerData.pointerCurrentRaycast.gameObject;

			// If its a child object of this, then selecting it should not go deactivate this control
			if (newSelected != null && newSelected.transform.IsChildOf(transform))
				return;

			base.OnDeselect(eventData);

			// This closes the list, leaving it closed if it was already closed.
			droplistContainer.gameObject.SetActive(false);
		}
	}

	private void ResizeDropListBox()
	{
		int buttonsCount = entries.Count;
		if (buttonsCount == 0)
		{
			return;
		}
		float cellHeight = 0f;
		GridLayoutGroup gridLayout = droplistEntriesContainer.GetComponent<GridLayoutGroup>();
		if (gridLayout != null)
		{
			cellHeight = gridLayout.cellSize.y;
		}
		// VerticalLayoutGroup: Resize dropListWindow
		VerticalLayoutGroup layoutGroup = droplistEntriesContainer.GetComponent<VerticalLayoutGroup>();
		if (layoutGroup != null)
		{
			// A VerticalLayoutGroup overrides the grid cell size; one entry's preferred height plus
			// the spacing is used as the height of one row.
			cellHeight = LayoutUtility.GetPreferredHeight((RectTransform)entries[0].transform) + layoutGroup.spacing;
		}
		// Without a recognised layout group there is no row height, so the window keeps its
		// current size.
		if (cellHeight == 0f)
		{
			return;
		}
		// Rows that fit are truncated, e.g. maxHeight 200 with 30-high cells gives 6 rows, and
		// never more than the entry count.
		int lines = (int)(maxHeight / cellHeight);
		lines = Math.Min(lines, buttonsCount);
		RectTransform targetRect = null;
		if (dropListWindow != null)
		{
			targetRect = dropListWindow;
		}
		else
		{
			targetRect = droplistContainer.GetComponent<RectTransform>();
		}
		targetRect.sizeDelta = new Vector2(targetRect.sizeDelta.x, lines * cellHeight);
	}

	public void SelectEntry(DropDownBoxEntry entry)
	{
		if (!droplistContainer.gameObject.activeSelf)
		{
			// Forces the list open first so the toggle below always ends with it closed, whatever
			// its state was.
			droplistContainer.gameObject.SetActive(true);
		}

		selectedIndex = entries.IndexOf(entry);
		// The label comes from the Text component rather than the entry's Text property, so
		// entries set up in the scene without SetEntry still show.
		TopItemText.Value = entry.GetComponent<Text>().text;

		if (droplistContainer.gameObject.activeSelf)
			ToggleDropDown();
	}

	public void SelectEntry(string entryLabel)
	{
		// Matches the first entry whose label equals the given text; no match leaves the selection
		// unchanged.
		DropDownBoxEntry entry = entries.Find(e => e.Text == entryLabel);

		if (entry != null)
			SelectEntry(entry);
	}

	public void SelectEntry(int index)
	{
		if (index < 0 || index >= entries.Count)
			return;

		DropDownBoxEntry entry = entries[index];

		if (entry != null)
			SelectEntry(entry);
	}

	protected override void Awake()
	{
		base.Awake();

		if (defaultEntry != null)
		{
			// Set up at the end of the "Awake" phase.
			// This ensures method calls from outside will work better.
			// If we just call this directly, some methods or variables could
			// be null when referenced from another class, even though all
			// classes are in the "Awake" phase.
			StartCoroutine(SetUpDefaultEntries());
		}
	}

	private IEnumerator SetUpDefaultEntries()
	{
		// Waiting to the end of the frame lets every Awake and Start run before the child entries
		// are collected.
		yield return new WaitForEndOfFrame();

		// Gets all entries from within children and sets them to the list of entries
		entries = new List<DropDownBoxEntry>(GetComponentsInChildren<DropDownBoxEntry>(true));

		SelectEntry(defaultEntry);
		ResizeDropListBox();
	}

}
