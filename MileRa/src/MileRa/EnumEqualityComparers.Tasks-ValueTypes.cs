#pragma warning disable 1591

using System.Collections.Generic;

namespace MileRa {
	
    public class TasksEqualityComparer: IEqualityComparer<Tasks> {
        public bool Equals(Tasks a, Tasks b) {
            return a == b;
        }

        /// <summary>
        /// The hash is the enum's integer value, so distinct values with distinct integers never
        /// collide.
        /// </summary>
        public int GetHashCode(Tasks a) {
            return (int)a;
        }
    }
	
    public class TeleportRuleTypesEqualityComparer: IEqualityComparer<TeleportRuleTypes> {
        public bool Equals(TeleportRuleTypes a, TeleportRuleTypes b) {
            return a == b;
        }

        public int GetHashCode(TeleportRuleTypes a) {
            return (int)a;
        }
    }
	
    public class TeleportsEqualityComparer: IEqualityComparer<Teleports> {
        public bool Equals(Teleports a, Teleports b) {
            return a == b;
        }

        public int GetHashCode(Teleports a) {
            return (int)a;
        }
    }
	
    public class TerrainsEqualityComparer: IEqualityComparer<Terrains> {
        public bool Equals(Terrains a, Terrains b) {
            return a == b;
        }

        public int GetHashCode(Terrains a) {
            return (int)a;
        }
    }
	
    public class TileStatesEqualityComparer: IEqualityComparer<TileStates> {
        public bool Equals(TileStates a, TileStates b) {
            return a == b;
        }

        public int GetHashCode(TileStates a) {
            return (int)a;
        }
    }
	
    public class ValueTypesEqualityComparer: IEqualityComparer<ValueTypes> {
        public bool Equals(ValueTypes a, ValueTypes b) {
            return a == b;
        }

        public int GetHashCode(ValueTypes a) {
            return (int)a;
        }
    }
}
