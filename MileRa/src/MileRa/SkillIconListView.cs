/*
 * Lists skill icons. When the list needs more views than it holds, it takes prebuilt icons from
 * the SkillIconViewManager pool and uses the base list's own creation only when the pool is
 * missing or empty. Refresh tops the list up to DefaultSize views and lets the base list assign
 * items. It then pushes the IsOnCard setting into the first ListSize views, refreshes them and
 * deactivates the rest.
 */
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
	public class SkillIconListView : VisibilityListView<SkillIconView, BattleSkill>
	{
		[SerializeField] private bool IsOnCard;
		[SerializeField] private int DefaultSize;

		protected override SkillIconView ActivateView(int viewIndex, bool active)
		{
			SkillIconView view = null;
			if (viewIndex < this.views.Count)
			{
				view = base.ActivateView(viewIndex, active);
			}
			else
			{
				// A pooled view is moved under this list's container with SetParent(..., false),
				// which keeps its local position, rotation and scale.
				if (SkillIconViewManager.Instance != null && SkillIconViewManager.Instance.ViewCount > 0)
				{
					view = SkillIconViewManager.Instance.ViewInstance;
					view.transform.SetParent(this.Container, false);
					view.gameObject.SetActive(active);
				}
				else
				{
					view = base.ActivateView(viewIndex, active);
				}
			}
			return view;
		}

		public void RefreshImmediate()
		{
			Refresh();
		}

		protected override void Refresh()
		{
			GetViews();
			// For example, DefaultSize 4 with two views found calls ActivateView twice, each time
			// with an index equal to the current count, so both calls take the pooled branch when
			// the pool has views.
			while (this.views.Count < DefaultSize)
			{
				this.views.Add(this.ActivateView(this.views.Count, true));
			}

			base.Refresh();
			int count = this.ListSize;
			for (int i = 0; i < count; i++)
			{
				SkillIconView view = this.views[i];
				view.IsOnCard.Value = IsOnCard;
				view.Refresh();
			}

			for (int i = count; i < this.views.Count; i++)
			{
				ActivateView(i, false);
			}
		}

		public void SetSynthesisAcquireSkill(BattleSkill skill)
		{
			int count = ListSize;
			for (int i = 0; i < count; i++)
			{
				var view = views[i];
				// && binds tighter than ||, so a null skill clears the acquire skill on every
				// shown view, while a non-null skill goes only to views whose item is
				// synthesis-ready.
				if (view.Item != null && view.Item.IsSynthesisReady || skill == null)
					view.SetSynthesisAcquireSkill(skill);
			}
		}
	}
}
