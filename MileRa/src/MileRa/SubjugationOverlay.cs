/*
 * Keeps IsSubjugated in step with whether a player has a subjugator. SetUp stores the player's id
 * and sets the first value. While the component is enabled, a coroutine looks the player up again
 * every RefreshRate seconds.
 */
using System.Collections;
using UnityEngine;

namespace MileRa
{
    public class SubjugationOverlay : TileOverlay
    {
        private string playerId;

        public readonly Lorsalio.UI.Binding.Bindable<bool> IsSubjugated = new Lorsalio.UI.Binding.Bindable<bool>();

        private void Awake()
        {
            type = TileOverlayType.Subjugation;
            updateRate = new WaitForSeconds(RefreshRate);
        }

        public void SetUp(Player playerData)
        {
            // A null player leaves the previous id and value unchanged.
            if (playerData != null)
            {
                playerId = playerData.PlayerId;
                IsSubjugated.Value = playerData.Subjugator != null;
            }
        }

        public void OnEnable()
        {
            if (updateState == null)
            {
                updateState = StartCoroutine(UpdateRoutine());
            }
        }

        public void OnDisable()
        {
            if (updateState != null)
            {
                StopCoroutine(updateState);
                updateState = null;
            }
        }

        protected override IEnumerator UpdateRoutine()
        {
            while (true)
            {
                Player cachedPlayer = PlayerState.GetPlayer(playerId);
                // If the player is no longer found, the last known value is kept.
                if (cachedPlayer != null)
                {
                    IsSubjugated.Value = cachedPlayer.Subjugator != null;
                }

                yield return updateRate;
            }
        }
    }
}
