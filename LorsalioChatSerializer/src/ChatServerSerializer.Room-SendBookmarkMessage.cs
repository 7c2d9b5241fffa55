/*
 * Converts chat server types (Room, RoomData, the RoomAccess, RoomScope and RoomType enums,
 * SaveMessage, the player and room search requests and responses, and SendBookmarkMessage) to and
 * from the protobuf wire format through protobuf-net's ProtoReader and ProtoWriter. Each Write
 * emits the set fields with their headers and writes nested messages as length-delimited sub-items
 * between StartSubItem and EndSubItem. It ends by re-emitting any stored unknown fields through
 * AppendExtensionData. Each Read loops over field headers, creates its target lazily, dispatches
 * on the field number and keeps unknown fields as extension data. Nested messages are handled by
 * calling the overload for their type, and every enum is mapped explicitly to 0, 1 or 2, with any
 * other value throwing.
 */
#pragma warning disable CS0612, CS0618, CS1591, CS3021, IDE0079, IDE1006
namespace Lorsalio;
public sealed partial class ChatServerSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads a Room, building on obj when one is passed, and returns it. Fields are matched by
    /// number, so their order on the wire does not matter. A scalar field that appears twice keeps
    /// the later value, while fields 8 and 9 add items to a list instead of replacing it.
    /// </summary>
    private static global::Lorsalio.ChatServer.Room Read(global::Lorsalio.ChatServer.Room obj, global::ProtoBuf.ProtoReader source)
    {
        // Each local holds the value just decoded for its enum field, and the matching case copies
        // it onto obj straight away. These locals only stage values and are never read outside
        // their own case.
        global::Lorsalio.ChatServer.RoomType oneofRoomType = default;
        global::Lorsalio.ChatServer.RoomScope oneofRoomScope = default;
        global::Lorsalio.ChatServer.RoomAccess oneofRoomAccess = default;
        int field;
        // ReadFieldHeader yields the next field number, or 0 at the end of this message or
        // sub-item, and that ends the loop. An empty body skips the loop entirely.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // Every case repeats this check, so whichever field arrives first creates the
                    // Room and registers it with NoteObject. Later fields then find obj already
                    // set.
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    obj.roomId = source.ReadString();
                    break;
                case 2:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    obj.roomName = source.ReadString();
                    break;
                case 3:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    // Wire value to member: 0 is ROOM, 1 is PRIVATE_MESSAGE and 2 is STREAM. A
                    // value such as 3 goes to ThrowEnumException.
                    int value3 = source.ReadInt32();
                    switch (value3)
                    {
                        case 0: oneofRoomType = global::Lorsalio.ChatServer.RoomType.ROOM; break;
                        case 1: oneofRoomType = global::Lorsalio.ChatServer.RoomType.PRIVATE_MESSAGE; break;
                        case 2: oneofRoomType = global::Lorsalio.ChatServer.RoomType.STREAM; break;
                        // If ThrowEnumException ever returned, oneofRoomType would keep its
                        // earlier value or the default, which is ROOM, and that value would be
                        // assigned.
                        default: source.ThrowEnumException(typeof(global::Lorsalio.ChatServer.RoomType), value3); break;
                    }
                    // roomType is set only inside this case, so a Room whose data has no field 3
                    // keeps whatever roomType it already had.
                    obj.roomType = oneofRoomType;
                    break;
                case 4:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    // Uses the same scheme as field 3: 0 is GLOBAL, 1 is KINGDOM, 2 is ALLIANCE,
                    // and anything else throws.
                    int value4 = source.ReadInt32();
                    switch (value4)
                    {
                        case 0: oneofRoomScope = global::Lorsalio.ChatServer.RoomScope.GLOBAL; break;
                        case 1: oneofRoomScope = global::Lorsalio.ChatServer.RoomScope.KINGDOM; break;
                        case 2: oneofRoomScope = global::Lorsalio.ChatServer.RoomScope.ALLIANCE; break;
                        default: source.ThrowEnumException(typeof(global::Lorsalio.ChatServer.RoomScope), value4); break;
                    }
                    obj.roomScope = oneofRoomScope;
                    break;
                case 5:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    // Uses the same scheme again for access: 0 is OPEN, 1 is REQUEST, 2 is INVITE,
                    // and anything else throws.
                    int value5 = source.ReadInt32();
                    switch (value5)
                    {
                        case 0: oneofRoomAccess = global::Lorsalio.ChatServer.RoomAccess.OPEN; break;
                        case 1: oneofRoomAccess = global::Lorsalio.ChatServer.RoomAccess.REQUEST; break;
                        case 2: oneofRoomAccess = global::Lorsalio.ChatServer.RoomAccess.INVITE; break;
                        default: source.ThrowEnumException(typeof(global::Lorsalio.ChatServer.RoomAccess), value5); break;
                    }
                    obj.roomAccess = oneofRoomAccess;
                    break;
                case 6:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    obj.allianceId = source.ReadString();
                    break;
                case 7:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    obj.kingdomId = source.ReadString();
                    break;
                case 8:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    // The list already on obj is reused when it is non-null; otherwise a fresh
                    // list is made here. The Message items below are added to whichever list tmp
                    // refers to.
                    var tmp = obj.messages;
                    tmp ??= [];
                    // FieldNumber is still 8 at this point. The do/while reads one Message per
                    // entry and continues while the very next header is also field 8, so
                    // back-to-back entries are consumed in one pass. Field 8 entries separated by
                    // other fields come through this case again.
                    int read8 = source.FieldNumber;
                    do
                    {
                        var tmp2 = tmp;
                        // StartSubItem limits the reader to this entry's bytes, so the nested Read
                        // sees only one Message. EndSubItem then restores the outer limit. Passing
                        // null makes the nested Read create a new Message for each entry.
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var tmp3 = Read((global::Lorsalio.ChatServer.Message)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        tmp2.Add(tmp3);
                    } while (source.TryReadFieldHeader(read8));
                    break;
                case 9:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    var tmp9 = obj.players;
                    tmp9 ??= [];
                    // Same loop as field 8, but each entry is decoded as a Role.
                    int read9 = source.FieldNumber;
                    do
                    {
                        var tmp10 = tmp9;
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var tmp11 = Read((global::Lorsalio.ChatServer.Role)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        tmp10.Add(tmp11);
                    } while (source.TryReadFieldHeader(read9));
                    break;
                case 10:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    // The current welcomeMessage is handed to the nested Read as its starting
                    // object. The result is stored only when it is non-null, so a null result
                    // leaves the previous value in place.
                    var tmp12 = obj.welcomeMessage;
                    var tok12 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmp13 = Read(tmp12, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok12, source);
                    tmp12 = tmp13;
                    if (tmp12 is not null) obj.welcomeMessage = tmp12;
                    break;
                case 11:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    obj.unreadMessageCount = source.ReadInt32();
                    break;
                default:
                    // An unknown field number, such as 12, is kept in obj's extension data instead
                    // of being dropped. Write methods that call ProtoWriter.AppendExtensionData
                    // can then emit it again.
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // This is reached with obj still null only when no field was read, for example from a
        // zero-length sub-item. The caller still gets a new Room rather than null.
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
        return obj;
    }

    /// <summary>
    /// Writes field 1 as a varint: OPEN becomes 0, REQUEST 1 and INVITE 2. Any other value, such as
    /// a cast 5, throws, and by then the header has already been written.
    /// </summary>
    private static void Write(global::Lorsalio.ChatServer.RoomAccess obj, global::ProtoBuf.ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (obj)
        {
            case global::Lorsalio.ChatServer.RoomAccess.OPEN:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case global::Lorsalio.ChatServer.RoomAccess.REQUEST:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case global::Lorsalio.ChatServer.RoomAccess.INVITE:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
                break;
        }
    }

    /// <summary>
    /// Reads one int32 and maps it back using the same 0 to 2 table as the writer. The obj argument
    /// is never read and only selects this overload. No header is read here, so the reader must
    /// already be positioned on the value.
    /// </summary>
    private static global::Lorsalio.ChatServer.RoomAccess Read(global::Lorsalio.ChatServer.RoomAccess obj, global::ProtoBuf.ProtoReader source)
    {
        global::Lorsalio.ChatServer.RoomAccess result = default;
        int value = source.ReadInt32();
        switch (value)
        {
            case 0: result = global::Lorsalio.ChatServer.RoomAccess.OPEN; break;
            case 1: result = global::Lorsalio.ChatServer.RoomAccess.REQUEST; break;
            case 2: result = global::Lorsalio.ChatServer.RoomAccess.INVITE; break;
            default: source.ThrowEnumException(typeof(global::Lorsalio.ChatServer.RoomAccess), value); break;
        }
        return result;
    }

    /// <summary>
    /// Writes room as sub-message field 1, then each player as its own field 2 entry, then any
    /// stored extension data. The exact GetType check rejects a derived type before anything is
    /// written.
    /// </summary>
    private static void Write(global::Lorsalio.ChatServer.RoomData obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Lorsalio.ChatServer.RoomData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.RoomData), obj.GetType());
        // A null room writes nothing, and the RoomData reader then leaves its target's room as it
        // was.
        if (obj.room is not null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            var tok1 = global::ProtoBuf.ProtoWriter.StartSubItem(obj.room, dest);
            Write(obj.room, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(tok1, dest);
        }
        // Players are written one per entry: three players produce three field-2 headers, each
        // followed by a length-prefixed item. A null list and an empty list both write nothing.
        if (obj.players is not null)
        {
            foreach (var item in obj.players)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                var tok2 = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok2, dest);
            }
        }

        // Extension data comes last, so unknown fields kept by a Read are written after the known
        // ones.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Uses the same loop as the Room reader. Field 1 is passed to the Room reader with the current
    /// room as its starting object, field 2 adds Player items, and any other field goes to
    /// extension data. A body with no fields still yields a new RoomData.
    /// </summary>
    private static global::Lorsalio.ChatServer.RoomData Read(global::Lorsalio.ChatServer.RoomData obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    var tmp1 = obj.room;
                    var tok12 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmp13 = Read(tmp1, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok12, source);
                    tmp1 = tmp13;
                    if (tmp1 is not null) obj.room = tmp1;
                    break;
                case 2:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    var tmp2 = obj.players;
                    tmp2 ??= [];
                    // Consecutive field-2 entries are read by one do/while, so three players in a
                    // row need only one pass through this case.
                    int read2 = source.FieldNumber;
                    do
                    {
                        var tmp3 = tmp2;
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var tmp4 = Read((global::Lorsalio.ChatServer.Player)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        tmp3.Add(tmp4);
                    } while (source.TryReadFieldHeader(read2));
                    break;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
        return obj;
    }

    /// <summary>
    /// Same shape as the RoomAccess writer: header field 1 as a varint, with GLOBAL as 0, KINGDOM
    /// as 1, ALLIANCE as 2, and any other value throwing.
    /// </summary>
    private static void Write(global::Lorsalio.ChatServer.RoomScope obj, global::ProtoBuf.ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (obj)
        {
            case global::Lorsalio.ChatServer.RoomScope.GLOBAL:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case global::Lorsalio.ChatServer.RoomScope.KINGDOM:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case global::Lorsalio.ChatServer.RoomScope.ALLIANCE:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
                break;
        }
    }

    /// <summary>
    /// Inverse of the writer above, without the header. For example, wire value 1 returns KINGDOM
    /// and 7 throws. The obj argument is ignored.
    /// </summary>
    private static global::Lorsalio.ChatServer.RoomScope Read(global::Lorsalio.ChatServer.RoomScope obj, global::ProtoBuf.ProtoReader source)
    {
        global::Lorsalio.ChatServer.RoomScope result = default;
        int value = source.ReadInt32();
        switch (value)
        {
            case 0: result = global::Lorsalio.ChatServer.RoomScope.GLOBAL; break;
            case 1: result = global::Lorsalio.ChatServer.RoomScope.KINGDOM; break;
            case 2: result = global::Lorsalio.ChatServer.RoomScope.ALLIANCE; break;
            default: source.ThrowEnumException(typeof(global::Lorsalio.ChatServer.RoomScope), value); break;
        }
        return result;
    }

    /// <summary>
    /// Field 1, varint, ROOM to STREAM as 0 to 2. Any other value throws.
    /// </summary>
    private static void Write(global::Lorsalio.ChatServer.RoomType obj, global::ProtoBuf.ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (obj)
        {
            case global::Lorsalio.ChatServer.RoomType.ROOM:
                global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            case global::Lorsalio.ChatServer.RoomType.PRIVATE_MESSAGE:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case global::Lorsalio.ChatServer.RoomType.STREAM:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
                break;
        }
    }

    /// <summary>
    /// Decodes a bare int32 into a RoomType; 2 yields STREAM. The passed-in obj plays no part in
    /// the result.
    /// </summary>
    private static global::Lorsalio.ChatServer.RoomType Read(global::Lorsalio.ChatServer.RoomType obj, global::ProtoBuf.ProtoReader source)
    {
        global::Lorsalio.ChatServer.RoomType result = default;
        int value = source.ReadInt32();
        switch (value)
        {
            case 0: result = global::Lorsalio.ChatServer.RoomType.ROOM; break;
            case 1: result = global::Lorsalio.ChatServer.RoomType.PRIVATE_MESSAGE; break;
            case 2: result = global::Lorsalio.ChatServer.RoomType.STREAM; break;
            default: source.ThrowEnumException(typeof(global::Lorsalio.ChatServer.RoomType), value); break;
        }
        return result;
    }

    /// <summary>
    /// savedMessageId is field 1 and is skipped only when it is null. An empty string is still
    /// written as a zero-length field.
    /// </summary>
    private static void Write(global::Lorsalio.ChatServer.SaveMessage obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Lorsalio.ChatServer.SaveMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.SaveMessage), obj.GetType());
        if(obj.savedMessageId is {} val1)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Every field-1 entry overwrites savedMessageId, so when several arrive the last one wins.
    /// </summary>
    private static global::Lorsalio.ChatServer.SaveMessage Read(global::Lorsalio.ChatServer.SaveMessage obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    obj.savedMessageId = source.ReadString();
                    break;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
        return obj;
    }

    /// <summary>
    /// searchPattern goes out as field 1 when it is non-null, and limit as field 2 when it is
    /// non-zero, followed by extension data.
    /// </summary>
    private static void Write(global::Lorsalio.ChatServer.SearchPlayersRequest obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Lorsalio.ChatServer.SearchPlayersRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.SearchPlayersRequest), obj.GetType());
        if(obj.searchPattern is {} val1)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
        }
        // A limit of 0 is left off the wire, so a reader sees no field 2 and keeps limit at
        // whatever a new object starts with. A negative limit such as -1 is non-zero and is
        // written as a ten-byte varint, following the protobuf int32 rule.
        if(obj.limit is var val2 and not 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Fields 1 and 2 fill searchPattern and limit, and other field numbers are preserved as
    /// extension data. An empty body returns a new instance.
    /// </summary>
    private static global::Lorsalio.ChatServer.SearchPlayersRequest Read(global::Lorsalio.ChatServer.SearchPlayersRequest obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    obj.searchPattern = source.ReadString();
                    break;
                case 2:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    obj.limit = source.ReadInt32();
                    break;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
        return obj;
    }

    /// <summary>
    /// Writes searchPattern as field 1, then each element of results as its own length-delimited
    /// field 2 entry, using the Write overload for that element's type. A null results list writes
    /// nothing.
    /// </summary>
    private static void Write(global::Lorsalio.ChatServer.SearchPlayersResponse obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Lorsalio.ChatServer.SearchPlayersResponse)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.SearchPlayersResponse), obj.GetType());
        if(obj.searchPattern is {} val1)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
        }
        if(obj.results is {} list1)
        {
            foreach(var obj2 in list1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(obj2, dest);
                Write(obj2, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Field 2 entries are decoded as Player messages, which matches the entries the writer emits
    /// for results. Consecutive entries are read in one do/while pass.
    /// </summary>
    private static global::Lorsalio.ChatServer.SearchPlayersResponse Read(global::Lorsalio.ChatServer.SearchPlayersResponse obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    obj.searchPattern = source.ReadString();
                    break;
                case 2:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    var tmp5 = obj.results;
                    tmp5 ??= [];
                    int read5 = source.FieldNumber;
                    do
                    {
                        var tmp6 = tmp5;
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var tmp7 = Read((global::Lorsalio.ChatServer.Player)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        tmp6.Add(tmp7);
                    } while (source.TryReadFieldHeader(read5));
                    break;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
        return obj;
    }

    /// <summary>
    /// searchPattern, field 1, is the only known field. With a null pattern, only extension data is
    /// written.
    /// </summary>
    private static void Write(global::Lorsalio.ChatServer.SearchRoomsRequest obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Lorsalio.ChatServer.SearchRoomsRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.SearchRoomsRequest), obj.GetType());
        if(obj.searchPattern is {} val1)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static global::Lorsalio.ChatServer.SearchRoomsRequest Read(global::Lorsalio.ChatServer.SearchRoomsRequest obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    obj.searchPattern = source.ReadString();
                    break;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
        return obj;
    }

    /// <summary>
    /// Has the same layout as the player search response: searchPattern is field 1 and each results
    /// element is a length-delimited field 2 entry.
    /// </summary>
    private static void Write(global::Lorsalio.ChatServer.SearchRoomsResponse obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Lorsalio.ChatServer.SearchRoomsResponse)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.SearchRoomsResponse), obj.GetType());
        if(obj.searchPattern is {} val1)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
        }
        if(obj.results is {} list1)
        {
            foreach(var obj2 in list1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(obj2, dest);
                Write(obj2, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Mirrors the player search response reader, except that each field-2 entry goes through the
    /// Room reader above. Every nested Room is therefore decoded by its full field switch.
    /// </summary>
    private static global::Lorsalio.ChatServer.SearchRoomsResponse Read(global::Lorsalio.ChatServer.SearchRoomsResponse obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    obj.searchPattern = source.ReadString();
                    break;
                case 2:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    var tmp5 = obj.results;
                    tmp5 ??= [];
                    int read5 = source.FieldNumber;
                    do
                    {
                        var tmp6 = tmp5;
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var tmp7 = Read((global::Lorsalio.ChatServer.Room)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                        tmp6.Add(tmp7);
                    } while (source.TryReadFieldHeader(read5));
                    break;
                default:
                    if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new(), source);
        return obj;
    }

    /// <summary>
    /// roomId is field 1 when it is non-null. bookmark is field 2, a length-delimited sub-message
    /// written by the overload for its type. Either one may be absent from the output.
    /// </summary>
    private static void Write(global::Lorsalio.ChatServer.SendBookmarkMessage obj, global::ProtoBuf.ProtoWriter dest)
    {
        // obj must be non-null, since GetType is called on it before any other step. It must also
        // be exactly this type, or ThrowUnexpectedSubtype is raised.
        if(obj.GetType() != typeof(global::Lorsalio.ChatServer.SendBookmarkMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.SendBookmarkMessage), obj.GetType());
        if(obj.roomId is {} val1)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
        }
        if (obj.bookmark is not null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            // EndSubItem closes the length-delimited item that StartSubItem opened. The nested
            // Write has to run between the two calls so that its bytes are counted in that item's
            // length.
            var tok1 = global::ProtoBuf.ProtoWriter.StartSubItem(obj.bookmark, dest);
            Write(obj.bookmark, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(tok1, dest);
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
