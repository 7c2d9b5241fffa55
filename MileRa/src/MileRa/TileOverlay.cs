/*
 * Base for overlays placed on map tiles. Subclasses set their type in Awake and can run a
 * refreshing coroutine through updateState and updateRate. The public members expose spawn,
 * dispose and reparenting hooks along with the tile index the overlay belongs to.
 */
using System.Collections;
using UnityEngine;

namespace MileRa
{
    public class TileOverlay : MonoBehaviour
    {
        public enum TileOverlayType
        {
            ManoeuvreTimer,
            ReinforcedTile,
            DespawnTimer,
            HPBar,
            Protection,
            MapEventTimer,
            NamePlate,
            Entrenchment,
            Subjugation,
            NONE
        }

        [SerializeField]
        protected float RefreshRate = 1;
        protected Coroutine updateState = null;
        protected WaitForSeconds updateRate = null;
        /// <summary>
        /// Stays NONE unless a subclass assigns a type.
        /// </summary>
        protected TileOverlayType type = TileOverlayType.NONE;

        public TileOverlayType OverlayType { get { return type; } }

        public bool IsDisposed { get; protected set; }

        public int ParentTileIndex { get; set; } // Non-persistent index to the tile's gameobject it's being parented to. Should be reset to -1 when not parented (it'll be left at the last value after despawn)

        public void ReparentTo(Transform parent, int tileIndex)
        {
            // Passing false keeps the overlay's local position, rotation and scale relative to the
            // new parent.
            transform.SetParent(parent, false);
            ParentTileIndex = tileIndex;
        }

        public virtual void OnSpawn()
        {
            IsDisposed = false;
        }

        public virtual void OnDispose()
        {
            IsDisposed = true;
            ParentTileIndex = -1;
        }

        protected virtual IEnumerator UpdateRoutine()
        {
            // The default routine yields once and ends. Subclasses that refresh on a loop override
            // it.
            yield return null;
        }
    }
}
