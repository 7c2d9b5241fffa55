/*
 * Converts several alliance-related server types to and from the protocol buffer wire format using
 * protobuf-net's ProtoReader and ProtoWriter, as part of a TypeModel. Each Write overload first
 * rejects derived types. It then emits its fields in ascending field-number order, wrapping nested
 * messages in a StartSubItem/EndSubItem pair around a call to the Write overload for that field's
 * static type, and ends by re-emitting any unknown fields the object carries. Each Read overload
 * loops over field headers until the current message or sub-item is exhausted. It creates the
 * target on first need or merges into an instance passed in, and keeps unrecognised fields as
 * extension data so a later Write can emit them again.
 */
#pragma warning disable CS0108, CS1591, CS3021, IDE0079, IDE1006, RCS1036, RCS1057, RCS1085, RCS1192
using pb = global::ProtoBuf;
namespace Lorsalio
{
    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads one AllianceMemberRankingEntry. When obj is non-null, the fields found are merged
        /// into it. Otherwise an instance is created on the first field, or after the loop if the
        /// payload is empty, so the method never returns null.
        /// </summary>
        private static global::Lorsalio.Server.AllianceMemberRankingEntry Read(global::Lorsalio.Server.AllianceMemberRankingEntry obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader yields the next field number, or zero once the current message or
            // sub-item has no more bytes, which ends the loop. Each case consumes exactly one
            // field's payload before continuing.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // Creating lazily in every case leaves a caller-supplied instance
                        // untouched. NoteObject registers a newly made instance with the reader as
                        // soon as it exists, before any field is assigned.
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMemberRankingEntry(), reader);
                        // A scalar field that occurs twice keeps the last value read; for example,
                        // rank 3 followed by rank 5 leaves 5.
                        obj.rank = reader.ReadInt32();
                        continue;
                    case 2:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMemberRankingEntry(), reader);
                        var playerId = reader.ReadString();
                        // The null check keeps the current playerId if the reader returns no
                        // string, instead of clearing it.
                        if (playerId != null) obj.playerId = playerId;
                        continue;
                    case 3:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMemberRankingEntry(), reader);
                        var playerName = reader.ReadString();
                        if (playerName != null) obj.playerName = playerName;
                        continue;
                    case 4:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMemberRankingEntry(), reader);
                        obj.playerOnline = reader.ReadBoolean();
                        continue;
                    case 5:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMemberRankingEntry(), reader);
                        // The current power object is handed to the nested Read, so a repeated
                        // field 5 merges into the same instance rather than replacing it.
                        var power = obj.power;
                        // StartSubItem confines the reader to this field's length-delimited
                        // payload, and its token must be handed back to EndSubItem to return to
                        // the enclosing message.
                        var tokenPower = pb::ProtoReader.StartSubItem(reader);
                        var serializerPower = Read(power, reader);
                        pb::ProtoReader.EndSubItem(tokenPower, reader);
                        // Assigns only a non-null result, so an existing power object cannot be
                        // wiped out.
                        if (serializerPower != null) obj.power = serializerPower;
                        continue;
                    case 6:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMemberRankingEntry(), reader);
                        obj.pointsWar = reader.ReadInt64();
                        continue;
                    case 7:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMemberRankingEntry(), reader);
                        obj.pointsConquest = reader.ReadInt64();
                        continue;
                    case 8:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMemberRankingEntry(), reader);
                        obj.pointsSupport = reader.ReadInt64();
                        continue;
                    case 9:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMemberRankingEntry(), reader);
                        obj.rankTotal = reader.ReadInt32();
                        continue;
                    // Unknown field numbers are stored on the object as extension data rather than
                    // dropped, so ProtoWriter.AppendExtensionData in a Write of the same object
                    // can emit them again.
                    default:
                        {
                            if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMemberRankingEntry(), reader);
                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }
            // A payload with no fields at all still yields a default-constructed entry.
            if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMemberRankingEntry(), reader);
            return obj;
        }
        /// <summary>
        /// Writes an AllianceMemberRequestDefinition's body. As the nested writes in this class
        /// show, the caller first writes the field header and opens the sub-item that holds it.
        /// </summary>
        private static void Write(global::Lorsalio.Server.AllianceMemberRequestDefinition obj, pb::ProtoWriter writer)
        {
            // Only the exact type is accepted. A derived instance makes ThrowUnexpectedSubtype
            // throw, so it is never written with only the base fields.
            if (obj.GetType() != typeof(global::Lorsalio.Server.AllianceMemberRequestDefinition))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AllianceMemberRequestDefinition), obj.GetType());
            }
            #pragma warning disable CS0612
            // A null player writes nothing for field 1, so a reader merging into an existing
            // object keeps its current player.
            if (obj.player != null)
            {
                // WireType.String is protobuf's length-delimited wire type, used for nested
                // messages as well as text.
                pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
                var tokenplayer = pb::ProtoWriter.StartSubItem(obj.player, writer);
                Write(obj.player, writer);
                pb::ProtoWriter.EndSubItem(tokenplayer, writer);
            }
            // memberLevel is written even when zero, unlike the optional fields below. As a plain
            // varint, a negative level such as -1 takes ten bytes.
            pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt32(obj.memberLevel, writer);
            // Null and empty text are both skipped. After a round trip, the reader therefore keeps
            // whatever requestText the target already held.
            if (obj.requestText != null && obj.requestText != "")
            {
                pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.String, writer);
                pb::ProtoWriter.WriteString(obj.requestText, writer);
            }
            // A zero timestamp is omitted, so reading it back leaves timeOfRequest at the target's
            // prior value.
            if (obj.timeOfRequest != default(long))
            {
                pb::ProtoWriter.WriteFieldHeader(4, pb::WireType.Variant, writer);
                pb::ProtoWriter.WriteInt64(obj.timeOfRequest, writer);
            }
            // Only true is written; false produces no bytes and reads back as the target's
            // existing value.
            if (obj.invitation != default(bool))
            {
                pb::ProtoWriter.WriteFieldHeader(5, pb::WireType.Variant, writer);
                pb::ProtoWriter.WriteBoolean(obj.invitation, writer);
            }
            if (obj.invitedById != null && obj.invitedById != "")
            {
                pb::ProtoWriter.WriteFieldHeader(6, pb::WireType.String, writer);
                pb::ProtoWriter.WriteString(obj.invitedById, writer);
            }
            if (obj.invitedByName != null && obj.invitedByName != "")
            {
                pb::ProtoWriter.WriteFieldHeader(7, pb::WireType.String, writer);
                pb::ProtoWriter.WriteString(obj.invitedByName, writer);
            }
            #pragma warning restore CS0612
            // Re-emits the unknown fields that Read stored through AppendExtensionData, after the
            // known fields.
            pb::ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads an AllianceMemberRequestDefinition with the same loop, lazy creation and merge
        /// rules as the other Read overloads.
        /// </summary>
        private static global::Lorsalio.Server.AllianceMemberRequestDefinition Read(global::Lorsalio.Server.AllianceMemberRequestDefinition obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMemberRequestDefinition(), reader);
                        // Passing the current player lets repeated occurrences of field 1 merge
                        // into one nested object.
                        var player = obj.player;
                        var tokenplayer = pb::ProtoReader.StartSubItem(reader);
                        var serializerplayer = Read(player, reader);
                        pb::ProtoReader.EndSubItem(tokenplayer, reader);
                        if (serializerplayer != null) obj.player = serializerplayer;
                        continue;
                    case 2:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMemberRequestDefinition(), reader);
                        obj.memberLevel = reader.ReadInt32();
                        continue;
                    case 3:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMemberRequestDefinition(), reader);
                        var requestText = reader.ReadString();
                        // A null string leaves the existing requestText in place.
                        if (requestText != null) obj.requestText = requestText;
                        continue;
                    case 4:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMemberRequestDefinition(), reader);
                        obj.timeOfRequest = reader.ReadInt64();
                        continue;
                    case 5:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMemberRequestDefinition(), reader);
                        obj.invitation = reader.ReadBoolean();
                        continue;
                    case 6:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMemberRequestDefinition(), reader);
                        var invitedById = reader.ReadString();
                        if (invitedById != null) obj.invitedById = invitedById;
                        continue;
                    case 7:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMemberRequestDefinition(), reader);
                        var invitedByName = reader.ReadString();
                        if (invitedByName != null) obj.invitedByName = invitedByName;
                        continue;
                    default:
                        {
                            // Unrecognised fields are kept as extension data, which makes the
                            // object creation here necessary even when no known field has appeared
                            // yet.
                            if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMemberRequestDefinition(), reader);
                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }
            // An empty payload still produces an instance, never null.
            if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMemberRequestDefinition(), reader);
            return obj;
        }
        /// <summary>
        /// Writes an AllianceMergeRequestDefinition: the nested alliance only when present, then
        /// timeOfRequest every time. Unlike AllianceMemberRequestDefinition, a zero timestamp is
        /// still written here.
        /// </summary>
        private static void Write(global::Lorsalio.Server.AllianceMergeRequestDefinition obj, pb::ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.AllianceMergeRequestDefinition))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AllianceMergeRequestDefinition), obj.GetType());
            }
            #pragma warning disable CS0612
            if (obj.alliance != null)
            {
                pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
                var tokenalliance = pb::ProtoWriter.StartSubItem(obj.alliance, writer);
                // Dispatches to the Write overload for the static type of alliance, inside the
                // length-delimited region opened just above.
                Write(obj.alliance, writer);
                pb::ProtoWriter.EndSubItem(tokenalliance, writer);
            }
            pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
            // For example, timeOfRequest 0 emits header byte 0x10 (field 2, varint) followed by
            // 0x00, so a reader sets the field to 0 explicitly.
            pb::ProtoWriter.WriteInt64(obj.timeOfRequest, writer);
            #pragma warning restore CS0612
            pb::ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads an AllianceMergeRequestDefinition, merging into obj when one is given.
        /// </summary>
        private static global::Lorsalio.Server.AllianceMergeRequestDefinition Read(global::Lorsalio.Server.AllianceMergeRequestDefinition obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMergeRequestDefinition(), reader);
                        var alliance = obj.alliance;
                        var tokenalliance = pb::ProtoReader.StartSubItem(reader);
                        // Merges into the existing alliance object when the target already has
                        // one.
                        var serializeralliance = Read(alliance, reader);
                        pb::ProtoReader.EndSubItem(tokenalliance, reader);
                        if (serializeralliance != null) obj.alliance = serializeralliance;
                        continue;
                    case 2:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMergeRequestDefinition(), reader);
                        obj.timeOfRequest = reader.ReadInt64();
                        continue;
                    default:
                        {
                            if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMergeRequestDefinition(), reader);
                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }
            if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMergeRequestDefinition(), reader);
            return obj;
        }
        /// <summary>
        /// Writes an AllianceMonumentUpdate, covering two strings, a nested location, a repeated
        /// list of resource amounts, four integers and a nested teleporting message.
        /// </summary>
        private static void Write(global::Lorsalio.Server.AllianceMonumentUpdate obj, pb::ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.AllianceMonumentUpdate))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AllianceMonumentUpdate), obj.GetType());
            }
            #pragma warning disable CS0612
            // Strings here are checked only for null, so an empty monumentId still writes a header
            // and a zero length, unlike the request type above.
            if (obj.monumentId != null)
            {
                pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
                pb::ProtoWriter.WriteString(obj.monumentId, writer);
            }
            if (obj.createdByPlayerId != null)
            {
                pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.String, writer);
                pb::ProtoWriter.WriteString(obj.createdByPlayerId, writer);
            }
            if (obj.location != null)
            {
                pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.String, writer);
                var tokenlocation = pb::ProtoWriter.StartSubItem(obj.location, writer);
                Write(obj.location, writer);
                pb::ProtoWriter.EndSubItem(tokenlocation, writer);
            }
            // Each list element is written as its own field 4 record rather than packed. A list of
            // three amounts yields three header, length and payload groups, while a null or empty
            // list writes nothing.
            if (obj.resourceTotals != null)
            {
                var __pb__currentCustomList = obj.resourceTotals;
                for (int i = 0; i < __pb__currentCustomList.Count; i++)
                {
                    pb::ProtoWriter.WriteFieldHeader(4, pb::WireType.String, writer);
                    var tokenresourceTotals = pb::ProtoWriter.StartSubItem(__pb__currentCustomList[i], writer);
                    Write(__pb__currentCustomList[i], writer);
                    pb::ProtoWriter.EndSubItem(tokenresourceTotals, writer);
                }
            }
            // monumentState uses SignedVariant (ZigZag), so small negative values stay short: -1
            // encodes as 1 and -2 as 3, one byte each. The reader must hint the same wire type.
            pb::ProtoWriter.WriteFieldHeader(5, pb::WireType.SignedVariant, writer);
            pb::ProtoWriter.WriteInt32(obj.monumentState, writer);
            // level, tokens and guardianSouls are plain varints written even when they are zero.
            pb::ProtoWriter.WriteFieldHeader(6, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt32(obj.level, writer);
            pb::ProtoWriter.WriteFieldHeader(7, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt32(obj.tokens, writer);
            pb::ProtoWriter.WriteFieldHeader(8, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt32(obj.guardianSouls, writer);
            // teleporting is optional; a null value writes nothing for field 9.
            if (obj.teleporting != null)
            {
                pb::ProtoWriter.WriteFieldHeader(9, pb::WireType.String, writer);
                var tokenteleporting = pb::ProtoWriter.StartSubItem(obj.teleporting, writer);
                Write(obj.teleporting, writer);
                pb::ProtoWriter.EndSubItem(tokenteleporting, writer);
            }
            #pragma warning restore CS0612
            // Unknown fields captured by Read are appended after field 9.
            pb::ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads an AllianceMonumentUpdate, merging into obj when one is given.
        /// </summary>
        private static global::Lorsalio.Server.AllianceMonumentUpdate Read(global::Lorsalio.Server.AllianceMonumentUpdate obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMonumentUpdate(), reader);
                        var monumentId = reader.ReadString();
                        if (monumentId != null) obj.monumentId = monumentId;
                        continue;
                    case 2:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMonumentUpdate(), reader);
                        var createdByPlayerId = reader.ReadString();
                        if (createdByPlayerId != null) obj.createdByPlayerId = createdByPlayerId;
                        continue;
                    case 3:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMonumentUpdate(), reader);
                        // The existing location is passed down, so a repeated field 3 merges into
                        // one object.
                        var location = obj.location;
                        var tokenlocation = pb::ProtoReader.StartSubItem(reader);
                        var serializerlocation = Read(location, reader);
                        pb::ProtoReader.EndSubItem(tokenlocation, reader);
                        if (serializerlocation != null) obj.location = serializerlocation;
                        continue;
                    case 4:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMonumentUpdate(), reader);
                        // When the instance already holds a list, elements are appended to it, so
                        // reading into a populated object extends the list rather than replacing
                        // it.
                        var resourceTotalsList = obj.resourceTotals;
                        if (resourceTotalsList == null)
                            resourceTotalsList = new global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount>();
                        // The current field number is captured so TryReadFieldHeader consumes only
                        // another header for the same field. For example, a run of fields 4, 4, 4,
                        // 5 reads three elements in this loop and leaves field 5 for the outer
                        // loop.
                        int fieldNumberresourceTotalsList = reader.FieldNumber;
                        do
                        {
                            var tokenresourceTotals = pb::ProtoReader.StartSubItem(reader);
                            // Each element is read with a null seed, so every occurrence gets its
                            // own ResourceAmount instead of merging into the previous one.
                            var serializerresourceTotals = Read((global::Lorsalio.Server.ResourceAmount)null, reader);
                            pb::ProtoReader.EndSubItem(tokenresourceTotals, reader);
                            resourceTotalsList.Add(serializerresourceTotals);
                        }
                        while (reader.TryReadFieldHeader(fieldNumberresourceTotalsList));
                        // A later, non-adjacent field 4 re-enters this case and appends further
                        // elements.
                        continue;
                    case 5:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMonumentUpdate(), reader);
                        // Hint switches this read to ZigZag decoding to match the SignedVariant
                        // written for monumentState. Without it, wire value 1 would read as 1
                        // instead of -1.
                        reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        obj.monumentState = reader.ReadInt32();
                        continue;
                    case 6:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMonumentUpdate(), reader);
                        obj.level = reader.ReadInt32();
                        continue;
                    case 7:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMonumentUpdate(), reader);
                        obj.tokens = reader.ReadInt32();
                        continue;
                    case 8:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMonumentUpdate(), reader);
                        obj.guardianSouls = reader.ReadInt32();
                        continue;
                    case 9:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMonumentUpdate(), reader);
                        // The existing teleporting object is passed down so repeated occurrences
                        // merge.
                        var teleporting = obj.teleporting;
                        var tokenteleporting = pb::ProtoReader.StartSubItem(reader);
                        var serializerteleporting = Read(teleporting, reader);
                        pb::ProtoReader.EndSubItem(tokenteleporting, reader);
                        if (serializerteleporting != null) obj.teleporting = serializerteleporting;
                        continue;
                    default:
                        {
                            if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMonumentUpdate(), reader);
                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }
            if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceMonumentUpdate(), reader);
            return obj;
        }
        /// <summary>
        /// Writes an AlliancePower with all three totals written unconditionally as plain varints,
        /// even when zero.
        /// </summary>
        private static void Write(global::Lorsalio.Server.AlliancePower obj, pb::ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.AlliancePower))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AlliancePower), obj.GetType());
            }
            #pragma warning disable CS0612
            // For example, total 300 emits header 0x08 then varint bytes 0xAC 0x02, the low seven
            // bits with a continuation flag followed by 300 >> 7 = 2.
            pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt64(obj.total, writer);
            pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt64(obj.dominion, writer);
            pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt64(obj.combined, writer);
            #pragma warning restore CS0612
            pb::ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads an AlliancePower; fields absent from the payload keep the target's current values.
        /// </summary>
        private static global::Lorsalio.Server.AlliancePower Read(global::Lorsalio.Server.AlliancePower obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AlliancePower(), reader);
                        obj.total = reader.ReadInt64();
                        continue;
                    case 2:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AlliancePower(), reader);
                        obj.dominion = reader.ReadInt64();
                        continue;
                    case 3:
                        if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AlliancePower(), reader);
                        obj.combined = reader.ReadInt64();
                        continue;
                    default:
                        {
                            // Unknown fields are preserved as extension data on the created or
                            // supplied instance.
                            if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AlliancePower(), reader);
                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }
            if (obj == null) pb::ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AlliancePower(), reader);
            return obj;
        }
        /// <summary>
        /// Writes an AlliancePowerRanking: six scalar header fields, then the repeated entries,
        /// then lastUpdated.
        /// </summary>
        private static void Write(global::Lorsalio.Server.AlliancePowerRanking obj, pb::ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.AlliancePowerRanking))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AlliancePowerRanking), obj.GetType());
            }
            #pragma warning disable CS0612
            pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt32(obj.countTotal, writer);
            // Only null is skipped, so an empty specificAllianceId is still written.
            if (obj.specificAllianceId != null)
            {
                pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.String, writer);
                pb::ProtoWriter.WriteString(obj.specificAllianceId, writer);
            }
            // specificAllianceRank, rankStart, rankCount and sortCriterion are always written,
            // even when zero.
            pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt32(obj.specificAllianceRank, writer);
            pb::ProtoWriter.WriteFieldHeader(4, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt32(obj.rankStart, writer);
            pb::ProtoWriter.WriteFieldHeader(5, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt32(obj.rankCount, writer);
            pb::ProtoWriter.WriteFieldHeader(6, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt32(obj.sortCriterion, writer);
            // Entries are written one field 7 record each, in list order. A reader that appends
            // occurrences therefore rebuilds them in the same order, and a null list writes
            // nothing.
            if (obj.entries != null)
            {
                var __pb__currentCustomList = obj.entries;
                for (int i = 0; i < __pb__currentCustomList.Count; i++)
                {
                    pb::ProtoWriter.WriteFieldHeader(7, pb::WireType.String, writer);
                    var tokenentries = pb::ProtoWriter.StartSubItem(__pb__currentCustomList[i], writer);
                    // The overload is chosen by the static element type of entries.
                    Write(__pb__currentCustomList[i], writer);
                    pb::ProtoWriter.EndSubItem(tokenentries, writer);
                }
            }
            // lastUpdated follows the repeated entries, which keeps field numbers ascending.
            pb::ProtoWriter.WriteFieldHeader(8, pb::WireType.Variant, writer);
            pb::ProtoWriter.WriteInt64(obj.lastUpdated, writer);
            #pragma warning restore CS0612
            // Appends any unknown fields carried by the object after field 8.
            pb::ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}

#pragma warning restore CS0108, CS1591, CS3021, IDE0079, IDE1006, RCS1036, RCS1057, RCS1085, RCS1192
