/*
 * Runs a Unity synthesis screen where the player puts one monster card in a synthesis slot and a
 * second card in a sacrifice slot, to enhance one of the first card's skills or to acquire a skill
 * from the sacrifice. A type and stage pair picks a serialized table of objects and buttons, and
 * SetState moves between tables while the bindable Type and Stage values notify listeners. Card
 * drops, slot clears and skill choices go through SetState, re-pair the chosen skills, recompute
 * success chance and cost, and refilter the inventory. Confirming charges through the store bundle
 * state and sends a synthesis message to the game server. The reply callback or the result event
 * then clears the busy state and either plays an animation or finishes the flow with a retry
 * dialog or a close.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Lorsalio.ChatServer;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using Lorsalio.Websocket;
using UnityEngine.UI;

namespace MileRa
{
	/// <summary>
	/// The handlers below share this component's bindables, card views and cached monsters, so the
	/// order in which they run matters more than any single method.
	/// </summary>
	public class SynthesisPage : MonoSingleton<SynthesisPage>
	{
		//Binding value for other classes to know if this page is active (drivers State checks)
		public readonly Bindable<bool> IsActive = new Bindable<bool>(false);

		/// <summary>
		/// Pairs a scene object with whether a stage wants it active. EnableStageState uses the
		/// flag only when enabling, so when disabling, the object is switched off whatever the flag
		/// says.
		/// </summary>
		[Serializable]
		public class GameObjectVisibility
		{
			public GameObject gameObject;
			public bool visible;
			public GameObjectVisibility(GameObject gameObject, bool visible) { this.gameObject = gameObject; this.visible = visible; }
		}

		/// <summary>
		/// Pairs a button with whether a stage wants it clickable. Like the object entries, the
		/// flag only counts when the table is being enabled.
		/// </summary>
		[Serializable]
		public class ButtonVisibility
		{
			public Button button;
			public bool interactable;
			public ButtonVisibility(Button button, bool interactable) { this.button = button; this.interactable = interactable; }
		}

		/// <summary>
		/// Lists the objects and buttons that one stage touches. Anything not listed is left
		/// untouched when the stage is applied.
		/// </summary>
		[Serializable]
		public class StageState
		{
			public List<GameObjectVisibility> gameObjects = new List<GameObjectVisibility>();
			public List<ButtonVisibility> buttons = new List<ButtonVisibility>();
		}

		/// <summary>
		/// Holds one table for each stage of a single synthesis type. GetStageState maps a stage
		/// onto these fields, and stages that have no field here resolve to null.
		/// </summary>
		[Serializable]
		public class TypeState
		{
			public StageState SelectMonster = new StageState();
			public StageState ConfirmMonster = new StageState();
			public StageState SelectSacrifice = new StageState();
			public StageState SelectSkill = new StageState();
			public StageState Sacrifice = new StageState();
		}
		/// <summary>
		/// These tables are filled in the inspector. GetStageState picks one of them from the type
		/// passed in.
		/// </summary>
		[SerializeField] TypeState EnhanceState = new TypeState();
		[SerializeField] TypeState ResearchState = new TypeState();
		[SerializeField] TypeState AcquireState = new TypeState();

		//Current synthesis type (Enhance/Research/Acquire)
		public readonly Bindable<SynthesisType> Type = new Bindable<SynthesisType>();
		/// <summary>
		/// Holds the current stage. SetState writes it together with Type, after reading the old
		/// table.
		/// </summary>
		public readonly Bindable<SynthesisStage> Stage = new Bindable<SynthesisStage>();
		/// <summary>
		/// True when the skill being updated is an empty monster skill slot, judged from the entity
		/// category in SkillToUpdateSetter.
		/// </summary>
		public readonly Bindable<bool> SkillToUpdateIsEmptySlot = new Bindable<bool>();
		/// <summary>
		/// Holds the skill on the synthesis monster that is being enhanced or replaced. Its
		/// IsSynthesisToUpdate flag is kept true while it is held here.
		/// </summary>
		public readonly Bindable<BattleSkill> SkillToUpdate = new Bindable<BattleSkill>();
		/// <summary>
		/// Holds the skill on the sacrifice card that is paired with SkillToUpdate. It is set only
		/// by the two refresh methods.
		/// </summary>
		public readonly Bindable<BattleSkill> SkillToAcquire = new Bindable<BattleSkill>();
		/// <summary>
		/// Written only when a skill and a sacrifice card are both set, so otherwise the previous
		/// cost stays on display.
		/// </summary>
		public readonly Bindable<ResourceAmount> StandardCost = new Bindable<ResourceAmount>();
		public readonly Bindable<ResourceAmount> PremiumCost = new Bindable<ResourceAmount>();
		/// <summary>
		/// Holds whole percentages from 0 to 100, rounded from the 0–1 fractions returned by the
		/// chance calculators.
		/// </summary>
		public readonly Bindable<int> StandardChanceOfSuccess = new Bindable<int>();
		public readonly Bindable<int> PremiumChanceOfSuccess = new Bindable<int>();
		/// <summary>
		/// Re-entrancy guard: a SetState call made while another one is running returns at once
		/// instead of nesting.
		/// </summary>
		private bool enablingStates = false;

		[SerializeField] InventoryPage inventory;
		[SerializeField] CardView synthesiseCardView;
		[SerializeField] CardView sacrificeCardView;
		[SerializeField] SkillIconListView synthesiseSkillIconListView;
		[SerializeField] SkillIconListView sacrificeSkillIconListView;
		/// <summary>
		/// Set through SetConstructionPage or ShowSynthesisPage. While it is null, both
		/// SetRestorePoint overloads do nothing.
		/// </summary>
		SquadConstructionPage squadConstructionPage;
		/// <summary>
		/// Holds the monsters tied to the request in flight. They are flagged NetworkBusy until a
		/// reply arrives and are then reused to build the animation or the retry flow.
		/// </summary>
		private Monster cachedSynthesisMonster;
		private Monster cachedSacrificeMonster;
		/// <summary>
		/// Holds the souls total recorded only when a first attempt (retryAttempt 0) is sent. Later
		/// retries therefore measure souls gained against the first attempt, e.g. 1000 at the start
		/// and 1150 now gives 150.
		/// </summary>
		private int startingSoulsAmount;
		/// <summary>
		/// Added to the acquire chance once per skill level: a level 5 skill adds 0.10.
		/// </summary>
		const float AcquireChanceBoostPerSkillLevel = 0.02f;
		/// <summary>
		/// Set when a request is sent. Whichever of the Send callback or the result event runs
		/// first clears it and does the cleanup, and the other then returns without acting.
		/// </summary>
		bool synthesisRequestInProgress = false;
		/// <summary>
		/// Subscribed in OnEnable and unsubscribed in OnDisable, so drops only reach this page
		/// while it is enabled.
		/// </summary>
		public InputDropHandler SacrificeDropHandler;
		public InputDropHandler InventoryDropHandler;

		/// <summary>
		/// Applies a new type and stage. It first re-pairs skills, then reads the old table before
		/// overwriting Type and Stage, then builds a merged table: entries only in the old table
		/// are switched off, and every entry of the new table keeps its own flag. Example: the old
		/// table lists A and B, the new one lists B and C; A turns off, and B and C take the new
		/// table's flags. When the new stage has no table, the old table is switched off entirely.
		/// </summary>
		public void SetState(SynthesisType type, SynthesisStage stage)
		{
			if (enablingStates) return;
			enablingStates = true;

			// The branch uses the incoming type, but both refresh methods test Type.Value, which
			// still holds the previous type at this point.
			if (type == SynthesisType.Acquire) RefreshSkillToAcquire();
			else RefreshSkillToEnhance();

			inventory.RefreshStates();

			// Get current page state
			var currentState = GetStageState(Type.Value, Stage.Value);

			// The old table must be looked up before these two writes; after them, GetStageState
			// would return the new table.
			Type.Value = type;
			Stage.Value = stage;
			
			// Lookup new page state
			var newState = GetStageState(Type.Value, Stage.Value);
			// A null here happens for stages with no table, such as the None stage that Close
			// uses, so the page only turns off what it had shown.
			if (newState == null)
			{
				EnableStageState(currentState, false);
			}
			else
			{
				// If there is no current table, the new table is applied exactly as configured.
				StageState actual = newState;
				// Optimize, only turn off buttons which change
				if (currentState != null)
				{
					// A new StageState is built so that the serialized tables are never modified
					// by the merge.
					actual = new StageState();

					// Search first list than second list for things to turn off
					foreach (var current in currentState.gameObjects)
					{
						// Entries are matched by object reference. An entry present in both tables
						// is not turned off here; it gets the new table's flag from the loop
						// below.
						if (!newState.gameObjects.Exists(o => o.gameObject == current.gameObject))
						{
							actual.gameObjects.Add(new GameObjectVisibility(current.gameObject, false));
						}
					}

					foreach (var current in currentState.buttons)
					{
						if (!newState.buttons.Exists(b => b.button == current.button)) {
							actual.buttons.Add(new ButtonVisibility(current.button, false));
						}
					}


					// The new entries are added after the turn-off entries, and none of them
					// repeat an object already added, so each object is set once.
					foreach (var input in newState.gameObjects)
					{
						actual.gameObjects.Add(input);
					}

					foreach (var input in newState.buttons)
					{
						actual.buttons.Add(input);
					}
				}

				// Enabling applies each entry's own flag, and the added turn-off entries carry
				// false, so they end up inactive.
				EnableStageState(actual, true);
			}

			enablingStates = false;
		}

		/// <summary>
		/// Resolves a type and stage to a table. Types other than the three handled, and stages
		/// without a field, return null.
		/// </summary>
		StageState GetStageState(SynthesisType type, SynthesisStage stage)
		{
			TypeState currentType = null;
			switch (type)
			{
				case SynthesisType.Enhance: currentType = EnhanceState; break;
				case SynthesisType.Research: currentType = ResearchState; break;
				case SynthesisType.Acquire: currentType = AcquireState; break;
			}
			if (currentType != null)
			{
				StageState currentStage = null;
				switch (stage)
				{
					case SynthesisStage.SelectMonster: currentStage = currentType.SelectMonster; break;
					case SynthesisStage.ConfirmMonster: currentStage = currentType.ConfirmMonster; break;
					case SynthesisStage.SelectSacrifice: currentStage = currentType.SelectSacrifice; break;
					case SynthesisStage.SelectSkill: currentStage = currentType.SelectSkill; break;
					case SynthesisStage.Sacrifice: currentStage = currentType.Sacrifice; break;
				}
				return currentStage;
			}
			return null;
		}

		/// <summary>
		/// When enable is false, every listed object is deactivated and every button made
		/// non-clickable. When true, each entry takes its own flag. A null table does nothing.
		/// </summary>
		void EnableStageState(StageState stageState, bool enable)
		{
			if (stageState != null)
			{
				foreach (var stateGameObject in stageState.gameObjects)
				{
					// Uses UnityEngine.Object's bool conversion, so unassigned or destroyed
					// objects are skipped.
					if (stateGameObject.gameObject)
					{
						bool stateEnable = enable && stateGameObject.visible;
						// SetActive is called only when the state actually changes, so objects
						// that stay the same get no activation callbacks.
						if (stateEnable != stateGameObject.gameObject.activeSelf)
						{
							stateGameObject.gameObject.SetActive(stateEnable);
						}
					}
				}
				foreach (var buttonState in stageState.buttons)
				{
					if (buttonState.button)
					{
						// Buttons are assigned unconditionally, since setting interactable has no
						// comparable activation cost.
						buttonState.button.interactable = enable && buttonState.interactable;
					}
				}
			}
		}

		/// <summary>
		/// Write-only entry point for choosing a type. It marks the page active, resets to
		/// SelectMonster for that type and refilters the inventory.
		/// </summary>
		public SynthesisType TypeSetter
		{ set {
				IsActive.Value = true;
				SetState(value, SynthesisStage.SelectMonster);
				FilterInventory();
			} }


		//Sets a skill to update in synthesis and visually indicates its the one being used
		public BattleSkill SkillToUpdateSetter
		{
			// Replaces the skill being worked on. The old pairing is cleared first, the value is
			// dereferenced so it must not be null, and MarkChanged follows the flag change on the
			// held object. In Acquire mode the stage then moves straight to SelectSacrifice.
			set {
				ClearSkillToAcquire();
				SkillToUpdate.Value = value;
				SkillToUpdate.Value.IsSynthesisToUpdate = true;
				SkillToUpdate.MarkChanged();
				// An entity in the MonsterSkillSlot category marks an empty slot rather than a
				// real skill.
				SkillToUpdateIsEmptySlot.Value = value.Entity.Definition.Category == EntityCategories.MonsterSkillSlot;
				
				if(Type.Value == SynthesisType.Acquire)
				{
					SetState(Type.Value, SynthesisStage.SelectSacrifice);
				}
				FilterInventory();
			}
		}

		void RefreshSkillToEnhance()
		{
			// The pairing happens only in Enhance mode when a sacrifice card with at least one
			// skill and a chosen skill all exist. Its first skill is paired with SkillToUpdate.
			if(Type.Value == SynthesisType.Enhance && null != sacrificeCardView && null != sacrificeCardView.Item && sacrificeCardView.Item.Skills.Length > 0 && null != SkillToUpdate.Value)
			{
				ClearSkillToAcquire();
				SkillToAcquire.Value = sacrificeCardView.Item.Skills[0];
				SkillToAcquire.Value.IsSynthesisReady = true;
				SkillToAcquire.Value.IsSynthesisToUpdate = false;
				SkillToAcquire.MarkChanged();

				SkillToUpdate.Value.IsSynthesisReady = true;
				SkillToUpdate.Value.IsSynthesisToUpdate = true;
				SkillToUpdate.MarkChanged();

				synthesiseSkillIconListView.RefreshImmediate();
				sacrificeSkillIconListView.RefreshImmediate();
				synthesiseCardView.RefreshImmediate();
				sacrificeCardView.RefreshImmediate();
			}
			// Runs on every call, even when no pairing was made, so the displayed chance always
			// follows the current slots.
			UpdateSynthesisChance();
		}

		/// <summary>
		/// In Acquire mode, with a sacrifice card that has skills, each sacrifice skill that
		/// CanSynthesisAcquire accepts replaces the previous pairing, because there is no break.
		/// The last matching skill therefore wins. Outside that case the pairing is cleared.
		/// </summary>
		void RefreshSkillToAcquire()
		{
			if (SynthesisType.Acquire == Type.Value && null != sacrificeCardView && null != sacrificeCardView.Item && sacrificeCardView.Item.Skills.Length > 0)
			{
				if(null != SkillToUpdate.Value)
				{
					// Loop through sacrifice card skills for synthesis matching skill
					foreach (var potentialSourceSkill in sacrificeCardView.Item.Skills)
					{
						if(SkillToUpdate.Value.CanSynthesisAcquire(potentialSourceSkill))
						{
							ClearSkillToAcquire();

							SkillToUpdate.Value.IsSynthesisReady = true;
							SkillToUpdate.Value.IsSynthesisToUpdate = true;
							// Tells the synthesis skill list which sacrifice skill is paired.
							// ClearSkillToAcquire resets this to null.
							synthesiseSkillIconListView.SetSynthesisAcquireSkill(potentialSourceSkill);
							SkillToUpdate.MarkChanged();

							SkillToAcquire.Value = potentialSourceSkill;
							SkillToAcquire.Value.IsSynthesisReady = true;
							SkillToAcquire.Value.IsSynthesisToUpdate = false;
							SkillToAcquire.MarkChanged();

							synthesiseSkillIconListView.RefreshImmediate();
							sacrificeSkillIconListView.RefreshImmediate();
							synthesiseCardView.RefreshImmediate();
							sacrificeCardView.RefreshImmediate();
						}
					}
				}
			}
			else
			{
				ClearSkillToAcquire();
			}
			UpdateSynthesisChance();
		}

		/// <summary>
		/// The chance is recalculated before ClearSkills, so it reflects the skills that were still
		/// selected.
		/// </summary>
		void RefreshSkillToUpdate()
		{
			UpdateSynthesisChance();
			ClearSkills();
		}

		/// <summary>
		/// Resets the flag on the old skill before dropping the reference, so its icon no longer
		/// shows as the one being updated.
		/// </summary>
		void ClearSkillToUpdate()
		{
			if(null != SkillToUpdate.Value)
			{
				SkillToUpdate.Value.IsSynthesisToUpdate = false;
			}
			SkillToUpdate.Value = null;
		}

		/// <summary>
		/// Resets the ready flag on every skill of the sacrifice card, not only the paired one. It
		/// also undoes the update skill's ready flag and its acquire highlight, and drops
		/// SkillToAcquire while leaving SkillToUpdate in place.
		/// </summary>
		void ClearSkillToAcquire()
		{
			if (null != sacrificeCardView && null != sacrificeCardView.Item)
			{
				foreach (var sourceSkill in sacrificeCardView.Item.Skills)
				{
					sourceSkill.IsSynthesisReady = false;
				}
			}
			if(null != SkillToUpdate.Value)
			{
				SkillToUpdate.Value.IsSynthesisReady = false;
				// Passing null removes the acquire highlight set in RefreshSkillToAcquire.
				synthesiseSkillIconListView.SetSynthesisAcquireSkill(null);
				SkillToUpdate.MarkChanged();
				synthesiseSkillIconListView.RefreshImmediate();
			}
			if (null != SkillToAcquire.Value)
			{
				SkillToAcquire.Value.IsSynthesisReady = false;
				SkillToAcquire.Value = null;
			}
		}

		void ClearSkills()
		{
			// The acquire pairing is cleared first because ClearSkillToAcquire reads SkillToUpdate
			// to reset its ready flag and highlight. Reversing the order would leave those set on
			// the old skill.
			ClearSkillToAcquire();
			ClearSkillToUpdate();
		}

		/// <summary>
		/// Acquire mode scores the paired sacrifice skill by its level; every other type scores the
		/// synthesis card by rarity. Both chances are then turned into percentages, e.g. 0.42
		/// becomes 42.
		/// </summary>
		void UpdateSynthesisChance()
		{
			float standardChanceOfSuccess = 0;
			float premiumChanceOfSuccess = 0;
			bool isAcquire = Type.Value == SynthesisType.Acquire;

			if (isAcquire)
			{
				standardChanceOfSuccess = SynthesisPage.CalculateSynthesisAcquireChance(synthesiseCardView.Item, SkillToAcquire.Value, false);
				premiumChanceOfSuccess = SynthesisPage.CalculateSynthesisAcquireChance(synthesiseCardView.Item, SkillToAcquire.Value, true);
			}
			else
			{
				standardChanceOfSuccess = SynthesisPage.CalculateSynthesisEnhanceChance(synthesiseCardView.Item, false);
				premiumChanceOfSuccess = SynthesisPage.CalculateSynthesisEnhanceChance(synthesiseCardView.Item, true);
			}

			StandardChanceOfSuccess.Value = Mathf.RoundToInt(standardChanceOfSuccess * 100);
			PremiumChanceOfSuccess.Value = Mathf.RoundToInt(premiumChanceOfSuccess * 100);

			// Costs need the skill level and the sacrifice card's rarity, so they are recomputed
			// only when both are available.
			if (null != SkillToUpdate.Value && null != SkillToUpdate.Value.Entity && null != sacrificeCardView.Item)
			{
				Rarities sacrificeRarity = sacrificeCardView.Item.CardRarity;
				int skillLevel = SkillToUpdate.Value.Entity.Level;
				StandardCost.Value = GetSynthesisCost(skillLevel, sacrificeRarity, isAcquire, false, false);
				PremiumCost.Value = GetSynthesisCost(skillLevel, sacrificeRarity, isAcquire, true, false);
			}
		}

		/// <summary>
		/// Starts from a global standard or premium setting, adds 0.02 per skill level, caps the
		/// result at 1, then applies the retry boost for the card's rarity. Example: base 0.30 at
		/// level 5 gives 0.40; one retry with a boost of 0.5 gives 0.40 + 0.60 × 0.5 = 0.70.
		/// Without a skill entity, the base value is returned unchanged.
		/// </summary>
		public static float CalculateSynthesisAcquireChance(Card card, BattleSkill skill, bool premium, int retryAttempt = 0)
		{
			float standardChanceOfSuccess = GameDefinitions.GlobalSettingAsFloat(premium ? GlobalSettings.SynthesisAcquireChancePremium : GlobalSettings.SynthesisAcquireChanceStandard);

			if (null != skill && null != skill.Entity)
			{
				// Check selected skill level and raise percentage by specific amount
				float chanceBoost = AcquireChanceBoostPerSkillLevel * skill.Entity.Level;

				// Never allow success chance to go above 100%
				standardChanceOfSuccess = Mathf.Min(standardChanceOfSuccess + chanceBoost , 1.0f);

				// The retry boost comes from the synthesis card's rarity, not the sacrifice
				// card's.
				standardChanceOfSuccess = ApplyRetryBoost(standardChanceOfSuccess, retryAttempt, card.CardRarity);
			}

			return standardChanceOfSuccess;
		}

		/// <summary>
		/// Takes the chance from the rarity of the monster definition that the card's id maps to,
		/// then applies the retry boost. A null card gives 0.
		/// </summary>
		public static float CalculateSynthesisEnhanceChance(Card card, bool premium, int retryAttempt = 0)
		{
			float chance = 0f;
			if(null != card)
			{
				// The card id is cast to a Monsters key, so the rarity comes from the definition
				// table rather than from the card instance.
				Rarities monsterRarity = GameDefinitions.Monsters[(Monsters)card.CardId].cardRarity;
				RarityDefinition rarityDefinition = GameDefinitions.Rarities[monsterRarity];

				chance = rarityDefinition.Stats[premium ? Stats.PremiumChance : Stats.Chance];
				chance = ApplyRetryBoost(chance, retryAttempt, monsterRarity);
			}
			return chance;
		}

		/// <summary>
		/// Each retry closes the RetryBoost fraction of the gap to 1. Example: a chance of 0.5 with
		/// a boost of 0.2 and two retries goes 0.5 → 0.6 → 0.68. A chance already at 1 or above, or
		/// zero retries, returns the input unchanged.
		/// </summary>
		static float ApplyRetryBoost(float synthesisChance, int retryAttempt, Rarities rarity)
		{
			if (retryAttempt > 0 && synthesisChance < 1)
			{
				RarityDefinition rarityDefinition = GameDefinitions.Rarities[rarity];
				for (int i = 0; i < retryAttempt; i++)
				{
					synthesisChance += (1f - synthesisChance) * rarityDefinition.RetryBoost;
				}
			}
			return synthesisChance;
		}


		/// <summary>
		/// Both public actions go through the affordability check with retry false; only the
		/// acquire flag differs between them.
		/// </summary>
		public void Enhance(bool premium)
		{
			SynthesisIfCanAfford(false, premium, false);
		}

		public void Acquire(bool premium)
		{
			SynthesisIfCanAfford(true, premium, false);
		}

		/// <summary>
		/// Picks a store item from the acquire, premium and retry flags, where retry takes
		/// precedence over premium. It multiplies that item's cost amount by the sacrifice rarity's
		/// multiplier and rounds up; the currency type comes from the store item. Example: 100 ×
		/// 1.234 gives 124.
		/// </summary>
		public static ResourceAmount GetSynthesisCost(int skillLevel, Rarities rarity, bool acquire, bool premium, bool retry)
		{
			RarityDefinition sacrificeRarityDefinition = GameDefinitions.Rarities[rarity];
			StoreItems synthesisProductId;
			float rarityMultiplier = 0;
			if (acquire)
			{
				rarityMultiplier = sacrificeRarityDefinition.AcquireCostMultiplier;
				if(retry) {
					synthesisProductId = StoreItems.AcquireRetry;
				} else if (premium)
				{
					synthesisProductId = StoreItems.AcquirePremium;
				} else {
					synthesisProductId = StoreItems.AcquireSoft;
				}
			} else {
				// The enhance multiplier is indexed by skill level, so skillLevel must be a valid
				// index into that table. Acquire uses one flat multiplier per rarity.
				rarityMultiplier = sacrificeRarityDefinition.EnhanceCostMultiplier[skillLevel];
				if(retry)
				{
					synthesisProductId = StoreItems.EnhanceRetry;
				}
				else if (premium)
				{
					synthesisProductId = StoreItems.EnhancePremium;
				}
				else
				{
					synthesisProductId = StoreItems.EnhanceSoft;
				}
			}
			StoreItem synthesisResourceStoreItem = GameDefinitions.StoreItems[synthesisProductId];
			// CeilToInt means any fractional cost rounds up, never down.
			int cost = Mathf.CeilToInt(synthesisResourceStoreItem.Cost.Amount * rarityMultiplier);
			return new ResourceAmount(synthesisResourceStoreItem.Cost.Type, cost);
		}

		void SynthesisIfCanAfford(bool acquire, bool premium, bool retry)
		{
			// Store all states
			SynthesisType storeType = Type.Value;
			// The selection is captured before the transaction because leaving for the store
			// disables the page, and OnDisable clears the skills. The callback uses these copies
			// to rebuild the selection.
			SynthesisStage storeStage = Stage.Value;
			Card storeSynthesisCard = synthesiseCardView.Item;
			Card storeSacrificeCard = sacrificeCardView.Item;
			BattleSkill storeSkillToAcquire = SkillToUpdate.Value;
			BattleSkill storeSkillToUpdate = SkillToUpdate.Value;
			// The cost is computed up front and dereferences SkillToUpdate and the sacrifice card,
			// so both must be set before this runs.
			ResourceAmount resourceAmount = GetSynthesisCost(SkillToUpdate.Value.Entity.Level, sacrificeCardView.Item.CardRarity, acquire, premium, false);

			// The callback first rebuilds the slots if the store was visited, then runs the
			// synthesis if the payment succeeded. The synthesis therefore reads the restored
			// slots.
			MonoSingleton<StoreBundleState>.Instance.TryProcessTransaction(new ResourceAmount[] { resourceAmount },
			delegate (bool success, bool wentToStore)
			{
				// Went to store
				if(wentToStore)
				{
					// Rebuilding through SelectSynthesisType resets the stage and slot contents,
					// so the stage and sacrifice card are written back afterwards.
					SelectSynthesisType(storeType, storeSynthesisCard, storeSkillToUpdate);
					squadConstructionPage.RefreshPage();
					Stage.Value = storeStage;
					sacrificeCardView.Item = storeSacrificeCard;
					SkillToAcquire.Value = storeSkillToAcquire;
					// If we went to store because we couldnt afford it then lets just go back to confirm the soft synthesis.
					SetState(Type.Value, SynthesisStage.Sacrifice);
				}
				// This is independent of wentToStore: a purchase made through the store and then
				// charged still proceeds to the synthesis.
				if (success)
				{
					Synthesis(acquire, premium);
				}
			});
		}

		public void OnEnable()
		{
			// Slots are cleared only when the page opens at SelectMonster, so a page re-entered
			// mid-flow keeps its cards.
			if (Stage.Value == SynthesisStage.SelectMonster)
			{
				ClearSkills();
				ClearAllSlots();
			}
			GameServer4X._onSynthesisResult += SynthesisResultReceived;
			SacrificeDropHandler.OnDrop += OnSacrificeSlotDrop;
			InventoryDropHandler.OnDrop += OnInventoryDrop;
			// Recomputes the chance whenever the type changes, because Acquire and the other types
			// use different formulas.
			Type.AddListener(UpdateSynthesisChance);
		}

		/// <summary>
		/// Mirrors OnEnable's subscriptions and clears the skill flags so that no icon stays
		/// highlighted after the page closes.
		/// </summary>
		public void OnDisable()
		{
			IsActive.Value = false;
			ClearSkills(); //Any skill updates/acquisitions if opening a new page; reset
			GameServer4X._onSynthesisResult -= SynthesisResultReceived;
			SacrificeDropHandler.OnDrop -= OnSacrificeSlotDrop;
			InventoryDropHandler.OnDrop -= OnInventoryDrop;
			Type.RemoveListener(UpdateSynthesisChance);
		}

		//User has selected a monster to update/acquire something from
		public void OnSynthesisMonsterSelect()
		{
			// Does nothing until a synthesis card is set.
			if (null != synthesiseCardView.Item)
			{
				if(Type.Value == SynthesisType.Acquire)
				{
					// automatically transition to skip new stage
					SetState(Type.Value, SynthesisStage.SelectSkill);
					// Acquire passes through SelectSkill first. Each SetState turns off whatever
					// the previous table had that the next one lacks.
					SetState(Type.Value, SynthesisStage.SelectSacrifice);
				} else {
					SetState(Type.Value, SynthesisStage.SelectSacrifice);
				}
				FilterInventory();
			}
		}

		/// <summary>
		/// Fills the sacrifice slot from the dropped card view and then moves to the Sacrifice
		/// stage.
		/// </summary>
		void OnSacrificeSlotDrop(GameObject droppedObject, Vector2 dragStartPosition)
		{
			PopulateDropSlot(droppedObject, SacrificeDropHandler.gameObject);
			SetState(Type.Value, SynthesisStage.Sacrifice);
		}

		/// <summary>
		/// Dragging a slotted card back onto the inventory empties whichever slot holds that card.
		/// </summary>
		void OnInventoryDrop(GameObject droppedObject, Vector2 dragStartPosition)
		{
			ClearDropSlot(droppedObject);
		}

		/// <summary>
		/// Only the synthesis card view is affected; it is made non-configurable.
		/// </summary>
		public void RefreshCardStates()
		{
			if (null != synthesiseCardView) {
				synthesiseCardView.CanConfigure = false;
			}
		}

		//Clears the current synthesis slot and sets it to a new card
		public void PopulateSynthesiseSlot(Card newCard, bool doConfirm)
		{
			// The sacrifice slot is always emptied, because a sacrifice is chosen relative to the
			// synthesis monster. With doConfirm, the page waits at ConfirmMonster; otherwise it
			// selects the monster at once.
			synthesiseCardView.Item = newCard;
			sacrificeCardView.Item = null;
			// confirm with double click
			if (doConfirm)
			{
				// At ConfirmMonster, RefreshInventory excludes the synthesis card itself from the
				// list.
				SetState(Type.Value, SynthesisStage.ConfirmMonster);
				RefreshInventory();
			}
			else {
				OnSynthesisMonsterSelect();
				// The inventory filter is handed to CoroutineUtils together with isInventoryActive
				// as its predicate.
				CoroutineUtils.OnPredicateActive(FilterInventory, isInventoryActive);
			}
		}

		/// <summary>
		/// Uses activeInHierarchy, so the result is false if any parent of the inventory is
		/// inactive.
		/// </summary>
		bool isInventoryActive()
		{
			return inventory.gameObject.activeInHierarchy;
		}

		/// <summary>
		/// Both slots are emptied because the sacrifice only makes sense for a chosen synthesis
		/// card, and the stage returns to SelectMonster.
		/// </summary>
		public void ClearSynthesisSlot()
		{
			synthesiseCardView.Item = null;
			sacrificeCardView.Item = null;
			ClearSkills();
			SetState(Type.Value, SynthesisStage.SelectMonster);
			FilterInventory();
			UpdateSynthesisChance();
		}

		/// <summary>
		/// Keeps the synthesis card and SkillToUpdate and returns to SelectSacrifice so that
		/// another sacrifice can be dropped.
		/// </summary>
		public void ClearSacrificeSlot()
		{
			ClearSkillToAcquire();
			sacrificeCardView.Item = null;
			SetState(Type.Value, SynthesisStage.SelectSacrifice);
			UpdateSynthesisChance();
		}

		/// <summary>
		/// The dropped object must carry a CardView with an item, since both are dereferenced. The
		/// synthesis slot is checked before the sacrifice slot.
		/// </summary>
		void ClearDropSlot(GameObject droppedObject)
		{
			CardView dropCardView = droppedObject.GetComponent<CardView>();

			// Matches by inventory id, so a different view of the same card still clears its slot.
			if (null != synthesiseCardView.Item && dropCardView.Item.InventoryId == synthesiseCardView.Item.InventoryId)
			{
				ClearSynthesisSlot();
			}
			else if (null != sacrificeCardView.Item && dropCardView.Item.InventoryId == sacrificeCardView.Item.InventoryId)
			{
				ClearSacrificeSlot();
			}
		}

		/// <summary>
		/// A drop onto the sacrifice slot is refused when no synthesis card is set or when the
		/// dropped item is the synthesis card itself, compared by reference. A drop onto the
		/// synthesis slot goes through PopulateSynthesiseSlot with confirmation.
		/// </summary>
		void PopulateDropSlot(GameObject droppedObject, GameObject dropTarget)
		{
			CardView dropCardView = droppedObject.GetComponent<CardView>();
			CardView cardView = dropTarget.GetComponentInChildren<CardView>();

			if (null == dropCardView || null == cardView)
			{
				HLOutput.LogError("Failed to locate card views", "LogError");
				return;
			}

			if (cardView == sacrificeCardView)
			{
				if (null == synthesiseCardView.Item || synthesiseCardView.Item == dropCardView.Item)
				{
					return;
				}
			}

			// Any other target simply takes the dropped item.
			cardView.Item = dropCardView.Item;

			if (cardView == synthesiseCardView)
			{
				PopulateSynthesiseSlot(cardView.Item, true);
			}
		}

		/// <summary>
		/// Excludes the synthesis card at ConfirmMonster and the sacrifice card at every other
		/// stage, along with the selected skill and the acquire mode.
		/// </summary>
		void FilterInventory()
		{
			BattleSkill filterOutSkill = null != SkillToUpdate.Value ? SkillToUpdate.Value : null;
			// Filter out card we are getting because we do not want to sacrifice same monster
			CardView filteredCardView = Stage.Value == SynthesisStage.ConfirmMonster ? synthesiseCardView : sacrificeCardView;
			// The static flag is switched on only around this filter call and switched back off
			// right after it.
			InventoryPage.RefreshEnabled = true;
			inventory.FilterForSynthesis(synthesiseCardView.Item, filteredCardView.Item, filterOutSkill, (Type.Value == SynthesisType.Acquire));
			InventoryPage.RefreshEnabled = false;
		}

		/// <summary>
		/// Takes the same inputs as FilterInventory but calls the inventory's refresh path and does
		/// not toggle RefreshEnabled.
		/// </summary>
		void RefreshInventory()
		{
			BattleSkill filterOutSkill = null != SkillToUpdate.Value ? SkillToUpdate.Value : null;
			// Filter out card we are getting because we do not want to sacrifice same monster
			CardView filteredCardView = Stage.Value == SynthesisStage.ConfirmMonster ? synthesiseCardView : sacrificeCardView;
			inventory.RefreshForSynthesis(synthesiseCardView.Item, filteredCardView.Item, filterOutSkill, (Type.Value == SynthesisType.Acquire));
		}

		//Execute the current synthesis (Confirm button) 
		void Synthesis(bool acquire, bool premium)
		{
			// Each check shows a dialog and returns before anything is sent: both card views and
			// both cards must exist, enhancing needs a sacrifice with the same card id, acquiring
			// needs at least two skills on the synthesis card, and a skill must be selected.
			if (null == synthesiseCardView || null == sacrificeCardView)
			{
				return;
			}

			Card sacrificeCard = sacrificeCardView.Item;
			Card synthesisCard = synthesiseCardView.Item;
			if (null == synthesisCard || null == sacrificeCard)
			{
				return;
			}

			if (!acquire && sacrificeCard.CardId != synthesisCard.CardId)
			{
				GeneralInfoDialog.ShowDialog(Strings.SKILL_ENHANCE_DUPLICATE_REQUIRED, Strings.SKILL_ENHANCE, Strings.BUTTON_OK);
				return; // Enhancement requires matching sacrifice to synthesis monster design
			}
			
			if (acquire && synthesisCard.Skills.Length < 2)
			{
				GeneralInfoDialog.ShowDialog(Strings.SKILL_ACQUIRE_DEFAULT, Strings.SKILL_ACQUIRE, Strings.BUTTON_OK);
				return; // Can't acquire with a single skill monster because you cant remove its last skill
			}

			if (null == SkillToUpdate.Value)
			{
				GeneralInfoDialog.ShowDialog(Strings.SKILL_ENHANCE_SELECT_SKILL, acquire ? Strings.SKILL_ENHANCE : Strings.SKILL_ACQUIRE, Strings.BUTTON_OK);
				return;
			}
			// After the request is sent, the sacrifice slot is emptied and the page goes back to
			// sacrifice selection for the next round.
			string sacrificeInventoryId = sacrificeCard != null ? sacrificeCard.InventoryId : string.Empty;
			Synthesis(acquire, premium, synthesisCard.InventoryId, sacrificeInventoryId, SkillToUpdate.Value);
			sacrificeCardView.Item = null;
			// Pre-select sacrifice (next synthesis is most likely the same type if they want to keep going)
			OnSynthesisMonsterSelect();
		}

		/// <summary>
		/// ClearSkills runs while the sacrifice card is still set, because ClearSkillToAcquire
		/// walks that card's skills.
		/// </summary>
		void ClearAllSlots()
		{
			ClearSkills();
			synthesiseCardView.Item = null;
			sacrificeCardView.Item = null;
			FilterInventory();
			UpdateSynthesisChance();
		}

		/// <summary>
		/// Builds the server message and looks up the two monsters by inventory id to flag them
		/// busy. It then blocks input with the spinner and marks a request as pending. A null skill
		/// sends an empty skill id; a non-null skill must have an Entity.
		/// </summary>
		public void Synthesis(bool acquire, bool premium, string cardId, string sacrificeCardId, BattleSkill skill, int retryAttempt = 0)
		{
			Lorsalio.Server.Synthesis synthesisMessage = new Lorsalio.Server.Synthesis();
			synthesisMessage.acquire = acquire;
			synthesisMessage.skillId = skill != null ? skill.Entity.ID : string.Empty;
			synthesisMessage.enhanceCardId = cardId;
			synthesisMessage.sacrificeCardId = sacrificeCardId;
			synthesisMessage.spendPremium = premium;
			synthesisMessage.retryAttempt = retryAttempt;
			if (synthesisMessage.retryAttempt == 0)
			{
				// Only a first attempt records the baseline; retries keep it, so souls gained span
				// the whole series.
				startingSoulsAmount = PlayerState.me.GetResourceCurrentAmount(Resources.Souls);
			}

			// cache source cards for animation after success
			cachedSynthesisMonster = MonoSingleton<CardInventoryState>.Instance.GetMonsters(CardInventoryState.Group.Real)[cardId];
			// These monsters stay cached after the reply, because SynthesisResultReceived and the
			// animation read them.
			cachedSacrificeMonster = MonoSingleton<CardInventoryState>.Instance.GetMonsters(CardInventoryState.Group.Real)[sacrificeCardId];

			if(null != cachedSynthesisMonster)
			{
				cachedSynthesisMonster.NetworkBusy.Value = true;
			}
			if(null != cachedSacrificeMonster)
			{
				cachedSacrificeMonster.NetworkBusy.Value = true;
			}
			GlobalSpinner.Instance.BeginSpinnerBlocking();

			synthesisRequestInProgress = true;
			// If this callback runs while the request is still pending, meaning no result event
			// has been handled, it undoes the busy state and closes the page without showing a
			// card.
			GameServer4X.Send(synthesisMessage, (messageId, status) => {
				if (synthesisRequestInProgress)
				{
					synthesisRequestInProgress = false; // don't wait for results
					GlobalSpinner.Instance.EndSpinnerBlocking();
					if (null != cachedSynthesisMonster)
					{
						cachedSynthesisMonster.NetworkBusy.Value = false;
					}
					if(null != cachedSacrificeMonster)
					{
						cachedSacrificeMonster.NetworkBusy.Value = false;
					}
					Close(false);
				}
			}, true);
		}

		/// <summary>
		/// Ignored unless a request is pending. It clears the busy state, then re-reads the
		/// destination monster by the id in the result and either animates or completes the flow
		/// directly.
		/// </summary>
		void SynthesisResultReceived(Lorsalio.Server.SynthesisResult result)
		{
			if (synthesisRequestInProgress)
			{
				synthesisRequestInProgress = false;
				GlobalSpinner.Instance.EndSpinnerBlocking();

				if (null != cachedSynthesisMonster)
				{
					cachedSynthesisMonster.NetworkBusy.Value = false;
				}
				if(null != cachedSacrificeMonster)
				{
					cachedSacrificeMonster.NetworkBusy.Value = false;
				}

				// The destination card comes from the result, not from the id that was sent.
				cachedSynthesisMonster = MonoSingleton<CardInventoryState>.Instance.GetMonsters(CardInventoryState.Group.Real)[result.destinationCardId];

				//if enableAnimation true, animation then flow
				if(GraphicsSettingManager.Instance.EnableSynthesisAnimation)
				{
					// The acquire flag is taken from the page's current Type rather than from the
					// result.
					ShowSynthesisAnimation(result.result, (Type.Value == SynthesisType.Acquire), cachedSynthesisMonster, cachedSacrificeMonster, result.skillId);
				}
				else // no animation, complete flow (includes showing retry dialog)
				{
					// Without a cached sacrifice, a null sacrifice id is passed on to the retry
					// dialog.
					string sacrificeInventoryId = cachedSacrificeMonster != null ? cachedSacrificeMonster.InventoryId : null;
					CompleteSynthesisFlow(result.result, (Type.Value == SynthesisType.Acquire), cachedSynthesisMonster.InventoryId, sacrificeInventoryId , result.skillId);
				}
			}
		}

		/// <summary>
		/// Replays the animation using the current slots. It passes status 0 (treated as success),
		/// the enhance type and SkillToUpdate's id, so both slots and a skill must be set.
		/// </summary>
		public void ShowFakeAnimation()
		{
			cachedSynthesisMonster = MonoSingleton<CardInventoryState>.Instance.GetMonsters(CardInventoryState.Group.Real)[synthesiseCardView.Item.InventoryId];
			cachedSacrificeMonster = MonoSingleton<CardInventoryState>.Instance.GetMonsters(CardInventoryState.Group.Real)[sacrificeCardView.Item.InventoryId];
			ShowSynthesisAnimation(0, false, cachedSynthesisMonster, cachedSacrificeMonster, SkillToUpdate.Value.EntityId, true);
		}


		/// <summary>
		/// Saves a restore point that completes the flow when the caller page returns, then builds
		/// the animation parameters from the two monsters. It clears the inventory cards and
		/// flushes the card and skill icon view managers before moving to the animation page.
		/// </summary>
		void ShowSynthesisAnimation(int status, bool acquire, Monster destinationCard, Monster sourceCard, string skillId, bool isFakeAnimation = false)
		{
			// Restore point will do animation flow
			SetRestorePoint(true);

			// show animation page first, then go to page below
			SynthesisAnimationPageParameters synthesisAnimationPageParameters = new SynthesisAnimationPageParameters();
			synthesisAnimationPageParameters.SourceCard = new Monster(sourceCard); // for animation
			synthesisAnimationPageParameters.OriginalSourceCardID = sourceCard.InventoryId; // for refresh after animation and flow is complete
			synthesisAnimationPageParameters.DestinationCard = new Monster(destinationCard); // for animation
			synthesisAnimationPageParameters.OriginalDestinationCardID = destinationCard.InventoryId; // for refresh after animation and flow is complete

			BattleSkill fakeSkill = synthesisAnimationPageParameters.SourceCard.Skills[0];
			fakeSkill.IsFake = true;
			synthesisAnimationPageParameters.SourceCardSkill = fakeSkill; // for animation always first skill
			synthesisAnimationPageParameters.OriginalSourceSkillID = sourceCard.Skills[0].EntityId; // for refresh after animation and flow is complete
			synthesisAnimationPageParameters.IsFakeAnimation = isFakeAnimation;
			if(isFakeAnimation)
			{
				synthesisAnimationPageParameters.SoulsGained = GameDefinitions.Rarities[sourceCard.CardRarity].DiscardValue;
			} else
			{
				// Example: a baseline of 1000 and a current total of 1150 shows 150 souls gained.
				synthesisAnimationPageParameters.SoulsGained = PlayerState.me.GetResourceCurrentAmount(Resources.Souls) - startingSoulsAmount; // for animation
			}
			// matching skill by skill id instead of name
			for (int i = 0; i < destinationCard.Skills.Length; i++)
			{
				// If no destination skill has this id, DestinationCardSkill and its original id
				// are left unset.
				if (destinationCard.Skills[i].EntityId == skillId)
				{
					synthesisAnimationPageParameters.DestinationCardSkill = synthesisAnimationPageParameters.DestinationCard.Skills[i];
					synthesisAnimationPageParameters.DestinationCardSkill.IsFake = true;
					synthesisAnimationPageParameters.OriginalDestinationSkillID = destinationCard.Skills[i].EntityId; // for refresh after animation and flow is complete
					break;
				}
			}
			// for animation: if status success then play yay fanfare, else badump sound
			synthesisAnimationPageParameters.Success = (status == 0);
			// for animation: sets icon for the type of synthesis
			synthesisAnimationPageParameters.SynthesisType = acquire ? SynthesisType.Acquire : SynthesisType.Enhance;
			//animations done backwards clear cards to solve the display issue
			inventory.ClearCards(true);

			CardViewManager.Instance.FlushAll();
			if (SkillIconViewManager.Instance != null)
			{
				SkillIconViewManager.Instance.FlushAll();
			}

			// go to next page > which once it verifies inventory has enough then will do restore point to return to caller page then fire off dialog
			MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_synthesis_animation, synthesisAnimationPageParameters));
		}

		/// <summary>
		/// Looks up the synthesis monster by id, finds the skill by entity id (null if none
		/// matches) and builds retry-dialog parameters from the status. It then closes or stays
		/// depending on the outcome. Status values not in the switch only refresh the inventory.
		/// </summary>
		void CompleteSynthesisFlow(int status, bool acquire, string cardId, string sacrificeCardId, string skillId)
		{
			// retries dont use confirmed sacrifice card here because it could have been exhausted
			// instead we use the destinationCardId because retries happen on the card doing the synthesis
			Monster synthesisMonster = MonoSingleton<CardInventoryState>.Instance.GetMonsters(CardInventoryState.Group.Real)[cardId];
			BattleSkill synthesisBattleSkill = null;
			int soulsGained = PlayerState.me.GetResourceCurrentAmount(Resources.Souls) - startingSoulsAmount;

			for (int i = 0; i < synthesisMonster.Skills.Length; i++)
			{
				if (synthesisMonster.Skills[i].EntityId == skillId)
				{
					synthesisBattleSkill = synthesisMonster.Skills[i];
					break;
				}
			}

			// Souls gained use the baseline from the first attempt, so the dialog shows the total
			// across retries.
			SynthesisRetryDialogParameters synthesisRetryDialogParameters = new SynthesisRetryDialogParameters(acquire, synthesisMonster, sacrificeCardId, synthesisBattleSkill, soulsGained, (SynthesisResult)status);

			switch ((SynthesisResult)status)
			{
				// Closes when acquiring, when the skill has no next level, or when the monster can
				// no longer enhance this skill. Otherwise it empties the sacrifice slot and keeps
				// the monster and skill for another round.
				case SynthesisResult.SYNTHESIS_ANIMATION_COMPLETED:
					// acquire = close any acquires (should only be 1 1 1)
					// skill no longer has next level = close if last level
					// premium require confirmed sacrifice again (manual sacrifice) = close
					bool lastLevel = null != SkillToUpdate.Value && null == SkillToUpdate.Value.Entity.NextLevelDefinition;
					bool premiumConfirmed = !synthesisMonster.CanSynthesisEnhance(SkillToUpdate.Value);
					if (acquire || lastLevel || premiumConfirmed)
					{
						Close(true);
					}
					else
					{
						ClearSacrificeSlot();
						SkillToUpdate.MarkChanged();
					}
					break;

				// Both failure outcomes only open the retry dialog and leave the slots as they
				// are.
				case SynthesisResult.SYNTHESIS_FAILED_NO_RETRY:
				case SynthesisResult.SYNTHESIS_FAILED_RETRY:
					// show retry dialog
					DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_synthesis_retry, synthesisRetryDialogParameters));
					break;

				// Closes under the same acquire and last-level rules, or when no inventory cards
				// are visible. The retry dialog is then shown in both branches.
				case SynthesisResult.SYNTHESIS_SUCCESS:
					// acquire = close any acquires (should only be 1 1 1)
					// skill no longer has next level = close if last level
					// sacrifice no longer exists = close
					if(acquire || (null != SkillToUpdate.Value && null == SkillToUpdate.Value.Entity.NextLevelDefinition) || inventory.currentVisibleCards.Value.Count == 0)
					{
						// Close runs before the dialog opens, so the dialog appears over whichever
						// page Close moved to.
						Close(true);
					}
					else
					{
						ClearSacrificeSlot();
						SkillToUpdate.MarkChanged();
					}
					DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_synthesis_retry, synthesisRetryDialogParameters));
					break;
			}
			// Runs for every status, so the inventory matches the server result.
			RefreshInventory();
		}

		/// <summary>
		/// Lets the construction page register itself, so that restore points and refreshes have a
		/// target.
		/// </summary>
		public void SetConstructionPage(SquadConstructionPage page)
		{
			squadConstructionPage = page;
		}

		//Used to size up and open this page prefilled when opened from menu
		public void ShowSynthesisPage(SynthesisStage stage, SynthesisType type, string cardInventoryId = null, BattleSkill skill = null, bool suppressDialog = false, SquadConstructionPage squadConstructionPage = null)
		{
			// The field is overwritten even with null, which turns both SetRestorePoint overloads
			// into no-ops. Without suppressDialog, the selection dialog opens for the monster and
			// skill. With it, the slots, type and stage are rebuilt and CompleteSynthesisFlow runs
			// with a fixed status, no sacrifice id and the skill's entity id.
			this.squadConstructionPage = squadConstructionPage;
			if (!suppressDialog)
			{
				Monster monster = MonoSingleton<CardInventoryState>.Instance.GetMonsters(CardInventoryState.Group.Real)[cardInventoryId];
				DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_synthesis_selection, new SynthesisSelectDialogParameters(monster, skill)));
			}
			// completes synthesis flow if user cant afford synthesis and was sent to the store
			else
			{
				// Set this so we can show the synthesis animation stage correctly
				synthesiseCardView.Item = MonoSingleton<CardInventoryState>.Instance.GetMonsters(CardInventoryState.Group.Real)[cardInventoryId];
				SelectSynthesisType(type, synthesiseCardView.Item, skill);
				squadConstructionPage.RefreshPage();
				// Go to the correct state
				SetState(type, stage);
				// Do the state again
				CompleteSynthesisFlow(3, (type == SynthesisType.Acquire), cardInventoryId, null, skill.EntityId);
			}
		}

		/// <summary>
		/// The order matters: the type setter resets to SelectMonster, filling the slot then moves
		/// the stage on, and the skill setter comes last because it clears and re-pairs skills
		/// against the filled slot.
		/// </summary>
		public void SelectSynthesisType(SynthesisType type, Card synthesisCard, BattleSkill synthesisSkill)
		{
			TypeSetter = type;
			if (null != synthesisCard)
			{
				PopulateSynthesiseSlot(synthesisCard, false);
			}
			if (null != synthesisSkill)
			{
				SkillToUpdateSetter = synthesisSkill;
			}
		}

		//Closes the synthesis page
		public void Close(bool showCard)
		{
			// Show item in inventory highlight if we find it after synthesis (by inventory ID), pass skill ! if it exists so we can open the viewse with it opened
			if (showCard && null != synthesiseCardView.Item)
			{
				// With showCard and a synthesis card, a restore point is saved that does not
				// complete the flow, and the inventory page opens focused on that card and skill.
				// This must read the slot and skill before ClearAllSlots below empties them.
				SetRestorePoint(false);
				MenuSystem.Instance.MoveToPage(
					new GuiPageData(
						GuiPageIdentifier.s_menu_card_inventory_page,
						new SquadConstructionPageParameters(
							CardTypes.Monster,
							null, 
							null,
							SynthesisStage.None,
							SynthesisType.None,
							true,
							synthesiseCardView.Item.InventoryId,
							SkillToUpdate.Value
						)
					)
				);
			}
			// SetState with None finds no table, so everything the current stage showed is
			// switched off.
			ClearAllSlots();
			SetState(Type.Value, SynthesisStage.None);

			IsActive.Value = false;
			inventory.DisableSynthesis();
		}

		/// <summary>
		/// Forwards an explicit selection to the construction page. It does nothing when no page is
		/// registered.
		/// </summary>
		public void SetRestorePoint(Card synthesisCard, BattleSkill synthesisSkill, SynthesisStage stage = SynthesisStage.None, SynthesisType type = SynthesisType.None, bool completeSynthesisFlow = false)
		{
			if(null != squadConstructionPage)
			{
				squadConstructionPage.SetRestorePoint(synthesisCard, synthesisSkill, stage, type, completeSynthesisFlow);
			}
		}

		/// <summary>
		/// Forwards the current slot, skill, stage and type. completeSynthesisFlow tells the
		/// restored page whether to finish the synthesis flow when it returns.
		/// </summary>
		public void SetRestorePoint(bool completeSynthesisFlow = false)
		{
			if (null != squadConstructionPage)
			{
				squadConstructionPage.SetRestorePoint(synthesiseCardView.Item, SkillToUpdate.Value, Stage.Value, Type.Value, completeSynthesisFlow);
			}
		}
	}
}
