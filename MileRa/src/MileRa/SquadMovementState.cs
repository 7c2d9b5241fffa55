/*
 * Tracks other players' squad movements and the subset that are attacks aimed at the local player.
 * While the component is enabled, updates arrive from GameServer4X._onSquadMovements.
 * HandleSquadMovementUpdate adds or replaces movements, removes the ones whose update has an empty
 * player id, and mirrors incoming attacks into SquadState as enemy squads. A repeating half-second
 * timer runs CullSquadMovements, which removes finished movements once the earliest known end time
 * has passed. NextIncomingAttack is kept as an incoming attack with an early end time, and
 * listeners learn about changes through the two static events.
 */
using Lorsalio;
using Lorsalio.Utils;
using System;
using System.Collections.Generic;
using Server = Lorsalio.Server;

using System.Linq;

namespace MileRa
{
    public class SquadMovementState : ServerStateBase<SquadMovementState>
    {
        /// <summary>
        /// The incoming attack picked as next, or null when IncomingAttacks is empty.
        /// </summary>
        public IncomingAttack NextIncomingAttack;

        //If we havent requested the squads since the last time our presonal squds changed
        //We should request. This will keep up us up to date.
        bool squadsRequested = false;

        public static event Action OnSquadMovementsUpdated = delegate { };

        /// <summary>
        /// Receives the ids of attacks removed during that pass. Added or replaced attacks are not
        /// listed, so the list can be empty even when the event fires.
        /// </summary>
        public static event Action<List<string>> OnIncomingAttacksUpdated = delegate { };

        /// <summary>
        /// Keyed by movement id. Holds only movements that belong to other players.
        /// </summary>
        public Dictionary<string, SquadMovement> SquadMovements = new Dictionary<string, SquadMovement>();
        public Dictionary<string, IncomingAttack> IncomingAttacks = new Dictionary<string, IncomingAttack>();

        /// <summary>
        /// The earliest known movement end, compared against ServerTime.CurrentTimeMS. It starts at
        /// long.MaxValue, so culling does nothing until a movement with a task arrives.
        /// </summary>
        long nextCullCheckTime = long.MaxValue;

        public void RequestSquads()
        {
            // At most one request is sent between resets, because only ResetState clears the flag.
            if (!squadsRequested)
            {
                var request = new Server.RequestSquadMovements();
                GameServer4X.Send(request);

                squadsRequested = true;
            }
        }

        protected override void ResetState()
        {
            squadsRequested = false;
            SquadMovements.Clear();
            IncomingAttacks.Clear();
            NextIncomingAttack = null;
        }

        public void OnEnable()
        {
            GameServer4X._onSquadMovements += HandleSquadMovementUpdate;

            // Unity finds the method by its name string, so renaming CullSquadMovements would stop
            // the timer from calling it.
            InvokeRepeating("CullSquadMovements", 0.5f, 0.5f);
        }

        public void OnDisable()
        {
            GameServer4X._onSquadMovements -= HandleSquadMovementUpdate;

            CancelInvoke("CullSquadMovements");
        }

        //We dont want to add our own squads (they are handled differently)
        //We also dont want to add a attack sqaud from our alliance.

        void HandleSquadMovementUpdate(Server.SquadMovements update)
        {
            // Null entries are removed in place from the server message itself before it is
            // processed.
            update.movements.RemoveAll(movement => movement == null);
            if (update.movements.Count == 0) { return; }

            bool shouldUpdate = false;
            bool shouldUpdateIncoming = false;
            List<string> updatedIncomingAttackIds = new List<string>(update.movements.Count);

            foreach (var movement in update.movements)
            {
                if (movement.playerId == PlayerState.me.PlayerId)
                {      //Dont append your own squads, they already have objects in the squad state
                       //PlayerState::OnSquadMoved should handle their movement.
                }
                else if (string.IsNullOrEmpty(movement.playerId))
                {
                    // An empty player id means the movement is gone, so it is removed from both
                    // dictionaries and from SquadState.
                    if (SquadMovements.ContainsKey(movement.id))
                    {
                        SquadMovements.Remove(movement.id);
                        shouldUpdate = true;
                    }
                    if (IncomingAttacks.ContainsKey(movement.id))
                    {
                        IncomingAttacks.Remove(movement.id);
                        updatedIncomingAttackIds.Add(movement.id);
                        // When the removed attack was the current next attack, the earliest of the
                        // remaining attacks is picked again.
                        if (NextIncomingAttack.ID == movement.id)
                        {
                            NextIncomingAttack = null;
                            updateNextAttack();
                        }
                        SquadState.Instance.RemoveIncomingAttackSquad(movement.id);
                        shouldUpdateIncoming = true;
                    }
                }
                else
                {
                    // Replaces any earlier entry with the same id, so repeated updates overwrite
                    // the entry instead of adding a second one.
                    SquadMovements[movement.id] = new SquadMovement(movement);
                    shouldUpdate = true;
                    // This can only lower the check time. For example, with a pending check at
                    // 5000, a task ending at 3000 moves it to 3000, while a task ending at 8000
                    // leaves it unchanged.
                    if (movement.task != null) { if (nextCullCheckTime > movement.task.endTime) { nextCullCheckTime = movement.task.endTime; } }

                    if (movement.defenderId == PlayerState.me.PlayerId)
                    {
                        // An attack on the local player counts as incoming unless the attacker's
                        // non-empty alliance id matches the player's own.
                        if (string.IsNullOrEmpty(movement.allianceId) || movement.allianceId != PlayerState.me.AllianceId)
                        {
                            var incomingAttack = new IncomingAttack(movement);
                            IncomingAttacks[movement.id] = incomingAttack;

                            // An empty slot takes the new attack. An update to the same attack
                            // replaces it even if its end time moved later. Otherwise the attack
                            // that ends earlier wins.
                            if (NextIncomingAttack == null) { NextIncomingAttack = incomingAttack; }
                            else if (NextIncomingAttack.ID == movement.id)
                            {
                                NextIncomingAttack = incomingAttack;
                            }
                            else if (incomingAttack.EndTime < NextIncomingAttack.EndTime)
                            {
                                NextIncomingAttack = incomingAttack;
                            }

                            SquadState.Instance.SetIncomingAttackSquad(incomingAttack);
                            shouldUpdateIncoming = true;
                        }
                    }
                }
            }

            if (shouldUpdate) { OnSquadMovementsUpdated(); }
            if (shouldUpdateIncoming) { OnIncomingAttacksUpdated.Invoke(updatedIncomingAttackIds); }
        }

        /// <summary>
        /// Scans every attack linearly; when end times tie, the first one in dictionary order is
        /// kept.
        /// </summary>
        private void updateNextAttack()
        {
            NextIncomingAttack = null;
            IncomingAttack closestAttack = null;

            if (IncomingAttacks == null || IncomingAttacks.Count == 0) { return; }

            foreach (var attack in IncomingAttacks)
            {
                if (closestAttack == null) { closestAttack = attack.Value; }
                else if (closestAttack.EndTime > attack.Value.EndTime)
                {
                    closestAttack = attack.Value;
                }
            }
            NextIncomingAttack = closestAttack;
        }

        void CullSquadMovements()
        {
            //Work out when to check for culls.
            if (nextCullCheckTime < ServerTime.CurrentTimeMS)
            {
                DateTime minMovementEnd = DateTime.MaxValue;
                bool shouldUpdate = false;
                bool shouldUpdateIncoming = false;
                DateTime serverNow = ServerTime.CurrentTime;

                // Ids are collected first because a Dictionary cannot be changed while its Values
                // are being enumerated.
                List<string> toRemove = new List<string>(1);
                List<string> updatedIncomingAttackIds = new List<string>(1);

                foreach (SquadMovement movement in this.SquadMovements.Values)
                {
                    if (movement.EndTime < serverNow)
                    {
                        toRemove.Add(movement.ID);
                        shouldUpdate = true;
                    }
                    else if (minMovementEnd > movement.EndTime)
                    {
                        // Only movements still in progress count toward the next check time.
                        minMovementEnd = movement.EndTime;
                    }
                }
                foreach (var squadResult in toRemove)
                {
                    this.SquadMovements.Remove(squadResult);
                    if (IncomingAttacks.ContainsKey(squadResult))
                    {
                        IncomingAttacks.Remove(squadResult);
                        shouldUpdateIncoming = true;
                        updatedIncomingAttackIds.Add(squadResult);
                        SquadState.Instance.RemoveIncomingAttackSquad(squadResult);
                    }
                }

                if (shouldUpdate) { OnSquadMovementsUpdated(); }
                if (shouldUpdateIncoming)
                {
                    // An attack was removed, so the next attack is chosen again from the ones that
                    // remain.
                    updateNextAttack();
                    OnIncomingAttacksUpdated(updatedIncomingAttackIds);
                }

                // Schedules the next check for the earliest movement still in progress.
                nextCullCheckTime = minMovementEnd.ToUnixTime();
            }
        }
    }
}
