using Lorsalio.Websocket;
using Lorsalio.Server;
using Lorsalio.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
    /// <summary>
    /// Caches the player's bases keyed by server id and remembers which one is the city.
    /// </summary>
    public class BaseState : ServerStateBase<BaseState>
    {
        public static event Action<UpdateBaseStates> _onUpdateBaseStates = (UpdateBaseStates a) => { };
        DictionaryWithDefault<string, Base> playerBases;
        Base city;
        public Base City { get { return city; } }

        /// <summary>
        /// Server handlers are attached in Awake and never detached here, so they stay attached for
        /// the object's whole lifetime.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            GameServer4X._onUpdateBaseStates += LoadBaseState;
            GameServer4X._onDeleteBases += DeleteBases;
            playerBases = new DictionaryWithDefault<string, Base>();
        }

        protected override void ResetState()
        {
            playerBases.Clear();
            city = null;
        }

        /// <summary>
        /// A null id returns null without touching the dictionary, whose lookup would throw on a
        /// null key.
        /// </summary>
        public Base GetBase(string baseId)
        {
            Base playerBase = null;
            if(baseId != null)
            {
                playerBases.TryGetValue(baseId, out playerBase);
            }
            return playerBase;
        }

        /// <summary>
        /// Linear scan; returns the first base whose entity id matches, or null if none does.
        /// </summary>
        public Base GetBaseFromEntity(string entityId) {
            IEnumerator<KeyValuePair<string, Base>> enumerator = playerBases.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Base b = enumerator.Current.Value;
                if (b.EntityId == entityId) {
                    return b;
                }
            }

            return null;
        }

        public List<Base> GetBases(Predicate<Base> match)
        {
            var retVal = new List<Base>();
            IEnumerator<KeyValuePair<string, Base>> enumerator = playerBases.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Base b = enumerator.Current.Value;
                if (match(b))
                {
                    retVal.Add(b);
                }
            }
            return retVal;
        }

        public IEnumerator<KeyValuePair<string, Base>> BaseEnumerator { get { return playerBases.GetEnumerator(); } }

        public void RequestBases(UpdatePlayerData playerData)
        {
            RequestBases();
        }

        /// <summary>
        /// Status goes back to Idle only when the base update arrives in LoadBaseState, since no
        /// reply callback is passed.
        /// </summary>
        public void RequestBases()
        {
            Status = GameServer4X.Status.Requesting;
            RequestBases updateBases = new RequestBases();
            GameServer4X.Send(updateBases, null, true);
        }

        /// <summary>
        /// Deleting does not clear the city reference or raise the update event, so a deleted city
        /// stays in City until the next full refresh or reset.
        /// </summary>
        public void DeleteBases(DeleteBases deleteBases)
        {
            for (int i = 0; i < deleteBases.baseIds.Count; i++)
            {
                playerBases.Remove(deleteBases.baseIds[i]);
            }

        }

        /// <summary>
        /// A full refresh clears bases and the city before applying the list, so bases absent from
        /// it disappear; partial updates only add or overwrite.
        /// </summary>
        public void LoadBaseState(UpdateBaseStates baseStates)
        {
            if (baseStates.refreshAll)
            {
                playerBases.Clear();
                city = null;

            }

            for (int i = 0; i < baseStates.bases.Count; i++)
            {
                Base b = new Base(baseStates.bases[i]);
                if (b.IsCity)
                {
                    // Only one city per player is expected; a second city with a different id
                    // trips the assertion before it replaces the first.
                    HLAssert.True(city == null || city.ServerId == b.ServerId, "City is already assigned, we should never have more than 1 City base on the map for a player!");
                    city = b;
                }
                // Each base is rebuilt from server data and overwrites any earlier object with the
                // same id, so references held elsewhere go stale.
                playerBases[b.ServerId] = b;
            }

            Status = GameServer4X.Status.Idle;

            _onUpdateBaseStates(baseStates);
        }

        /// <summary>
        /// Find out if these two squads can be swapped legally. You cannot swap squads into a base if they are full, or if the base
        /// is scaffolding and currently fully queued for production. In addition you also cannot swap squads between bases while a dispatch is taking place
        /// due to rejoin behaviour canceling the dispatch.
        /// </summary>
        /// <param name="squad1"></param>
        /// <param name="squad2"></param>
        /// <returns></returns>
        public bool IsValidSwap(Squad squad1, Squad squad2)
        {
            //Swapping of squads in the same base is always legal, since the count does not change, and the squad is likely the same base state, we just swap their positions.
            if (squad1.BaseId == squad2.BaseId)
            {
                return true;
            }

            //Both squads need to be idle
            if (squad1.State != SquadStates.Idle || squad2.State != SquadStates.Idle)
            {
                return false;
            }

            Base baseSquad1 = GetBase(squad1.BaseId);
            Base baseSquad2 = GetBase(squad2.BaseId);

            if (baseSquad1 == null || baseSquad2 == null)
            {
                return false;
            }

            // Each base must hold the incoming squad in place of the outgoing one, so both
            // directions are checked.
            return baseSquad1.CanFitSquad(squad2, squad1) && baseSquad2.CanFitSquad(squad1, squad2);
        }

        public int GetAmountOfBaseType(Entities type)
        {
            int count = 0;
            IEnumerator<KeyValuePair<string, Base>> enumerator = playerBases.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Base b = enumerator.Current.Value;
                // Scaffolding counts toward the type it is being built into as well as its own
                // type.
                if (b.Type == type || b.scaffoldingType == type)
                {
                    count++;
                }
            }
            return count;
        }

        /// This used to be used by the UI to check if a city could join a squad, since you could build scaffoldings with troops left over from a previous scaffolding type (Like a Monster Spire with Blood Shards in it)
        /// which needed this hotfix of tacking the troops on here. We no longer allow this but since this function is called in a lot of UI places, having it here makes it easy to more UI without
        /// having to change the code everywhere someone wants to know the count of the monsters inside a base. If we add something in the future that requires this hack again we can always add it here.
        public static int CountMonstersInBase(string baseId, bool includeTroopsInProduction)
        {
            int baseMonsterCount = 0;
            Base baseSlotCity = BaseState.Instance.GetBase(baseId);
            if (baseSlotCity != null)
            {
                for (int index = 0; index < baseSlotCity.OwnedSquadIds.Count; index++)
                {

                    string squadId = baseSlotCity.OwnedSquadIds[index];
                    // Assumes every owned squad and each of its non-commander cards exist in their
                    // caches; the indexers are used without checks.
                    Squad squad = SquadState.Instance.Squads[squadId];
                    foreach (KeyValuePair<SquadGridTypes, string> kvp in squad.SquadCards)
                    {

                        if (kvp.Key != SquadGridTypes.Commander)
                        {
                            int squadIndex = CardInventoryState.Instance.GetMonsters(CardInventoryState.Group.Real)[kvp.Value].TroopCount;
                            baseMonsterCount += squadIndex;
                            if (includeTroopsInProduction)
                            {
                                baseMonsterCount += CardInventoryState.Instance.GetMonsters(CardInventoryState.Group.Real)[kvp.Value].TroopsInProduction;
                            }
                        }
                    }
                }
            }
            return baseMonsterCount;
        }

        public static int CreationDateSort(Base x, Base y)
        {
            //We don't really know when a base got built, but we can sort by base ids since base ids are created in numerical order when the server builds the bases (The Ids are a SQL autonum)
            return x.ServerId.CompareTo(y.ServerId);
        }
    }
}
