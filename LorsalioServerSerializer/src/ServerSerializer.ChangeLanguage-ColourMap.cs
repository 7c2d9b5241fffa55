/*
 * Encodes and decodes a set of server message types in protobuf wire format, with one static Write
 * and one static Read per type inside the partial ServerSerializer type model. Each Write for a
 * message type first checks that the object is exactly its declared type, then emits its fields in
 * field-number order, then appends any unknown fields kept from an earlier read. Each Read loops
 * over field headers, creates and registers its object lazily, stores the fields it knows, and
 * stores unknown ones as extension data so a later Write can emit them again. ColourMap nests
 * Color as a length-prefixed sub-message by calling Color's Write and Read inside a sub-item
 * region. CloseReason is an enum handled as a bare integer that must be one of 4000 through 4010.
 */
namespace Lorsalio
{
    using System;
    using ProtoBuf.Meta;
    
    
    public sealed partial class ServerSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads a ChangeLanguage message until the reader reports no more field headers. The
        /// object is created lazily, on the first field or at the end, so an empty message still
        /// yields a fresh instance rather than null. A non-null `obj` is updated in place, which
        /// merges the message into it.
        /// </summary>
        private static global::Lorsalio.Server.ChangeLanguage Read(global::Lorsalio.Server.ChangeLanguage obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns zero once the current message or sub-item has no bytes left,
            // which ends the loop. Real field numbers are always positive, so any positive result
            // is a field to handle.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.ChangeLanguage typedObject = new global::Lorsalio.Server.ChangeLanguage();
                            // NoteObject registers the new instance with the reader before any
                            // field is stored in it. This step is repeated in every branch, so the
                            // object is registered no matter which field arrives first.
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // The hint must match the writer's plain Variant encoding. A zigzag hint
                        // would decode the value as zigzag, so a written -1 would read back as a
                        // different number.
                        reader.Hint(global::ProtoBuf.WireType.Variant);
                        int typed_language = reader.ReadInt32();
                        // If field 1 arrives more than once, each read overwrites the previous
                        // value, so the last occurrence wins.
                        obj.language = typed_language;
                        break;
                    default:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.ChangeLanguage typedObject = new global::Lorsalio.Server.ChangeLanguage();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // Any field number other than 1 is kept as extension data on the object
                        // rather than being skipped. A matching Write can then emit it again, so a
                        // round trip keeps fields this code does not know.
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            // Reached when the message had no fields at all, for example a zero-length sub-item. A
            // new empty object is still returned, so callers never get null back.
            if ((object)(obj) == null)
            {
                global::Lorsalio.Server.ChangeLanguage typedObject = new global::Lorsalio.Server.ChangeLanguage();
                global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                obj = typedObject;
            }
            return obj;
        }
        
        private static void Write(global::Lorsalio.Server.ChangeResourceRequests obj, global::ProtoBuf.ProtoWriter writer)
        {
            // The type comparison is exact, so an instance of a subclass throws here instead of
            // being written with this type's field layout.
            if (((object)(obj.GetType()) != (object)typeof(global::Lorsalio.Server.ChangeResourceRequests)))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ChangeResourceRequests), obj.GetType());
            }
            // A null list writes nothing. An empty list also writes nothing, so after a round trip
            // a reader cannot tell the two apart.
            if ((obj.requestedResources != null))
            {
                global::System.Collections.Generic.List<int> typedValue = obj.requestedResources;
                // The enumerator is used directly and disposed in the finally block, so the list
                // is walked without a foreach.
                global::System.Collections.Generic.List<int>.Enumerator en = typedValue.GetEnumerator();
                try
                {
                    for (
                    ; en.MoveNext(); 
                    )
                    {
                        int val = en.Current;
                        // Each element gets its own field header, which is the unpacked repeated
                        // form. For [3, -1] the output is header, zigzag 6, header, zigzag 1,
                        // where zigzag maps n to 2n for n at least 0 and to -2n-1 for negatives.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
                        global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
                    }
                }
                finally
                {
                    en.Dispose();
                }
            }
            // Extension data kept from an earlier Read is written after the known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        private static global::Lorsalio.Server.ChangeResourceRequests Read(global::Lorsalio.Server.ChangeResourceRequests obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.ChangeResourceRequests typedObject = new global::Lorsalio.Server.ChangeResourceRequests();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // The read starts from whatever list the object already holds, so merging
                        // into an existing object adds to it rather than replacing it.
                        global::System.Collections.Generic.List<int> typed_requestedResources = obj.requestedResources;
                        if ((typed_requestedResources == null))
                        {
                            typed_requestedResources = new global::System.Collections.Generic.List<int>();
                        }
                        // A String (length-delimited) wire type on field 1 means the packed form:
                        // one length prefix followed by back-to-back zigzag values with no headers
                        // between them.
                        if ((reader.WireType == global::ProtoBuf.WireType.String))
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // HasSubValue stays true until the bytes of the packed block are used
                            // up. A block of length zero adds no elements.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.SignedVariant, reader))
                            {
                                reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                                global::System.Collections.Generic.List<int> forDecimal = typed_requestedResources;
                                forDecimal.Add(reader.ReadInt32());
                            }
                            // EndSubItem closes the region opened by StartSubItem and returns the
                            // reader to the enclosing message, so the outer loop's next header
                            // comes from after the block.
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            // Unpacked form. The current field number is kept so that
                            // TryReadFieldHeader consumes the next header only when it repeats
                            // this number. A run of consecutive field-1 entries is therefore read
                            // in one pass, while any other number is left for the outer loop.
                            int read = reader.FieldNumber;
                            do
                            {
                                // The hint has to be given before every value, because each
                                // ReadInt32 decodes according to the hinted wire type. Here it
                                // matches the zigzag encoding that Write uses.
                                reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                                global::System.Collections.Generic.List<int> forDecimal = typed_requestedResources;
                                forDecimal.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(read));
                        }
                        break;
                    default:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.ChangeResourceRequests typedObject = new global::Lorsalio.Server.ChangeResourceRequests();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if ((object)(obj) == null)
            {
                global::Lorsalio.Server.ChangeResourceRequests typedObject = new global::Lorsalio.Server.ChangeResourceRequests();
                global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                obj = typedObject;
            }
            return obj;
        }
        
        private static void Write(global::Lorsalio.Server.Chunk obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Exact type check, as in the other Write methods: a subclass throws rather than being
            // written as a Chunk.
            if (((object)(obj.GetType()) != (object)typeof(global::Lorsalio.Server.Chunk)))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Chunk), obj.GetType());
            }
            // x and y use the zigzag wire type, so small negative coordinates stay short. For
            // example, -1 encodes as 1 and 1 encodes as 2.
            int val = obj.x;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            int y = obj.y;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(y, writer);
            // lastUpdate is written as a plain variant, not zigzag. A non-negative value keeps its
            // usual size, but a negative long takes ten bytes in this encoding.
            long lastUpdate = obj.lastUpdate;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(lastUpdate, writer);
            // Unknown fields kept from an earlier Read follow the three known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        private static global::Lorsalio.Server.Chunk Read(global::Lorsalio.Server.Chunk obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.Chunk typedObject = new global::Lorsalio.Server.Chunk();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // The zigzag hint matches the SignedVariant header that Write puts on x
                        // and y.
                        reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        int typed_x = reader.ReadInt32();
                        obj.x = typed_x;
                        break;
                    case 2:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.Chunk typedObject = new global::Lorsalio.Server.Chunk();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        int typed_y = reader.ReadInt32();
                        obj.y = typed_y;
                        break;
                    case 3:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.Chunk typedObject = new global::Lorsalio.Server.Chunk();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // No hint is given, so the value is read as a plain variant, which matches
                        // the Variant header Write uses for lastUpdate. A zigzag hint here would
                        // misread values: a stored 5 would decode as -3.
                        long typed_lastUpdate = reader.ReadInt64();
                        obj.lastUpdate = typed_lastUpdate;
                        break;
                    default:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.Chunk typedObject = new global::Lorsalio.Server.Chunk();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // Unknown field numbers are kept as extension data, so they survive a
                        // later Write of the same object.
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            // A Chunk with no fields on the wire comes back as a new object with default x, y and
            // lastUpdate.
            if ((object)(obj) == null)
            {
                global::Lorsalio.Server.Chunk typedObject = new global::Lorsalio.Server.Chunk();
                global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                obj = typedObject;
            }
            return obj;
        }
        
        private static void Write(global::Lorsalio.Server.ClaimArenaContestLoot obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (((object)(obj.GetType()) != (object)typeof(global::Lorsalio.Server.ClaimArenaContestLoot)))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ClaimArenaContestLoot), obj.GetType());
            }
            // A null string is left out. An empty string is still written, as a field with a zero
            // length prefix, so the two cases stay distinct on the wire.
            if ((obj.playerId != null))
            {
                string val = obj.playerId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
            // The second string field follows the same rule: it is written only when it is not
            // null.
            if ((obj.arenaContestId != null))
            {
                string arenaContestId = obj.arenaContestId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(arenaContestId, writer);
            }
            // Any unknown fields kept from reading come last.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        private static global::Lorsalio.Server.ClaimArenaContestLoot Read(global::Lorsalio.Server.ClaimArenaContestLoot obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.ClaimArenaContestLoot typedObject = new global::Lorsalio.Server.ClaimArenaContestLoot();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // A null result leaves any value the object already holds. That matters
                        // when `obj` was passed in with fields set.
                        string nonNull = reader.ReadString();
                        if ((nonNull != null))
                        {
                            obj.playerId = nonNull;
                        }
                        break;
                    case 2:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.ClaimArenaContestLoot typedObject = new global::Lorsalio.Server.ClaimArenaContestLoot();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // The local nonNull declared under case 1 is reused here, because all
                        // sections of a C# switch share one scope.
                        nonNull = reader.ReadString();
                        if ((nonNull != null))
                        {
                            // As with field 1, a null result leaves any value the object already
                            // holds.
                            obj.arenaContestId = nonNull;
                        }
                        break;
                    default:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.ClaimArenaContestLoot typedObject = new global::Lorsalio.Server.ClaimArenaContestLoot();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // Unknown fields are added to the object's extension data instead of being
                        // dropped.
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            // An empty message still yields a new instance with both strings left at their
            // defaults.
            if ((object)(obj) == null)
            {
                global::Lorsalio.Server.ClaimArenaContestLoot typedObject = new global::Lorsalio.Server.ClaimArenaContestLoot();
                global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                obj = typedObject;
            }
            return obj;
        }
        
        private static void Write(global::Lorsalio.Server.ClaimDailyReward obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (((object)(obj.GetType()) != (object)typeof(global::Lorsalio.Server.ClaimDailyReward)))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ClaimDailyReward), obj.GetType());
            }
            // rewardType is written even when it is zero. In that case the field costs two bytes,
            // one for the header and one for the value.
            int val = obj.rewardType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        private static global::Lorsalio.Server.ClaimDailyReward Read(global::Lorsalio.Server.ClaimDailyReward obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.ClaimDailyReward typedObject = new global::Lorsalio.Server.ClaimDailyReward();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // The zigzag hint must agree with the SignedVariant header that Write uses
                        // for field 1.
                        reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        int typed_rewardType = reader.ReadInt32();
                        obj.rewardType = typed_rewardType;
                        break;
                    default:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.ClaimDailyReward typedObject = new global::Lorsalio.Server.ClaimDailyReward();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // Field numbers other than 1 go to extension data and are written back by
                        // the matching Write.
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            // When the message has no fields, a new object with the default rewardType is
            // returned.
            if ((object)(obj) == null)
            {
                global::Lorsalio.Server.ClaimDailyReward typedObject = new global::Lorsalio.Server.ClaimDailyReward();
                global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                obj = typedObject;
            }
            return obj;
        }
        
        private static void Write(global::Lorsalio.Server.ClaimGift obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (((object)(obj.GetType()) != (object)typeof(global::Lorsalio.Server.ClaimGift)))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ClaimGift), obj.GetType());
            }
            // giftId is optional on the wire. When it is null nothing is emitted, and only
            // extension data (if any) is written.
            if ((obj.giftId != null))
            {
                string val = obj.giftId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        private static global::Lorsalio.Server.ClaimGift Read(global::Lorsalio.Server.ClaimGift obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.ClaimGift typedObject = new global::Lorsalio.Server.ClaimGift();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // A null result leaves any value already held by a passed-in object in
                        // place.
                        string nonNull = reader.ReadString();
                        if ((nonNull != null))
                        {
                            obj.giftId = nonNull;
                        }
                        break;
                    default:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.ClaimGift typedObject = new global::Lorsalio.Server.ClaimGift();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // Unknown fields are kept on the object for a later Write.
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            // With no fields on the wire, the result is a new ClaimGift whose giftId is left at
            // its default.
            if ((object)(obj) == null)
            {
                global::Lorsalio.Server.ClaimGift typedObject = new global::Lorsalio.Server.ClaimGift();
                global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                obj = typedObject;
            }
            return obj;
        }
        
        private static void Write(global::Lorsalio.Server.CloseReason obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Unlike the message types, this method writes the field header itself, as field 1
            // with a plain variant, before the value. There is no exact-type check, because the
            // argument is an enum value.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // Only the eleven values 4000 through 4010 are accepted, and each is written unchanged
            // as a plain variant. For example, 4000 fits in fourteen bits, so it takes two bytes
            // after the one-byte header.
            if ((((int)(obj)) == 4000))
            {
                ProtoBuf.ProtoWriter.WriteInt32(4000, writer);
            }
            else if ((((int)(obj)) == 4001))
            {
                ProtoBuf.ProtoWriter.WriteInt32(4001, writer);
            }
            else if ((((int)(obj)) == 4002))
            {
                ProtoBuf.ProtoWriter.WriteInt32(4002, writer);
            }
            else if ((((int)(obj)) == 4003))
            {
                ProtoBuf.ProtoWriter.WriteInt32(4003, writer);
            }
            else if ((((int)(obj)) == 4004))
            {
                ProtoBuf.ProtoWriter.WriteInt32(4004, writer);
            }
            else if ((((int)(obj)) == 4005))
            {
                ProtoBuf.ProtoWriter.WriteInt32(4005, writer);
            }
            else if ((((int)(obj)) == 4006))
            {
                ProtoBuf.ProtoWriter.WriteInt32(4006, writer);
            }
            else if ((((int)(obj)) == 4007))
            {
                ProtoBuf.ProtoWriter.WriteInt32(4007, writer);
            }
            else if ((((int)(obj)) == 4008))
            {
                ProtoBuf.ProtoWriter.WriteInt32(4008, writer);
            }
            else if ((((int)(obj)) == 4009))
            {
                ProtoBuf.ProtoWriter.WriteInt32(4009, writer);
            }
            else if ((((int)(obj)) == 4010))
            {
                ProtoBuf.ProtoWriter.WriteInt32(4010, writer);
            }
            else
            {
                // Any other value throws instead of being written. This includes 0, the default of
                // the enum type.
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
            }
        }
        
        private static global::Lorsalio.Server.CloseReason Read(global::Lorsalio.Server.CloseReason obj, global::ProtoBuf.ProtoReader reader)
        {
            // result starts as the enum default, and every accepted branch replaces it.
            global::Lorsalio.Server.CloseReason result = default(global::Lorsalio.Server.CloseReason);
            // Only the integer value is read here, with no field header, so the reader must
            // already be positioned at the value. The obj argument plays no part in the result.
            int got = reader.ReadInt32();
            if ((got == 4000))
            {
                result = ((global::Lorsalio.Server.CloseReason)(4000));
            }
            else if ((got == 4001))
            {
                result = ((global::Lorsalio.Server.CloseReason)(4001));
            }
            else if ((got == 4002))
            {
                result = ((global::Lorsalio.Server.CloseReason)(4002));
            }
            else if ((got == 4003))
            {
                result = ((global::Lorsalio.Server.CloseReason)(4003));
            }
            else if ((got == 4004))
            {
                result = ((global::Lorsalio.Server.CloseReason)(4004));
            }
            else if ((got == 4005))
            {
                result = ((global::Lorsalio.Server.CloseReason)(4005));
            }
            else if ((got == 4006))
            {
                result = ((global::Lorsalio.Server.CloseReason)(4006));
            }
            else if ((got == 4007))
            {
                result = ((global::Lorsalio.Server.CloseReason)(4007));
            }
            else if ((got == 4008))
            {
                result = ((global::Lorsalio.Server.CloseReason)(4008));
            }
            else if ((got == 4009))
            {
                result = ((global::Lorsalio.Server.CloseReason)(4009));
            }
            else if ((got == 4010))
            {
                result = ((global::Lorsalio.Server.CloseReason)(4010));
            }
            else
            {
                // A value outside 4000 through 4010 throws rather than being stored as an unnamed
                // enum value. A message carrying 4011, for instance, fails to read.
                reader.ThrowEnumException(typeof(global::Lorsalio.Server.CloseReason), got);
            }
            return result;
        }
        
        private static void Write(global::Lorsalio.Server.CollectCrystals obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (((object)(obj.GetType()) != (object)typeof(global::Lorsalio.Server.CollectCrystals)))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.CollectCrystals), obj.GetType());
            }
            // residenceId is written only when it is not null.
            if ((obj.residenceId != null))
            {
                string val = obj.residenceId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
            // estimatedCrystals is always written as zigzag, even when it is zero. A negative
            // estimate such as -1 still takes a single byte.
            int estimatedCrystals = obj.estimatedCrystals;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(estimatedCrystals, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        private static global::Lorsalio.Server.CollectCrystals Read(global::Lorsalio.Server.CollectCrystals obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.CollectCrystals typedObject = new global::Lorsalio.Server.CollectCrystals();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // A null string from the reader does not clear a value that a passed-in
                        // object already holds.
                        string nonNull = reader.ReadString();
                        if ((nonNull != null))
                        {
                            obj.residenceId = nonNull;
                        }
                        break;
                    case 2:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.CollectCrystals typedObject = new global::Lorsalio.Server.CollectCrystals();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // The zigzag hint matches the SignedVariant header that Write puts on
                        // field 2.
                        reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        int typed_estimatedCrystals = reader.ReadInt32();
                        obj.estimatedCrystals = typed_estimatedCrystals;
                        break;
                    default:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.CollectCrystals typedObject = new global::Lorsalio.Server.CollectCrystals();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // Any other field number is kept as extension data.
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            // An empty message returns a new object with no residenceId and an estimate of zero.
            if ((object)(obj) == null)
            {
                global::Lorsalio.Server.CollectCrystals typedObject = new global::Lorsalio.Server.CollectCrystals();
                global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                obj = typedObject;
            }
            return obj;
        }
        
        /// <summary>
        /// r, g and b use the SignedVariant (zigzag) wire type. Values -64 to 63 take one byte
        /// and 255 takes two.
        /// </summary>
        private static void Write(global::Lorsalio.Server.Color obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (((object)(obj.GetType()) != (object)typeof(global::Lorsalio.Server.Color)))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Color), obj.GetType());
            }
            // All three channels are written even when they are zero, so a Color always has at
            // least three fields on the wire.
            int val = obj.r;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            int g = obj.g;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(g, writer);
            int b = obj.b;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(b, writer);
            // Extension data kept from an earlier Read is emitted after the channels.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        private static global::Lorsalio.Server.Color Read(global::Lorsalio.Server.Color obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.Color typedObject = new global::Lorsalio.Server.Color();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // The SignedVariant hint matches the zigzag encoding the writer uses for
                        // all three channels.
                        reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        int typed_r = reader.ReadInt32();
                        obj.r = typed_r;
                        break;
                    case 2:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.Color typedObject = new global::Lorsalio.Server.Color();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        // The local typed_r is reused for g and b. Each case assigns it before
                        // use, so no value carries over from one channel to another.
                        typed_r = reader.ReadInt32();
                        obj.g = typed_r;
                        break;
                    case 3:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.Color typedObject = new global::Lorsalio.Server.Color();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        typed_r = reader.ReadInt32();
                        obj.b = typed_r;
                        break;
                    default:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.Color typedObject = new global::Lorsalio.Server.Color();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // Unknown field numbers are kept on the object and written back by Write.
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            // A Color read from an empty sub-message comes back as a new object with all channels
            // at their defaults.
            if ((object)(obj) == null)
            {
                global::Lorsalio.Server.Color typedObject = new global::Lorsalio.Server.Color();
                global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                obj = typedObject;
            }
            return obj;
        }
        
        private static void Write(global::Lorsalio.Server.Colour obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (((object)(obj.GetType()) != (object)typeof(global::Lorsalio.Server.Colour)))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Colour), obj.GetType());
            }
            // Both type and crc are always written with the zigzag wire type, including when they
            // are zero.
            int val = obj.type;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            int crc = obj.crc;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(crc, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        private static global::Lorsalio.Server.Colour Read(global::Lorsalio.Server.Colour obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.Colour typedObject = new global::Lorsalio.Server.Colour();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        // The zigzag hint matches the SignedVariant header that Write uses for
                        // field 1.
                        int typed_type = reader.ReadInt32();
                        obj.type = typed_type;
                        break;
                    case 2:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.Colour typedObject = new global::Lorsalio.Server.Colour();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        // typed_type is reused for crc, and this case assigns it first, so the
                        // value from field 1 is not carried into crc.
                        typed_type = reader.ReadInt32();
                        obj.crc = typed_type;
                        break;
                    default:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.Colour typedObject = new global::Lorsalio.Server.Colour();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // Unknown fields become extension data, so they survive a round trip
                        // through Write.
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if ((object)(obj) == null)
            {
                global::Lorsalio.Server.Colour typedObject = new global::Lorsalio.Server.Colour();
                global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                obj = typedObject;
            }
            return obj;
        }
        
        private static void Write(global::Lorsalio.Server.ColourMap obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (((object)(obj.GetType()) != (object)typeof(global::Lorsalio.Server.ColourMap)))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ColourMap), obj.GetType());
            }
            // skillState is always written, before the optional nested color.
            int val = obj.skillState;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            // A null rgb leaves field 2 out entirely. A reader that merges into an existing object
            // then keeps that object's current rgb.
            if ((obj.rgb != null))
            {
                global::Lorsalio.Server.Color rgb = obj.rgb;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed region for field 2. The length is settled
                // when EndSubItem is called with the same token, so the two calls must stay paired
                // around the nested Write.
                ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(rgb, writer);
                // Overload resolution on the static type Color picks Color's Write, which runs its
                // own exact-type check and appends the Color's own extension data inside the
                // sub-item.
                Write(rgb, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        private static global::Lorsalio.Server.ColourMap Read(global::Lorsalio.Server.ColourMap obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.ColourMap typedObject = new global::Lorsalio.Server.ColourMap();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // The zigzag hint matches the SignedVariant header that Write puts on
                        // skillState.
                        reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        int typed_skillState = reader.ReadInt32();
                        obj.skillState = typed_skillState;
                        break;
                    case 2:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.ColourMap typedObject = new global::Lorsalio.Server.ColourMap();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // The existing rgb, if any, is passed to Color's Read, so the nested
                        // fields are merged into that instance. When it is null, Color's Read
                        // builds a new one.
                        global::Lorsalio.Server.Color val = obj.rgb;
                        // StartSubItem limits the reader to the nested message's length. This
                        // makes Color's field loop stop at zero there, instead of reading on into
                        // ColourMap's later fields.
                        ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::Lorsalio.Server.Color val0 = Read(val, reader);
                        // EndSubItem must be given the token from StartSubItem. It returns the
                        // reader to the ColourMap level, so the outer loop continues after the
                        // nested bytes.
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        global::Lorsalio.Server.Color rgb = val0;
                        // rgb is set only from a non-null result, so the object's current rgb is
                        // not overwritten with null.
                        if ((rgb != null))
                        {
                            obj.rgb = rgb;
                        }
                        break;
                    default:
                        if ((object)(obj) == null)
                        {
                            global::Lorsalio.Server.ColourMap typedObject = new global::Lorsalio.Server.ColourMap();
                            global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                            obj = typedObject;
                        }
                        // Field numbers other than 1 and 2 are kept as extension data on the
                        // ColourMap itself, not on the nested Color.
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            // A ColourMap read from an empty message has the default skillState and whatever rgb a
            // new instance holds by default.
            if ((object)(obj) == null)
            {
                global::Lorsalio.Server.ColourMap typedObject = new global::Lorsalio.Server.ColourMap();
                global::ProtoBuf.ProtoReader.NoteObject(typedObject, reader);
                obj = typedObject;
            }
            return obj;
        }
    }
}
