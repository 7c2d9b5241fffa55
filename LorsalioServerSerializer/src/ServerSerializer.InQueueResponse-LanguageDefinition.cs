/*
 * Encodes and decodes seven Server message types in protocol buffer wire format, using
 * protobuf-net's ProtoWriter and ProtoReader, as static Write and Read overloads on the partial
 * ServerSerializer model; six of the types also get a Read here. Each Write checks the exact
 * runtime type and emits field headers and values in field-number order. Nested messages go
 * through the overload for their own type, placed between StartSubItem and EndSubItem, and each
 * Write ends by appending stored unknown fields. Each Read loops over field headers until the
 * reader reports zero and creates its target lazily, so an empty payload still yields an instance.
 * Unrecognised field numbers go into extension data, which the next Write emits again.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006, CS8981
namespace Lorsalio
{

    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes position as field 1 even when it is zero, unlike the long timers of
        /// InterceptionTimers. Because the wire type is plain Variant, a negative position would be
        /// sign-extended to 64 bits and cost ten bytes.
        /// </summary>
        private static void Write(Server.InQueueResponse obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Rejects derived types: the field layout below fits only this exact type, so
            // ThrowUnexpectedSubtype raises rather than writing a message that lacks a subclass's
            // own fields.
            if (obj.GetType() != typeof(Server.InQueueResponse)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Server.InQueueResponse), obj.GetType());
            int val = obj.position;
            // Field 1 with wire type Variant (0) gives tag byte (1 << 3) | 0 = 0x08, followed by
            // the varint. For example, position 300 is written as 08 AC 02.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            // Emits again any fields that an earlier Read kept as extension data, so field numbers
            // unknown to this code survive a read-then-write round trip.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Merges into obj when the caller passes one, otherwise builds a new instance. The loop
        /// ends when ReadFieldHeader returns 0 at the end of the message or sub-item. If field 1
        /// appears twice, the last value wins.
        /// </summary>
        private static Server.InQueueResponse Read(Server.InQueueResponse obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field)
            {
                case 1:
                    // The instance is created at the first field, not up front, so an object the
                    // caller supplied is kept. NoteObject registers the new instance with the
                    // reader before its fields are filled.
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InQueueResponse(), reader);
                    int tmp = reader.ReadInt32();
                    obj.position = tmp;
                    break;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InQueueResponse(), reader);
                    // Unknown field numbers are stored on the object instead of being dropped, and
                    // that stored data is what AppendExtensionData in Write puts back on the wire.
                    reader.AppendExtensionData(obj);
                    break;
            }
            // Reached when the payload held no fields and no obj was given, so the caller gets a
            // fresh default instance instead of null.
            if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InQueueResponse(), reader);
            return obj;
        }

        /// <summary>
        /// Writes four long timestamps as fields 1 to 4, and each one is skipped when it is zero.
        /// The reader then leaves that member as it was, so a zero value and a missing field look
        /// the same on the wire.
        /// </summary>
        private static void Write(Server.InterceptionTimers obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Server.InterceptionTimers)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Server.InterceptionTimers), obj.GetType());
            long val = obj.startTime;
            // For example, startTime 0 writes nothing, while startTime 5 writes the bytes 08 05.
            if (val != default(long))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            }
            // val is reused for each timer, and the fields go out in the order of their numbers.
            // The reader's switch would also accept them in any order.
            val = obj.endTime;
            if (val != default(long))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            }
            val = obj.cooldownStartTime;
            if (val != default(long))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            }
            val = obj.cooldownEndTime;
            if (val != default(long))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Each case overwrites one timer, and fields may arrive in any order. A field absent from
        /// the payload keeps whatever obj already held.
        /// </summary>
        private static Server.InterceptionTimers Read(Server.InterceptionTimers obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InterceptionTimers(), reader);
                    // tmp is declared in case 1 but also used by cases 2 to 4, because all
                    // sections of a C# switch share one scope and each case assigns tmp before
                    // reading it.
                    long tmp = reader.ReadInt64();
                    obj.startTime = tmp;
                    break;
                case 2:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InterceptionTimers(), reader);
                    tmp = reader.ReadInt64();
                    obj.endTime = tmp;
                    break;
                case 3:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InterceptionTimers(), reader);
                    tmp = reader.ReadInt64();
                    obj.cooldownStartTime = tmp;
                    break;
                case 4:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InterceptionTimers(), reader);
                    tmp = reader.ReadInt64();
                    obj.cooldownEndTime = tmp;
                    break;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InterceptionTimers(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InterceptionTimers(), reader);
            return obj;
        }

        /// <summary>
        /// type is always written as field 2 in zigzag form. id and the seven nested messages in
        /// fields 1 and 3 to 9 are written only when they are not null, so several nested payloads
        /// can appear together in one message.
        /// </summary>
        private static void Write(Server.Interstitial obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Server.Interstitial)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Server.Interstitial), obj.GetType());
            string tmp0 = obj.id;
            // A null id is left out, but an empty string is still written, as tag 0A followed by
            // length byte 00.
            if (tmp0 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp0, writer);
            }
            int val = obj.type;
            // SignedVariant uses zigzag encoding, which maps -1 to 1 and 1 to 2, so a small
            // negative type takes one byte instead of ten. Read must Hint the same wire type to
            // decode the value correctly.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            Server.OptionallyLocalisedString tmp1 = obj.message;
            if (tmp1 != null)
            {
                // Nested messages use wire type String, which is length-delimited; the tag for
                // field 3 is (3 << 3) | 2 = 26, or 0x1A.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length prefix, and EndSubItem closes it using the returned
                // token. The Write call between them resolves to the overload for this nested type
                // by its static type.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp1, writer);
                Write(tmp1, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            Server.VIPLevelUpInterstitialData tmp2 = obj.vipLevelUpData;
            if (tmp2 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp2, writer);
                Write(tmp2, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            Server.DebrisTowerSpawnInterstitialData tmp3 = obj.debrisTowerSpawnData;
            if (tmp3 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp3, writer);
                Write(tmp3, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            Server.SubjugationInterstitialData tmp4 = obj.subjugationData;
            if (tmp4 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp4, writer);
                Write(tmp4, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            Server.AllianceInterstitialData tmp5 = obj.allianceData;
            if (tmp5 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp5, writer);
                Write(tmp5, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            Server.NewEventStartedInterstitialData tmp6 = obj.newEventStartedData;
            if (tmp6 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp6, writer);
                Write(tmp6, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            Server.EventMilestoneInterstitialData tmp7 = obj.eventMilestoneData;
            if (tmp7 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp7, writer);
                Write(tmp7, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Each nested case passes the current member value into the nested Read. So if the same
        /// field number appears a second time, its data merges into the earlier object instead of
        /// replacing it.
        /// </summary>
        private static Server.Interstitial Read(Server.Interstitial obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.Interstitial(), reader);
                    string tmp0 = reader.ReadString();
                    // If ReadString returns null, the existing id is kept, while an empty string
                    // on the wire does set id to empty.
                    if (tmp0 != null) obj.id = tmp0;
                    break;
                case 2:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.Interstitial(), reader);
                    // Hint turns a plain Variant read into zigzag decoding so the value matches
                    // what Write produced. For example, a raw varint 3 decodes to -2 and a raw 4
                    // decodes to 2.
                    reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int tmp1 = reader.ReadInt32();
                    obj.type = tmp1;
                    break;
                case 3:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.Interstitial(), reader);
                    Server.OptionallyLocalisedString tmp2 = obj.message;
                    // StartSubItem reads the length prefix and limits the reader to that span, so
                    // the nested Read's header loop stops at the sub-message's end. EndSubItem
                    // then restores the outer limit.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    tmp2 = Read(tmp2, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // A null result keeps the message that was already there. When a non-null
                    // message was passed in, the nested Read returns the same object it merged
                    // into.
                    if (tmp2 != null) obj.message = tmp2;
                    break;
                case 4:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.Interstitial(), reader);
                    Server.VIPLevelUpInterstitialData tmp3 = obj.vipLevelUpData;
                    // token is reused from case 3, since every switch section shares the one
                    // declared in that case.
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    tmp3 = Read(tmp3, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (tmp3 != null) obj.vipLevelUpData = tmp3;
                    break;
                case 5:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.Interstitial(), reader);
                    Server.DebrisTowerSpawnInterstitialData tmp4 = obj.debrisTowerSpawnData;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    tmp4 = Read(tmp4, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (tmp4 != null) obj.debrisTowerSpawnData = tmp4;
                    break;
                case 6:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.Interstitial(), reader);
                    Server.SubjugationInterstitialData tmp5 = obj.subjugationData;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    tmp5 = Read(tmp5, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (tmp5 != null) obj.subjugationData = tmp5;
                    break;
                case 7:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.Interstitial(), reader);
                    Server.AllianceInterstitialData tmp6 = obj.allianceData;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    tmp6 = Read(tmp6, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (tmp6 != null) obj.allianceData = tmp6;
                    break;
                case 8:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.Interstitial(), reader);
                    Server.NewEventStartedInterstitialData tmp7 = obj.newEventStartedData;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    tmp7 = Read(tmp7, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (tmp7 != null) obj.newEventStartedData = tmp7;
                    break;
                case 9:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.Interstitial(), reader);
                    Server.EventMilestoneInterstitialData tmp8 = obj.eventMilestoneData;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    tmp8 = Read(tmp8, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (tmp8 != null) obj.eventMilestoneData = tmp8;
                    break;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.Interstitial(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.Interstitial(), reader);
            return obj;
        }

        /// <summary>
        /// type and dialog are always written in zigzag form, and the three show flags only when
        /// they are true. priority is written only when nonzero, as plain Variant. label and image
        /// go out as one length-delimited entry per list element.
        /// </summary>
        private static void Write(Server.InterstitialDefinition obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Server.InterstitialDefinition)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Server.InterstitialDefinition), obj.GetType());
            int val = obj.type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            bool tmp0 = obj.showInCity;
            // false is left off the wire, so a reader gets false only from the missing field plus
            // whatever value its object already holds.
            if (tmp0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmp0, writer);
            }
            bool tmp1 = obj.showInMap;
            if (tmp1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmp1, writer);
            }
            bool tmp2 = obj.showAnywhere;
            if (tmp2)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmp2, writer);
            }
            val = obj.priority;
            // priority uses plain Variant, which matches case 5 of Read reading it without a Hint.
            // If only one side switched to zigzag, negative values would decode wrongly.
            if (val != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            System.Collections.Generic.List<Server.Label> tmp3 = obj.label;
            // A null list and an empty list both write nothing, so they look identical on the
            // wire.
            if (tmp3 != null)
            {
foreach (Server.Label tmp3i in ((System.Collections.Generic.IEnumerable<Server.Label>)tmp3))
{
// Elements are not packed: each one repeats the field 6 header, tag 0x32 from (6 << 3) | 2, before
// its own length prefix.
global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp3i, writer);
Write(tmp3i, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
}

            }
            // dialog reuses val and is written even when it is zero, in zigzag form like type.
            val = obj.dialog;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            System.Collections.Generic.List<Server.Image> tmp4 = obj.image;
            if (tmp4 != null)
            {
foreach (Server.Image tmp4i in ((System.Collections.Generic.IEnumerable<Server.Image>)tmp4))
{
global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp4i, writer);
Write(tmp4i, writer);
global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
}

            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads type and dialog with a zigzag Hint and priority without one, matching how Write
        /// encoded each of them. Repeated fields 6 and 8 are gathered element by element.
        /// </summary>
        private static Server.InterstitialDefinition Read(Server.InterstitialDefinition obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InterstitialDefinition(), reader);
                    reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int tmp0 = reader.ReadInt32();
                    obj.type = tmp0;
                    break;
                case 2:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InterstitialDefinition(), reader);
                    bool tmp1 = reader.ReadBoolean();
                    obj.showInCity = tmp1;
                    break;
                case 3:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InterstitialDefinition(), reader);
                    tmp1 = reader.ReadBoolean();
                    obj.showInMap = tmp1;
                    break;
                case 4:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InterstitialDefinition(), reader);
                    tmp1 = reader.ReadBoolean();
                    obj.showAnywhere = tmp1;
                    break;
                case 5:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InterstitialDefinition(), reader);
                    tmp0 = reader.ReadInt32();
                    obj.priority = tmp0;
                    break;
                case 6:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InterstitialDefinition(), reader);
                    var tmp2 = obj.label;
                    if (tmp2 is null) tmp2 = new System.Collections.Generic.List<Server.Label>();
                    // Saves the current field number so the do/while below keeps consuming headers
                    // with that same number in one pass. A later field 6 that is not adjacent
                    // comes back into this case.
                    field = reader.FieldNumber;
do
{
    {
        var tmp3 = tmp2;
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
        // Each element starts from default, so the Label Read creates a new instance instead of
        // merging into the previous element.
        Server.Label tmp3i = Read(default(Server.Label), reader);
        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
        tmp3.Add(tmp3i);
    }
}
while (reader.TryReadFieldHeader(field));
                    break;
                case 7:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InterstitialDefinition(), reader);
                    reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                    tmp0 = reader.ReadInt32();
                    obj.dialog = tmp0;
                    break;
                case 8:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InterstitialDefinition(), reader);
                    var tmp4 = obj.image;
                    if (tmp4 is null) tmp4 = new System.Collections.Generic.List<Server.Image>();
                    // Same pattern as field 6: consecutive field 8 entries are read in one loop,
                    // each into a new Image.
                    field = reader.FieldNumber;
do
{
    {
        var tmp5 = tmp4;
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
        // default as the starting value keeps the Image elements independent of each other.
        Server.Image tmp5i = Read(default(Server.Image), reader);
        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
        tmp5.Add(tmp5i);
    }
}
while (reader.TryReadFieldHeader(field));
                    break;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InterstitialDefinition(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InterstitialDefinition(), reader);
            return obj;
        }

        /// <summary>
        /// playerId is written whenever it is not null, even if empty, while message is skipped
        /// when it is null or empty. The two strings therefore follow different presence rules.
        /// </summary>
        private static void Write(Server.InviteToAlliance obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Server.InviteToAlliance)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Server.InviteToAlliance), obj.GetType());
            string tmp0 = obj.playerId;
            if (tmp0 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp0, writer);
            }
            string tmp1 = obj.message;
            // For example, message "" produces no bytes, so a reader keeps whatever message value
            // its object already held.
            if (!(tmp1 is null) && tmp1 != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp1, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Both cases read strings and share tmp0 through the switch scope. Unknown fields are kept
        /// as extension data as in the other readers.
        /// </summary>
        private static Server.InviteToAlliance Read(Server.InviteToAlliance obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InviteToAlliance(), reader);
                    string tmp0 = reader.ReadString();
                    if (tmp0 != null) obj.playerId = tmp0;
                    break;
                case 2:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InviteToAlliance(), reader);
                    tmp0 = reader.ReadString();
                    if (tmp0 != null) obj.message = tmp0;
                    break;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InviteToAlliance(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.InviteToAlliance(), reader);
            return obj;
        }

        /// <summary>
        /// Both ints are always written in zigzag form, so a Label with type 0 and id 0 still costs
        /// four bytes: 08 00 10 00.
        /// </summary>
        private static void Write(Server.Label obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Server.Label)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Server.Label), obj.GetType());
            int val = obj.type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            val = obj.id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// The InterstitialDefinition list reader calls this once per element with a null obj, so
        /// each call allocates its own Label.
        /// </summary>
        private static Server.Label Read(Server.Label obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) switch (field)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.Label(), reader);
                    // Both fields need the SignedVariant hint, because Write encodes type and id
                    // in zigzag form.
                    reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int tmp0 = reader.ReadInt32();
                    obj.type = tmp0;
                    break;
                case 2:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.Label(), reader);
                    reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                    tmp0 = reader.ReadInt32();
                    obj.id = tmp0;
                    break;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.Label(), reader);
                    reader.AppendExtensionData(obj);
                    break;
            }
            if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Server.Label(), reader);
            return obj;
        }

        /// <summary>
        /// language goes out in zigzag form and code whenever it is not null. The two flags are
        /// always written, even when false, and name only when it is non-empty.
        /// </summary>
        private static void Write(Server.LanguageDefinition obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Server.LanguageDefinition)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Server.LanguageDefinition), obj.GetType());
            int val = obj.language;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            string tmp0 = obj.code;
            if (tmp0 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp0, writer);
            }
            bool tmp1 = obj.localised;
            // Unlike the show flags of InterstitialDefinition, false is still written here,
            // costing two bytes (the tag, then 00), so a reader sets its flag explicitly.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(tmp1, writer);
            bool tmp2 = obj.chatTranslate;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(tmp2, writer);
            string tmp3 = obj.name;
            // An empty or null name writes nothing, the same rule as message in InviteToAlliance.
            if (!(tmp3 is null) && tmp3 != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp3, writer);
            }
            // Stored unknown fields go last, after all the known fields of this message.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006, CS8981
