/*
 * Converts a set of server message types to and from the protocol-buffer wire format through
 * protobuf-net's ProtoWriter and ProtoReader. Each type has one static Write overload and one
 * static Read overload, and the static type of the argument selects which one runs. Each Write
 * checks the exact runtime type, emits the known fields in field-number order with the header
 * before the value, and ends by appending any extension data held on the object. Each Read loops
 * over field headers until the reader reports the end of the current message, creates and
 * registers the target lazily, dispatches on the field number, and stores unrecognised fields as
 * extension data so a later Write re-emits them. Nested messages and list elements are bracketed
 * by StartSubItem and EndSubItem and handled by recursive calls to the matching overload. A field
 * written as SignedVariant must be read after a matching Hint, because the wire carries only a
 * plain varint type.
 */
using System;
using Lorsalio.Server;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Lorsalio
{
    public sealed partial class ServerSerializer : TypeModel
    {
        /// <summary>
        /// Reads a message that has no recognised fields. Every field header found is handed to
        /// AppendExtensionData, so all of its content is kept on the object for Write to re-emit.
        /// When a non-null obj is passed in, the fields are merged into it and the same instance is
        /// returned.
        /// </summary>
        private static global::Lorsalio.Server.RequestTileSquadDataForOwnedTiles Read(global::Lorsalio.Server.RequestTileSquadDataForOwnedTiles obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. Any positive value is a field number still to be consumed.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                // The instance is created on the first field rather than up front. It is
                // registered with the reader via NoteObject before any of its data is read.
                if (obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestTileSquadDataForOwnedTiles(), reader);
                reader.AppendExtensionData(obj);
            }
            // obj is still null here only when the input held no fields at all, for example a
            // zero-length sub-item. The method then returns a fresh default instance, so it never
            // returns null.
            if (obj == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestTileSquadDataForOwnedTiles(), reader);
            return obj;
        }

        /// <summary>
        /// Writes upToLevel as field 1 unconditionally, so a value of 0 still appears on the wire.
        /// Several other fields in this class are skipped when they hold their default.
        /// </summary>
        private static void Write(Lorsalio.Server.RequestVipRewardsCollect obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is accepted: a subclass instance throws through
            // ThrowUnexpectedSubtype instead of being written with just the base fields. obj must
            // be non-null, since calling GetType on null throws a NullReferenceException.
            if (obj.GetType() != typeof(global::Lorsalio.Server.RequestVipRewardsCollect))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestVipRewardsCollect), obj.GetType());
            int upToLevel;
            {
                upToLevel = obj.upToLevel;
                // SignedVariant zigzag-encodes the value, but the header carries the ordinary
                // varint wire type, so the reader cannot detect the encoding and must hint it. For
                // example, 3 becomes zigzag 6 and is sent as the single byte 0x06.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(upToLevel, writer);
            }
            // Re-emits, after the known fields, whatever unknown fields Read stored on this
            // object, so a read followed by a write keeps them.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads field 1 as a zigzag int into upToLevel. If field 1 is missing, upToLevel keeps
        /// whatever the new or passed-in object already holds.
        /// </summary>
        private static global::Lorsalio.Server.RequestVipRewardsCollect Read(global::Lorsalio.Server.RequestVipRewardsCollect obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestVipRewardsCollect(), reader);
                            // Switches the varint just announced to zigzag decoding to match the
                            // writer. Without this hint, the byte 0x06 from the example above
                            // would read back as 6 instead of 3.
                            reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int upToLevel;
                            upToLevel = reader.ReadInt32();
                            obj.upToLevel = upToLevel;
                        }
                        // Both continue here and break in the default branch lead back to the
                        // header loop; break only leaves the switch.
                        continue;
                    default:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestVipRewardsCollect(), reader);
                            // Field numbers this method does not know are not skipped and lost;
                            // they are kept on obj as extension data.
                            reader.AppendExtensionData(obj);
                        }
                        break;
                }
            }
            if (obj == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestVipRewardsCollect(), reader);
            return obj;
        }

        /// <summary>
        /// Writes the extension object as a length-delimited field 1 by recursing into the
        /// VipTimeExtension overload. A null extension writes nothing for field 1, so the reader
        /// keeps its own value.
        /// </summary>
        private static void Write(Lorsalio.Server.RequestVipTimeExtension obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.RequestVipTimeExtension))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestVipTimeExtension), obj.GetType());
            global::Lorsalio.Server.VipTimeExtension c;
            {
                var oval = obj.extension;
                if (oval != null)
                {
                    c = oval;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem bracket the nested write so the writer can
                    // prefix it with its length. The token from StartSubItem must be handed back
                    // to the matching EndSubItem.
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(c, writer);
                        // Overload resolution picks the Write for VipTimeExtension from the static
                        // type of c.
                        Write(c, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads the nested VipTimeExtension from field 1. The outer object is created, if needed,
        /// before the nested read starts, so there is somewhere to store the result.
        /// </summary>
        private static global::Lorsalio.Server.RequestVipTimeExtension Read(global::Lorsalio.Server.RequestVipTimeExtension obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestVipTimeExtension(), reader);
                            // The current extension value is passed into the nested Read as its
                            // starting object, rather than always starting from null.
                            var oval = obj.extension;
                            // StartSubItem reads the length prefix and limits the reader to it, so
                            // the nested loop's ReadFieldHeader returns 0 at the end of the
                            // sub-item. EndSubItem then restores the outer limit.
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var nval = Read(oval, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                            Lorsalio.Server.VipTimeExtension newItem = nval;
                            // A null result never clears an existing extension; only a non-null
                            // result is stored.
                            if (newItem != null) obj.extension = newItem;
                        }
                        continue;
                    default:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestVipTimeExtension(), reader);
                            reader.AppendExtensionData(obj);
                        }
                        break;
                }
            }
            if (obj == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestVipTimeExtension(), reader);
            return obj;
        }

        /// <summary>
        /// Has the same shape as the VipTimeExtension request. The increase object, when non-null,
        /// is written as a length-delimited field 1 through the VipXpIncrease overload.
        /// </summary>
        private static void Write(Lorsalio.Server.RequestVipXpIncrease obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.RequestVipXpIncrease))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestVipXpIncrease), obj.GetType());
            global::Lorsalio.Server.VipXpIncrease c;
            {
                var oval = obj.increase;
                if (oval != null)
                {
                    c = oval;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(c, writer);
                        Write(c, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Mirrors the Write above: field 1 is read as a sub-item into obj.increase, starting from
        /// its current value, and all other fields go to extension data.
        /// </summary>
        private static global::Lorsalio.Server.RequestVipXpIncrease Read(global::Lorsalio.Server.RequestVipXpIncrease obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestVipXpIncrease(), reader);
                            var oval = obj.increase;
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var nval = Read(oval, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                            Lorsalio.Server.VipXpIncrease newItem = nval;
                            // The null check keeps an existing increase when the nested Read
                            // returns null.
                            if (newItem != null) obj.increase = newItem;
                        }
                        continue;
                    default:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestVipXpIncrease(), reader);
                            reader.AppendExtensionData(obj);
                        }
                        break;
                }
            }
            if (obj == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestVipXpIncrease(), reader);
            return obj;
        }

        /// <summary>
        /// Writes six fields in number order. type, sortOrder and heroResearch are skipped when
        /// they hold their default. The label, image and prerequisites lists write one field
        /// occurrence per element, each as its own length-delimited sub-item rather than a packed
        /// block.
        /// </summary>
        private static void Write(Lorsalio.Server.ResearchCategoryDefinition obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.ResearchCategoryDefinition))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ResearchCategoryDefinition), obj.GetType());
            int type;
            {
                type = obj.type;
                // A type of 0 is omitted, so a reader that finds no field 1 leaves type at
                // whatever its object already holds.
                if (type != default(int))
                {
                    // type goes out as a plain varint, not zigzag: 5 takes one byte, while any
                    // negative value is sign-extended to 64 bits and takes ten.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
                }
            }
            {
                var lvalue = obj.label;
                // A null list and an empty list both produce no field 2 on the wire, so the reader
                // cannot tell them apart.
                if (lvalue != null)
                {
                    var list = lvalue;
                    foreach (Lorsalio.Server.Label loopItem in list)
                    {
                        // Every element gets its own header. A list of three labels produces three
                        // field-2 entries, each prefixed by its own length.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(loopItem, writer);
                        Write(loopItem, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                    }
                }
            }
            int sortOrder;
            {
                sortOrder = obj.sortOrder;
                // sortOrder uses zigzag (SignedVariant), so a small negative value takes one
                // byte on the wire.
                if (sortOrder != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(sortOrder, writer);
                }
            }
            {
                var lvalue = obj.image;
                if (lvalue != null)
                {
                    var list = lvalue;
                    foreach (Lorsalio.Server.Image loopItem in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(loopItem, writer);
                        Write(loopItem, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                    }
                }
            }
            bool heroResearch;
            {
                heroResearch = obj.heroResearch;
                // false is omitted and true goes out as varint 1. A reader therefore sees either
                // field 5 holding true or no field 5 at all.
                if (heroResearch != default(bool))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(heroResearch, writer);
                }
            }
            {
                var lvalue = obj.prerequisites;
                if (lvalue != null)
                {
                    var list = lvalue;
                    // Elements are written in list order, and the reader adds them with List.Add
                    // in the same order.
                    foreach (Lorsalio.Server.Prerequisite loopItem in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(loopItem, writer);
                        Write(loopItem, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads the six fields in whatever order they arrive. Scalar fields overwrite the current
        /// value, while list fields add items, so reading into an object whose lists are non-null
        /// extends those lists instead of replacing them.
        /// </summary>
        private static global::Lorsalio.Server.ResearchCategoryDefinition Read(global::Lorsalio.Server.ResearchCategoryDefinition obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResearchCategoryDefinition(), reader);
                            // The reader must not hint SignedVariant here because the writer
                            // sends type as a plain varint.
                            reader.Hint(global::ProtoBuf.WireType.Variant);
                            int type;
                            type = reader.ReadInt32();
                            obj.type = type;
                        }
                        continue;
                    case 2:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResearchCategoryDefinition(), reader);
                            // When obj.label is non-null, new items are added after the ones it
                            // already holds.
                            var lvalue = obj.label;
                            if (lvalue == null)
                                lvalue = new global::System.Collections.Generic.List<global::Lorsalio.Server.Label>();
                            // FieldNumber is the number of the header just read.
                            // TryReadFieldHeader consumes the next header only when it has this
                            // same number, so a run of consecutive elements is read in one pass.
                            // An element that arrives after some other field re-enters this case.
                            var loopVariable = reader.FieldNumber;
                            do
                            {
                                var list = lvalue;
                                var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each element starts from default, so every item is a new Label
                                // rather than a merge into an earlier one.
                                var loopItem = Read(default(Lorsalio.Server.Label), reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                                list.Add(loopItem);
                            } while (reader.TryReadFieldHeader(loopVariable));
                        }
                        continue;
                    case 3:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResearchCategoryDefinition(), reader);
                            // The zigzag hint matches the writer's SignedVariant. Without it
                            // sortOrder would be corrupted.
                            int sortOrder;
                            reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                            sortOrder = reader.ReadInt32();
                            obj.sortOrder = sortOrder;
                        }
                        continue;
                    case 4:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResearchCategoryDefinition(), reader);
                            var lvalue = obj.image;
                            if (lvalue == null)
                                lvalue = new global::System.Collections.Generic.List<global::Lorsalio.Server.Image>();
                            var loopVariable = reader.FieldNumber;
                            do
                            {
                                var list = lvalue;
                                var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // As with labels, each Image item starts from null and is read
                                // within its own sub-item bounds.
                                var loopItem = Read(default(Lorsalio.Server.Image), reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                                list.Add(loopItem);
                            } while (reader.TryReadFieldHeader(loopVariable));
                        }
                        continue;
                    case 5:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResearchCategoryDefinition(), reader);
                            bool heroResearch;
                            // Booleans need no hint, because the writer sent field 5 as a plain
                            // varint.
                            heroResearch = reader.ReadBoolean();
                            obj.heroResearch = heroResearch;
                        }
                        continue;
                    case 6:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResearchCategoryDefinition(), reader);
                            var lvalue = obj.prerequisites;
                            if (lvalue == null)
                                lvalue = new global::System.Collections.Generic.List<global::Lorsalio.Server.Prerequisite>();
                            var loopVariable = reader.FieldNumber;
                            do
                            {
                                var list = lvalue;
                                var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each Prerequisite is read fresh from null, and one sub-item is
                                // consumed per loop pass.
                                var loopItem = Read(default(Lorsalio.Server.Prerequisite), reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                                list.Add(loopItem);
                            } while (reader.TryReadFieldHeader(loopVariable));
                        }
                        continue;
                    default:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResearchCategoryDefinition(), reader);
                            // Unknown fields land in extension data here, which the Write for this
                            // type appends after field 6.
                            reader.AppendExtensionData(obj);
                        }
                        break;
                }
            }
            if (obj == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResearchCategoryDefinition(), reader);
            return obj;
        }

        /// <summary>
        /// Writes resend as zigzag field 1 even when it is 0, so the field is always present on the
        /// wire.
        /// </summary>
        private static void Write(Lorsalio.Server.ResendVerification obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.ResendVerification))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ResendVerification), obj.GetType());
            int resend;
            {
                resend = obj.resend;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(resend, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        private static global::Lorsalio.Server.ResendVerification Read(global::Lorsalio.Server.ResendVerification obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResendVerification(), reader);
                            // This hint matches the SignedVariant used for resend in Write.
                            // Without it, a resend of 1, sent as zigzag byte 0x02, would read back
                            // as 2.
                            reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int resend;
                            resend = reader.ReadInt32();
                            obj.resend = resend;
                        }
                        continue;
                    default:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResendVerification(), reader);
                            reader.AppendExtensionData(obj);
                        }
                        break;
                }
            }
            if (obj == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResendVerification(), reader);
            return obj;
        }

        /// <summary>
        /// Like ResendVerification, this writes status as zigzag field 1 unconditionally.
        /// </summary>
        private static void Write(Lorsalio.Server.ResendVerificationStatus obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.ResendVerificationStatus))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ResendVerificationStatus), obj.GetType());
            int status;
            {
                status = obj.status;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(status, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        private static global::Lorsalio.Server.ResendVerificationStatus Read(global::Lorsalio.Server.ResendVerificationStatus obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResendVerificationStatus(), reader);
                            // For example, a status of -1 is sent as zigzag 1 (byte 0x01). With
                            // this hint it reads back as -1; without it, it would read back as 1.
                            reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int status;
                            status = reader.ReadInt32();
                            obj.status = status;
                        }
                        continue;
                    default:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResendVerificationStatus(), reader);
                            reader.AppendExtensionData(obj);
                        }
                        break;
                }
            }
            if (obj == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResendVerificationStatus(), reader);
            return obj;
        }

        /// <summary>
        /// cardId is skipped only when null, so a zero-length string is still written as an empty
        /// field 1. spendPremium is written only when true.
        /// </summary>
        private static void Write(Lorsalio.Server.ResetStatPoints obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.ResetStatPoints))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ResetStatPoints), obj.GetType());
            string cardId;
            {
                cardId = obj.cardId;
                if (cardId != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(cardId, writer);
                }
            }
            bool spendPremium;
            {
                spendPremium = obj.spendPremium;
                if (spendPremium != default(bool))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(spendPremium, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        private static global::Lorsalio.Server.ResetStatPoints Read(global::Lorsalio.Server.ResetStatPoints obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResetStatPoints(), reader);
                            string cardId;
                            cardId = reader.ReadString();
                            // The null guard means an existing cardId is never replaced by null.
                            if (cardId != null)
                                obj.cardId = cardId;
                        }
                        continue;
                    case 2:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResetStatPoints(), reader);
                            bool spendPremium;
                            spendPremium = reader.ReadBoolean();
                            obj.spendPremium = spendPremium;
                        }
                        continue;
                    default:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResetStatPoints(), reader);
                            reader.AppendExtensionData(obj);
                        }
                        break;
                }
            }
            if (obj == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResetStatPoints(), reader);
            return obj;
        }

        /// <summary>
        /// The three fields use different encodings: type is a zigzag int, amount a plain-varint
        /// long and level a plain-varint int. Each is omitted when it is zero.
        /// </summary>
        private static void Write(Lorsalio.Server.ResourceAmount obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.ResourceAmount))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ResourceAmount), obj.GetType());
            int type;
            {
                type = obj.type;
                if (type != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
                }
            }
            long amount;
            {
                amount = obj.amount;
                if (amount != default(long))
                {
                    // amount is a plain varint: 300 is sent as the two bytes 0xAC 0x02, and any
                    // negative amount takes ten bytes.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt64(amount, writer);
                }
            }
            int level;
            {
                level = obj.level;
                if (level != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        private static global::Lorsalio.Server.ResourceAmount Read(global::Lorsalio.Server.ResourceAmount obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResourceAmount(), reader);
                            // Only field 1 needs this hint, because only type was written with
                            // SignedVariant. For a type of -1 the writer sent zigzag 1, which
                            // without the hint would read back as 1.
                            reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int type;
                            type = reader.ReadInt32();
                            obj.type = type;
                        }
                        continue;
                    case 2:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResourceAmount(), reader);
                            // No hint is needed here: amount and level were written as plain
                            // varints, so the wire type from the header already decodes them
                            // correctly.
                            long amount;
                            amount = reader.ReadInt64();
                            obj.amount = amount;
                        }
                        continue;
                    case 3:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResourceAmount(), reader);
                            int level;
                            level = reader.ReadInt32();
                            obj.level = level;
                        }
                        continue;
                    default:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResourceAmount(), reader);
                            reader.AppendExtensionData(obj);
                        }
                        break;
                }
            }
            if (obj == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResourceAmount(), reader);
            return obj;
        }

        /// <summary>
        /// Writes type as zigzag field 1 and consumable as field 2, and omits each one while it
        /// holds its default.
        /// </summary>
        private static void Write(Lorsalio.Server.ResourceClassDefinition obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.ResourceClassDefinition))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ResourceClassDefinition), obj.GetType());
            int type;
            {
                type = obj.type;
                if (type != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
                }
            }
            bool consumable;
            {
                consumable = obj.consumable;
                if (consumable != default(bool))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(consumable, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Mirrors the Write above: field 1 is decoded as zigzag through the hint, and field 2 is
        /// decoded as a plain-varint boolean.
        /// </summary>
        private static global::Lorsalio.Server.ResourceClassDefinition Read(global::Lorsalio.Server.ResourceClassDefinition obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResourceClassDefinition(), reader);
                            // As in ResourceAmount, type needs the zigzag hint to match how field
                            // 1 was written.
                            reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int type;
                            type = reader.ReadInt32();
                            obj.type = type;
                        }
                        continue;
                    case 2:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResourceClassDefinition(), reader);
                            bool consumable;
                            consumable = reader.ReadBoolean();
                            obj.consumable = consumable;
                        }
                        continue;
                    default:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResourceClassDefinition(), reader);
                            reader.AppendExtensionData(obj);
                        }
                        break;
                }
            }
            // An empty message yields a ResourceClassDefinition with its constructor defaults,
            // because neither field was present to be assigned.
            if (obj == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ResourceClassDefinition(), reader);
            return obj;
        }
    }
}
