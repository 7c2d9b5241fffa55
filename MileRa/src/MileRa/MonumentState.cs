/*
 * Tracks the alliance monument and its donation records from two server callbacks hooked in Awake.
 * A monument update replaces or clears Monument and marks the records stale. A donation result
 * replaces DonationRecords and marks them current. IsLocationWithinMonumentTeleportLocation tests
 * a map point against the teleport target.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using Lorsalio.Localisation;
using Lorsalio.Websocket;

using Lorsalio.Server;
using Lorsalio.Utils;

namespace MileRa
{
    public class MonumentState : ServerStateBase<MonumentState>
    {
        public Monument Monument;
        /// <summary>
        /// Set to false after each non-empty monument update and to true when donation records
        /// arrive; a cleared monument leaves it unchanged.
        /// </summary>
        public bool RecordsUpToDate;

        public List<DonationRecord> DonationRecords = new List<DonationRecord>();

        public static event Action _onMonumentUpdate = () => { };
        public static event Action _onDonationRecordsUpdate = () => { };

        protected override void Awake()
        {
            base.Awake();

            GameServer4X._onAllianceMonumentUpdateReceived += OnMonumentUpdateReceived;
            GameServer4X._onMonumentDonationRecordsReceived += OnDonationsUpdateReceived;
        }

        protected override void ResetState()
        {
            // Only the monument is cleared; DonationRecords and RecordsUpToDate keep their values.
            Monument = null;
        }

        public void OnMonumentUpdateReceived(AllianceMonumentUpdate monument)
        {
            if(monument == null || monument.monumentState == (int)MonumentStates.None)
            {
                Monument = null;
            }
            else
            {
                Monument = new Monument(monument);
                RecordsUpToDate = false;
            }

            _onMonumentUpdate();
        }

        public void OnDonationsUpdateReceived(MonumentDonationRecordsResult records)
        {
            DonationRecords = new List<DonationRecord>(records.records.Count);
            foreach(Lorsalio.Server.DonationRecord record in records.records)
            {
                DonationRecords.Add(new DonationRecord(record));
            }

            RecordsUpToDate = true;

            _onDonationRecordsUpdate();
        }

        public bool IsLocationWithinMonumentTeleportLocation(Vector2 location)
        {
            if(Monument == null)
            {
                return false;
            }
            if (!Monument.IsTeleporting)
            {
                return false;
            }

            // Accepts the 3x3 tile square centred on TeleportingToLoc. Coordinates are truncated
            // to int first, so (10.9, 4.2) becomes (10, 4), which passes for a target of (11, 5).
            return (int)location.x >= Monument.TeleportingToLoc.x - 1 &&
                    (int)location.x <= Monument.TeleportingToLoc.x + 1 &&
                    (int)location.y >= Monument.TeleportingToLoc.y - 1 &&
                    (int)location.y <= Monument.TeleportingToLoc.y + 1;
            
        }
    }
}
