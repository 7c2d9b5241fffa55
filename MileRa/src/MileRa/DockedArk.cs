/*
 * Publishes bindable state for the ark at a dock building: its size, whether it is docked, and
 * whether it can deploy. The dock entity comes from the tile validator, and the ark base is looked
 * up by that entity's ID. Values are recomputed on enable, again at the end of the first frame,
 * and whenever a base or entity update includes the dock's ID.
 */
using System.Collections;
using Lorsalio.Server;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
    public class DockedArk : MonoBehaviour
    {
        public readonly Bindable<ArkSizes> ArkSize = new Bindable<ArkSizes>();

        public readonly Bindable<bool> Docked = new Bindable<bool>();

        public readonly Bindable<bool> CanDeploy = new Bindable<bool>();

        [SerializeField]
        private BuildingTileValidator tileValidator;

        private Entity Dock
        {
            get { return tileValidator.Building; }
        }

        private Base GetArk()
        {
            // Null when the validator tile holds no building.
            return
                Dock == null ? null : BaseState.Instance.GetBaseFromEntity(Dock.ID);
        }

        private void Awake()
        {
            StartCoroutine(DoOnAwake());
        }

        private void OnEnable()
        {
            UpdateArkSize();
            BaseState._onUpdateBaseStates += BasesRefresh;
            EntityState.EntitiesUpdated.Add(EntitiesRefresh);
        }

        private void OnDisable()
        {
            BaseState._onUpdateBaseStates -= BasesRefresh;
            EntityState.EntitiesUpdated.Remove(EntitiesRefresh);
        }

        private IEnumerator DoOnAwake()
        {
            // A second update at the end of the frame picks up a dock or base that was not yet
            // available during OnEnable.
            yield return new WaitForEndOfFrame();
            UpdateArkSize();
        }

        private void BasesRefresh(UpdateBaseStates update = null)
        {
            if (Dock != null)
            {
                // Only updates that include the dock's own base cause a recompute.
                if (update.bases.Exists(b => b.entityId == Dock.ID))
                {
                    UpdateArkSize();
                }
            }
        }

        private void EntitiesRefresh(System.Collections.Generic.List<Entity> entities = null)
        {
            if (Dock != null)
            {
                if (entities.Exists(e => e.ID == Dock.ID))
                {
                    UpdateArkSize();
                }
            }
        }

        private void UpdateArkSize()
        {
            var ark = GetArk();

            if (ark == null)
            {
                // Without an ark, all three bindables keep their previous values.
                return;
            }

            if (ark.ArkState == ArkStates.Docked)
            {
                // Size comes from the ark level definition indexed by upgrade level, and it is set
                // only while docked, so an undocked ark keeps its last size.
                ArkSize.Value = GameDefinitions.ArkLevelDefinitions[ark.UpgradeLevel].Size;
                Docked.Value = true;
                CanDeploy.Value = ark.CanDeploy();
            }
            else
            {
                Docked.Value = false;
                CanDeploy.Value = ark.CanDeploy();
            }
        }
    }
}
