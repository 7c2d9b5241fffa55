/*
 * Holds the client's squads keyed by squad id, including enemy squads added for incoming attacks.
 * Server snapshots come through GameServer4X._onUpdateSquadStates into LoadSquadState. That method
 * may clear the cache first, then refreshes existing Squad objects in place or creates new ones,
 * sets the status to Idle and notifies subscribers. The Request methods send squad actions, swaps
 * and configurations to the server; several of them set the status to Requesting and rely on the
 * reply or the send callback to set it back to Idle. The query helpers scan Squads linearly.
 */
using Lorsalio.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;
using Server = Lorsalio.Server;

namespace MileRa
{
    public class SquadState : ServerStateBase<SquadState>
    {
        /// <summary>
        /// Handlers for the event are kept in this static list instead of a multicast delegate.
        /// They run in subscription order, a handler added twice runs twice, and remove takes out
        /// only its first occurrence.
        /// </summary>
        static List<Action<Server.UpdateSquadStates>> _onUpdateSquadStatesInvocList = new List<Action<Server.UpdateSquadStates>>();
        public static event Action<Server.UpdateSquadStates> _onUpdateSquadStates
        {
            add
            {
                _onUpdateSquadStatesInvocList.Add(value);
            }
            remove
            {
                _onUpdateSquadStatesInvocList.Remove(value);
            }
        }

        /// <summary>
        /// Created in Awake. LoadSquadState treats a lookup of an unknown id as returning null.
        /// </summary>
        public DictionaryWithDefault<string, Squad> Squads;

        protected override void Awake()
        {
            base.Awake();

            GameServer4X._onUpdateSquadStates += LoadSquadState;
            Squads = new DictionaryWithDefault<string, Squad>();
        }

        protected override void ResetState()
        {
            Squads.Clear();
        }

        /// <summary>
        /// Returns every squad whose BaseId matches, or an empty list when none match.
        /// </summary>
        public List<Squad> GetSquadsInBase(string baseId)
        {
            List<Squad> squadsFound = new List<Squad>();
            foreach (Squad squad in Squads.Values)
            {
                if (squad.BaseId == baseId)
                {
                    squadsFound.Add(squad);
                }
            }
            return squadsFound;
        }

        /// <summary>
        /// Returns the first non-arena squad, in dictionary order, whose cards include the id, or
        /// null when none does.
        /// </summary>
        public Squad GetSquadContainingCard(string cardId)
        {
            foreach(KeyValuePair<string, Squad> entry in Squads)
            {
                if(entry.Value.IsForArena) { continue; } //Arena squads can be in more than one place :)
                if (entry.Value.ContainsCard(cardId)) { return entry.Value; }
            }
            return null;
        }

        /// <summary>
        /// Builds, without sending it, a stationed squad at the given base that holds only the
        /// first real commander not already in any squad's commander slot. Returns null when every
        /// commander is already used.
        /// </summary>
        public Server.Squad CreateDebugSquad(Base currentBase)
        {
            foreach (Commander commander in CardInventoryState.Instance.GetCommanders(CardInventoryState.Group.Real).Values)
            {
                bool createSquad = true;
                foreach (Squad squad in SquadState.Instance.Squads.Values)
                {
                    string commanderCardByGridType = squad.SquadCards.TryGetWithDefault(SquadGridTypes.Commander, null);
                    if (commanderCardByGridType != null && commanderCardByGridType == commander.InventoryId)
                    {
                        createSquad = false;
                        break;
                    }
                }

                if (createSquad)
                {
                    Server.SquadSlot squadSlot = new Server.SquadSlot();
                    squadSlot.inventoryId = commander.InventoryId;
                    squadSlot.squadGridType = (int)SquadGridTypes.Commander;

                    Server.Squad s = new Server.Squad();
                    Vector2 coord = new Vector2(currentBase.Location.x, currentBase.Location.y);
                    s.baseId = currentBase.ServerId;
                    s.location.x = coord.x;
                    s.location.y = coord.y;
                    s.state = (int)SquadStates.Stationed;
                    s.cards.Add(squadSlot);

                    return s;
                }
            }
            return null;
        }

        public void RequestSquadCancelAction(Squad squad)
        {
            SquadStates squadState = squad.State;
            // Only reinforcing or deploying squads can be cancelled; for any other state nothing
            // is sent.
            if (squadState == SquadStates.Reinforcing || squadState == SquadStates.Deploying)
            {
                var msg = new Server.SquadCancelAction();
                msg.squadId = squad.SquadId;
                GameServer4X.Send(msg);
            }
        }

        public void RequestSquadQuickReturn(Squad squad)
        {
            // Only a squad in the Returning state sends the quick-return message.
            if (squad.State == SquadStates.Returning)
            {
                var msg = new Server.SquadQuickReturn();
                msg.squadId = squad.SquadId;
                GameServer4X.Send(msg);
            }
        }


        public void RequestSquadState()
        {
            // Set back to Idle when LoadSquadState handles the reply.
            Status = GameServer4X.Status.Requesting;
            var stat = new Server.RequestSquads();
            GameServer4X.Send(stat);
        }

        public void RequestSwapSquads(Squad squad1, Squad squad2)
        {
            Status = GameServer4X.Status.Requesting;
            // Both squads are marked busy until the send callback calls NetworkUpdateReceived on
            // each one. The callback does not check the status code.
            squad1.NetworkBusy.Value = true;
            squad2.NetworkBusy.Value = true;
            var swap = new Server.RequestSwapSquads()
            {
                firstSquadId = squad1.SquadId,
                secondSquadId = squad2.SquadId
            };
            GameServer4X.Send(swap, delegate (int messageId, int status)
            {
                Status = GameServer4X.Status.Idle;
                squad1.NetworkUpdateReceived();
                squad2.NetworkUpdateReceived();
            });
        }

        public void RequestConfigureSquads(List<Server.Squad> squads)
        {
            // An empty list sends nothing and leaves the status unchanged.
            if (squads.Count > 0)
            {
                Status = GameServer4X.Status.Requesting;
                var configure = new Server.ConfigureSquads();
                for (int ndx = 0; ndx < squads.Count; ndx++)
                {
                    var squad = squads[ndx];
                    var squadCfg = new Server.SquadConfiguration();
                    squadCfg.squadId = squad.squadId;
                    squadCfg.name = squad.name;
                    // Each configuration copies only the squad id, the name and the card slots.
                    squadCfg.cards.AddRange(squad.cards);
                    configure.squads.Add(squadCfg);
                }
                GameServer4X.Send(configure, delegate (int messageId, int status)
                {
                    Status = GameServer4X.Status.Idle;
                });
            }
        }

        public void LoadSquadState(Server.UpdateSquadStates updateSquadStates)
        {
            // A reset update clears every squad first, including enemy squads from incoming
            // attacks, so a full snapshot replaces the cache.
            if (updateSquadStates.reset) { ResetState(); }

            foreach (var squad in updateSquadStates.squads)
            {
                var oldSquad = Squads[squad.squadId];
                // An existing Squad object is updated in place instead of being replaced, so code
                // holding a reference to it sees the new data.
                if (oldSquad != null) { oldSquad.Refresh(squad); }
                else { Squads[squad.squadId] = new Squad(squad); }
            }

            Status = GameServer4X.Status.Idle;
            InvokeOnUpdateSquadStates(updateSquadStates);
        }

        public void SetIncomingAttackSquad(Server.EnemySquadDetails enemySquad)
        {
            // A squad already stored under the movement id is removed before the new enemy squad
            // is added.
            if (Squads.ContainsKey(enemySquad.movement.id)) { RemoveIncomingAttackSquad(enemySquad.movement.id); };

            var squad = new Squad(enemySquad);
            Squads[squad.SquadId] = squad;
        }

        public void SetIncomingAttackSquad(IncomingAttack incomingAttack)
        {
            if (Squads.ContainsKey(incomingAttack.ID)) { RemoveIncomingAttackSquad(incomingAttack.ID); };

            var squad = new Squad(incomingAttack);
            Squads[squad.SquadId] = squad;
        }

        public void RemoveIncomingAttackSquad(string enemySquadId)
        {
            if (Squads.ContainsKey(enemySquadId))
            {
                Squads.Remove(enemySquadId);
            }
        }

        void InvokeOnUpdateSquadStates(Server.UpdateSquadStates updateSquadStates)
        {
            // Handlers are called by index over the static list, in the order they were added.
            for (int ndx = 0; ndx < _onUpdateSquadStatesInvocList.Count; ndx++)
            {
                _onUpdateSquadStatesInvocList[ndx](updateSquadStates);
            }
        }

    }
}
