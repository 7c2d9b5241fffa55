/*
 * Input for SynthesisAnimationPage.OnShow. The cards, skills, outcome, animation type and souls
 * gained are displayed, while the Original id fields are what a retry request sends. A null
 * SynthesisType is treated as None by the page.
 */
using Lorsalio.UI;

namespace MileRa
{
    public class SynthesisAnimationPageParameters : GuiPageParameters
    {
        public Card SourceCard;
        public Card DestinationCard;
        public BattleSkill SourceCardSkill;
        public string OriginalSourceCardID = string.Empty;
        public BattleSkill DestinationCardSkill;
        public string OriginalSourceSkillID;
        public string OriginalDestinationCardID = string.Empty;
        public string OriginalDestinationSkillID;

        public SynthesisType? SynthesisType;

        public bool Success;

        public bool IsFakeAnimation;

        public int SoulsGained;
    }
}
