/*
 * Keeps a building info view in step with the shared entity state, refreshing on entity events and
 * every second while enabled. OnEnable first catches up on the current entity list, then
 * subscribes to update and destroy events and starts the timed refresh; OnDisable unsubscribes and
 * stops it, so the handlers only run while the view is active. ShowName and ShowBackground are
 * bindables that other code can set through the write-only setter properties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using MileRa;
using UnityEngine;
using UnityEngine.UI;

public class AdditionalBuildingInfoView : NetworkItemView<Entity> {
    [SerializeField] protected Canvas canvas;
    protected Coroutine refreshCoroutine;

    public readonly Bindable<bool> ShowName = new Bindable<bool>();
    public readonly Bindable<bool> ShowBackground = new Bindable<bool>();

    public bool ShowNameSetter {
        set { ShowName.Value = value; }
    }

    public bool ShowBackgroundSetter{
        set { ShowBackground.Value = value; }
    }

    protected virtual void OnEntitiesUpdated(List<Entity> entities) {

        if (Item is null)
            return;

        // Matches by IsSameEntity rather than by reference, then swaps in the newer instance so
        // Refresh shows the updated data.
        Entity e = entities.Find(e => e.IsSameEntity(Item));
        if (e is not null) {
            Item = e;
            this.Refresh();
        }
    }

    /// <summary>
    /// When multiple research buildings/trees destroyed. e.g. resetting colony
    /// </summary>
    protected virtual void OnEntitiesDestroyed(List<Entity> entities) {

        if (Item is null)
            return;

        // Reset research tree level
        Entity e = entities.Find(e => e.IsSameEntity(Item));
        if (e is not null) {
            // Only research trees are reset, to a fresh entity of the same type; no Refresh is
            // called here, so the one-second loop shows the change.
            if (Item.Definition.Category == EntityCategories.ResearchTree)
                Item = new(Item.Type);
        }
    }

    protected override void OnEnable() {
        base.OnEnable();
        // Applies the current entities right away, since any updates raised while the view was
        // disabled were never received.
        OnEntitiesUpdated(EntityState.Instance.Entities);
        EntityState.EntitiesUpdated.Add(OnEntitiesUpdated);
        EntityState.EntitiesDestroyed.Add(OnEntitiesDestroyed);
        // The first timed refresh happens one second after enabling, then one follows every
        // second.
        this.refreshCoroutine = StartCoroutine(RefreshInSeconds(1));

        if (canvas != null) {
            canvas.enabled = false;
            canvas.enabled = true;
        }
    }

    protected override void OnDisable() {
        base.OnDisable();
        EntityState.EntitiesUpdated.Remove(OnEntitiesUpdated);
        EntityState.EntitiesDestroyed.Remove(OnEntitiesDestroyed);
        if (refreshCoroutine != null)
            StopCoroutine(refreshCoroutine);
    }

    protected IEnumerator RefreshInSeconds(float seconds) {
        var interval = new WaitForSeconds(seconds);
        // Never exits on its own; it ends only through StopCoroutine in OnDisable or when Unity
        // stops the object's coroutines. One WaitForSeconds instance is reused for every wait.
        while (true) {
            yield return interval;
            this.Refresh();
        }
    }
}
