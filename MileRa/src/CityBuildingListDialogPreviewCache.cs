/*
 * Keeps one spawned building preview per Entities value under a shared holder object, and moves
 * that holder into whichever UI slot asks for a preview, so each preview is spawned once and then
 * reused. EnablePreview hides the previous preview when a different type is requested. It then
 * finds or spawns the preview for the requested type, reparents the holder under the slot's first
 * child and activates that preview. DisablePreview only deactivates the current preview and keeps
 * it cached. Awake must run before EnablePreview, because it creates the holder.
 */
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.Utils;
using MileRa;
using UnityEngine;

public class CityBuildingListDialogPreviewCache : MonoBehaviour
{
    private class PreviewEntry
    {
        public Entities entities;
        public GameObject preview;

        public PreviewEntry(Entities entities, GameObject preview)
        {
            this.entities = entities;
            this.preview = preview;
        }
    }

    private PreviewEntry currentPreview;
    private GameObject previewCacheParent;

    /// <summary>
    /// Grows by one entry per distinct Entities value that has a prefab; entries are never removed,
    /// so each spawned preview stays cached.
    /// </summary>
    private List<PreviewEntry> previewList = new List<PreviewEntry>();

    protected void Awake()
    {
		this.previewCacheParent = new GameObject("PreviewCacheParent");
    }

    public void EnablePreview(Entities entities, Transform slot)
    {
        // The slot must have at least one child, because the preview holder is placed under child
        // 0.
        Transform previewParent = slot.GetChild(0);
        this.previewCacheParent.SetActive(true);
        if (this.currentPreview != null && this.currentPreview.entities != entities)
        {
            this.DisablePreview();
        }
        // If there is no cached entry and no prefab exists for this type, currentPreview stays
        // null, the assertion below fires, and nothing is shown.
        this.currentPreview = this.previewList.Find((PreviewEntry x) => x.entities == entities);
        if (this.currentPreview == null)
        {
            CityTilePreview prefab = null;
            prefab = BundleRegistry.GetBuildingPreviewPrefab(entities);
            if (prefab != null)
            {
                GameObject preview = ObjectUtils.SpawnPrefab(prefab.gameObject, this.previewCacheParent.transform);
                PreviewEntry previewEntry = new PreviewEntry(entities, preview);
                this.previewList.Add(previewEntry);
                this.currentPreview = previewEntry;
            }
        }
        HLAssert.True(this.currentPreview != null, "Expected to have a valid tile preview for: " + entities.ToString());
        if (this.currentPreview != null)
        {
            // Passing false keeps the holder's local position, rotation and scale, so the preview
            // sits at the slot's origin instead of keeping its world placement.
            this.previewCacheParent.transform.SetParent(previewParent, false);
            if (!this.currentPreview.preview.activeInHierarchy)
            {
                this.currentPreview.preview.SetActive(true);
            }
        }
    }

    public void DisablePreview()
    {
        if (this.currentPreview != null && this.currentPreview.preview.activeInHierarchy)
        {
            this.currentPreview.preview.SetActive(false);
        }
    }
}
