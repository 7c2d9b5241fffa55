/*
 * Encodes and decodes a group of request messages as protocol buffers, using protobuf-net's
 * ProtoWriter and ProtoReader, inside the ServerSerializer type model. Each message type has a
 * Write and Read overload pair, and overload resolution links them: nested Entity and
 * AlliancePower values go through their own Write and Read overloads, wrapped in length-prefixed
 * sub-items. Write rejects subclass instances, emits known fields in ascending field-number order
 * and then replays stored extension data. Read accepts fields in any order and keeps unknown field
 * numbers as extension data. This lets fields the model does not know survive a decode followed by
 * an encode.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Lorsalio
{
    public sealed partial class ServerSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Encodes a single string field, number 1. For helpId "h7" the output is the tag byte 0x0A
        /// (field 1, length-delimited wire type 2), the length 0x02, then the two UTF-8 bytes,
        /// followed by any stored extension data.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestAllianceHelpContribution obj, ProtoBuf.ProtoWriter writer)
        {
            // The runtime type is compared exactly rather than with an is-check, so an instance of
            // any subclass raises an exception here instead of being encoded with only the fields
            // listed below.
            if (obj.GetType() != typeof(global::Lorsalio.Server.RequestAllianceHelpContribution))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAllianceHelpContribution), obj.GetType());
            }

            {
                global::System.String helpId = obj.helpId;
                // Both null and the empty string write nothing. A decoded message then carries no
                // field 1, and Read leaves helpId at whatever the constructor set, so null and ""
                // cannot be told apart after a round trip.
                if (helpId == null)
                { }
                else if (helpId != "")
                {
                    // The header packs the field number and wire type into one varint: (1 << 3) |
                    // 2 = 10, which is the single byte 0x0A.
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(helpId, writer);
                }
            }

            // Replays the unknown fields that Read's default branch stored on this object, after
            // all known fields. A newly constructed instance with nothing stored adds no bytes
            // here.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads fields until ReadFieldHeader returns 0, which marks the end of the message or
        /// sub-item. If obj is null, the instance is created on the first field. If obj is not null,
        /// fields are merged into it, and a repeated field number lets the last value win.
        /// </summary>
        private static global::Lorsalio.Server.RequestAllianceHelpContribution Read(global::Lorsalio.Server.RequestAllianceHelpContribution obj,
                            ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // Field numbers this model does not know land here. Their raw bytes are kept
                    // on obj through AppendExtensionData rather than skipped, so a later Write
                    // emits them again unchanged.
                    default:
                        if (obj == null)
                        {
                            // The fresh instance is registered with the reader through NoteObject
                            // before any field is stored into it.
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAllianceHelpContribution(), reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                    case 1:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAllianceHelpContribution(), reader);
                        }

                        {
                            // ReadString consumes the length prefix and the UTF-8 bytes. The value
                            // is only assigned when non-null, so otherwise helpId keeps its
                            // existing value.
                            global::System.String helpId = reader.ReadString();
                            if (helpId != null)
                            {
                                obj.helpId = helpId;
                            }
                        }

                        break;
                }
            }

            // Input with no fields at all, such as a zero-length sub-item, never enters the
            // switch. This step still returns a new instance, so callers never receive null from
            // Read.
            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAllianceHelpContribution(), reader);
            }

            return obj;
        }
        /// <summary>
        /// Encodes one optional nested Entity as field 1. When entity is null, the only output is
        /// the extension data.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestAllianceHelpRequest obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.RequestAllianceHelpRequest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAllianceHelpRequest), obj.GetType());
            }

            {
                global::Lorsalio.Server.Entity entity = obj.entity;
                // The cast to object makes this a plain reference comparison, so any == operator
                // that Entity might declare is bypassed.
                if ((object)entity == null)
                { }
                else
                {
                    // A nested message travels as a length-delimited field. StartSubItem opens the
                    // prefixed span, the Entity overload of Write fills it, and EndSubItem closes
                    // it with the token it received. For an Entity body of 5 bytes, the output is
                    // 0x0A 0x05 followed by those 5 bytes.
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(entity, writer);
                    Write(entity, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes field 1 as a nested Entity. Unknown fields go to extension data, and an empty
        /// input still yields a new instance.
        /// </summary>
        private static global::Lorsalio.Server.RequestAllianceHelpRequest Read(global::Lorsalio.Server.RequestAllianceHelpRequest obj,
                            ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAllianceHelpRequest(), reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                    case 1:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAllianceHelpRequest(), reader);
                        }

                        {
                            // The current entity is passed into the nested Read. If field 1
                            // appears twice, the second occurrence is merged into the Entity built
                            // from the first, instead of starting a fresh one.
                            global::Lorsalio.Server.Entity entity = obj.entity;
                            // StartSubItem and EndSubItem bracket the nested message so that the
                            // Entity Read stops at the sub-item's length prefix and does not
                            // consume the outer message's remaining fields.
                            ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                            global::Lorsalio.Server.Entity e = Read(entity, reader);
                            ProtoReader.EndSubItem(token, reader);
                            // Only a non-null result is stored, so obj.entity is never cleared by
                            // this branch.
                            if ((object)e != null)
                            {
                                obj.entity = e;
                            }
                        }

                        break;
                }
            }

            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAllianceHelpRequest(), reader);
            }

            return obj;
        }
        /// <summary>
        /// Encodes two optional strings (fields 1 and 2) and three Int32 values (fields 3 to 5).
        /// Unlike helpId, these strings are skipped only when null. An empty allianceId is still
        /// written as 0x0A 0x00.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestAllianceMemberRanking obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.RequestAllianceMemberRanking))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAllianceMemberRanking), obj.GetType());
            }

            {
                global::System.String allianceId = obj.allianceId;
                // A null allianceId is omitted. An empty one is kept and decodes back as "", so
                // here null and "" stay distinct across a round trip.
                if (allianceId == null)
                { }
                else
                {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(allianceId, writer);
                }
            }

            {
                global::System.String specificPlayerId = obj.specificPlayerId;
                if (specificPlayerId == null)
                { }
                else
                {
                    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(specificPlayerId, writer);
                }
            }

            {
                // The integer fields are written unconditionally, even when zero. rankStart 0
                // becomes 0x18 0x00, because the header for field 3 with varint wire type 0 is (3
                // << 3) | 0 = 24. rankCount and sortCriterion use headers 0x20 and 0x28.
                global::System.Int32 rankStart = obj.rankStart;
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                // WriteInt32 with varint wire type sign-extends negatives, so a rankStart of -1
                // takes ten bytes, while 300 takes two (0xAC 0x02).
                ProtoWriter.WriteInt32(rankStart, writer);
            }

            {
                global::System.Int32 rankCount = obj.rankCount;
                ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(rankCount, writer);
            }

            {
                global::System.Int32 sortCriterion = obj.sortCriterion;
                ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(sortCriterion, writer);
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes the five fields of RequestAllianceMemberRanking in whatever order they arrive.
        /// Field numbers outside 1 to 5 are kept as extension data.
        /// </summary>
        private static global::Lorsalio.Server.RequestAllianceMemberRanking Read(global::Lorsalio.Server.RequestAllianceMemberRanking obj,
                            ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAllianceMemberRanking(), reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                    case 1:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAllianceMemberRanking(), reader);
                        }

                        {
                            global::System.String allianceId = reader.ReadString();
                            if (allianceId != null)
                            {
                                obj.allianceId = allianceId;
                            }
                        }

                        break;
                    case 2:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAllianceMemberRanking(), reader);
                        }

                        {
                            global::System.String specificPlayerId = reader.ReadString();
                            if (specificPlayerId != null)
                            {
                                obj.specificPlayerId = specificPlayerId;
                            }
                        }

                        break;
                    case 3:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAllianceMemberRanking(), reader);
                        }

                        // The three integers are stored exactly as read, with no range check. A
                        // negative or zero rankStart, rankCount or sortCriterion reaches the
                        // object unchanged.
                        obj.rankStart = reader.ReadInt32();
                        break;
                    case 4:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAllianceMemberRanking(), reader);
                        }

                        obj.rankCount = reader.ReadInt32();
                        break;
                    case 5:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAllianceMemberRanking(), reader);
                        }

                        obj.sortCriterion = reader.ReadInt32();
                        break;
                }
            }

            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAllianceMemberRanking(), reader);
            }

            return obj;
        }
        /// <summary>
        /// Encodes a single allianceId as field 1. It is omitted only when null, so an empty string
        /// is still sent, as 0x0A 0x00.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestAlliancePowerBreakdown obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.RequestAlliancePowerBreakdown))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAlliancePowerBreakdown), obj.GetType());
            }

            {
                global::System.String allianceId = obj.allianceId;
                if (allianceId == null)
                { }
                else
                {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(allianceId, writer);
                }
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes field 1 into allianceId. A repeated field 1 overwrites the earlier value, and
        /// every other number goes to extension data.
        /// </summary>
        private static global::Lorsalio.Server.RequestAlliancePowerBreakdown Read(global::Lorsalio.Server.RequestAlliancePowerBreakdown obj,
                            ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAlliancePowerBreakdown(), reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                    case 1:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAlliancePowerBreakdown(), reader);
                        }

                        {
                            global::System.String allianceId = reader.ReadString();
                            if (allianceId != null)
                            {
                                obj.allianceId = allianceId;
                            }
                        }

                        break;
                }
            }

            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAlliancePowerBreakdown(), reader);
            }

            return obj;
        }
        /// <summary>
        /// Encodes a nested AlliancePower as field 1 and an allianceId string as field 2. Each is
        /// skipped when null, and the empty allianceId is still written.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestAlliancePowerBreakdownResult obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.RequestAlliancePowerBreakdownResult))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAlliancePowerBreakdownResult), obj.GetType());
            }

            {
                global::Lorsalio.Server.AlliancePower power = obj.power;
                if ((object)power == null)
                { }
                else
                {
                    // Uses the same length-prefixed sub-item framing as the Entity field. The
                    // AlliancePower overload of Write produces the body between StartSubItem and
                    // EndSubItem.
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(power, writer);
                    Write(power, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }

            {
                global::System.String allianceId = obj.allianceId;
                if (allianceId == null)
                { }
                else
                {
                    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(allianceId, writer);
                }
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes a nested AlliancePower from field 1 and a string from field 2. The two can
        /// arrive in either order.
        /// </summary>
        private static global::Lorsalio.Server.RequestAlliancePowerBreakdownResult Read(global::Lorsalio.Server.RequestAlliancePowerBreakdownResult obj,
                            ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAlliancePowerBreakdownResult(), reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                    case 1:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAlliancePowerBreakdownResult(), reader);
                        }

                        {
                            // Passing the existing power object makes a repeated field 1 merge
                            // into it. The assignment below only happens when the nested Read
                            // returns non-null.
                            global::Lorsalio.Server.AlliancePower power = obj.power;
                            ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                            global::Lorsalio.Server.AlliancePower e = Read(power, reader);
                            ProtoReader.EndSubItem(token, reader);
                            if ((object)e != null)
                            {
                                obj.power = e;
                            }
                        }

                        break;
                    case 2:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAlliancePowerBreakdownResult(), reader);
                        }

                        {
                            global::System.String allianceId = reader.ReadString();
                            if (allianceId != null)
                            {
                                obj.allianceId = allianceId;
                            }
                        }

                        break;
                }
            }

            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAlliancePowerBreakdownResult(), reader);
            }

            return obj;
        }
        /// <summary>
        /// Uses the same layout as RequestAllianceMemberRanking without the allianceId.
        /// specificAllianceId is field 1, and rankStart, rankCount and sortCriterion take numbers 2
        /// to 4, not 3 to 5. The integers are always written. A null specificAllianceId is omitted
        /// and an empty one is written.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestAlliancePowerRanking obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.RequestAlliancePowerRanking))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAlliancePowerRanking), obj.GetType());
            }

            {
                global::System.String specificAllianceId = obj.specificAllianceId;
                if (specificAllianceId == null)
                { }
                else
                {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(specificAllianceId, writer);
                }
            }

            {
                global::System.Int32 rankStart = obj.rankStart;
                // The header for field 2 with varint wire type is (2 << 3) | 0 = 16, one byte
                // 0x10. A rankStart of 0 therefore costs two bytes: 0x10 0x00.
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(rankStart, writer);
            }

            {
                global::System.Int32 rankCount = obj.rankCount;
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(rankCount, writer);
            }

            {
                global::System.Int32 sortCriterion = obj.sortCriterion;
                ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(sortCriterion, writer);
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes fields 1 to 4 of RequestAlliancePowerRanking. The integer fields are stored
        /// unchecked, and the last occurrence of each number wins.
        /// </summary>
        private static global::Lorsalio.Server.RequestAlliancePowerRanking Read(global::Lorsalio.Server.RequestAlliancePowerRanking obj,
                            ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAlliancePowerRanking(), reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                    case 1:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAlliancePowerRanking(), reader);
                        }

                        {
                            global::System.String specificAllianceId = reader.ReadString();
                            if (specificAllianceId != null)
                            {
                                obj.specificAllianceId = specificAllianceId;
                            }
                        }

                        break;
                    case 2:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAlliancePowerRanking(), reader);
                        }

                        // Field 2 here is rankStart, while in RequestAllianceMemberRanking the
                        // same number carries specificPlayerId. The numbering belongs to each
                        // message type and is not shared.
                        obj.rankStart = reader.ReadInt32();
                        break;
                    case 3:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAlliancePowerRanking(), reader);
                        }

                        obj.rankCount = reader.ReadInt32();
                        break;
                    case 4:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAlliancePowerRanking(), reader);
                        }

                        obj.sortCriterion = reader.ReadInt32();
                        break;
                }
            }

            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAlliancePowerRanking(), reader);
            }

            return obj;
        }
        /// <summary>
        /// Encodes only page, as field 1. It is written even when 0, giving the two bytes 0x08
        /// 0x00.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestAllianceReports obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.RequestAllianceReports))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAllianceReports), obj.GetType());
            }

            {
                global::System.Int32 page = obj.page;
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(page, writer);
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes page from field 1. A message without field 1 leaves page as the constructor set
        /// it, and every other number goes to extension data.
        /// </summary>
        private static global::Lorsalio.Server.RequestAllianceReports Read(global::Lorsalio.Server.RequestAllianceReports obj,
                            ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAllianceReports(), reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                    case 1:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAllianceReports(), reader);
                        }

                        obj.page = reader.ReadInt32();
                        break;
                }
            }

            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAllianceReports(), reader);
            }

            return obj;
        }
        /// <summary>
        /// This message has no known fields, so the output is only the stored extension data. A
        /// fresh instance encodes to zero bytes.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestAllianceSubscription obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.RequestAllianceSubscription))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAllianceSubscription), obj.GetType());
            }


            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// With no field cases in the switch, every incoming field is routed to extension data. The
        /// returned instance is either new or the obj passed in.
        /// </summary>
        private static global::Lorsalio.Server.RequestAllianceSubscription Read(global::Lorsalio.Server.RequestAllianceSubscription obj,
                            ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAllianceSubscription(), reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                }
            }

            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAllianceSubscription(), reader);
            }

            return obj;
        }
        /// <summary>
        /// Like RequestAllianceSubscription, this type has no known fields, and its encoding
        /// consists solely of any stored extension data.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestArenaCampaigns obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.RequestArenaCampaigns))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestArenaCampaigns), obj.GetType());
            }


            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Every field number is unknown to this type, so all input bytes are preserved as
        /// extension data on the result.
        /// </summary>
        private static global::Lorsalio.Server.RequestArenaCampaigns Read(global::Lorsalio.Server.RequestArenaCampaigns obj,
                            ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestArenaCampaigns(), reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                }
            }

            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestArenaCampaigns(), reader);
            }

            return obj;
        }
        /// <summary>
        /// Encodes contestId as field 1, skipped when null or empty, like helpId. page is field 2
        /// and is always written: a page of 3 with an empty contestId encodes as 0x10 0x03.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestArenaContestReports obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.RequestArenaContestReports))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestArenaContestReports), obj.GetType());
            }

            {
                global::System.String contestId = obj.contestId;
                if (contestId == null)
                { }
                else if (contestId != "")
                {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(contestId, writer);
                }
            }

            {
                global::System.Int32 page = obj.page;
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(page, writer);
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes contestId from field 1 and page from field 2. Unknown numbers are kept as
        /// extension data.
        /// </summary>
        private static global::Lorsalio.Server.RequestArenaContestReports Read(global::Lorsalio.Server.RequestArenaContestReports obj,
                            ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestArenaContestReports(), reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                    case 1:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestArenaContestReports(), reader);
                        }

                        {
                            global::System.String contestId = reader.ReadString();
                            if (contestId != null)
                            {
                                obj.contestId = contestId;
                            }
                        }

                        break;
                    case 2:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestArenaContestReports(), reader);
                        }

                        obj.page = reader.ReadInt32();
                        break;
                }
            }

            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestArenaContestReports(), reader);
            }

            return obj;
        }
        /// <summary>
        /// Encodes a list of strings as a repeated field 1, with each element carrying its own
        /// header. For ["a", "b"] the output is 0x0A 0x01 'a' 0x0A 0x01 'b'. A null or empty list
        /// writes nothing, so on decode the two cases look the same.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestArenaContests obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.RequestArenaContests))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestArenaContests), obj.GetType());
            }

            {
                global::System.Collections.Generic.List<global::System.String> arenaContestIds = obj.arenaContestIds;
                if (arenaContestIds == null)
                { }
                else
                {
                    // Strings are length-delimited and cannot use packed encoding, so a header is
                    // written before every element rather than once for the whole list.
                    foreach (var s in arenaContestIds)
                    {
                        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        ProtoWriter.WriteString(s, writer);
                    }
                }
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes a repeated string field 1 by collecting consecutive occurrences in one pass
        /// through the inner loop.
        /// </summary>
        private static global::Lorsalio.Server.RequestArenaContests Read(global::Lorsalio.Server.RequestArenaContests obj,
                            ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestArenaContests(), reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                    case 1:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestArenaContests(), reader);
                        }

                        {
                            var c = obj.arenaContestIds ?? new global::System.Collections.Generic.List<global::System.String>();
                            // g records the field number just read, 1 here, so the inner loop
                            // knows which header continues the run.
                            int g = reader.FieldNumber;
                            // The do-while reads the first element unconditionally, because its
                            // header was already consumed by the outer loop. TryReadFieldHeader(g)
                            // then consumes the next header only if it is also field g. For input
                            // 1:"a", 1:"b", 9:x, the loop adds "a" and "b", then stops at 9
                            // without consuming it, and the outer loop routes 9 to extension data.
                            do
                            {
                                c.Add(reader.ReadString());
                            }
                            while (reader.TryReadFieldHeader(g));
                        }

                        break;
                }
            }

            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestArenaContests(), reader);
            }

            return obj;
        }
        /// <summary>
        /// Encodes a single arkId as field 1. It is omitted when null, and an empty string is still
        /// written as 0x0A 0x00.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestArkQuickReturn obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.RequestArkQuickReturn))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestArkQuickReturn), obj.GetType());
            }

            {
                global::System.String arkId = obj.arkId;
                if (arkId == null)
                { }
                else
                {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(arkId, writer);
                }
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes arkId from field 1. Later occurrences overwrite earlier ones, and any other
        /// field number is preserved as extension data.
        /// </summary>
        private static global::Lorsalio.Server.RequestArkQuickReturn Read(global::Lorsalio.Server.RequestArkQuickReturn obj,
                            ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestArkQuickReturn(), reader);
                        }

                        reader.AppendExtensionData(obj);
                        break;
                    case 1:
                        if (obj == null)
                        {
                            ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestArkQuickReturn(), reader);
                        }

                        {
                            global::System.String arkId = reader.ReadString();
                            if (arkId != null)
                            {
                                obj.arkId = arkId;
                            }
                        }

                        break;
                }
            }

            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestArkQuickReturn(), reader);
            }

            return obj;
        }
	/// <summary>
	/// Encodes cardId as field 1, skipped only when null, and reserve as field 2, always written. A
	/// reserve of 150 encodes as 0x10 0x96 0x01, because varints carry 7 bits per byte: 150 = 0x16
	/// + 0x01 * 128.
	/// </summary>
	private static void Write(global::Lorsalio.Server.RequestAuctionAdd obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::Lorsalio.Server.RequestAuctionAdd))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAuctionAdd), obj.GetType());
		}

			{
				global::System.String cardId = obj.cardId;
				if (cardId == null) {}
				else
				{
					ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					ProtoWriter.WriteString(cardId, writer);
				}
			}

			{
				global::System.Int32 reserve = obj.reserve;
				ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(reserve, writer);
			}

		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes cardId from field 1 and reserve from field 2. A missing reserve leaves whatever
	/// value obj already had or the constructor set.
	/// </summary>
	private static global::Lorsalio.Server.RequestAuctionAdd Read(global::Lorsalio.Server.RequestAuctionAdd obj,
						ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionAdd(), reader);
				}

				reader.AppendExtensionData(obj);
				break;
			case 1:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionAdd(), reader);
				}

				{
					global::System.String cardId = reader.ReadString();
					if (cardId != null)
					{
						obj.cardId = cardId;
					}
				}

				break;
			case 2:
				if (obj == null)
				{
					ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionAdd(), reader);
				}

				// reserve is stored as read, with no check on sign or range, so a negative reserve
				// sent by the peer reaches the object unchanged.
				obj.reserve = reader.ReadInt32();
				break;
			}
		}

		// Even an empty message produces a RequestAuctionAdd, keeping the rule that Read never
		// returns null.
		if (obj == null)
		{
			ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionAdd(), reader);
		}

		return obj;
	}

    }
}
