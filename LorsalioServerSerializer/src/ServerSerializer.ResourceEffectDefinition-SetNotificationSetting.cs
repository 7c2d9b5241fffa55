/*
 * Reads and writes protobuf wire data for six message types (ResourceInventoryInfo,
 * ResourceSpeedupDefinition, SetAllianceDisplayOptions, SetAllianceJoinPrerequisites,
 * SetBookmarkName and SetNotificationSetting), and reads a seventh, ResourceEffectDefinition. The
 * methods are static Write and Read overloads of the ServerSerializer type model, and the
 * parameter's type picks the overload. Each Write checks for the exact type, emits the set fields
 * in field-number order, and then re-emits any unknown fields kept from an earlier read. Each Read
 * loops over field headers until the message or sub-item ends, and creates the target object only
 * when it is first needed. Nested messages are handled by calling the matching overload between
 * StartSubItem and EndSubItem, so the reader or writer tracks each nested length.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Lorsalio.Server;
using Lorsalio;
#pragma warning disable CS1591, CS0612, CS3021, IDE0079, IDE1006
namespace Lorsalio {
    public sealed partial class ServerSerializer : TypeModel {
        /// <summary>
        /// Fills a ResourceEffectDefinition from the current message. Any fields already set on the
        /// passed instance are kept, and the fields it reads replace or extend them. If null is
        /// passed, an instance is created on the first field, or at the end if the message is
        /// empty, so the caller always gets a non-null result.
        /// </summary>
        private static global::Lorsalio.Server.ResourceEffectDefinition Read(global::Lorsalio.Server.ResourceEffectDefinition value, ProtoReader source) {
            int num;
            // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
            // sub-item, which stops the loop; a field number of 0 is never a valid tag.
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                case 1:
                    // Every case starts with the same lazy-creation guard, so the object is built
                    // by whichever field comes first, including an unknown one. NoteObject
                    // registers the new instance with the reader right after it is constructed.
                    if (value is null) {
                        value = new global::Lorsalio.Server.ResourceEffectDefinition();
                        ProtoReader.NoteObject(value, source);
                    }
                    // The hint tells the reader that the next varint is zigzag-encoded, so
                    // ReadInt32 maps it back to a signed value: wire 0→0, 1→-1, 2→1, 3→-2. Without
                    // the hint, wire 3 would be read as 3.
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int x_type = source.ReadInt32();
                    value.type = x_type;
                    break;
                case 2: {
                        if (value is null) {
                            value = new global::Lorsalio.Server.ResourceEffectDefinition();
                            ProtoReader.NoteObject(value, source);
                        }
                        var list = value.resourceType;
                        if (list is null) {
                            list = new List<int>();
                        }
                        // A repeated scalar can arrive unpacked, with one tag per element, or
                        // packed, as a single length-delimited block. A wire type of String means
                        // the packed form, and any other wire type means a lone element.
                        if (source.WireType != WireType.String) {
                            int field = source.FieldNumber;
                            // For the unpacked form, the first value is read under the header
                            // already consumed. TryReadFieldHeader then consumes the next header
                            // only if it carries the same field number, so a run such as tag 2,
                            // tag 2, tag 2 is gathered here in one pass. A different field is left
                            // for the outer loop.
                            do {
                                source.Hint(global::ProtoBuf.WireType.SignedVariant);
                                list.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(field));
                        }
                        else {
                            // For the packed form, StartSubItem limits reading to the block's
                            // length, and HasSubValue stays true while bytes remain. For example,
                            // a 3-byte block holding zigzag varints 2, 4, 1 yields 1, 2 and -1.
                            var token = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.SignedVariant, source)) {
                                source.Hint(global::ProtoBuf.WireType.SignedVariant);
                                list.Add(source.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, source);
                        }
                    }
                    break;
                case 3: {
                        if (value is null) {
                            value = new global::Lorsalio.Server.ResourceEffectDefinition();
                            ProtoReader.NoteObject(value, source);
                        }
                        var list = value.amount;
                        if (list is null) {
                            list = new List<int>();
                        }
                        if (source.WireType != WireType.String) {
                            int field = source.FieldNumber;
                            do {
                                // Unlike field 2, this field is read with no zigzag hint, so each
                                // varint is taken as a plain two's-complement int: wire 3 stays 3.
                                list.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(field));
                        }
                        else {
                            var token = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                                list.Add(source.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, source);
                        }
                    }
                    break;
                case 4: {
                        if (value is null) {
                            value = new global::Lorsalio.Server.ResourceEffectDefinition();
                            ProtoReader.NoteObject(value, source);
                        }
                        var list = value.minLevel;
                        if (list is null) {
                            list = new List<int>();
                        }
                        if (source.WireType != WireType.String) {
                            int field = source.FieldNumber;
                            do {
                                list.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(field));
                        }
                        else {
                            var token = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                                list.Add(source.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, source);
                        }
                    }
                    break;
                case 5: {
                        if (value is null) {
                            value = new global::Lorsalio.Server.ResourceEffectDefinition();
                            ProtoReader.NoteObject(value, source);
                        }
                        var list = value.maxLevel;
                        if (list is null) {
                            list = new List<int>();
                        }
                        if (source.WireType != WireType.String) {
                            int field = source.FieldNumber;
                            do {
                                list.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(field));
                        }
                        else {
                            var token = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                                list.Add(source.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, source);
                        }
                    }
                    break;
                case 6: {
                        if (value is null) {
                            value = new global::Lorsalio.Server.ResourceEffectDefinition();
                            ProtoReader.NoteObject(value, source);
                        }
                        var list = value.chance;
                        if (list is null) {
                            list = new List<float>();
                        }
                        if (source.WireType != WireType.String) {
                            int field = source.FieldNumber;
                            do {
                                // Floats use a fixed 4-byte little-endian encoding, so every
                                // element consumes exactly four bytes, whatever its value.
                                list.Add(source.ReadSingle());
                            }
                            while (source.TryReadFieldHeader(field));
                        }
                        else {
                            var token = ProtoReader.StartSubItem(source);
                            // In the packed form, the block holds raw 4-byte floats with no
                            // separators. An 8-byte block therefore yields exactly two entries.
                            while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, source)) {
                                list.Add(source.ReadSingle());
                            }
                            ProtoReader.EndSubItem(token, source);
                        }
                    }
                    break;
                case 7: {
                        if (value is null) {
                            value = new global::Lorsalio.Server.ResourceEffectDefinition();
                            ProtoReader.NoteObject(value, source);
                        }
                        var list = value.baseFactor;
                        if (list is null) {
                            list = new List<float>();
                        }
                        if (source.WireType != WireType.String) {
                            int field = source.FieldNumber;
                            do {
                                list.Add(source.ReadSingle());
                            }
                            while (source.TryReadFieldHeader(field));
                        }
                        else {
                            var token = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, source)) {
                                list.Add(source.ReadSingle());
                            }
                            ProtoReader.EndSubItem(token, source);
                        }
                    }
                    break;
                case 8: {
                        if (value is null) {
                            value = new global::Lorsalio.Server.ResourceEffectDefinition();
                            ProtoReader.NoteObject(value, source);
                        }
                        var list = value.group;
                        if (list is null) {
                            list = new List<int>();
                        }
                        if (source.WireType != WireType.String) {
                            int field = source.FieldNumber;
                            do {
                                // Like the other int lists except field 2, these elements are
                                // plain varints with no zigzag decoding.
                                list.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(field));
                        }
                        else {
                            var token = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                                list.Add(source.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, source);
                        }
                    }
                    break;
                default:
                    // The default case handles unknown field numbers, which are not dropped.
                    // AppendExtensionData copies the raw field into the object's extension store,
                    // and ProtoWriter.AppendExtensionData re-emits it when the object is written,
                    // so data from newer schemas survives a read–write round trip.
                    if (value is null) {
                        value = new global::Lorsalio.Server.ResourceEffectDefinition();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData(value);
                    break;
                }
            }
            // This handles a message with no fields at all. The loop never ran, so the caller
            // still needs a fresh instance here rather than null.
            if (value is null) {
                value = new global::Lorsalio.Server.ResourceEffectDefinition();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// Writes a ResourceInventoryInfo, omitting scalars that equal their default. A reader that
        /// sees no tag leaves the target field at its existing or constructed value. This means a
        /// stored 0 and an absent field look the same on the wire.
        /// </summary>
        private static void Write(global::Lorsalio.Server.ResourceInventoryInfo value, ProtoWriter sink) {
            // Only the exact type is accepted. An instance of a derived class throws instead of
            // being written silently as its base, because the wire format here has no way to
            // record the subclass.
            if (value.GetType() != typeof(global::Lorsalio.Server.ResourceInventoryInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ResourceInventoryInfo), value.GetType());
            int x_type = value.type;
            if (x_type != default(int)) {
                // The type field is zigzag-encoded, matching the SignedVariant hint in the Read
                // below. For example, -2 is sent as varint 3, and 1 as varint 2.
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, sink);
                ProtoWriter.WriteInt32(x_type, sink);
            }
            int x_amount = value.amount;
            if (x_amount != default(int)) {
                // With plain Variant encoding, a negative int is sign-extended to 64 bits. It
                // therefore takes ten bytes on the wire, whereas zigzag would make small negative
                // values short.
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, sink);
                ProtoWriter.WriteInt32(x_amount, sink);
            }
            int x_msUntilNextTick = value.msUntilNextTick;
            if (x_msUntilNextTick != default(int)) {
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, sink);
                ProtoWriter.WriteInt32(x_msUntilNextTick, sink);
            }
            // The long value is written as a plain varint. The Read reads it back with ReadInt64,
            // so the full 64-bit range round-trips.
            long x_lastUpdate = value.lastUpdate;
            if (x_lastUpdate != default(long)) {
                ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, sink);
                ProtoWriter.WriteInt64(x_lastUpdate, sink);
            }
            var x_levels = value.levels;
            // Each level is written with its own header, in unpacked form. The Read accepts this
            // form and the packed form too.
            if (x_levels is not null) {
                foreach (var item in x_levels) {
                    ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, sink);
                    ProtoWriter.WriteInt32(item, sink);
                }
            }
            // Unknown fields captured by an earlier Read are written last, after all known fields.
            ProtoWriter.AppendExtensionData(value, sink);
        }
        /// <summary>
        /// Reads a ResourceInventoryInfo using the same lazy-creation and unknown-field handling as
        /// the other Read overloads. Scalar fields simply overwrite the existing value, so if a tag
        /// repeats, the last occurrence wins.
        /// </summary>
        private static global::Lorsalio.Server.ResourceInventoryInfo Read(global::Lorsalio.Server.ResourceInventoryInfo value, ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                case 1:
                    if (value is null) {
                        value = new global::Lorsalio.Server.ResourceInventoryInfo();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int x_type = source.ReadInt32();
                    value.type = x_type;
                    break;
                case 2:
                    if (value is null) {
                        value = new global::Lorsalio.Server.ResourceInventoryInfo();
                        ProtoReader.NoteObject(value, source);
                    }
                    // This field has no hint, so the reader treats it as a plain varint, matching
                    // the Variant header the Write uses for field 2.
                    global::System.Int32 x_amount = source.ReadInt32();
                    value.amount = x_amount;
                    break;
                case 3:
                    if (value is null) {
                        value = new global::Lorsalio.Server.ResourceInventoryInfo();
                        ProtoReader.NoteObject(value, source);
                    }
                    global::System.Int32 x_msUntilNextTick = source.ReadInt32();
                    value.msUntilNextTick = x_msUntilNextTick;
                    break;
                case 4:
                    if (value is null) {
                        value = new global::Lorsalio.Server.ResourceInventoryInfo();
                        ProtoReader.NoteObject(value, source);
                    }
                    // ReadInt64 matches the WriteInt64 call above. Reading this field as Int32
                    // would fail for timestamps beyond the int range.
                    global::System.Int64 x_lastUpdate = source.ReadInt64();
                    value.lastUpdate = x_lastUpdate;
                    break;
                case 5: {
                        if (value is null) {
                            value = new global::Lorsalio.Server.ResourceInventoryInfo();
                            ProtoReader.NoteObject(value, source);
                        }
                        var list = value.levels;
                        if (list is null) {
                            list = new List<int>();
                        }
                        // As in ResourceEffectDefinition, levels may arrive as separate tags or as
                        // one packed block. Both forms append to the same list in wire order.
                        if (source.WireType != WireType.String) {
                            int field = source.FieldNumber;
                            do {
                                list.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(field));
                        }
                        else {
                            var token = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                                list.Add(source.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, source);
                        }
                    }
                    break;
                default:
                    if (value is null) {
                        value = new global::Lorsalio.Server.ResourceInventoryInfo();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData(value);
                    break;
                }
            }
            if (value is null) {
                value = new global::Lorsalio.Server.ResourceInventoryInfo();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// Writes a ResourceSpeedupDefinition as two optional ints. The type is zigzag-encoded and
        /// the time is a plain varint, and each is skipped when it is zero.
        /// </summary>
        private static void Write(global::Lorsalio.Server.ResourceSpeedupDefinition value, ProtoWriter sink) {
            if (value.GetType() != typeof(global::Lorsalio.Server.ResourceSpeedupDefinition)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ResourceSpeedupDefinition), value.GetType());
            int x_type = value.type;
            if (x_type != default(int)) {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, sink);
                ProtoWriter.WriteInt32(x_type, sink);
            }
            int x_time = value.time;
            if (x_time != default(int)) {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, sink);
                ProtoWriter.WriteInt32(x_time, sink);
            }
            ProtoWriter.AppendExtensionData(value, sink);
        }
        /// <summary>
        /// Reads a ResourceSpeedupDefinition back. Field 1 needs the zigzag hint to match the
        /// Write, while field 2 is read as a plain varint.
        /// </summary>
        private static global::Lorsalio.Server.ResourceSpeedupDefinition Read(global::Lorsalio.Server.ResourceSpeedupDefinition value, ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                case 1:
                    if (value is null) {
                        value = new global::Lorsalio.Server.ResourceSpeedupDefinition();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int x_type = source.ReadInt32();
                    value.type = x_type;
                    break;
                case 2:
                    if (value is null) {
                        value = new global::Lorsalio.Server.ResourceSpeedupDefinition();
                        ProtoReader.NoteObject(value, source);
                    }
                    global::System.Int32 x_time = source.ReadInt32();
                    value.time = x_time;
                    break;
                default:
                    if (value is null) {
                        value = new global::Lorsalio.Server.ResourceSpeedupDefinition();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData(value);
                    break;
                }
            }
            if (value is null) {
                value = new global::Lorsalio.Server.ResourceSpeedupDefinition();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// Writes SetAllianceDisplayOptions. Here language is zigzag-encoded, the two strings are
        /// skipped when null or empty, and emblem is written as a nested length-delimited message
        /// when present.
        /// </summary>
        private static void Write(global::Lorsalio.Server.SetAllianceDisplayOptions value, ProtoWriter sink) {
            if (value.GetType() != typeof(global::Lorsalio.Server.SetAllianceDisplayOptions)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SetAllianceDisplayOptions), value.GetType());
            int x_language = value.language;
            if (x_language != default(int)) {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, sink);
                ProtoWriter.WriteInt32(x_language, sink);
            }
            var x_tagLine = value.tagLine;
            // A null string and an empty string are both left off the wire. A reader therefore
            // sees both of them as an absent field.
            if (x_tagLine is not null && x_tagLine != "") {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, sink);
                ProtoWriter.WriteString(x_tagLine, sink);
            }
            var x_emblem = value.emblem;
            if (x_emblem is not null) {
                // A nested message uses the String (length-delimited) wire type. StartSubItem
                // reserves room for the length prefix, the overload for the emblem's type writes
                // its body, and EndSubItem fills in the final length. These three calls must stay
                // in this order and be paired.
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, sink);
                var token = ProtoWriter.StartSubItem(x_emblem, sink);
                Write(x_emblem, sink);
                ProtoWriter.EndSubItem(token, sink);
            }
            var x_bio = value.bio;
            if (x_bio is not null && x_bio != "") {
                ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, sink);
                ProtoWriter.WriteString(x_bio, sink);
            }
            ProtoWriter.AppendExtensionData(value, sink);
        }
        /// <summary>
        /// Reads SetAllianceDisplayOptions. Strings and the nested emblem are assigned only when
        /// the read gives a non-null result, so an existing value is not cleared to null.
        /// </summary>
        private static global::Lorsalio.Server.SetAllianceDisplayOptions Read(global::Lorsalio.Server.SetAllianceDisplayOptions value, ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                case 1:
                    if (value is null) {
                        value = new global::Lorsalio.Server.SetAllianceDisplayOptions();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int x_language = source.ReadInt32();
                    value.language = x_language;
                    break;
                case 2:
                    if (value is null) {
                        value = new global::Lorsalio.Server.SetAllianceDisplayOptions();
                        ProtoReader.NoteObject(value, source);
                    }
                    string x_tagLine = source.ReadString();
                    // ReadString gives the decoded UTF-8 text of the length-delimited field. The
                    // null check keeps the existing tagLine whenever no string is produced.
                    if (x_tagLine is not null) value.tagLine = x_tagLine;
                    break;
                case 3:
                    if (value is null) {
                        value = new global::Lorsalio.Server.SetAllianceDisplayOptions();
                        ProtoReader.NoteObject(value, source);
                    }
                    // The current emblem, which may be null, is passed to the nested Read. If one
                    // exists, the incoming fields are merged into that same instance rather than
                    // into a new one. The EndSubItem call checks that the nested read stopped
                    // exactly at the sub-item's length.
                    var tmp_emblem = value.emblem;
                    var token_emblem = ProtoReader.StartSubItem(source);
                    var x_emblem = Read(tmp_emblem, source);
                    ProtoReader.EndSubItem(token_emblem, source);
                    if (x_emblem is not null) value.emblem = x_emblem;
                    break;
                case 4:
                    if (value is null) {
                        value = new global::Lorsalio.Server.SetAllianceDisplayOptions();
                        ProtoReader.NoteObject(value, source);
                    }
                    string x_bio = source.ReadString();
                    if (x_bio is not null) value.bio = x_bio;
                    break;
                default:
                    if (value is null) {
                        value = new global::Lorsalio.Server.SetAllianceDisplayOptions();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData(value);
                    break;
                }
            }
            if (value is null) {
                value = new global::Lorsalio.Server.SetAllianceDisplayOptions();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// Writes each join prerequisite as its own field-1 entry, in list order. Every entry is a
        /// separately length-prefixed nested message, because messages cannot be packed.
        /// </summary>
        private static void Write(global::Lorsalio.Server.SetAllianceJoinPrerequisites value, ProtoWriter sink) {
            if (value.GetType() != typeof(global::Lorsalio.Server.SetAllianceJoinPrerequisites)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SetAllianceJoinPrerequisites), value.GetType());
            var x_joinPrerequisites = value.joinPrerequisites;
            if (x_joinPrerequisites is not null) {
                foreach (var item in x_joinPrerequisites) {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, sink);
                    var token = ProtoWriter.StartSubItem(item, sink);
                    Write(item, sink);
                    ProtoWriter.EndSubItem(token, sink);
                }
            }
            ProtoWriter.AppendExtensionData(value, sink);
        }
        /// <summary>
        /// Reads SetAllianceJoinPrerequisites, where the only known field is the repeated nested
        /// message in field 1.
        /// </summary>
        private static global::Lorsalio.Server.SetAllianceJoinPrerequisites Read(global::Lorsalio.Server.SetAllianceJoinPrerequisites value, ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                case 1: {
                        if (value is null) {
                            value = new global::Lorsalio.Server.SetAllianceJoinPrerequisites();
                            ProtoReader.NoteObject(value, source);
                        }
                        var list = value.joinPrerequisites;
                        if (list is null) {
                            list = new List<global::Lorsalio.Server.Prerequisite>();
                        }
                        // Consecutive field-1 entries are consumed in one pass by
                        // TryReadFieldHeader, in the same way as the unpacked scalar lists. Later
                        // non-adjacent runs of field 1 come back through the outer loop and append
                        // further elements.
                        int field = source.FieldNumber;
                        do {
                            var token = ProtoReader.StartSubItem(source);
                            // Passing null makes the nested Read create a new Prerequisite for
                            // every element, so elements are never merged with one another.
                            // Because that Read returns a fresh instance even for an empty
                            // sub-message, only non-null elements are added.
                            var arg_list = Read((global::Lorsalio.Server.Prerequisite)null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(arg_list);
                        }
                        while (source.TryReadFieldHeader(field));
                    }
                    break;
                default:
                    if (value is null) {
                        value = new global::Lorsalio.Server.SetAllianceJoinPrerequisites();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData(value);
                    break;
                }
            }
            if (value is null) {
                value = new global::Lorsalio.Server.SetAllianceJoinPrerequisites();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// Writes SetBookmarkName. Unlike the strings in SetAllianceDisplayOptions, these are
        /// skipped only when null, so an empty string is still sent as a zero-length field and read
        /// back as an empty string.
        /// </summary>
        private static void Write(global::Lorsalio.Server.SetBookmarkName value, ProtoWriter sink) {
            if (value.GetType() != typeof(global::Lorsalio.Server.SetBookmarkName)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SetBookmarkName), value.GetType());
            var x_bookmarkId = value.bookmarkId;
            if (x_bookmarkId is not null) {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, sink);
                ProtoWriter.WriteString(x_bookmarkId, sink);
            }
            var x_bookmarkName = value.bookmarkName;
            if (x_bookmarkName is not null) {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, sink);
                ProtoWriter.WriteString(x_bookmarkName, sink);
            }
            ProtoWriter.AppendExtensionData(value, sink);
        }
        /// <summary>
        /// Reads SetBookmarkName. Each string field replaces the current value, and if a tag
        /// repeats, the last occurrence wins.
        /// </summary>
        private static global::Lorsalio.Server.SetBookmarkName Read(global::Lorsalio.Server.SetBookmarkName value, ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                case 1:
                    if (value is null) {
                        value = new global::Lorsalio.Server.SetBookmarkName();
                        ProtoReader.NoteObject(value, source);
                    }
                    string x_bookmarkId = source.ReadString();
                    if (x_bookmarkId is not null) value.bookmarkId = x_bookmarkId;
                    break;
                case 2:
                    if (value is null) {
                        value = new global::Lorsalio.Server.SetBookmarkName();
                        ProtoReader.NoteObject(value, source);
                    }
                    string x_bookmarkName = source.ReadString();
                    if (x_bookmarkName is not null) value.bookmarkName = x_bookmarkName;
                    break;
                default:
                    if (value is null) {
                        value = new global::Lorsalio.Server.SetBookmarkName();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData(value);
                    break;
                }
            }
            if (value is null) {
                value = new global::Lorsalio.Server.SetBookmarkName();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// Writes SetNotificationSetting with no default checks. All three fields are always
        /// emitted, even a category of 0 and false flags, so a reader can always see their values
        /// on the wire.
        /// </summary>
        private static void Write(global::Lorsalio.Server.SetNotificationSetting value, ProtoWriter sink) {
            if (value.GetType() != typeof(global::Lorsalio.Server.SetNotificationSetting)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SetNotificationSetting), value.GetType());
            var x_category = value.category;
            // The category is zigzag-encoded, and the SignedVariant hint in the Read below relies
            // on this.
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, sink);
            ProtoWriter.WriteInt32(x_category, sink);
            var x_receiveOnline = value.receiveOnline;
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, sink);
            // A bool is encoded as a one-byte varint, with true as 1 and false as 0.
            ProtoWriter.WriteBoolean(x_receiveOnline, sink);
            var x_receiveOffline = value.receiveOffline;
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, sink);
            ProtoWriter.WriteBoolean(x_receiveOffline, sink);
            ProtoWriter.AppendExtensionData(value, sink);
        }
        /// <summary>
        /// Reads SetNotificationSetting. Each field overwrites the current value, and a missing
        /// field leaves whatever the passed instance or a new instance holds.
        /// </summary>
        private static global::Lorsalio.Server.SetNotificationSetting Read(global::Lorsalio.Server.SetNotificationSetting value, ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                case 1:
                    if (value is null) {
                        value = new global::Lorsalio.Server.SetNotificationSetting();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int x_category = source.ReadInt32();
                    value.category = x_category;
                    break;
                case 2:
                    if (value is null) {
                        value = new global::Lorsalio.Server.SetNotificationSetting();
                        ProtoReader.NoteObject(value, source);
                    }
                    // ReadBoolean treats any non-zero varint as true, so a value written by
                    // another encoder that is not exactly 1 still reads as true.
                    bool x_receiveOnline = source.ReadBoolean();
                    value.receiveOnline = x_receiveOnline;
                    break;
                case 3:
                    if (value is null) {
                        value = new global::Lorsalio.Server.SetNotificationSetting();
                        ProtoReader.NoteObject(value, source);
                    }
                    bool x_receiveOffline = source.ReadBoolean();
                    value.receiveOffline = x_receiveOffline;
                    break;
                default:
                    if (value is null) {
                        value = new global::Lorsalio.Server.SetNotificationSetting();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData(value);
                    break;
                }
            }
            // If the message had no fields, a default instance is returned. Its flags and category
            // take their constructed values rather than anything from the wire.
            if (value is null) {
                value = new global::Lorsalio.Server.SetNotificationSetting();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE0079, IDE1006
