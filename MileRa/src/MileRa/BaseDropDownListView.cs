/*
 * Turns the list of base views into a drop-down. Each refresh re-initialises the drop-down box and
 * registers every view's entry with its list index. Selecting an entry copies the base's ark flag,
 * ark state and index into bindables and raises OnSelected. Init performs the first refresh and
 * selects the given index once enough views exist.
 */
namespace MileRa
{
	using System;
	using Lorsalio.UI.Binding;
	using Lorsalio.Utils;
	using UnityEngine;

	public class BaseDropDownListView : BaseListView
	{
		[SerializeField]
		public DropDownBox dropDownBox;

		public bool NeedsInitialising { get; set; }

		public readonly Bindable<int> SelectedIndex = new Bindable<int>();
		public readonly Bindable<bool> IsArk = new Bindable<bool>();
		public readonly Bindable<ArkStates> ArkState = new Bindable<ArkStates>();
		
		public delegate void SelectCallback(int index);
		public event SelectCallback OnSelected;
		
		public void Init(int index)
		{
			if (this.NeedsInitialising)
			{
				this.Refresh ();
				// NeedsInitialising stays set when the index is beyond the views, so a later Init
				// call retries.
				if (index < this.views.Count)
				{
					this.NeedsInitialising = false;
					this.SelectEntry(index);
				}
			}
		}
		
		protected override void Refresh()
		{
			base.Refresh();
			
			dropDownBox.Initialise();
			
			// add items
			for(int i = 0; i < this.views.Count; i++)
			{
				BaseView entry = this.views[i];
				DropDownBoxEntry click = entry.gameObject.GetComponentInSelfOrChildren<DropDownBoxEntry>();
				if (click != null)
				{
					click.SetEntry(dropDownBox, null, this.SelectEntryCallback, i);
					dropDownBox.AddEntry(click);
				}
			}
		}
		
		private void SelectEntryCallback(object index)
		{
			int castIndex = (int)index;

			if (castIndex < items.Count)
			{
				Base item = items[castIndex];
				IsArk.Value = item.IsArk;
				if (item.IsArk == true)
				{
					// ArkState changes only for arks, so it keeps its last value when a non-ark is
					// selected.
					ArkState.Value = item.ArkState;
				}
				
				SelectedIndex.Value = castIndex;
				
				if(OnSelected != null) OnSelected(castIndex);
			}
		}
		
		public void SelectEntry(int index)
		{
			if(this.Items != null && index < views.Count)
			{
				// found it
				DropDownBoxEntry click = views[index].gameObject.GetComponentInSelfOrChildren<DropDownBoxEntry>();
				if (click != null)
				{
					click.OnSelected();
				}
			}
		}
	}
}
