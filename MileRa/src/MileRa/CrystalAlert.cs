/*
 * Drives a building's crystal-collection alert. It takes its building from the enclosing
 * BuildingTileValidator, polls every half crystal tick to recompute collectable crystals, and sets
 * CanCollect once the count reaches the global minimum, firing OnAlertReady only on that rising
 * edge. Collect sends a CollectCrystals request: on success EndCollect runs after hideAfterSeconds
 * and resource emission is queued, while on failure polling resumes. Entity updates from
 * EntityState replace the held building when IDs match. refreshCoroutine holds the single polling
 * loop, which RestartTimedRefresh stops before starting a new one.
 */
namespace MileRa
{
    using Lorsalio.UI.Binding;
    using UnityEngine;
    using Lorsalio.Server;
    using Lorsalio.Websocket;
    using System.Collections;
    using System.Collections.Generic;
    
    public class CrystalAlert : Alert
    {
        [SerializeField]
        private QueueEmittableResources emittableResourceQueue;

        /// <summary>
        /// Seconds per crystal tick, read from global settings on each enable.
        /// </summary>
        private int crystalTickSeconds;

        public Bindable<EntityUpgrade> CurrentUpgrade = new Bindable<EntityUpgrade>();
        public Bindable<ResourceAmount> CrystalResourceAmount = new Bindable<ResourceAmount>();
        public Bindable<int> CrystalsToCollect = new Bindable<int>();
        public Bindable<bool> CanCollect = new Bindable<bool>(false);
        public Bindable<bool> IsCollecting = new Bindable<bool>(false);

        [SerializeField]
        float hideAfterSeconds = 2f;

        private Coroutine refreshCoroutine;

        /// <summary>
        /// Null until Refresh finds a validator in a parent; after that OnEntitiesUpdated keeps it
        /// current.
        /// </summary>
        private Bindable<Entity> building = new Bindable<Entity>();

        private void Start()
        {
            IsCollecting.Value = false;
            CrystalResourceAmount.Value = new ResourceAmount(Resources.CrystalTickets, 0, 0, 0);
        }

        private void OnEnable()
        {
            crystalTickSeconds = GameDefinitions.GlobalSettingAsInt(GlobalSettings.CrystalsResourceTickSeconds);
            EntityState.EntitiesUpdated.Add(OnEntitiesUpdated);
            
            Refresh();
            // Polls at half the tick; for example a 61-second tick refreshes every 30.5 seconds,
            // since the division is done in floats.
            refreshCoroutine = RestartTimedRefresh(crystalTickSeconds / 2f);
        }

        private void OnDisable()
        {
            EntityState.EntitiesUpdated.Remove(OnEntitiesUpdated);

            // Disabling mid-collect finishes the collect at once instead of waiting for the
            // delayed EndCollect.
            if (IsCollecting.Value)
            {
                EndCollect();
            }

            if (refreshCoroutine != null)
            {
                StopCoroutine(refreshCoroutine);
            }
        }

        /// <summary>
        /// Swaps in the updated entity with the same ID and stops at the first match.
        /// </summary>
        private void OnEntitiesUpdated(List<Entity> entities)
        {
            if (building.Value != null)
            {
                for (int i = 0; i < entities.Count; i++)
                {
                    var entity = entities[i];
                    if (entity.ID == building.Value.ID)
                    {
                        building.Value = entity;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null on an inactive object, because Unity can't start coroutines there.
        /// </summary>
        private Coroutine RestartTimedRefresh(float seconds)
        {
            if (refreshCoroutine != null)
            {
                StopCoroutine(refreshCoroutine);
            }

            if (gameObject.activeInHierarchy)
            {
                return StartCoroutine(RefreshInSeconds(seconds));
            }
            return null;
        }

        /// <summary>
        /// Loops until stopped, with the first refresh coming one interval after start.
        /// </summary>
        private IEnumerator RefreshInSeconds(float seconds)
        {
            var interval = new WaitForSeconds(seconds);
            while (true)
            {
                yield return interval;
                Refresh();
            }
        }

        /// <summary>
        /// The first call with no building only resolves it from the validator; the crystal count
        /// is computed on the next poll.
        /// </summary>
        private void Refresh()
        {
            if (building.Value != null)
            {
                RecalculateCrystals();
            }
            else if (GetComponentInParent<BuildingTileValidator>() != null)
            {
                building.SetValue(GetComponentInParent<BuildingTileValidator>().Building);
            }
        }

        private void RecalculateCrystals()
        {
            // While collecting, the count isn't recomputed; polling is just rescheduled every
            // hideAfterSeconds.
            if (IsCollecting.Value)
            {
                refreshCoroutine = RestartTimedRefresh(hideAfterSeconds);
                return;
            }

            CrystalsToCollect.Value = CollectCrystalsDialog.CalculateCrystalsAvailable(building.Value);

            // The amount object is changed in place, so MarkChanged is needed for bindings to
            // notice.
            CrystalResourceAmount.Value.SetAmount(CrystalsToCollect.Value);
            CrystalResourceAmount.MarkChanged();

            bool previousState = CanCollect.Value;
            CanCollect.Value = CrystalsToCollect.Value >= GameDefinitions.GlobalSettingAsInt(GlobalSettings.CrystalsMinimumToCollect);

            if (!previousState && CanCollect.Value)
            {
                OnAlertReady.Invoke();
            }
        }

        public override void Collect()
        {
            if (CanCollect.Value)
            {
                CollectCrystals collect = new CollectCrystals();
                collect.residenceId = building.Value.ID;
                collect.estimatedCrystals = CrystalsToCollect.Value;

                IsCollecting.Value = true;
                CanCollect.Value = false;

                // CanCollect was cleared above, so a second Collect does nothing while this
                // request is pending.
                GameServer4X.Send(collect, (messageId, status) =>
                {
                    // Status 0 ends the collect after hideAfterSeconds; other statuses return to
                    // normal polling so the crystals can be collected again.
                    if (status == Ack.STATUS_SUCCESS)
                    {
                        Invoke("EndCollect", hideAfterSeconds);
                        emittableResourceQueue.Queue();
                    }
                    else
                    {
                        IsCollecting.Value = false;
                        refreshCoroutine = RestartTimedRefresh(crystalTickSeconds / 2f);
                    }
                }
                , true);
            }
        }

        /// <summary>
        /// Resets the count, signals completion, and resumes half-tick polling.
        /// </summary>
        private void EndCollect()
        {
            IsCollecting.Value = false;
            CrystalsToCollect.Value = 0;

            OnAlertComplete.Invoke();

            refreshCoroutine = RestartTimedRefresh(crystalTickSeconds / 2f);
        }
    }
}
