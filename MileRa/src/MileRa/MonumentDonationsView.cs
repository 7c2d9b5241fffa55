/*
 * Requests the monument donation records each time the view is enabled and shows Loading until the
 * monument state's update event fires. It then copies the records into a fresh list and publishes
 * their count. Disabling empties the list and unsubscribes.
 */
using System.Collections.Generic;
using UnityEngine;
using Lorsalio.UI.Binding;
using Lorsalio.Server;

namespace MileRa
{
    public class MonumentDonationsView : MonoBehaviour
    {
        public Bindable<bool> Loading = new Bindable<bool>(true);
        public Bindable<int> NumberOfResults = new Bindable<int>(0);
        public Bindable<List<DonationRecord>> DonationsList = new Bindable<List<DonationRecord>>();

        protected void OnEnable()
        {
            Loading.Value = true;

            // The handler is subscribed before the request is sent, so an early response is not
            // missed.
            MonumentState._onDonationRecordsUpdate += OnDonationRecordsResponse;

            GameServer4X.Send(new RequestMonumentDonationRecords());
        }

        protected void OnDisable()
        {
            ClearDonationResults();
            MonumentState._onDonationRecordsUpdate -= OnDonationRecordsResponse;
        }

        private void OnDonationRecordsResponse()
        {
            Loading.Value = false;
            // A new list is bound, so later changes to the state's own list do not alter what is
            // shown.
            DonationsList.Value = new List<DonationRecord>(MonoSingleton<MonumentState>.Instance.DonationRecords);
            NumberOfResults.Value = DonationsList.Value.Count;
        }

        public void ClearDonationResults()
        {
            DonationsList.Value = new List<DonationRecord>();
        }
    }
}
