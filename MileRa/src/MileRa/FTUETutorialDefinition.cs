/*
 * Converts a server tutorial definition into its phases in server order, the commands for each
 * phase, and optional per-phase squad travel times. It also finds which loaded tutorial owns a
 * given phase.
 */
using Lorsalio.Server;
using Lorsalio.Localisation;
using Lorsalio.Utils;
using System.Collections.Generic;

namespace MileRa
{
    public class FTUETutorialDefinition
    {
        public readonly FTUETypes Type;
        public readonly List<FTUEPhaseTypes> Phases = new List<FTUEPhaseTypes>();
        public readonly Dictionary<FTUEPhaseTypes, float> PhaseSquadTravelDurationSeconds = new Dictionary<FTUEPhaseTypes, float>(new FTUEPhaseTypesEqualityComparer());
        public readonly DictionaryWithNew<FTUEPhaseTypes, List<FTUECommandDefinition>> Commands = new DictionaryWithNew<FTUEPhaseTypes, List<FTUECommandDefinition>>(new FTUEPhaseTypesEqualityComparer());

        public FTUETutorialDefinition(Lorsalio.Server.FTUETutorialDefinition definition)
        {
            Type = (FTUETypes)definition.type;
            foreach (var phase in definition.phases)
            {
                FTUEPhaseTypes type = (FTUEPhaseTypes)phase.type;
                Phases.Add(type);
                foreach(var commands in phase.commands)
                {
                    // Appends to the phase's command list in server order; this relies on the
                    // DictionaryWithNew indexer yielding a list for a phase not yet seen.
                    Commands[type].Add(new FTUECommandDefinition(commands));
                }
                if(phase.squadTravelDurationSeconds > 0)
                {
                    // Only positive durations are stored, so a missing key means no travel time
                    // was set. Dictionary.Add throws if a phase type with a positive duration
                    // repeats.
                    PhaseSquadTravelDurationSeconds.Add(type, phase.squadTravelDurationSeconds);
                }
            }
        }

        /// <summary>
        /// Returns the first tutorial, in GameDefinitions.FTUETutorialDefinitions order, whose
        /// phases include ftuePhaseType, or null if none does.
        /// </summary>
        public static FTUETutorialDefinition GetTutorial(FTUEPhaseTypes ftuePhaseType)
        {
            FTUETutorialDefinition ftueTutorial = null;
            foreach (var ftuePhase in GameDefinitions.FTUETutorialDefinitions)
            {
                if (ftuePhase.Value.Phases.Contains(ftuePhaseType))
                {
                    ftueTutorial = ftuePhase.Value;
                    break;
                }
            }
            return ftueTutorial;
        }
    }
}
