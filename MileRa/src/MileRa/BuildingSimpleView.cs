/*
 * Fills bindable UI fields for two views from store and city-map state. BuffBundleView unpacks the
 * first content entry of its store bundle and of the matching bulk bundle to get buff durations.
 * It asks the player state for the buff's end time and for the buffs that block it, and inserts
 * the buff delta into the flavour text. It refreshes on every player-state update and, after a
 * successful purchase, uses what was bought. BuildingSimpleView mirrors one city entity's level,
 * upgrade and placement flags, but its Refresh only queues the view with
 * BuildingSimpleViewManager; the field updates live in RefreshImmediate. It keeps Item in step
 * with entity update and destroy events and queues itself again every second while enabled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lorsalio.UI.Binding;
using UnityEngine;
using UnityEngine.UI;
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.Localisation;

namespace MileRa {
	
	
	public class BuffBundleView : StoreBundleView {
		
		public readonly global::Lorsalio.UI.Binding.Bindable<global::System.TimeSpan> SingleDuration = new global::Lorsalio.UI.Binding.Bindable<global::System.TimeSpan>();
		
		public readonly global::Lorsalio.UI.Binding.Bindable<global::System.TimeSpan> MultipleDuration = new global::Lorsalio.UI.Binding.Bindable<global::System.TimeSpan>();
		
		public readonly global::Lorsalio.UI.Binding.Bindable<global::System.DateTime> ActivationEndTime = new global::Lorsalio.UI.Binding.Bindable<global::System.DateTime>();
		
		public readonly global::Lorsalio.UI.Binding.Bindable<bool> IsActive = new global::Lorsalio.UI.Binding.Bindable<bool>();
		
		public readonly global::Lorsalio.UI.Binding.Bindable<bool> IsVirtual = new global::Lorsalio.UI.Binding.Bindable<bool>();
		
		public readonly global::Lorsalio.UI.Binding.Bindable<int> BuffDelta = new global::Lorsalio.UI.Binding.Bindable<int>();
		
		public readonly global::Lorsalio.UI.Binding.Bindable<bool> IsBlocked = new global::Lorsalio.UI.Binding.Bindable<bool>();
		
		public readonly global::Lorsalio.UI.Binding.Bindable<bool> IsBlockedBySelfOnly = new global::Lorsalio.UI.Binding.Bindable<bool>();
		
		public readonly global::Lorsalio.UI.Binding.Bindable<string> BlockingBuffsString = new global::Lorsalio.UI.Binding.Bindable<string>();
		
		protected override void OnEnable() {
			// The handler is added in OnEnable and removed in OnDisable, so a disabled view is not
			// refreshed by player-state updates.
			global::MileRa.PlayerState.me.OnUpdated += this.Refresh;
			base.OnEnable();
		}
		
		protected override void OnDisable() {
			global::MileRa.PlayerState.me.OnUpdated -= this.Refresh;
			base.OnDisable();
		}
		
		public override void Refresh() {
			base.Refresh();
			if ((Item != null)) {
				// Only Content[0] is unboxed, and only its first reward is checked. A Duration
				// amount is read as seconds, so an amount of 3600 gives a one-hour TimeSpan. If
				// there is no Duration reward, SingleDuration keeps its previous value.
				global::MileRa.ResourceAmount[] rewards = global::MileRa.ResourceEffectDefinition.Unbox(Item.Content[0].ResourceDefinition.Type, Item.Content[0].Quantity);
				if (((rewards.Length > 0) 
							&& (rewards[0].Type == global::MileRa.Resources.Duration))) {
					this.SingleDuration.Value = new global::System.TimeSpan(0, 0, rewards[0].Amount);
				}
				// The bulk bundle is handled the same way as the single one; None means the item
				// has no bulk variant, and MultipleDuration is then left unchanged.
				if ((this.BulkBundleId.Value != global::MileRa.StoreBundles.None)) {
					global::MileRa.StoreBundleDefinition bulk = MonoSingleton<global::MileRa.StoreBundleState>.Instance.StoreBundles[this.BulkBundleId.Value];
					global::MileRa.ResourceAmount[] multipleRewards = global::MileRa.ResourceEffectDefinition.Unbox(bulk.Content[0].ResourceDefinition.Type, bulk.Content[0].Quantity);
					if (((multipleRewards.Length > 0) 
								&& (multipleRewards[0].Type == global::MileRa.Resources.Duration))) {
						this.MultipleDuration.Value = new global::System.TimeSpan(0, 0, multipleRewards[0].Amount);
					}
				}
				this.ActivationEndTime.Value = MonoSingleton<global::MileRa.PlayerState>.Instance.GetBuffEndTime(Item.InventoryEquivalent, false);
				// IsActive is true only while the end time lies after the current server time, so
				// a past end time reads as inactive.
				this.IsActive.Value = (this.ActivationEndTime.Value > global::ServerTime.CurrentTime);
				global::MileRa.ResourceDefinition resourceDef = global::MileRa.GameDefinitions.Resources[Item.InventoryEquivalent];
				// BuffDelta changes only when the resource has at least one buff; otherwise the
				// old value stays.
				if (((resourceDef != null) 
							&& (resourceDef.Buffs.Count > 0))) {
					this.BuffDelta.Value = resourceDef.Buffs[0].Delta;
				}
				List<global::MileRa.Resources> blockingBuffs = MonoSingleton<global::MileRa.PlayerState>.Instance.GetBlockingBuffs(Item.InventoryEquivalent);
				// There are three cases. With no blockers, only the string is cleared and
				// IsBlockedBySelfOnly is not touched. If the item's own buff is the only blocker,
				// the string is emptied and the self-only flag is set. Any other list becomes
				// localised names separated by a blank line; blockers A and B give "A", two
				// newlines, then "B".
				if (blockingBuffs.Count > 0) {
					if (((blockingBuffs.Count == 1) 
								&& (blockingBuffs[0] == Item.InventoryEquivalent))) {
						this.BlockingBuffsString.Value = string.Empty;
						this.IsBlockedBySelfOnly.Value = true;
					}
					else {
						global::System.Text.StringBuilder occupiedBuffs = new global::System.Text.StringBuilder();
						for (int i = 0; (i < blockingBuffs.Count); i++) {
							if ((i > 0)) {
								occupiedBuffs.Append(global::System.Environment.NewLine);
								occupiedBuffs.Append(global::System.Environment.NewLine);
							}
							occupiedBuffs.Append(global::Lorsalio.Localisation.StringTable.GetString(global::MileRa.GameDefinitions.Resources[blockingBuffs[i]].Label[global::MileRa.LabelTypes.Name]));
						}
						this.BlockingBuffsString.Value = occupiedBuffs.ToString();
						this.IsBlockedBySelfOnly.Value = false;
					}
				}
				else {
					this.BlockingBuffsString.Value = string.Empty;
				}
				this.IsBlocked.Value = (blockingBuffs.Count > 0);
				bool isVirtual = false;
				if (global::MileRa.GameDefinitions.BuffLimitations.ContainsKey(Item.InventoryEquivalent)) {
					isVirtual = global::MileRa.GameDefinitions.BuffLimitations[Item.InventoryEquivalent].IsVirtual;
				}
				this.IsVirtual.Value = isVirtual;
				// This runs after BuffDelta is set, so the flavour text is formatted with the
				// current delta.
				this.ProcessLabels();
			}
		}

		private void ProcessLabels() {
			string originalText = this.Labels[global::MileRa.LabelTypes.FlavourText].Value;
			// The text is formatted only when it contains "{0}". Once replaced, the placeholder is
			// gone, so later calls leave the text alone until the label is set again elsewhere.
			if ((!string.IsNullOrEmpty(originalText) && originalText.Contains("{0}"))) {
				this.Labels[global::MileRa.LabelTypes.FlavourText].Value = string.Format(originalText, this.BuffDelta.Value);
			}
		}
		
		protected override void OnEndTransaction(bool success) {
			base.OnEndTransaction(success);
			// A purchase of the single bundle uses the bought quantity of packs. A purchase of the
			// bulk bundle uses each content entry whose type is not None. Transactions for any
			// other bundle id are ignored.
			if ((success && (currentTransaction != null))) {
				if ((currentTransaction.storeBundleId == ((int)(Item.StoreBundleId)))) {
					this.UsePack(new int?(currentTransaction.quantity));
				}
				else {
					if ((currentTransaction.storeBundleId == ((int)(Item.BulkBundleId)))) {
						global::System.Collections.Generic.IList<global::MileRa.StoreBundleItem> bundleContent = MonoSingleton<global::MileRa.StoreBundleState>.Instance.StoreBundles[Item.BulkBundleId].Content;
						foreach (StoreBundleItem i in bundleContent) {
							if (i.ItemType != StoreBundleItemTypes.None) {
								this.UsePackContents(i.ResourceDefinition.Type, i.Quantity);
							}
						}
					}
				}
			}
		}
	}
	
	public class BuildingSimpleView : NetworkItemView<Entity> {
		  
		public readonly Bindable<bool> Attackable = new Bindable<bool>();
		  
		public readonly Bindable<bool> CanAffordRegularUpgrade = new Bindable<bool>();
		  
		public readonly Bindable<int> CurrentLevel = new Bindable<int>();
		  
		public readonly Bindable<bool> CurrentlyUpgrading = new Bindable<bool>();
		  
		public readonly Bindable<global::MileRa.EntityUpgrade> CurrentUpgrade = new Bindable<global::MileRa.EntityUpgrade>();
		  
		public readonly Bindable<bool> DemolishInProgress = new Bindable<bool>();

		public readonly Bindable<bool> ClearInProgress = new Bindable<bool>();

		public readonly Bindable<bool> Locked = new Bindable<bool>();
		  
		public readonly Bindable<int> MaxLevel = new Bindable<int>();
		  
		public readonly Bindable<bool> MaxedOut = new Bindable<bool>();

		public readonly Bindable<int> NextLevel = new Bindable<int>();

		public readonly Bindable<bool> Obstruction = new Bindable<bool>();
		  
		public readonly Bindable<bool> QueueFull = new Bindable<bool>();

		public readonly Bindable<bool> IsOffscreen = new Bindable<bool>();
		
		public readonly Bindable<bool> NextLevelPrerequisitesMet = new Bindable<bool>();
		  
		/// <summary>
		/// Starts with an empty list so bound views never see null before the first refresh.
		/// </summary>
		public readonly Bindable<List<Prerequisite>> NextLevelPrerequisites = new Bindable<List<Prerequisite>>(new List<Prerequisite>());
		  
		public readonly Bindable<bool> ShowName = new Bindable<bool>();
		  
		public readonly Bindable<bool> ShowBackground = new Bindable<bool>();

		/// <summary>
		/// The raycaster and button are supplied only through SetReferences.
		/// </summary>
		private GraphicRaycaster raycaster;

		private Button button;
		    
		public CityTile Tile { get; set; }

		public override void Refresh() {
			// Refresh only defers work to the manager's queue; if no manager instance exists, the
			// call does nothing.
			if (MonoSingleton<BuildingSimpleViewManager>.Instance != null)
			{
				MonoSingleton<BuildingSimpleViewManager>.Instance.AddToQueue(this);
			}
		}

		public override void RefreshImmediate()
		{
			// This calls base.Refresh directly, because this.Refresh would only queue the view
			// again.
			base.Refresh();
			Entity entity = Item;
			if (entity == null || entity.Definition == null) {
				Attackable.Value = false;
				CanAffordRegularUpgrade.Value = false;
				CurrentlyUpgrading.Value = false;
				CurrentLevel.Value = 0;
				DemolishInProgress.Value = false;
				ClearInProgress.Value = false;
				NextLevelPrerequisitesMet.Value = false;
				NextLevelPrerequisites.Value = new List<Prerequisite>();
				Labels[LabelTypes.Name].Value = StringTable.GetString(Strings.EMPTY_TILE);
				Locked.Value = false;
				MaxLevel.Value = 0;
				NextLevel.Value = 0;
				Obstruction.Value = false;
				// Even for an empty tile, QueueFull reports whether a City-category upgrade is
				// already running.
				QueueFull.Value = MonoSingleton<EntityState>.Instance.CurrentUpgrade(EntityCategories.City) != null;
				CurrentUpgrade.Value = null;
			}
			else {
				Attackable.Value = entity.Definition.Placement == EntityPlacementTypes.Attackable;
				CurrentLevel.Value = entity.Level;
				CurrentUpgrade.Value = entity.CurrentUpgrade;
				CurrentlyUpgrading.Value = entity.CurrentUpgrade != null;
				// An upgrade targeting level 0 is read as a demolition.
				DemolishInProgress.Value = entity.CurrentUpgrade != null && entity.CurrentUpgrade.Level == 0;
				// ClearInProgress depends only on the definition: an attackable entity with no
				// secondary type, or an obstruction with one. The current upgrade is not checked.
				bool clearInProgress1 = entity.Definition.Placement == EntityPlacementTypes.Attackable && entity.Definition.SecondaryType == Entities.None;
				bool clearInProgress2 = entity.Definition.Placement == EntityPlacementTypes.Obstruction && entity.Definition.SecondaryType != Entities.None;
				ClearInProgress.Value = clearInProgress1 || clearInProgress2;
				// Definition labels are written first and level labels after them, so
				// level-specific strings override the general ones.
				BindingUtils.PopulateStrings(Labels, entity.Definition.Labels);
				if (entity.CurrentLevelDefinition != null) {
					BindingUtils.PopulateStrings(Labels, entity.CurrentLevelDefinition.Labels);
				}
				Locked.Value = entity.IsLocked;
				MaxLevel.Value = entity.MaxLevel;
				NextLevel.Value = entity.NextLevel;
				Obstruction.Value = entity.Definition.Placement == EntityPlacementTypes.Obstruction;
				QueueFull.Value = MonoSingleton<EntityState>.Instance.CurrentUpgrade(entity.Definition.Category) != null;
				MaxedOut.Value = entity.Level >= entity.MaxLevel;
				// A building at level 5 with max level 5 is maxed out, so its demolish definition
				// is checked instead of a next level.
				EntityDefinition.Upgrade nextUpgrade = MaxedOut.Value ? entity.DemolishDefinition : entity.NextLevelDefinition;
				bool isPrereqMet = MonoSingleton<EntityState>.Instance.PrerequisitesMet(nextUpgrade, true, false);
				NextLevelPrerequisitesMet.Value = isPrereqMet;
				// Affordability counts only when prerequisites are met, so CanAffordRegularUpgrade
				// is false whenever NextLevelPrerequisitesMet is false.
				CanAffordRegularUpgrade.Value = isPrereqMet && MonoSingleton<EntityState>.Instance.CanAfford(nextUpgrade, false);
				// A null upgrade leaves the previous prerequisite list in place.
				if (nextUpgrade != null) {
					NextLevelPrerequisites.Value = nextUpgrade.Prerequisites;
				}
				// The object casts compare references, so the tile is looked up again only when it
				// is missing or holds a different entity object. A found tile is asked for
				// references, which supplies the raycaster and button.
				if (Tile == null || (object)Tile.Building != (object)entity) {
					Tile = (MonoSingleton<CityMapView>.Instance.FindTile(entity.Location[0]));
					if (Tile != null) {
						Tile.RequestReferences(this);
					}
				}
			}
			// The raycaster is switched only when its state disagrees with the offscreen flag, and
			// it stays enabled while the button is on screen.
			IsOffscreen.Value = MonoSingleton<CityMapView>.Instance.IsOffscreen(button);
			if (raycaster != null && raycaster.enabled == IsOffscreen.Value) {
				raycaster.enabled = !IsOffscreen.Value;
			}
		}

		public void ShowUpgradeBreakdown() {
			GuiPageParameters parameters = new EntityBreakdownParameters
			{
				entity = Item
			};
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_building_upgrade_breakdown, parameters), null, null);
		}

		/// <summary>
		/// cityTile must not be null, because its gameObject is searched for the button.
		/// </summary>
		public void SetReferences(CityTile cityTile, GraphicRaycaster graphicRaycaster) {
			Tile = cityTile;
			raycaster = graphicRaycaster;
			button = Lorsalio.Utils.ObjectUtils.GetComponentInSelfOrChildren<Button>(Tile.gameObject);
		}

		protected virtual void OnEntitiesUpdated(List<Entity> entities) {
			if (Item == null) {
				return;
			}
			// Entities are matched with IsSameEntity rather than by reference. The matching new
			// instance replaces Item and a refresh is queued.
			Entity updatedEntity = entities.Find((Entity e) => e.IsSameEntity(Item));
			if (updatedEntity != null) {
				Item = updatedEntity;
				Refresh();
			}
		}

		protected virtual void OnEntitiesDestroyed(List<Entity> entities) {
			if (Item == null) {
				return;
			}
			Entity updatedEntity = entities.Find((Entity e) => e.IsSameEntity(Item));
			// Only research-tree entities are reset, to a fresh level-0 entity of the same type.
			// Other destroyed entities keep their Item, and no refresh is queued here.
			if ((updatedEntity != null && Item.Definition.Category == EntityCategories.ResearchTree)) {
				Item = new Entity(Item.Type, 0);
			}
		}

		protected override void OnEnable() {
			base.OnEnable();
			// The view syncs with the current entity list once before subscribing, so it starts
			// from current data.
			OnEntitiesUpdated(MonoSingleton<EntityState>.Instance.Entities);
			EntityState.EntitiesUpdated.Add(new Action<List<Entity>>(OnEntitiesUpdated));
			EntityState.EntitiesDestroyed.Add(new Action<List<Entity>>(OnEntitiesDestroyed));
			// This periodic refresh is stopped in OnDisable through the stored coroutine handle.
			refreshCoroutine = StartCoroutine(RefreshInSeconds(1.0f));
		}

		protected override void OnDisable() {
			base.OnDisable();
			EntityState.EntitiesUpdated.Remove(new Action<List<Entity>>(OnEntitiesUpdated));
			EntityState.EntitiesDestroyed.Remove(new Action<List<Entity>>(OnEntitiesDestroyed));
			if (refreshCoroutine != null) {
				StopCoroutine(refreshCoroutine);
			}
		}

		private Coroutine refreshCoroutine;

		private IEnumerator RefreshInSeconds(float seconds) {
			// A single wait object is reused for every iteration. The loop runs until the
			// coroutine is stopped.
			WaitForSeconds waitObject = new WaitForSeconds(seconds);
			while (true)
			{
				yield return waitObject;
				Refresh();
			}
		}
	}
	
	/// <summary>
	/// Adds no members; all behaviour comes from ViewManager, with this class as its own third type
	/// argument.
	/// </summary>
	public class BuildingSimpleViewManager : ViewManager<BuildingSimpleView, Entity, BuildingSimpleViewManager> {
	}
}
