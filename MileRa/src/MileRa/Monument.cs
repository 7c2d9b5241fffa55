/*
 * Client view of an alliance's monument, built from a server update. A null update, or one without
 * a monument id, yields a record with Exists false and every field zeroed or null. Otherwise
 * state, location, resource totals, tokens and teleport target are copied. Tier and NextTier read
 * monument tier definitions from GameDefinitions by level.
 */
using System;

using Lorsalio.Server;
using Lorsalio.Utils;

namespace MileRa {
    public class Monument {
        public bool Exists;
        public string CreatedByPlayerId;
        public int GuardianSouls;
        public int Level;
        public Coord Location;
        public string Id;
        public MonumentStates State;
        public DictionaryWithDefault<Resources, long> ResourceTotals = new DictionaryWithDefault<Resources, long>(EnumComparers.ResourcesComparer);
        public int MonumentTokens;

        public bool IsTeleporting;
        public Coord TeleportingToLoc;

        public event Action OnUpdated = delegate { };

        public Monument(AllianceMonumentUpdate monument) {
            // The monument id decides existence; an update with a null id is treated the same as
            // no update.
            if (monument != null && monument.monumentId != null) {
                CreatedByPlayerId = monument.createdByPlayerId;
                GuardianSouls = monument.guardianSouls;
                Level = monument.level;
                Location = monument.location;
                Id = monument.monumentId;
                State = (MonumentStates)monument.monumentState;
                foreach (Lorsalio.Server.ResourceAmount res in monument.resourceTotals) {
                    // Later entries for the same resource type overwrite earlier ones.
                    ResourceTotals[(Resources)res.type] = res.amount;
                }
                MonumentTokens = monument.tokens;
                Exists = true;

                // Teleport data counts only when the teleporting block exists and its flag is set.
                // Otherwise the target stays at (0,0).
                this.IsTeleporting = (monument.teleporting != null) && monument.teleporting.teleporting;
                this.TeleportingToLoc = new Coord();
                this.TeleportingToLoc.x = this.IsTeleporting ? monument.teleporting.teleportingToLocation.x : 0;
                this.TeleportingToLoc.y = this.IsTeleporting ? monument.teleporting.teleportingToLocation.y : 0;
            } else {
                Exists = false;
                CreatedByPlayerId = null;
                GuardianSouls = 0;
                Level = 0;
                Location = null;
                Id = null;
                State = MonumentStates.None;
                ResourceTotals.Clear();
                MonumentTokens = 0;
                IsTeleporting = false;
                TeleportingToLoc = new Coord();
                TeleportingToLoc.x = 0;
                TeleportingToLoc.y = 0;
            }

            OnUpdated();
        }

        public MonumentTierDefinition Tier {
            get {
                // Indexed directly by Level.
                return GameDefinitions.MonumentTierDefinitions[Level];
            }
        }

        public MonumentTierDefinition NextTier {
            get {
                // Falls back to the current Tier when no next level is defined or its entry is
                // null. At the top level, NextTier is therefore the same as Tier.
                if (GameDefinitions.MonumentTierDefinitions.ContainsKey(Level + 1)) {
                    return GameDefinitions.MonumentTierDefinitions[Level + 1] ?? Tier;
                }

                return Tier;
            }
        }
    }
}
