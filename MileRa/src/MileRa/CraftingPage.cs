/*
 * Drives a multi-step crafting screen. The player picks a recipe for an equipment slot, fills the
 * recipe's material slots and an optional catalyst, then sends a start-crafting request to the
 * server. Most entry points change a selection or picking flag, then call UpdateState, which
 * derives State and recomputes the per-quality outcome chances shown in the UI. SetRecipe caches
 * the recipe and recipe-level definitions that the material, catalyst and probability code reads,
 * so a recipe must be set before those run. Player resources may arrive after the slot is set; the
 * deferred work then runs from the SetPlayerResources setter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
	public class CraftingPage : GuiPageContent
	{
		/// <summary>
		/// CanAcceptMaterial rejects any non-null material whose slot index is not 0 to 2, so slot
		/// Four never accepts a material.
		/// </summary>
		private const int AssumedRecipeMaterialRangeSize = 3;

		public readonly Bindable<CraftingPageState> State = new Bindable<CraftingPageState>();
		public readonly Bindable<int> MinMaterialLevel = new Bindable<int>();
		public readonly Bindable<TimeSpan> RecipeDuration = new Bindable<TimeSpan>();

		/// <summary>
		/// Keyed by material slot. SetRecipe fills each entry with the required type at the
		/// recipe's minimum material level; a null value means the slot needs nothing.
		/// </summary>
		public readonly DictionaryWithNew<CraftingMaterialSlot, Bindable<ResourceInventoryInfo>> RequiredMaterials = new DictionaryWithNew<CraftingMaterialSlot, Bindable<ResourceInventoryInfo>>();
		public readonly DictionaryWithNew<CraftingQualitySlot, Bindable<int>> ValidOutputLevels = new DictionaryWithNew<CraftingQualitySlot, Bindable<int>>();

		public readonly Bindable<bool> PickingCatalyst = new Bindable<bool>();
		public readonly Bindable<bool> PickingMaterials = new Bindable<bool>();
		public readonly Bindable<ResourceAmount> PickingTemplate = new Bindable<ResourceAmount>();
		public readonly Bindable<List<ResourceInventoryInfo>> PlayerResources = new Bindable<List<ResourceInventoryInfo>>();
		public readonly Bindable<EquipmentSlotDefinition> SelectedEquipmentSlot = new Bindable<EquipmentSlotDefinition>();
		public readonly Bindable<ResourceInventoryInfo> SelectedRecipe = new Bindable<ResourceInventoryInfo>();
		public readonly DictionaryWithNew<CraftingMaterialSlot, Bindable<ResourceInventoryInfo>> SelectedMaterials = new DictionaryWithNew<CraftingMaterialSlot, Bindable<ResourceInventoryInfo>>();
		public readonly Bindable<ResourceInventoryInfo> SelectedCatalyst = new Bindable<ResourceInventoryInfo>();
		public readonly Bindable<ResourceAmount> SelectedSkipCost = new Bindable<ResourceAmount>();

		public readonly Bindable<CraftingMaterialSlot> SelectedPickingSlot = new Bindable<CraftingMaterialSlot>();
		public readonly Bindable<bool> CurrentSelectionValid = new Bindable<bool>();

		/// <summary>
		/// Chance of each of the three listed output levels, written by RefreshOutcomeChances.
		/// </summary>
		public readonly DictionaryWithNew<CraftingQualitySlot, Bindable<float>> ChanceOfValidOutputLevels = new DictionaryWithNew<CraftingQualitySlot, Bindable<float>>();
		public enum CraftingMaterialSlot
		{
			One = 0,
			Two = 1,
			Three = 2,
			Four = 3,
			/// <summary>
			/// Used as SelectedPickingSlot when no material slot is being picked.
			/// </summary>
			None = 4
		}

		public enum CraftingQualitySlot
		{
			Worst = 0,
			Middle = 1,
			Best = 2
		}

		private static float[][] catalystLevelLookup = null;
		/// <summary>
		/// Built on first access and cached in a static field, so every page shares it. The three
		/// settings are read as percentages and divided by 100. Rows are indexed by catalyst level
		/// minus the recipe's minimum material level.
		/// </summary>
		public static float[][] CatalystLevelLookup
		{
			get
			{
				if (catalystLevelLookup == null)
				{
					float catBonLo = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.CraftingOutputCatalystChanceModifierLow) / 100.0f;
					float catBonMed = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.CraftingOutputCatalystChanceModifierMed) / 100.0f;
					float catBonHigh = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.CraftingOutputCatalystChanceModifierHigh) / 100.0f;
					catalystLevelLookup = new float[][]
					{
						new float[] { catBonMed, 0.0f, 0.0f },
						new float[] { catBonLo, catBonMed, 0.0f },
						new float[] { catBonLo, catBonMed, catBonHigh },
					};
				}
				return catalystLevelLookup;
			}
		}

		private List<ResourceInventoryInfo> playerResources;

		/// <summary>
		/// Player resources not checked for material status;
		/// Meaning, for resources, both materials and recipes, that could be used in crafting but do not meet the CanCraft requirments, are included.
		/// </summary>
		public List<ResourceInventoryInfo> SetPlayerResources
		{
			// If SetSlot ran before resources were known, the skipped recipe check and list
			// population run here once a non-empty list arrives.
			set
			{
				playerResources = value;
				if (waitingForResources && value != null && value.Count > 0)
				{
					CheckForValidRecipes();
					PopulateResources();
					waitingForResources = false;
				}
			}
		}

		/// <summary>
		/// Receives the item chosen in the UI and routes it by State: to the recipe while recipe
		/// choice is open, or to the slot being picked or the catalyst. CurrentSelectionValid needs
		/// a non-null item with a positive amount. A recipe also needs its materials owned, and a
		/// material needs at least the minimum level.
		/// </summary>
		public object SetCurrentObject
		{
			set
			{
				ResourceInventoryInfo resource = value as ResourceInventoryInfo;
				bool invalidSelection = false;
				switch (State.Value)
				{
					case CraftingPageState.PickingRecipe:
					case CraftingPageState.BlockedByCurrentJob:
						{
							if (!finalisedRecipeChoice)
							{
								SetRecipe(resource);
								invalidSelection = resource == null || !CraftingRecipeDefinition.PlayerHasRequiredMaterials(resource.Type, resource.Level);
							}
							break;
						}
					case CraftingPageState.PickingMaterials:
						{
							if (PickingMaterials.Value)
							{
								if (!finalisedMaterialsChoice)
								{
									SetMaterial(resource, SelectedPickingSlot.Value);
									invalidSelection = resource == null || resource.Level < recipeLevelDefinition.MinMaterialLevel;
								}
							}
							else if (PickingCatalyst.Value)
							{
								SetCatalyst(resource);
							}
							break;
						}
				}
				CurrentSelectionValid.Value = !invalidSelection && resource != null && resource.CurrentAmount > 0;
			}
		}

		/// <summary>
		/// Both finalised flags are cleared first, so a reopened page starts again at recipe
		/// choice.
		/// </summary>
		public override void OnShow(GuiPageParameters parameters)
		{
			base.OnShow(parameters);
			finalisedRecipeChoice = false;
			finalisedMaterialsChoice = false;
			if (parameters is CraftingPageParameters settings)
			{
				Refresh(settings);
			}
		}

		/// <summary>
		/// Order matters: SetMaterials reads the recipe definition and RequiredMaterials that
		/// SetRecipe fills. Materials are ignored when no recipe is given.
		/// </summary>
		private void Refresh(CraftingPageParameters parameters)
		{
			if (parameters.Slot != EquipmentSlots.Invalid)
			{
				SetSlot(parameters.Slot);
			}
			if (parameters.Recipe != null)
			{
				SetRecipe(parameters.Recipe);
				if (parameters.Materials != null)
				{
					SetMaterials(parameters.Materials);
				}
			}
			UpdateState();
		}

		public override void OnHide(GuiPageParameters parameters)
		{
			base.OnHide(parameters);
			UnPopulateResources();
		}

		/// <summary>
		/// Each static event handler added here is removed in OnDisable.
		/// </summary>
		public void OnEnable()
		{
			GameServer4X._onCraftingResult += OnCraftingCompleted;
			PlayerState._onCraftingStateUpdated += OnCraftingStateUpdated;
		}

		public void OnDisable()
		{
			GameServer4X._onCraftingResult -= OnCraftingCompleted;
			PlayerState._onCraftingStateUpdated -= OnCraftingStateUpdated;
		}

		/// <summary>
		/// Hides the resource list, clears all material slots and the catalyst, then fills the
		/// slots automatically. If every slot can be filled, the material choice is finalised too.
		/// </summary>
		public void FinaliseRecipeChoice()
		{
			finalisedRecipeChoice = true;
			UnPopulateResources();
			ClearAllMaterialSlots();
			ClearCatalyst();
			PopulateOptimalMaterials();
		}

		/// <summary>
		/// Only opens a picker in the material or ready states. The filter template is set only
		/// when the slot index lies within the recipe's material list. For index 1 it asks for one
		/// of the recipe's second material at the minimum level.
		/// </summary>
		public void StartPickingMaterials(CraftingMaterialSlot forSlot)
		{
			if (!PickingMaterials.Value)
			{
				if (State.Value == CraftingPageState.PickingMaterials || State.Value == CraftingPageState.ReadyToCraft)
				{
					int actualSlot = (int)forSlot;
					if (actualSlot >= 0 && actualSlot < recipeDefinition.Materials.Length)
					{
						PickingTemplate.Value = new ResourceAmount(recipeDefinition.Materials[actualSlot], 1, recipeLevelDefinition.MinMaterialLevel);
					}
					SelectedPickingSlot.Value = forSlot;
					finalisedMaterialsChoice = false;
					PickingCatalyst.Value = false;
					PickingMaterials.Value = true;
					PopulateResources();
				}
			}
		}

		public void StartPickingCatalyst()
		{
			if (!PickingCatalyst.Value)
			{
				if (State.Value == CraftingPageState.PickingMaterials || State.Value == CraftingPageState.ReadyToCraft)
				{
					PickingMaterials.Value = false;
					PickingCatalyst.Value = true;
					PopulateResources();
				}
			}
		}

		/// <summary>
		/// Empties whichever slot or catalyst was being picked before closing the picker, then
		/// re-derives State.
		/// </summary>
		public void CancelPickingMaterialsOrCatalyst()
		{
			if (PickingMaterials.Value)
			{
				SetMaterial(null, SelectedPickingSlot.Value);
			}
			if (PickingCatalyst.Value)
			{
				SetCatalyst(null);
			}
			PickingCatalyst.Value = false;
			PickingMaterials.Value = false;
			SelectedPickingSlot.Value = CraftingMaterialSlot.None;
			UpdateState();
			UnPopulateResources();
		}

		/// <summary>
		/// Materials count as finalised only if every required slot holds an acceptable material;
		/// otherwise State stays at PickingMaterials.
		/// </summary>
		public void FinaliseMaterialsChoice()
		{
			PickingMaterials.Value = false;
			SelectedPickingSlot.Value = CraftingMaterialSlot.None;
			if (CanCraftWithSelectedMaterials())
			{
				finalisedMaterialsChoice = true;
			}
			UpdateState();
		}

		public void FinaliseCatalystChoice()
		{
			PickingCatalyst.Value = false;
			UpdateState();
		}

		/// <summary>
		/// If the current job ends after the server time, shows the already-crafting dialog instead
		/// of sending a request. StartCraftingInstant skips this check.
		/// </summary>
		public void StartCrafting()
		{
			if (PlayerState.me.CraftingState != null && PlayerState.me.CraftingState.EndDate > ServerTime.CurrentTime)
			{
				DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_already_crafting));
			}
			else
			{
				ConfirmStartCrafting();
			}
		}

		public void StartCraftingInstant()
		{
			ConfirmStartCrafting();
		}

		/// <summary>
		/// State moves to SendingCraftingRequest before the send, and UpdateStateInternal returns
		/// early in that state. Selection changes during the request therefore cannot move State
		/// away.
		/// </summary>
		private void ConfirmStartCrafting()
		{
			if (State.Value == CraftingPageState.ReadyToCraft)
			{
				State.Value = CraftingPageState.SendingCraftingRequest;
				SendCraftingRequest();
			}
		}

		/// <summary>
		/// In the later steps this drops back to recipe choice. The helpers it calls derive the new
		/// State through UpdateState; it is not set here. In any other state the menu goes back a
		/// page.
		/// </summary>
		public void GoBack()
		{
			switch (State.Value)
			{
				case CraftingPageState.PickingMaterials:
				case CraftingPageState.ReadyToCraft:
				case CraftingPageState.SendingCraftingRequest:
					{
						finalisedRecipeChoice = false;
						finalisedMaterialsChoice = false;
						PickingMaterials.Value = false;
						PickingCatalyst.Value = false;
						SelectedRecipe.Value = null;
						ClearAllMaterialSlots();
						ClearCatalyst();
						PopulateResources();
						break;
					}
				default:
					{
						MenuSystem.Instance.MoveToPreviousPage();
						break;
					}
			}
		}

		/// <summary>
		/// Sends one of the recipe at its level and one of each non-null selected material. The
		/// catalyst is sent by its equipment object id when one is chosen.
		/// </summary>
		private void SendCraftingRequest()
		{
			Lorsalio.Server.StartCrafting sc = new Lorsalio.Server.StartCrafting();
			sc.recipe = new Lorsalio.Server.ResourceAmount();
			sc.recipe.type = (int)SelectedRecipe.Value.Type;
			sc.recipe.amount = 1;
			sc.recipe.level = SelectedRecipe.Value.Level;

			foreach (var material in SelectedMaterials)
			{
				var mat = material.Value.Value;
				if (mat != null)
				{
					sc.materials.Add(new Lorsalio.Server.ResourceAmount() { amount = 1, type = (int)mat.Type, level = mat.Level });
				}
			}
			if (SelectedCatalyst.Value != null)
			{
				sc.catalyst = SelectedCatalyst.Value.EquipmentObjectId;
			}

			// When the server replies, whatever the reply status, the state goes back to picking a
			// recipe and the page is left.
			GameServer4X.Send(sc, (messageId, status) =>
			{
				State.Value = CraftingPageState.PickingRecipe;
				MenuSystem.Instance.MoveToPreviousPage();
			}, true);
		}

		private void OnCraftingCompleted(CraftingResult result)
		{
		}

		private void OnCraftingStateUpdated(CraftingState craftingState)
		{
			UpdateState();
		}

		/// <summary>
		/// Without a resource list, the recipe check is deferred by setting waitingForResources.
		/// </summary>
		private void SetSlot(EquipmentSlots slot)
		{
			SelectedEquipmentSlot.Value = GameDefinitions.EquipmentSlots[slot];
			if (playerResources != null)
			{
				CheckForValidRecipes();
				PopulateResources();
			}
			else
			{
				waitingForResources = true;
			}
		}

		private void PopulateResources()
		{
			UpdateState();
			PlayerResources.Value = playerResources;
		}

		private void UnPopulateResources()
		{
			PlayerResources.Value = null;
		}

		private bool anyValidRecipesOwned = false;
		private bool finalisedRecipeChoice = false;
		private bool finalisedMaterialsChoice = false;
		/// <summary>
		/// True once any resource with a positive amount yields equipment for the selected slot's
		/// type. When it stays false, UpdateStateInternal reports NothingToCraft.
		/// </summary>
		private void CheckForValidRecipes()
		{
			anyValidRecipesOwned = false;

			if (playerResources != null && SelectedEquipmentSlot.Value != null)
			{
				foreach (var resource in playerResources)
				{
					if (resource.CurrentAmount <= 0)
					{
						continue;
					}
					HeroEquipmentDefinition heroEquipment = CraftingRecipeDefinition.GetOutputItemEquipment(resource.Type);
					if (heroEquipment != null)
					{
						if (heroEquipment.Slot == SelectedEquipmentSlot.Value.Type)
						{
							anyValidRecipesOwned = true;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// minOutputIndex turns the 1-based lowest output level into a list index. All required
		/// slots are cleared before the recipe's materials refill them, so a shorter recipe leaves
		/// no stale entries.
		/// </summary>
		private void SetRecipe(ResourceInventoryInfo recipe)
		{
			SelectedRecipe.Value = recipe;
			if (recipe != null)
			{
				recipeDefinition = GameDefinitions.CraftingRecipes[recipe.Type];
				recipeLevelDefinition = GameDefinitions.CraftingRecipeLevels[recipe.Level];
				SelectedPickingSlot.Value = CraftingMaterialSlot.None;

				if (recipeDefinition != null && recipeLevelDefinition != null)
				{
					Vector2 outputRange = recipeLevelDefinition.GetDefinedOutputLevelRange();
					minOutputIndex = (int)outputRange.x - 1;

					MinMaterialLevel.Value = recipeLevelDefinition.MinMaterialLevel;

					foreach (var mat in RequiredMaterials)
					{
						mat.Value.Value = null;
					}
					for (int i = 0; i < recipeDefinition.Materials.Length; i++)
					{
						RequiredMaterials[(CraftingMaterialSlot)i].Value = new ResourceInventoryInfo(recipeDefinition.Materials[i], recipeLevelDefinition.MinMaterialLevel);
					}
					RecipeDuration.Value = recipeDefinition.Duration;
					foreach (var outChan in ValidOutputLevels)
					{
						outChan.Value.Value = 0;
					}
					// Output range 2 to 4 gives levels 2, 3 and 4. Range 3 to 3 gives 3 for all
					// three.
					ValidOutputLevels[CraftingQualitySlot.Worst].Value = (int)outputRange.x;
					ValidOutputLevels[CraftingQualitySlot.Middle].Value = (outputRange.x == outputRange.y) ? (int)outputRange.x : (int)outputRange.x + 1;
					ValidOutputLevels[CraftingQualitySlot.Best].Value = (int)outputRange.y;
				}
			}
			UpdateState();
		}

		/// <summary>
		/// Stops at the shorter of the array and the recipe's material count. The per-slot update
		/// is deferred; Refresh calls UpdateState afterwards.
		/// </summary>
		public void SetMaterials(ResourceInventoryInfo[] materials)
		{
			for (int i = 0; i < materials.Length && i < recipeDefinition.MaterialCount; i++)
			{
				SetMaterial(materials[i], (CraftingMaterialSlot)i, false);
			}
		}

		/// <summary>
		/// Null is accepted only when allowEmpty is set. Otherwise the material must match the
		/// required type and be at least the required level for a slot index 0 to 2.
		/// </summary>
		public bool CanAcceptMaterial(ResourceInventoryInfo material, CraftingMaterialSlot slot, bool allowEmpty)
		{
			int slotIndex = (int)slot;
			if (material == null)
			{
				return allowEmpty;
			}
			else if (slotIndex < 0 || slotIndex >= AssumedRecipeMaterialRangeSize)
			{
				return false;
			}
			else if (material.Type != RequiredMaterials[slot].Value.Type)
			{
				return false;
			}
			else if (material.Level < RequiredMaterials[slot].Value.Level)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A rejected material leaves the slot's previous selection unchanged and skips the update.
		/// </summary>
		public void SetMaterial(ResourceInventoryInfo material, CraftingMaterialSlot slot, bool doNotUpdateYet = false)
		{
			if (CanAcceptMaterial(material, slot, true))
			{
				SelectedMaterials[slot].Value = material;
				if (!doNotUpdateYet)
				{
					UpdateState();
				}
			}
		}

		public void ClearMaterialSlot(CraftingMaterialSlot slot)
		{
			SetMaterial(null, slot);
		}

		/// <summary>
		/// Clears every enum value, None included, and updates State once at the end.
		/// </summary>
		private void ClearAllMaterialSlots()
		{
			var it = System.Enum.GetValues(typeof(CraftingMaterialSlot)).GetEnumerator();
			while (it.MoveNext())
			{
				SetMaterial(null, (CraftingMaterialSlot)it.Current, true);
			}
			UpdateState();
		}

		/// <summary>
		/// For each required material, asks the player's inventory for a non-zero resource of that
		/// type at the required level. Any miss leaves that slot empty and the result false.
		/// </summary>
		private bool PopulateOptimalMaterials()
		{
			bool fullyPopulated = true;
			var it = RequiredMaterials.GetEnumerator();
			while (it.MoveNext())
			{
				var material = it.Current.Value.Value;
				if (material != null)
				{
					SelectedMaterials[it.Current.Key].Value = PlayerState.me.GetNonZeroResourceAtLevel(material.Type, material.Level, true);
					if (SelectedMaterials[it.Current.Key].Value == null)
					{
						fullyPopulated = false;
					}
				}
			}
			if (fullyPopulated)
			{
				FinaliseMaterialsChoice();
			}
			else
			{
				UpdateState();
			}
			return fullyPopulated;
		}

		/// <summary>
		/// Every slot with a requirement must hold a non-null, acceptable selection; slots without
		/// a requirement are skipped.
		/// </summary>
		private bool CanCraftWithSelectedMaterials()
		{
			bool allowEmpty = false;
			var it = RequiredMaterials.GetEnumerator();
			while (it.MoveNext())
			{
				if (it.Current.Value.Value != null)
				{
					if (!CanAcceptMaterial(SelectedMaterials[it.Current.Key], it.Current.Key, allowEmpty))
					{
						return false;
					}
				}
			}
			return true;
		}

		public void SetCatalyst(ResourceInventoryInfo catalyst)
		{
			if (CanAcceptCatalyst(catalyst))
			{
				SelectedCatalyst.Value = catalyst;
			}
			UpdateState();
		}

		public void ClearCatalyst()
		{
			SetCatalyst(null);
		}

		/// <summary>
		/// A type found in the resource definitions must be hero-equippable. A type with no
		/// definition passes this check.
		/// </summary>
		private bool CanAcceptCatalyst(ResourceInventoryInfo catalyst, bool allowEmpty = true)
		{
			if (catalyst == null)
			{
				return allowEmpty;
			}
			if (catalyst.Level < recipeLevelDefinition.MinMaterialLevel)
			{
				return false;
			}
			var catalystResource = GameDefinitions.Resources[catalyst.Type];
			if (catalystResource != null && catalystResource.Class != ResourceClasses.HeroEquippable)
			{
				return false;
			}
			return true;
		}

		private bool CanCraftWithSelectedCatalyst()
		{
			bool allowEmpty = true; // Catalyst can be empty
			if (!CanAcceptCatalyst(SelectedCatalyst.Value, allowEmpty))
			{
				return false;
			}
			return true;
		}

		private void UpdateState()
		{
			UpdateStateInternal();
			RefreshOutcomeChances();
		}

		/// <summary>
		/// Checks in order: request in flight (unchanged), no owned recipe, recipe not chosen or
		/// finalised, then materials and catalyst valid, materials finalised and no picker open.
		/// </summary>
		private void UpdateStateInternal()
		{
			if (this.State.Value == CraftingPageState.SendingCraftingRequest)
			{
				return;
			}

			if (!anyValidRecipesOwned)
			{
				State.Value = CraftingPageState.NothingToCraft;
				return;
			}

			if (recipeDefinition == null || !finalisedRecipeChoice)
			{
				State.Value = CraftingPageState.PickingRecipe;
				return;
			}

			bool canCraft = CanCraftWithSelectedMaterials() && CanCraftWithSelectedCatalyst() && finalisedMaterialsChoice;
			canCraft = canCraft && !(PickingCatalyst.Value || PickingMaterials.Value);

			if (!canCraft)
			{
				State.Value = CraftingPageState.PickingMaterials;
				return;
			}

			State.Value = CraftingPageState.ReadyToCraft;
		}


		private int minOutputIndex = 0;
		private CraftingRecipeDefinition recipeDefinition = null;
		private CraftingRecipeLevelDefinition recipeLevelDefinition = null;

		/// <summary>
		/// Maps quality slots onto the chance list starting at minOutputIndex. With a lowest output
		/// level of 2, Worst reads index 1, Middle index 2 and Best index 3, each only if that
		/// index exists.
		/// </summary>
		private void RefreshOutcomeChances()
		{
			var outcomeChances = CalculateOutcomeProbabilities(true);
			var qualityIt = System.Enum.GetValues(typeof(CraftingQualitySlot)).GetEnumerator();
			while (qualityIt.MoveNext())
			{
				if (outcomeChances != null)
				{
					int outputAccessorIndex = minOutputIndex + (int)qualityIt.Current;
					if (outputAccessorIndex < outcomeChances.Count)
					{
						ChanceOfValidOutputLevels[(CraftingQualitySlot)qualityIt.Current].Value = outcomeChances[outputAccessorIndex];
					}

				}
			}
			SelectedSkipCost.Value = RefreshSkipCost();
		}

		private ResourceAmount RefreshSkipCost()
		{
			return ResourceAmount.ZeroGold; // currently skipping for free
		}

		private bool waitingForResources = false;

		private string DebugPrint(IEnumerable<float> outputChances)
		{
			string outStr = string.Empty;
			foreach (var chance in outputChances)
			{
				outStr += $"{chance} ";
			}
			return outStr;
		}

		/// <summary>
		/// Starts from the recipe level's chances. Each nonzero chance at index i gains the
		/// per-material bonus times the count of selected materials at level i+1. The list is then
		/// scaled back to sum 1. Example: a 5 setting with two level-2 materials adds 0.10 to index
		/// 1 before scaling.
		/// </summary>
		private List<float> CalculateOutcomeProbabilities(bool ensureOneHundred = true)
		{
			// base probabilities
			if (recipeLevelDefinition == null)
			{
				return null;
			}

			List<float> outputChances = recipeLevelDefinition.GetOutputChances(); // Worst, Middle, Best

			int[] materialCounts = GetMaterialCountByLevel(recipeLevelDefinition.MaxMaterialLevel);

			// material bonus
			float materialBonus = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.CraftingOutputLevelGainPerMaterial) / 100.0f;
			for (int i = 0; i < outputChances.Count; i++)
			{
				if (outputChances[i] > 0)
				{
					outputChances[i] += materialBonus * materialCounts[i + 1];
				}
			}

			// Redistribute
			Redistribute(outputChances, 1.0f);

			// catalyst bonus

			if (SelectedCatalyst.Value != null)
			{
				// Levels above the recipe maximum use the maximum's row. Level equal to the
				// minimum picks row 0.
				int catalystBonusIndex = Mathf.Min(recipeLevelDefinition.MaxMaterialLevel, SelectedCatalyst.Value.Level) - recipeLevelDefinition.MinMaterialLevel;
				float[] appliedCatalystLevels = CatalystLevelLookup[catalystBonusIndex];
				Vector2 outputRange = recipeLevelDefinition.GetDefinedOutputLevelRange();
				// The row is applied from its end downwards from the highest output index. For
				// range 1 to 3 with row {lo, med, high}, index 2 gains high, index 1 med and index
				// 0 lo; results below zero become zero.
				for (int i = 0; i < appliedCatalystLevels.Length && i < (outputRange[1] - outputRange[0]) + 1; i++)
				{
					float newCatalystBonus = appliedCatalystLevels[appliedCatalystLevels.Length - (i + 1)];
					float oldOutcome = outputChances[(int)outputRange[1] - (i + 1)];
					float newOutcome = oldOutcome + newCatalystBonus;
					outputChances[(int)outputRange[1] - (i + 1)] = newOutcome;
					outputChances[(int)outputRange[1] - (i + 1)] = Mathf.Max(0, outputChances[(int)outputRange[1] - (i + 1)]);
				}
				// Redistribute
				Redistribute(outputChances, 1.0f);
			}

			if (ensureOneHundred)
			{
				float sum = 0.0f;
				for (int i = 0; i < outputChances.Count; i++)
				{
					sum += outputChances[i];
				}
				// Any rounding remainder is added to the entry whose index equals the recipe's
				// minimum material level.
				float oneHundredRemainder = 1.0f - sum;
				if (oneHundredRemainder != 0)
				{
					outputChances[recipeLevelDefinition.MinMaterialLevel + 1 - 1] += oneHundredRemainder;
				}
			}

			return outputChances;
		}

		/// <summary>
		/// Counts non-null selected materials per level, after lowering levels above
		/// clampAtMaxLevel when that is zero or more. The array has one entry per level from 0 to
		/// the configured maximum, and levels outside it are not counted.
		/// </summary>
		private int[] GetMaterialCountByLevel(int clampAtMaxLevel = -1)
		{
			int[] materialCount = new int[GameDefinitions.GlobalSettingAsInt(GlobalSettings.CraftingMaterialMaxLevel) + 1];
			for (int i = 0; i < materialCount.Length; i++)
			{
				materialCount[i] = 0;
			}
			var it = SelectedMaterials.GetEnumerator();
			while (it.MoveNext())
			{
				if (it.Current.Value.Value != null)
				{
					int materialLevel = it.Current.Value.Value.Level;
					if (clampAtMaxLevel >= 0)
					{
						materialLevel = Mathf.Min(clampAtMaxLevel, materialLevel);
					}
					if (materialLevel >= 0 && materialLevel < materialCount.Length)
					{
						materialCount[materialLevel]++;
					}
				}
			}
			return materialCount;
		}

		/// <summary>
		/// Scales every entry by total divided by the current sum, keeping their ratios. Entries
		/// 0.5, 0.3 and 0.4 become about 0.417, 0.25 and 0.333.
		/// </summary>
		private void Redistribute(List<float> outputChances, float total)
		{
			float sum = 0.0f;
			for (int i = 0; i < outputChances.Count; i++)
			{
				sum += outputChances[i];
			}
			for (int i = 0; i < outputChances.Count; i++)
			{
				outputChances[i] = outputChances[i] / sum * total;
			}
		}
	}
}
