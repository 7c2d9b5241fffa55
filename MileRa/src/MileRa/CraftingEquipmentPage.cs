/*
 * Lets the player pick and equip an item for one equipment slot. OnShow takes the slot from the
 * parameters, restricts the inventory list to it, sets the slot's name and reads the item now
 * equipped there. A vertical snap scroller reports page changes, and each page index selects the
 * matching list item as currentSelectedEquipment. EquipItem or UnequipItem sends a modify request
 * for the slot and, on acknowledgement, rereads the equipped item. OnHide clears the selection,
 * the equipped item and the slot.
 */
using System.Collections.Generic;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using Enum = System.Enum;

namespace MileRa
{
	public class CraftingEquipmentPageParameters : GuiPageParameters
	{
		public EquipmentSlots Slot;
	}

	public class CraftingEquipmentPage : GuiPageContent
	{
		[UnityEngine.SerializeField] private ScrollRectVerticalSnap scrollRectVerticalSnap = null;
		[UnityEngine.SerializeField] private EquipmentResourceInventoryListView equipmentResourceInventoryListView = null;
		[UnityEngine.SerializeField] private PlayerView playerView = null;
		
		public readonly Bindable<EquipmentSlots> Slot = new Bindable<EquipmentSlots>();
		public readonly Bindable<string> SlotName = new Bindable<string>();

		public readonly Bindable<ResourceInventoryInfo> CurrentlyEquipped = new Bindable<ResourceInventoryInfo>();	// the equipment item the player currently has equipped
		public Bindable<ResourceInventoryInfo> currentSelectedEquipment = new Bindable<ResourceInventoryInfo>();		// the currently selected equipment in the scrollrect view

		protected void OnEnable()
		{
			scrollRectVerticalSnap.OnPageChanged += OnPageChanged;
			equipmentResourceInventoryListView.RefreshHandlers += OnEquipmentRefresh;
		}

		protected void OnDisable()
		{
			equipmentResourceInventoryListView.RefreshHandlers -= OnEquipmentRefresh;
			scrollRectVerticalSnap.OnPageChanged -= OnPageChanged;
		}

		public override void OnShow( GuiPageParameters parameters )
		{
			base.OnShow( parameters );
			
			// restore page state from page parameters
			var columnParameters = parameters as CraftingEquipmentPageParameters;
			if (columnParameters != null)
			{
				Slot.Value = columnParameters.Slot;
				equipmentResourceInventoryListView.SlotRestriction = Slot.Value;
				playerView.Resources.MarkChanged();

				SlotName.Value = StringTable.GetString( GameDefinitions.EquipmentSlots[Slot.Value].Labels[LabelTypes.Name] );
				GetCurrentItem();
			}
		}

		void GetCurrentItem()
		{
			Dictionary<EquipmentSlots, Equipment> equippedEquipment = MonoSingleton<EquipmentState>.Instance.GetEquippedEquipmentBySlot();
			Equipment currentlyEquipped = null;
			equippedEquipment.TryGetValue( Slot.Value, out currentlyEquipped );
			// A slot with no entry, or a null entry, leaves CurrentlyEquipped null; otherwise the
			// equipped piece is wrapped in a new ResourceInventoryInfo.
			CurrentlyEquipped.Value = currentlyEquipped != null ? new ResourceInventoryInfo( currentlyEquipped ) : null;
		}
		
		public override void OnHide( GuiPageParameters parameters )
		{
			base.OnHide( parameters );
			
			currentSelectedEquipment.Value = null;
			CurrentlyEquipped.Value        = null;
			Slot.Value                     = 0;
		}

		public void CraftMore()
		{
			UnityEngine.Debug.LogError("Go to crafting recipe selection page");
		}
		
		public void EquipItem()
		{
			ModifyItem( EquipAction.Attach );
		}

		public void UnequipItem()
		{
			ModifyItem( EquipAction.Detach );
		}

		public void ModifyItem( EquipAction action )
		{
			var modifyEquipmentRequest = new Lorsalio.Server.ModifyEquipment();
			
			// Only attach sets equipmentId, so a detach request carries just the slot. Attach
			// needs a selection from OnPageChanged first, because it reads the selected item's id.
			if ( action == EquipAction.Attach )
			{
				modifyEquipmentRequest.equipmentId = currentSelectedEquipment.Value.EquipmentObjectId;
			}

			modifyEquipmentRequest.slot = (int) Slot.Value;
			
			MonoSingleton<EquipmentState>.Instance.ModifyEquipment( modifyEquipmentRequest, EquipAck );
		}

		void EquipAck( int status )
		{
			// The status is not checked; the equipped item is reread from EquipmentState whatever
			// the result.
			GetCurrentItem();
		}
		
		void OnEquipmentRefresh()
		{
			scrollRectVerticalSnap.Update();
		}
		
		void OnPageChanged( int pageIndex )
		{
			// data pages match item indices
			if(equipmentResourceInventoryListView.Items.Count > 0)
			{
				// pageIndex is used directly as the list index, so page 2 selects Items[2]. An
				// empty list leaves the previous selection in place.
				currentSelectedEquipment.Value = equipmentResourceInventoryListView.Items[pageIndex];
			}
		}
	}
}
