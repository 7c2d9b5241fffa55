/*
 * Shows a health bar and an amount text for a tile. The values come either from a base's hitpoints
 * or from the tile's field HP, chosen in SetUp. RefreshHP runs once from SetUp when the tile has a
 * base, then every RefreshRate seconds from the coroutine. lastKnownHealth caches the displayed
 * value, so the fill and text are only rewritten when it changes. OnDispose clears both views and
 * stops the coroutine so the overlay can be reused.
 */
using System.Collections;
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.UI;
using Image = UnityEngine.UI.Image;
using StringTable = Lorsalio.Localisation.StringTable;

namespace MileRa
{
    public class HPBarOverlay : TileOverlay
    {
        [SerializeField] private TileView tile;
        [SerializeField] private BaseView tileBase;
        [SerializeField] private GameObject HealthBarObject;
        [SerializeField] private Image HealthBarFill;
        [SerializeField] private Text HealthAmountText;
        private bool UseBaseHitPoints = false;
        private string healthBarAmountFormatter;
        private int lastKnownHealth = Lorsalio.Grid.fieldHPUnknown;

        private void Awake()
        {
            type = TileOverlayType.HPBar;

            // Items are cleared before any SetUp, so no stale data shows.
            tile.Item = null;
            tileBase.Item = null;

            updateRate = new WaitForSeconds(RefreshRate);

            healthBarAmountFormatter = StringTable.GetString(Strings.HP_BAR_AMOUNT_FORMAT);
        }

        public void OnEnable()
        {
            if (updateState == null)
            {
                updateState = this.StartCoroutine(UpdateRoutine());
            }
        }

        public override void OnDispose()
        {
            base.OnDispose();
            tile.Item = null;
            tileBase.Item = null;
            lastKnownHealth = 0;

            if (updateState != null)
            {
                StopCoroutine(updateState);
                updateState = null;
            }
        }

        public void SetUp(Tile tileData)
        {
            // This is reset first so a reused overlay on a tile without a base falls back to field
            // HP.
            UseBaseHitPoints = false;

            tile.Item = tileData;

            if (tileData.TileBase != null)
            {
                tileBase.Item = new Base(tileData.TileBase, tileData.Location);
                var type = tileBase.Type.Value;
                UseBaseHitPoints = Base.UseBaseHitPoints(type, tileBase.SubType.Value);
                RefreshHP();
            }

        }

        protected override IEnumerator UpdateRoutine()
        {
            while (true)
            {
                RefreshHP();

                yield return updateRate;
            }
        }

        private void RefreshHP()
        {
            if (UseBaseHitPoints)
            {
                tileBase.RefreshHitPoints();
                
                HealthBarObject.SetActive(tileBase.Item != null && tileBase.ShowHPBar.Value);

                if (HealthBarObject.activeSelf)
                {
                    var armour = tileBase.Hitpoints.Value;

                    // For the local player's own base, the estimate from BaseState is used when
                    // available, floored to an int, in place of the view's hitpoints.
                    if (tileBase.Item.PlayerId == MileRa.PlayerState.me.PlayerId)
                    {
                        var baseViz = MonoSingleton<BaseState>.Instance.GetBase(tileBase.Item.ServerId);
                        if (baseViz != null)
                        {
                            armour = Mathf.FloorToInt(baseViz.GetEstimatedHitpoints());
                        }
                    }

                    // For example, 45 of 60 gives a fill of 0.75 and a text formatted with 45 and
                    // 60. An unchanged value skips both writes.
                    if (lastKnownHealth != armour)
                    {
                        lastKnownHealth = armour;
                        var percentage = (float) (lastKnownHealth) / (float) tileBase.MaxHitpoints.Value;
                        HealthBarFill.fillAmount = percentage;
                        HealthAmountText.text = string.Format(healthBarAmountFormatter, lastKnownHealth,
                            tileBase.MaxHitpoints.Value);
                    }
                }
            }
            else
            {
                // The bar is hidden when no tile is set or the view says not to show it.
                HealthBarObject.SetActive(tile.Item != null && tile.ShowHPBar.Value);
                if (HealthBarObject.activeSelf && lastKnownHealth != tile.FieldHP.Value)
                {
                    lastKnownHealth = tile.FieldHP.Value;
                    var percentage = (float) (lastKnownHealth) / (float) tile.TotalFieldHP.Value;

                    HealthBarFill.fillAmount = percentage;
                    HealthAmountText.text = string.Format(healthBarAmountFormatter, lastKnownHealth,
                        tile.TotalFieldHP.Value);
                }
            }
        }

    }
}
