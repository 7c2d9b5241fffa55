/*
 * Keeps a bindable Research value pointing at the current upgrade of a research-tree entity. It
 * re-scans the entity state whenever entities are updated or destroyed while the component is
 * enabled. Listeners are registered in OnEnable and removed in OnDisable, which also clears the
 * value.
 */
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
	public class CurrentResearch : MonoBehaviour
	{
		public readonly Bindable<EntityUpgrade> Research = new Bindable<EntityUpgrade>();

		private void OnEnable()
		{
			EntityState.EntitiesUpdated.Add(OnEntityStateUpdated);
			EntityState.EntitiesDestroyed.Add(OnEntitiesDestroyed);
			Refresh();
		}

		private void OnDisable()
		{
			EntityState.EntitiesUpdated.Remove(OnEntityStateUpdated);
			EntityState.EntitiesDestroyed.Remove(OnEntitiesDestroyed);
			Research.Value = null;
		}

		private void OnEntityStateUpdated(List<Entity> entities)
		{
			Refresh();
		}

		private void OnEntitiesDestroyed(List<Entity> entities)
		{
			for (int i = 0; i < entities.Count; i++)
			{
				// Clears the value when the upgrade's parent entity was destroyed. The following
				// scan can then pick another upgrade or leave the value null.
				if (Research.Value != null && Research.Value.Parent.ID == entities[i].ID)
				{
					Research.Value = null;
					break;
				}
			}

			Refresh();
		}

		/// <summary>
		/// Takes the first research-tree entity with a non-null CurrentUpgrade. If none has one,
		/// Research keeps its previous value.
		/// </summary>
		private void Refresh()
		{
			var entities = MonoSingleton<EntityState>.Instance.Entities;
			for (int i = 0; i < entities.Count; i++)
			{
				var entity = entities[i];
				if (entity.Definition.Category == EntityCategories.ResearchTree)
				{
					var upgrade = entities[i].CurrentUpgrade;
					if (upgrade != null)
					{
						Research.Value = upgrade;
						break;
					}
				}
			}
		}
	}
}
