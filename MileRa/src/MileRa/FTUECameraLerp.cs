/*
 * Moves the map camera to a tutorial point of interest when the component is enabled. A coroutine
 * waits for MapView, PlayerState and the local player to exist, then disables the MapCamera
 * component. It then polls each frame until the tile at the chosen point plus targetOffset exists,
 * and passes that tile's world position to the base Move. When the base lerp finishes,
 * onAnimationComplete is invoked before the base completion handling runs.
 */
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.Events;

namespace MileRa
{
    public class FTUECameraLerp : CameraLerp
    {
        public enum FTUEPointOfInterest
        {
            CrashedArk,
            AttackableTile,
            DefenderCity
        }

        [SerializeField]
        MapCamera mapCamera;

        [SerializeField]
        FTUEPointOfInterest pointOfInterest = FTUEPointOfInterest.AttackableTile;

        [SerializeField]
        Vector2 targetOffset;

        [SerializeField]
        UnityEvent onAnimationComplete = new UnityEvent();
        

        private void OnEnable()
        {
            HLAssert.True(mapCamera != null, "FTUECameraLerp.MapCamera on " + gameObject.name + " has not been set");
            StartCoroutine(WaitForData());
        }

        /// <summary>
        /// Keeps only x and y. The z value is dropped.
        /// </summary>
        public void SetTargetOffset(Vector3 offset)
        {
            targetOffset = new Vector2(offset.x, offset.y);
        }

        System.Collections.IEnumerator WaitForData()
        {
            yield return MapView.WaitOnInstance();
            yield return PlayerState.WaitOnInstance();
            while(PlayerState.me == null)
            {
                yield return null;
            }

            mapCamera.enabled = false;
            SimpleTileView tileView = GetWorldCoordinatesForPOI();
            // Polls once per frame because the tile may not be loaded yet. The loop has no limit,
            // so the move waits for as long as the tile is missing.
            while(tileView == null)
            {
                tileView = GetWorldCoordinatesForPOI();
                yield return null;
            }
            
            Move(mapCamera.Camera, tileView.transform.position);
        }

        /// <summary>
        /// Returns a tile view rather than coordinates. CrashedArk uses the player's city location,
        /// AttackableTile the first map target and DefenderCity the last one. Both target cases
        /// need a non-empty MapTargets list. The offset is added before truncation, so target
        /// (10,4) with offset (1,-2) gives tile (11,2).
        /// </summary>
        private SimpleTileView GetWorldCoordinatesForPOI()
        {
            Vector2 actualPOI = new Vector2();
            switch (pointOfInterest)
            {
                case FTUEPointOfInterest.CrashedArk:
                    actualPOI = PlayerState.me.CityLocation;                   
                    break;
                case FTUEPointOfInterest.AttackableTile:
                    actualPOI = PlayerState.me.MapTargets[0];
                    break;
                case FTUEPointOfInterest.DefenderCity:
                    actualPOI = PlayerState.me.MapTargets[PlayerState.me.MapTargets.Count - 1]; // The last tile in the list is the end goal for the flow
                    break;                
                default:
                    break;
            }
            
            actualPOI += targetOffset;

            return MapView.Instance.GetTile((int)actualPOI.x, (int)actualPOI.y);
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        /// <summary>
        /// Listeners are notified before the base class finishes its own completion handling.
        /// </summary>
        protected override void OnLerpComplete()
        {
            onAnimationComplete.Invoke();
            base.OnLerpComplete();
        }
    }
}
