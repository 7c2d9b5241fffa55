/*
 * Serializes and deserializes a set of server request messages in the protobuf wire format, as
 * static Write and Read overloads on a partial TypeModel. Each Write rejects subtypes, emits its
 * known fields by field number and wire type, then appends any unknown fields kept on the object.
 * Each Read loops over field headers until the message ends, creating its target lazily and
 * registering it with the reader. Unrecognised fields are routed into extension data so they
 * survive a later Write. Nested messages are bracketed by StartSubItem and EndSubItem and handed
 * to the overload for their type, so calls recurse through the overload set.
 */
using global::System;
using global::System.Collections.Generic;
namespace Lorsalio
{
    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Builds a RequestConsumeResources from the reader's current message, or merges into obj
        /// when one is passed in. A non-null instance is returned even when the message holds no
        /// fields at all.
        /// </summary>
        private static global::Lorsalio.Server.RequestConsumeResources Read(global::Lorsalio.Server.RequestConsumeResources obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the current message or of the enclosing
            // sub-item, which ends the loop; each pass handles exactly one field.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // The instance is created only when the first field arrives.
                            // NoteObject registers it with the reader so any reference tracking
                            // can resolve it before its fields are filled in.
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestConsumeResources(), source);
                            // Entries are added to the existing resources list when there is one,
                            // so merging into an instance keeps the entries it already had instead
                            // of replacing them.
                            var list = obj.resources ?? new List<global::Lorsalio.Server.ResourceAmount>();
                            // The field number is saved so the do-while below can consume a run of
                            // repeated entries without going back through the outer switch.
                            int field = source.FieldNumber;
                            do {
                                // Each entry is a length-prefixed sub-message. StartSubItem limits
                                // the nested Read to that entry's bytes, and its token must reach
                                // EndSubItem to restore the outer limit; skipping that call would
                                // make later fields read at the wrong position.
                                var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            	// Passing default makes the nested Read create a fresh
                            	// ResourceAmount for every entry rather than merging entries
                            	// together.
                            	list.Add(Read(default(global::Lorsalio.Server.ResourceAmount), source));
                            	global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                            } while (source.TryReadFieldHeader(field));
                            // continue skips the extension-data step below, which only field
                            // numbers without a case reach.
                            continue;
                        }
                }
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestConsumeResources(), source);
                // Unknown field numbers are stored as raw data on the object, and Write emits them
                // again through AppendExtensionData, so a read and write cycle keeps fields this
                // code does not know.
                source.AppendExtensionData(obj);
            }
            // An empty message still produces an instance, so callers never receive null.
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestConsumeResources(), source);
            return obj;
        }

        private static void Write(global::Lorsalio.Server.RequestDemolishBase obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted. A derived instance would lose its own fields under
            // this writer, so ThrowUnexpectedSubtype throws instead.
            if((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestDemolishBase)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestDemolishBase), obj.GetType());
            var baseId = obj.baseId;
            // A null baseId is omitted entirely. A reader then keeps whatever value its instance
            // already had, while an empty string is still written as a zero-length field.
            if(baseId != null)
            {
                // Field 1 uses wire type String, meaning a varint length followed by the UTF-8
                // bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(baseId, dest);
            }
            // Unknown fields captured on obj during an earlier Read are appended after the known
            // ones.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Merges into obj when it is given, otherwise creates a RequestDemolishBase on the first
        /// field or at the end. Field 1 sets baseId, and any other field is kept as extension data.
        /// </summary>
        private static global::Lorsalio.Server.RequestDemolishBase Read(global::Lorsalio.Server.RequestDemolishBase obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestDemolishBase(), source);
                            var tmp = source.ReadString();
                            // A null from the reader leaves the current baseId untouched instead
                            // of clearing it.
                            if(tmp != null) obj.baseId = tmp;
                            continue;
                        }
                }
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestDemolishBase(), source);
                source.AppendExtensionData(obj);
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestDemolishBase(), source);
            return obj;
        }

        /// <summary>
        /// Writes arkId as field 1 when it is not null, then location as nested message field 2,
        /// then any extension data.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestDeployArk obj, global::ProtoBuf.ProtoWriter dest)
        {
            if((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestDeployArk)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestDeployArk), obj.GetType());
            var arkId = obj.arkId;
            if(arkId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(arkId, dest);
            }
            var location = obj.location;
            if(location != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                // Field 2 is framed as a length-prefixed sub-message. The token from StartSubItem
                // must be given to EndSubItem, which closes the frame once the nested Write has
                // produced its bytes.
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(location, dest);
                // Resolves to the Write overload for location's static type, which writes the
                // nested fields inside the frame opened above.
                Write(location, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        private static global::Lorsalio.Server.RequestDeployArk Read(global::Lorsalio.Server.RequestDeployArk obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestDeployArk(), source);
                            var tmp = source.ReadString();
                            if(tmp != null) obj.arkId = tmp;
                            continue;
                        }
                    // Field 2 holds the nested location message, read inside its own sub-item
                    // bounds.
                    case 2:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestDeployArk(), source);
                            var tmp = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // The current location, which may be null, is passed as the starting
                            // instance for the nested Read.
                            var location = Read(obj.location, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                            // A null result never overwrites an existing location.
                            if(location != null) obj.location = location;
                            continue;
                        }
                }
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestDeployArk(), source);
                source.AppendExtensionData(obj);
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestDeployArk(), source);
            return obj;
        }

        private static void Write(global::Lorsalio.Server.RequestDetailedTileInfo obj, global::ProtoBuf.ProtoWriter dest)
        {
            // All four bounds are always written, including zeros, so a reader always receives
            // every coordinate. A plain Variant int32 costs one byte for values 0 to 127 but ten
            // bytes for any negative value, so xMin = -1 takes ten bytes after its header.
            if((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestDetailedTileInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestDetailedTileInfo), obj.GetType());
            var xMin = obj.xMin;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(xMin, dest);
            var xMax = obj.xMax;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(xMax, dest);
            var yMin = obj.yMin;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(yMin, dest);
            var yMax = obj.yMax;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(yMax, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        private static global::Lorsalio.Server.RequestDetailedTileInfo Read(global::Lorsalio.Server.RequestDetailedTileInfo obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // tmp is shared by all four cases, and each case assigns it before use.
                int tmp;
                switch (num)
                {
                    case 1:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestDetailedTileInfo(), source);
                            // Field 1 is read as a plain varint, matching the Variant wire type
                            // the writer uses; the other three bounds follow the same pattern.
                            tmp = source.ReadInt32();
                            obj.xMin = tmp;
                            continue;
                        }
                    case 2:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestDetailedTileInfo(), source);
                            tmp = source.ReadInt32();
                            obj.xMax = tmp;
                            continue;
                        }
                    case 3:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestDetailedTileInfo(), source);
                            tmp = source.ReadInt32();
                            obj.yMin = tmp;
                            continue;
                        }
                    case 4:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestDetailedTileInfo(), source);
                            tmp = source.ReadInt32();
                            obj.yMax = tmp;
                            continue;
                        }
                }
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestDetailedTileInfo(), source);
                source.AppendExtensionData(obj);
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestDetailedTileInfo(), source);
            return obj;
        }

        private static void Write(global::Lorsalio.Server.RequestEmergencyEntrench obj, global::ProtoBuf.ProtoWriter dest)
        {
            // RequestEmergencyEntrench has no known fields, so its output consists only of
            // extension data, possibly zero bytes.
            if((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestEmergencyEntrench)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestEmergencyEntrench), obj.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        private static global::Lorsalio.Server.RequestEmergencyEntrench Read(global::Lorsalio.Server.RequestEmergencyEntrench obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // With no cases, every field read here is treated as unknown and kept as extension
            // data on the instance.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEmergencyEntrench(), source);
                source.AppendExtensionData(obj);
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEmergencyEntrench(), source);
            return obj;
        }

        private static void Write(global::Lorsalio.Server.RequestEnemySquadDetails obj, global::ProtoBuf.ProtoWriter dest)
        {
            if((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestEnemySquadDetails)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestEnemySquadDetails), obj.GetType());
            var squadId = obj.squadId;
            // squadId is written only when it is not null. An empty string is still sent as a
            // zero-length field.
            if(squadId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(squadId, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        private static global::Lorsalio.Server.RequestEnemySquadDetails Read(global::Lorsalio.Server.RequestEnemySquadDetails obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEnemySquadDetails(), source);
                            var tmp = source.ReadString();
                            // A null result keeps the existing squadId.
                            if(tmp != null) obj.squadId = tmp;
                            continue;
                        }
                }
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEnemySquadDetails(), source);
                source.AppendExtensionData(obj);
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEnemySquadDetails(), source);
            return obj;
        }

        private static void Write(global::Lorsalio.Server.RequestEntityCancelUpgrade obj, global::ProtoBuf.ProtoWriter dest)
        {
            if((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestEntityCancelUpgrade)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestEntityCancelUpgrade), obj.GetType());
            var entityId = obj.entityId;
            // Same optional-string rule as the other identifier fields: null means omitted.
            if(entityId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(entityId, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        private static global::Lorsalio.Server.RequestEntityCancelUpgrade Read(global::Lorsalio.Server.RequestEntityCancelUpgrade obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntityCancelUpgrade(), source);
                            var tmp = source.ReadString();
                            // The reader's null result leaves entityId as it was.
                            if(tmp != null) obj.entityId = tmp;
                            continue;
                        }
                }
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntityCancelUpgrade(), source);
                source.AppendExtensionData(obj);
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntityCancelUpgrade(), source);
            return obj;
        }

        private static void Write(global::Lorsalio.Server.RequestEntityOversight obj, global::ProtoBuf.ProtoWriter dest)
        {
            if((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestEntityOversight)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestEntityOversight), obj.GetType());
            var entity = obj.entity;
            if(entity != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // entity is written as a length-prefixed nested message. The frame stays open
                // until EndSubItem, so the nested Write must finish first.
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(entity, dest);
                // Resolves to the Write overload for entity's static type, which emits the nested
                // fields.
                Write(entity, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        private static global::Lorsalio.Server.RequestEntityOversight Read(global::Lorsalio.Server.RequestEntityOversight obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntityOversight(), source);
                            var tmp = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // The existing entity, if any, is handed to the nested Read as its
                            // starting instance; a null result is not assigned.
                            var entity = Read(obj.entity, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                            if(entity != null) obj.entity = entity;
                            continue;
                        }
                }
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntityOversight(), source);
                source.AppendExtensionData(obj);
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntityOversight(), source);
            return obj;
        }

        private static void Write(global::Lorsalio.Server.RequestEntityRemoval obj, global::ProtoBuf.ProtoWriter dest)
        {
            if((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestEntityRemoval)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestEntityRemoval), obj.GetType());
            var id = obj.id;
            if(id != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(id, dest);
            }
            var instant = obj.instant;
            // instant is always written, even when false. RequestEntityUpgrade instead omits a
            // false instant.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(instant, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        private static global::Lorsalio.Server.RequestEntityRemoval Read(global::Lorsalio.Server.RequestEntityRemoval obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntityRemoval(), source);
                            var tmp = source.ReadString();
                            if(tmp != null) obj.id = tmp;
                            continue;
                        }
                    case 2:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntityRemoval(), source);
                            // Booleans travel as varints, and ReadBoolean turns the value back
                            // into true or false.
                            var tmp = source.ReadBoolean();
                            obj.instant = tmp;
                            continue;
                        }
                }
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntityRemoval(), source);
                source.AppendExtensionData(obj);
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntityRemoval(), source);
            return obj;
        }

        private static void Write(global::Lorsalio.Server.RequestEntitySpeedup obj, global::ProtoBuf.ProtoWriter dest)
        {
            if((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestEntitySpeedup)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestEntitySpeedup), obj.GetType());
            var id = obj.id;
            if(id != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(id, dest);
            }
            var speedupType = obj.speedupType;
            // speedupType is always written with zigzag encoding (SignedVariant). Zigzag maps 0,
            // -1, 1, -2 to 0, 1, 2, 3, so small negative values stay one byte instead of ten.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(speedupType, dest);
            var amount = obj.amount;
            // amount is omitted when it is 0. A reader then keeps the amount its instance already
            // has, which is 0 for a newly created instance.
            if(amount != default(int))
            {
                // amount uses a plain varint, unlike speedupType, so reader and writer must agree
                // per field on the encoding.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(amount, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        private static global::Lorsalio.Server.RequestEntitySpeedup Read(global::Lorsalio.Server.RequestEntitySpeedup obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // tmp is used only by the string field in case 1.
                string tmp;
                switch (num)
                {
                    case 1:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntitySpeedup(), source);
                            tmp = source.ReadString();
                            if(tmp != null) obj.id = tmp;
                            continue;
                        }
                    case 2:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntitySpeedup(), source);
                            // Hint makes ReadInt32 decode zigzag. Without it, a wire value of 1
                            // would read as 1 instead of -1.
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            var typed = source.ReadInt32();
                            obj.speedupType = typed;
                            continue;
                        }
                    case 3:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntitySpeedup(), source);
                            // No hint here, so the value is read as a plain varint, matching the
                            // writer's Variant for field 3.
                            var typed = source.ReadInt32();
                            obj.amount = typed;
                            continue;
                        }
                }
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntitySpeedup(), source);
                source.AppendExtensionData(obj);
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntitySpeedup(), source);
            return obj;
        }

        private static void Write(global::Lorsalio.Server.RequestEntityState obj, global::ProtoBuf.ProtoWriter dest)
        {
            if((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestEntityState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestEntityState), obj.GetType());
            var id = obj.id;
            // Both null and empty ids are skipped. After a round trip through a fresh instance, an
            // empty id therefore cannot be told apart from a null one.
            if(!string.IsNullOrEmpty(id))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(id, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        private static global::Lorsalio.Server.RequestEntityState Read(global::Lorsalio.Server.RequestEntityState obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntityState(), source);
                            // A null read result leaves the existing id.
                            var tmp = source.ReadString();
                            if(tmp != null) obj.id = tmp;
                            continue;
                        }
                }
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntityState(), source);
                source.AppendExtensionData(obj);
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntityState(), source);
            return obj;
        }

        private static void Write(global::Lorsalio.Server.RequestEntityUpgrade obj, global::ProtoBuf.ProtoWriter dest)
        {
            if((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestEntityUpgrade)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestEntityUpgrade), obj.GetType());
            var id = obj.id;
            // As in RequestEntityState, an empty id is treated like null and not written.
            if(!string.IsNullOrEmpty(id))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(id, dest);
            }
            var type = obj.type;
            // type is zigzag-encoded and always written. level below uses a plain varint and is
            // also written even when 0.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(type, dest);
            var level = obj.level;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(level, dest);
            var location = obj.location;
            // location is written unpacked, with one header and one zigzag value per element. A
            // null or empty list writes nothing. For example, [3, -2] becomes two field-4 entries
            // with wire values 6 and 3.
            if(location != null) foreach(var item in location)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.SignedVariant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
            }
            var instant = obj.instant;
            // instant is written only when true, so false costs no bytes and a reader keeps its
            // own current value.
            if(instant != default(bool))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(instant, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        private static global::Lorsalio.Server.RequestEntityUpgrade Read(global::Lorsalio.Server.RequestEntityUpgrade obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                string tmp;
                switch (num)
                {
                    case 1:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntityUpgrade(), source);
                            tmp = source.ReadString();
                            if(tmp != null) obj.id = tmp;
                            continue;
                        }
                    case 2:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntityUpgrade(), source);
                            // The zigzag hint matches the SignedVariant the writer uses for type.
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            var typed = source.ReadInt32();
                            obj.type = typed;
                            continue;
                        }
                    case 3:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntityUpgrade(), source);
                            // level is a plain varint, matching the writer.
                            var typed = source.ReadInt32();
                            obj.level = typed;
                            continue;
                        }
                    case 4:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntityUpgrade(), source);
                            // Values are added to the existing location list when there is one, so
                            // merging adds to it rather than replacing it.
                            var list = obj.location ?? new List<int>();
                            // Both protobuf encodings of a repeated field are accepted. Packed
                            // data arrives as a single length-prefixed block, wire type String,
                            // holding all the values. Unpacked data, which this file's Write
                            // emits, has one header per value. Packed [-1, 2] is a header, length
                            // 2, then the zigzag bytes 1 and 4.
                            if (source.WireType == ProtoBuf.WireType.String)
                            {
                                var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // HasSubValue stays true while bytes remain in the packed block.
                                // Each value still needs the zigzag hint, because the block itself
                                // has no per-value wire type.
                                while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.SignedVariant, source)) {
                            	    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            	    list.Add(source.ReadInt32());
                                }
                                // Closing the sub-item checks that the block was consumed exactly
                                // and restores the outer read limit.
                                global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                            } else {
                                // In the unpacked form, adjacent field-4 headers are consumed
                                // here, as in the repeated-message loop above. A field-4 value
                                // that comes after other fields starts a new run and is added to
                                // the same list.
                                int field = source.FieldNumber;
                                do {
                            	    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            	    list.Add(source.ReadInt32());
                                } while (source.TryReadFieldHeader(field));
                            }
                            continue;
                        }
                    case 5:
                        {
                            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntityUpgrade(), source);
                            // A nonzero varint reads as true.
                            var typed = source.ReadBoolean();
                            obj.instant = typed;
                            continue;
                        }
                }
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntityUpgrade(), source);
                source.AppendExtensionData(obj);
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestEntityUpgrade(), source);
            return obj;
        }

        private static void Write(global::Lorsalio.Server.RequestEventDetails obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Only an exact RequestEventDetails is accepted. eventId is then written as field 1
            // when it is not null, followed by any extension data.
            if((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestEventDetails)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestEventDetails), obj.GetType());
            var eventId = obj.eventId;
            if(eventId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(eventId, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
    }
}
