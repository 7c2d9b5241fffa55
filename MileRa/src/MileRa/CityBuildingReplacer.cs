/*
 * Swaps the player's own city tile for a replacement prefab and strips overlays from tutorial
 * defender cities as map tiles are created. On enable it waits until both the map view and the
 * local player state exist, then hooks into the map's post-creation callback. On disable it stops
 * that wait and unhooks.
 */
using System.Collections;
using System.Collections.Generic;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
    public class CityBuildingReplacer : MonoBehaviour
    {
        [SerializeField] private GameObject replacementPrefab;

        private void OnEnable()
        {
            StartCoroutine(WaitOnPlayerCity());
        }

        private void OnDisable()
        {
            StopAllCoroutines();
            MapView.Instance.PostTileCreationActions -= IntroFTUEActions;
        }

        IEnumerator WaitOnPlayerCity()
        {
            if (MapView.Instance == null)
            {
                yield return MapView.WaitOnInstance();
            }

            while (PlayerState.me == null)
            {
                yield return null;
            }
            // The handler is attached before ReRequestVisibleArea is called, so it is already
            // registered for any tile creation that call leads to.
            MapView.Instance.PostTileCreationActions += IntroFTUEActions;
            MapView.Instance.ReRequestVisibleArea();
        }
        
        public void IntroFTUEActions(SimpleTileView tileView)
        {
            // Empty tiles, cities owned by other players and all other building types are ignored.
            if (tileView.Tile == null || tileView.Tile.BuildingType == Entities.None)
            {
                return;
            }
            if (tileView.Tile.BuildingType == Entities.City)
            {
                if (tileView.Tile.OccupiedBy == TileStates.Mine)
                {
                    ReplacePlayerCity(tileView);
                }
            }
            else
            {
                if (tileView.Tile.BuildingType == Entities.FTUEDefenderCity)
                {
                    RemoveDespawnTimer(tileView.gameObject);
                }
            }
        }

        private void ReplacePlayerCity(SimpleTileView tileView)
        {
            // Every transform under the tile view goes into the queue, its own first. After the
            // root is dropped, each remaining descendant is detached from the hierarchy and handed
            // back to the pool.
            var children = new Queue<Transform>(tileView.GetComponentsInChildren<Transform>());
            children.Dequeue(); // Removes self
            while (children.Count > 0)
            {
                var child = children.Dequeue();
                child.SetParent(null, false);
                TilePool.Instance.Dispose(child);
            }

            var tile = tileView.Tile;
            // The emptied tile then gets a fresh edgeless base, the prefab and, where allowed, a
            // name plate, all parented to the tile view.
            TilePool.Instance.GetMapBase(TerrainValidator.CalculateCRC(Terrains.Base, tile.TileBottomSubType, tile.DegradationLevel, MapData.Edges.None), tileView.transform, tile.DetermineIfCapturable());
            ObjectUtils.SpawnPrefab(replacementPrefab, tileView.transform);
            MapView.Instance.AddNamePlateIfAble(tile, tileView.transform);
        }

        private void RemoveDespawnTimer(GameObject castle)
        {
            var despawnTimer = castle.GetComponentInChildren<ObjectiveDespawnTimer>();
            // The timer only serves as a marker: once one is found, all of the castle's tile
            // overlays are disposed.
            if (despawnTimer != null)
            {
                TilePool.Instance.DisposeOfTileOverlays(castle);
            }
        }
    }
}
