/*
 * Serialization for a set of chat protocol messages is implemented by hand here on top of the
 * protobuf-net TypeModel base class, using a ProtoWriter to write and a ProtoReader to read.
 * GetKeyImpl maps a runtime Type to an integer key through knownTypes, which the static
 * constructor fills once. Serialize and Deserialize then switch on that key to call a per-type
 * Write or Read overload. Each Read loops over field headers and builds the target object lazily,
 * so it can merge into an existing instance or create one. Each Write emits the known fields in
 * ascending field-number order and then replays any unknown fields captured during reading. The
 * key numbers in the static constructor and in both switch statements must stay in step.
 */
namespace Lorsalio
{
    using global::System;
    using global::System.Diagnostics;
    
    
    /// <summary>
    ///Auto-generated instance of TypeModel (Protocol Buffers)
    ///</summary>
    public sealed partial class ChatServerSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills obj from the reader and returns it. If obj is null, a new instance is made when
        /// the first field arrives, or after the loop if there are none. Passing an existing obj
        /// merges into it: fields absent from the input keep their values, and a repeated string
        /// field overwrites the earlier one. Field 1 goes into roomId as a string, field 2 into
        /// bookmark as a nested message, and every other field number is kept as extension data.
        /// </summary>
        private static global::Lorsalio.ChatServer.SendBookmarkMessage Read(global::Lorsalio.ChatServer.SendBookmarkMessage obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            // ReadFieldHeader yields the next field number, and a result of zero or less ends the
            // loop once the data the reader is bounded to has been consumed.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1: {
                        // Each case creates the instance only when obj is still null, so an object
                        // supplied by the caller is never replaced; it is filled in place.
                        if ((object)obj == null)
                        {
                            var newobj = new global::Lorsalio.ChatServer.SendBookmarkMessage();
                            // NoteObject is called right after construction and before any field
                            // is assigned, so the reader learns of the new instance before its
                            // contents are read; every creation site in these Read methods keeps
                            // this order.
                            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }
                        global::System.String x0 = reader.ReadString();
                        // When ReadString yields null, roomId is left as it was, so a merge does
                        // not wipe a value the target already held.
                        if (x0 != null)
                        {
                            obj.roomId = x0;
                        }
                        continue;
                    }
                    case 2: {
                        if ((object)obj == null)
                        {
                            var newobj = new global::Lorsalio.ChatServer.SendBookmarkMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }
                        // The current bookmark is passed into the nested Read, so a second field
                        // 2, or a caller-supplied object that already holds a bookmark, merges
                        // into that bookmark instead of starting a new one.
                        var x1 = obj.bookmark;
                        // StartSubItem limits the reader to the nested message's bytes and returns
                        // a token; EndSubItem must receive that same token after the nested Read,
                        // or the outer loop would resume at the wrong position.
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Overload resolution picks the Read overload for the static type of
                        // bookmark; that nested Read sees a field header of zero at the end of the
                        // sub-item and returns.
                        var x0 = Read(x1, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                        // bookmark is replaced only by a non-null result, so a nested Read that
                        // yields nothing keeps the previous bookmark.
                        if (x0 != null)
                        {
                            obj.bookmark = x0;
                        }
                        continue;
                    }
                    default: {
                        if ((object)obj == null)
                        {
                            var newobj = new global::Lorsalio.ChatServer.SendBookmarkMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }
                        // Unknown field numbers are kept rather than dropped: AppendExtensionData
                        // stores the field's raw data on obj. The Write methods in this file
                        // replay stored data through ProtoWriter.AppendExtensionData, so fields
                        // this code does not know survive a read-then-write round trip.
                        reader.AppendExtensionData(obj);
                        continue;
                    }
                }
            // This point is reached with obj still null only when no obj was passed in and the
            // input held no fields at all, for example a zero-length payload. An empty instance is
            // still returned, so this method never returns null.
            if ((object)obj == null)
            {
                var newobj = new global::Lorsalio.ChatServer.SendBookmarkMessage();
                global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                obj = newobj;
            }
            return obj;
        }

        /// <summary>
        /// Writes roomId as field 1 and message as field 2, both as length-delimited strings,
        /// followed by any extension data captured when the object was read. A null string is left
        /// out completely, while an empty string is still written with its header and a zero
        /// length.
        /// </summary>
        private static void Write(global::Lorsalio.ChatServer.SendMessage obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type passes this check. A subclass instance is sent to
            // ThrowUnexpectedSubtype, because this method writes only the two fields listed below
            // and would lose anything a subclass adds.
            if (obj.GetType() != typeof(global::Lorsalio.ChatServer.SendMessage)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.SendMessage), obj.GetType());
            {
                global::System.String val = obj.roomId;
                // Because a null value gets no field header, a reader sees no field 1 and leaves
                // roomId at whatever the target object already holds.
                if (val != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
            }
            {
                global::System.String val = obj.message;
                if (val != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
            }
            // Extension data is written after the known fields, so the output holds fields 1 and 2
            // first and then the unknown fields exactly as they were captured.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Mirror of the Write above, with roomId as field 1 and message as field 2. The field
        /// numbers here must match that Write, or values would land in the wrong property or fall
        /// into extension data.
        /// </summary>
        private static global::Lorsalio.ChatServer.SendMessage Read(global::Lorsalio.ChatServer.SendMessage obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1: {
                        if ((object)obj == null)
                        {
                            var newobj = new global::Lorsalio.ChatServer.SendMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }
                        // ReadString consumes the length-delimited string payload. Calling it on a
                        // field that was written with a different wire type is left to the reader
                        // to reject.
                        global::System.String x0 = reader.ReadString();
                        if (x0 != null)
                        {
                            obj.roomId = x0;
                        }
                        continue;
                    }
                    case 2: {
                        if ((object)obj == null)
                        {
                            var newobj = new global::Lorsalio.ChatServer.SendMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }
                        global::System.String x0 = reader.ReadString();
                        if (x0 != null)
                        {
                            obj.message = x0;
                        }
                        continue;
                    }
                    // Field numbers 3 and above, and any other number besides 1 and 2, end up here
                    // and are stored for later re-emission rather than skipped.
                    default: {
                        if ((object)obj == null)
                        {
                            var newobj = new global::Lorsalio.ChatServer.SendMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                    }
                }
            // An input with no fields and no caller object still produces an empty SendMessage
            // here, so Deserialize never receives null from this overload.
            if ((object)obj == null)
            {
                var newobj = new global::Lorsalio.ChatServer.SendMessage();
                global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                obj = newobj;
            }
            return obj;
        }

        /// <summary>
        /// Writes playerId as field 1 and message as field 2, then any extension data. Unlike the
        /// other string fields in this file, message is also omitted when it is empty.
        /// </summary>
        private static void Write(global::Lorsalio.ChatServer.SendPrivateMessage obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Subclass instances are rejected here, just as in the other Write overloads.
            if (obj.GetType() != typeof(global::Lorsalio.ChatServer.SendPrivateMessage)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.SendPrivateMessage), obj.GetType());
            {
                global::System.String val = obj.playerId;
                if (val != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
            }
            {
                global::System.String val = obj.message;
                // Both null and "" produce no bytes for field 2. On reading, the target therefore
                // keeps its current message, which for a freshly constructed object is whatever
                // the SendPrivateMessage constructor sets.
                if (val != null && !(val == ""))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
            }
            // Unknown fields captured by the matching Read are appended after playerId and
            // message.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Counterpart of the Write above, with playerId as field 1 and message as field 2. Because
        /// that Write omits an empty message, the wire form cannot distinguish an empty message
        /// from a missing one, and both read back as the target's existing value.
        /// </summary>
        private static global::Lorsalio.ChatServer.SendPrivateMessage Read(global::Lorsalio.ChatServer.SendPrivateMessage obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1: {
                        if ((object)obj == null)
                        {
                            var newobj = new global::Lorsalio.ChatServer.SendPrivateMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }
                        // A null result from ReadString leaves playerId untouched rather than
                        // clearing it.
                        global::System.String x0 = reader.ReadString();
                        if (x0 != null)
                        {
                            obj.playerId = x0;
                        }
                        continue;
                    }
                    case 2: {
                        if ((object)obj == null)
                        {
                            var newobj = new global::Lorsalio.ChatServer.SendPrivateMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }
                        global::System.String x0 = reader.ReadString();
                        if (x0 != null)
                        {
                            obj.message = x0;
                        }
                        continue;
                    }
                    default: {
                        if ((object)obj == null)
                        {
                            var newobj = new global::Lorsalio.ChatServer.SendPrivateMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                    }
                }
            if ((object)obj == null)
            {
                var newobj = new global::Lorsalio.ChatServer.SendPrivateMessage();
                global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                obj = newobj;
            }
            return obj;
        }

        /// <summary>
        /// Writes language as field 1 and content as field 2, skipping each only when it is null,
        /// and then writes any extension data.
        /// </summary>
        private static void Write(global::Lorsalio.ChatServer.Translation obj, global::ProtoBuf.ProtoWriter writer)
        {
            // The exact-type check means a subclass of Translation cannot be written through this
            // model.
            if (obj.GetType() != typeof(global::Lorsalio.ChatServer.Translation)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.Translation), obj.GetType());
            {
                global::System.String val = obj.language;
                if (val != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
            }
            {
                global::System.String val = obj.content;
                if (val != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
            }
            // Extension data goes last, after language and content.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads language from field 1 and content from field 2 into obj, creating obj on first use
        /// when it is null. Any other field number goes to extension data.
        /// </summary>
        private static global::Lorsalio.ChatServer.Translation Read(global::Lorsalio.ChatServer.Translation obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1: {
                        if ((object)obj == null)
                        {
                            var newobj = new global::Lorsalio.ChatServer.Translation();
                            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }
                        global::System.String x0 = reader.ReadString();
                        if (x0 != null)
                        {
                            obj.language = x0;
                        }
                        continue;
                    }
                    case 2: {
                        if ((object)obj == null)
                        {
                            var newobj = new global::Lorsalio.ChatServer.Translation();
                            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }
                        global::System.String x0 = reader.ReadString();
                        if (x0 != null)
                        {
                            obj.content = x0;
                        }
                        continue;
                    }
                    // Unknown fields are kept on obj so that the Translation Write above can
                    // re-emit them.
                    default: {
                        if ((object)obj == null)
                        {
                            var newobj = new global::Lorsalio.ChatServer.Translation();
                            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                    }
                }
            // An empty input with a null obj still returns a new, empty Translation.
            if ((object)obj == null)
            {
                var newobj = new global::Lorsalio.ChatServer.Translation();
                global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                obj = newobj;
            }
            return obj;
        }

        /// <summary>
        /// Writes targetPlayerId as field 1 and roomId as field 2. Field numbers are set per
        /// message: roomId is field 2 here but field 1 in SendMessage and SendBookmarkMessage, so
        /// the numbers must not be copied across types.
        /// </summary>
        private static void Write(global::Lorsalio.ChatServer.UnbanPlayer obj, global::ProtoBuf.ProtoWriter writer)
        {
            // The exact-type check blocks subclasses before any bytes are written, so a failure
            // here leaves nothing partial in the writer for this object.
            if (obj.GetType() != typeof(global::Lorsalio.ChatServer.UnbanPlayer)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.UnbanPlayer), obj.GetType());
            {
                global::System.String val = obj.targetPlayerId;
                if (val != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
            }
            {
                // A null roomId emits no field 2, and a reader then keeps its existing roomId.
                global::System.String val = obj.roomId;
                if (val != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
            }
            // Unknown fields captured on reading are appended after the two known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Counterpart of the UnbanPlayer Write. A string written under header 1 arrives in case 1
        /// as targetPlayerId, and one under header 2 arrives in case 2 as roomId.
        /// </summary>
        private static global::Lorsalio.ChatServer.UnbanPlayer Read(global::Lorsalio.ChatServer.UnbanPlayer obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1: {
                        if ((object)obj == null)
                        {
                            var newobj = new global::Lorsalio.ChatServer.UnbanPlayer();
                            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }
                        // A null result keeps the previous targetPlayerId.
                        global::System.String x0 = reader.ReadString();
                        if (x0 != null)
                        {
                            obj.targetPlayerId = x0;
                        }
                        continue;
                    }
                    case 2: {
                        if ((object)obj == null)
                        {
                            var newobj = new global::Lorsalio.ChatServer.UnbanPlayer();
                            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }
                        global::System.String x0 = reader.ReadString();
                        if (x0 != null)
                        {
                            obj.roomId = x0;
                        }
                        continue;
                    }
                    // Any field number other than 1 or 2 is stored as extension data on the
                    // UnbanPlayer.
                    default: {
                        if ((object)obj == null)
                        {
                            var newobj = new global::Lorsalio.ChatServer.UnbanPlayer();
                            global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                            obj = newobj;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                    }
                }
            // This fallback makes the method return a new UnbanPlayer even when the input was
            // empty and no obj was given.
            if ((object)obj == null)
            {
                var newobj = new global::Lorsalio.ChatServer.UnbanPlayer();
                global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                obj = newobj;
            }
            return obj;
        }

        /// <summary>
        /// Maps a runtime Type to the integer key that Serialize and Deserialize switch on, by
        /// looking the Type up in knownTypes. A Type that was not itself registered in the static
        /// constructor returns -1.
        /// </summary>
        protected override int GetKeyImpl(global::System.Type type)
        {
            int key;
            // For example, typeof(UnbanPlayer) finds 51 here, which the switch statements route to
            // the UnbanPlayer overloads.
            if (knownTypes.TryGetValue(type, out key))
            {
                return key;
            }
            // -1 lies outside the registered range of 0 to 51, so it matches no case in either
            // switch.
            return -1;
        }

        /// <summary>
        /// Dispatches on the key from GetKeyImpl. Each case casts value to the type registered
        /// under the same number and calls that type's Write overload, which may throw for a
        /// subclass instance.
        /// </summary>
        protected override void Serialize(int key, object value, global::ProtoBuf.ProtoWriter writer)
        {
            // The switch covers keys 0 to 51, one case per registered type. A key with no case
            // writes nothing and raises no error.
            switch (key)
            {
                // Case numbers here, in Deserialize and in the static constructor must agree. A
                // mismatch would cast value to the wrong type and throw InvalidCastException at
                // the cast.
                case 0:
                    Write((global::Lorsalio.ChatServer.ActJoinRoomRequest)value, writer);
                    break;
                case 1:
                    Write((global::Lorsalio.ChatServer.ChatBookmark)value, writer);
                    break;
                case 2:
                    Write((global::Lorsalio.ChatServer.ChatSettings)value, writer);
                    break;
                case 3:
                    Write((global::Lorsalio.ChatServer.ConnectionError)value, writer);
                    break;
                case 4:
                    Write((global::Lorsalio.ChatServer.CreateRoomRequest)value, writer);
                    break;
                case 5:
                    Write((global::Lorsalio.ChatServer.DeleteRoomRequest)value, writer);
                    break;
                case 6:
                    Write((global::Lorsalio.ChatServer.InitRequest)value, writer);
                    break;
                case 7:
                    Write((global::Lorsalio.ChatServer.InitResponse)value, writer);
                    break;
                case 8:
                    Write((global::Lorsalio.ChatServer.InputFilter)value, writer);
                    break;
                case 9:
                    Write((global::Lorsalio.ChatServer.InviteToRoom)value, writer);
                    break;
                case 10:
                    Write((global::Lorsalio.ChatServer.JoinRoom)value, writer);
                    break;
                case 11:
                    Write((global::Lorsalio.ChatServer.KickPlayer)value, writer);
                    break;
                case 12:
                    Write((global::Lorsalio.ChatServer.LeaveRoom)value, writer);
                    break;
                case 13:
                    Write((global::Lorsalio.ChatServer.Message)value, writer);
                    break;
                case 14:
                    Write((global::Lorsalio.ChatServer.Messages)value, writer);
                    break;
                case 15:
                    Write((global::Lorsalio.ChatServer.MutedPlayers)value, writer);
                    break;
                case 16:
                    Write((global::Lorsalio.ChatServer.MutePlayer)value, writer);
                    break;
                case 17:
                    Write((global::Lorsalio.ChatServer.NotifyDeleteRoom)value, writer);
                    break;
                case 18:
                    Write((global::Lorsalio.ChatServer.NotifyJoinedRoom)value, writer);
                    break;
                case 19:
                    Write((global::Lorsalio.ChatServer.NotifyJoinRoomRequest)value, writer);
                    break;
                case 20:
                    Write((global::Lorsalio.ChatServer.NotifyKickedFromRoom)value, writer);
                    break;
                case 21:
                    Write((global::Lorsalio.ChatServer.NotifyLeftRoom)value, writer);
                    break;
                case 22:
                    Write((global::Lorsalio.ChatServer.NotifyMessage)value, writer);
                    break;
                case 23:
                    Write((global::Lorsalio.ChatServer.NotifyPlayerRole)value, writer);
                    break;
                case 24:
                    Write((global::Lorsalio.ChatServer.NotifyPlayerStatus)value, writer);
                    break;
                case 25:
                    Write((global::Lorsalio.ChatServer.OptionallyLocalisedString)value, writer);
                    break;
                case 26:
                    Write((global::Lorsalio.ChatServer.PinRoom)value, writer);
                    break;
                case 27:
                    Write((global::Lorsalio.ChatServer.Player)value, writer);
                    break;
                case 28:
                    Write((global::Lorsalio.ChatServer.PlayerRole)value, writer);
                    break;
                case 29:
                    Write((global::Lorsalio.ChatServer.PlayerStatus)value, writer);
                    break;
                case 30:
                    Write((global::Lorsalio.ChatServer.RemoveSavedMessage)value, writer);
                    break;
                case 31:
                    Write((global::Lorsalio.ChatServer.RequestMessages)value, writer);
                    break;
                case 32:
                    Write((global::Lorsalio.ChatServer.RequestMutedPlayers)value, writer);
                    break;
                case 33:
                    Write((global::Lorsalio.ChatServer.RequestPlayerRoleChange)value, writer);
                    break;
                case 34:
                    Write((global::Lorsalio.ChatServer.RequestSavedMessageResult)value, writer);
                    break;
                case 35:
                    Write((global::Lorsalio.ChatServer.RequestSavedMessages)value, writer);
                    break;
                case 36:
                    Write((global::Lorsalio.ChatServer.Role)value, writer);
                    break;
                case 37:
                    Write((global::Lorsalio.ChatServer.Room)value, writer);
                    break;
                case 38:
                    Write((global::Lorsalio.ChatServer.RoomAccess)value, writer);
                    break;
                case 39:
                    Write((global::Lorsalio.ChatServer.RoomData)value, writer);
                    break;
                case 40:
                    Write((global::Lorsalio.ChatServer.RoomScope)value, writer);
                    break;
                case 41:
                    Write((global::Lorsalio.ChatServer.RoomType)value, writer);
                    break;
                case 42:
                    Write((global::Lorsalio.ChatServer.SaveMessage)value, writer);
                    break;
                case 43:
                    Write((global::Lorsalio.ChatServer.SearchPlayersRequest)value, writer);
                    break;
                case 44:
                    Write((global::Lorsalio.ChatServer.SearchPlayersResponse)value, writer);
                    break;
                case 45:
                    Write((global::Lorsalio.ChatServer.SearchRoomsRequest)value, writer);
                    break;
                case 46:
                    Write((global::Lorsalio.ChatServer.SearchRoomsResponse)value, writer);
                    break;
                case 47:
                    Write((global::Lorsalio.ChatServer.SendBookmarkMessage)value, writer);
                    break;
                case 48:
                    Write((global::Lorsalio.ChatServer.SendMessage)value, writer);
                    break;
                case 49:
                    Write((global::Lorsalio.ChatServer.SendPrivateMessage)value, writer);
                    break;
                case 50:
                    Write((global::Lorsalio.ChatServer.Translation)value, writer);
                    break;
                case 51:
                    Write((global::Lorsalio.ChatServer.UnbanPlayer)value, writer);
                    break;
                // An unregistered key, such as -1, falls through here and leaves the writer
                // unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// value is the existing object to merge into, or null to let the Read overload create one.
        /// Callers must use the returned object, since a Read may return a new instance instead of
        /// value.
        /// </summary>
        protected override object Deserialize(int key, object value, global::ProtoBuf.ProtoReader reader)
        {
            // Most keys cast value directly to the registered type. Keys 3, 28, 29, 38, 40 and 41
            // go through the ReadBoxed helpers instead.
            switch (key)
            {
                case 0:
                    return Read((global::Lorsalio.ChatServer.ActJoinRoomRequest)value, reader);
                case 1:
                    return Read((global::Lorsalio.ChatServer.ChatBookmark)value, reader);
                case 2:
                    return Read((global::Lorsalio.ChatServer.ChatSettings)value, reader);
                // The ReadBoxed helpers check value for null before casting and use the type's
                // default when it is null. That avoids unboxing null, which throws whenever the
                // target is a value type.
                case 3:
                    return ReadBoxedConnectionError(value, reader);
                case 4:
                    return Read((global::Lorsalio.ChatServer.CreateRoomRequest)value, reader);
                case 5:
                    return Read((global::Lorsalio.ChatServer.DeleteRoomRequest)value, reader);
                case 6:
                    return Read((global::Lorsalio.ChatServer.InitRequest)value, reader);
                case 7:
                    return Read((global::Lorsalio.ChatServer.InitResponse)value, reader);
                case 8:
                    return Read((global::Lorsalio.ChatServer.InputFilter)value, reader);
                case 9:
                    return Read((global::Lorsalio.ChatServer.InviteToRoom)value, reader);
                case 10:
                    return Read((global::Lorsalio.ChatServer.JoinRoom)value, reader);
                case 11:
                    return Read((global::Lorsalio.ChatServer.KickPlayer)value, reader);
                case 12:
                    return Read((global::Lorsalio.ChatServer.LeaveRoom)value, reader);
                case 13:
                    return Read((global::Lorsalio.ChatServer.Message)value, reader);
                case 14:
                    return Read((global::Lorsalio.ChatServer.Messages)value, reader);
                case 15:
                    return Read((global::Lorsalio.ChatServer.MutedPlayers)value, reader);
                case 16:
                    return Read((global::Lorsalio.ChatServer.MutePlayer)value, reader);
                case 17:
                    return Read((global::Lorsalio.ChatServer.NotifyDeleteRoom)value, reader);
                case 18:
                    return Read((global::Lorsalio.ChatServer.NotifyJoinedRoom)value, reader);
                case 19:
                    return Read((global::Lorsalio.ChatServer.NotifyJoinRoomRequest)value, reader);
                case 20:
                    return Read((global::Lorsalio.ChatServer.NotifyKickedFromRoom)value, reader);
                case 21:
                    return Read((global::Lorsalio.ChatServer.NotifyLeftRoom)value, reader);
                case 22:
                    return Read((global::Lorsalio.ChatServer.NotifyMessage)value, reader);
                case 23:
                    return Read((global::Lorsalio.ChatServer.NotifyPlayerRole)value, reader);
                case 24:
                    return Read((global::Lorsalio.ChatServer.NotifyPlayerStatus)value, reader);
                case 25:
                    return Read((global::Lorsalio.ChatServer.OptionallyLocalisedString)value, reader);
                case 26:
                    return Read((global::Lorsalio.ChatServer.PinRoom)value, reader);
                case 27:
                    return Read((global::Lorsalio.ChatServer.Player)value, reader);
                case 28:
                    // PlayerRole, key 28, and PlayerStatus, key 29, use the same null-checking
                    // helper route as ConnectionError.
                    return ReadBoxedPlayerRole(value, reader);
                case 29:
                    return ReadBoxedPlayerStatus(value, reader);
                case 30:
                    return Read((global::Lorsalio.ChatServer.RemoveSavedMessage)value, reader);
                case 31:
                    return Read((global::Lorsalio.ChatServer.RequestMessages)value, reader);
                case 32:
                    return Read((global::Lorsalio.ChatServer.RequestMutedPlayers)value, reader);
                case 33:
                    return Read((global::Lorsalio.ChatServer.RequestPlayerRoleChange)value, reader);
                case 34:
                    return Read((global::Lorsalio.ChatServer.RequestSavedMessageResult)value, reader);
                case 35:
                    return Read((global::Lorsalio.ChatServer.RequestSavedMessages)value, reader);
                case 36:
                    return Read((global::Lorsalio.ChatServer.Role)value, reader);
                case 37:
                    return Read((global::Lorsalio.ChatServer.Room)value, reader);
                case 38:
                    // RoomAccess, key 38, RoomScope, key 40, and RoomType, key 41, also read
                    // through ReadBoxed helpers.
                    return ReadBoxedRoomAccess(value, reader);
                case 39:
                    return Read((global::Lorsalio.ChatServer.RoomData)value, reader);
                case 40:
                    return ReadBoxedRoomScope(value, reader);
                case 41:
                    return ReadBoxedRoomType(value, reader);
                case 42:
                    return Read((global::Lorsalio.ChatServer.SaveMessage)value, reader);
                case 43:
                    return Read((global::Lorsalio.ChatServer.SearchPlayersRequest)value, reader);
                case 44:
                    return Read((global::Lorsalio.ChatServer.SearchPlayersResponse)value, reader);
                case 45:
                    return Read((global::Lorsalio.ChatServer.SearchRoomsRequest)value, reader);
                case 46:
                    return Read((global::Lorsalio.ChatServer.SearchRoomsResponse)value, reader);
                case 47:
                    return Read((global::Lorsalio.ChatServer.SendBookmarkMessage)value, reader);
                case 48:
                    return Read((global::Lorsalio.ChatServer.SendMessage)value, reader);
                case 49:
                    return Read((global::Lorsalio.ChatServer.SendPrivateMessage)value, reader);
                case 50:
                    return Read((global::Lorsalio.ChatServer.Translation)value, reader);
                case 51:
                    return Read((global::Lorsalio.ChatServer.UnbanPlayer)value, reader);
                // An unregistered key returns null without consuming anything from the reader.
                default:
                    return null;
            }
        }
        /// <summary>
        /// Runs once, before the class is first used, and registers 52 types under keys 0 to 51 in
        /// knownTypes. Each key is simply the position of its type in this list, and GetKeyImpl
        /// returns exactly these numbers.
        /// </summary>
        static ChatServerSerializer()
        {
            // Adding or reordering a type here changes its key, so the matching case in both
            // Serialize and Deserialize has to carry the same new number.
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.ActJoinRoomRequest), 0)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.ChatBookmark), 1)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.ChatSettings), 2)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.ConnectionError), 3)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.CreateRoomRequest), 4)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.DeleteRoomRequest), 5)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.InitRequest), 6)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.InitResponse), 7)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.InputFilter), 8)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.InviteToRoom), 9)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.JoinRoom), 10)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.KickPlayer), 11)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.LeaveRoom), 12)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.Message), 13)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.Messages), 14)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.MutedPlayers), 15)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.MutePlayer), 16)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.NotifyDeleteRoom), 17)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.NotifyJoinedRoom), 18)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.NotifyJoinRoomRequest), 19)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.NotifyKickedFromRoom), 20)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.NotifyLeftRoom), 21)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.NotifyMessage), 22)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.NotifyPlayerRole), 23)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.NotifyPlayerStatus), 24)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.OptionallyLocalisedString), 25)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.PinRoom), 26)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.Player), 27)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.PlayerRole), 28)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.PlayerStatus), 29)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.RemoveSavedMessage), 30)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.RequestMessages), 31)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.RequestMutedPlayers), 32)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.RequestPlayerRoleChange), 33)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.RequestSavedMessageResult), 34)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.RequestSavedMessages), 35)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.Role), 36)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.Room), 37)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.RoomAccess), 38)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.RoomData), 39)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.RoomScope), 40)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.RoomType), 41)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.SaveMessage), 42)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.SearchPlayersRequest), 43)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.SearchPlayersResponse), 44)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.SearchRoomsRequest), 45)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.SearchRoomsResponse), 46)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.SendBookmarkMessage), 47)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.SendMessage), 48)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.SendPrivateMessage), 49)
            ;
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.Translation), 50)
            ;
            // 51 is the highest key, and it matches the last case in both Serialize and
            // Deserialize.
            knownTypes.Add(typeof(global::Lorsalio.ChatServer.UnbanPlayer), 51)
            ;
        }

        /// <summary>
        /// knownTypes is filled by the static constructor before any instance exists, so every
        /// instance uses the same type-to-key map.
        /// </summary>
        public ChatServerSerializer()
        {
        }

        /// <summary>
        /// Adapts the untyped value from Deserialize to the typed Read overload. A non-null obj is
        /// cast to ConnectionError, a null one is replaced by default(ConnectionError), and the
        /// result is returned as object.
        /// </summary>
        internal static object ReadBoxedConnectionError(object obj, global::ProtoBuf.ProtoReader reader)
        {
            // The null check comes before the cast so that a null value never reaches a cast to
            // ConnectionError.
            if (obj != null) return Read((global::Lorsalio.ChatServer.ConnectionError)obj, reader);
            else return Read(default(global::Lorsalio.ChatServer.ConnectionError), reader);
        }

        /// <summary>
        /// Used for key 28. A null obj becomes default(PlayerRole), and any other obj is cast,
        /// before the typed Read runs.
        /// </summary>
        internal static object ReadBoxedPlayerRole(object obj, global::ProtoBuf.ProtoReader reader)
        {
            if (obj != null) return Read((global::Lorsalio.ChatServer.PlayerRole)obj, reader);
            else return Read(default(global::Lorsalio.ChatServer.PlayerRole), reader);
        }

        /// <summary>
        /// Used for key 29. It follows the same null-check-then-cast route for PlayerStatus and
        /// returns the Read result as object.
        /// </summary>
        internal static object ReadBoxedPlayerStatus(object obj, global::ProtoBuf.ProtoReader reader)
        {
            if (obj != null) return Read((global::Lorsalio.ChatServer.PlayerStatus)obj, reader);
            else return Read(default(global::Lorsalio.ChatServer.PlayerStatus), reader);
        }

        /// <summary>
        /// Used for key 38. RoomAccess gets default(RoomAccess) when obj is null and the cast value
        /// otherwise.
        /// </summary>
        internal static object ReadBoxedRoomAccess(object obj, global::ProtoBuf.ProtoReader reader)
        {
            if (obj != null) return Read((global::Lorsalio.ChatServer.RoomAccess)obj, reader);
            else return Read(default(global::Lorsalio.ChatServer.RoomAccess), reader);
        }

        /// <summary>
        /// Used for key 40. It applies the same route for RoomScope, so Deserialize never casts a
        /// null value to that type.
        /// </summary>
        internal static object ReadBoxedRoomScope(object obj, global::ProtoBuf.ProtoReader reader)
        {
            if (obj != null) return Read((global::Lorsalio.ChatServer.RoomScope)obj, reader);
            else return Read(default(global::Lorsalio.ChatServer.RoomScope), reader);
        }

        /// <summary>
        /// Used for key 41. RoomType is read from either the cast obj or default(RoomType), and the
        /// caller must take the returned object as the result.
        /// </summary>
        internal static object ReadBoxedRoomType(object obj, global::ProtoBuf.ProtoReader reader)
        {
            if (obj != null) return Read((global::Lorsalio.ChatServer.RoomType)obj, reader);
            else return Read(default(global::Lorsalio.ChatServer.RoomType), reader);
        }
    }
}
