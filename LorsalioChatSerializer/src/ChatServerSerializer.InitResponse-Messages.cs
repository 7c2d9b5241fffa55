/*
 * Per-type static Read and Write overloads for the chat protobuf contracts, chosen by overload
 * resolution on the value's static type. Each Write checks the exact runtime type, emits fields in
 * field-number order, skipping null or default values unless required, then replays unknown fields
 * kept from an earlier read. Each Read loops over field headers until the reader reports the end,
 * creates the instance lazily, merges singular nested messages into what the target already holds,
 * and stores unrecognised fields as extension data. Nested messages are always bracketed by
 * StartSubItem and EndSubItem so each stays within its own length-delimited region.
 */
namespace Lorsalio;

using Lorsalio.ChatServer;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class ChatServerSerializer : TypeModel
{
    /// <summary>
    /// Reads an InitResponse from the current message scope, merging into value when one is passed;
    /// fields may arrive in any order and more than once, with later scalar values overriding
    /// earlier ones.
    /// </summary>
    private static InitResponse Read(InitResponse value, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the enclosing sub-item or stream, which ends the
        // loop; a positive result is the field number of the next field.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created only once a field is actually present, so a caller-supplied
            // object is never replaced.
            if (value == null)
            {
                value = new InitResponse();
                // NoteObject registers the newly created instance with the reader so its
                // reference-tracking state knows about it.
                ProtoReader.NoteObject(value, reader);
            }

            switch (field)
            {
                case 1:
                {
                    // Passing the current player lets the nested Read merge the incoming fields
                    // into it instead of discarding it, so two field-1 entries in one stream
                    // combine into one Player.
                    Player current = value.player;
                    // StartSubItem limits the reader to the nested message's length prefix;
                    // EndSubItem then checks the nested read stopped exactly at that boundary and
                    // restores the outer scope.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    Player player = Read(current, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (player != null)
                    {
                        value.player = player;
                    }
                    break;
                }
                case 2:
                {
                    ChatSettings current = value.chatSettings;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    ChatSettings settings = Read(current, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (settings != null)
                    {
                        value.chatSettings = settings;
                    }
                    break;
                }
                case 3:
                {
                    // The enum travels as a plain varint and is mapped back to a ConnectionError
                    // member by member.
                    int raw = reader.ReadInt32();
                    ConnectionError error = default;
                    // Only numbers matching a case label are accepted; any other number falls
                    // through to the default branch.
                    switch (raw)
                    {
                        case (int)ConnectionError.NONE:
                            error = ConnectionError.NONE;
                            break;
                        case (int)ConnectionError.ACCOUNT_NOT_FOUND:
                            error = ConnectionError.ACCOUNT_NOT_FOUND;
                            break;
                        case (int)ConnectionError.INVALID_AUTH:
                            error = ConnectionError.INVALID_AUTH;
                            break;
                        case (int)ConnectionError.BAD_VERSION:
                            error = ConnectionError.BAD_VERSION;
                            break;
                        case (int)ConnectionError.SERVER_ERROR:
                            error = ConnectionError.SERVER_ERROR;
                            break;
                        default:
                            // ThrowEnumException raises an error for the unrecognised number
                            // instead of storing an undefined enum value.
                            reader.ThrowEnumException(typeof(ConnectionError), raw);
                            break;
                    }
                    value.error = error;
                    break;
                }
                case 4:
                {
                    // Repeated message fields are not packed: each element has its own header and
                    // length prefix, so elements are read one by one and the same field number may
                    // recur later in the stream, re-entering this case.
                    List<Room> rooms = value.rooms ?? new List<Room>();
                    int listField = reader.FieldNumber;
                    // The first element's header is already consumed; TryReadFieldHeader reads the
                    // next header only if it carries the same field number, otherwise it leaves it
                    // for the outer loop. For example, headers 4, 4, 5 read two rooms here and
                    // hand field 5 to the switch.
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each element is read into a fresh instance, so list entries never merge
                        // with one another.
                        Room room = Read(default(Room), reader);
                        ProtoReader.EndSubItem(token, reader);
                        rooms.Add(room);
                    } while (reader.TryReadFieldHeader(listField));
                    break;
                }
                case 5:
                {
                    List<Player> players = value.players ?? new List<Player>();
                    int listField = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        Player player = Read(default(Player), reader);
                        ProtoReader.EndSubItem(token, reader);
                        players.Add(player);
                    } while (reader.TryReadFieldHeader(listField));
                    break;
                }
                case 6:
                {
                    List<string> mutedPlayerIds = value.mutedPlayerIds ?? new List<string>();
                    int listField = reader.FieldNumber;
                    do
                    {
                        // Each string in a repeated field is its own length-delimited record with
                        // its own header, so one ReadString per pass consumes one ID.
                        mutedPlayerIds.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(listField));
                    break;
                }
                case 7:
                {
                    List<string> savedMessageIds = value.savedMessageIds ?? new List<string>();
                    int listField = reader.FieldNumber;
                    do
                    {
                        savedMessageIds.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(listField));
                    break;
                }
                default:
                    // Unknown field numbers are copied into the object's extension storage, so a
                    // later Write of the same object emits them again.
                    reader.AppendExtensionData(value);
                    break;
            }
        }

        // A message with no fields never enters the loop, so an empty instance is created here;
        // the method therefore never returns null.
        if (value == null)
        {
            value = new InitResponse();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes an InputFilter's fields into the current message scope; the caller writes the
    /// surrounding header and sub-item.
    /// </summary>
    private static void Write(InputFilter value, ProtoWriter writer)
    {
        // Only the exact InputFilter type is accepted; any other runtime type is rejected before
        // anything is written.
        if (value.GetType() != typeof(InputFilter))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(InputFilter), value.GetType());
        }

        int min = value.min;
        // Zero is the field default and is not written; a freshly created instance on the reading
        // side keeps 0, so the round trip still matches.
        if (min != 0)
        {
            // SignedVariant means zigzag encoding, which maps 0, -1, 1, -2, 2 to 0, 1, 2, 3, 4;
            // min = -1 is therefore sent as the single byte 1 instead of a ten-byte negative
            // varint.
            ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(min, writer);
        }

        int max = value.max;
        if (max != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(max, writer);
        }

        // Unknown fields captured when this object was read are written after the known ones,
        // preserving them across a read-modify-write cycle.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Same lazy-create field loop as the InitResponse reader; a field that appears twice keeps its
    /// last value.
    /// </summary>
    private static InputFilter Read(InputFilter value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new InputFilter();
                ProtoReader.NoteObject(value, reader);
            }

            switch (field)
            {
                case 1:
                    // Hint tells the reader the field is zigzag-encoded so ReadInt32 reverses the
                    // writer's mapping; without it a sent 1 would read back as 1 instead of -1.
                    reader.Hint(WireType.SignedVariant);
                    value.min = reader.ReadInt32();
                    break;
                case 2:
                    reader.Hint(WireType.SignedVariant);
                    value.max = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }

        if (value == null)
        {
            value = new InputFilter();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes the room ID when non-null and each player ID as its own field-2 entry; a null or
    /// empty list writes nothing for field 2.
    /// </summary>
    private static void Write(InviteToRoom value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(InviteToRoom))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(InviteToRoom), value.GetType());
        }

        string roomId = value.roomId;
        if (roomId != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(roomId, writer);
        }

        List<string> playerIds = value.playerIds;
        if (playerIds != null)
        {
            // Repeated strings are not packed: each ID gets its own header, so three IDs produce
            // three field-2 records in list order.
            foreach (string playerId in playerIds)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(playerId, writer);
            }
        }

        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static InviteToRoom Read(InviteToRoom value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new InviteToRoom();
                ProtoReader.NoteObject(value, reader);
            }

            switch (field)
            {
                case 1:
                {
                    string roomId = reader.ReadString();
                    // Only a non-null string replaces the current roomId, so a value passed in for
                    // merging keeps its ID unless the stream supplies one.
                    if (roomId != null)
                    {
                        value.roomId = roomId;
                    }
                    break;
                }
                case 2:
                {
                    // IDs under field 2 are gathered in the do-while below; the same field
                    // recurring later in the stream re-enters this case.
                    List<string> playerIds = value.playerIds ?? new List<string>();
                    int listField = reader.FieldNumber;
                    do
                    {
                        playerIds.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(listField));
                    break;
                }
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }

        if (value == null)
        {
            value = new InviteToRoom();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void Write(JoinRoom value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(JoinRoom))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(JoinRoom), value.GetType());
        }

        string roomId = value.roomId;
        if (roomId != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(roomId, writer);
        }

        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static JoinRoom Read(JoinRoom value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new JoinRoom();
                ProtoReader.NoteObject(value, reader);
            }

            // With only one known field, an if/else replaces the switch: field 1 is the room ID
            // and every other number goes to extension data.
            if (field == 1)
            {
                string roomId = reader.ReadString();
                if (roomId != null)
                {
                    value.roomId = roomId;
                }
            }
            else
            {
                reader.AppendExtensionData(value);
            }
        }

        if (value == null)
        {
            value = new JoinRoom();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    private static void Write(KickPlayer value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(KickPlayer))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(KickPlayer), value.GetType());
        }

        string targetPlayerId = value.targetPlayerId;
        if (targetPlayerId != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(targetPlayerId, writer);
        }

        string roomId = value.roomId;
        if (roomId != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(roomId, writer);
        }

        // applyBan is marked required, so it is written on every call, including false, and field
        // 3 always appears on the wire.
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(value.applyBan, writer);

        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static KickPlayer Read(KickPlayer value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new KickPlayer();
                ProtoReader.NoteObject(value, reader);
            }

            switch (field)
            {
                case 1:
                {
                    string targetPlayerId = reader.ReadString();
                    if (targetPlayerId != null)
                    {
                        value.targetPlayerId = targetPlayerId;
                    }
                    break;
                }
                case 2:
                {
                    string roomId = reader.ReadString();
                    if (roomId != null)
                    {
                        value.roomId = roomId;
                    }
                    break;
                }
                case 3:
                    // Field 3 overwrites applyBan whenever present; when it is absent, a newly
                    // created instance keeps false.
                    value.applyBan = reader.ReadBoolean();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }

        if (value == null)
        {
            value = new KickPlayer();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Same shape as the JoinRoom writer: only a non-null roomId is written, followed by any
    /// preserved unknown fields.
    /// </summary>
    private static void Write(LeaveRoom value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(LeaveRoom))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LeaveRoom), value.GetType());
        }

        string roomId = value.roomId;
        if (roomId != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(roomId, writer);
        }

        ProtoWriter.AppendExtensionData(value, writer);
    }

    private static LeaveRoom Read(LeaveRoom value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new LeaveRoom();
                ProtoReader.NoteObject(value, reader);
            }

            if (field == 1)
            {
                string roomId = reader.ReadString();
                if (roomId != null)
                {
                    value.roomId = roomId;
                }
            }
            else
            {
                reader.AppendExtensionData(value);
            }
        }

        if (value == null)
        {
            value = new LeaveRoom();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes Message fields in number order; translations, the system message and the bookmark are
    /// each framed as length-delimited sub-items by the calls around their Write.
    /// </summary>
    private static void Write(Message value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(Message))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Message), value.GetType());
        }

        string messageId = value.messageId;
        // messageId is written whenever non-null, so an empty ID is still sent, unlike the
        // DefaultValue("") strings below that also omit "".
        if (messageId != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(messageId, writer);
        }

        string playerId = value.playerId;
        // An empty playerId is skipped like null; because the reader assigns only the fields it
        // sees, a "" sent from here arrives as null on a newly created instance.
        if (!string.IsNullOrEmpty(playerId))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(playerId, writer);
        }

        // time is required, so it is written even when 0, unlike the optional fields around it.
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt64(value.time, writer);

        string playerName = value.playerName;
        if (!string.IsNullOrEmpty(playerName))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(playerName, writer);
        }

        SubItemToken token;
        List<Translation> translations = value.translations;
        if (translations != null)
        {
            foreach (Translation translation in translations)
            {
                // WireType.String marks a length-delimited record; StartSubItem opens the nested
                // region and EndSubItem completes its length prefix once the translation's bytes
                // are written.
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                token = ProtoWriter.StartSubItem(translation, writer);
                Write(translation, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        string originalLanguage = value.originalLanguage;
        if (!string.IsNullOrEmpty(originalLanguage))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(originalLanguage, writer);
        }

        // Only true is written; false is the default, and when the field is absent the reader
        // leaves isSystemMessage false.
        if (value.isSystemMessage)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(true, writer);
        }

        OptionallyLocalisedString systemMessage = value.systemMessage;
        if (systemMessage != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            token = ProtoWriter.StartSubItem(systemMessage, writer);
            Write(systemMessage, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        string kingdomPlayerId = value.kingdomPlayerId;
        if (!string.IsNullOrEmpty(kingdomPlayerId))
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(kingdomPlayerId, writer);
        }

        ChatBookmark bookmark = value.bookmark;
        if (bookmark != null)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            token = ProtoWriter.StartSubItem(bookmark, writer);
            Write(bookmark, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads a Message with the same field loop, merging into value when one is passed.
    /// </summary>
    private static Message Read(Message value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new Message();
                ProtoReader.NoteObject(value, reader);
            }

            switch (field)
            {
                case 1:
                {
                    string messageId = reader.ReadString();
                    if (messageId != null)
                    {
                        value.messageId = messageId;
                    }
                    break;
                }
                case 2:
                {
                    string playerId = reader.ReadString();
                    if (playerId != null)
                    {
                        value.playerId = playerId;
                    }
                    break;
                }
                case 3:
                    // time is read as a plain varint, matching the WireType.Variant used by the
                    // writer rather than zigzag.
                    value.time = reader.ReadInt64();
                    break;
                case 4:
                {
                    string playerName = reader.ReadString();
                    if (playerName != null)
                    {
                        value.playerName = playerName;
                    }
                    break;
                }
                case 5:
                {
                    // Translations follow the same unpacked repeated-message pattern as the room
                    // list, each element read into a fresh Translation.
                    List<Translation> translations = value.translations ?? new List<Translation>();
                    int listField = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        Translation translation = Read(default(Translation), reader);
                        ProtoReader.EndSubItem(token, reader);
                        translations.Add(translation);
                    } while (reader.TryReadFieldHeader(listField));
                    break;
                }
                case 6:
                {
                    string originalLanguage = reader.ReadString();
                    if (originalLanguage != null)
                    {
                        value.originalLanguage = originalLanguage;
                    }
                    break;
                }
                case 7:
                    value.isSystemMessage = reader.ReadBoolean();
                    break;
                case 8:
                {
                    // As with the player field, the existing system message is passed in so
                    // repeated field-8 entries merge into one object.
                    OptionallyLocalisedString current = value.systemMessage;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    OptionallyLocalisedString systemMessage = Read(current, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (systemMessage != null)
                    {
                        value.systemMessage = systemMessage;
                    }
                    break;
                }
                case 9:
                {
                    string kingdomPlayerId = reader.ReadString();
                    if (kingdomPlayerId != null)
                    {
                        value.kingdomPlayerId = kingdomPlayerId;
                    }
                    break;
                }
                case 10:
                {
                    ChatBookmark current = value.bookmark;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    ChatBookmark bookmark = Read(current, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (bookmark != null)
                    {
                        value.bookmark = bookmark;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }

        if (value == null)
        {
            value = new Message();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes a room's message batch: the room ID, each Message as its own field-2 sub-item in list
    /// order, and the end-of-history flag only when it is set.
    /// </summary>
    private static void Write(Messages value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(Messages))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Messages), value.GetType());
        }

        string roomId = value.roomId;
        if (roomId != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(roomId, writer);
        }

        List<Message> messages = value.messages;
        if (messages != null)
        {
            foreach (Message message in messages)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(message, writer);
                // Recurses into the Message writer, so each entry's translations and other nested
                // items sit one sub-item level deeper.
                Write(message, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        if (value.isEndOfHistory)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(true, writer);
        }

        ProtoWriter.AppendExtensionData(value, writer);
    }
}
