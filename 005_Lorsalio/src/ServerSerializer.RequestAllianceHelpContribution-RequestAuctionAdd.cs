using ProtoBuf;
using ProtoBuf.Meta;

namespace Lorsalio
{
    public sealed partial class ServerSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes one RequestAllianceHelpContribution as field 1 (helpId), followed by any unknown
        /// fields kept from an earlier read. An empty message takes zero bytes.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestAllianceHelpContribution a, ProtoBuf.ProtoWriter b)
        {
            // Only the exact type is accepted. A subclass would have fields this method cannot
            // see, so it throws rather than write a partial message.
            if (a.GetType() != typeof(global::Lorsalio.Server.RequestAllianceHelpContribution))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAllianceHelpContribution), a.GetType());
            }

            {
                global::System.String c = a.helpId;
                // Null and empty helpId are both left out. On read, the field then keeps whatever
                // the new or passed-in instance already holds, so "" does not round-trip as a
                // present field. Other string fields in this file do write "".
                if (c == null)
                { }
                else if (c != "")
                {
                    // The header for field 1 with wire type String is the single byte (1 << 3) | 2
                    // = 0x0A, followed by a varint length and the UTF-8 bytes.
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                    ProtoWriter.WriteString(c, b);
                }
            }

            // Unknown fields captured on read are written back after the known fields. Messages
            // from a newer schema therefore pass through without losing data.
            ProtoWriter.AppendExtensionData(a, b);
        }
        /// <summary>
        /// Reads fields until ReadFieldHeader returns 0, which marks the end of the message or
        /// sub-item. If a is null, the instance is created on the first field. If a is not null,
        /// fields are merged into it, and a repeated field number lets the last value win.
        /// </summary>
        private static global::Lorsalio.Server.RequestAllianceHelpContribution Read(global::Lorsalio.Server.RequestAllianceHelpContribution a,
                            ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // Field numbers without a case land here and are stored on the instance as
                    // extension data, instead of being skipped and lost.
                    default:
                        if (a == null)
                        {
                            // NoteObject registers the new instance with the reader as soon as it
                            // exists, before any of its fields are read, so the reader can track
                            // the object while it is being filled. The same step is repeated in
                            // every branch because any field may arrive first.
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAllianceHelpContribution(), b);
                        }

                        b.AppendExtensionData(a);
                        break;
                    case 1:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAllianceHelpContribution(), b);
                        }

                        {
                            global::System.String z = b.ReadString();
                            // A null result leaves the current helpId unchanged instead of
                            // clearing it.
                            if (z != null)
                            {
                                a.helpId = z;
                            }
                        }

                        break;
                }
            }

            // For an empty message with no existing instance, a fresh default instance is
            // returned. This method never returns null.
            if (a == null)
            {
                ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAllianceHelpContribution(), b);
            }

            return a;
        }
        /// <summary>
        /// Field 1 is the nested entity, written as a length-delimited sub-message. A null entity
        /// is left out entirely.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestAllianceHelpRequest a, ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(global::Lorsalio.Server.RequestAllianceHelpRequest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAllianceHelpRequest), a.GetType());
            }

            {
                global::Lorsalio.Server.Entity c = a.entity;
                if ((object)c == null)
                { }
                else
                {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                    // StartSubItem and EndSubItem bracket the nested write, so the length prefix
                    // covers exactly the entity's bytes. The two calls must stay paired and in
                    // this order.
                    ProtoBuf.SubItemToken d = ProtoWriter.StartSubItem(c, b);
                    Write(c, b);
                    ProtoWriter.EndSubItem(d, b);
                }
            }

            ProtoWriter.AppendExtensionData(a, b);
        }
        private static global::Lorsalio.Server.RequestAllianceHelpRequest Read(global::Lorsalio.Server.RequestAllianceHelpRequest a,
                            ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAllianceHelpRequest(), b);
                        }

                        b.AppendExtensionData(a);
                        break;
                    case 1:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAllianceHelpRequest(), b);
                        }

                        {
                            // The current entity is passed in so that a repeated field 1 merges
                            // into the same object instead of replacing it.
                            global::Lorsalio.Server.Entity g = a.entity;
                            ProtoBuf.SubItemToken d = ProtoReader.StartSubItem(b);
                            global::Lorsalio.Server.Entity e = Read(g, b);
                            ProtoReader.EndSubItem(d, b);
                            // The entity is only assigned when the nested read produced one, so a
                            // null result keeps the previous value.
                            if ((object)e != null)
                            {
                                a.entity = e;
                            }
                        }

                        break;
                }
            }

            if (a == null)
            {
                ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAllianceHelpRequest(), b);
            }

            return a;
        }
        /// <summary>
        /// Strings are written whenever they are non-null, including "". The three ints are always
        /// written, even when 0, so a reader sees every int field as present.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestAllianceMemberRanking a, ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(global::Lorsalio.Server.RequestAllianceMemberRanking))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAllianceMemberRanking), a.GetType());
            }

            {
                global::System.String c = a.allianceId;
                if (c == null)
                { }
                else
                {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                    ProtoWriter.WriteString(c, b);
                }
            }

            {
                global::System.String c = a.specificPlayerId;
                if (c == null)
                { }
                else
                {
                    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                    ProtoWriter.WriteString(c, b);
                }
            }

            {
                global::System.Int32 c = a.rankStart;
                // Field 3 as a varint: the header is (3 << 3) | 0 = 0x18. A rankStart of 5 gives
                // the bytes 0x18 0x05. A negative Int32 is sign-extended and takes 10 bytes after
                // the header.
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
                ProtoWriter.WriteInt32(c, b);
            }

            {
                global::System.Int32 c = a.rankCount;
                ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
                ProtoWriter.WriteInt32(c, b);
            }

            {
                global::System.Int32 c = a.sortCriterion;
                ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
                ProtoWriter.WriteInt32(c, b);
            }

            ProtoWriter.AppendExtensionData(a, b);
        }
        /// <summary>
        /// Strings use fields 1 and 2, and rankStart, rankCount and sortCriterion use fields 3 to
        /// 5. These numbers must match the writer above.
        /// </summary>
        private static global::Lorsalio.Server.RequestAllianceMemberRanking Read(global::Lorsalio.Server.RequestAllianceMemberRanking a,
                            ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAllianceMemberRanking(), b);
                        }

                        b.AppendExtensionData(a);
                        break;
                    case 1:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAllianceMemberRanking(), b);
                        }

                        {
                            global::System.String z = b.ReadString();
                            if (z != null)
                            {
                                a.allianceId = z;
                            }
                        }

                        break;
                    case 2:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAllianceMemberRanking(), b);
                        }

                        {
                            global::System.String z = b.ReadString();
                            if (z != null)
                            {
                                a.specificPlayerId = z;
                            }
                        }

                        break;
                    case 3:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAllianceMemberRanking(), b);
                        }

                        a.rankStart = b.ReadInt32();
                        break;
                    case 4:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAllianceMemberRanking(), b);
                        }

                        a.rankCount = b.ReadInt32();
                        break;
                    case 5:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAllianceMemberRanking(), b);
                        }

                        a.sortCriterion = b.ReadInt32();
                        break;
                }
            }

            if (a == null)
            {
                ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAllianceMemberRanking(), b);
            }

            return a;
        }
        /// <summary>
        /// This has a single optional string field. Unlike helpId, an empty allianceId is still
        /// written.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestAlliancePowerBreakdown a, ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(global::Lorsalio.Server.RequestAlliancePowerBreakdown))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAlliancePowerBreakdown), a.GetType());
            }

            {
                global::System.String c = a.allianceId;
                if (c == null)
                { }
                else
                {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                    ProtoWriter.WriteString(c, b);
                }
            }

            ProtoWriter.AppendExtensionData(a, b);
        }
        private static global::Lorsalio.Server.RequestAlliancePowerBreakdown Read(global::Lorsalio.Server.RequestAlliancePowerBreakdown a,
                            ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAlliancePowerBreakdown(), b);
                        }

                        b.AppendExtensionData(a);
                        break;
                    case 1:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAlliancePowerBreakdown(), b);
                        }

                        {
                            global::System.String z = b.ReadString();
                            if (z != null)
                            {
                                a.allianceId = z;
                            }
                        }

                        break;
                }
            }

            if (a == null)
            {
                ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAlliancePowerBreakdown(), b);
            }

            return a;
        }
        /// <summary>
        /// Field 1 is the nested power object and field 2 is allianceId. Either one may be absent.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestAlliancePowerBreakdownResult a, ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(global::Lorsalio.Server.RequestAlliancePowerBreakdownResult))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAlliancePowerBreakdownResult), a.GetType());
            }

            {
                global::Lorsalio.Server.AlliancePower c = a.power;
                if ((object)c == null)
                { }
                else
                {
                    // This is written as a length-delimited sub-message, the same way as the
                    // entity above.
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                    ProtoBuf.SubItemToken d = ProtoWriter.StartSubItem(c, b);
                    Write(c, b);
                    ProtoWriter.EndSubItem(d, b);
                }
            }

            {
                global::System.String c = a.allianceId;
                if (c == null)
                { }
                else
                {
                    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                    ProtoWriter.WriteString(c, b);
                }
            }

            ProtoWriter.AppendExtensionData(a, b);
        }
        private static global::Lorsalio.Server.RequestAlliancePowerBreakdownResult Read(global::Lorsalio.Server.RequestAlliancePowerBreakdownResult a,
                            ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAlliancePowerBreakdownResult(), b);
                        }

                        b.AppendExtensionData(a);
                        break;
                    case 1:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAlliancePowerBreakdownResult(), b);
                        }

                        {
                            // This merges into any existing power object. The result replaces it
                            // only if it is non-null.
                            global::Lorsalio.Server.AlliancePower g = a.power;
                            ProtoBuf.SubItemToken d = ProtoReader.StartSubItem(b);
                            global::Lorsalio.Server.AlliancePower e = Read(g, b);
                            ProtoReader.EndSubItem(d, b);
                            if ((object)e != null)
                            {
                                a.power = e;
                            }
                        }

                        break;
                    case 2:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAlliancePowerBreakdownResult(), b);
                        }

                        {
                            global::System.String z = b.ReadString();
                            if (z != null)
                            {
                                a.allianceId = z;
                            }
                        }

                        break;
                }
            }

            if (a == null)
            {
                ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAlliancePowerBreakdownResult(), b);
            }

            return a;
        }
        /// <summary>
        /// The field numbers are shifted by one compared with RequestAllianceMemberRanking:
        /// specificAllianceId is 1 and the three ints are 2 to 4. The two layouts must not be
        /// swapped.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestAlliancePowerRanking a, ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(global::Lorsalio.Server.RequestAlliancePowerRanking))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAlliancePowerRanking), a.GetType());
            }

            {
                global::System.String c = a.specificAllianceId;
                if (c == null)
                { }
                else
                {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                    ProtoWriter.WriteString(c, b);
                }
            }

            {
                global::System.Int32 c = a.rankStart;
                // This is always written, so a rankStart of 0 costs the two bytes 0x10 0x00.
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
                ProtoWriter.WriteInt32(c, b);
            }

            {
                global::System.Int32 c = a.rankCount;
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
                ProtoWriter.WriteInt32(c, b);
            }

            {
                global::System.Int32 c = a.sortCriterion;
                ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
                ProtoWriter.WriteInt32(c, b);
            }

            ProtoWriter.AppendExtensionData(a, b);
        }
        private static global::Lorsalio.Server.RequestAlliancePowerRanking Read(global::Lorsalio.Server.RequestAlliancePowerRanking a,
                            ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAlliancePowerRanking(), b);
                        }

                        b.AppendExtensionData(a);
                        break;
                    case 1:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAlliancePowerRanking(), b);
                        }

                        {
                            global::System.String z = b.ReadString();
                            if (z != null)
                            {
                                a.specificAllianceId = z;
                            }
                        }

                        break;
                    case 2:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAlliancePowerRanking(), b);
                        }

                        a.rankStart = b.ReadInt32();
                        break;
                    case 3:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAlliancePowerRanking(), b);
                        }

                        a.rankCount = b.ReadInt32();
                        break;
                    case 4:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAlliancePowerRanking(), b);
                        }

                        a.sortCriterion = b.ReadInt32();
                        break;
                }
            }

            if (a == null)
            {
                ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAlliancePowerRanking(), b);
            }

            return a;
        }
        /// <summary>
        /// Only the page number is sent. With page = 3 the body is 0x08 0x03.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestAllianceReports a, ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(global::Lorsalio.Server.RequestAllianceReports))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAllianceReports), a.GetType());
            }

            {
                global::System.Int32 c = a.page;
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
                ProtoWriter.WriteInt32(c, b);
            }

            ProtoWriter.AppendExtensionData(a, b);
        }
        private static global::Lorsalio.Server.RequestAllianceReports Read(global::Lorsalio.Server.RequestAllianceReports a,
                            ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAllianceReports(), b);
                        }

                        b.AppendExtensionData(a);
                        break;
                    case 1:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAllianceReports(), b);
                        }

                        a.page = b.ReadInt32();
                        break;
                }
            }

            if (a == null)
            {
                ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAllianceReports(), b);
            }

            return a;
        }
        /// <summary>
        /// This message declares no fields, so its body is only the extension data carried over
        /// from a read. A fresh instance serializes to zero bytes.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestAllianceSubscription a, ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(global::Lorsalio.Server.RequestAllianceSubscription))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAllianceSubscription), a.GetType());
            }


            ProtoWriter.AppendExtensionData(a, b);
        }
        /// <summary>
        /// Every field number goes to the default branch, so anything on the wire is kept as
        /// extension data.
        /// </summary>
        private static global::Lorsalio.Server.RequestAllianceSubscription Read(global::Lorsalio.Server.RequestAllianceSubscription a,
                            ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAllianceSubscription(), b);
                        }

                        b.AppendExtensionData(a);
                        break;
                }
            }

            if (a == null)
            {
                ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAllianceSubscription(), b);
            }

            return a;
        }
        /// <summary>
        /// This has no declared fields, so it follows the same rules as RequestAllianceSubscription
        /// above.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestArenaCampaigns a, ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(global::Lorsalio.Server.RequestArenaCampaigns))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestArenaCampaigns), a.GetType());
            }


            ProtoWriter.AppendExtensionData(a, b);
        }
        private static global::Lorsalio.Server.RequestArenaCampaigns Read(global::Lorsalio.Server.RequestArenaCampaigns a,
                            ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestArenaCampaigns(), b);
                        }

                        b.AppendExtensionData(a);
                        break;
                }
            }

            if (a == null)
            {
                ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestArenaCampaigns(), b);
            }

            return a;
        }
        /// <summary>
        /// contestId follows the helpId rule: null and "" are both left out. page is always
        /// written.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestArenaContestReports a, ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(global::Lorsalio.Server.RequestArenaContestReports))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestArenaContestReports), a.GetType());
            }

            {
                global::System.String c = a.contestId;
                // Skipping "" means an explicitly empty contestId cannot be told apart from a
                // missing one on the wire.
                if (c == null)
                { }
                else if (c != "")
                {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                    ProtoWriter.WriteString(c, b);
                }
            }

            {
                // Field 2 has header byte (2 << 3) | 0 = 0x10.
                global::System.Int32 c = a.page;
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
                ProtoWriter.WriteInt32(c, b);
            }

            ProtoWriter.AppendExtensionData(a, b);
        }
        private static global::Lorsalio.Server.RequestArenaContestReports Read(global::Lorsalio.Server.RequestArenaContestReports a,
                            ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestArenaContestReports(), b);
                        }

                        b.AppendExtensionData(a);
                        break;
                    case 1:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestArenaContestReports(), b);
                        }

                        {
                            global::System.String z = b.ReadString();
                            if (z != null)
                            {
                                a.contestId = z;
                            }
                        }

                        break;
                    case 2:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestArenaContestReports(), b);
                        }

                        a.page = b.ReadInt32();
                        break;
                }
            }

            if (a == null)
            {
                ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestArenaContestReports(), b);
            }

            return a;
        }
        /// <summary>
        /// Each id is written as its own field-1 entry, not as one packed block. An empty or null
        /// list writes nothing, and duplicate ids are written as many times as they appear.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestArenaContests a, ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(global::Lorsalio.Server.RequestArenaContests))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestArenaContests), a.GetType());
            }

            {
                global::System.Collections.Generic.List<global::System.String> c = a.arenaContestIds;
                if (c == null)
                { }
                else
                {
                    foreach (var s in c)
                    {
                        // The header is repeated before every element. The reader depends on this,
                        // collecting consecutive entries with TryReadFieldHeader.
                        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                        ProtoWriter.WriteString(s, b);
                    }
                }
            }

            ProtoWriter.AppendExtensionData(a, b);
        }
        private static global::Lorsalio.Server.RequestArenaContests Read(global::Lorsalio.Server.RequestArenaContests a,
                            ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestArenaContests(), b);
                        }

                        b.AppendExtensionData(a);
                        break;
                    case 1:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestArenaContests(), b);
                        }

                        {
                            // An existing list is appended to rather than cleared, so reading into
                            // a populated instance adds to its ids.
                            var c = a.arenaContestIds ?? new global::System.Collections.Generic.List<global::System.String>();
                            // This keeps the current field number so the loop below only consumes
                            // further headers for that same field.
                            int g = b.FieldNumber;
                            // The first value's header has already been read by the outer loop, so
                            // the body runs once before any header check. TryReadFieldHeader
                            // consumes the next header only when it matches g; any other field is
                            // left for the outer loop.
                            do
                            {
                                // Duplicates are kept in wire order.
                                c.Add(b.ReadString());
                            }
                            while (b.TryReadFieldHeader(g));
                        }

                        break;
                }
            }

            if (a == null)
            {
                ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestArenaContests(), b);
            }

            return a;
        }
        /// <summary>
        /// This has a single string field, arkId. "" is written, and only null is left out.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestArkQuickReturn a, ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(global::Lorsalio.Server.RequestArkQuickReturn))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestArkQuickReturn), a.GetType());
            }

            {
                global::System.String c = a.arkId;
                if (c == null)
                { }
                else
                {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                    ProtoWriter.WriteString(c, b);
                }
            }

            ProtoWriter.AppendExtensionData(a, b);
        }
        private static global::Lorsalio.Server.RequestArkQuickReturn Read(global::Lorsalio.Server.RequestArkQuickReturn a,
                            ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestArkQuickReturn(), b);
                        }

                        b.AppendExtensionData(a);
                        break;
                    case 1:
                        if (a == null)
                        {
                            ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestArkQuickReturn(), b);
                        }

                        {
                            global::System.String z = b.ReadString();
                            if (z != null)
                            {
                                a.arkId = z;
                            }
                        }

                        break;
                }
            }

            if (a == null)
            {
                ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestArkQuickReturn(), b);
            }

            return a;
        }
	/// <summary>
	/// cardId is field 1 and is left out only when null. reserve is field 2 and is always written,
	/// so a reserve of 0 is explicitly present on the wire.
	/// </summary>
	private static void Write(global::Lorsalio.Server.RequestAuctionAdd a, ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(global::Lorsalio.Server.RequestAuctionAdd))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAuctionAdd), a.GetType());
		}

			{
				global::System.String c = a.cardId;
				if (c == null) {}
				else
				{
					ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
					ProtoWriter.WriteString(c, b);
				}
			}

			{
				global::System.Int32 c = a.reserve;
				// A reserve of 300 is the header 0x10 followed by the varint bytes 0xAC 0x02 (300
				// = 0b10_0101100).
				ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
				ProtoWriter.WriteInt32(c, b);
			}

		ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Same reading scheme as the other messages: the instance is created on demand, unknown fields
	/// are kept, and a later duplicate of a field overwrites an earlier one.
	/// </summary>
	private static global::Lorsalio.Server.RequestAuctionAdd Read(global::Lorsalio.Server.RequestAuctionAdd a,
						ProtoBuf.ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (a == null)
				{
					ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionAdd(), b);
				}

				b.AppendExtensionData(a);
				break;
			case 1:
				if (a == null)
				{
					ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionAdd(), b);
				}

				{
					global::System.String z = b.ReadString();
					if (z != null)
					{
						a.cardId = z;
					}
				}

				break;
			case 2:
				if (a == null)
				{
					ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionAdd(), b);
				}

				// There is no range check here. Any Int32 on the wire, including a negative one,
				// is stored as it is.
				a.reserve = b.ReadInt32();
				break;
			}
		}

		if (a == null)
		{
			ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionAdd(), b);
		}

		return a;
	}

    }
}
