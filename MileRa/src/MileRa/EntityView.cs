/*
 * Drives the UI state for one game entity. Refresh reads the current Item and EntityState, then
 * writes levels, upgrade status, next-level effects, prerequisites, costs and flags into the
 * public Bindables that UI elements bind to. Refresh runs when an entities-updated event contains
 * this entity, after a successful upgrade request, and every second through a coroutine whose
 * start is staggered by the shared static RefreshOffset. OnEnable subscribes to the EntityState
 * update and destroy events and OnDisable removes them, so the two must stay paired. Warnings
 * about obsolete members (CS0618) are suppressed for the file.
 */
#pragma warning disable 0618

using System;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.Events;
using StringTable = Lorsalio.Localisation.StringTable;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

namespace MileRa {
	public class EntityView : NetworkItemView<Entity> {
		/// <summary>
		/// Reduces the number of concurrent Coroutines per frame while entities are refreshing. Helps spread out some frame loads
		/// </summary>
		public static float RefreshOffset = 0.0f;

		/// <summary>
		/// Invoked from OnEntitiesDestroyed when a destroyed-entities list contains this view's
		/// entity.
		/// </summary>
		public UnityEvent EntityDestroyed;

		/// <summary>
		/// Handle of the repeating one-second refresh; it is set only after DelayRefresh has waited
		/// out its offset, which is why OnDisable checks it for null before stopping it.
		/// </summary>
		private Coroutine refreshCoroutine;

		public readonly Bindable<EntityCategories> Category = new Bindable<EntityCategories>();
		public readonly Bindable<Entities> Type = new Bindable<Entities>();
		public readonly Bindable<EntityClasses> Class = new Bindable<EntityClasses>();

		/// <summary>
		/// True when any upgrade is running in this entity's category, not only this entity's own;
		/// it is set at the end of Refresh from EntityState.
		/// </summary>
		public readonly Bindable<bool> QueueFull = new Bindable<bool>();
		public readonly Bindable<bool> CurrentlyUpgrading = new Bindable<bool>();
		public readonly Bindable<int> CurrentUpgradeLevel = new Bindable<int>();
		public readonly Bindable<bool> InstantUpgradeAllowed = new Bindable<bool>();
		public readonly Bindable<bool> CanInstantCompleteUpgrade = new Bindable<bool>();
		public readonly Bindable<bool> CanGetHelpForUpgrade = new Bindable<bool>();
		public readonly Bindable<int> CurrentLevel = new Bindable<int>();
		public readonly Bindable<int> NextLevel = new Bindable<int>();
		public readonly Bindable<int> MaxLevel = new Bindable<int>();
		public readonly Bindable<bool> MaxedOut = new Bindable<bool>();
		public readonly Bindable<bool> NextLevelPrerequisitesMet = new Bindable<bool>();
		public readonly Bindable<bool> NextLevelNonResourcePrerequisitesMet = new Bindable<bool>();
		public readonly Bindable<bool> CanAffordRegularUpgrade = new Bindable<bool>();
		public readonly Bindable<bool> CanAffordInstantUpgrade = new Bindable<bool>();
		public readonly Bindable<bool> IsClearing = new Bindable<bool>();
		public readonly Bindable<bool> IsInterceptionActive = new Bindable<bool>();
		public readonly Bindable<EntityUpgrade> CurrentUpgrade = new Bindable<EntityUpgrade>();
		/// <summary>
		/// Cost of an instant upgrade for the next level; instant requests pass this amount to the
		/// store transaction.
		/// </summary>
		public readonly Bindable<ResourceAmount> SkipCost = new Bindable<ResourceAmount>();
		public readonly Bindable<TimeSpan> UpgradeDuration = new Bindable<TimeSpan>();
		public readonly Bindable<List<EffectDefinition>> NextLevelEffects = new Bindable<List<EffectDefinition>>();
		public readonly Bindable<List<Prerequisite>> NextLevelPrerequisites = new Bindable<List<Prerequisite>>();
		public readonly Bindable<List<Prerequisite>> NextLevelNonResourcePrerequisites = new Bindable<List<Prerequisite>>();
		public readonly Bindable<List<EntityUpgrade>> Upgrades = new Bindable<List<EntityUpgrade>>();
		public readonly Bindable<List<EntityDefinition.Upgrade>> UpgradeDefinitions = new Bindable<List<EntityDefinition.Upgrade>>();
		/// <summary>
		/// Largest single resource prerequisite of the next level, as computed by
		/// GetHighestResourceCost.
		/// </summary>
		public readonly Bindable<ResourceAmount> HighestResourceCostForUpgrade = new Bindable<ResourceAmount>();
		public readonly Bindable<EntityUpgrade> CurrentUpgradeInCategory = new Bindable<EntityUpgrade>();

		/// <summary>
		/// Scratch list reused by every Refresh to gather next-level effects; it is cleared before
		/// each rebuild.
		/// </summary>
		private List<EffectDefinition> _tempNextLevelEffectsList = new List<EffectDefinition>();

		/// <summary>
		/// Entry point for a research or upgrade button; instant selects paying SkipCost instead of
		/// waiting.
		/// </summary>
		public void OnRequestResearch(bool instant) {
			Action callback = () => { RequestEntityUpgrade(instant); };

			// When another upgrade occupies the category, a dialog takes over and receives the
			// callback, so no request is sent from here.
			if (ShowSpeedupMenuIfBlocked(instant, callback)) return;

			callback();
		}

		/// <summary>
		/// This is only valid when we support ONE entity doing research at a time and ignore the modification queue.
		/// Will need to change if the above is not true.
		/// </summary>
		public void RequestEntityCancelUpgrade() {
			// Without an entity there is nothing to cancel.
			if (Item == null) return;

			OptionallyLocalisedString msg = new OptionallyLocalisedString(Strings.MENU_ARE_YOU_SURE);

			bool isResearch = Item.Definition.Category == EntityCategories.ResearchTree ||
				Item.Definition.Category == EntityCategories.MonsterSkill;

			Strings titleString = isResearch ? Strings.MENU_CANCEL_RESEARCH : Strings.MENU_CANCEL_UPGRADE;
			OptionallyLocalisedString title = new OptionallyLocalisedString(titleString);

			// The lambda reads Item when the player confirms, so it sends the ID of whichever
			// entity the view holds at that moment.
			ConfirmationDialogParameters args = new ConfirmationDialogParameters(title, msg, () => {
				GameServer4X.Send(new RequestEntityCancelUpgrade { entityId = Item.ID });
			});
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, args));
		}

		/// <summary>
		/// Wraps the upgrade request in an optional store payment; callback receives whether the
		/// request was made.
		/// </summary>
		protected void RequestEntityUpgrade(bool instantUpgrade, Action<bool> callback = null) {
			Action<bool, bool> transactionCallback = (instant, success) => {
				// A regular upgrade always counts as successful; an instant one succeeds only if
				// the store transaction did. Example: instant with a failed purchase gives false,
				// so no request is made and callback gets false.
				success = !instant || (instant && success);

				if (success) {
					// After a successful request the view refreshes at once rather than waiting
					// for the next periodic refresh.
					EntityState.Instance.RequestEntityUpgrade(Item, instant);
					Refresh();
				}

				if (callback != null) callback(success);
			};
		
			// Instant upgrades first pay SkipCost through the store; the wentToStore flag is
			// ignored.
			if (instantUpgrade) StoreBundleState.Instance.TryProcessTransaction(SkipCost.Value, (transactionSuccess, wentToStore) => { transactionCallback(true, transactionSuccess); });
			else transactionCallback(false, true);
		}

		/// <summary>
		/// Example of binding UI to data
		/// CurrentLevel is only this entity objects Level. In this example, an update of data for another entity
		/// will not invoke updates in UI that binds to this.
		/// OnPropertyChange events fire only when values on the Bindable change, so we do not need to check if Value is null AND Value != _cachedLevel
		/// unless the event is not intended to fire on the first pass.
		/// </summary>
		public override void Refresh() {
			base.Refresh();

			// Cleared first so labels and images from a previous entity or level do not linger
			// when the new data leaves them unset.
			BindingUtils.ClearValues(Labels);
			BindingUtils.ClearValues(Images);

			var entity = Item;
			// No entity, or one lacking its definition or upgrade list: set the bindables to
			// neutral values and label the view as an empty tile.
			if (entity == null || entity.Definition == null || entity.UpgradeDefinitions == null) {
				Category.Value = EntityCategories.City;
				Type.Value = Entities.None;
				NetworkBusy.Value = false;
				CurrentLevel.Value = 0;
				MaxLevel.Value = 0;
				NextLevel.Value = 0;
				Labels[LabelTypes.Name].Value = StringTable.GetString(Strings.EMPTY_TILE);
				CurrentlyUpgrading.Value = false;
				CurrentUpgradeLevel.Value = 0;
				CurrentUpgrade.Value = null;
				CanInstantCompleteUpgrade.Value = false;
				CanGetHelpForUpgrade.Value = false;
				MaxedOut.Value = false;
				UpgradeDefinitions.Value = null;
				InstantUpgradeAllowed.Value = false;
				NextLevelEffects.Value = null;
				NextLevelPrerequisites.Value = null;
				NextLevelNonResourcePrerequisites.Value = null;
				NextLevelPrerequisitesMet.Value = false;
				NextLevelNonResourcePrerequisitesMet.Value = false;
				CanAffordRegularUpgrade.Value = false;
				CanAffordInstantUpgrade.Value = false;
				IsInterceptionActive.Value = false;
				HighestResourceCostForUpgrade.Value = null;
				// Keeps the previous cost's resource type at zero amount, falling back to zero
				// gold when there was no previous cost.
				if (SkipCost.Value != null) {
					SkipCost.Value = ResourceAmount.Zero(SkipCost.Value.Type);
				} else {
					SkipCost.Value = ResourceAmount.ZeroGold;
				}
				UpgradeDuration.Value = TimeSpan.Zero;
				IsClearing.Value = false;
			} else {
				Category.Value = entity.Definition.Category;
				Type.Value = entity.Type;
				Class.Value = entity.Definition.Class;
				// NetworkBusy mirrors whether EntityState marks this entity as dirty.
				NetworkBusy.Value = EntityState.Instance.IsDirty(entity);
				CurrentLevel.Value = entity.Level;
				MaxLevel.Value = entity.MaxLevel;
				NextLevel.Value = entity.NextLevel;
				Labels.PopulateStrings(entity.Definition.Labels);
				// Level-specific labels are populated after the definition's general labels.
				if (entity.CurrentLevelDefinition != null) Labels.PopulateStrings(entity.CurrentLevelDefinition.Labels);
			
				CurrentlyUpgrading.Value = entity.CurrentUpgrade != null;
				if (CurrentlyUpgrading.Value)CurrentUpgradeLevel.Value = entity.CurrentUpgrade.Level;
				CurrentUpgrade.Value = entity.CurrentUpgrade;
				// The && short-circuit means CurrentUpgrade is only dereferenced when an upgrade
				// exists.
				CanInstantCompleteUpgrade.Value = CurrentlyUpgrading.Value && CurrentUpgrade.Value.CanInstantComplete();
				CanGetHelpForUpgrade.Value = CurrentlyUpgrading.Value && CurrentUpgrade.Value.CanBeHelped();
				// Example: Level 10 with MaxLevel 10 gives MaxedOut true.
				MaxedOut.Value = entity.Level >= entity.MaxLevel;
				Upgrades.SetListValue(entity.Upgrades);
				UpgradeDefinitions.Value = GetUpgradeDefinitions();
				// Instant upgrades need the definition to allow them, no upgrade already running,
				// and a level left to reach.
				InstantUpgradeAllowed.Value =
					!entity.Definition.PreventInstant &&
					!CurrentlyUpgrading.Value &&
					!MaxedOut.Value;
				// Computed from NextLevelDefinition even when maxed out, unlike the effects and
				// prerequisites below.
				HighestResourceCostForUpgrade.Value = GetHighestResourceCost(entity.NextLevelDefinition);

				// Once maxed out, the demolish definition supplies the effects, prerequisites,
				// costs and duration shown as the next step.
				var nextLevelDefinition = MaxedOut.Value ? entity.DemolishDefinition : entity.NextLevelDefinition;
				_tempNextLevelEffectsList.Clear();
				if (nextLevelDefinition != null) _tempNextLevelEffectsList.AddRange(nextLevelDefinition.Effects);
				var secondaryType = entity.Definition.SecondaryType;
				if (secondaryType != Entities.None) {
					EntityDefinition secondaryEntityDefinition = GameDefinitions.Entities[secondaryType];
					// Adds the secondary entity's effects for the level after this entity's.
					// Example: Level 2 and 5 secondary upgrades gives 2 < 4, so Upgrades[3] is
					// used; at Level 4 the secondary Demolish effects are used instead.
					if (entity.Level < secondaryEntityDefinition.Upgrades.Count - 1) _tempNextLevelEffectsList.AddRange(secondaryEntityDefinition.Upgrades[entity.Level + 1].Effects);
					else _tempNextLevelEffectsList.AddRange(secondaryEntityDefinition.Demolish.Effects);
				}
				NextLevelEffects.SetListValue(_tempNextLevelEffectsList);
			
				// Both stay false when there is no next step, so affordability below is also
				// false.
				bool nextLevelValid = false;
				bool nextLevelNonResourcePrerequisitesValid = false;

				if (nextLevelDefinition != null) {
					NextLevelPrerequisites.Value = nextLevelDefinition.Prerequisites;
					// Full check of every prerequisite, including resources, with shortfall
					// covering disallowed.
					nextLevelValid = EntityState.Instance.PrerequisitesMet(nextLevelDefinition, false, false);
					
					NextLevelNonResourcePrerequisites.Value = nextLevelDefinition.NonResourcePrerequisites;
					// Separate check on non-resource prerequisites only, so the UI can tell
					// missing resources apart from other blockers.
					nextLevelNonResourcePrerequisitesValid =  EntityState.Instance.PrerequisitesMet(nextLevelDefinition, allowShortfallCovering:false, onlyCheckNonResources:true);
				}
				// An entity that belongs to a base also needs that base to report it valid to
				// upgrade.
				if (nextLevelValid) {
					Base currentBase = BaseState.Instance.GetBaseFromEntity(Item.ID);
					if (currentBase != null) nextLevelValid = currentBase.ValidToUpgrade();
				}
				NextLevelPrerequisitesMet.Value = nextLevelValid;
				NextLevelNonResourcePrerequisitesMet.Value = nextLevelNonResourcePrerequisitesValid;

				// Affordability is only reported once prerequisites pass; the second argument
				// selects regular or instant cost.
				CanAffordRegularUpgrade.Value = nextLevelValid && EntityState.Instance.CanAfford(nextLevelDefinition, false);
				CanAffordInstantUpgrade.Value = nextLevelValid && EntityState.Instance.CanAfford(nextLevelDefinition, true);
				SkipCost.Value = EntityState.Instance.MainSkipCost(nextLevelDefinition);
				// No next step means a zero duration.
				var duration = nextLevelDefinition == null ? 0 : nextLevelDefinition.DurationSeconds;
				UpgradeDuration.Value = TimeSpan.FromSeconds(duration);
				// Active only while the interception timers exist and the server time lies between
				// their start and end.
				IsInterceptionActive.Value = entity.InterceptionTimers != null && TimeUtils.IsActiveOnServer(entity.InterceptionTimers.startTime, entity.InterceptionTimers.endTime);

				if (entity.CurrentLevelDefinition != null) PopulateImages(entity.Definition.Images, entity.CurrentLevelDefinition.Images);
				else PopulateImages(entity.Definition.Images);

				// Clearing applies to attackables without a secondary type and to obstructions
				// that have one.
				var isClearableAttackable = entity.Definition.Placement == EntityPlacementTypes.Attackable && entity.Definition.SecondaryType == Entities.None;
				var isClearableObstruction = entity.Definition.Placement == EntityPlacementTypes.Obstruction && entity.Definition.SecondaryType != Entities.None;
				IsClearing.Value = isClearableAttackable || isClearableObstruction;
			}
			// Runs in both branches; for an empty view Category was just set to City, so the City
			// queue is checked.
			CurrentUpgradeInCategory.Value = EntityState.Instance.CurrentUpgrade(Category);
			QueueFull.Value = CurrentUpgradeInCategory.Value != null;
		}

		/// <summary>
		/// Virtual so subclasses can show a different upgrade list; null when there is no item.
		/// </summary>
		protected virtual List<EntityDefinition.Upgrade> GetUpgradeDefinitions() {
			return Item == null ? null : Item.UpgradeDefinitions;
		}

		/// <summary>
		/// Replaces Item with the updated instance from the list and refreshes; lists without this
		/// entity are ignored.
		/// </summary>
		protected virtual void OnEntitiesUpdated(List<Entity> entities) {
			if (Item == null) return;

			// Matched by IsSameEntity rather than by reference because updates deliver new Entity
			// instances.
			var tempEntity = entities.Find(e => e.IsSameEntity(Item));
			if (tempEntity != null) {
				Item = tempEntity;
				Refresh();
			}
		}

		protected virtual void OnEntitiesDestroyed(List<Entity> entities) {
			if (Item == null) return;

			var entity = entities.Find(e => e.IsSameEntity(Item));
			if (entity != null) {
				EntityDestroyed.Invoke();
				// A destroyed research node is replaced by a new Entity of the same type so the
				// view still has something to show.
				if (Item.Definition.Category == EntityCategories.ResearchTree) Item = new Entity(Item.Type);
			}
		}

		protected override void OnEnable() {
			base.OnEnable();
			// Syncs with the current entity list before subscribing, so changes made while
			// disabled are picked up.
			OnEntitiesUpdated(EntityState.Instance.Entities);
			EntityState.EntitiesUpdated.Add(OnEntitiesUpdated);
			EntityState.EntitiesDestroyed.Add(OnEntitiesDestroyed);
			// Each enabled view waits the current offset before starting its refresh loop,
			// spreading the loops across frames.
			StartCoroutine(DelayRefresh(RefreshOffset));
			RefreshOffset += 0.016f;
			// The offset grows by 0.016 per view and wraps to 0 at 1.0, giving roughly 63 distinct
			// start delays between 0 and about 0.99 seconds.
			RefreshOffset = RefreshOffset >= 1.0f ? 0.0f : RefreshOffset;
		}

		System.Collections.IEnumerator DelayRefresh(float seconds) {
			yield return new WaitForSeconds(seconds);
			// Only this repeating coroutine's handle is kept, so OnDisable can stop it.
			refreshCoroutine = StartCoroutine(RefreshInSeconds(1.0f));
		}

		protected override void OnDisable() {
			base.OnDisable();
			EntityState.EntitiesUpdated.Remove(OnEntitiesUpdated);
			EntityState.EntitiesDestroyed.Remove(OnEntitiesDestroyed);
			if (refreshCoroutine != null) {
				// Without this the loop would keep refreshing a disabled view.
				StopCoroutine(refreshCoroutine);
			}
		}

		/// <summary>
		/// Never ends on its own; it stops only through StopCoroutine.
		/// </summary>
		System.Collections.IEnumerator RefreshInSeconds(float seconds) {
			WaitForSeconds waitForSeconds = new WaitForSeconds(seconds);
			while (true) {
				yield return waitForSeconds;
				Refresh();
			}
		}

		/// <summary>
		/// Returns null with no upgrade; otherwise a duration-typed zero when no resource
		/// prerequisite exists.
		/// </summary>
		private ResourceAmount GetHighestResourceCost(EntityDefinition.Upgrade upgrade) {
			if (upgrade == null) return null;
			ResourceAmount highest = new ResourceAmount(Resources.Duration, 0);
			foreach (Prerequisite prereq in upgrade.Prerequisites) {
				// Strict > keeps the first of equal amounts. Example: Wood 500 and Stone 800 give
				// Stone 800; Wood 800 then Stone 800 gives Wood 800.
				if (prereq.PrerequisiteType == PrerequisiteTypes.ResourceAmount && prereq.Count > highest.Amount) {
					highest = new ResourceAmount(prereq.ResourceType, prereq.Count);
				}
			}
			return highest;
		}

		protected virtual bool ShowSpeedupMenuIfBlocked(bool instant, Action speedupCallback) {
			//If we are using the speedup request dialog, we want to skip the prompt for a fade
			if (instant) return false;

			// The block is per category: any running upgrade in this entity's category counts.
			var currentUpgrade = EntityState.Instance.CurrentUpgrade(Item.Definition.Category);
			if (currentUpgrade == null) return false;

			// If this entity is the one upgrading, offer to speed it up directly; otherwise offer
			// the list of running upgrades and rerun this request through speedupCallback.
			if (Item.IsSameEntity(currentUpgrade.Parent)) {
				//Show mini menu to allow user to instantly complete upgrade
				DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_speedup, new EntitySpeedupParameters { entity = Item, onUpgradeCallback = null }));
			} else {
				//Show a list of upgrades that the player can select for instant completion
				var args = new SpeedupRequestParameters { Callback = speedupCallback, DesiredCategory = Item.Definition.Category };
				DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_speedup_request, args));
			}
			return true;
		}
	}
}
