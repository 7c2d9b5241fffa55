/*
 * Fills a snapping vertical list on each enable with a null "all" entry followed by each entry of
 * GameDefinitions.Races. It also gives the sort/filter dialog a callback that reads the race on
 * the current snap page. Child views are destroyed on disable. CreateGenerator adds the list as a
 * component at runtime and wires its container, snap, dialog and view prefab.
 */
using System;
using System.Collections.Generic;
using Lorsalio.UI;
using UnityEngine;

namespace MileRa
{
	public class RaceListView : DynamicListView<RaceView, MonsterTypes?>
	{
		public ScrollRectVerticalSnap VerticalSnap;
		public SortFilterDialog Dialog;

		private void OnEnable()
		{
			Dialog.GetCurrentSelection = GetSelection;
			VerticalSnap.StartingPage = 0;
			// The leading null is the "all" entry. Because snap pages follow list order, page 0
			// selects no race filter.
			var items = new List<MonsterTypes?> { null };
			for (int i = 0; i < GameDefinitions.Races.Count; i++)
			{
				items.Add(GameDefinitions.Races[i]);
			}

			Items = new List<MonsterTypes?>(items);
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
			// The current snap page is used as the index into the items. A null entry gives a null
			// selection, and a race gives its enum's numeric value.
			int? selection = items[VerticalSnap.CurrentPage] != null ? (int?)items[VerticalSnap.CurrentPage] : null;
			return selection;
		}
		public static Func<Transform, ScrollRectVerticalSnap, SortFilterDialog, Component> CreateGenerator(GameObject prefab)
		{
			return (container, verticalSnap, dialog) =>
			{
				RaceListView raceListView = container.gameObject.AddComponent<RaceListView>();
				raceListView.Container = container;
				raceListView.VerticalSnap = verticalSnap;
				raceListView.Dialog = dialog;
				raceListView.ViewPrefab = prefab.GetComponent<RaceView>();
				return raceListView;
			};
		}
	}
}
