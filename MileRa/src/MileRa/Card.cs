/*
 * Holds the client-side model of an inventory card, whose fields subclasses fill through Refresh.
 * Squad, base and ownership facts are not stored: they are looked up in SquadState and BaseState
 * on every read. Stamina regenerates on a level-scaled timer, and UpdateStaminaValue folds elapsed
 * server time into the Stamina stat. Production calls change stats locally and then call
 * NetworkUpdateReceived. The synthesis checks scan the real monster inventory for a matching
 * partner and remember the last match by inventory id, so later calls can try that one first.
 */
using Lorsalio.UI;
using Lorsalio.Utils;
using Lorsalio.Websocket;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
	public abstract class Card : NetworkItem
	{
		public abstract void Refresh(Lorsalio.Server.Card cardData);
		public abstract CardTypes GetCardType( );

		// General

		public string InventoryId { get; protected set; }
		public int CardId         { get; protected set; }
		public string SquadId     { get; protected set; }
		public Dictionary<LabelTypes, Strings> Labels { get; protected set; }
		public Rarities CardRarity             { get; protected set; }
		public DictionaryWithDefault<Stats, float> Stats { get; protected set; }
		public Dictionary<ImageTypes, int> Images        { get; protected set; }
		public BattleSkill[] Skills { get; protected set; }
		public float StaminaCap
		{
			// Cards with no SquadId use the inventory cap, and squad cards use the squad cap.
			get { return GameDefinitions.GlobalSettingAsFloat( string.IsNullOrEmpty( SquadId ) ? GlobalSettings.StaminaCapInventory : GlobalSettings.StaminaCapSquad ); }
		}
		public CommanderStates CommanderState   { get; protected set; }
		public List<Prerequisite> Prerequisites { get; protected set; }
		public string CardHash { get; protected set; }
		public bool IsFake     { get; protected set; }
		public bool IsFavourite   { get; set; }
		public bool IsAuctionCard { get; set; }
		public CardStatsBreakdown StatsBreakdown { get; set; }

		// Monsters

		public int TroopCount         { get { return ( int ) this.Stats[ MileRa.Stats.TroopCount ];}}
		public int TroopsInProduction { get { return ( int ) this.Stats[ MileRa.Stats.TroopsInProduction ];}}
		public int FinalTroopCount    { get { return ( int ) this.Stats[ MileRa.Stats.FinalTroopCount ];}}
		public DateTime ProductionStartTime { get; protected set; }
		public DateTime ProductionEndTime   { get; protected set; }

		// Stamina

		public DateTime LastStaminaUpdate   { get; protected set; }
		public DateTime StaminaMaxTime      { get; protected set; }

		// Squads

		Squad Squad { get { return MonoSingleton<SquadState>.Instance.GetSquadContainingCard( InventoryId );}}
		public bool IsInSquad { get { return Squad != null;}}

		/// <summary>
		/// A card outside any squad reports -1, SquadStates.Invalid and a null BaseId.
		/// </summary>
		public int SquadIndex     { get {Squad squad = Squad; return squad != null ? squad.SquadIndex : -1;}}
		public SquadStates State  { get {Squad squad = Squad; return squad != null ? squad.State : SquadStates.Invalid;}}
		public string BaseId { get {Squad squad = Squad; return squad != null ? squad.BaseId : null;}}

		public string BaseName
		{
			get
			{
				Squad squad  = Squad;
				// A card outside a squad, or one whose base is not found, gets an empty name
				// rather than null.
				Base baseObj = squad != null ? MonoSingleton<BaseState>.Instance.GetBase( squad.BaseId ) : null;
				return baseObj != null ? baseObj.GetName( ) : string.Empty;
			}
		}

		public bool IsPlayers
		{
			get
			{
				Squad squad = Squad;
				// This is false when there is no local player or the card is in no squad.
				return PlayerState.me != null && squad != null && squad.PlayerId == PlayerState.me.PlayerId;
			}
		}

		// Updates

		public void UpdateStaminaValue( )
		{
			// Find Actual Recovery:
			float recovery              = PredictStaminaRecovery(ServerTime.CurrentTime - LastStaminaUpdate);
			// Worked example: 270000 ms elapsed at 108000 ms per point gives a recovery of 2.5.
			// That makes 2 whole points and 54000 ms kept over.
			float wholeStamina          = Mathf.Floor(recovery);
			float timestepMilliseconds  = MillisecondsPerStaminaPoint( );
			float millisKept            = (recovery - wholeStamina) * timestepMilliseconds;

			// If time to Update:
			if ( recovery > 1 )
			{
				// Update Stamina:
				float newStamina = Mathf.Floor(this.Stats[ MileRa.Stats.Stamina ] + wholeStamina);
				// The stat is clamped between 0 and StaminaCap, so recovery never pushes it past
				// the cap.
				newStamina = Mathf.Clamp(newStamina, 0, StaminaCap);
				this.Stats[ MileRa.Stats.Stamina ]  = newStamina;

				// Hold onto the leftover time
				LastStaminaUpdate = ServerTime.CurrentTime.Subtract(TimeSpan.FromMilliseconds(millisKept));
			}

			// Update Max Time
			StaminaMaxTime = LastStaminaUpdate.AddMilliseconds( (StaminaCap - this.Stats[ MileRa.Stats.Stamina ]) * timestepMilliseconds);
		}

		/// <summary>
		/// This is the fractional number of stamina points regained over the given time, with no
		/// cap applied.
		/// </summary>
		public float PredictStaminaRecovery(TimeSpan duration)
		{
			// Predict change
			return ((float) duration.TotalMilliseconds)/ MillisecondsPerStaminaPoint();
		}

		/// <summary>
		/// Worked example: level 4 with Y=0.5, X=60 and a 10 percent bonus gives 2 * 60 * 1000 *
		/// 0.9 = 108000 ms per point. A missing Level, or a level of 1 or less, uses a multiplier
		/// of 1.
		/// </summary>
		public float MillisecondsPerStaminaPoint( )
		{
			// Find individual stamina time

			// x values
			bool hasLevel       = this.Stats.ContainsKey(MileRa.Stats.Level) && this.Stats[ MileRa.Stats.Level ] > 1;
			float levelMult     = (hasLevel) ? this.Stats[ MileRa.Stats.Level ] : 1;
			float staminaXRate  = GameDefinitions.GlobalSettingAsFloat( GlobalSettings.StaminaXCoefficient );
			float staminaYRate  = GameDefinitions.GlobalSettingAsFloat( GlobalSettings.StaminaYCoefficient );

			// x^y * a
			float timeMS = Mathf.Pow(levelMult,staminaYRate) * staminaXRate * 1000;

			// Bonus Time Recovery
			timeMS *= 1-(GameDefinitions.GlobalSettingAsFloat( GlobalSettings.StaminaRecoveryBonus ) / 100);

			return timeMS;
		}

		/// <summary>
		/// Worked example: a deployment of (3,4) has length 5, so the cost is 5 times the
		/// per-distance rate plus the base cost.
		/// </summary>
		public float CalculateStaminaCost(Vector2 deployment)
		{
			// Distance Cost
			float distanceCost = deployment.magnitude * GameDefinitions.GlobalSettingAsFloat( GlobalSettings.StaminaCostPerUnitOfDistance );

			// Add Baseline cost
			return distanceCost + GameDefinitions.GlobalSettingAsFloat( GlobalSettings.StaminaBaseCost );
		}

		public int PredictStaminaOnArrival( Vector2 deployment, TimeSpan travelTime )
		{
			// This commits regenerated stamina to Stats first, so a prediction call also changes
			// the card's state.
			UpdateStaminaValue();

			// Return blank value if not being deployed:
			if (deployment == Vector2.zero)
			{
				return Mathf.FloorToInt(this.Stats[ MileRa.Stats.Stamina ]);
			}

			// Calculate Stamina
			float stamPerDist = PredictStaminaRecovery(travelTime);
			float stamCost    = CalculateStaminaCost(deployment);

			// Recovery during travel is capped before the cost is taken off, so the result can be
			// negative. Example: stamina 10 plus 3 recovered, capped at 12, minus a cost of 4.5
			// gives 7.5, which floors to 7.
			return Mathf.FloorToInt( Mathf.Min(this.Stats[ MileRa.Stats.Stamina ] + stamPerDist, StaminaCap) - stamCost);
		}

		/// Returns whether or not the research level requirement (done in bases) for this card is met.
		/// It doesn't know about stats requirements.
		public bool AvailableForUseInSquads( )
		{
			// With an entity-level prerequisite, any single entity of that type at or above the
			// required level is enough.
			Prerequisite prerequisite = GetResearchBuildingPrerequisite();
			if(prerequisite != null)
			{
				// Collect researches:
				List<Entity> entities = MonoSingleton<EntityState>.Instance.Entities;

				// Run through them:
				for(int i = 0; i < entities.Count; ++i)
				{
					Entity entity = entities[i];
					if(entity.Type == prerequisite.EntityType && entity.Level >= prerequisite.Level)
					{
						return true;
					}
				}

				// If not found, then return false:
				return false;
			}

			// No requirements, then return default:
			return true;
		}

		/// Returns the prerequisite for this card, if applicable (must be a monster).
		public Prerequisite GetResearchBuildingPrerequisite( )
		{
			// If not monster, return
			if(this.GetCardType() != CardTypes.Monster)
			{
				return null;
			}

			// Build Monster Definition
			MonsterDefinition monDef = GameDefinitions.Monsters[(Monsters)this.CardId];

			// Build Monster Type Def
			MonsterTypeDefinition monTypeDef = GameDefinitions.MonsterTypes[monDef.MonsterType];

			// Run through Prerequisites:
			for(int i = 0; i < monTypeDef.Prerequisites.Count; ++i)
			{
				Prerequisite prereq = monTypeDef.Prerequisites[i];
				if(prereq.PrerequisiteType == PrerequisiteTypes.EntityLevel)
				{
					// Only the first EntityLevel prerequisite of the monster type is used, and
					// non-monster cards have none.
					return prereq;
				}
			}

			// Otherwise, not found:
			return null;
		}

		// Gameplay

		public void PredictProduction(Lorsalio.Server.ProduceMonsters request, Dictionary<Resources, int> resourceCosts)
		{
			// Adjust Resources
			PlayerState.me.ProcessTransaction(resourceCosts);

			// Update card
			this.Stats[ MileRa.Stats.TroopsInProduction ] = request.count;
			// TroopsInProduction reads the value just written, so FinalTroopCount is the current
			// troops plus the new batch.
			this.Stats[ MileRa.Stats.FinalTroopCount ] = TroopsInProduction + TroopCount;

			// Update time
			ProductionEndTime = ServerTime.CurrentTime + new TimeSpan( 0, 0, resourceCosts[ Resources.Duration ] );

			// Update Animation:
			NetworkUpdateReceived( );
		}

		public void CancelProduction( )
		{
			// Send Request
			Lorsalio.Server.CancelMonsterProduction request = new Lorsalio.Server.CancelMonsterProduction();
			request.id = InventoryId;

			// Set Busy:
			NetworkBusy.Value = true;
			// The busy flag is cleared in the reply callback whatever the status. The local
			// changes below are made at once, without waiting for that reply.
			GameServer4X.Send( request, (messageId, status) => NetworkBusy.Value = false, true );

			// Make changes locally
			ProductionEndTime 		= ServerTime.CurrentTime;  // Set to Now
			this.Stats[ MileRa.Stats.TroopsInProduction ] = 0;
			this.Stats[ MileRa.Stats.FinalTroopCount ]    = TroopCount;

			// Update Animation:
			NetworkUpdateReceived( );
		}

		public bool AwayFromBase( )
		{
			// These three squad states mean the card is travelling. A card outside any squad has
			// state Invalid, so it counts as not away.
			return this.State == SquadStates.Deploying || this.State == SquadStates.Reinforcing || this.State == SquadStates.Returning;
		}

		public bool LevelUnlocksSkill(int level)
		{
			MonsterDefinition def = GameDefinitions.Monsters[ (Monsters)this.CardId ];
			// The search starts at index 1, so a level equal to the first entry of
			// SkillUnlockLevel does not count.
			for(int i=1; i<def.SkillUnlockLevel.Count; ++i)
			{
				if(level == def.SkillUnlockLevel[i])
				{
					return true;
				}
			}
			return false;
		}

		// Synthesis
		public bool CanSynthesise( )
		{
			return !IsFake;
		}

		public bool ValidForSynthesis( )
		{
			return !IsFake && !IsInSquad;
		}

		public bool CanSynthesise( Card source )
		{
			// A card cannot be synthesised with itself. The target only has to be real, while the
			// source must also be outside any squad.
			return this.InventoryId != source.InventoryId && CanSynthesise() && source.ValidForSynthesis();
		}

		public bool HasSkill( Entities type ) 
		{
			for ( int i = 0; i < Skills.Length; ++i ) 
			{
				if (Skills[i].Entity.Definition.Type == type) 
				{
					return true;
				}
			}
			return false;
		}

		public bool CanSynthesisAcquireSkill(Card synthesisCard, BattleSkill synthesisSkill )
		{
			// The main branch needs both arguments and at least one skill on this card. Otherwise
			// the else branch handles this card sitting in the source slot.
			if(synthesisCard != null && synthesisSkill != null && Skills.Length > 0)
			{
				// First check we don't already have this skill:
				for(int i=0; i<Skills.Length; ++i)
				{
					BattleSkill battleSkill = Skills[ i ];
					// Only the first valid skill in active slot 0 is checked, because of the break
					// below. It rejects a duplicate skill type, and for a Modify skill it rejects
					// a synthesis card that already has a valid Modify skill in another slot.
					if(battleSkill.IsValid && battleSkill.ActiveSlot == 0)
					{
						// check if already has this skill:
						if(synthesisCard.HasSkill( battleSkill.Entity.Definition.Type ))
						{
							return false;
						}

						// If modifying, check if already has a different modifying skill
						if ( battleSkill.Entity.Definition.SkillSubTypes.Contains( SkillSubTypes.Modify ) )
						{
							// Run through skills on synthesis card:
							for(int j = 0; j < synthesisCard.Skills.Length; ++j )
							{
								BattleSkill synSkill = synthesisCard.Skills[j];
								if(synSkill.IsValid && synSkill.ActiveSlot != synthesisSkill.ActiveSlot && synSkill.Entity.Definition.SkillSubTypes.Contains( SkillSubTypes.Modify ))
								{
									return false;
								}
							}
						}

						// Skill type is fine
						break;
					}
				}

				// Then check if we have the synthesis skill in our available slots:
				for(int i=0; i<Skills.Length; ++i)
				{
					// After the type checks pass, any one of this card's skills that
					// synthesisSkill can take is enough.
					if(synthesisSkill.CanSynthesisAcquire( Skills[i] ))
					{
						return true;
					}
				}

				return false;
			}
			// Special case, this card was found in source slot
			else
			{
				int count = 0;
				// As a source, this card qualifies when it has a valid skill at index 1 or above.
				// Index 0 is not counted.
				for(int i=1; i<Skills.Length; ++i)
				{
					if(Skills[i].IsValid)
						count++;
				}
				return count > 0;
			}
		}

		bool CanSynthesisEnhance(Monster monster)
		{
			if(CanSynthesise(monster))
			{
				for(int i=0; i<Skills.Length; ++i)
				{
					BattleSkill battleSkill = Skills[i];
					if(monster.CanSynthesisEnhance(this, battleSkill))
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// This field is shared by CanSynthesisEnhance() and CanSynthesisEnhance(BattleSkill). Both
		/// re-check the cached monster before trusting it, so the shared cache only changes which
		/// monster is tried first.
		/// </summary>
		string cachedMonsterIdForEnhance;
		public bool CanSynthesisEnhance( )
		{
			if(CanSynthesise())
			{
				DictionaryWithDefault<string, Monster> monsters = CardInventoryState.Instance.GetMonsters( CardInventoryState.Group.Real );

				// Check cached value:
				if(cachedMonsterIdForEnhance != null && monsters.ContainsKey( cachedMonsterIdForEnhance ))
				{
					Monster monster = monsters[ cachedMonsterIdForEnhance ];
					// A stale or failing cached id is cleared, and the full scan then stores the
					// first monster that passes.
					if ( CanSynthesisEnhance(monster) )
					{
						return true;
					}
				}
				cachedMonsterIdForEnhance = null;

				foreach(KeyValuePair<string, Monster> kvp in monsters)
				{
					Monster monster = kvp.Value;
					if(CanSynthesisEnhance(monster))
					{
						cachedMonsterIdForEnhance = monster.InventoryId;
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// This holds the inventory id of another monster that shares this CardId.
		/// </summary>
		string cachedMonsterIdForUnique;
		public bool IsUnique()
		{
			DictionaryWithDefault<string, Monster> monsters = CardInventoryState.Instance.GetMonsters(CardInventoryState.Group.Real);
			// Check cached value:
			if(cachedMonsterIdForUnique != null && monsters.ContainsKey( cachedMonsterIdForUnique ))
			{
				// If the cached id is still in the inventory, the card is reported as not unique
				// without re-checking CardId.
				return false;
			}
			cachedMonsterIdForUnique = null;

			foreach(KeyValuePair<string, Monster> kvp in monsters)
			{
				Monster monster = kvp.Value;
				// A card is unique when no other real monster, told apart by InventoryId, has the
				// same CardId.
				if(this.InventoryId != monster.InventoryId && this.CardId == monster.CardId)
				{
					cachedMonsterIdForUnique = monster.InventoryId;
					return false;
				}
			}

			return true;
		}

		public bool CanSynthesisEnhance(BattleSkill battleSkill)
		{
			// Skills at level 0, skills already at MaxLevel and skills with an upgrade in progress
			// are rejected before any inventory scan.
			if(battleSkill.Entity.Level <= 0 || battleSkill.Entity.Level >= battleSkill.Entity.MaxLevel || battleSkill.Entity.CurrentUpgrade != null)
			{
				return false;
			}

			DictionaryWithDefault<string, Monster> monsters = CardInventoryState.Instance.GetMonsters( CardInventoryState.Group.Real );

			// Check cached value:
			if(cachedMonsterIdForEnhance != null && monsters.ContainsKey( cachedMonsterIdForEnhance ))
			{
				Monster monster = monsters[ cachedMonsterIdForEnhance ];
				if ( this.CanSynthesise(monster) && monster.CanSynthesisEnhance(this, battleSkill))
				{
					return true;
				}
			}
			cachedMonsterIdForEnhance = null;

			foreach(KeyValuePair<string, Monster> kvp in monsters)
			{
				Monster monster = kvp.Value;
				if(this.CanSynthesise(monster) && monster.CanSynthesisEnhance(this, battleSkill))
				{
					cachedMonsterIdForEnhance = monster.InventoryId;
					return true;
				}
			}

			return false;
		}

		public bool CanSynthesisEnhance(Card source, BattleSkill skill)
		{
			if(skill == null || skill.Entity == null || skill.Entity.CurrentUpgrade != null || skill.Entity.Definition.Category != EntityCategories.MonsterSkill || skill.Entity.Level <= 0)
				return false;

			// Beyond the skill checks, enhancement pairs only cards with the same CardId.
			return this.CardId == source.CardId;
		}

		public bool SynthesisEnhanceSkillsAvailable()
		{
			for(int i = 0; i < Skills.Length; ++i)
			{
				BattleSkill skill = Skills[i];
				if(skill != null && SynthesisEnhanceSkillAvailable(skill))
				{
					return true;
				}
			}

			return false;
		}

		public bool SynthesisEnhanceSkillAvailable(BattleSkill skill)
		{
			if(skill != null && skill.Entity != null && skill.Entity.UpgradeDefinitions != null)
			{
				// This also requires UpgradeDefinitions to be present. The result is true for a
				// monster skill that is below its MaxLevel and has no upgrade in progress.
				return skill.Entity.Definition.Category == EntityCategories.MonsterSkill && skill.Entity.Level < skill.Entity.MaxLevel && skill.Entity.CurrentUpgrade == null;
			}

			return false;
		}

		public bool SynthesisResearchSkillsAvailable()
		{
			for(int i = 0; i < Skills.Length; ++i)
			{
				BattleSkill skill = Skills[i];
				if(SynthesisResearchSkillAvailable(skill))
				{
					return true;
				}
			}

			return false;
		}

		public bool SynthesisResearchSkillAvailable( BattleSkill skill)
		{
			return skill.Entity.Definition.Category == EntityCategories.MonsterSkill  && skill.Entity.Level < skill.Entity.MaxLevel;
		}

		public bool SynthesisAcquireSkillsAvailable()
		{
			for(int i=0; i<Skills.Length; ++i)
			{
				// Use non-emptry skill slots for monster
				if(SynthesisAcquireSkillAvailable(Skills[i]))
				{
					return true;
				}
			}

			return false;
		}

		public bool SynthesisAcquireSkillAvailable(BattleSkill skill)
		{
			// A skill is available to acquire when it is in a nonzero active slot and has a level
			// above 0.
			return skill.ActiveSlot != 0 && skill.Entity.Level > 0;
		}

		bool CanSynthesisAcquire(Monster monster, bool onlyEmptySlots)
		{
			if(CanSynthesise(monster))
			{
				// Index 0 is skipped. When onlyEmptySlots is set, only entries whose category is
				// MonsterSkillSlot are offered to the monster.
				for(int i=1; i<Skills.Length; ++i)
				{
					BattleSkill battleSkill = Skills[i];

					bool skillSlot = battleSkill.Entity.Definition.Category == EntityCategories.MonsterSkillSlot;
					if(!onlyEmptySlots || skillSlot)
					{
						if(monster.CanSynthesisAcquireSkill(this, battleSkill))
						{
							return true;
						}
					}
				}
			}

			return false;
		}	

		/// <summary>
		/// This shares cachedMonsterIdForAcquire with the BattleSkill overload, and the cache does
		/// not record which onlyEmptySlots value found the match. The cached monster is re-checked
		/// either way.
		/// </summary>
		public bool CanSynthesisAcquire( bool onlyEmptySlots = false )
		{
			DictionaryWithDefault<string, Monster> monsters = CardInventoryState.Instance.GetMonsters( CardInventoryState.Group.Real );

			// Check cached value:
			if(cachedMonsterIdForAcquire != null && monsters.ContainsKey( cachedMonsterIdForAcquire ))
			{
				Monster monster = monsters[cachedMonsterIdForAcquire];
				if(CanSynthesisAcquire( monster, onlyEmptySlots ))
				{
					return true;
				}
			}
			cachedMonsterIdForAcquire = null;

			foreach(KeyValuePair<string, Monster> kvp in monsters)
			{
				Monster monster = kvp.Value;
				if(CanSynthesisAcquire(monster, onlyEmptySlots))
				{
					cachedMonsterIdForAcquire = monster.InventoryId;
					return true;
				}
			}

			return false;
		}

		string cachedMonsterIdForAcquire;
		public bool CanSynthesisAcquire( BattleSkill battleSkill )
		{
			DictionaryWithDefault<string, Monster> monsters = CardInventoryState.Instance.GetMonsters( CardInventoryState.Group.Real );

			// Check cached value:
			if(cachedMonsterIdForAcquire != null && monsters.ContainsKey( cachedMonsterIdForAcquire ))
			{
				Monster monster = monsters[ cachedMonsterIdForAcquire ];
				if ( CanSynthesise(monster) && monster.CanSynthesisAcquireSkill(this, battleSkill) )
				{
					return true;
				}
			}
			cachedMonsterIdForAcquire = null;

			foreach(KeyValuePair<string, Monster> kvp in monsters)
			{
				Monster monster = kvp.Value;
				if(CanSynthesise(monster) && monster.CanSynthesisAcquireSkill(this, battleSkill))
				{
					cachedMonsterIdForAcquire = monster.InventoryId;
					return true;
				}
			}

			return false;
		}
	}
}
