using Lorsalio.UI.Binding;
using UnityEngine;
using UnityEngine.Events;

namespace MileRa
{
    /// <summary>
    /// Returns the upgrade details of an entity currently being upgraded. Useful for showing information
    /// in "upgrade in progress" notifications, for example to tell players how much time remains when upgrading.
    /// </summary>
    public class CurrentUpgradeView : MonoBehaviour
    {
        public readonly Bindable<EntityUpgrade> CurrentUpgrade = new Bindable<EntityUpgrade>();

        /// <summary>
        /// The category of entity the attached component can track the upgrade of.
        /// </summary>
        [SerializeField]
        private EntityCategories category;
        public EntityCategories Category { get { return category; } set { category = value; } }

        /// <summary>
        /// Called when the upgrade queue is empty.
        /// </summary>
        [SerializeField]
        private UnityEvent onQueueEmpty;

        private void OnEnable()
        {
            // Refresh runs straight away so the view is correct before the first update arrives.
            EntityState.EntitiesUpdated.Add(OnEntityStateUpdated);
            Refresh();
        }

        private void OnDisable()
        {
            EntityState.EntitiesUpdated.Remove(OnEntityStateUpdated);
        }

        private void OnEntityStateUpdated(System.Collections.Generic.List<Entity> entities)
        {
            Refresh();
        }

        private void Refresh()
        {
            // Only the first matching entity in the list is shown, even if several of this
            // category are upgrading at once.
            Entity upgradingEntity = EntityState.Instance.Entities.Find(entity => entity.Definition.Category == category && entity.CurrentUpgrade != null);
            CurrentUpgrade.Value = upgradingEntity == null ? null : upgradingEntity.CurrentUpgrade;
            // If the current upgrade is null (queue is empty), notify listeners.
            if (CurrentUpgrade.Value == null) 
            {
                // Raised on every refresh while nothing is upgrading, not only when an upgrade
                // finishes.
                onQueueEmpty.Invoke();
            }
        }
    }
}
