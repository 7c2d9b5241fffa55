/*
 * Serializes and deserializes six server data types to and from the protobuf wire format, as one
 * part of a partial TypeModel whose other parts hold further Write and Read overloads. Each Write
 * checks the object's exact runtime type, emits its known fields as a header plus value, leaves
 * out many zero, null or sentinel values, and finally appends any unknown fields kept from an
 * earlier read. Each Read loops over field headers until the reader reports none, creates the
 * object on the first header and registers it with the reader, or merges into an object passed in.
 * Nested messages and list elements go through the matching overload, wrapped in sub-item tokens
 * that frame their length.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Lorsalio;
using System.Runtime.CompilerServices;

    #pragma warning disable CS0618

namespace Lorsalio
{
    public sealed partial class ServerSerializer : TypeModel
    {
        /// <summary>
        /// Writes only the body of an EntityUpgrade, fields 1 to 5 in number order; framing such as
        /// a sub-item token is the caller's job, as the nested calls elsewhere in this file show.
        /// </summary>
        private static void Write(Lorsalio.Server.EntityUpgrade obj, ProtoWriter dest)
        {
            // The runtime type must match exactly, so an object of a subclass is rejected through
            // ThrowUnexpectedSubtype instead of being written with only the base fields.
            System.Type type = obj.GetType();
            if (type != typeof(global::Lorsalio.Server.EntityUpgrade))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EntityUpgrade), type);
            }
            // A null id writes nothing, and so does an empty one below, so after a round trip the
            // reader leaves id untouched in both cases.
            string id = obj.id;
            if (id != null)
            {
                if(id.Length == 0) {
                    // writing empty primitive as null; can't distinguish em otherwise!
                } else
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    ProtoWriter.WriteString(id, dest);
                }
            }
            long startTime = obj.startTime;
            // Zero is skipped; any other value is written as a plain varint, so a negative time
            // costs ten bytes on the wire while a small positive one costs a few.
            if (startTime != default(long))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt64(startTime, dest);
            }
            long endTime = obj.endTime;
            if (endTime != default(long))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt64(endTime, dest);
            }
            int level = obj.level;
            // Here the skipped value is -1, not 0: level 0 is written as two bytes (header and
            // value), while -1 is omitted and the reader then leaves level as it was.
            if (level != -1)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(level, dest);
            }
            bool excludeFromQueue = obj.excludeFromQueue;
            // Only true is written, as field 5 with value 1; false leaves the field absent on the
            // wire.
            if (excludeFromQueue)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(excludeFromQueue, dest);
            }
            // Writes back, after the known fields, any unknown fields that an earlier Read stored
            // through AppendExtensionData, so fields this code does not know survive a read and
            // write pass.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads an EntityUpgrade body, merging into obj when it is not null, so fields absent from
        /// the input keep obj's current values. ReadFieldHeader returns 0 at the end of the message
        /// or sub-item, which ends the loop.
        /// </summary>
        private static Lorsalio.Server.EntityUpgrade Read(Lorsalio.Server.EntityUpgrade obj, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        // The object is created on the first field rather than before the loop,
                        // and NoteObject registers it with the reader; every case repeats this
                        // check because any field may arrive first.
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntityUpgrade(), source);
                        string id = source.ReadString();
                        // The null check keeps the current id if the reader yields no string.
                        if(id != null) obj.id = id;
                        continue;
                    case 2:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntityUpgrade(), source);
                        long startTime = source.ReadInt64();
                        obj.startTime = startTime;
                        continue;
                    case 3:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntityUpgrade(), source);
                        long endTime = source.ReadInt64();
                        obj.endTime = endTime;
                        continue;
                    case 4:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntityUpgrade(), source);
                        int level = source.ReadInt32();
                        obj.level = level;
                        continue;
                    case 5:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntityUpgrade(), source);
                        bool excludeFromQueue = source.ReadBoolean();
                        obj.excludeFromQueue = excludeFromQueue;
                        continue;
                    // An unknown field number is kept as extension data on obj; break leaves only
                    // the switch, so the while loop goes on to the next header.
                    default:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntityUpgrade(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            // With no fields at all, such as an empty sub-item, a fresh object is still created
            // here, so this Read never returns null.
            if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntityUpgrade(), source);
            return obj;
        }
        /// <summary>
        /// Writes an EntityUpgradeDefinition: scalar fields 1, 2, 4 and 9 are skipped when zero,
        /// and the five lists in fields 3, 5, 6, 7 and 8 are written element by element.
        /// </summary>
        private static void Write(Lorsalio.Server.EntityUpgradeDefinition obj, ProtoWriter dest)
        {
            System.Type type = obj.GetType();
            if (type != typeof(global::Lorsalio.Server.EntityUpgradeDefinition))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EntityUpgradeDefinition), type);
            }
            int level = obj.level;
            if (level != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(level, dest);
            }
            int duration = obj.duration;
            if (duration != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(duration, dest);
            }
            // A null list and an empty list both write nothing, so a reader cannot tell them
            // apart. Each element gets its own field-3 header and a length-framed sub-item, the
            // unpacked repeated layout: three costs produce three field-3 entries in a row.
            System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> cost = obj.cost;
            if (cost != null)
            {
                System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount>.Enumerator enumerator = cost.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    global::Lorsalio.Server.ResourceAmount val = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    // StartSubItem and EndSubItem pair around the nested Write; the token marks
                    // where the sub-message begins so the length prefix written for it covers
                    // exactly the nested fields.
                    SubItemToken tok = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoWriter.EndSubItem(tok, dest);
                }
            }
            int val4 = obj.type;
            if (val4 != default(int))
            {
                // The type uses SignedVariant (zigzag), so small negative values stay short: -1
                // goes on the wire as 1 and -2 as 3, one byte each, where a plain varint would
                // take ten. The reader must hint the same wire type.
                ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(val4, dest);
            }
            // Prerequisites, labels, effects and images below follow the same unpacked layout as
            // cost, each element through its own Write overload.
            System.Collections.Generic.List<global::Lorsalio.Server.Prerequisite> prerequisites = obj.prerequisites;
            if (prerequisites != null)
            {
                System.Collections.Generic.List<global::Lorsalio.Server.Prerequisite>.Enumerator enumerator = prerequisites.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    global::Lorsalio.Server.Prerequisite val = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                    SubItemToken tok = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoWriter.EndSubItem(tok, dest);
                }
            }
            System.Collections.Generic.List<global::Lorsalio.Server.Label> label = obj.label;
            if (label != null)
            {
                System.Collections.Generic.List<global::Lorsalio.Server.Label>.Enumerator enumerator = label.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    global::Lorsalio.Server.Label val = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                    SubItemToken tok = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoWriter.EndSubItem(tok, dest);
                }
            }
            System.Collections.Generic.List<global::Lorsalio.Server.EffectDefinition> effects = obj.effects;
            if (effects != null)
            {
                System.Collections.Generic.List<global::Lorsalio.Server.EffectDefinition>.Enumerator enumerator = effects.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    global::Lorsalio.Server.EffectDefinition val = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                    SubItemToken tok = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoWriter.EndSubItem(tok, dest);
                }
            }
            System.Collections.Generic.List<global::Lorsalio.Server.Image> image = obj.image;
            if (image != null)
            {
                System.Collections.Generic.List<global::Lorsalio.Server.Image>.Enumerator enumerator = image.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    global::Lorsalio.Server.Image val = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                    SubItemToken tok = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoWriter.EndSubItem(tok, dest);
                }
            }
            int constructionPrefab = obj.constructionPrefab;
            if (constructionPrefab != default(int))
            {
                // Like type, constructionPrefab is zigzag-encoded and skipped when zero.
                ProtoWriter.WriteFieldHeader(9, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(constructionPrefab, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads an EntityUpgradeDefinition with the same lazy creation and merge rules as the
        /// EntityUpgrade reader above.
        /// </summary>
        private static Lorsalio.Server.EntityUpgradeDefinition Read(Lorsalio.Server.EntityUpgradeDefinition obj, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntityUpgradeDefinition(), source);
                        int level = source.ReadInt32();
                        obj.level = level;
                        continue;
                    case 2:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntityUpgradeDefinition(), source);
                        int duration = source.ReadInt32();
                        obj.duration = duration;
                        continue;
                    case 3:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntityUpgradeDefinition(), source);
                        System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> cost = obj.cost;
                        if(cost == null) cost = new System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount>();
                        // The outer ReadFieldHeader has already consumed the first element's
                        // header, so the do-while reads that element before any check;
                        // TryReadFieldHeader then consumes the next header only when it carries
                        // this same field number. Traced: three field-3 entries followed by field
                        // 4 run the body three times, then TryReadFieldHeader returns false and
                        // leaves field 4 for the outer loop. A later, non-adjacent field 3
                        // re-enters this case.
                        fieldNumber = source.FieldNumber;
                        // Each element starts as null, so the nested Read builds a new object
                        // rather than merging into an earlier element.
                        do { global::Lorsalio.Server.ResourceAmount val = default(global::Lorsalio.Server.ResourceAmount); SubItemToken tok = ProtoReader.StartSubItem(source);
                        val = Read(val, source);
                        ProtoReader.EndSubItem(tok, source); cost.Add(val);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    case 4:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntityUpgradeDefinition(), source);
                        // Hint switches the reader to zigzag decoding for this field to match the
                        // SignedVariant used by Write; without it a stored -1, sent as wire value
                        // 1, would come back as 1.
                        source.Hint(WireType.SignedVariant);
                        int type = source.ReadInt32();
                        obj.type = type;
                        continue;
                    case 5:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntityUpgradeDefinition(), source);
                        // Prerequisites, labels, effects and images are read with the same loop as
                        // cost, one sub-item per element through the matching Read overload.
                        System.Collections.Generic.List<global::Lorsalio.Server.Prerequisite> prerequisites = obj.prerequisites;
                        if(prerequisites == null) prerequisites = new System.Collections.Generic.List<global::Lorsalio.Server.Prerequisite>();
                        fieldNumber = source.FieldNumber;
                        do { global::Lorsalio.Server.Prerequisite val = default(global::Lorsalio.Server.Prerequisite); SubItemToken tok = ProtoReader.StartSubItem(source);
                        val = Read(val, source);
                        ProtoReader.EndSubItem(tok, source); prerequisites.Add(val);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    case 6:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntityUpgradeDefinition(), source);
                        System.Collections.Generic.List<global::Lorsalio.Server.Label> label = obj.label;
                        if(label == null) label = new System.Collections.Generic.List<global::Lorsalio.Server.Label>();
                        fieldNumber = source.FieldNumber;
                        do { global::Lorsalio.Server.Label val = default(global::Lorsalio.Server.Label); SubItemToken tok = ProtoReader.StartSubItem(source);
                        val = Read(val, source);
                        ProtoReader.EndSubItem(tok, source); label.Add(val);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    case 7:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntityUpgradeDefinition(), source);
                        System.Collections.Generic.List<global::Lorsalio.Server.EffectDefinition> effects = obj.effects;
                        if(effects == null) effects = new System.Collections.Generic.List<global::Lorsalio.Server.EffectDefinition>();
                        fieldNumber = source.FieldNumber;
                        do { global::Lorsalio.Server.EffectDefinition val = default(global::Lorsalio.Server.EffectDefinition); SubItemToken tok = ProtoReader.StartSubItem(source);
                        val = Read(val, source);
                        ProtoReader.EndSubItem(tok, source); effects.Add(val);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    case 8:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntityUpgradeDefinition(), source);
                        System.Collections.Generic.List<global::Lorsalio.Server.Image> image = obj.image;
                        if(image == null) image = new System.Collections.Generic.List<global::Lorsalio.Server.Image>();
                        fieldNumber = source.FieldNumber;
                        do { global::Lorsalio.Server.Image val = default(global::Lorsalio.Server.Image); SubItemToken tok = ProtoReader.StartSubItem(source);
                        val = Read(val, source);
                        ProtoReader.EndSubItem(tok, source); image.Add(val);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    case 9:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntityUpgradeDefinition(), source);
                        // Zigzag hint again, matching the SignedVariant write of field 9.
                        source.Hint(WireType.SignedVariant);
                        int constructionPrefab = source.ReadInt32();
                        obj.constructionPrefab = constructionPrefab;
                        continue;
                    // Unknown fields are kept on obj so the matching Write can append them back.
                    default:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntityUpgradeDefinition(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntityUpgradeDefinition(), source);
            return obj;
        }
        /// <summary>
        /// Writes an Entrenchment: field 1 is written even when it is 0, so every encoded
        /// entrenchment carries a type, while the other scalars are skipped at 0 and phase only
        /// appears when it is not null.
        /// </summary>
        private static void Write(Lorsalio.Server.Entrenchment obj, ProtoWriter dest)
        {
            System.Type type = obj.GetType();
            if (type != typeof(global::Lorsalio.Server.Entrenchment))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Entrenchment), type);
            }
            int val1 = obj.type;
            ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(val1, dest);
            long resourceDuration = obj.resourceDuration;
            if (resourceDuration != default(long))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt64(resourceDuration, dest);
            }
            int resourceType = obj.resourceType;
            if (resourceType != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(resourceType, dest);
            }
            global::Lorsalio.Server.EntrenchmentPhase phase = obj.phase;
            // The phase is a nested message framed as a sub-item; a null phase writes nothing, and
            // a reader then keeps its current phase.
            if(phase != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                SubItemToken tok = ProtoWriter.StartSubItem(phase, dest);
                Write(phase, dest);
                ProtoWriter.EndSubItem(tok, dest);
            }
            long startTime = obj.startTime;
            if (startTime != default(long))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt64(startTime, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads an Entrenchment, creating it lazily and merging into obj when one is passed in.
        /// </summary>
        private static Lorsalio.Server.Entrenchment Read(Lorsalio.Server.Entrenchment obj, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Entrenchment(), source);
                        source.Hint(WireType.SignedVariant);
                        int type = source.ReadInt32();
                        obj.type = type;
                        continue;
                    case 2:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Entrenchment(), source);
                        long resourceDuration = source.ReadInt64();
                        obj.resourceDuration = resourceDuration;
                        continue;
                    case 3:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Entrenchment(), source);
                        source.Hint(WireType.SignedVariant);
                        int resourceType = source.ReadInt32();
                        obj.resourceType = resourceType;
                        continue;
                    case 4:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Entrenchment(), source);
                        // The current phase is passed into the nested Read, so field 4 merges into
                        // the existing phase object rather than replacing it; a field the input
                        // lacks keeps the old phase's value, and several field-4 entries merge
                        // into the same object.
                        global::Lorsalio.Server.EntrenchmentPhase phase = obj.phase;
                        SubItemToken tok = ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.EntrenchmentPhase val = Read(phase, source);
                        ProtoReader.EndSubItem(tok, source);
                        global::Lorsalio.Server.EntrenchmentPhase newVal4 = val;
                        // The EntrenchmentPhase reader below always returns an object, so phase is
                        // assigned whenever field 4 is present.
                        if (newVal4 != null) obj.phase = newVal4;
                        continue;
                    case 5:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Entrenchment(), source);
                        long startTime = source.ReadInt64();
                        obj.startTime = startTime;
                        continue;
                    // Unknown field numbers go into extension data and the loop continues.
                    default:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Entrenchment(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Entrenchment(), source);
            return obj;
        }
        /// <summary>
        /// Writes an EntrenchmentPhase with both fields unconditional: a phase whose type and
        /// endTime are both 0 still costs four bytes, two headers and two zero values.
        /// </summary>
        private static void Write(Lorsalio.Server.EntrenchmentPhase obj, ProtoWriter dest)
        {
            System.Type type = obj.GetType();
            if (type != typeof(global::Lorsalio.Server.EntrenchmentPhase))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EntrenchmentPhase), type);
            }
            int val1 = obj.type;
            ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(val1, dest);
            long endTime = obj.endTime;
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt64(endTime, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads an EntrenchmentPhase; when obj is passed in, as from the Entrenchment reader, only
        /// the fields present are overwritten.
        /// </summary>
        private static Lorsalio.Server.EntrenchmentPhase Read(Lorsalio.Server.EntrenchmentPhase obj, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntrenchmentPhase(), source);
                        // Zigzag hint matching the SignedVariant write of type; endTime in field 2
                        // is a plain varint and needs none.
                        source.Hint(WireType.SignedVariant);
                        int type = source.ReadInt32();
                        obj.type = type;
                        continue;
                    case 2:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntrenchmentPhase(), source);
                        long endTime = source.ReadInt64();
                        obj.endTime = endTime;
                        continue;
                    default:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntrenchmentPhase(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EntrenchmentPhase(), source);
            return obj;
        }
        /// <summary>
        /// Writes an EnumIndexRemap, two scalar fields with different wire encodings.
        /// </summary>
        private static void Write(Lorsalio.Server.EnumIndexRemap obj, ProtoWriter dest)
        {
            System.Type type = obj.GetType();
            if (type != typeof(global::Lorsalio.Server.EnumIndexRemap))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EnumIndexRemap), type);
            }
            // The index is a plain varint: 5 takes one byte, but a negative index takes ten.
            int index = obj.index;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(index, dest);
            int enumValue = obj.enumValue;
            // Both fields are always written, even when they are 0, so every remap entry carries
            // an explicit pair. enumValue is a fixed 4-byte value.
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
            // Fixed32 costs four bytes whatever the value, so 1 and -1 cost the same, against one
            // and ten bytes as a plain varint.
            ProtoWriter.WriteInt32(enumValue, dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads an EnumIndexRemap, creating or merging under the same rules as the other readers
        /// here.
        /// </summary>
        private static Lorsalio.Server.EnumIndexRemap Read(Lorsalio.Server.EnumIndexRemap obj, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EnumIndexRemap(), source);
                        // No hint is needed here because Write used a plain varint for field 1.
                        int index = source.ReadInt32();
                        obj.index = index;
                        continue;
                    case 2:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EnumIndexRemap(), source);
                        // The wire types differ between the two fields: only field 2 is a
                        // fixed 4-byte value.
                        source.Hint(WireType.Fixed32);
                        int enumValue = source.ReadInt32();
                        obj.enumValue = enumValue;
                        continue;
                    // Unknown fields are kept on obj and written back by the matching Write.
                    default:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EnumIndexRemap(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EnumIndexRemap(), source);
            return obj;
        }
        /// <summary>
        /// Writes an EquipmentSlotDefinition: type and sort are always written with zigzag
        /// encoding, even at 0, and labels and images follow as unpacked repeated sub-items in
        /// fields 3 and 4.
        /// </summary>
        private static void Write(Lorsalio.Server.EquipmentSlotDefinition obj, ProtoWriter dest)
        {
            System.Type type = obj.GetType();
            if (type != typeof(global::Lorsalio.Server.EquipmentSlotDefinition))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EquipmentSlotDefinition), type);
            }
            int val1 = obj.type;
            ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(val1, dest);
            // sort is unconditional like type, so a sort of 0 still reaches the reader and
            // overwrites a merged object's value.
            int sort = obj.sort;
            ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(sort, dest);
            // Each label becomes its own field-3 sub-item; null and empty lists both write
            // nothing.
            System.Collections.Generic.List<global::Lorsalio.Server.Label> label = obj.label;
            if (label != null)
            {
                System.Collections.Generic.List<global::Lorsalio.Server.Label>.Enumerator enumerator = label.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    global::Lorsalio.Server.Label val = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    SubItemToken tok = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoWriter.EndSubItem(tok, dest);
                }
            }
            System.Collections.Generic.List<global::Lorsalio.Server.Image> image = obj.image;
            if (image != null)
            {
                System.Collections.Generic.List<global::Lorsalio.Server.Image>.Enumerator enumerator = image.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    global::Lorsalio.Server.Image val = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                    SubItemToken tok = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoWriter.EndSubItem(tok, dest);
                }
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads an EquipmentSlotDefinition with lazy creation and merge into obj when one is
        /// passed in.
        /// </summary>
        private static Lorsalio.Server.EquipmentSlotDefinition Read(Lorsalio.Server.EquipmentSlotDefinition obj, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EquipmentSlotDefinition(), source);
                        // Both scalar fields need the zigzag hint to match their SignedVariant
                        // writes.
                        source.Hint(WireType.SignedVariant);
                        int type = source.ReadInt32();
                        obj.type = type;
                        continue;
                    case 2:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EquipmentSlotDefinition(), source);
                        source.Hint(WireType.SignedVariant);
                        int sort = source.ReadInt32();
                        obj.sort = sort;
                        continue;
                    case 3:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EquipmentSlotDefinition(), source);
                        System.Collections.Generic.List<global::Lorsalio.Server.Label> label = obj.label;
                        if(label == null) label = new System.Collections.Generic.List<global::Lorsalio.Server.Label>();
                        // Consecutive field-3 entries are read in one pass by the do-while, as for
                        // the lists of EntityUpgradeDefinition; a non-adjacent field 3 re-enters
                        // this case.
                        fieldNumber = source.FieldNumber;
                        do { global::Lorsalio.Server.Label val = default(global::Lorsalio.Server.Label); SubItemToken tok = ProtoReader.StartSubItem(source);
                        val = Read(val, source);
                        ProtoReader.EndSubItem(tok, source); label.Add(val);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    case 4:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EquipmentSlotDefinition(), source);
                        System.Collections.Generic.List<global::Lorsalio.Server.Image> image = obj.image;
                        if(image == null) image = new System.Collections.Generic.List<global::Lorsalio.Server.Image>();
                        // Images use the same loop under field 4, each element starting from null
                        // so it is read as a new object.
                        fieldNumber = source.FieldNumber;
                        do { global::Lorsalio.Server.Image val = default(global::Lorsalio.Server.Image); SubItemToken tok = ProtoReader.StartSubItem(source);
                        val = Read(val, source);
                        ProtoReader.EndSubItem(tok, source); image.Add(val);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    // Unknown fields are kept on obj; break exits only the switch and reading
                    // continues.
                    default:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EquipmentSlotDefinition(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            // An input with no fields still yields a new object, so the caller never receives
            // null.
            if(obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EquipmentSlotDefinition(), source);
            return obj;
        }
    }
}
#pragma warning restore CS0618
