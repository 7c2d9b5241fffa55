using Lorsalio.Websocket;
using Lorsalio.Server;
using Lorsalio.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
    /// <summary>
    /// Holds deployments and map movements of arks, keyed by ark id, and raises a static event
    /// whenever either collection changes.
    /// </summary>
    public class ArkMapState : ServerStateBase<ArkMapState>
    {
        public static event Action DeploymentStateChanged = () => { };
        public Dictionary<string, ArkDeploymentInfo> Deployments = new Dictionary<string, ArkDeploymentInfo>();

        public static event Action MovementStateChanged = () => { };
        public Dictionary<string, ArkMapMovement> Movements = new Dictionary<string, ArkMapMovement>();
        float removalGracePeriod = 5f;

        /// <summary>
        /// Each entry replaces any stored deployment for its ark; an entry missing a start or end
        /// location only removes it, so the server clears a deployment by sending it without
        /// locations.
        /// </summary>
        public void DeploymentReceived(UpdateArkDeployment update)
        {
            int updates = 0;
            foreach (var item in update.deployments) {
                if (Deployments.ContainsKey(item.arkId)) { 
                    updates++;
                    Deployments.Remove(item.arkId);
                }
                if (item.startLocation != null && item.endLocation != null) {
                    Deployments[item.arkId] = new ArkDeploymentInfo(item);
                    updates++;
                }
            }

            // A removal and a re-add of the same ark count as two updates, but listeners are
            // notified only once per message, and not at all when nothing was stored or removed.
            if (updates > 0)
            {
                DeploymentStateChanged();
            }
        }

        /// <summary>
        /// Listeners are notified even when the collections were already empty, so the interface
        /// always redraws after a reset.
        /// </summary>
        protected override void ResetState()
        {
            Deployments.Clear();
            DeploymentStateChanged();

            Movements.Clear();
            MovementStateChanged();
        }

        public void RegionResponseReceived(RegionResponse regionResponse)
        {
            var chunkRect = new Rect();
            // Tile ids map to tile centres, so the bounds shift by half a tile; with a region
            // starting at 10 and a chunk size of 16 the rect spans 9.5 to 25.5.
            chunkRect.xMin = regionResponse.mapRegion.xMin - 0.5f; //GetVectorFromTileID coordinates are in the center of the tile, so we need to shift our bounds
            chunkRect.xMax = chunkRect.xMin + GameDefinitions.GlobalSettingAsInt(GlobalSettings.ChunkSize);
            chunkRect.yMin = regionResponse.mapRegion.yMin - 0.5f;
            chunkRect.yMax = chunkRect.yMin + GameDefinitions.GlobalSettingAsInt(GlobalSettings.ChunkSize);

            //First we clear out the old data that resides in our region
            var removalList = new List<string>();
            // Keys are collected first and removed afterwards because removing from a dictionary
            // while enumerating its keys throws.
            foreach (var movement in Movements.Keys)
            {
                if (chunkRect.Contains(Movements[movement].CurrentPosition()))
                {
                    removalList.Add(movement);
                }
            }
            // Arks that now sit as a base on a tile in this region are also dropped, even if their
            // last predicted position was outside the chunk.
            foreach(var tile in regionResponse.mapRegion.fullTiles)
            {
                var filteredBase = tile.GetFilteredBase();
                if (filteredBase != null && !string.IsNullOrEmpty(filteredBase.baseId))
                {
                    if (filteredBase.baseType == (int)Entities.Ark && Movements.ContainsKey(filteredBase.baseId))
                    {
                        removalList.Add(filteredBase.baseId);
                    }
                }
            }

            foreach(var arkId in removalList)
            {
                Movements.Remove(arkId);
            }

            // Movements from the response replace any surviving entry for the same ark, and every
            // ark in the response schedules its own expiry.
            foreach (var ark in regionResponse.arks)
            {
                var movement = new ArkMapMovement(ark);
                Movements[ark.arkId] = movement;

                // A movement that has already ended gives a negative time left, so the timeout can
                // be below the grace period or negative.
                var timeLeft = movement.EndTime - ServerTime.CurrentTime; 
                bool endingAtCity = !movement.Clamped && BaseState.Instance.City != null && movement.EndLocation.Approximately(BaseState.Instance.City.Location);

                //The server should tell us when the movement is finished, but in case it hangs we do a client predict to make sure it gets removed
                //We do not fire an early removal if the Ark is heading to the player city, as local interpolation of arks moving to the city is nicer while we wait for the server response
                float timeout = (float)timeLeft.TotalSeconds + (endingAtCity ? 0f : removalGracePeriod);
                CoroutineUtils.Delay(ArkMovementEndedHandler(movement.ArkId, movement.EndLocation), timeout);
            }
            MovementStateChanged();
        }

        protected virtual void OnEnable()
        {
            GameServer4X._onArkDeploymentInfoReceived += DeploymentReceived;
            GameServer4X._regionResponse += RegionResponseReceived;
        }
        protected virtual void OnDisable()
        {
            GameServer4X._onArkDeploymentInfoReceived -= DeploymentReceived;
            GameServer4X._regionResponse -= RegionResponseReceived;
        }

        /// <summary>
        /// The handler captures the target at scheduling time; a later movement of the same ark to
        /// a different target survives the old timer.
        /// </summary>
        protected Action ArkMovementEndedHandler(string arkId, Vector2 lastKnownTarget)
        {
            return () =>
            {
                //Since the client can save these moves between predictions, we compare the last target of the ark to figure out
                //if this is the same movement move or a new one that we should leave alone. If the destination is the same then we wipe it out.
                if(Movements.ContainsKey(arkId) && Movements[arkId].EndLocation == lastKnownTarget)
                {
                    Movements.Remove(arkId);
                    MovementStateChanged();
                }
            };
        }
    }
}
