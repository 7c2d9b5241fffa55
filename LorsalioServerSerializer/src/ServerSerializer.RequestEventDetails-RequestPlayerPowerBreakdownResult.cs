/*
 * Converts a series of server request messages to and from the protobuf wire format, using
 * protobuf-net's ProtoWriter and ProtoReader, with static Write and Read overloads chosen by
 * message type. Each Write refuses subclasses, emits its known fields in ascending field-number
 * order, skips some default values according to per-field rules, and ends by replaying stored
 * extension data. Each Read loops over field headers until the reader reports the end of the
 * message. It creates the target only when first needed, merges fields into it, and keeps unknown
 * fields as extension data so a later Write sends them again. Nested messages are framed with
 * StartSubItem and EndSubItem and handed to the overload for their own type.
 */
#pragma warning disable CS0612, CS0618, CS1591, CS3021
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace Lorsalio
{
 public sealed partial class ServerSerializer : TypeModel {
    
    /// <summary>
    /// obj is either an instance to merge into or null. Fields present in the stream overwrite it,
    /// and fields that are absent leave whatever the instance already held.
    /// </summary>
    private static global::Lorsalio.Server.RequestEventDetails Read(global::Lorsalio.Server.RequestEventDetails obj, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
        // sub-item's bounds, and that ends the loop. Every case finishes with continue, so control
        // goes back to reading the next header rather than falling out of the switch.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                {
                    // The instance is created only when the first field arrives, so a
                    // caller-supplied obj is reused. NoteObject registers the new instance with
                    // the reader before any field fills it, so reference tracking can point at it.
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEventDetails(), source);
                    string eventId = source.ReadString();
                    // A null result leaves the previous eventId in place instead of wiping it.
                    if (eventId is not null) obj.@eventId = eventId;
                    continue;
                }
            default:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEventDetails(), source);
                    // Any field number other than 1 is kept raw on obj as extension data, so it is
                    // not lost and Write can emit it again.
                    source.AppendExtensionData(obj);
                    continue;
                }
        }
        // An empty message never enters the loop. This line still produces a fresh instance, so
        // the method returns null only if object creation itself fails.
        if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEventDetails(), source);
        return obj;
    }
    
    private static void Write(global::Lorsalio.Server.RequestEventList obj, ProtoWriter dest)
    {
        // Only the exact type is written. A subclass instance reaches ThrowUnexpectedSubtype
        // before any byte goes to dest.
        if (obj.GetType() != typeof(global::Lorsalio.Server.RequestEventList)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestEventList), obj.GetType());
        // RequestEventList has no known fields, so its output consists only of the extension data
        // stored by an earlier Read. A new instance with none stored writes no bytes.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    private static global::Lorsalio.Server.RequestEventList Read(global::Lorsalio.Server.RequestEventList obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            default:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEventList(), source);
                    // With no case labels, every incoming field is stored as extension data on the
                    // instance.
                    source.AppendExtensionData(obj);
                    continue;
                }
        }
        if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEventList(), source);
        return obj;
    }
    
    private static void Write(global::Lorsalio.Server.RequestFTUETransitionTo obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::Lorsalio.Server.RequestFTUETransitionTo)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestFTUETransitionTo), obj.GetType());
        {
            var ftuePhaseType = obj.@ftuePhaseType;
            // SignedVariant is zigzag encoding: 0 becomes 0, -1 becomes 1 and 1 becomes 2, so
            // small negative values stay one byte. The field is written even when it is zero.
            ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(ftuePhaseType, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    private static global::Lorsalio.Server.RequestFTUETransitionTo Read(global::Lorsalio.Server.RequestFTUETransitionTo obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestFTUETransitionTo(), source);
                    // The hint makes the reader zigzag-decode the value. It must match the
                    // writer's SignedVariant, otherwise a stored 1 would come back as 1 instead of
                    // -1.
                    source.Hint(WireType.SignedVariant);
                    var ftuePhaseType = source.ReadInt32();
                    obj.@ftuePhaseType = ftuePhaseType;
                    continue;
                }
            default:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestFTUETransitionTo(), source);
                    source.AppendExtensionData(obj);
                    continue;
                }
        }
        if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestFTUETransitionTo(), source);
        return obj;
    }
    
    private static void Write(global::Lorsalio.Server.RequestGameDefinitions obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::Lorsalio.Server.RequestGameDefinitions)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestGameDefinitions), obj.GetType());
        // Like RequestEventList, this type carries only extension data, so an instance with none
        // stored writes nothing.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    private static global::Lorsalio.Server.RequestGameDefinitions Read(global::Lorsalio.Server.RequestGameDefinitions obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            default:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestGameDefinitions(), source);
                    // Every field is unknown to this type and kept as extension data.
                    source.AppendExtensionData(obj);
                    continue;
                }
        }
        if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestGameDefinitions(), source);
        return obj;
    }
    
    private static void Write(global::Lorsalio.Server.RequestInitialData obj, ProtoWriter dest)
    {
        // Field numbers here start at 2. Field 1 is neither written nor read by name.
        if (obj.GetType() != typeof(global::Lorsalio.Server.RequestInitialData)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestInitialData), obj.GetType());
        {
            var language = obj.@language;
            // language is a fixed 4-byte value. The Read side hints the same wire type.
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
            ProtoWriter.WriteInt32(language, dest);
        }
        {
            var reconnect = obj.@reconnect;
            // reconnect is written unconditionally, so false still costs two bytes: a header byte
            // and a 0 value byte.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(reconnect, dest);
        }
        // Both null and "" are omitted for this hash, so after a round trip either of them reads
        // back as the instance's constructed default.
        if (obj.@definitionsHash is not null)
        {
            string definitionsHash = obj.@definitionsHash;
            if (definitionsHash != "")
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(definitionsHash, dest);
            }
        }
        if (obj.@stringsHash is not null)
        {
            string stringsHash = obj.@stringsHash;
            if (stringsHash != "")
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(stringsHash, dest);
            }
        }
        {
            var val = obj.@avatarId;
            // Zero is omitted. A reader therefore cannot tell an explicit avatarId of 0 from a
            // missing field; both leave the default.
            if (val != default(int))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            var val = obj.@timezoneOffsetMinutes;
            // A fixed 4-byte value, so negative offsets cost no more than positive ones. Zero, as
            // for UTC, is omitted.
            if (val != default(int))
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    private static global::Lorsalio.Server.RequestInitialData Read(global::Lorsalio.Server.RequestInitialData obj, ProtoReader source)
    {
        int fieldNumber;
        // Only fields 2 to 7 are matched. A field 1 in the stream, like any other unmatched
        // number, falls to the default case and is kept as extension data.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 2:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestInitialData(), source);
                    // Fixed32 matches the writer, so the reader takes exactly four bytes rather
                    // than parsing a variable-length integer.
                    source.Hint(WireType.Fixed32);
                    var language = source.ReadInt32();
                    obj.@language = language;
                    continue;
                }
            case 3:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestInitialData(), source);
                    // No hint is given, so the value is read according to the wire type in its
                    // header; any nonzero variant reads as true.
                    var reconnect = source.ReadBoolean();
                    obj.@reconnect = reconnect;
                    continue;
                }
            case 4:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestInitialData(), source);
                    string definitionsHash = source.ReadString();
                    // A null string does not overwrite a hash that obj may already hold.
                    if (definitionsHash is not null) obj.@definitionsHash = definitionsHash;
                    continue;
                }
            case 5:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestInitialData(), source);
                    string stringsHash = source.ReadString();
                    if (stringsHash is not null) obj.@stringsHash = stringsHash;
                    continue;
                }
            case 6:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestInitialData(), source);
                    // Fixed32 here too, paired with the writer's field 6 header.
                    source.Hint(WireType.Fixed32);
                    var avatarId = source.ReadInt32();
                    obj.@avatarId = avatarId;
                    continue;
                }
            case 7:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestInitialData(), source);
                    source.Hint(WireType.Fixed32);
                    // The four bytes are read back as a signed int, so an offset of -300 written
                    // by the Write method above returns as -300 with no zigzag step.
                    var timezoneOffsetMinutes = source.ReadInt32();
                    obj.@timezoneOffsetMinutes = timezoneOffsetMinutes;
                    continue;
                }
            default:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestInitialData(), source);
                    // Unknown fields, including field 1, are stored rather than rejected.
                    source.AppendExtensionData(obj);
                    continue;
                }
        }
        if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestInitialData(), source);
        return obj;
    }
    
    private static void Write(global::Lorsalio.Server.RequestInventory obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::Lorsalio.Server.RequestInventory)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestInventory), obj.GetType());
        {
            var temp = obj.@temp;
            // temp uses plain Variant and is always written. Non-negative values are compact (5
            // takes one byte), but a negative int is sign-extended to ten bytes, so -1 costs ten.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(temp, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    private static global::Lorsalio.Server.RequestInventory Read(global::Lorsalio.Server.RequestInventory obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestInventory(), source);
                    // With no hint, ReadInt32 decodes according to the header's wire type. The
                    // Variant written above round-trips negatives correctly as well.
                    var temp = source.ReadInt32();
                    obj.@temp = temp;
                    continue;
                }
            default:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestInventory(), source);
                    source.AppendExtensionData(obj);
                    continue;
                }
        }
        if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestInventory(), source);
        return obj;
    }
    
    private static void Write(global::Lorsalio.Server.RequestJoinAlliance obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::Lorsalio.Server.RequestJoinAlliance)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestJoinAlliance), obj.GetType());
        // allianceId is written whenever it is non-null, even if empty, whereas message below is
        // also dropped when empty.
        if (obj.@allianceId is not null)
        {
            string allianceId = obj.@allianceId;
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(allianceId, dest);
        }
        if (obj.@message is not null)
        {
            string message = obj.@message;
            // An empty message is treated like a null one and left out of the stream.
            if (message != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(message, dest);
            }
        }
        {
            var val = obj.@instantJoin;
            // Only true is sent. false is the omitted default, so an instance read back without
            // field 3 keeps its constructed instantJoin value.
            if (val)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    private static global::Lorsalio.Server.RequestJoinAlliance Read(global::Lorsalio.Server.RequestJoinAlliance obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestJoinAlliance(), source);
                    string allianceId = source.ReadString();
                    // The null check keeps any earlier allianceId on a merged obj.
                    if (allianceId is not null) obj.@allianceId = allianceId;
                    continue;
                }
            case 2:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestJoinAlliance(), source);
                    string message = source.ReadString();
                    if (message is not null) obj.@message = message;
                    continue;
                }
            case 3:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestJoinAlliance(), source);
                    // Any nonzero variant value decodes as true.
                    var instantJoin = source.ReadBoolean();
                    obj.@instantJoin = instantJoin;
                    continue;
                }
            default:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestJoinAlliance(), source);
                    source.AppendExtensionData(obj);
                    continue;
                }
        }
        if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestJoinAlliance(), source);
        return obj;
    }
    
    private static void Write(global::Lorsalio.Server.RequestMapData obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::Lorsalio.Server.RequestMapData)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestMapData), obj.GetType());
        // token is sent whenever it is non-null, including the empty string.
        if (obj.@token is not null)
        {
            string token = obj.@token;
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(token, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    private static global::Lorsalio.Server.RequestMapData Read(global::Lorsalio.Server.RequestMapData obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestMapData(), source);
                    string token = source.ReadString();
                    // A null read leaves the existing token untouched.
                    if (token is not null) obj.@token = token;
                    continue;
                }
            default:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestMapData(), source);
                    source.AppendExtensionData(obj);
                    continue;
                }
        }
        if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestMapData(), source);
        return obj;
    }
    
    private static void Write(global::Lorsalio.Server.RequestMapTileReports obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::Lorsalio.Server.RequestMapTileReports)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestMapTileReports), obj.GetType());
        if (obj.@location is not null)
        {
            global::Lorsalio.Server.Coord location = obj.@location;
            // The nested Coord is framed as a length-delimited field, which is why WireType.String
            // appears for a message. token0 from StartSubItem must be handed to the matching
            // EndSubItem so the length prefix is completed after the inner Write.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            var token0 = ProtoWriter.StartSubItem(location, dest);
            // This resolves to the Write overload taking a Coord, which writes the nested fields
            // between the two framing calls.
            Write(location, dest);
            ProtoWriter.EndSubItem(token0, dest);
        }
        {
            var page = obj.@page;
            // page is always written as a plain Variant, even when it is 0.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(page, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    private static global::Lorsalio.Server.RequestMapTileReports Read(global::Lorsalio.Server.RequestMapTileReports obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestMapTileReports(), source);
                    // The current location is passed on, so if field 1 appears more than once,
                    // later occurrences merge into the same Coord instead of replacing it.
                    global::Lorsalio.Server.Coord location = obj.@location;
                    // StartSubItem limits reading to the sub-message's length. The inner Read's
                    // ReadFieldHeader therefore returns 0 at that boundary, and the outer loop
                    // resumes after it.
                    var token = ProtoReader.StartSubItem(source);
                    global::Lorsalio.Server.Coord tmp3 = Read(location, source);
                    ProtoReader.EndSubItem(token, source);
                    // The location is only replaced when the inner Read actually returned an
                    // instance.
                    if (tmp3 is not null) obj.@location = tmp3;
                    continue;
                }
            case 2:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestMapTileReports(), source);
                    // page has no hint, matching the plain Variant the writer uses.
                    var page = source.ReadInt32();
                    obj.@page = page;
                    continue;
                }
            default:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestMapTileReports(), source);
                    source.AppendExtensionData(obj);
                    continue;
                }
        }
        if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestMapTileReports(), source);
        return obj;
    }
    
    private static void Write(global::Lorsalio.Server.RequestMonumentDonationRecords obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::Lorsalio.Server.RequestMonumentDonationRecords)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestMonumentDonationRecords), obj.GetType());
        // No known fields exist, so only stored extension data is emitted.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    private static global::Lorsalio.Server.RequestMonumentDonationRecords Read(global::Lorsalio.Server.RequestMonumentDonationRecords obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            default:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestMonumentDonationRecords(), source);
                    // Every incoming field becomes extension data for this type.
                    source.AppendExtensionData(obj);
                    continue;
                }
        }
        if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestMonumentDonationRecords(), source);
        return obj;
    }
    
    private static void Write(global::Lorsalio.Server.RequestOpenArenaCampaigns obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::Lorsalio.Server.RequestOpenArenaCampaigns)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestOpenArenaCampaigns), obj.GetType());
        // As with the other field-less requests, an instance with no stored extension data
        // produces no bytes.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    private static global::Lorsalio.Server.RequestOpenArenaCampaigns Read(global::Lorsalio.Server.RequestOpenArenaCampaigns obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            default:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestOpenArenaCampaigns(), source);
                    // All fields are unknown here and are kept as extension data.
                    source.AppendExtensionData(obj);
                    continue;
                }
        }
        if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestOpenArenaCampaigns(), source);
        return obj;
    }
    
    private static void Write(global::Lorsalio.Server.RequestOtherPlayerData obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::Lorsalio.Server.RequestOtherPlayerData)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestOtherPlayerData), obj.GetType());
        // playerId is written whenever it is non-null, even if empty.
        if (obj.@playerId is not null)
        {
            string playerId = obj.@playerId;
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(playerId, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    private static global::Lorsalio.Server.RequestOtherPlayerData Read(global::Lorsalio.Server.RequestOtherPlayerData obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestOtherPlayerData(), source);
                    string playerId = source.ReadString();
                    // A null result keeps the existing playerId on a merged obj.
                    if (playerId is not null) obj.@playerId = playerId;
                    continue;
                }
            default:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestOtherPlayerData(), source);
                    source.AppendExtensionData(obj);
                    continue;
                }
        }
        if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestOtherPlayerData(), source);
        return obj;
    }
    
    private static void Write(global::Lorsalio.Server.RequestOtherPlayerDataMultiple obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::Lorsalio.Server.RequestOtherPlayerDataMultiple)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestOtherPlayerDataMultiple), obj.GetType());
        // Null and empty lists both write nothing, so each reads back as no field-1 entries.
        if (obj.@playerIds is not null)
        {
            System.Collections.Generic.List<string> dataFixedArray =  obj.@playerIds;
            foreach (string val in dataFixedArray)
            {
                string tmp0 = val;
                // Every element gets its own header, so the strings are not packed: ["a","b"]
                // becomes two separate field-1 entries in list order.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(tmp0, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    private static global::Lorsalio.Server.RequestOtherPlayerDataMultiple Read(global::Lorsalio.Server.RequestOtherPlayerDataMultiple obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestOtherPlayerDataMultiple(), source);
                    // An existing playerIds list is appended to rather than cleared, so merging
                    // into a populated instance extends it.
                    System.Collections.Generic.List<string> rhsFixedArray =  obj.@playerIds ?? new System.Collections.Generic.List<string>();
                    // The field number that was just read is remembered so that later headers can
                    // be compared with it.
                    int field = source.FieldNumber;
                    do
                    {
                        // The first string is read unconditionally, because its header was already
                        // consumed by the outer loop.
                        rhsFixedArray.Add(source.ReadString());
                    } while (source.TryReadFieldHeader(field));
                    continue;
                }
            default:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestOtherPlayerDataMultiple(), source);
                    source.AppendExtensionData(obj);
                    continue;
                }
        }
        if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestOtherPlayerDataMultiple(), source);
        return obj;
    }
    
    private static void Write(global::Lorsalio.Server.RequestPlayerPowerBreakdown obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::Lorsalio.Server.RequestPlayerPowerBreakdown)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestPlayerPowerBreakdown), obj.GetType());
        // A null playerId is left out. An empty one is still written, because there is no "" check
        // here.
        if (obj.@playerId is not null)
        {
            string playerId = obj.@playerId;
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(playerId, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    
    private static global::Lorsalio.Server.RequestPlayerPowerBreakdown Read(global::Lorsalio.Server.RequestPlayerPowerBreakdown obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestPlayerPowerBreakdown(), source);
                    string playerId = source.ReadString();
                    // The null check keeps any playerId already set on a supplied obj.
                    if (playerId is not null) obj.@playerId = playerId;
                    continue;
                }
            default:
                {
                    if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestPlayerPowerBreakdown(), source);
                    // Unknown fields are stored on the instance for later re-emission.
                    source.AppendExtensionData(obj);
                    continue;
                }
        }
        if (obj is null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestPlayerPowerBreakdown(), source);
        return obj;
    }
    
    private static void Write(global::Lorsalio.Server.RequestPlayerPowerBreakdownResult obj, ProtoWriter dest)
    {
        // A subclass instance throws before anything is written.
        if (obj.GetType() != typeof(global::Lorsalio.Server.RequestPlayerPowerBreakdownResult)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestPlayerPowerBreakdownResult), obj.GetType());
        if (obj.@power is not null)
        {
            global::Lorsalio.Server.PlayerPowerBreakdown power = obj.@power;
            // power is a nested message in field 1, framed by StartSubItem and EndSubItem so its
            // length prefix covers exactly what the inner Write emits.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            var token0 = ProtoWriter.StartSubItem(power, dest);
            // This resolves to the overload for PlayerPowerBreakdown, called between the framing
            // calls.
            Write(power, dest);
            ProtoWriter.EndSubItem(token0, dest);
        }
        if (obj.@playerId is not null)
        {
            string playerId = obj.@playerId;
            // playerId follows power as field 2, keeping ascending field order. It is skipped only
            // when null.
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(playerId, dest);
        }
        // Extension data is appended last, after all known fields, so unknown fields kept by an
        // earlier Read go out again unchanged.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
}
}

#pragma warning restore CS0612, CS0618, CS1591, CS3021
