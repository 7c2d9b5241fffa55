/*
 * Fills a snapping vertical list on each enable with a null "all" entry followed by every value of
 * the Rarities enum. It gives the sort/filter dialog a callback that returns the rarity on the
 * current snap page. Child views are destroyed on disable. CreateGenerator adds the list as a
 * component at runtime and wires its container, snap, dialog and view prefab.
 */
using System;
using System.Collections.Generic;
using Lorsalio.UI;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
	public class RarityListView : DynamicListView<RarityView, Rarities?>
	{
		[SerializeField]
		public ScrollRectVerticalSnap VerticalSnap;
		[SerializeField]
		public SortFilterDialog Dialog;

		private void OnEnable()
		{
			Dialog.GetCurrentSelection = GetSelection;
			VerticalSnap.StartingPage = 0;
			// Index 0 is the null "all" entry, so the enum values start at page 1.
			var items = new List<Rarities?> { null };
			Rarities[] rarities = EnumUtils.GetValues<Rarities>();
			for (int i = 0; i < rarities.Length; i++)
			{
				items.Add(rarities[i]);
			}

			Items = new List<Rarities?>(items);
			Refresh();
		}

		private void OnDisable()
		{
			foreach (Transform t in Container)
			{
				Destroy(t.gameObject);
			}
		}

		public int? GetSelection()
		{
			// The snap page indexes the items directly. Page 0 gives null, meaning no rarity
			// filter, and other pages give the rarity's numeric value.
			int? selection = items[VerticalSnap.CurrentPage] != null ? (int?)items[VerticalSnap.CurrentPage] : null;
			return selection;
		}
		public static Func<Transform, ScrollRectVerticalSnap, SortFilterDialog, Component> CreateGenerator(GameObject prefab)
		{
			return (container, verticalSnap, dialog) =>
			{
				RarityListView raceListView = container.gameObject.AddComponent<RarityListView>();
				raceListView.Container = container;
				raceListView.VerticalSnap = verticalSnap;
				raceListView.Dialog = dialog;
				raceListView.ViewPrefab = prefab.GetComponent<RarityView>();
				return raceListView;
			};
		}
	}
}
