/*
 * Supplies twenty IEqualityComparer implementations, one per value type named here. Each compares
 * two values with == and hashes a value to its integer form with an (int) cast. The classes hold
 * no fields and share no state. Each is meant to be handed to a hash-based collection such as
 * Dictionary or HashSet, which calls GetHashCode to pick a bucket and Equals to confirm a match.
 * No call order is needed: an instance is ready once constructed.
 */
using System.Collections.Generic;

namespace MileRa
{
    /// <summary>
    /// Holds no fields, so one instance can be reused by any number of collections keyed by
    /// Commanders.
    /// </summary>
    public class CommandersEqualityComparer : IEqualityComparer<Commanders>
    {
        
        public CommandersEqualityComparer() {
        }
        
        /// <summary>
        /// Two Commanders values are equal only when == holds, for example both with integer form
        /// 3; any differing pair is unequal.
        /// </summary>
        public bool Equals (Commanders a, Commanders b)
        {
            return a == b;
        }

        /// <summary>
        /// Returns the integer form unchanged, so equal values always hash alike, as Equals
        /// requires; a value of 3 hashes to 3.
        /// </summary>
        public int GetHashCode (Commanders a)
        {
            return (int) a;
        }
    }
    /// <summary>
    /// Follows the same pattern as the comparer above, applied to DailyRewards keys.
    /// </summary>
    public class DailyRewardsEqualityComparer : IEqualityComparer<DailyRewards>
    {
        
        public DailyRewardsEqualityComparer() {
        }
        
        public bool Equals (DailyRewards a, DailyRewards b)
        {
            return a == b;
        }

        public int GetHashCode (DailyRewards a)
        {
            // Values whose integer forms differ get different hash codes here, so any bucket
            // sharing comes from the collection's own table size.
            return (int) a;
        }
    }
    /// <summary>
    /// Compares and hashes DrawPacks keys by integer form, like the comparers above.
    /// </summary>
    public class DrawPacksEqualityComparer : IEqualityComparer<DrawPacks>
    {
        
        public DrawPacksEqualityComparer() {
        }
        
        public bool Equals (DrawPacks a, DrawPacks b)
        {
            return a == b;
        }

        public int GetHashCode (DrawPacks a)
        {
            // A value whose integer form is 0 hashes to 0 and needs no special case.
            return (int) a;
        }
    }
    /// <summary>
    /// Comparer for EffectTypes keys, stateless like the rest.
    /// </summary>
    public class EffectTypesEqualityComparer : IEqualityComparer<EffectTypes>
    {
        
        public EffectTypesEqualityComparer() {
        }
        
        public bool Equals (EffectTypes a, EffectTypes b)
        {
            // The result is only consulted by a collection after the hash codes of both values
            // have matched.
            return a == b;
        }

        public int GetHashCode (EffectTypes a)
        {
            return (int) a;
        }
    }
    /// <summary>
    /// Comparer for Entities keys; the empty constructor leaves nothing to set up.
    /// </summary>
    public class EntitiesEqualityComparer : IEqualityComparer<Entities>
    {
        
        public EntitiesEqualityComparer() {
        }
        
        public bool Equals (Entities a, Entities b)
        {
            return a == b;
        }

        public int GetHashCode (Entities a)
        {
            return (int) a;
        }
    }
    /// <summary>
    /// Comparer for EntityCategories keys.
    /// </summary>
    public class EntityCategoriesEqualityComparer : IEqualityComparer<EntityCategories>
    {
        
        public EntityCategoriesEqualityComparer() {
        }
        
        public bool Equals (EntityCategories a, EntityCategories b)
        {
            return a == b;
        }

        public int GetHashCode (EntityCategories a)
        {
            return (int) a;
        }
    }
    /// <summary>
    /// Comparer for EntityClasses keys.
    /// </summary>
    public class EntityClassesEqualityComparer : IEqualityComparer<EntityClasses>
    {
        
        public EntityClassesEqualityComparer() {
        }
        
        public bool Equals (EntityClasses a, EntityClasses b)
        {
            return a == b;
        }

        public int GetHashCode (EntityClasses a)
        {
            return (int) a;
        }
    }
    /// <summary>
    /// Comparer for EntityPlacementTypes keys.
    /// </summary>
    public class EntityPlacementTypesEqualityComparer : IEqualityComparer<EntityPlacementTypes>
    {
        
        public EntityPlacementTypesEqualityComparer() {
        }
        
        public bool Equals (EntityPlacementTypes a, EntityPlacementTypes b)
        {
            return a == b;
        }

        public int GetHashCode (EntityPlacementTypes a)
        {
            return (int) a;
        }
    }
    public class EntityTagsEqualityComparer : IEqualityComparer<EntityTags>
    {
        
        public EntityTagsEqualityComparer() {
        }
        
        public bool Equals (EntityTags a, EntityTags b)
        {
            // Equality is on the whole value, so two EntityTags values match only when every part
            // of their integer form agrees.
            return a == b;
        }

        public int GetHashCode (EntityTags a)
        {
            return (int) a;
        }
    }
    /// <summary>
    /// Comparer for EntrenchmentPhaseTypes keys.
    /// </summary>
    public class EntrenchmentPhaseTypesEqualityComparer : IEqualityComparer<EntrenchmentPhaseTypes>
    {
        
        public EntrenchmentPhaseTypesEqualityComparer() {
        }
        
        public bool Equals (EntrenchmentPhaseTypes a, EntrenchmentPhaseTypes b)
        {
            return a == b;
        }

        public int GetHashCode (EntrenchmentPhaseTypes a)
        {
            return (int) a;
        }
    }
    /// <summary>
    /// Comparer for EntrenchmentTaskTypes keys.
    /// </summary>
    public class EntrenchmentTaskTypesEqualityComparer : IEqualityComparer<EntrenchmentTaskTypes>
    {
        
        public EntrenchmentTaskTypesEqualityComparer() {
        }
        
        public bool Equals (EntrenchmentTaskTypes a, EntrenchmentTaskTypes b)
        {
            return a == b;
        }

        public int GetHashCode (EntrenchmentTaskTypes a)
        {
            return (int) a;
        }
    }
    /// <summary>
    /// Comparer for EntrenchmentTypes keys.
    /// </summary>
    public class EntrenchmentTypesEqualityComparer : IEqualityComparer<EntrenchmentTypes>
    {
        
        public EntrenchmentTypesEqualityComparer() {
        }
        
        public bool Equals (EntrenchmentTypes a, EntrenchmentTypes b)
        {
            return a == b;
        }

        public int GetHashCode (EntrenchmentTypes a)
        {
            return (int) a;
        }
    }
    /// <summary>
    /// Comparer for EquipmentSlots keys.
    /// </summary>
    public class EquipmentSlotsEqualityComparer : IEqualityComparer<EquipmentSlots>
    {
        
        public EquipmentSlotsEqualityComparer() {
        }
        
        public bool Equals (EquipmentSlots a, EquipmentSlots b)
        {
            return a == b;
        }

        public int GetHashCode (EquipmentSlots a)
        {
            return (int) a;
        }
    }
    /// <summary>
    /// Comparer for ErrorTypes keys.
    /// </summary>
    public class ErrorTypesEqualityComparer : IEqualityComparer<ErrorTypes>
    {
        
        public ErrorTypesEqualityComparer() {
        }
        
        public bool Equals (ErrorTypes a, ErrorTypes b)
        {
            return a == b;
        }

        public int GetHashCode (ErrorTypes a)
        {
            return (int) a;
        }
    }
    /// <summary>
    /// Comparer for EventParticipation keys; it is distinct from the EventParticipationState
    /// comparer below and accepts only its own type.
    /// </summary>
    public class EventParticipationEqualityComparer : IEqualityComparer<EventParticipation>
    {
        
        public EventParticipationEqualityComparer() {
        }
        
        public bool Equals (EventParticipation a, EventParticipation b)
        {
            return a == b;
        }

        public int GetHashCode (EventParticipation a)
        {
            return (int) a;
        }
    }
    /// <summary>
    /// Comparer for EventParticipationState keys.
    /// </summary>
    public class EventParticipationStateEqualityComparer : IEqualityComparer<EventParticipationState>
    {
        
        public EventParticipationStateEqualityComparer() {
        }
        
        public bool Equals (EventParticipationState a, EventParticipationState b)
        {
            return a == b;
        }

        public int GetHashCode (EventParticipationState a)
        {
            return (int) a;
        }
    }
    /// <summary>
    /// Comparer for EventPointTypes keys.
    /// </summary>
    public class EventPointTypesEqualityComparer : IEqualityComparer<EventPointTypes>
    {
        
        public EventPointTypesEqualityComparer() {
        }
        
        public bool Equals (EventPointTypes a, EventPointTypes b)
        {
            return a == b;
        }

        public int GetHashCode (EventPointTypes a)
        {
            return (int) a;
        }
    }
    /// <summary>
    /// Comparer for EventStates keys.
    /// </summary>
    public class EventStatesEqualityComparer : IEqualityComparer<EventStates>
    {
        
        public EventStatesEqualityComparer() {
        }
        
        public bool Equals (EventStates a, EventStates b)
        {
            return a == b;
        }

        public int GetHashCode (EventStates a)
        {
            return (int) a;
        }
    }
    /// <summary>
    /// Comparer for EventTypes keys.
    /// </summary>
    public class EventTypesEqualityComparer : IEqualityComparer<EventTypes>
    {
        
        public EventTypesEqualityComparer() {
        }
        
        public bool Equals (EventTypes a, EventTypes b)
        {
            return a == b;
        }

        public int GetHashCode (EventTypes a)
        {
            return (int) a;
        }
    }
    /// <summary>
    /// Comparer for Events keys, the last of the set.
    /// </summary>
    public class EventsEqualityComparer : IEqualityComparer<Events>
    {
        
        public EventsEqualityComparer() {
        }
        
        public bool Equals (Events a, Events b)
        {
            // Because == is applied to both arguments directly, swapping a and b gives the same
            // result.
            return a == b;
        }

        public int GetHashCode (Events a)
        {
            // Equal Events values yield the same integer, which keeps lookups consistent with
            // Equals.
            return (int) a;
        }
    }
}
