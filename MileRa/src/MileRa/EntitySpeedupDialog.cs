/*
 * Shows the progress of one timed job (an entity upgrade, troop production or a crafting job)
 * while the player applies speedup items. OnShow branches on the concrete SpeedupParameters type,
 * subscribes to that job's state changes and calls Refresh. Refresh fills the item list and hands
 * off to RefreshEntity, RefreshCard or RefreshCrafting according to JobType. Each of those copies
 * the job's start and end times and, after the first Refresh, records how much earlier the end now
 * is than OriginalEndTime. SetCurrentTime adds that gap to the displayed time, and the dialog
 * closes itself once the job has finished or is gone.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
	public class EntitySpeedupDialog : GuiPageContent
	{
		private SpeedupParameters speedupParameters;
		/// <summary>
		/// False during the first Refresh so the job's own end time becomes the baseline;
		/// OriginalEndTime is copied from EndTime right after that Refresh.
		/// </summary>
		private bool adjustmentInitialised;
		/// <summary>
		/// Example: opened with the end at 12:00, and the server end drops to 11:40 after speedups,
		/// giving 20 minutes. SetCurrentTime(10:00) then shows 10:20.
		/// </summary>
		private TimeSpan speedupDurationUsed;

		public readonly Bindable<SpeedupDialogType> JobType = new();

		public readonly Bindable<Entity> Entity = new();
		public readonly Bindable<Card> Card = new();
		public readonly Bindable<CraftingState> CraftingState = new();
		public readonly Bindable<string> CardName = new();
		public readonly Bindable<int> CardProductionCount = new();

		public readonly Bindable<DateTime> StartTime = new();
		public readonly Bindable<DateTime> EndTime = new();
		public readonly Bindable<DateTime> OriginalEndTime = new();
		public readonly Bindable<DateTime> AdjustedCurrentTime = new();
		public readonly Bindable<List<ResourceDefinition>> SpeedupItems = new();
		public readonly Bindable<List<ResourceDefinition>> EntitySpeedupItems = new();
		public readonly Bindable<List<ResourceDefinition>> CardSpeedupItems = new();
		public readonly Bindable<List<ResourceDefinition>> CraftingSpeedupItems = new();
		public readonly Bindable<string> CraftingJobName = new();

		public enum SpeedupDialogType
		{
			Entity,
			TroopProduction,
			CraftingJob
		}

		public DateTime SetCurrentTime
		{
			set
			{
				AdjustedCurrentTime.Value = value + speedupDurationUsed;
			}
		}

		public override void OnShow(GuiPageParameters parameters)
		{
			speedupParameters = parameters as SpeedupParameters;

			if (speedupParameters == null)
			{
				return;
			}

			JobType.Value = speedupParameters.JobType;
			adjustmentInitialised = false;
			speedupDurationUsed = TimeSpan.Zero;

			switch (speedupParameters)
			{
				// The entity is looked up again by ID in EntityState, so the dialog follows the
				// live instance rather than the one passed in.
				case EntitySpeedupParameters entitySpeedupParameters:
					var entity = (entitySpeedupParameters).entity;

					if (entity != null)
					{
						SetEntity(EntityState.Instance.EntitiesById[entity.ID]);
					}
					else
					{
						SetEntity(null);
					}

					// Removing before adding keeps a repeated OnShow from registering the handler
					// twice.
					EntityState.EntitiesUpdated.Remove(OnEntityStateUpdated);
					EntityState.EntitiesUpdated.Add(OnEntityStateUpdated);

					Entity.AddListener(Refresh);
					Refresh();
					break;
				case TroopProductionSpeedupParameters productionSpeedupParameters:
					Card.Value = (productionSpeedupParameters).card;
					CardProductionCount.Value = Card.Value.TroopsInProduction;
					CardName.Value = Lorsalio.Localisation.StringTable.GetString(Card.Value.Labels[LabelTypes.Name]);
					CardInventoryState._onUpdateInventoryState += OnCardStateUpdated;
					Card.AddListener(Refresh);
					Refresh();
					break;
				case CraftingSpeedupParameters craftingSpeedupParameters:
					CraftingState.Value = (craftingSpeedupParameters).craftingState;
					CraftingState.AddListener(Refresh);
					Refresh();
					break;
			}

			// Set after the first Refresh so it holds the job's end time as it was when the dialog
			// opened.
			OriginalEndTime.Value = EndTime.Value;
			AdjustedCurrentTime.Value = ServerTime.CurrentTime;

			PlayerState._onVipStateUpdated += OnVipStateUpdated;
			PlayerState._onCraftingStateUpdated += OnCraftingStateUpdated;
		}

		public override void OnHide(GuiPageParameters parameters)
		{
			PlayerState._onCraftingStateUpdated -= OnCraftingStateUpdated;
			PlayerState._onVipStateUpdated -= OnVipStateUpdated;
			EntityState.EntitiesUpdated.Remove(OnEntityStateUpdated);
			CardInventoryState._onUpdateInventoryState -= OnCardStateUpdated;
			Entity.RemoveListener(Refresh);
			Card.RemoveListener(Refresh);
		}

		private void OnEntityStateUpdated(List<Entity> entities)
		{
			if (Entity.Value == null)
			{
				return;
			}

			// The update list is searched with IsSameEntity, and entities missing from it are
			// ignored.
			var entity = entities.Find(e => e.IsSameEntity(Entity.Value));

			if (entity != null)
			{
				SetEntity(entity);
			}
		}

		/// <summary>
		/// A null entity, or one still upgrading, is simply shown. One whose upgrade has finished
		/// triggers the caller's callback and closes the dialog, but only if this page is the one
		/// currently open.
		/// </summary>
		private void SetEntity(Entity updatedEntity)
		{
			if (updatedEntity == null || updatedEntity.CurrentUpgrade != null)
			{
				Entity.Value = updatedEntity;
				return;
			}

			if (speedupParameters != null && speedupParameters.onUpgradeCallback != null)
			{
				speedupParameters.onUpgradeCallback();
			}

			if (DialogSystem.Instance.CurrentlyOpenPage == ParentPage.Identifier)
			{
				DialogSystem.Instance.CloseCurrentPage();
			}
		}

		private void OnCardStateUpdated(Lorsalio.Server.UpdateInventoryState update)
		{
			// Reacts only when the added cards include this card's inventory id, then reloads it
			// from the real monster group.
			var card = update.cardsAdded.Find(c => c.id == Card.Value.InventoryId);

			if (card != null)
			{
				Card.Value = CardInventoryState.Instance.GetMonsters(CardInventoryState.Group.Real)[Card.Value.InventoryId];
				RefreshCard();
			}
		}

		private void OnVipStateUpdated(VipState newVipState, bool newLevel)
		{
			// VIP changes can alter speedup effects, so every bound job is marked changed to
			// re-notify the UI without replacing its value.
			Entity.MarkChanged();
			Card.MarkChanged();
			CraftingState.MarkChanged();
		}		
		
		private void OnCraftingStateUpdated(CraftingState craftingState)
		{
			CraftingState.Value = craftingState;
			RefreshCrafting();
		}

		private void Refresh()
		{
			// Built once, on the first Refresh, from every resource definition; no filtering
			// happens here.
			if (SpeedupItems.Value == null)
			{
				SpeedupItems.Value = new List<ResourceDefinition>();

				foreach (var item in GameDefinitions.Resources.Values)
				{
					SpeedupItems.Value.Add(item);
				}
			}

			SpeedupItems.MarkChanged();

			// Reset
			EntitySpeedupItems.Value = null;
			CardSpeedupItems.Value = null;
			CraftingSpeedupItems.Value = null;

			switch (speedupParameters.JobType)
			{
				case SpeedupDialogType.Entity:
					RefreshEntity();
					break;
				case SpeedupDialogType.TroopProduction:
					RefreshCard();
					break;
				case SpeedupDialogType.CraftingJob:
					RefreshCrafting();
					break;
			}

			adjustmentInitialised = true;
		}

		private void RefreshEntity()
		{
			var entity = Entity.Value;

			if (entity == null)
			{
				return;
			}

			var upgrade = entity.CurrentUpgrade;

			if (upgrade != null)
			{
				if (adjustmentInitialised)
				{
					speedupDurationUsed = OriginalEndTime.Value - upgrade.EndTime;
				}

				StartTime.Value = upgrade.StartTime;
				EndTime.Value = upgrade.EndTime;
			}

			EntitySpeedupItems.Value = SpeedupItems.Value;
			EntitySpeedupItems.MarkChanged();
		}

		private void RefreshCard()
		{
			var card = Card.Value;

			if (card == null)
			{
				return;
			}

			// A card counts as running only while troops are queued and its end time is still
			// ahead; otherwise the speedup page is closed.
			if (card.TroopsInProduction > 0 && card.ProductionEndTime > ServerTime.CurrentTime)
			{
				if (adjustmentInitialised)
				{
					speedupDurationUsed = OriginalEndTime.Value - card.ProductionEndTime;
				}

				StartTime.Value = card.ProductionStartTime;
				EndTime.Value = card.ProductionEndTime;
				CardSpeedupItems.Value = SpeedupItems.Value;
				CardSpeedupItems.MarkChanged();
			}
			else
			{
				DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_speedup);
			}
		}

		private void RefreshCrafting()
		{
			CraftingState craftingState = CraftingState.Value;
			// Closes the speedup page when there is no crafting job or its end date has passed.
			if (craftingState == null || craftingState.CurrentJob == null || craftingState.EndDate <= ServerTime.CurrentTime)
			{
				DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_speedup);
				return;
			}

			if (adjustmentInitialised)
			{
				speedupDurationUsed = OriginalEndTime.Value - craftingState.EndDate;
			}

			StartTime.Value = craftingState.StartDate;
			EndTime.Value = craftingState.EndDate;

			ResourceDefinition resourceDefinition = GameDefinitions.Resources[craftingState.CurrentJob.Type];
			if (resourceDefinition != null)
			{
				CraftingJobName.Value = Lorsalio.Localisation.StringTable.GetString(resourceDefinition.Label[LabelTypes.Name]);
			}

			CraftingSpeedupItems.Value = SpeedupItems.Value;
			CraftingSpeedupItems.MarkChanged();
		}

		private IEnumerator RefreshInSeconds(float seconds)
		{
			var waitForSeconds = new WaitForSeconds(seconds);

			while (true)
			{
				yield return waitForSeconds;
				Refresh();
			}
		}
	}
}
