/*
 * Requests the card inventory from the server on Start, optionally after filtering the overlay to
 * new cards. It then polls each frame until the overlay reports that its cards are loaded, and can
 * then advance the tutorial step. The coroutine handle is kept so that OnDisable can stop the
 * polling.
 */
using Lorsalio.Server;
using Lorsalio.Utils;
using System.Collections;
using UnityEngine;

namespace MileRa
{
    public class FTUECardInventory : MonoBehaviour
    {
        [SerializeField]
        CardDrawRevealOverlay inventoryPage;

        [SerializeField]
        bool stepPhaseWhenCardsAvailable;

        Coroutine waitOnCards;

        public bool OnlyShowNewCards; 

        void Start()
        {
            if(OnlyShowNewCards)
            {
                inventoryPage.FilterCardsByNew();
            }
            RequestInventory request = new RequestInventory();
            GameServer4X.Send(request, null, true);
            waitOnCards = StartCoroutine(WaitUntilCardsLoaded());
        }

        /// <summary>
        /// Start does not run again on re-enable, so once stopped, the wait is not restarted.
        /// </summary>
        private void OnDisable()
        {
            if(waitOnCards != null)
            {
                StopCoroutine(waitOnCards);
            }
        }

        /// <summary>
        /// Ends at once if no page is linked. Otherwise it advances the step using the object's own
        /// name, not a parent-qualified one.
        /// </summary>
        private IEnumerator WaitUntilCardsLoaded()
        {
            if(inventoryPage == null)
            {
                yield break;
            }
            while (!inventoryPage.CardsLoaded.Value)
            {
                yield return null;
            }

            if(stepPhaseWhenCardsAvailable)
            {
                FTUEManager.Instance.IncrementCurrentPhaseStep(gameObject.name);
            }
        }
    }
}
