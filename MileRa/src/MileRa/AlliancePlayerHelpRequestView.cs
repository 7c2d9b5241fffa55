/*
 * Turns one alliance help request into bindable values for the UI and sends help or speedup
 * requests for the entity behind it. Refresh copies the bound request into the fields. It looks up
 * the entity definition by the request's type and maps the current TaskCategory to localised
 * strings. It also stores the request id, which GetEntity later uses to find the live entity in
 * EntityState. RequestHelp and RequestFreeSpeedup do nothing until a Refresh with a non-null Item
 * has set that id.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using StringTable = Lorsalio.Localisation.StringTable;

namespace MileRa {
	public class AlliancePlayerHelpRequestView : ItemView<AllianceHelpRequest> {
		public Bindable<string> TaskName = new Bindable<string>();
		public Bindable<string> CategoryTitle = new Bindable<string>();
		public Bindable<string> CategoryDescription = new Bindable<string>();
		public Bindable<string> CategoryButtonDescription = new Bindable<string>();
		public Bindable<int> TaskLevel = new Bindable<int>();
		public Bindable<int> ContributorCount = new Bindable<int>();
		public Bindable<int> ContributorTotal = new Bindable<int>();
		public Bindable<float> Progress = new Bindable<float>();
		public Bindable<DateTime> StartTime = new Bindable<DateTime>();
		public Bindable<DateTime> EndTime = new Bindable<DateTime>();
		public Bindable<bool> SuggestBeginTask = new Bindable<bool>();
		public Bindable<bool> SuggestHelpTask = new Bindable<bool>();
		public Bindable<EntityCategories> TaskCategory = new Bindable<EntityCategories>();
		public Bindable<bool> CanBeInstantlyCompleted = new Bindable<bool>();
		public Bindable<Entity> HelpEntity = new Bindable<Entity>();
		public Action OnButtonPress = () => { };

		/// <summary>
		/// Only City, MonsterSkill and ResearchTree have entries in this table and the two below.
		/// Refresh indexes all three with TaskCategory, so any other category throws
		/// KeyNotFoundException.
		/// </summary>
		Dictionary<EntityCategories, Strings> categoryTitles = new Dictionary<EntityCategories, Strings> {
			{ EntityCategories.City, Strings.ALLIANCE_HELP_BUILD_TITLE },
			{ EntityCategories.MonsterSkill, Strings.ALLIANCE_HELP_MONSTER_SKILL_RESEARCH_TITLE },
			{ EntityCategories.ResearchTree, Strings.ALLIANCE_HELP_RESEARCH_TITLE },
		};

		Dictionary<EntityCategories, Strings> categoryDescriptions = new Dictionary<EntityCategories, Strings> {
			{ EntityCategories.City, Strings.ALLIANCE_HELP_BUILD_DESCRIPTION},
			{ EntityCategories.MonsterSkill, Strings.ALLIANCE_HELP_MONSTER_SKILL_RESEARCH_DESCRIPTION },
			{ EntityCategories.ResearchTree, Strings.ALLIANCE_HELP_RESEARCH_DESCRIPTION },
		};
		Dictionary<EntityCategories, Strings> categoryButtonDescriptions = new Dictionary<EntityCategories, Strings> {
			{ EntityCategories.City, Strings.MENU_CITY },
			{ EntityCategories.MonsterSkill, Strings.MENU_UNITS },
			{ EntityCategories.ResearchTree, Strings.MENU_RESEARCH },
		};

		/// <summary>
		/// Null until Refresh sees a non-null Item, and while it is null GetEntity returns null.
		/// </summary>
		string id;

		public override void Refresh() {
			base.Refresh();
			if (Item == null) {
				return;
			}
			TaskLevel.Value = Item.level;

			EntityDefinition entityData = null;
			// When the type has no definition, TaskName keeps whatever value it already had and
			// the view suggests beginning a task instead.
			if (GameDefinitions.Entities.ContainsKey((Entities)Item.type)) {
				entityData = GameDefinitions.Entities[(Entities)Item.type];
				TaskName.Value = entityData.Labels.GetString(LabelTypes.Name);
			}

			SuggestBeginTask.Value = entityData == null;
			// Help is suggested only when a definition exists and the contribution limit is 0.
			SuggestHelpTask.Value = entityData != null && Item.contributionLimit == 0;

			// TaskCategory is read here but never set by Refresh, so it must be assigned before
			// Refresh runs.
			CategoryTitle.Value = StringTable.GetString(this.categoryTitles[TaskCategory.Value]);
			CategoryDescription.Value = StringTable.GetString(this.categoryDescriptions[TaskCategory.Value]);
			this.CategoryButtonDescription.Value = StringTable.GetString(this.categoryButtonDescriptions[this.TaskCategory.Value]);
			ContributorCount.Value = Item.contributors.Count;
			ContributorTotal.Value = Item.contributionLimit;
			StartTime.Value = TimeUtils.FromUnixTime(Item.startTime);
			EndTime.Value = TimeUtils.FromUnixTime(Item.endTime);
			// Fraction of contributors to the limit, e.g. 3 of 10 gives 0.3. A limit of 0 gives 0.
			Progress.Value = Item.contributionLimit == 0 ? 0f : ((float)1 / Item.contributionLimit) * Item.contributors.Count;
			id = Item.id;
			// Reset first so a stale true does not survive when the entity is missing or has no
			// upgrades.
			CanBeInstantlyCompleted.Value = false;
			var entity = this.GetEntity();
			if (entity != null) {
				var upgrades = entity.Upgrades;
				if (upgrades.Count > 0) {
					// Only the first upgrade is checked for instant completion.
					CanBeInstantlyCompleted.Value = upgrades[0].CanInstantComplete();
				}
				// When no entity is found, HelpEntity keeps its previous value.
				HelpEntity.Value = entity;
			}
		}

		/// <summary>
		/// Sends the live entity's message form to the server, and sends nothing when GetEntity
		/// finds no entity.
		/// </summary>
		public void RequestHelp() {
			var entity = this.GetEntity();
			var message = new RequestAllianceHelpRequest();

			if (entity != null) {
				message.entity = entity.ToMessage();
				GameServer4X.Send(message, null, true);
			}
		}

		/// <summary>
		/// Asks EntityState to apply one instant-complete speedup to the entity's first upgrade,
		/// and does nothing when there is no entity or upgrade.
		/// </summary>
		public void RequestFreeSpeedup() {
			var entity = this.GetEntity();
			if (entity != null) {
				var speedup = new Speedup(Resources.InstantComplete);
				var upgrades = entity.Upgrades;
				if (upgrades.Count > 0) {
					MonoSingleton<EntityState>.Instance.RequestEntitySpeedup(upgrades[0], speedup, 1);
				}
			}
		}

		/// <summary>
		/// OnButtonPress starts as an empty lambda, so this is callable before anyone assigns a
		/// handler.
		/// </summary>
		public void OnButtonPressed() {
			this.OnButtonPress();
		}
		/// <summary>
		/// Returns null when id is unset or the entity is not in EntitiesById.
		/// </summary>
		Entity GetEntity() {
			Entity entity = null;
			if (id != null && MonoSingleton<EntityState>.Instance.EntitiesById.ContainsKey(id)) {
				entity = MonoSingleton<EntityState>.Instance.EntitiesById[id];
			}

			return entity;
		}
	}
}
