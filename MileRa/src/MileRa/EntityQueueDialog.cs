/*
 * Lists the current upgrades of all entities. The list is refreshed on every entity update event
 * and every half second while the dialog is shown; OnHide undoes both the subscription and the
 * timer.
 */
using Lorsalio.UI;
using System.Collections.Generic;
using UnityEngine;
using Lorsalio.UI.Binding;
using Lorsalio;
using Lorsalio.Localisation;

using System.Collections;

namespace MileRa
{
    /// <summary>
    /// Parameter class for the EntityQueueDialog
    /// </summary>
    public class EntityQueueParameters : GuiPageParameters
    {
        public List<Entity> entities;
    }

    /// <summary>
    /// Dialog listing the entity upgrades currently in progress.
    /// </summary>
    public class EntityQueueDialog : GuiPageContent
    {
        private Coroutine refreshCoroutine;

        public readonly Bindable<List<EntityUpgrade>> CurrentUpgrades = new Bindable<List<EntityUpgrade>>();
        /// <summary>
        /// Reused buffer, cleared and refilled on each refresh and handed to the bindable through
        /// SetListValue.
        /// </summary>
        List<EntityUpgrade> _tempCurrentUpgradesList = new List<EntityUpgrade>();

        /// <summary>
        /// The subscription and coroutine started here must be matched in OnHide, or both outlive
        /// the dialog.
        /// </summary>
        public override void OnShow(GuiPageParameters parameters)
        {
            EntityState.EntitiesUpdated.Add(OnEntityStateUpdated);
            Refresh();
            refreshCoroutine = StartCoroutine(RefreshInSeconds(0.5f));
        }

        public override void OnHide(GuiPageParameters parameters)
        {
            EntityState.EntitiesUpdated.Remove(OnEntityStateUpdated);
            if (refreshCoroutine != null) StopCoroutine(refreshCoroutine);
        }

        private void OnEntityStateUpdated(List<Entity> entities)
        {
            Refresh();
        }

        private void Refresh()
        {
            _tempCurrentUpgradesList.Clear();

            var entities = EntityState.Instance.Entities;            
            for (int i = 0; i < entities.Count; i++)
            {
                var upgrade = entities[i].CurrentUpgrade;
                // Entities without an upgrade in progress are skipped.
                if (upgrade != null) _tempCurrentUpgradesList.Add(upgrade);
            }

            CurrentUpgrades.SetListValue(_tempCurrentUpgradesList);
        }

        private IEnumerator RefreshInSeconds(float seconds)
        {
            var waitForSeconds = new WaitForSeconds(seconds);
            // Runs until OnHide stops it, refreshing every half second so the timers shown keep
            // moving.
            while (true) 
            {
                yield return waitForSeconds;
                Refresh();
            }
        }
    }

}
