/*
 * Presents one battle skill inside card UI: it exposes the skill's state as bindable flags for UI
 * bindings and passes synthesis state on to a child icon view. Assigning Skill sets Item, rebuilds
 * the per-level upgrade list and then refreshes every flag. Refresh recomputes those flags from
 * the skill and its owning monster. The owning monster is found lazily and cached until the skill
 * changes or the component is disabled. Slot activation requests go to the game server while the
 * item's busy flag is held.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
    public class SkillView : EntityView
    {
        [SerializeField]
 private CardView cardView;
        [SerializeField]
 private SkillIconView iconViewPrefab;
        [SerializeField]
 private Transform iconViewContainer;

        /// <summary>
        /// Set up in OnEnable, so it stays null until the component is first enabled with both a
        /// prefab and a container assigned; every caller checks for null first.
        /// </summary>
        private SkillIconView iconView;
        /// <summary>
        /// Rebuilt each time Skill is assigned and handed to the base class through
        /// GetUpgradeDefinitions; it stays null until the first assignment.
        /// </summary>
        private List<EntityDefinition.Upgrade> skillUpgrades;
        /// <summary>
        /// Cache behind ParentCard. CacheSkillUpgrades and OnDisable reset it, so the owner is
        /// looked up again for a new skill or after re-enabling.
        /// </summary>
        private Monster parentCard;

        /// <summary>
        /// Starts as a no-op so that OnSelect can call it without a null check.
        /// </summary>
        public Action _onSelect = () => { };

        public enum SlotID { SlotOne, SlotTwo, SlotThree }
        public readonly DictionaryWithNew<SlotID, Bindable<bool>> SlotsAvailable = new DictionaryWithNew<SlotID, Bindable<bool>>();
        public readonly DictionaryWithNew<SlotID, Bindable<bool>> SlotsAssigned = new DictionaryWithNew<SlotID, Bindable<bool>>();

        public readonly Bindable<bool> IsDefaultSkill = new Bindable<bool>();
        public readonly Bindable<bool> IsEditable = new Bindable<bool>();
        public readonly Bindable<string> SkillToAcquire = new Bindable<string>();

        public readonly Bindable<bool> IsResearch = new Bindable<bool>();
        public readonly Bindable<bool> IsEnhance = new Bindable<bool>();
        public readonly Bindable<bool> IsAcquire = new Bindable<bool>();

        public readonly Bindable<bool> IsInSynthesis = new Bindable<bool>();
        public readonly Bindable<bool> IsSynthesisReady = new Bindable<bool>();
        public readonly Bindable<bool> IsEmptySlot = new Bindable<bool>();
        public readonly Bindable<bool> IsFake = new Bindable<bool>();
        public readonly Bindable<bool> IsOnCard = new Bindable<bool>();

        public readonly Bindable<bool> CanSynthesis = new Bindable<bool>();
        public readonly Bindable<bool> CanEnhance = new Bindable<bool>();
        public readonly Bindable<bool> CanAcquire = new Bindable<bool>();

        public readonly Bindable<BattleSkill> skill = new Bindable<BattleSkill>();
        public readonly Bindable<int> ActiveSlot = new Bindable<int>();
        public readonly Bindable<bool> IsValid = new Bindable<bool>();
        public readonly Bindable<bool> Selected = new Bindable<bool>();

        public readonly Bindable<int> UnlockLevel = new Bindable<int>();

        public void SetSynthesisActive(bool active)
        {
            IsInSynthesis.Value = active;
            if (iconView != null)
            {
                iconView.SetSynthesisActive(IsInSynthesis.Value);
            }
        }

        /// <summary>
        /// Exactly one of the three flags ends up true for these types; any other value clears all
        /// three.
        /// </summary>
        public void SetSynthesisType(SynthesisType type)
        {
            IsResearch.Value = type == SynthesisType.Research;
            IsEnhance.Value = type == SynthesisType.Enhance;
            IsAcquire.Value = type == SynthesisType.Acquire;
            if (iconView != null)
            {
                iconView.SetSynthesisType(type);
            }
        }

        public BattleSkill Skill
        {
            get { return skill.Value; }
            // The order matters: Item must be set before CacheSkillUpgrades because each upgrade
            // reads Item.Type, and the cache must be filled before Refresh.
            set
            {
                skill.Value = value;
                Item = skill.Value != null ? skill.Value.Entity : null;
                CacheSkillUpgrades();
                Refresh();
            }
        }

        /// <summary>
        /// Walks upward from level 1 and adds an upgrade for each level that has slot effects or
        /// unlocks the skill. The walk stops at the first level from 2 upward that has neither.
        /// Level 1 is always checked, even when empty. Example: nothing at level 1, effects at 2,
        /// nothing at 3 gives one entry, for level 2. Only monster cards with a skill get entries;
        /// otherwise the list stays empty.
        /// </summary>
        private void CacheSkillUpgrades()
        {
            parentCard = null;
            skillUpgrades = new List<EntityDefinition.Upgrade>();
            if (ParentCard != null && ParentCard.GetCardType() == CardTypes.Monster)
            {
                var skill = this.skill.Value;
                if (skill != null)
                {
                    // Upgrade effects are chosen by the card's rarity first and then by the slot
                    // the skill sits in.
                    var definition = GameDefinitions.SkillLevelEffects[ParentCard.CardRarity];
                    if (definition != null)
                    {
                        var slotEffect = definition.GetSlotEffect(skill.ActiveSlot);
                        if (slotEffect != null)
                        {
                            int level = 1;
                            var effects = slotEffect.GetEffects(level);
                            var willUnlock = GetLevelWillUnlock(level);
                            do
                            {
                                if (effects != null || willUnlock)
                                {
                                    skillUpgrades.Add(new EntityDefinition.SkillUpgrade(Item.Type, level, effects, willUnlock));
                                }
                                level++;
                                effects = slotEffect.GetEffects(level);
                                willUnlock = GetLevelWillUnlock(level);
                            } while (effects != null || willUnlock);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When there is no skill, the method returns right after the base refresh, so every flag
        /// keeps its previous value.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            var skill = this.skill.Value;
            if (skill == null)
            {
                return;
            }

            ActiveSlot.SetValue(skill.ActiveSlot);
            IsValid.SetValue(skill.IsValid);
            UnlockLevel.SetValue(skill.UnlockLevel);
            // Slot 0 is the monster's natural slot, so a skill there counts as the default skill.
            IsDefaultSkill.SetValue(ActiveSlot.Value == 0);
            IsEmptySlot.SetValue(skill.Entity.Definition.Category == EntityCategories.MonsterSkillSlot);
            IsSynthesisReady.SetValue(skill.IsSynthesisReady);
            
            IsFake.SetValue(skill.IsFake);
            IsOnCard.SetValue(cardView != null);
        
            // Without an owning card, only the natural slot is counted, and all synthesis flags
            // are cleared below.
            int totalSlots = 1; // There's always the natural slot
            if (ParentCard != null)
            {
                totalSlots = ParentCard.Skills.Length;

                bool canEnhanceSkill = ParentCard.SynthesisEnhanceSkillAvailable(skill) && ParentCard.CanSynthesisEnhance(skill);
                bool canAcquireSkill = ParentCard.SynthesisAcquireSkillAvailable(skill) && ParentCard.CanSynthesisAcquire(skill);

                CanSynthesis.Value = canEnhanceSkill || canAcquireSkill;
                CanEnhance.Value = canEnhanceSkill;
                CanAcquire.Value = canAcquireSkill;
            }
            else
            {
                CanSynthesis.Value = false;
                CanEnhance.Value = false;
                CanAcquire.Value = false;
            }
            

            // SlotOne is the natural slot, so it is never offered as available. It is marked
            // assigned only when ActiveSlot is 0. Every other slot is available when its index is
            // below totalSlots. Example: a card with 2 skills makes SlotTwo available and
            // SlotThree not.
            foreach (SlotID slotID in Enum.GetValues(typeof(SlotID)))
            {
                if (slotID == SlotID.SlotOne)
                {
                    SlotsAvailable[slotID].Value = false;
                    SlotsAssigned[slotID].Value = ActiveSlot == 0;
                } else
                {
                    SlotsAvailable[slotID].Value = (int)slotID < totalSlots;
                    SlotsAssigned[slotID].Value = ActiveSlot == (int)slotID;
                }
            }

            if (iconView != null)
            {
                iconView.Item = skill;
                iconView.SetSynthesisActive(IsInSynthesis.Value);
                iconView.Refresh();
            }
        }

        protected override List<EntityDefinition.Upgrade> GetUpgradeDefinitions()
        {
            return skillUpgrades;
        }

        /// <summary>
        /// Only skills in the default slot report level unlocks. This assumes a skill and an owning
        /// card exist, which CacheSkillUpgrades has already checked.
        /// </summary>
        private bool GetLevelWillUnlock(int level)
        {
            return skill.Value.ActiveSlot == 0 && ParentCard.LevelUnlocksSkill(level);
        }

        public void OnSelect()
        {
            _onSelect();
        }

        /// <summary>
        /// Slot 0 cannot be chosen. Choosing the slot that is already active sends -1 in place of
        /// the slot number.
        /// </summary>
        public void ActivateSkillInSlot(int slotID)
        {
            if (slotID == 0) return;
            if (ActiveSlot == slotID)
            {
                slotID = -1;
            }
            ActivateSkill(Skill, (SlotID)slotID);
        }

        /// <summary>
        /// Does nothing while NetworkBusy is set. Otherwise it marks the item busy until the server
        /// callback arrives, and clears the flag whatever status comes back.
        /// </summary>
        public void ActivateSkill(BattleSkill skill, SlotID slotID)
        {
            if (NetworkBusy.Value == false)
            {
                var request = new Lorsalio.Server.ActivateSkill();
                request.cardId = ParentCard.InventoryId.ToString();
                request.activationSlot = (int)slotID;
                request.skillId = skill.Entity.ID;

                Item.NetworkBusy.Value = true;

                GameServer4X.Send(request, (messageId, status) =>
                {
                    Item.NetworkBusy.Value = false;
                }, true);
            }
        }

        /// <summary>
        /// An assigned cardView always wins and is read again on every access. Otherwise the cached
        /// value is used, and the lookup runs only while it is null.
        /// </summary>
        public Monster ParentCard
        {
            get
            {
                if (cardView != null)
                {
                    parentCard = cardView.Item as Monster;
                }
                if (parentCard == null)
                {
                    GetParentCard();
                }
                return parentCard;
            }
        }

        /// <summary>
        /// The `this != null` check uses Unity's overloaded equality, so a destroyed component
        /// skips the lookup. The search climbs from this object up through its parents to the first
        /// CardView. If that card is not a monster, the inventory is searched for the monster
        /// holding Item.ID, in the fake group when the skill is fake or invalid and in the real
        /// group otherwise.
        /// </summary>
        private void GetParentCard()
        {
            if (this != null && parentCard == null)
            {
                Transform t = transform;
                CardView skillParentCard = null;
                while (t != null && skillParentCard == null)
                {
                    skillParentCard = t.GetComponent<CardView>();
                    t = t.parent;
                }

                if (skillParentCard != null)
                {
                    parentCard = skillParentCard.Item as Monster;
                }

                if (parentCard == null && Item != null)
                {
                    var skill = this.skill.Value;

                    CardInventoryState.Group cardGroup = CardInventoryState.Group.Real;
                    if (skill != null)
                    {
                        if (skill.IsFake || !skill.IsValid)
                        {
                            cardGroup = CardInventoryState.Group.Fake;
                        }
                    }
                    parentCard = CardInventoryState.Instance.FindMonsterWithSkill(Item.ID, cardGroup);
                }
            }
        }

        /// <summary>
        /// Reuses a SkillIconView on the container's first child if there is one; otherwise it
        /// spawns the prefab there. The current skill and synthesis type are then pushed to it.
        /// Enhance is the type used when neither the Acquire nor the Research flag is set.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            if (iconViewPrefab != null && iconViewContainer != null)
            {
                if (iconView == null)
                {
                    if (iconViewContainer.childCount > 0)
                    {
                        iconView = iconViewContainer.GetChild(0).GetComponent<SkillIconView>();
                    }

                    if (iconView == null)
                    {
                        iconView = ObjectUtils.SpawnPrefab(iconViewPrefab, iconViewContainer);
                    }
                }
                iconView.Item = skill.Value;

                var type = SynthesisType.Enhance;
                if (IsAcquire.Value) type = SynthesisType.Acquire;
                else if (IsResearch.Value) type = SynthesisType.Research;
                iconView.SetSynthesisType(type);
            }
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            parentCard = null;
        }

        public void OpenSkillInfoPage()
        {
            var parameters = new SkillInfoPageParameters(skill.Value);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_skill_info, parameters));
        }

        /// <summary>
        /// Fake skills open the info page instead. Real skills close all open pages first, then
        /// open synthesis selection for the owning card.
        /// </summary>
        public void StartSynthesis()
        {
            if (!skill.Value.IsFake)
            {
                DialogSystem.Instance.CloseAllPages();
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_synthesis_selection,
                                                               new SynthesisSelectDialogParameters(ParentCard, Skill)));
            } else
            {
                OpenSkillInfoPage();
            }
        }

        public void ShowUpgradeBreakdown()
        {
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_skill_reward, new EntityBreakdownParameters()
            {
                entity = Item,
                skill = Skill
            }));
        }
    }
}
