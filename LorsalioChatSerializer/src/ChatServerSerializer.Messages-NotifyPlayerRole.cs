/*
 * Holds protobuf-net Read and Write overloads that turn chat-server message objects into protobuf
 * fields and back, inside a partial ChatServerSerializer that derives from TypeModel. Each Write
 * first rejects any subclass of the expected type. It then emits only the fields that are set,
 * using fixed field numbers, calls the nested Player or Message writer inside a length-prefixed
 * sub-item, and finishes by appending stored extension fields. Each Read loops over field headers
 * until the reader reports the end of the current message. It creates its target only once a field
 * or the end is reached, merges into a passed-in instance, and sends unknown field numbers into
 * extension storage. Overloads are chosen by the static type of the first argument, so nested
 * calls cast null to pick the right reader. The NotifyPlayerRole writer maps enum members to
 * integers through explicit switches rather than casting them.
 */
using System.Collections.Generic;
using Lorsalio.ChatServer;
namespace Lorsalio 
{
    public  sealed partial class ChatServerSerializer : ProtoBuf.Meta.TypeModel
    {
        private static global::Lorsalio.ChatServer.Messages Read(global::Lorsalio.ChatServer.Messages value, ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns 0 at the end of the current message, or at the end of the
            // sub-item the caller opened with StartSubItem, so the loop never reads past the
            // nested boundary into the parent's fields.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    // The instance is made inside whichever branch sees the first field, and
                    // NoteObject registers it with the reader at once, before any string or nested
                    // content for it is read.
                    if (value == null)
                    {
                        global::Lorsalio.ChatServer.Messages created = new global::Lorsalio.ChatServer.Messages();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    string text = reader.ReadString();
                    // A null result leaves any roomId already set on a passed-in value untouched.
                    // A repeated field 1 overwrites the earlier one, so the last occurrence wins.
                    if (text != null)
                    {
                        value.roomId = text;
                    }
                    continue;
                }
                if (field == 2)
                {
                    if (value == null)
                    {
                        global::Lorsalio.ChatServer.Messages created = new global::Lorsalio.ChatServer.Messages();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // The existing list on the target is the one entries are added to, so a
                    // passed-in Messages that already holds entries gets the new ones after them
                    // in arrival order.
                    List<global::Lorsalio.ChatServer.Message> messages = value.messages;
                    if (messages == null)
                    {
                        messages = new List<global::Lorsalio.ChatServer.Message>();
                    }
                    // The number is kept so that the do-while below goes on consuming entries
                    // while the next header carries the same number. For example, three
                    // back-to-back field-2 entries are read in one pass, and a field-2 entry that
                    // comes after a field 3 re-enters this branch.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<global::Lorsalio.ChatServer.Message> target = messages;
                        // Each Message is a length-delimited sub-item. StartSubItem limits the
                        // nested read to that length, and EndSubItem with the same token has to
                        // follow so the reader moves past the sub-item before the next header.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing a null cast to Message selects the Message overload and makes it
                        // build a fresh instance for every entry, instead of merging into an
                        // earlier one.
                        global::Lorsalio.ChatServer.Message item = Read((global::Lorsalio.ChatServer.Message)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if (field == 3)
                {
                    if (value == null)
                    {
                        global::Lorsalio.ChatServer.Messages created = new global::Lorsalio.ChatServer.Messages();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // Whatever boolean arrives overwrites the current flag. The boolean writers in
                    // this file emit only true, so with them false arrives as an absent field and
                    // a new instance keeps its default.
                    bool isEndOfHistory = reader.ReadBoolean();
                    value.isEndOfHistory = isEndOfHistory;
                    continue;
                }
                // Any field number other than 1 to 3 ends up here. The target still has to exist
                // first, because the unknown field is stored on it.
                if (value == null)
                {
                    global::Lorsalio.ChatServer.Messages created = new global::Lorsalio.ChatServer.Messages();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // The unknown field is copied into the target's extension storage. The Write
                // overloads re-emit it through ProtoWriter.AppendExtensionData, so fields this
                // code does not model survive a read followed by a write.
                reader.AppendExtensionData(value);
            }
            // Reached when no field was read at all, for example a zero-length sub-item with no
            // value passed in. An empty message therefore still yields a new registered instance
            // and never null.
            if (value == null)
            {
                global::Lorsalio.ChatServer.Messages created = new global::Lorsalio.ChatServer.Messages();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Writes every Player in mutedPlayers as its own field-1 sub-item, then any stored
        /// extension fields. The caller must pass a non-null value, because GetType is called on it
        /// before anything else.
        /// </summary>
        private static void Write(global::Lorsalio.ChatServer.MutedPlayers value, ProtoBuf.ProtoWriter writer)
        {
            // The exact type comparison refuses subclass instances, so only the fields known for
            // MutedPlayers are ever written for this overload.
            if (value.GetType() != typeof(global::Lorsalio.ChatServer.MutedPlayers))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.MutedPlayers), value.GetType());
            }
            List<global::Lorsalio.ChatServer.Player> mutedPlayers = value.mutedPlayers;
            // A null list and an empty list both produce no field 1, so they cannot be told apart
            // after a round trip.
            if (mutedPlayers != null)
            {
                foreach (global::Lorsalio.ChatServer.Player player in mutedPlayers)
                {
                    // The list is written unpacked: every element carries its own header and wire
                    // type String, which means length-prefixed. Two players become two field-1
                    // records, which the MutedPlayers reader gathers with its TryReadFieldHeader
                    // loop.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // StartSubItem opens a length-prefixed block for the nested Player, and
                    // EndSubItem closes it and settles the length. The two must wrap the nested
                    // Write exactly, or the framing of the outer message is broken.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(player, writer);
                    Write(player, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Extension fields kept from an earlier read go out last, after all known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Reads a MutedPlayers: field 1 is taken as repeated nested Player entries, and every
        /// other field number goes to extension data. A passed-in instance is filled rather than
        /// replaced.
        /// </summary>
        private static global::Lorsalio.ChatServer.MutedPlayers Read(global::Lorsalio.ChatServer.MutedPlayers value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (value == null)
                    {
                        global::Lorsalio.ChatServer.MutedPlayers created = new global::Lorsalio.ChatServer.MutedPlayers();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // New players are added to the list the target already holds, after its
                    // current entries.
                    List<global::Lorsalio.ChatServer.Player> players = value.mutedPlayers;
                    if (players == null)
                    {
                        players = new List<global::Lorsalio.ChatServer.Player>();
                    }
                    // This uses the same consecutive-entry loop as the Messages reader, here for
                    // field 1: each matching header that follows directly is consumed without
                    // going back to the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<global::Lorsalio.ChatServer.Player> target = players;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // A null cast to Player selects the Player overload and gives each entry
                        // its own new object.
                        global::Lorsalio.ChatServer.Player item = Read((global::Lorsalio.ChatServer.Player)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                // Field numbers other than 1 need the target to exist so the unknown field can be
                // stored on it.
                if (value == null)
                {
                    global::Lorsalio.ChatServer.MutedPlayers created = new global::Lorsalio.ChatServer.MutedPlayers();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.AppendExtensionData(value);
            }
            // An empty input with no passed-in value still returns a new, registered MutedPlayers.
            if (value == null)
            {
                global::Lorsalio.ChatServer.MutedPlayers created = new global::Lorsalio.ChatServer.MutedPlayers();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Writes a MutePlayer as field 1 playerId and field 2 unmute, then extension data. Like
        /// the other writers, it needs a non-null value and the exact MutePlayer type.
        /// </summary>
        private static void Write(global::Lorsalio.ChatServer.MutePlayer value, ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Lorsalio.ChatServer.MutePlayer))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.MutePlayer), value.GetType());
            }
            string playerId = value.playerId;
            // A null playerId leaves out field 1 entirely. A reader merging into an existing
            // MutePlayer then keeps the playerId it already had.
            if (playerId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(playerId, writer);
            }
            bool unmute = value.unmute;
            // Only true is put on the wire. An unmute of false sends no field 2, so the reading
            // side keeps its current or default flag.
            if (unmute)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                // The boolean is written as a varint under wire type Variant, and the MutePlayer
                // reader reads it back with ReadBoolean.
                ProtoBuf.ProtoWriter.WriteBoolean(unmute, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Reads a MutePlayer: field 1 goes to playerId and field 2 to unmute. Repeated occurrences
        /// overwrite, so the last one wins, and unknown fields go to extension data.
        /// </summary>
        private static global::Lorsalio.ChatServer.MutePlayer Read(global::Lorsalio.ChatServer.MutePlayer value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (value == null)
                    {
                        global::Lorsalio.ChatServer.MutePlayer created = new global::Lorsalio.ChatServer.MutePlayer();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    string text = reader.ReadString();
                    // A null string keeps the existing playerId instead of clearing it.
                    if (text != null)
                    {
                        value.playerId = text;
                    }
                    continue;
                }
                if (field == 2)
                {
                    if (value == null)
                    {
                        global::Lorsalio.ChatServer.MutePlayer created = new global::Lorsalio.ChatServer.MutePlayer();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // A field 2 present on the wire sets unmute to the decoded value. An absent
                    // field 2 leaves the current value unchanged.
                    bool unmute = reader.ReadBoolean();
                    value.unmute = unmute;
                    continue;
                }
                if (value == null)
                {
                    global::Lorsalio.ChatServer.MutePlayer created = new global::Lorsalio.ChatServer.MutePlayer();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Unknown field numbers are stored, not dropped, and come back out through the
                // MutePlayer writer's AppendExtensionData.
                reader.AppendExtensionData(value);
            }
            if (value == null)
            {
                global::Lorsalio.ChatServer.MutePlayer created = new global::Lorsalio.ChatServer.MutePlayer();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Writes a NotifyDeleteRoom as a single string, roomId in field 1, followed by extension
        /// data. A null roomId gives a message with no known fields.
        /// </summary>
        private static void Write(global::Lorsalio.ChatServer.NotifyDeleteRoom value, ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Lorsalio.ChatServer.NotifyDeleteRoom))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.NotifyDeleteRoom), value.GetType());
            }
            string roomId = value.roomId;
            if (roomId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(roomId, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Reads a NotifyDeleteRoom: field 1 is roomId, and every other field number is stored as
        /// extension data on the target.
        /// </summary>
        private static global::Lorsalio.ChatServer.NotifyDeleteRoom Read(global::Lorsalio.ChatServer.NotifyDeleteRoom value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (value == null)
                    {
                        global::Lorsalio.ChatServer.NotifyDeleteRoom created = new global::Lorsalio.ChatServer.NotifyDeleteRoom();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    string text = reader.ReadString();
                    // A null string does not clear a roomId already present on a passed-in value.
                    if (text != null)
                    {
                        value.roomId = text;
                    }
                    continue;
                }
                if (value == null)
                {
                    global::Lorsalio.ChatServer.NotifyDeleteRoom created = new global::Lorsalio.ChatServer.NotifyDeleteRoom();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.AppendExtensionData(value);
            }
            // A zero-length input still produces an instance, so callers never get null back.
            if (value == null)
            {
                global::Lorsalio.ChatServer.NotifyDeleteRoom created = new global::Lorsalio.ChatServer.NotifyDeleteRoom();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Writes a NotifyJoinedRoom as roomId in field 1 and the joining Player as a field-2
        /// sub-item, then extension data.
        /// </summary>
        private static void Write(global::Lorsalio.ChatServer.NotifyJoinedRoom value, ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Lorsalio.ChatServer.NotifyJoinedRoom))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.NotifyJoinedRoom), value.GetType());
            }
            string roomId = value.roomId;
            if (roomId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(roomId, writer);
            }
            global::Lorsalio.ChatServer.Player player = value.player;
            // A null player sends no field 2 at all, rather than an empty sub-item.
            if (player != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // The nested Player is framed with a length prefix opened here and closed by
                // EndSubItem after the Player writer returns.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(player, writer);
                Write(player, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Reads a NotifyJoinedRoom: field 1 goes to roomId, and field 2 is read as a nested Player
        /// into the current player slot. Other fields go to extension data.
        /// </summary>
        private static global::Lorsalio.ChatServer.NotifyJoinedRoom Read(global::Lorsalio.ChatServer.NotifyJoinedRoom value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (value == null)
                    {
                        global::Lorsalio.ChatServer.NotifyJoinedRoom created = new global::Lorsalio.ChatServer.NotifyJoinedRoom();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        value.roomId = text;
                    }
                    continue;
                }
                if (field == 2)
                {
                    if (value == null)
                    {
                        global::Lorsalio.ChatServer.NotifyJoinedRoom created = new global::Lorsalio.ChatServer.NotifyJoinedRoom();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // Unlike the list readers, this hands the current player, possibly null, to
                    // the Player reader instead of null. A second field-2 record is therefore
                    // given the same object to fill, as the readers shown here do with a passed-in
                    // instance.
                    global::Lorsalio.ChatServer.Player existing = value.player;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::Lorsalio.ChatServer.Player read = Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    global::Lorsalio.ChatServer.Player result = read;
                    // The player slot is only assigned when the nested read hands back an
                    // instance, so an existing player is never replaced with null.
                    if (result != null)
                    {
                        value.player = result;
                    }
                    continue;
                }
                if (value == null)
                {
                    global::Lorsalio.ChatServer.NotifyJoinedRoom created = new global::Lorsalio.ChatServer.NotifyJoinedRoom();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.AppendExtensionData(value);
            }
            if (value == null)
            {
                global::Lorsalio.ChatServer.NotifyJoinedRoom created = new global::Lorsalio.ChatServer.NotifyJoinedRoom();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Writes a NotifyJoinRoomRequest: roomId in field 1, each id in playerId as a field-2
        /// string, each Player as a field-3 sub-item, and rejected in field 4 when true. Extension
        /// data comes last.
        /// </summary>
        private static void Write(global::Lorsalio.ChatServer.NotifyJoinRoomRequest value, ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Lorsalio.ChatServer.NotifyJoinRoomRequest))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.NotifyJoinRoomRequest), value.GetType());
            }
            string roomId = value.roomId;
            if (roomId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(roomId, writer);
            }
            List<string> playerId = value.playerId;
            if (playerId != null)
            {
                // Each id gets its own field-2 header and is written as a length-prefixed string.
                // Protobuf has no packed form for strings, so repeated strings always take this
                // one-record-per-item layout.
                foreach (string id in playerId)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(id, writer);
                }
            }
            List<global::Lorsalio.ChatServer.Player> player = value.player;
            if (player != null)
            {
                // All players go out after all ids. Each is framed as its own field-3 sub-item and
                // written by the Player overload.
                foreach (global::Lorsalio.ChatServer.Player item in player)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            bool rejected = value.rejected;
            // As with unmute, only true is sent, so a false rejected flag appears on the wire as
            // an absent field 4.
            if (rejected)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(rejected, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Reads a NotifyJoinRoomRequest by field number: 1 roomId, 2 repeated ids, 3 repeated
        /// nested Players, 4 rejected. Any other number is kept as extension data.
        /// </summary>
        private static global::Lorsalio.ChatServer.NotifyJoinRoomRequest Read(global::Lorsalio.ChatServer.NotifyJoinRoomRequest value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // The string local is declared once for the loop body, and only the roomId branch
                // uses it.
                string text;
                if (field == 1)
                {
                    if (value == null)
                    {
                        global::Lorsalio.ChatServer.NotifyJoinRoomRequest created = new global::Lorsalio.ChatServer.NotifyJoinRoomRequest();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    text = reader.ReadString();
                    if (text != null)
                    {
                        value.roomId = text;
                    }
                    continue;
                }
                if (field == 2)
                {
                    if (value == null)
                    {
                        global::Lorsalio.ChatServer.NotifyJoinRoomRequest created = new global::Lorsalio.ChatServer.NotifyJoinRoomRequest();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // New ids are added after any ids the passed-in target already holds.
                    List<string> ids = value.playerId;
                    if (ids == null)
                    {
                        ids = new List<string>();
                    }
                    // Consecutive field-2 strings are read in one pass. For example, the header
                    // sequence 2, 2, 3 adds two ids here and then hands field 3 to the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        // Each string is added exactly as read, with no null check, unlike the
                        // single-string fields.
                        ids.Add(reader.ReadString());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if (field == 3)
                {
                    if (value == null)
                    {
                        global::Lorsalio.ChatServer.NotifyJoinRoomRequest created = new global::Lorsalio.ChatServer.NotifyJoinRoomRequest();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // Players are gathered the same way as in the MutedPlayers reader, with each
                    // field-3 entry read into a fresh instance.
                    List<global::Lorsalio.ChatServer.Player> players = value.player;
                    if (players == null)
                    {
                        players = new List<global::Lorsalio.ChatServer.Player>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<global::Lorsalio.ChatServer.Player> target = players;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::Lorsalio.ChatServer.Player item = Read((global::Lorsalio.ChatServer.Player)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if (field == 4)
                {
                    if (value == null)
                    {
                        global::Lorsalio.ChatServer.NotifyJoinRoomRequest created = new global::Lorsalio.ChatServer.NotifyJoinRoomRequest();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // An explicit field 4 sets rejected to its decoded value, whether true or
                    // false.
                    bool rejected = reader.ReadBoolean();
                    value.rejected = rejected;
                    continue;
                }
                if (value == null)
                {
                    global::Lorsalio.ChatServer.NotifyJoinRoomRequest created = new global::Lorsalio.ChatServer.NotifyJoinRoomRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.AppendExtensionData(value);
            }
            // An input with no fields returns a new, registered NotifyJoinRoomRequest rather than
            // null.
            if (value == null)
            {
                global::Lorsalio.ChatServer.NotifyJoinRoomRequest created = new global::Lorsalio.ChatServer.NotifyJoinRoomRequest();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Writes a NotifyKickedFromRoom as roomId in field 1, followed by extension data. This is
        /// the same byte layout as NotifyDeleteRoom, so the two can only be told apart by the type
        /// the caller asks to read.
        /// </summary>
        private static void Write(global::Lorsalio.ChatServer.NotifyKickedFromRoom value, ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Lorsalio.ChatServer.NotifyKickedFromRoom))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.NotifyKickedFromRoom), value.GetType());
            }
            string roomId = value.roomId;
            if (roomId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(roomId, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Reads a NotifyKickedFromRoom: field 1 is roomId, and all other field numbers are stored
        /// as extension data.
        /// </summary>
        private static global::Lorsalio.ChatServer.NotifyKickedFromRoom Read(global::Lorsalio.ChatServer.NotifyKickedFromRoom value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (value == null)
                    {
                        global::Lorsalio.ChatServer.NotifyKickedFromRoom created = new global::Lorsalio.ChatServer.NotifyKickedFromRoom();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    string text = reader.ReadString();
                    // A null string keeps whatever roomId a passed-in instance already had.
                    if (text != null)
                    {
                        value.roomId = text;
                    }
                    continue;
                }
                if (value == null)
                {
                    global::Lorsalio.ChatServer.NotifyKickedFromRoom created = new global::Lorsalio.ChatServer.NotifyKickedFromRoom();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.AppendExtensionData(value);
            }
            if (value == null)
            {
                global::Lorsalio.ChatServer.NotifyKickedFromRoom created = new global::Lorsalio.ChatServer.NotifyKickedFromRoom();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Writes a NotifyLeftRoom as roomId in field 1 and playerId in field 2. Each string is
        /// left out when it is null.
        /// </summary>
        private static void Write(global::Lorsalio.ChatServer.NotifyLeftRoom value, ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Lorsalio.ChatServer.NotifyLeftRoom))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.NotifyLeftRoom), value.GetType());
            }
            string roomId = value.roomId;
            if (roomId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(roomId, writer);
            }
            string playerId = value.playerId;
            if (playerId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(playerId, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Reads a NotifyLeftRoom: field 1 goes to roomId and field 2 to playerId. The last
        /// occurrence of each wins, and others go to extension data.
        /// </summary>
        private static global::Lorsalio.ChatServer.NotifyLeftRoom Read(global::Lorsalio.ChatServer.NotifyLeftRoom value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // One string local serves both string branches. Each branch assigns it before use,
                // so no value carries over between fields.
                string text;
                if (field == 1)
                {
                    if (value == null)
                    {
                        global::Lorsalio.ChatServer.NotifyLeftRoom created = new global::Lorsalio.ChatServer.NotifyLeftRoom();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    text = reader.ReadString();
                    if (text != null)
                    {
                        value.roomId = text;
                    }
                    continue;
                }
                if (field == 2)
                {
                    if (value == null)
                    {
                        global::Lorsalio.ChatServer.NotifyLeftRoom created = new global::Lorsalio.ChatServer.NotifyLeftRoom();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    text = reader.ReadString();
                    if (text != null)
                    {
                        value.playerId = text;
                    }
                    continue;
                }
                if (value == null)
                {
                    global::Lorsalio.ChatServer.NotifyLeftRoom created = new global::Lorsalio.ChatServer.NotifyLeftRoom();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.AppendExtensionData(value);
            }
            // An empty input with no passed-in value still gives back a new NotifyLeftRoom.
            if (value == null)
            {
                global::Lorsalio.ChatServer.NotifyLeftRoom created = new global::Lorsalio.ChatServer.NotifyLeftRoom();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Writes a NotifyMessage as roomId in field 1 and the nested Message as a field-2
        /// sub-item, then extension data.
        /// </summary>
        private static void Write(global::Lorsalio.ChatServer.NotifyMessage value, ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Lorsalio.ChatServer.NotifyMessage))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.NotifyMessage), value.GetType());
            }
            string roomId = value.roomId;
            if (roomId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(roomId, writer);
            }
            global::Lorsalio.ChatServer.Message message = value.message;
            // A null message sends no field 2, rather than an empty sub-item.
            if (message != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(message, writer);
                Write(message, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Reads a NotifyMessage: field 1 goes to roomId, and field 2 is read as a nested Message
        /// into the current message slot. Other fields go to extension data.
        /// </summary>
        private static global::Lorsalio.ChatServer.NotifyMessage Read(global::Lorsalio.ChatServer.NotifyMessage value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (value == null)
                    {
                        global::Lorsalio.ChatServer.NotifyMessage created = new global::Lorsalio.ChatServer.NotifyMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        value.roomId = text;
                    }
                    continue;
                }
                if (field == 2)
                {
                    if (value == null)
                    {
                        global::Lorsalio.ChatServer.NotifyMessage created = new global::Lorsalio.ChatServer.NotifyMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // The current message, possibly null, is handed to the Message reader. A
                    // repeated field 2 is then given the existing object to fill instead of
                    // starting a new one.
                    global::Lorsalio.ChatServer.Message existing = value.message;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::Lorsalio.ChatServer.Message read = Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    global::Lorsalio.ChatServer.Message result = read;
                    // The slot is only assigned when the nested read hands back an instance, so an
                    // existing message is never cleared.
                    if (result != null)
                    {
                        value.message = result;
                    }
                    continue;
                }
                if (value == null)
                {
                    global::Lorsalio.ChatServer.NotifyMessage created = new global::Lorsalio.ChatServer.NotifyMessage();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.AppendExtensionData(value);
            }
            if (value == null)
            {
                global::Lorsalio.ChatServer.NotifyMessage created = new global::Lorsalio.ChatServer.NotifyMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Writes a NotifyPlayerRole: playerId in field 1 and roomId in field 2 when non-null,
        /// newRole in field 3 always, oldRole in field 4 unless it is BANNED, and actingPlayerId in
        /// field 5, then extension data. Roles are turned into fixed integers through the switches.
        /// </summary>
        private static void Write(global::Lorsalio.ChatServer.NotifyPlayerRole value, ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Lorsalio.ChatServer.NotifyPlayerRole))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.NotifyPlayerRole), value.GetType());
            }
            string playerId = value.playerId;
            // Here playerId comes before roomId, in field 1, which is the opposite of the order in
            // NotifyLeftRoom.
            if (playerId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(playerId, writer);
            }
            string roomId = value.roomId;
            if (roomId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(roomId, writer);
            }
            global::Lorsalio.ChatServer.PlayerRole newRole = value.newRole;
            // newRole is written unconditionally, including BANNED as 0. oldRole below is skipped
            // when it is BANNED, so the two fields follow different rules on purpose.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            // The wire numbers are written as literals, so they stay fixed even if the enum
            // members are renumbered: BANNED 0, VIEWER 10, REQUESTED 20,
            // USER 40, MODERATOR 50, ADMINISTRATOR 60, OWNER 70,
            // SUPERUSER 1000. Values up to 70 fit in one varint byte; 1000 needs two. Any role
            // missing from this list throws, so a new enum member needs a case here and in the
            // oldRole switch below.
            switch (newRole)
            {
                // Reached for any value outside the eight named members, such as an arbitrary
                // integer cast to PlayerRole. By then the field-3 header has already been written,
                // so the throw leaves the output part-way through a field.
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, newRole);
                    break;
                case global::Lorsalio.ChatServer.PlayerRole.BANNED:
                    // Field 3 is present with value 0 even for BANNED, so a reader can tell an
                    // explicit BANNED from a missing field 3.
                    ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::Lorsalio.ChatServer.PlayerRole.VIEWER:
                    ProtoBuf.ProtoWriter.WriteInt32(10, writer);
                    break;
                case global::Lorsalio.ChatServer.PlayerRole.REQUESTED:
                    ProtoBuf.ProtoWriter.WriteInt32(20, writer);
                    break;
                case global::Lorsalio.ChatServer.PlayerRole.USER:
                    // For example, USER produces the field-3 Variant header followed by the single
                    // varint byte 40.
                    ProtoBuf.ProtoWriter.WriteInt32(40, writer);
                    break;
                case global::Lorsalio.ChatServer.PlayerRole.MODERATOR:
                    ProtoBuf.ProtoWriter.WriteInt32(50, writer);
                    break;
                case global::Lorsalio.ChatServer.PlayerRole.ADMINISTRATOR:
                    ProtoBuf.ProtoWriter.WriteInt32(60, writer);
                    break;
                case global::Lorsalio.ChatServer.PlayerRole.OWNER:
                    ProtoBuf.ProtoWriter.WriteInt32(70, writer);
                    break;
                case global::Lorsalio.ChatServer.PlayerRole.SUPERUSER:
                    // 1000 is encoded as the two varint bytes 0xE8 0x07: the low seven bits with
                    // the continuation bit set, then the remaining high bits.
                    ProtoBuf.ProtoWriter.WriteInt32(1000, writer);
                    break;
            }
            global::Lorsalio.ChatServer.PlayerRole oldRole = value.oldRole;
            // BANNED is the zero value and is left out, so an absent field 4 stands for BANNED.
            if (oldRole != global::Lorsalio.ChatServer.PlayerRole.BANNED)
            {
                // The header is only written once oldRole is known not to be BANNED, so no empty
                // field 4 is ever emitted.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                switch (oldRole)
                {
                    default:
                        // Same mapping and the same failure as newRole. It is reached only for
                        // roles other than BANNED, because of the check above.
                        ProtoBuf.ProtoWriter.ThrowEnumException(writer, oldRole);
                        break;
                    case global::Lorsalio.ChatServer.PlayerRole.BANNED:
                        ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                        break;
                    case global::Lorsalio.ChatServer.PlayerRole.VIEWER:
                        ProtoBuf.ProtoWriter.WriteInt32(10, writer);
                        break;
                    case global::Lorsalio.ChatServer.PlayerRole.REQUESTED:
                        ProtoBuf.ProtoWriter.WriteInt32(20, writer);
                        break;
                    case global::Lorsalio.ChatServer.PlayerRole.USER:
                        ProtoBuf.ProtoWriter.WriteInt32(40, writer);
                        break;
                    case global::Lorsalio.ChatServer.PlayerRole.MODERATOR:
                        ProtoBuf.ProtoWriter.WriteInt32(50, writer);
                        break;
                    case global::Lorsalio.ChatServer.PlayerRole.ADMINISTRATOR:
                        ProtoBuf.ProtoWriter.WriteInt32(60, writer);
                        break;
                    case global::Lorsalio.ChatServer.PlayerRole.OWNER:
                        ProtoBuf.ProtoWriter.WriteInt32(70, writer);
                        break;
                    case global::Lorsalio.ChatServer.PlayerRole.SUPERUSER:
                        ProtoBuf.ProtoWriter.WriteInt32(1000, writer);
                        break;
                }
            }
            // Unlike the other string fields in this file, this one is also skipped when empty.
            // Null and empty therefore both produce no field 5 and cannot be told apart after a
            // round trip.
            string actingPlayerId = value.actingPlayerId;
            if (actingPlayerId != null && actingPlayerId != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(actingPlayerId, writer);
            }
            // Stored extension fields are appended after field 5, as in every other writer here.
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
    }

}
