/*
 * Models one squad for the client: its grid slots of cards, map position, movement task, state and
 * the travel times derived from them. A squad can be built from a battle squad, server squad data,
 * enemy squad details, an incoming attack or another Squad, and can be turned back into server
 * data with ToServerSquad. RealSquad decides whether card inventory IDs are looked up in the real
 * or fake group of CardInventoryState, and the label, monster, speed and production methods here
 * use that choice. SquadCards has to be filled before RefreshLabels or PopulateCards derive the
 * commander. Travel time comes from the current server task when it has an ID, and otherwise from
 * CalculateSpeed, which is set by the slowest monster.
 */
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;
using StringTable = Lorsalio.Localisation.StringTable;

namespace MileRa
{
	public class Squad:NetworkItem, IComparable<Squad>
	{
		/// <summary>
		/// Commander kind used for naming; set by RefreshLabels and PopulateCards from the
		/// commander card, or from a fallback when there is none.
		/// </summary>
		public Commanders squadCommander;
		public Squad(BattleSquad battleSquad)
		{
			// Destination starts unset here, so a default Coord is created before anything reads
			// it.
			if (Destination == null)
				Destination = new Coord ();
			
			PlayerId = battleSquad.playerId;
			State = SquadStates.Idle;
			// SquadId is set before the cards are built, because each Commander and Monster is
			// created with it.
			SquadId = GameServer4X.GetFakeObjectID ();
			RealSquad = false;
			IsInArena = false;
			IsSpecialArenaSquad = false;

			// These dictionaries are written to in place, so the new cards are registered in the
			// fake group where later lookups with RealSquad false will find them.
			var commandersDict = CardInventoryState.Instance.GetCommanders (CardInventoryState.Group.Fake);
			var monstersDict = CardInventoryState.Instance.GetMonsters (CardInventoryState.Group.Fake);
			SquadCards = new Dictionary<SquadGridTypes, string> ();

			foreach (var battleSquadCard in battleSquad.cards) {
				SquadGridTypes slotType = (SquadGridTypes)battleSquadCard.squadGridType;
				if (slotType == SquadGridTypes.Commander) {
					Commander com = new Commander (battleSquadCard, SquadId);
					commandersDict[com.InventoryId] = com;
					SquadCards[slotType] = com.InventoryId;
				} else {
					Monster mon = new Monster (battleSquadCard, SquadId);
					monstersDict [mon.InventoryId] = mon;
					SquadCards[slotType] = mon.InventoryId;
				}
			}
			// Runs last, once SquadCards is filled and RealSquad is false, so the commander is
			// found in the fake group.
			RefreshLabels ();
		}

		public Squad(Lorsalio.Server.Squad squadData)
		{
			PlayerId = squadData.playerId;
			// PlayerId and SquadId are set before Refresh because Refresh asserts that they match
			// the incoming data.
			SquadId = squadData.squadId;
			RealSquad = true;
			Refresh (squadData);
		}
		/// <summary>
		/// Chains to the server-data constructor, so Refresh runs first; the lines below then
		/// replace the state, ID and movement with the enemy movement's values.
		/// </summary>
		public Squad(EnemySquadDetails enemySquadDetails) : this(enemySquadDetails.squad)
		{
			State = SquadStates.Deploying;
			SquadId = enemySquadDetails.movement.id;
			Destination = enemySquadDetails.movement.task.endLocation;
			MapLocation = new Vector2(Destination.x, Destination.y);
			CurrentTask = enemySquadDetails.movement.task;
			IsEnemySquad = true;
		}

		/// <summary>
		/// An incoming attack known only from its movement: an enemy squad without cards,
		/// deploying from the attack's start to its end location.
		/// </summary>
		public Squad(IncomingAttack incomingAttack)
		{
			PlayerId = incomingAttack.AttackerId;
			SquadId = incomingAttack.ID;
			State = SquadStates.Deploying;
			// The end location is truncated to whole tile coordinates for Destination, while
			// MapLocation keeps the exact float end point.
			Destination = new Coord { x = (int)incomingAttack.EndLocation.x, y = (int)incomingAttack.EndLocation.y };
			MapLocation = incomingAttack.EndLocation;
			CurrentTask = new Task {
				startLocation = new FloatCoord { x = incomingAttack.StartLocation.x, y = incomingAttack.StartLocation.y },
				endLocation = Destination,
				startTime = incomingAttack.StartTime.ToUnixTime(),
				endTime = incomingAttack.EndTime.ToUnixTime() };
			IsEnemySquad = true;
			FakeCommander = incomingAttack.FakeCommander;
			// The card map is left empty, so RefreshLabels finds no commander and uses
			// FakeCommander and the empty-unit label.
			SquadCards = new Dictionary<SquadGridTypes, string>();
			RefreshLabels();
		}

		//Copy Constructor
		public Squad(Squad copyData)
		{
			SquadId = copyData.SquadId;
			BaseId = copyData.BaseId;
			RealSquad = copyData.RealSquad;
			// PopulateCards reads RealSquad to choose the inventory group, so RealSquad is copied
			// before it.
			PopulateCards (copyData.SquadCards);

			Labels = new Dictionary<LabelTypes, Strings> ();
			// The labels go into a new dictionary, so later label changes on either squad don't
			// affect the other, though the Strings values are the same.
			foreach (KeyValuePair<LabelTypes, Strings> labelData in copyData.Labels) {
				Labels[labelData.Key] = labelData.Value;
			}

            Name = copyData.Name;
			Timer = copyData.Timer;
			MapLocation = copyData.MapLocation;
			CityEntity = copyData.CityEntity;
			Destination = copyData.Destination;
			CurrentTask = copyData.CurrentTask;
			State = copyData.State;
			SquadIndex = copyData.SquadIndex;
			IsInArena = copyData.IsInArena;
			IsSpecialArenaSquad = copyData.IsSpecialArenaSquad;
			IsEnemySquad = copyData.IsEnemySquad;
			FakeCommander = copyData.FakeCommander;
			StationedBaseId = copyData.StationedBaseId;
			StationedBaseType = copyData.StationedBaseType;
		}

		public String SquadId { get; protected set; }
		public String PlayerId { get; protected set; }
		public String BaseId { get; protected set; }
		public String Name { get; set; }
		public SquadStates State { get; set; }

		public Dictionary<SquadGridTypes, String> SquadCards { get; protected set; }
		public Dictionary<LabelTypes, Strings> Labels { get; protected set; }
        public float Timer { get; protected set; }

		public Coord Destination { get; protected  set; }
		public Vector2 MapLocation { get; set; }

		public Entities CityEntity{ get; set; }

		public Task CurrentTask { get; protected set; }
		public int SquadIndex { get; protected set; }
		public bool RealSquad { get; protected set; }
		public bool IsInArena { get; protected set; }
		public bool IsSpecialArenaSquad { get; protected set; }
		/// <summary>
		/// True if either arena flag is set.
		/// </summary>
		public bool IsForArena{ get { return IsInArena || IsSpecialArenaSquad; } } 
		public bool IsFocus{ get; set; }
		public bool IsEnemySquad{ get; protected set; }
		public Commanders FakeCommander { get; protected set; }
		public TileStates SquadAllegiance { get; set; }
		public bool SelectedForAttack{ get; set; }

		public TimeSpan TotalTimeToDestination { get; protected set; }
		public TimeSpan TimeLeftToDestination { get; protected set; }

		public string StationedBaseId { get; protected set; }
		public Entities StationedBaseType { get; protected set; }
		public string SquadOrCommanderName
		{
			get
			{
				if(string.IsNullOrEmpty(Name))
				{
					// An empty or null Name falls back to the localised name of squadCommander's
					// definition.
					CommanderDefinition commanderDefinition = GameDefinitions.Commanders[squadCommander];
					return StringTable.GetString(commanderDefinition.labels[LabelTypes.Name]);
				}
				return Name;
			}
		}

		public Vector2 LiveLocation
		{
			get
			{
				//Compute it dynamically
				if(State == SquadStates.Deploying || State == SquadStates.Returning)
				{
					if(CurrentTask != null)
					{
						return SquadMovement.GetLiveLocation(CurrentTask.startLocation, CurrentTask.endLocation, CurrentTask.startTime, CurrentTask.endTime);
					}
				}
				return MapLocation;
			}
		}
		public void ForceReachedDestination()
		{//Temp way of force overriding the map location
			// Only a returning squad is changed: it becomes idle, drops its task and takes the
			// tile under MapLocation as its destination, for example (3.7, -1.2) becomes tile (3,
			// -2).
			if(State == SquadStates.Returning){
				State = SquadStates.Idle;
				CurrentTask = new Task ();
				Destination = new Coord ();
				Destination.x = Mathf.FloorToInt (MapLocation.x);
				Destination.y = Mathf.FloorToInt (MapLocation.y);
			}
		}
		/// <summary>
		/// A linear scan over the slots that compares inventory IDs; the commander slot counts too.
		/// </summary>
		public bool ContainsCard(String cardId)
		{
			foreach (KeyValuePair<SquadGridTypes, String> squadCard in SquadCards)
			{
				if(squadCard.Value == cardId)
				{
					return true;
				}
			}
			return false;
		}

		public void MarkSquadMonsterStatsAsDirty()
		{
			// Passes every slot ID, commander included, to the inventory for marking.
			CardInventoryState.Instance.MarkMonsterStatsAsDirty(SquadCards.Values.GetEnumerator());
		}

		public SquadGridTypes GetCardSlot(String cardId)
		{
			foreach (KeyValuePair<SquadGridTypes, String> squadCard in SquadCards)
			{
				if(squadCard.Value == cardId)
				{
					return squadCard.Key;
				}
			}
			// If the ID is not in any slot, the assert fires and Commander is returned, so a
			// caller cannot tell a missing card from the commander slot by the result alone.
			HLAssert.Fail("Card slot not found.");
			return SquadGridTypes.Commander;
		}

		public void Refresh(Lorsalio.Server.Squad squadData)
		{
			// Refresh only updates the same squad; a change of owner or ID is treated as an error.
			HLAssert.True (PlayerId == squadData.playerId, "PlayerId of squad changed", "Assert");
			HLAssert.True (SquadId == squadData.squadId, "SquadId of squad changed", "Assert");

			BaseId = squadData.baseId;
			
			// The card map is rebuilt from scratch; a later card with the same grid type
			// overwrites an earlier one.
			SquadCards = new Dictionary<SquadGridTypes, string> ();
			for (int i = 0; i < squadData.cards.Count; ++i)
			{
				SquadGridTypes slot = (SquadGridTypes)squadData.cards[i].squadGridType;
				String inventoryId =  squadData.cards[i].inventoryId;
                SquadCards[slot] = inventoryId;
			}

			Name = squadData.name;
			RefreshLabels ();

			Timer = 0;
			// With no location in the data, MapLocation and Destination keep their previous
			// values.
			if (squadData.location != null)
			{
				MapLocation = new Vector2(squadData.location.x, squadData.location.y);
				Coord startTile = new Coord ();
				startTile.x = Mathf.FloorToInt (MapLocation.x);
				startTile.y = Mathf.FloorToInt (MapLocation.y);
				// Without a task end location, the destination is the tile the squad stands on,
				// floored from its position.
				Destination = squadData.task.endLocation != null ?  squadData.task.endLocation : startTile;
			}
			CurrentTask = squadData.task;

			// The server's integer state is cast straight to SquadStates, so both sides must use
			// the same numbering.
			State = (SquadStates)squadData.state;
			SquadIndex = squadData.squadIndex;
			IsInArena = squadData.isInArena;
			IsSpecialArenaSquad = squadData.isSpecialArenaSquad;

			StationedBaseId = squadData.stationedBaseId;
			StationedBaseType = (Entities)squadData.stationedBaseType;
		}

		public void RefreshLabels()
		{
			Labels = new Dictionary<LabelTypes, Strings> ();
			CardInventoryState.Group group = RealSquad ? CardInventoryState.Group.Real : CardInventoryState.Group.Fake;

			// Commander lookup uses the group chosen by RealSquad; with no commander slot the
			// commander is null.
			Commander commander = SquadCards.ContainsKey(SquadGridTypes.Commander) ? CardInventoryState.Instance.GetCommanders(group)[SquadCards[SquadGridTypes.Commander]] : null;
			// Fallback order: the commander card's ID, then FakeCommander for enemy squads, then
			// HL_Commander1.
			squadCommander = commander != null ? (Commanders)commander.CardId : IsEnemySquad ? FakeCommander : Commanders.HL_Commander1;
			if (commander != null && commander.Labels != null)
			{
				Labels.Add(LabelTypes.Name, commander.Labels[LabelTypes.Name]);
			}
			else
			{
				Labels.Add(LabelTypes.Name, Strings.EMPTY_UNIT);
			}
		}

		/// <summary>
		/// The given map is copied into a new dictionary, so later changes to the caller's map are
		/// not seen here.
		/// </summary>
		public void PopulateCards(Dictionary<SquadGridTypes, string> squadCards)
		{
			SquadCards = new Dictionary<SquadGridTypes, string> ();
			foreach (KeyValuePair<SquadGridTypes, string> squadCard in squadCards) {
				SquadCards [squadCard.Key] = squadCard.Value;
			}

			CardInventoryState.Group group = RealSquad ? CardInventoryState.Group.Real : CardInventoryState.Group.Fake;

			Commander commander = SquadCards.ContainsKey (SquadGridTypes.Commander) ? CardInventoryState.Instance.GetCommanders (group) [SquadCards [SquadGridTypes.Commander]] : null;
			// Unlike RefreshLabels, there is no enemy branch: without a commander card this always
			// uses HL_Commander1.
			squadCommander = commander != null ? (Commanders)commander.CardId : Commanders.HL_Commander1;
		}

		/// <summary>
		/// Writes base, location, ID, state, task, index, name, arena flags, stationed base and
		/// slots; labels, timer, city entity and the enemy fields are not carried over.
		/// </summary>
		public Lorsalio.Server.Squad ToServerSquad()
		{
			Lorsalio.Server.Squad squad = new Lorsalio.Server.Squad ();

			squad.baseId = this.BaseId;

			squad.location = new FloatCoord ();
			squad.location.x = this.MapLocation.x;
			squad.location.y = this.MapLocation.y;

			squad.squadId = this.SquadId;
			squad.state = (int)this.State;
			squad.task = this.CurrentTask;
			squad.squadIndex = this.SquadIndex;
			squad.name = this.Name;
			squad.isInArena = this.IsInArena;
			squad.isSpecialArenaSquad = this.IsSpecialArenaSquad;
			squad.stationedBaseId = this.StationedBaseId;
			squad.stationedBaseType = (int)this.StationedBaseType;

			foreach(KeyValuePair<SquadGridTypes, string> keyPair in SquadCards)
			{
				Lorsalio.Server.SquadSlot slot = new Lorsalio.Server.SquadSlot();
				slot.squadGridType = (int)keyPair.Key;
				slot.inventoryId = keyPair.Value;
				squad.cards.Add(slot);
			}

			return squad;
		}

		/// <summary>
		/// Orders squads by SquadIndex; a null argument returns -1, so this squad sorts before
		/// null.
		/// </summary>
		public int CompareTo(Squad squad)
		{
			if (squad == null) {
				return -1;
			}
			return SquadIndex.CompareTo(squad.SquadIndex);
		}

		public List<Monster> GetMonsters()
		{
			// Every slot ID is collected, including the commander's, but only matching monsters
			// come back, in the inventory's order.
			List<string> cardIds = new List<string>(SquadCards.Values);
			CardInventoryState.Group group = RealSquad ? CardInventoryState.Group.Real : CardInventoryState.Group.Fake;
			return new List<Monster> (CardInventoryState.Instance.GetMonsters(group).Values).FindAll(x => cardIds.Contains(x.InventoryId));
		}

		/// <summary>
		/// Sums current and in-production troops over the squad's monsters; the in-production total
		/// comes back through the out parameter.
		/// </summary>
		public int GetTroopCountWithProduction(out int troopsInProduction)
		{
			int troopCount = 0;
			troopsInProduction = 0;
			foreach(Monster m in GetMonsters())
			{
				troopCount += m.TroopCount;
				troopsInProduction += m.TroopsInProduction;
			}
			return troopCount;
		}
		public void CalculateTimesToDestination(Vector2 customDestination)
		{
			// A task with an ID is a server-timed move, so its own start and end times are used
			// instead of an estimate.
			if (CurrentTask != null && !string.IsNullOrEmpty(CurrentTask.taskId)) {
				CalculateTimeLeft();
			} else {
				float minutes = 0.0f;

				// When the destination equals the current location, the time stays zero.
				if (customDestination != MapLocation) {
					bool overrideTime = false;
				

					bool isFTUE = PlayerState.me != null && PlayerState.me.FTUEPhase != FTUEPhaseTypes.None;
					if (isFTUE)
					{
						FTUETutorialDefinition tutorialDef = FTUETutorialDefinition.GetTutorial (PlayerState.me.FTUEPhase);
						// During a tutorial phase a duration listed for that phase replaces the
						// speed-based estimate.
						overrideTime = tutorialDef.PhaseSquadTravelDurationSeconds.TryGetValue(PlayerState.me.FTUEPhase, out minutes);
					}
				
					if(!overrideTime)
					{
						float divisor = GameDefinitions.GlobalSettingAsFloat (GlobalSettings.KC3SquadSpeedDivision);
						float squadSpeed = CalculateSpeed ();
						// A zero divisor is skipped so the speed is used undivided.
						if (divisor != 0.0f) {
							squadSpeed /= divisor;
						}

						List<float> bonuses = new List<float> ();
						bonuses.Add (0);
						bonuses.Add (0);

						// Both bonus entries are zero, so this factor stays 1.
						float customSpeedBonus = 1;
						for (int i = 0; i < bonuses.Count; ++i) {
							customSpeedBonus *= 1 - bonuses [0];
						}
					
						// Example: distance 60, speed 30 and divisor 2 give speed 15 and time 4,
						// which is 14400 seconds, or 4 hours, once scaled by 3600.
						float time = Vector2.Distance (MapLocation, customDestination) / squadSpeed * customSpeedBonus;
						minutes = time * 3600f;
					}
				}
					

				// The value is used as seconds and truncated to an int.
				TotalTimeToDestination = new TimeSpan(0, 0, (int)minutes);
				TimeLeftToDestination = new TimeSpan (TotalTimeToDestination.Ticks);
			}
		}
		public void CalculateTimeLeft()
		{
			// The total is the task's full span; the time left is clamped to zero once server time
			// passes the end.
			DateTime endTime = TimeUtils.FromUnixTime (CurrentTask.endTime);
			DateTime startTime = TimeUtils.FromUnixTime (CurrentTask.startTime);
			TotalTimeToDestination = endTime.Subtract (startTime);
			if (ServerTime.CurrentTime < endTime)
				TimeLeftToDestination = endTime.Subtract (ServerTime.CurrentTime);
			else
				TimeLeftToDestination = TimeSpan.Zero;
		}

		/// <summary>
		/// Speed comes from the slowest monster card: (baseSpeed + minSpeed * coefficient) * (1 +
		/// SquadMarchSpeedBonus / 100); with no monsters minSpeed stays float.MaxValue. Example:
		/// base 10, coefficient 2, bonus 20, monster speeds 7.5 and 8 give (10 + 15) * 1.2 = 30.
		/// </summary>
		protected float CalculateSpeed()
		{
			float minSpeed = float.MaxValue;
			float baseSpeed = GameDefinitions.GlobalSettingAsFloat (GlobalSettings.BaseSpeed);
			float coefficient = GameDefinitions.GlobalSettingAsFloat (GlobalSettings.SpeedCoefficient);
			float percent = 1 + GameDefinitions.GlobalSettingAsFloat (GlobalSettings.SquadMarchSpeedBonus) / 100f;

			// A returning squad uses the monster type's return-speed prowess, and any other state
			// uses the march-speed prowess.
			Stats prowessStat = State == SquadStates.Returning ? Stats.ProwessReturnSpeedPercent : Stats.ProwessMarchSpeedPercent;
			CardInventoryState.Group group = RealSquad ? CardInventoryState.Group.Real : CardInventoryState.Group.Fake;
			foreach (KeyValuePair<SquadGridTypes, String> squadCard in SquadCards)
			{
				if(squadCard.Key != SquadGridTypes.Commander)
				{
					Monster monster = CardInventoryState.Instance.GetMonsters(group)[squadCard.Value];
					if(monster != null)
					{
						float monsterSpeed = monster.Stats[Stats.Speed];
						MonsterDefinition monsterDefinition = GameDefinitions.Monsters[(Monsters)monster.CardId];
						if(monsterDefinition != null)
						{
							MonsterTypeDefinition monsterTypeDefinition = GameDefinitions.MonsterTypes [monsterDefinition.MonsterType];
							if (monsterTypeDefinition != null) 
							{
								// Only a positive prowess raises speed; for example 50 turns a
								// speed of 5 into 7.5.
								if (monsterTypeDefinition.Stats [prowessStat] > 0) 
								{
									float speedBonusPercent = monsterTypeDefinition.Stats [prowessStat] * 0.01f;
									monsterSpeed += monsterSpeed * speedBonusPercent;
								}

								float stamina = monster.Stats[Stats.Stamina];
								// A monster with no stamina left is slowed by the low-stamina
								// multiplier before it is compared.
								if(stamina <= 0)
								{
									monsterSpeed *= GameDefinitions.GlobalSettingAsFloat (GlobalSettings.LowStaminaMultiplier);
								}
							}
						}
						minSpeed = Mathf.Min(monsterSpeed, minSpeed);
					}
				}
			}
			return (baseSpeed + minSpeed*coefficient) * percent;
		}

		/// <summary>
		/// Cancels production only on monster slots that have troops in production; the commander
		/// slot is skipped.
		/// </summary>
		public void CancelProduction()
		{
			CardInventoryState.Group group = RealSquad ? CardInventoryState.Group.Real : CardInventoryState.Group.Fake;
			foreach (KeyValuePair<SquadGridTypes, String> squadCard in SquadCards)
			{
				if(squadCard.Key != SquadGridTypes.Commander)
				{
					Monster monster = CardInventoryState.Instance.GetMonsters(group)[squadCard.Value];
					if(monster != null && monster.TroopsInProduction > 0)
					{
						monster.CancelProduction();
					}
				}
			}
		}

		/// <summary>
		/// Training, deploying, reinforcing and returning count as active; any other state does
		/// not.
		/// </summary>
		public bool IsActive 
		{ 
			get
			{
				switch(State)
				{
					case SquadStates.Training:
					case SquadStates.Deploying:
                    case SquadStates.Reinforcing:
					case SquadStates.Returning:
						return true;
					default:
						return false;
				}					
			}
		}

		/// <summary>
		/// Only deploying and returning count as moving, the same states in which LiveLocation
		/// interpolates.
		/// </summary>
		public bool IsMoving
		{
			get {
				switch (State) {
				case SquadStates.Deploying:
				case SquadStates.Returning:
					return true;
				default:
					return false;
				}
			}
		}
	}
}
