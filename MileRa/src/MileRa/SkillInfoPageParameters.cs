/*
 * Carries the battle skill that SkillInfoPage shows and can bookmark.
 */
using System;
using Lorsalio.UI;
using UnityEngine;

namespace MileRa {
    [Serializable]
    public class SkillInfoPageParameters : GuiPageParameters {
        public BattleSkill Skill;
        public SkillInfoPageParameters (BattleSkill skill) {
            Skill = skill;
        }
    }
}
