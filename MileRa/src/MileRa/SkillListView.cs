/*
 * Shows a list of battle skills that allows one selection at a time. Assigning Items refreshes the
 * list: surplus views are hidden, missing ones are spawned from the prefab, skills are bound to
 * views, and each view's editable and synthesis-mode flags are recomputed. Optionally the first
 * valid, editable view is then selected. Every view's select event goes to SelectSkill, which
 * keeps currentView, the Selected flags and CurrentSelection in step, and disabling the component
 * clears the selection.
 */
using System;
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
	public class SkillListView : MonoBehaviour
	{
		public bool IsAuctionCard;
		public SynthesisType SynthesisType;
		public bool DisableAllSkills;
		public bool DefaultSkillSelectable = true;
		public bool SelectFirstValidSkill;

		[SerializeField] protected SkillView ViewPrefab;
		[SerializeField] protected Transform Container;

		public readonly Bindable<int> ListSize = new Bindable<int>();
		public readonly Bindable<bool> Empty = new Bindable<bool>();

		protected List<SkillView> views = new List<SkillView>();
		protected List<BattleSkill> items = new List<BattleSkill>();

		private SkillView currentView;

		public readonly Bindable<BattleSkill> CurrentSelection = new Bindable<BattleSkill>();
		public List<BattleSkill> Items
		{
			get { return items; }

			set
			{
				items = value;
				Refresh();
			}
		}

		public string SkillToAcquire { get; set; }

		private void Awake()
		{
			//Find views in children and deactivate them
			List<SkillView> viewsInChildren = new List<SkillView>(GetComponentsInChildren<SkillView>(true));
			for (int i = 0; i < viewsInChildren.Count; i++)
			{
				// GetComponentsInChildren includes this object's own components, so a SkillView on
				// the list object itself is skipped.
				if (viewsInChildren[i].gameObject != this.gameObject)
				{
					viewsInChildren[i].gameObject.SetActive(false);
					views.Add(viewsInChildren[i]);
					var childView = viewsInChildren[i];
					// The per-iteration local gives each lambda its own view to select.
					childView._onSelect += () => SelectSkill(childView);
				}
			}
		}

		public void SelectSkill(SkillView skillView)
		{
			// Selection counts as changed when the view differs, or when the same non-null view
			// now holds a different skill than CurrentSelection, such as after Refresh rebinds it.
			bool changed = currentView != skillView;
			if (!changed && skillView)
			{
				changed = CurrentSelection.Value != skillView.Skill;
			}
			if (changed)
			{
				if (currentView != null)
				{
					currentView.Selected.Value = false;
					currentView.SkillToAcquire.Value = null;
					// CurrentSelection is cleared before it is set again below, so a direct switch
					// between two views passes through null.
					CurrentSelection.Value = null;
				}
				currentView = skillView;
				if (currentView)
				{
					CurrentSelection.Value = currentView.Skill;
					currentView.Selected.Value = true;
				}
			}
		}

		protected virtual void Refresh()
		{
			int count = 0;
			if (items != null)
			{
				count = items.Count;
				if (views.Count > count)
				{
					// Walking from the end down to count, a surplus view that holds the selected
					// skill drops the selection first; surplus views are hidden, not destroyed,
					// and stay in views for reuse.
					for (int i = views.Count - 1; i >= count; i--)
					{
						if (views[i].Skill == CurrentSelection.Value)
							SelectSkill(null);

						views[i].gameObject.SetActive(false);
					}
				}
				if (views.Count < count)
				{
					int addCount = count - views.Count;
					for (int i = 0; i < addCount; i++)
					{
						var instantiatedView = ViewPrefab.SpawnPrefab(Container);
						views.Add(instantiatedView);
						// Spawned views get the same select routing as the views found in Awake.
						instantiatedView._onSelect += () => SelectSkill(instantiatedView);
					}
				}
				for (int i = 0; i < count; i++)
				{
					SkillView obj = views[i];
					obj.Skill = items[i];
					obj.gameObject.SetActive(true);
				}
				RefreshStates();

				ListSize.Value = count;

				var isEnhance = SynthesisType == SynthesisType.Enhance;
				if (SelectFirstValidSkill)
				{
					SkillView viewToSelect = null;
					foreach (var view in views)
					{
						if (view.gameObject.activeSelf && view.IsEditable && view.IsValid)
						{
							// In Enhance mode a view whose skill is currently upgrading is passed
							// over, so if the first valid view is upgrading the next valid one is
							// chosen; with no match, SelectSkill(null) clears the selection.
							if (!isEnhance || !view.CurrentlyUpgrading.Value)
							{
								viewToSelect = view;
								break;
							}
						}
					}

					SelectSkill(viewToSelect);
				}
			}
			else
			{
				// A null Items list clears the selection and reports Empty but leaves the views
				// active as they were.
				SelectSkill(null);
			}
			Empty.Value = count == 0;
		}

		public void RefreshStates()
		{
			foreach (var view in views)
			{
				// Editable requires a non-auction card, skills not all disabled, and either
				// default skills being selectable or this not being the default skill; outside
				// Acquire mode a maxed-out skill is also made non-editable.
				view.IsEditable.Value = !IsAuctionCard && !DisableAllSkills && (DefaultSkillSelectable || !view.IsDefaultSkill);

				if (SynthesisType != SynthesisType.Acquire)
				{
					if (view.IsEditable)
					{
						view.IsEditable.Value = !view.MaxedOut;
					}
				}
				view.IsResearch.Value = SynthesisType == SynthesisType.Research;
				view.IsEnhance.Value = SynthesisType == SynthesisType.Enhance;
				view.IsAcquire.Value = SynthesisType == SynthesisType.Acquire;
			}

			if (currentView)
			{
				// Only the selected view receives SkillToAcquire, and SelectSkill clears it on the
				// view that loses selection.
				currentView.SkillToAcquire.Value = SkillToAcquire;
			}
		}

		private void OnDisable()
		{
			SelectSkill(null);
		}
	}
}
