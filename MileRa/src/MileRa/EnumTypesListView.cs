/*
 * Shows every value of an enum as one page of a vertically snapping scroll view and reports the
 * value on the current page to a sort/filter dialog. OnEnable hooks the dialog, resets to the
 * first page, rebuilds the items from the enum and refreshes; OnDisable destroys every spawned
 * child view. CreateGenerator returns a factory that wires container, snap, dialog and view prefab
 * into a new component.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Utils;
using Lorsalio.UI;
using UnityEngine;

namespace MileRa {
	public class EnumTypesListView<EnumViewType, EnumType> : DynamicListView<EnumViewType, EnumType> where EnumViewType : ItemView<EnumType> where EnumType : IConvertible {
		[SerializeField]
		public ScrollRectVerticalSnap VerticalSnap;

		[SerializeField]
		public SortFilterDialog Dialog;

		private void OnEnable() {
			Dialog.GetCurrentSelection = GetSelection;
			VerticalSnap.StartingPage = 0;
			Items = new List<EnumType>(EnumUtils.GetValues<EnumType>());
			Refresh();
		}

		private void OnDisable() {
			foreach (Transform child in Container) {
                UnityEngine.Object.Destroy(child.gameObject);
            }
		}

		public Nullable<int> GetSelection() {
			// The snap page index is used directly as the index into items, so pages and list
			// entries must line up one to one.
			return items[(int)VerticalSnap.CurrentPage].ToInt32(new System.Globalization.NumberFormatInfo());
		}

		public static Func<Transform, ScrollRectVerticalSnap, SortFilterDialog, Component> CreateGenerator(Func<Transform, EnumTypesListView<EnumViewType, EnumType>> componentGenerator, GameObject prefab) {
			return (container, verticalSnap, dialog) => {
				var component = componentGenerator(container);
				component.Container = container;
				component.VerticalSnap = verticalSnap;
				component.Dialog = dialog;
				component.ViewPrefab = prefab.GetComponent<EnumViewType>();
				return component;
			};
		}
	}
}
