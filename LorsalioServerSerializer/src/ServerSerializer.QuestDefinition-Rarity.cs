/*
 * Encodes and decodes protocol-buffer messages for several server types as static Write/Read
 * overload pairs on the partial ServerSerializer type model. Each Read loops over field headers
 * until the reader returns 0, creates its target only when first needed, and stores unknown fields
 * as extension data. Each Write rejects subclasses, writes its fields in ascending field-number
 * order, then appends that extension data. Nested messages and list entries call the overload for
 * the element type between StartSubItem and EndSubItem, so the overloads reach each other by
 * parameter type. For each field number, the wire type Write uses (plain varint, zigzag, fixed32
 * or length-delimited) must match what Read expects.
 */
namespace Lorsalio
{
    using ProtoBuf;
    using ProtoBuf.Meta;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public sealed partial class ServerSerializer : TypeModel
    {
        /// <summary>
        /// Decodes a QuestDefinition, merging into obj when one is passed and otherwise building a
        /// new one. The result is never null, because an empty message still reaches the creation
        /// line after the loop. Fields 1, 3, 4 and 11 are hinted as zigzag, while field 5 is read
        /// as a plain varint. A writer must use SignedVariant for the first group and Variant for
        /// field 5, or the values change: a zigzag 1 read plainly gives 1 instead of -1.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Analyzer", "IDE", Justification = "This is a generated method")]
        private static Lorsalio.Server.QuestDefinition Read(Lorsalio.Server.QuestDefinition obj, ProtoReader reader)
        {
            // ReadFieldHeader returns the next field number and yields 0 at the end of the stream
            // or of the enclosing sub-item, which ends the loop. Fields may arrive in any order,
            // and a repeated scalar field simply overwrites the earlier value.
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0) switch (tag)
                {
                    // Unknown field numbers are not discarded but stored as extension data on the
                    // object, so the matching Write can re-emit them through AppendExtensionData.
                    default:
                       {
                            // Every branch creates the object lazily and registers it with
                            // NoteObject before touching it, so an instance always exists before
                            // any field is assigned.
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestDefinition(), reader);
                            reader.AppendExtensionData(obj);
                        }
                        break;
                    case 1:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestDefinition(), reader);
                            // Hint switches a plain varint on the wire to zigzag decoding, so -1
                            // arrives as the single byte 1 rather than as ten bytes of two's
                            // complement.
                            reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                            obj.questId = reader.ReadInt32();
                        }
                        break;
                    case 2:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestDefinition(), reader);
                            var tmp = obj.label;
                            if (tmp == null)
                            {
                                tmp = new List<Lorsalio.Server.Label> { };
                            }
                            // Entries are not packed: each Label is its own length-delimited field
                            // 2. FieldNumber is saved so TryReadFieldHeader can consume further
                            // headers with that same number. A run such as three consecutive
                            // labels is read in one pass, and any other field number is left for
                            // the outer switch.
                            var field = reader.FieldNumber;
                            do
                            {
                                // StartSubItem narrows the reader to the entry's length prefix.
                                // The nested Read stops when its ReadFieldHeader reaches that
                                // limit, and EndSubItem must follow to restore the outer limit, so
                                // these three calls stay together and in this order.
                                var token = ProtoReader.StartSubItem(reader);
                                // Passing null makes the Label overload allocate a fresh entry for
                                // every element instead of merging into an earlier one.
                                var tmp2 = Read((Lorsalio.Server.Label)null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                tmp.Add(tmp2);
                            }
                            while (reader.TryReadFieldHeader(field));

                        }
                        break;
                    case 3:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestDefinition(), reader);
                            reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                            obj.category = reader.ReadInt32();
                        }
                        break;
                    case 4:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestDefinition(), reader);
                            reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                            obj.categoryIcon = reader.ReadInt32();
                        }
                        break;
                    case 5:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestDefinition(), reader);
                            // priority has no Hint, so it is decoded as a plain varint and needs a
                            // Variant, not zigzag, encoding on the writing side.
                            obj.priority = reader.ReadInt32();
                        }
                        break;
                    case 6:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestDefinition(), reader);
                            obj.isNarrative = reader.ReadBoolean();
                        }
                        break;
                    case 7:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestDefinition(), reader);
                            var tmp = obj.rewards;
                            if (tmp == null)
                            {
                                tmp = new List<Lorsalio.Server.QuestRewardDefinition> { };
                            }
                            // The same run-reading loop as field 2, here for field 7, with each
                            // reward decoded by the QuestRewardDefinition overload further down.
                            var field = reader.FieldNumber;
                            do
                            {
                                var token = ProtoReader.StartSubItem(reader);
                                var tmp2 = Read((Lorsalio.Server.QuestRewardDefinition)null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                tmp.Add(tmp2);
                            }
                            while (reader.TryReadFieldHeader(field));

                        }
                        break;
                    case 8:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestDefinition(), reader);
                            var tmp = obj.prerequisite;
                            if (tmp == null)
                            {
                                tmp = new List<Lorsalio.Server.Prerequisite> { };
                            }
                            // The same run-reading loop again, for consecutive field 8 headers,
                            // with each entry decoded by the Prerequisite overload from a null
                            // target.
                            var field = reader.FieldNumber;
                            do
                            {
                                var token = ProtoReader.StartSubItem(reader);
                                var tmp2 = Read((Lorsalio.Server.Prerequisite)null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                tmp.Add(tmp2);
                            }
                            while (reader.TryReadFieldHeader(field));

                        }
                        break;
                    case 9:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestDefinition(), reader);
                            // Unlike the lists, condition is a single nested message merged into
                            // the existing instance. Read receives obj.condition, so fields
                            // present in this sub-item overwrite it and absent ones keep their
                            // earlier values. The result is stored back only when it is non-null.
                            var condition = obj.condition;
                            var token = ProtoReader.StartSubItem(reader);
                            var tmp2 = Read(condition, reader);
                            ProtoReader.EndSubItem(token, reader);
                            var tmp = tmp2;
                            if (tmp != null) obj.condition = tmp;
                        }
                        break;
                    case 10:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestDefinition(), reader);
                            obj.isSpecial = reader.ReadBoolean();
                        }
                        break;
                    case 11:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestDefinition(), reader);
                            reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                            obj.set = reader.ReadInt32();
                        }
                        break;
                }
            // obj is still null here only when the message carried no fields, for example a
            // zero-length sub-item. That case yields a default-valued instance.
            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestDefinition(), reader);
            return obj;
        }

        /// <summary>
        /// Writes a QuestRewardDefinition and omits each field that holds its default, so an
        /// all-default reward encodes to nothing but its extension data. obj must be non-null,
        /// because GetType on null throws. The exact-type check sends any subclass instance to
        /// ThrowUnexpectedSubtype.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Analyzer", "IDE", Justification = "This is a generated method")]
        private static void Write(Lorsalio.Server.QuestRewardDefinition obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.QuestRewardDefinition)) TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.QuestRewardDefinition), obj.GetType());
            // The switch-with-default pattern writes field 1 only when type is nonzero. It is
            // zigzag encoded, which is why Read hints SignedVariant for it.
            switch (obj.type)
            {
                default:
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
                    ProtoWriter.WriteInt32(obj.type, writer);
                    break;
                case 0:
                    break;
            }
            // amount is a plain 64-bit varint: 1000 takes two bytes, while any negative amount
            // takes ten.
            switch (obj.amount)
            {
                default:
                    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    ProtoWriter.WriteInt64(obj.amount, writer);
                    break;
                case 0L:
                    break;
            }
            // Only true is written, and false is the absent case. On a merge, Read therefore
            // leaves the flag at whatever the target already held.
            switch (obj.scaleWithCastleLevel)
            {
                default:
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    ProtoWriter.WriteBoolean(obj.scaleWithCastleLevel, writer);
                    break;
                case false:
                    break;
            }
            // Runs after all known fields, so unrecognized fields captured by Read's default case
            // are written back instead of being lost on a read-then-write pass.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mirrors the Write above: field 1 is hinted zigzag, field 2 is read as a plain 64-bit
        /// varint, and field 3 as a boolean. Fields absent from the message keep the values the
        /// target already had.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Analyzer", "IDE", Justification = "This is a generated method")]
        private static Lorsalio.Server.QuestRewardDefinition Read(Lorsalio.Server.QuestRewardDefinition obj, ProtoReader reader)
        {
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0) switch (tag)
                {
                    default:
                       {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestRewardDefinition(), reader);
                            reader.AppendExtensionData(obj);
                        }
                        break;
                    case 1:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestRewardDefinition(), reader);
                            reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                            obj.type = reader.ReadInt32();
                        }
                        break;
                    case 2:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestRewardDefinition(), reader);
                            obj.amount = reader.ReadInt64();
                        }
                        break;
                    case 3:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestRewardDefinition(), reader);
                            obj.scaleWithCastleLevel = reader.ReadBoolean();
                        }
                        break;
                }
            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestRewardDefinition(), reader);
            return obj;
        }
        /// <summary>
        /// Both fields are written unconditionally: castleLevel as a plain varint and multiplier as
        /// a four-byte float. A tier with castleLevel 0 and multiplier 0 still encodes to 7 bytes,
        /// 2 for field 1 (header and value) and 5 for field 2 (header and four float bytes).
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Analyzer", "IDE", Justification = "This is a generated method")]
        private static void Write(Lorsalio.Server.QuestRewardTierDefinition obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.QuestRewardTierDefinition)) TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.QuestRewardTierDefinition), obj.GetType());
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.castleLevel, writer);
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(obj.multiplier, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// castleLevel has no Hint, which matches the plain varint that Write uses. multiplier is
        /// read as a four-byte float to match the Fixed32 header.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Analyzer", "IDE", Justification = "This is a generated method")]
        private static Lorsalio.Server.QuestRewardTierDefinition Read(Lorsalio.Server.QuestRewardTierDefinition obj, ProtoReader reader)
        {
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0) switch (tag)
                {
                    default:
                       {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestRewardTierDefinition(), reader);
                            reader.AppendExtensionData(obj);
                        }
                        break;
                    case 1:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestRewardTierDefinition(), reader);
                            obj.castleLevel = reader.ReadInt32();
                        }
                        break;
                    case 2:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestRewardTierDefinition(), reader);
                            obj.multiplier = reader.ReadSingle();
                        }
                        break;
                }
            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestRewardTierDefinition(), reader);
            return obj;
        }

        /// <summary>
        /// questSet is always written as zigzag, even when it is 0. label and image are each
        /// emitted as one length-delimited field per element, in list order, and a null list writes
        /// nothing. durationHours and startHour are plain varints and are skipped at 0.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Analyzer", "IDE", Justification = "This is a generated method")]
        private static void Write(Lorsalio.Server.QuestSetDefinition obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.QuestSetDefinition)) TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.QuestSetDefinition), obj.GetType());
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(obj.questSet, writer);
            {
                var tmp = obj.label;
                // Only a null list is skipped. A null element reaches Write(obj2), whose GetType
                // call throws.
                if (tmp != null) foreach (var obj2 in tmp)
                    {
                        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                        // StartSubItem and EndSubItem bracket the nested Write so that the element
                        // is framed as one length-delimited value. Writing other fields between
                        // them would break that framing.
                        var tmpSubItem = ProtoWriter.StartSubItem(obj2, writer);
                        Write(obj2, writer);
                        ProtoWriter.EndSubItem(tmpSubItem, writer);
                    }
            }
            {
                var tmp = obj.image;
                if (tmp != null) foreach (var obj2 in tmp)
                    {
                        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                        var tmpSubItem = ProtoWriter.StartSubItem(obj2, writer);
                        Write(obj2, writer);
                        ProtoWriter.EndSubItem(tmpSubItem, writer);
                    }
            }
            // A skipped zero decodes back to 0 only when Read starts from a new object. When
            // merging into an existing set, the earlier duration survives.
            switch (obj.durationHours)
            {
                default:
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    ProtoWriter.WriteInt32(obj.durationHours, writer);
                    break;
                case 0:
                    break;
            }
            switch (obj.startHour)
            {
                default:
                    ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                    ProtoWriter.WriteInt32(obj.startHour, writer);
                    break;
                case 0:
                    break;
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Field 1 is hinted zigzag to match the write. Fields 4 and 5 carry no Hint because Write
        /// emits them as plain varints.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Analyzer", "IDE", Justification = "This is a generated method")]
        private static Lorsalio.Server.QuestSetDefinition Read(Lorsalio.Server.QuestSetDefinition obj, ProtoReader reader)
        {
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0) switch (tag)
                {
                    default:
                       {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestSetDefinition(), reader);
                            reader.AppendExtensionData(obj);
                        }
                        break;
                    case 1:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestSetDefinition(), reader);
                            reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                            obj.questSet = reader.ReadInt32();
                        }
                        break;
                    case 2:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestSetDefinition(), reader);
                            var tmp = obj.label;
                            if (tmp == null)
                            {
                                tmp = new List<Lorsalio.Server.Label> { };
                            }
                            // Consecutive field 2 headers are read in one pass. Each entry is
                            // decoded from a null target by the Label overload, and a header with
                            // any other number falls back to the outer switch.
                            var field = reader.FieldNumber;
                            do
                            {
                                var token = ProtoReader.StartSubItem(reader);
                                var tmp2 = Read((Lorsalio.Server.Label)null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                tmp.Add(tmp2);
                            }
                            while (reader.TryReadFieldHeader(field));

                        }
                        break;
                    case 3:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestSetDefinition(), reader);
                            var tmp = obj.image;
                            if (tmp == null)
                            {
                                tmp = new List<Lorsalio.Server.Image> { };
                            }
                            // The same run-reading loop for field 3, with each entry decoded by
                            // the Image overload.
                            var field = reader.FieldNumber;
                            do
                            {
                                var token = ProtoReader.StartSubItem(reader);
                                var tmp2 = Read((Lorsalio.Server.Image)null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                tmp.Add(tmp2);
                            }
                            while (reader.TryReadFieldHeader(field));

                        }
                        break;
                    case 4:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestSetDefinition(), reader);
                            obj.durationHours = reader.ReadInt32();
                        }
                        break;
                    case 5:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestSetDefinition(), reader);
                            obj.startHour = reader.ReadInt32();
                        }
                        break;
                }
            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuestSetDefinition(), reader);
            return obj;
        }

        /// <summary>
        /// Writes at most one known field: type as zigzag, omitted when 0. A request with type 0
        /// therefore encodes as an empty message, apart from any extension data.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Analyzer", "IDE", Justification = "This is a generated method")]
        private static void Write(Lorsalio.Server.QueuePositionRequest obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.QueuePositionRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.QueuePositionRequest), obj.GetType());
            switch (obj.type)
            {
                default:
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
                    ProtoWriter.WriteInt32(obj.type, writer);
                    break;
                case 0:
                    break;
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// The Hint makes the zigzag value from Write decode correctly: wire value 3 becomes -2 and
        /// 2 becomes 1. If field 1 is missing, type is left unchanged.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Analyzer", "IDE", Justification = "This is a generated method")]
        private static Lorsalio.Server.QueuePositionRequest Read(Lorsalio.Server.QueuePositionRequest obj, ProtoReader reader)
        {
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0) switch (tag)
                {
                    default:
                       {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QueuePositionRequest(), reader);
                            reader.AppendExtensionData(obj);
                        }
                        break;
                    case 1:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QueuePositionRequest(), reader);
                            reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                            obj.type = reader.ReadInt32();
                        }
                        break;
                }
            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QueuePositionRequest(), reader);
            return obj;
        }

        /// <summary>
        /// cardId is written even when 0, as zigzag, so the message is never empty: cardId 0 gives
        /// one header byte followed by one zero byte.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Analyzer", "IDE", Justification = "This is a generated method")]
        private static void Write(Lorsalio.Server.QuickReleaseCommander obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.QuickReleaseCommander)) TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.QuickReleaseCommander), obj.GetType());
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(obj.cardId, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Field 1 is hinted zigzag to match the unconditional SignedVariant write. Any other field
        /// number goes to extension data.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Analyzer", "IDE", Justification = "This is a generated method")]
        private static Lorsalio.Server.QuickReleaseCommander Read(Lorsalio.Server.QuickReleaseCommander obj, ProtoReader reader)
        {
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0) switch (tag)
                {
                    default:
                       {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuickReleaseCommander(), reader);
                            reader.AppendExtensionData(obj);
                        }
                        break;
                    case 1:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuickReleaseCommander(), reader);
                            reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                            obj.cardId = reader.ReadInt32();
                        }
                        break;
                }
            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.QuickReleaseCommander(), reader);
            return obj;
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Analyzer", "IDE", Justification = "This is a generated method")]
        private static void Write(Lorsalio.Server.RaceAffinity obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.RaceAffinity)) TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.RaceAffinity), obj.GetType());
            // Both race and affinity are always written, zero included, and both are plain
            // varints, matching the two Hint calls in Read.
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.race, writer);
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.affinity, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// These Hint calls name plain Variant, which keeps the two's-complement reading, unlike
        /// the SignedVariant hints in the other Read overloads here. A negative race or affinity
        /// therefore spans ten bytes on the wire.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Analyzer", "IDE", Justification = "This is a generated method")]
        private static Lorsalio.Server.RaceAffinity Read(Lorsalio.Server.RaceAffinity obj, ProtoReader reader)
        {
            int tag;
            while ((tag = reader.ReadFieldHeader()) > 0) switch (tag)
                {
                    default:
                       {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.RaceAffinity(), reader);
                            reader.AppendExtensionData(obj);
                        }
                        break;
                    case 1:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.RaceAffinity(), reader);
                            reader.Hint(global::ProtoBuf.WireType.Variant);
                            obj.race = reader.ReadInt32();
                        }
                        break;
                    case 2:
                        {
                            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.RaceAffinity(), reader);
                            reader.Hint(global::ProtoBuf.WireType.Variant);
                            obj.affinity = reader.ReadInt32();
                        }
                        break;
                }
            if (obj == null) ProtoReader.NoteObject(obj = new Lorsalio.Server.RaceAffinity(), reader);
            return obj;
        }

        /// <summary>
        /// Writes nine numbered fields in order. Fields 1 and 7 are always written, fields 4, 5, 6
        /// and 9 only when nonzero, and fields 2, 3 and 8 once per list element. A null obj or a
        /// subclass instance stops the write at the type check.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Analyzer", "IDE", Justification = "This is a generated method")]
        private static void Write(Lorsalio.Server.Rarity obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.Rarity)) TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.Rarity), obj.GetType());
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // rarity is always written, as a plain varint. rarityIndex further down is optional
            // and zigzag.
            ProtoWriter.WriteInt32(obj.rarity, writer);
            {
                // Each stat element becomes its own length-delimited field 2. The nested Write
                // overload is picked by the list's element type, and a null element throws inside
                // it.
                var tmp = obj.stat;
                if (tmp != null) foreach (var obj2 in tmp)
                    {
                        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                        var tmpSubItem = ProtoWriter.StartSubItem(obj2, writer);
                        Write(obj2, writer);
                        ProtoWriter.EndSubItem(tmpSubItem, writer);
                    }
            }
            {
                var tmp = obj.label;
                if (tmp != null) foreach (var obj2 in tmp)
                    {
                        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                        var tmpSubItem = ProtoWriter.StartSubItem(obj2, writer);
                        Write(obj2, writer);
                        ProtoWriter.EndSubItem(tmpSubItem, writer);
                    }
            }
            // Both 0f and -0f match the empty case and are omitted. NaN does not match, so it is
            // written as a Fixed32 field of five bytes.
            switch (obj.skillUpgradeMultiplier)
            {
                default:
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
                    ProtoWriter.WriteSingle(obj.skillUpgradeMultiplier, writer);
                    break;
                case 0f:
                    break;
            }
            switch (obj.rarityIndex)
            {
                default:
                    ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.SignedVariant, writer);
                    ProtoWriter.WriteInt32(obj.rarityIndex, writer);
                    break;
                case 0:
                    break;
            }
            // Uses the same zero-skipping as field 4. A retryBoost of exactly 0 is omitted, and
            // any other value costs five bytes.
            switch (obj.retryBoost)
            {
                default:
                    ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, writer);
                    ProtoWriter.WriteSingle(obj.retryBoost, writer);
                    break;
                case 0f:
                    break;
            }
            // acquireCostMultiplier has no default check, so even 0 costs five bytes: one header
            // byte plus four float bytes.
            ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(obj.acquireCostMultiplier, writer);
            {
                // The floats are not packed: each element gets its own field 8 header, so a
                // three-element list takes 15 bytes. Element order is kept, and a null list writes
                // nothing.
                var tmp = obj.enhanceCostMultiplier;
                if (tmp != null) foreach (var obj2 in tmp)
                    {
                        ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, writer);
                        ProtoWriter.WriteSingle(obj2, writer);
                    }
            }
            // A discardValue of 0 is skipped; a negative value is zigzag, so -1 takes one byte.
            switch (obj.discardValue)
            {
                default:
                    ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.SignedVariant, writer);
                    ProtoWriter.WriteInt32(obj.discardValue, writer);
                    break;
                case 0:
                    break;
            }
            // Extension data goes after every known field, so unknown fields collected by a Read
            // are written back last.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
