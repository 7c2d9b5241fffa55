/*
 * Carries the card and battle skill for ResearchPage. Either one may be left null when its view is
 * absent.
 */
using System;
using Lorsalio.UI;
using UnityEngine;

namespace MileRa {
    [Serializable]
    public class ResearchPageParameters : GuiPageParameters {
        public Card Card;

        public BattleSkill Skill;

        public ResearchPageParameters(Card card, BattleSkill skill) {
            this.Card = card;
            Skill = skill;
        }
    }
}
