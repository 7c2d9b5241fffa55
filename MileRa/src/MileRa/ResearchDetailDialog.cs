/*
 * Shows one research entity and works out, from the shared entity state, whether it is maxed out,
 * which research upgrade is running and whether the research queue option should appear. OnShow
 * subscribes to changes of the bound entity and to global entity updates, then loads the entity.
 * Each update either replaces the bound entity, which runs Refresh through its listener, or
 * refreshes when the running upgrade's parent changed. OnHide unsubscribes and writes the last
 * bound entity into the parent page's parameters.
 */
using System.Collections.Generic;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;



namespace MileRa
{
	public class ResearchDetailDialog : GuiPageContent
	{
		public readonly Bindable<bool> ShowResearchQueue = new Bindable<bool>();
		public readonly Bindable<bool> MaxedOut = new Bindable<bool>();
		public readonly Bindable<Entity> Entity = new Bindable<Entity>();
		public readonly Bindable<EntityUpgrade> CurrentUpgrade = new Bindable<EntityUpgrade>();

		private GuiPage parentGuiPage;
		private ResearchDetailParameters pageParams;

		public ResearchDetailDialog()
		{
		}

		private void Awake()
		{
			parentGuiPage = gameObject.GetComponentInParent<GuiPage>();
		}

		public override void OnShow(GuiPageParameters parameters)
		{
			pageParams = parameters as ResearchDetailParameters;
			if (pageParams != null)
			{
				// After this, Refresh also runs whenever Entity is reassigned, for example from
				// OnEntityStateUpdated.
				Entity.AddListener(Refresh);
				EntityState.EntitiesUpdated.Add(OnEntityStateUpdated);
				RefreshEntityValue();
			}
		}

		public override void OnHide(GuiPageParameters parameters)
		{
			EntityState.EntitiesUpdated.Remove(OnEntityStateUpdated);
			Entity.RemoveListener(Refresh);
			ResearchDetailParameters researchDetailParameters = (ResearchDetailParameters)parentGuiPage.PageParameters;
			if (researchDetailParameters != null)
			{
				researchDetailParameters.entity = Entity.Value;
			}
		}

		public void RefreshEntityValue()
		{
			// Fake entities are used as passed in. Others are swapped for the instance stored
			// under the same ID in the shared entity state, so the dialog shows live values.
			Entity.Value = (pageParams.entity.IsFake ? pageParams.entity : MonoSingleton<EntityState>.Instance.EntitiesById[pageParams.entity.ID]);
			Refresh();
		}

		private void OnEntityStateUpdated(List<Entity> entities)
		{
			if (Entity.Value == null)
			{
				return;
			}

			// A fresh copy of the shown entity replaces the bound value, and that assignment fires
			// the Refresh listener.
			Entity entity = entities.Find((Entity e) => e.IsSameEntity(Entity.Value));
			if (entity != null)
			{
				Entity.Value = entity;
				return;
			}

			// Otherwise, only an update to the parent of the running research upgrade can change
			// what this dialog shows.
			if (CurrentUpgrade.Value != null)
			{
				Entity upgradingParent = entities.Find((Entity e) => e.IsSameEntity(CurrentUpgrade.Value.Parent));
				if (upgradingParent != null)
				{
					Refresh();
				}
			}
		}

		private void Refresh()
		{
			Entity entity = Entity.Value;
			if (entity == null)
			{
				return;
			}
			CurrentUpgrade.Value = MonoSingleton<EntityState>.Instance.CurrentUpgrade(EntityCategories.ResearchTree);
			MaxedOut.Value = entity.Level >= entity.MaxLevel;
			bool researchInProgress = CurrentUpgrade.Value != null;
			EntityDefinition.Upgrade nextLevelDefinition = entity.NextLevelDefinition;
			bool thisInProgress = researchInProgress && CurrentUpgrade.Value.Parent == entity;
			// If research runs on another entity and the next level takes 300 seconds, the
			// duration is 300 and the queue shows. If this entity is the one in progress or has no
			// next level, the duration becomes int.MaxValue, which is never 0, so only a next
			// level lasting 0 seconds hides the queue.
			int nextLevelDuration = (nextLevelDefinition != null && !thisInProgress) ? nextLevelDefinition.DurationSeconds : int.MaxValue;
			ShowResearchQueue.Value = (!MaxedOut.Value && researchInProgress && nextLevelDuration != 0);
		}
	}
}
