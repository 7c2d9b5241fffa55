/*
 * Reports the squad, battle-report and map-tile state of the player's base as bindable flags for
 * UI binding, so tutorial content can react to it. CheckSquadState waits for the base, squad and
 * report singletons, scans the base's squads, then waits on the inherited WaitForValidMapTarget
 * before publishing AttackableTilesRemaining and HasValidData. Two serialized switches let a zero
 * tile count complete the FTUE phase, or a nonzero count reset the current phase step. Otherwise
 * the coroutine starts a fresh copy of itself the next frame, and keeps polling until OnDisable
 * stops all coroutines.
 */
using Lorsalio.Server;
using Lorsalio.UI.Binding;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
    public class FTUEUnitStateChecking : FTUEMapOperation
    {
        /// <summary>
        /// When set, a tile count of zero completes the current FTUE phase and stops polling.
        /// </summary>
        [SerializeField]
        private bool endPhaseIfNoTilesRemain;
        /// <summary>
        /// When set, any remaining attackable tile resets the current phase step and stops polling.
        /// </summary>
        [SerializeField]
        private bool resetPhaseIfTileRemain;

        /// <summary>
        /// Set true after the first full pass, once the tile count has been published.
        /// </summary>
        public readonly Bindable<bool> HasValidData = new Bindable<bool>(false);
        public readonly Bindable<bool> PlayerHasValidUnit = new Bindable<bool>(false);
        public readonly Bindable<bool> UnitIsAttacking = new Bindable<bool>(false);
        public readonly Bindable<bool> UnitIsReturning = new Bindable<bool>(false);
        public readonly Bindable<bool> HasValidReport = new Bindable<bool>(false);
        public readonly Bindable<int> AttackableTilesRemaining = new Bindable<int>();

        private void OnEnable()
        {
            StartCoroutine(CheckSquadState());
        }

        private IEnumerator CheckSquadState()
        {
            yield return BaseState.WaitOnInstance();
            yield return SquadState.WaitOnInstance();
            yield return ReportState.WaitOnInstance();

            List<Squad> squads = SquadState.Instance.GetSquadsInBase(BaseState.Instance.City.ServerId);

            // Running flags for this pass; a squad that is neither deploying nor returning copies
            // them into the bindables.
            bool anyAttacking = false;
            bool anyReturning = false;
            for (int i = 0; i < squads.Count; i++)
            {
                // Squads with no cards are ignored entirely. Order matters: with [idle, deploying]
                // the idle squad writes false and the deploying one then sets true; with
                // [deploying, idle] the idle squad writes the running true back.
                if (squads[i].SquadCards.Count > 0)
                {
                    PlayerHasValidUnit.Value = true;

                    if (squads[i].State == SquadStates.Deploying)
                    {
                        anyAttacking = true;
                        UnitIsAttacking.Value = true;
                    }

                    else if (squads[i].CurrentTask != null && squads[i].State == SquadStates.Returning)
                    {
                        anyReturning = true;
                        UnitIsReturning.Value = true;
                    }

                    else
                    {
                        UnitIsAttacking.Value = anyAttacking;
                        UnitIsReturning.Value = anyReturning;
                    }
                }
            }

            // Any battle log entry marks the report flag; it is only ever set true here.
            if (ReportState.Instance.TotalReportCount[ReportTypes.BattleLog] > 0)
            {
                HasValidReport.Value = true;
            }
            
            yield return StartCoroutine(WaitForValidMapTarget());
            AttackableTilesRemaining.Value = attackableTiles;
            HasValidData.Value = true;

            // With zero tiles and endPhaseIfNoTilesRemain off, control falls through to the
            // polling restart below.
            if(AttackableTilesRemaining.Value == 0)
            { 
                if(endPhaseIfNoTilesRemain)
                {
                    FTUEManager.Instance.PhaseComplete();
                    yield break;
                }
            }
            else if (resetPhaseIfTileRemain)
            {
                FTUEManager.Instance.ResetCurrentPhaseStep();
                yield break;
            }

            // Call until attack completes.
            yield return null;
            // Each restart waits on the three singletons again before rescanning.
            StartCoroutine(CheckSquadState());
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            StopAllCoroutines();
        }
    }
}
