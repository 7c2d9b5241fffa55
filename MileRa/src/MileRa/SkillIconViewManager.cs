/*
 * Pools the SkillIconView children of this object so that SkillIconListView can take them, and
 * hides the views queued for refresh. Awake enqueues the view from each child. For children with a
 * Canvas it disables the canvas and activates the GameObject, so those views stay active but
 * invisible. ViewInstance hands out pooled views in child order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
	public class SkillIconViewManager : ViewManager<SkillIconView,BattleSkill, SkillIconViewManager>
	{
		private Queue<SkillIconView> viewPoolQueue;

		protected override void Awake()
		{
			base.Awake();
			int childCount = this.transform.childCount;
			viewPoolQueue = new Queue<SkillIconView>(childCount);
			for (int i = 0; i < childCount; i++)
			{
				GameObject obj = this.transform.GetChild(i).gameObject;
				SkillIconView view = obj.GetComponent<SkillIconView>();

				Canvas canvas = view.GetComponent<Canvas>();
				if (canvas != null)
				{
					canvas.enabled = false;
					view.gameObject.SetActive(true);
				}
				viewPoolQueue.Enqueue(view);
			}
		}

		public int ViewCount { get { return viewPoolQueue.Count; } }

		public SkillIconView ViewInstance
		{
			get
			{
				// Dequeue throws on an empty queue, so callers check ViewCount first, as
				// SkillIconListView does; each read removes a view and this class never refills
				// the queue.
				return viewPoolQueue.Dequeue();
			}
		}

		public override void AddToQueue(SkillIconView view)
		{
			base.AddToQueue(view);
			Canvas canvas = view.GetComponent<Canvas>();
			if (canvas != null)
				canvas.enabled = false;
		}
	}
}
