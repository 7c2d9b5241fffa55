/*
 * Represents a skill owned by a monster or commander in battle. A skill can come from a server
 * record, which carries a real ID, or be built locally from a skill type and level, or from a
 * skill bookmark. Only the server-record form sets IsValid. CanSynthesisAcquire uses that flag,
 * the active slot and the entity definitions to decide whether one skill can absorb another.
 */
using UnityEngine;

namespace MileRa
{
    public class BattleSkill : NetworkItem
    {
        /// <summary>
        /// Set only by the locally built constructors. When it is null, the Entity property looks
        /// the entity up by entityId instead.
        /// </summary>
        private Entity entity;
        private string entityId = string.Empty;

        public int ActiveSlot;
        public bool IsValid;
        public bool IsFake;
        public bool IsSynthesisReady;
        public bool IsSynthesisToUpdate;
        
        public int UnlockLevel;


        // Create versions for when we have the real ID
        public BattleSkill(Lorsalio.Server.Skill skill, int unlockLevel)
        {
            entityId = skill.id;
            ActiveSlot = skill.activeSlot;
            IsValid = true;
            IsFake = false;
            UnlockLevel = unlockLevel;
        }

        // Create versions for when we don't
        public BattleSkill(Entities skillId, int level, int activeSlot, int unlockLevel, bool isFake)
        {
            entity = new Entity(skillId, level);
            entityId = entity.ID;

            ActiveSlot = activeSlot;
            IsValid = false;
            UnlockLevel = unlockLevel;
            IsFake = isFake;
        }

        public BattleSkill(BookmarkDataTypeSkill skillBookmark)
        {
            // The bookmark form always uses level 1 and slot 0, is marked fake and invalid, and
            // leaves UnlockLevel at 0.
            entity = new Entity((Entities) skillBookmark.SkillType, 1);
            entityId = entity.ID;

            ActiveSlot = 0;
            IsValid = false;
            IsFake = true;
        }


        public Entity Entity
        {
            // Server-backed skills have no local entity, so they are resolved through the
            // EntityState singleton's EntitiesById table each time the property is read.
            get { return entity ?? MonoSingleton<EntityState>.Instance.EntitiesById[entityId]; }
        }

        public string EntityId
        {
            get { return entityId; }
        }

        public bool CanSynthesisAcquire(BattleSkill otherSkill)
        {
            // Both skills must be server-backed, the other must sit in slot 0, and they must share
            // a SkillType but differ in Type. For example, a valid unslotted skill of the same
            // SkillType but a different entity type qualifies, while the same skill type in slot 2
            // does not.
            return IsValid &&
                   otherSkill.IsValid &&
                   otherSkill.ActiveSlot == 0 &&
                   otherSkill.Entity.Definition.SkillType == Entity.Definition.SkillType &&
                   otherSkill.Entity.Definition.Type != Entity.Definition.Type;
        }
    }
}
