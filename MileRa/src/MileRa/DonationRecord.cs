/*
 * Client copy of one player's donation to a monument. Resource amounts go into a
 * DictionaryWithDefault keyed by resource type, and the server time is kept as ulong.
 */
namespace MileRa
{
    using Lorsalio.Server;
    using Lorsalio.Utils;

    public class DonationRecord
    {
        public string MonumentId;
        public string PlayerId;
        public string RecordId;
        public DictionaryWithDefault<Resources, long> Resources = new DictionaryWithDefault<Resources, long>(EnumComparers.ResourcesComparer);
        public long ResourceTotal;
        public ulong TimeStamp;
        public string PlayerName;

        public DonationRecord(Lorsalio.Server.DonationRecord donationRecord)
        {
            this.MonumentId = donationRecord.monumentId;
            this.PlayerId = donationRecord.playerId;
            this.RecordId = donationRecord.recordId;
            // If the server lists a resource type twice, the later amount replaces the earlier
            // one.
            foreach (Lorsalio.Server.ResourceAmount item in donationRecord.resources)
            {
                this.Resources[(Resources)item.type] = item.amount;
            }
            this.ResourceTotal = donationRecord.resourceTotal;
            this.TimeStamp = (ulong)donationRecord.time;
            this.PlayerName = donationRecord.playerName;
        }
    }
}
