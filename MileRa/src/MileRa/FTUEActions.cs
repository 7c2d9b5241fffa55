/*
 * Runs tutorial actions that UI or scene events call, and passes most of them on to
 * FTUEManager.Instance. On enable the component publishes a parent-qualified name for its object
 * and an active flag through Bindables. Step and scene requests send that name along.
 * IncrementCurrentPhase either completes the phase, keeping CompletingPhase true until the
 * acknowledgement callback clears it, or advances one step. AttackTileWithFTUEUnit picks a squad
 * in the player's base and sends it to attack the linked tile.
 */
using UnityEngine;
using System.Collections.Generic;
using Lorsalio.Server;
using Lorsalio.Websocket;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;

namespace MileRa
{
    public class FTUEActions : MonoBehaviour
    {
        [SerializeField]
        TileView tileView;

        public readonly Bindable<bool> GameObjectActive = new Bindable<bool>();
        public readonly Bindable<string> GameObjectName = new Bindable<string>();
        public readonly Bindable<bool> CompletingPhase = new Bindable<bool>();

        /// <summary>
        /// Counts the map target tiles whose OccupiedBy is not Mine and returns true if any remain.
        /// For example, three targets with one not yet taken gives a count of 1 and returns true.
        /// An empty target list returns false. Each target coordinate is truncated to int and must
        /// resolve to a tile view, because the result of GetTile is used directly.
        /// </summary>
        public bool CheckRemainingAttackableTiles()
        {
            int amountUntouched = 0;
            for(int i = 0; i < PlayerState.me.MapTargets.Count; ++i)
            {
                SimpleTileView ftueTile = MapView.Instance.GetTile((int)PlayerState.me.MapTargets[i].x,(int)PlayerState.me.MapTargets[i].y);
                if(ftueTile.Tile.OccupiedBy != TileStates.Mine)
                {
                    ++amountUntouched;
                }
            }

            return amountUntouched > 0;
        }

        /// <summary>
        /// Starts a tutorial by passing its first phase to PhaseComplete with no callback. A
        /// tutorial with no phases does nothing. The type must be a key in FTUETutorialDefinitions,
        /// because the dictionary indexer is used.
        /// </summary>
        public void StartTutorial(FTUETypes type)
        {
            FTUETutorialDefinition tutorialDef = GameDefinitions.FTUETutorialDefinitions[type];
            if(tutorialDef.Phases.Count > 0)
            {
                FTUEManager.Instance.PhaseComplete(null, tutorialDef.Phases[0]);
            }
        }

        /// <summary>
        /// Passing true raises CompletingPhase before the request is sent, and OnPhaseCompleteAck
        /// lowers it again. Passing false advances one step, identified by the name that OnEnable
        /// stored.
        /// </summary>
        public void IncrementCurrentPhase(bool phaseComplete)
        {
            if(phaseComplete)
            {
                CompletingPhase.Value = true;
                FTUEManager.Instance.PhaseComplete(OnPhaseCompleteAck, null);
            }
            else
            {
                FTUEManager.Instance.IncrementCurrentPhaseStep(GameObjectName.Value);
            }
        }

        /// <summary>
        /// The status is ignored, so a failed completion also clears the pending flag.
        /// </summary>
        void OnPhaseCompleteAck(int status)
        {
            CompletingPhase.Value = false;
        }

        public void IncrementCurrentStep()
        {
            IncrementCurrentPhase(false);
        }

        public void SetCurrentStep(int step)
        {
            FTUEManager.Instance.SetCurrentPhaseStep(step);
        }

        /// <summary>
        /// The bool lets a toggle-style event call this method. A false value does nothing.
        /// </summary>
        public void ResetCurrentPhaseStep(bool on)
        {
            if(on)
            {
                FTUEManager.Instance.ResetCurrentPhaseStep();
            }
        }

        public void LoadSceneID(GuiPageIdentifier page)
        {
            FTUEManager.Instance.LoadSceneID(page, GameObjectName.Value);
        }

        /// <summary>
        /// Builds "Parent/Child" when the object has a parent. For example, "Button" under "Panel"
        /// gives "Panel/Button". An object without a parent uses just its own name.
        /// </summary>
        private void OnEnable()
        {
            if(transform.parent != null)
            {
                GameObjectName.Value = transform.parent.name + "/" + gameObject.name;
            }
            else
            {
                GameObjectName.Value = gameObject.name;
            }
            GameObjectActive.Value = true;
            
        }

        private void OnDisable()
        {
            GameObjectActive.Value = false;
        }

        public void AttackTileWithFTUEUnit()
        {
            if(tileView == null)
            {
                HLOutput.LogError("A valid TileView must be linked to FTUEActions on game object: " + gameObject.name);
                return;
            }

            AttackMoveSquad attack = new AttackMoveSquad();

            List<Squad> squadsInBase = SquadState.Instance.GetSquadsInBase(BaseState.Instance.City.ServerId);
            bool squadFound = false;

            // Takes the first squad that has at least one card and is not Deploying. Empty squads
            // are skipped, but if the last squad in the list is empty, the method logs and returns
            // inside the loop.
            for (int i = 0; i < squadsInBase.Count; ++i)
            {
                if (squadsInBase[i].SquadCards.Count > 0)
                {
                    if(squadsInBase[i].State != SquadStates.Deploying)
                    {
                        attack.squadId = squadsInBase[i].SquadId;
                        squadFound = true;
                        break;
                    }
                }else
                {
                    // An empty squad only ends the search when it is the last one. A squad that is
                    // still deploying never triggers this, so that case is caught after the
                    // search.
                    if(i == squadsInBase.Count - 1)
                    {
                        HLOutput.LogError("No non-deployed squad to send");
                        return;
                    }
                }
            }
            

            // Handles the cases the loop falls through on: an empty squad list, or squads that
            // have cards but are all deploying.
            if(!squadFound)
            {
                HLOutput.LogError("No non-deployed squad to send");
                return;
            }

            // The tile's float location is truncated to int for the destination coordinate.
            Coord destination = new Coord();
            destination.x = (int)tileView.Location.Value.x;
            destination.y = (int)tileView.Location.Value.y;
            attack.destination = destination;
            attack.attackLandOnly = false;

            // The tile info overlay is hidden only on a success status. Any other status leaves
            // the overlay open.
            GameServer4X.Send(attack, (messageId, status) => 
            {
                if (status == Ack.STATUS_SUCCESS)
                {
                    OverlaySystem.Instance.HidePage(GuiPageIdentifier.s_overlay_map_tile_info);
                }
            }, true);
        }
    }
}
