/*
 * Carries the settings for opening the squad construction page: card type, squad, default base and
 * an optional synthesis (acquire or enhance) flow described by flag, inventory id, skill, stage,
 * type and completion flag. The constructor fills the working fields and copies the same values
 * into matching Original fields. Later code may change the working fields. Restore copies the
 * snapshot back and sets Restored, so a restored page starts from the values it was built with.
 */
using System;
using System.Runtime.InteropServices;
using Lorsalio.UI;

namespace MileRa
{
    [Serializable]
    public class SquadConstructionPageParameters : GuiPageParameters
    {
        // Managed directly
        public CardTypes CardType;
        public string SquadId;
        public string DefaultBaseId;
        public bool Restored;
        public SynthesisType Type = SynthesisType.None;
        public SynthesisType OriginalType = SynthesisType.None;

        public bool Synthesis;
        public string SynthesisCardInventoryId;
        public BattleSkill SynthesisSkill;
        public bool CompleteSynthesisFlow;
        public SynthesisStage Stage;

        public bool OriginalSynthesis;
        public string OriginalSynthesisCardInventoryId;
        public BattleSkill OriginalSynthesisSkill;
        public bool OriginalCompleteSynthesisFlow;
        public SynthesisStage OriginalStage;
        
        /// <summary>
        /// Stage and type default to None through the Optional/DefaultParameterValue attributes, so
        /// callers can omit them just like the trailing C# optional parameters.
        /// </summary>
        public SquadConstructionPageParameters (CardTypes cardType, string squadId, string defaultBaseId, 
                                                [Optional, DefaultParameterValue(SynthesisStage.None)] SynthesisStage stage,
                                                [Optional, DefaultParameterValue(SynthesisType.None)] SynthesisType type,
                                                bool synthesis = false, string synthesisCardInventoryId = null, 
                                                BattleSkill synthesisSkill = null, bool completeSynthesisFlow = false)
        {
            this.CardType = cardType;
            this.SquadId = squadId;
            this.DefaultBaseId = defaultBaseId;

            // Synthesis (Acquire / Enhance) Specifics for starting a Synthesis Flow
            this.Synthesis = synthesis;
            this.SynthesisCardInventoryId = synthesisCardInventoryId;
            this.SynthesisSkill = synthesisSkill;

            this.Stage = stage;
            this.Type = type;

            // Synthesis (Acquire / Enhance) characteristics
            this.CompleteSynthesisFlow = completeSynthesisFlow;

            // Original Values
            this.OriginalSynthesis = this.Synthesis;
            // Snapshot taken after the working fields are set, so each Original field equals its
            // working field at construction time.
            this.OriginalSynthesisCardInventoryId = this.SynthesisCardInventoryId;
            this.OriginalSynthesisSkill = this.SynthesisSkill;
            this.OriginalStage = stage;
            this.OriginalType = type;
            this.OriginalCompleteSynthesisFlow = completeSynthesisFlow;

            // Restored is false for a freshly built instance and is only set to true by Restore.
            this.Restored = false;
        }

        /// <summary>
        /// Copies back the synthesis flag, inventory id, completion flag, stage and type from their
        /// Original fields, marks the instance as restored and always reports success.
        /// SynthesisSkill is not among the fields copied here.
        /// </summary>
        public override bool Restore()
        {
            Restored = true;
            Synthesis = OriginalSynthesis;
            SynthesisCardInventoryId = OriginalSynthesisCardInventoryId;
            CompleteSynthesisFlow = OriginalCompleteSynthesisFlow;
            Stage = OriginalStage;
            Type = OriginalType;

            return true;
        }
    }
}
