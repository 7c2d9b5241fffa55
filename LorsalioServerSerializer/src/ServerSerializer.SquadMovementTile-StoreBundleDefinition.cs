/*
 * Encodes and decodes several server message types in the protocol buffer wire format, as methods
 * of a protobuf-net TypeModel driven through ProtoReader and ProtoWriter. The message writers
 * first check the exact runtime type. They then emit the known fields in ascending field-number
 * order, skip most default or empty values, and end by replaying any unknown fields kept from an
 * earlier read. The message readers loop over field headers until the reader reports zero. They
 * create the target lazily on the first field or after the loop, and send unrecognised field
 * numbers into extension data so the matching writer can emit them again. Nested messages are
 * bracketed by StartSubItem and EndSubItem and recurse into the matching Read or Write overload,
 * while the StatusCode pair maps enum members to fixed wire numbers.
 */
using System;
using System.Collections.Generic;

namespace Lorsalio
{
    public sealed partial class ServerSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Decodes a SquadMovementTile from the current message or sub-item. Its three known fields
        /// are all zigzag ints. If the same field number appears twice, the later value overwrites
        /// the earlier one, so the last occurrence on the wire wins. A non-null obj is filled in
        /// place instead of a new instance being allocated.
        /// </summary>
        private static global::Lorsalio.Server.SquadMovementTile Read(global::Lorsalio.Server.SquadMovementTile obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns zero at the end of the current sub-item or stream, which
            // ends the loop. Otherwise num holds the field number of the header just consumed.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // The instance is created on the first field rather than before the
                            // loop, so an input with no fields reaches the fallback after the loop
                            // instead. NoteObject registers the new instance with the reader
                            // before any field is stored into it.
                            if (obj == null)
                            {
                                global::Lorsalio.Server.SquadMovementTile ___result = new global::Lorsalio.Server.SquadMovementTile();
                                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                                obj = ___result;
                            }
                            // Hint marks the next varint as zigzag-encoded, matching a
                            // SignedVariant writer. For example, wire varint 3 decodes to -2 and
                            // wire varint 4 decodes to 2.
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int mapLocationTerrainType = source.ReadInt32();
                            obj.mapLocationTerrainType = mapLocationTerrainType;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                global::Lorsalio.Server.SquadMovementTile ___result = new global::Lorsalio.Server.SquadMovementTile();
                                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                                obj = ___result;
                            }
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int mapLocationEntityType = source.ReadInt32();
                            obj.mapLocationEntityType = mapLocationEntityType;
                            break;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                global::Lorsalio.Server.SquadMovementTile ___result = new global::Lorsalio.Server.SquadMovementTile();
                                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                                obj = ___result;
                            }
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int mapLocationEntityLevel = source.ReadInt32();
                            obj.mapLocationEntityLevel = mapLocationEntityLevel;
                            break;
                        }
                    // Unrecognised field numbers are not dropped. AppendExtensionData keeps their
                    // raw bytes on obj, so a later Write of the same object emits them again after
                    // the known fields.
                    default:
                        if (obj == null)
                        {
                            global::Lorsalio.Server.SquadMovementTile ___result = new global::Lorsalio.Server.SquadMovementTile();
                            global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                            obj = ___result;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            // Reached when the input held no fields at all, for example an empty sub-item. The
            // caller still gets a fresh instance rather than null.
            if (obj == null)
            {
                global::Lorsalio.Server.SquadMovementTile ___result = new global::Lorsalio.Server.SquadMovementTile();
                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                obj = ___result;
            }
            return obj;
        }

        /// <summary>
        /// Writes squadId as field 1 whenever it is not null. Unlike the empty-string checks used
        /// for catalyst and productId further down, an empty squadId is still written here, as a
        /// header followed by a zero length.
        /// </summary>
        private static void Write(global::Lorsalio.Server.SquadQuickReturn obj, global::ProtoBuf.ProtoWriter dest)
        {
            // The check compares exact runtime types, so an instance of a derived class goes to
            // ThrowUnexpectedSubtype instead of being written with only the base fields. obj must
            // be non-null, because calling GetType on null throws NullReferenceException.
            if (obj.GetType() != typeof(global::Lorsalio.Server.SquadQuickReturn)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SquadQuickReturn), obj.GetType());

            string squadId = obj.squadId;
            if (squadId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(squadId, dest);
            }
            // Unknown fields retained from an earlier read are written after the known ones, so a
            // message passing through keeps data this model does not map.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Decodes a SquadQuickReturn. Only field 1 is known; every other field number goes to
        /// extension data.
        /// </summary>
        private static global::Lorsalio.Server.SquadQuickReturn Read(global::Lorsalio.Server.SquadQuickReturn obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            global::Lorsalio.Server.SquadQuickReturn ___result = new global::Lorsalio.Server.SquadQuickReturn();
                            global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                            obj = ___result;
                        }
                        // A null from ReadString leaves the existing value in place, so merging
                        // into a passed-in obj keeps its squadId.
                        string squadId = source.ReadString();
                        if (squadId != null) obj.squadId = squadId;
                        break;
                    default:
                        if (obj == null)
                        {
                            global::Lorsalio.Server.SquadQuickReturn ___result = new global::Lorsalio.Server.SquadQuickReturn();
                            global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                            obj = ___result;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj == null)
            {
                global::Lorsalio.Server.SquadQuickReturn ___result = new global::Lorsalio.Server.SquadQuickReturn();
                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                obj = ___result;
            }
            return obj;
        }

        /// <summary>
        /// squadGridType is always written, even when zero, while inventoryId is skipped only when
        /// null. Because squadGridType is zigzag-encoded, a value of -1 takes one byte (varint 1)
        /// instead of the ten bytes a negative plain varint is sign-extended to.
        /// </summary>
        private static void Write(global::Lorsalio.Server.SquadSlot obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.SquadSlot)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SquadSlot), obj.GetType());

            int squadGridType = obj.squadGridType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(squadGridType, dest);
            string inventoryId = obj.inventoryId;
            if (inventoryId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(inventoryId, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Decodes a SquadSlot. Field 1 is zigzag-decoded to match the writer, and a null string
        /// read for field 2 keeps any inventoryId already on a passed-in obj.
        /// </summary>
        private static global::Lorsalio.Server.SquadSlot Read(global::Lorsalio.Server.SquadSlot obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                global::Lorsalio.Server.SquadSlot ___result = new global::Lorsalio.Server.SquadSlot();
                                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                                obj = ___result;
                            }
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int squadGridType = source.ReadInt32();
                            obj.squadGridType = squadGridType;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                global::Lorsalio.Server.SquadSlot ___result = new global::Lorsalio.Server.SquadSlot();
                                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                                obj = ___result;
                            }
                            string inventoryId = source.ReadString();
                            if (inventoryId != null) obj.inventoryId = inventoryId;
                            break;
                        }
                    default:
                        if (obj == null)
                        {
                            global::Lorsalio.Server.SquadSlot ___result = new global::Lorsalio.Server.SquadSlot();
                            global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                            obj = ___result;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj == null)
            {
                global::Lorsalio.Server.SquadSlot ___result = new global::Lorsalio.Server.SquadSlot();
                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                obj = ___result;
            }
            return obj;
        }

        /// <summary>
        /// Encodes a SquadStateDefinition: a plain varint squadState, then each Label as its own
        /// length-delimited field 2 entry.
        /// </summary>
        private static void Write(global::Lorsalio.Server.SquadStateDefinition obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.SquadStateDefinition)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SquadStateDefinition), obj.GetType());

            // squadState uses a plain Variant, not zigzag, so a negative state is sign-extended to
            // ten bytes on the wire. The reader hints Variant to match.
            int squadState = obj.squadState;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(squadState, dest);
            System.Collections.Generic.List<global::Lorsalio.Server.Label> label = obj.label;
            if (label != null)
            {
                // A null list writes nothing, exactly like an empty one, so a reader cannot tell
                // the two apart.
                foreach (var subitem in label)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem and EndSubItem wrap the recursive Write so the writer can emit
                    // the body's length prefix. Each token must be passed to its own EndSubItem,
                    // in strict nesting order.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem, dest);
                    Write(subitem, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Decodes a SquadStateDefinition. squadState is hinted as a plain Variant, matching its
        /// writer. A value that had been zigzag-encoded would read back wrong here: 2 sent as
        /// zigzag varint 4 would decode as 4.
        /// </summary>
        private static global::Lorsalio.Server.SquadStateDefinition Read(global::Lorsalio.Server.SquadStateDefinition obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                global::Lorsalio.Server.SquadStateDefinition ___result = new global::Lorsalio.Server.SquadStateDefinition();
                                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                                obj = ___result;
                            }
                            source.Hint(global::ProtoBuf.WireType.Variant);
                            int squadState = source.ReadInt32();
                            obj.squadState = squadState;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                global::Lorsalio.Server.SquadStateDefinition ___result = new global::Lorsalio.Server.SquadStateDefinition();
                                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                                obj = ___result;
                            }
                            // A repeated field is read as a run. The outer loop has already
                            // consumed the first element's header, and TryReadFieldHeader consumes
                            // each further header only while it carries the same number.
                            System.Collections.Generic.List<global::Lorsalio.Server.Label> label = obj.label;
                            if (label == null) label = new System.Collections.Generic.List<global::Lorsalio.Server.Label>();

                            int ___fn = source.FieldNumber;
                            do
                            {
                                // Passing null as the target makes each element a fresh Label. The
                                // element is added only after its sub-item has been closed.
                                global::Lorsalio.Server.Label ___y = default(global::Lorsalio.Server.Label);
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                ___y = Read((global::Lorsalio.Server.Label)null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                                label.Add(___y);
                            } while (source.TryReadFieldHeader(___fn));
                            break;
                        }
                    default:
                        if (obj == null)
                        {
                            global::Lorsalio.Server.SquadStateDefinition ___result = new global::Lorsalio.Server.SquadStateDefinition();
                            global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                            obj = ___result;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj == null)
            {
                global::Lorsalio.Server.SquadStateDefinition ___result = new global::Lorsalio.Server.SquadStateDefinition();
                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                obj = ___result;
            }
            return obj;
        }

        /// <summary>
        /// Writes fields 1 to 4 in order: recipe as one nested ResourceAmount, materials as one
        /// nested entry per element, catalyst only when non-empty, and instant only when true. A
        /// StartCrafting with null recipe and materials, no catalyst and instant false therefore
        /// encodes to nothing but its extension data.
        /// </summary>
        private static void Write(global::Lorsalio.Server.StartCrafting obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.StartCrafting)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.StartCrafting), obj.GetType());

            global::Lorsalio.Server.ResourceAmount recipe = obj.recipe;
            if (recipe != null)
            {
                // The nested message is written with wire type String, the length-delimited form
                // that protocol buffers use for embedded messages.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(recipe, dest);
                Write(recipe, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> materials = obj.materials;
            if (materials != null)
            {
                // Elements are written unpacked, each under its own field-2 header and length
                // prefix, in list order.
                foreach (var subitem in materials)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem, dest);
                    Write(subitem, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            string catalyst = obj.catalyst;
            // Both null and the empty string are omitted. After decoding, a catalyst written as an
            // empty string is therefore left as the new instance has it.
            if (catalyst != null && catalyst != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(catalyst, dest);
            }
            bool instant = obj.instant;
            // Only true is written; false is represented by the field being absent.
            if (instant)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(instant, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Decodes a StartCrafting. The four known fields may arrive in any order, and each case
        /// creates obj first if no earlier field has.
        /// </summary>
        private static global::Lorsalio.Server.StartCrafting Read(global::Lorsalio.Server.StartCrafting obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                global::Lorsalio.Server.StartCrafting ___result = new global::Lorsalio.Server.StartCrafting();
                                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                                obj = ___result;
                            }
                            // The existing recipe is handed to the nested Read as its target. This
                            // is the same pattern by which the readers here fill an existing
                            // instance instead of allocating a new one.
                            global::Lorsalio.Server.ResourceAmount recipe = obj.recipe;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Lorsalio.Server.ResourceAmount ___y = default(global::Lorsalio.Server.ResourceAmount);
                            ___y = Read(recipe, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            global::Lorsalio.Server.ResourceAmount ___z = ___y;
                            // A null result leaves obj.recipe unchanged.
                            if (___z != null) obj.recipe = ___z;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                global::Lorsalio.Server.StartCrafting ___result = new global::Lorsalio.Server.StartCrafting();
                                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                                obj = ___result;
                            }
                            System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> materials = obj.materials;
                            if (materials == null) materials = new System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount>();

                            // ___fn holds the field number just read (2). TryReadFieldHeader uses
                            // it to keep consuming consecutive materials entries.
                            int ___fn = source.FieldNumber;
                            do
                            {
                                global::Lorsalio.Server.ResourceAmount ___y = default(global::Lorsalio.Server.ResourceAmount);
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                ___y = Read((global::Lorsalio.Server.ResourceAmount)null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                                materials.Add(___y);
                            } while (source.TryReadFieldHeader(___fn));
                            break;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                global::Lorsalio.Server.StartCrafting ___result = new global::Lorsalio.Server.StartCrafting();
                                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                                obj = ___result;
                            }
                            // Only null is ignored here, so a zero-length string on the wire is
                            // stored as an empty catalyst.
                            string catalyst = source.ReadString();
                            if (catalyst != null) obj.catalyst = catalyst;
                            break;
                        }
                    case 4:
                        {
                            if (obj == null)
                            {
                                global::Lorsalio.Server.StartCrafting ___result = new global::Lorsalio.Server.StartCrafting();
                                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                                obj = ___result;
                            }
                            // ReadBoolean reads a varint. An absent field 4 leaves instant as the
                            // new instance has it, which matches the writer omitting false.
                            bool instant = source.ReadBoolean();
                            obj.instant = instant;
                            break;
                        }
                    default:
                        if (obj == null)
                        {
                            global::Lorsalio.Server.StartCrafting ___result = new global::Lorsalio.Server.StartCrafting();
                            global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                            obj = ___result;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj == null)
            {
                global::Lorsalio.Server.StartCrafting ___result = new global::Lorsalio.Server.StartCrafting();
                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                obj = ___result;
            }
            return obj;
        }

        /// <summary>
        /// type is always written as a zigzag int. value is written as a 4-byte Fixed32 float only
        /// when it differs from zero. Because -0.0f == 0.0f is true in C#, negative zero is omitted
        /// as well, while NaN compares unequal to zero and is written.
        /// </summary>
        private static void Write(global::Lorsalio.Server.Stat obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.Stat)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Stat), obj.GetType());

            int type = obj.type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(type, dest);
            float value = obj.value;
            if (value != default(float))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(value, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Decodes a Stat. If field 2 is absent, value is left as the new instance has it, the same
        /// outcome the writer produces for a zero value.
        /// </summary>
        private static global::Lorsalio.Server.Stat Read(global::Lorsalio.Server.Stat obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                global::Lorsalio.Server.Stat ___result = new global::Lorsalio.Server.Stat();
                                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                                obj = ___result;
                            }
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int type = source.ReadInt32();
                            obj.type = type;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                global::Lorsalio.Server.Stat ___result = new global::Lorsalio.Server.Stat();
                                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                                obj = ___result;
                            }
                            // ReadSingle takes the four Fixed32 bytes that WriteSingle produced,
                            // so a value such as 1.5f round-trips bit for bit.
                            float value = source.ReadSingle();
                            obj.value = value;
                            break;
                        }
                    default:
                        if (obj == null)
                        {
                            global::Lorsalio.Server.Stat ___result = new global::Lorsalio.Server.Stat();
                            global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                            obj = ___result;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj == null)
            {
                global::Lorsalio.Server.Stat ___result = new global::Lorsalio.Server.Stat();
                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                obj = ___result;
            }
            return obj;
        }

        /// <summary>
        /// Encodes a StatDefinition. Like Stat, type uses zigzag, so a small negative type takes one
        /// byte on the wire.
        /// </summary>
        private static void Write(global::Lorsalio.Server.StatDefinition obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.StatDefinition)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.StatDefinition), obj.GetType());

            int type = obj.type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(type, dest);
            // privacy is omitted when zero and otherwise zigzag-encoded. For example, privacy 1
            // goes out as varint 2 and privacy -1 as varint 1.
            int privacy = obj.privacy;
            if (privacy != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(privacy, dest);
            }
            bool push = obj.push;
            // push is written only when true, so false and absent read back the same.
            if (push)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(push, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Decodes a StatDefinition. The SignedVariant hint matches the zigzag the writer uses for
        /// these ints.
        /// </summary>
        private static global::Lorsalio.Server.StatDefinition Read(global::Lorsalio.Server.StatDefinition obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                global::Lorsalio.Server.StatDefinition ___result = new global::Lorsalio.Server.StatDefinition();
                                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                                obj = ___result;
                            }
                            // Zigzag read, matching the writer's SignedVariant. Without the
                            // hint, negative and odd values would be corrupted.
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int type = source.ReadInt32();
                            obj.type = type;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                global::Lorsalio.Server.StatDefinition ___result = new global::Lorsalio.Server.StatDefinition();
                                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                                obj = ___result;
                            }
                            // Field 2 must keep the same SignedVariant hint as field 1, since the
                            // writer zigzag-encodes privacy too.
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int privacy = source.ReadInt32();
                            obj.privacy = privacy;
                            break;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                global::Lorsalio.Server.StatDefinition ___result = new global::Lorsalio.Server.StatDefinition();
                                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                                obj = ___result;
                            }
                            bool push = source.ReadBoolean();
                            obj.push = push;
                            break;
                        }
                    default:
                        if (obj == null)
                        {
                            global::Lorsalio.Server.StatDefinition ___result = new global::Lorsalio.Server.StatDefinition();
                            global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                            obj = ___result;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj == null)
            {
                global::Lorsalio.Server.StatDefinition ___result = new global::Lorsalio.Server.StatDefinition();
                global::ProtoBuf.ProtoReader.NoteObject(___result, source);
                obj = ___result;
            }
            return obj;
        }

        /// <summary>
        /// Maps each StatusCode member to a fixed wire number: Ok is 1, InvalidRequest is 401,
        /// and the remaining errors are 501 to 505. The wire numbers are not the enum's own values,
        /// so reordering the enum does not change the wire format, but editing these numbers does.
        /// </summary>
        private static void Write(global::Lorsalio.Server.StatusCode obj, global::ProtoBuf.ProtoWriter dest)
        {
            // The header is written here, but the Read overload below starts directly at the
            // value. Its caller must therefore already have consumed the field-1 header.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (obj)
            {
                case global::Lorsalio.Server.StatusCode.Ok:
                    // Values go out as plain varints: 1 takes one byte, and 401 to 505 take two
                    // bytes each.
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case global::Lorsalio.Server.StatusCode.InvalidRequest:
                    global::ProtoBuf.ProtoWriter.WriteInt32(401, dest);
                    break;
                case global::Lorsalio.Server.StatusCode.DbConnection:
                    global::ProtoBuf.ProtoWriter.WriteInt32(501, dest);
                    break;
                case global::Lorsalio.Server.StatusCode.MapLoad:
                    global::ProtoBuf.ProtoWriter.WriteInt32(502, dest);
                    break;
                case global::Lorsalio.Server.StatusCode.AssetListError:
                    global::ProtoBuf.ProtoWriter.WriteInt32(503, dest);
                    break;
                case global::Lorsalio.Server.StatusCode.FullConnect:
                    global::ProtoBuf.ProtoWriter.WriteInt32(504, dest);
                    break;
                case global::Lorsalio.Server.StatusCode.QuickReconnect:
                    global::ProtoBuf.ProtoWriter.WriteInt32(505, dest);
                    break;
                default:
                    // Any value outside the seven listed members, such as one made by casting an
                    // arbitrary int to StatusCode, goes to ThrowEnumException rather than being
                    // written.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
                    break;
            }
        }

        /// <summary>
        /// The obj argument is not consulted; the result comes only from the wire number read here.
        /// </summary>
        private static global::Lorsalio.Server.StatusCode Read(global::Lorsalio.Server.StatusCode obj, global::ProtoBuf.ProtoReader source)
        {
            global::Lorsalio.Server.StatusCode result = default(global::Lorsalio.Server.StatusCode);
            // For example, a wire value of 503 selects AssetListError, while 0 or any unlisted
            // number such as 500 falls to the default branch.
            int num = source.ReadInt32();
            switch (num)
            {
                case 1:
                    result = global::Lorsalio.Server.StatusCode.Ok;
                    break;
                case 401:
                    result = global::Lorsalio.Server.StatusCode.InvalidRequest;
                    break;
                case 501:
                    result = global::Lorsalio.Server.StatusCode.DbConnection;
                    break;
                case 502:
                    result = global::Lorsalio.Server.StatusCode.MapLoad;
                    break;
                case 503:
                    result = global::Lorsalio.Server.StatusCode.AssetListError;
                    break;
                case 504:
                    result = global::Lorsalio.Server.StatusCode.FullConnect;
                    break;
                case 505:
                    result = global::Lorsalio.Server.StatusCode.QuickReconnect;
                    break;
                default:
                    source.ThrowEnumException(typeof(global::Lorsalio.Server.StatusCode), num);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Writes fields 1 to 22 in number order, then any retained extension data. Every list is
        /// emitted unpacked, with one header per element. storeBundleId, resource,
        /// inventoryEquivalent, purchaseLimitType, bulkBundleId and storeBundleSubType are zigzag.
        /// The other int fields and lists use plain Variant, so their negative values grow to ten
        /// bytes.
        /// </summary>
        private static void Write(global::Lorsalio.Server.StoreBundleDefinition obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.StoreBundleDefinition)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.StoreBundleDefinition), obj.GetType());

            // storeBundleId is always written, even when zero. Every scalar written after it is
            // skipped at its default value, and each string is skipped when null or empty.
            int storeBundleId = obj.storeBundleId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(storeBundleId, dest);
            System.Collections.Generic.List<int> resource = obj.resource;
            if (resource != null)
            {
                // For example, resource [3, -1] writes two separate field-2 entries carrying
                // zigzag varints 6 and 1.
                foreach (var subitem in resource)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(subitem, dest);
                }
            }
            System.Collections.Generic.List<int> resourceCost = obj.resourceCost;
            if (resourceCost != null)
            {
                // resourceCost is a plain Variant list under field 3. A cost of 300 takes two
                // bytes, and a negative cost would be sign-extended to ten.
                foreach (var subitem in resourceCost)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(subitem, dest);
                }
            }
            System.Collections.Generic.List<int> discountCost = obj.discountCost;
            if (discountCost != null)
            {
                // discountCost has the same unpacked plain-varint layout under field 4. The lists
                // are written independently, so nothing here keeps their lengths equal.
                foreach (var subitem in discountCost)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(subitem, dest);
                }
            }
            System.Collections.Generic.List<global::Lorsalio.Server.Label> label = obj.label;
            if (label != null)
            {
                foreach (var subitem in label)
                {
                    // Labels and images are nested messages. Each is length-delimited and encoded
                    // by its own Write overload.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem, dest);
                    Write(subitem, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            System.Collections.Generic.List<global::Lorsalio.Server.Image> image = obj.image;
            if (image != null)
            {
                foreach (var subitem in image)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem, dest);
                    Write(subitem, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            string productId = obj.productId;
            // Null and empty product ids are both omitted, so after a round trip the two cannot be
            // told apart; the same holds for discountProductId.
            if (productId != null && productId != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(productId, dest);
            }
            string discountProductId = obj.discountProductId;
            if (discountProductId != null && discountProductId != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(discountProductId, dest);
            }
            // content and quantity are independent unpacked lists of plain varints under fields 9
            // and 10, and no element counts are compared.
            System.Collections.Generic.List<int> content = obj.content;
            if (content != null)
            {
                foreach (var subitem in content)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(subitem, dest);
                }
            }
            System.Collections.Generic.List<int> quantity = obj.quantity;
            if (quantity != null)
            {
                foreach (var subitem in quantity)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(subitem, dest);
                }
            }
            int inventoryEquivalent = obj.inventoryEquivalent;
            if (inventoryEquivalent != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.SignedVariant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(inventoryEquivalent, dest);
            }
            // endTime is a 64-bit plain varint. A positive value below 2^35 fits in five bytes,
            // while a negative one takes ten.
            long endTime = obj.endTime;
            if (endTime != default(long))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(endTime, dest);
            }
            bool isPromoted = obj.isPromoted;
            // isPromoted and isFeatured are each written only when true.
            if (isPromoted)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(isPromoted, dest);
            }
            int discountPercent = obj.discountPercent;
            // discountPercent, secondaryDiscountPercent and priority are omitted at zero and use
            // plain varints, so a value of 25 costs one byte after its header.
            if (discountPercent != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(discountPercent, dest);
            }
            int secondaryDiscountPercent = obj.secondaryDiscountPercent;
            if (secondaryDiscountPercent != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(secondaryDiscountPercent, dest);
            }
            int priority = obj.priority;
            if (priority != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(priority, dest);
            }
            bool isFeatured = obj.isFeatured;
            if (isFeatured)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(isFeatured, dest);
            }
            System.Collections.Generic.List<global::Lorsalio.Server.StoreBundleLoot> loot = obj.loot;
            if (loot != null)
            {
                // Each loot entry is a length-delimited StoreBundleLoot under field 18, encoded by
                // that type's own Write overload.
                foreach (var subitem in loot)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem, dest);
                    Write(subitem, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            int purchaseLimit = obj.purchaseLimit;
            // purchaseLimit is a plain varint, while purchaseLimitType right after it is zigzag.
            // purchaseLimitType 2 is therefore sent as varint 4, and a reader using the wrong wire
            // type for it would decode 4.
            if (purchaseLimit != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(purchaseLimit, dest);
            }
            int purchaseLimitType = obj.purchaseLimitType;
            if (purchaseLimitType != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.SignedVariant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(purchaseLimitType, dest);
            }
            int bulkBundleId = obj.bulkBundleId;
            // bulkBundleId and storeBundleSubType are zigzag like purchaseLimitType and are
            // omitted when zero.
            if (bulkBundleId != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.SignedVariant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(bulkBundleId, dest);
            }
            int storeBundleSubType = obj.storeBundleSubType;
            if (storeBundleSubType != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.SignedVariant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(storeBundleSubType, dest);
            }
            // Extension data goes last, after field 22, so retained unknown fields follow all
            // known fields in the output.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
    }
}
