/*
 * Serializes the Base family of server records with protobuf-net. Each record is written field by
 * field, with a fixed field number and wire type for every member. Write methods emit fields in
 * ascending order and skip many members at their default value. Nested records are written as
 * length-delimited blocks by calling the Write overload for their type. Read methods walk field
 * headers in whatever order they arrive, create the target object on first use, merge values into
 * it, and keep unknown fields as extension data. The field number and wire type in each Write must
 * match the case that reads it, or values decode wrongly.
 */
using System;


namespace Lorsalio {
    public sealed partial class ServerSerializer : ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Writes the Base's members as fields 1 to 21 in ascending order. Numeric members other
        /// than baseType are skipped when zero, and strings are skipped when null or empty, so a
        /// default-valued member adds no bytes. For a skipped field, Read leaves whatever value the
        /// target object already holds.
        /// </summary>
        private static void Write(global::Lorsalio.Server.Base obj, ProtoBuf.ProtoWriter writer) {
            // Only the exact Base type is accepted. A derived instance throws through
            // ThrowUnexpectedSubtype rather than being written as a plain Base.
            if(obj.GetType() != typeof(global::Lorsalio.Server.Base)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Base), obj.GetType());
            string val = obj.baseId;
            if (val != null) {
                // An empty string is treated like null and not written. A reader therefore cannot
                // tell an empty baseId from a null one; both arrive as an absent field 1.
                if (val != "") {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
            }
            global::Lorsalio.Server.Coord sub = obj.location;
            if (sub != null) {
                // Nested records use WireType.String, which is a length-delimited block.
                // StartSubItem opens the block, the Coord overload of Write fills the body, and
                // EndSubItem closes it with the length. These three calls must stay paired in this
                // order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(sub, writer);
                Write(sub, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // baseType has no zero check, so field 3 appears in every Base record even when its
            // value is 0.
            int val0 = obj.baseType;
            // SignedVariant zigzag-encodes the value: 0→0, -1→1, 1→2, -2→3, so small negative
            // numbers stay one byte long. The Read case for field 3 must call Hint(SignedVariant);
            // without it, a stored 1 would read back as 2.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
            int val1 = obj.scaffoldingType;
            if (val1 != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
            }
            System.Collections.Generic.List<string> list = obj.squadIds;
            if (list != null) {
                // Each element is written as its own field-5 record rather than as one packed
                // block. An empty list writes nothing, so on the wire it looks the same as a null
                // list.
                foreach(string val2 in list) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val2, writer);
                }
            }
            int val3 = obj.upgradeLevel;
            if (val3 != 0) {
                // Fields 6, 7, 8 and 14 to 16 use plain Variant, and their Read cases give no
                // hint. A negative value here is sign-extended to a ten-byte varint, whereas
                // SignedVariant writes -1 as a single byte.
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
            }
            int val4 = obj.hitPoints;
            if (val4 != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val4, writer);
            }
            int val5 = obj.fieldHPBoost;
            if (val5 != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val5, writer);
            }
            int val6 = obj.state;
            if (val6 != 0) {
                // state, maxHitPoints and raceRestriction use SignedVariant like baseType, and
                // each has a matching Hint in Read.
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.SignedVariant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val6, writer);
            }
            string val7 = obj.entityId;
            if (val7 != null) {
                if (val7 != "") {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val7, writer);
                }
            }
            // task and captureTask both go through the Task overload of Write. They use separate
            // field numbers, 11 and 13, so Read can put each back into its own member.
            if (obj.task != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(obj.task, writer);
                Write(obj.task, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
            }
            string val8 = obj.name;
            if (val8 != null) {
                if (val8 != "") {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val8, writer);
                }
            }
            if (obj.captureTask != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(obj.captureTask, writer);
                Write(obj.captureTask, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
            }
            int val9 = obj.subType;
            if (val9 != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val9, writer);
            }
            int val10 = obj.privacyType;
            if (val10 != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val10, writer);
            }
            int val11 = obj.maximumAllowableSquads;
            if (val11 != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val11, writer);
            }
            int val12 = obj.maxHitPoints;
            if (val12 != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.SignedVariant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val12, writer);
            }
            // The two long members are plain varints written with WriteInt64. Their Read cases use
            // ReadInt64 with no hint.
            long val13 = obj.lastHitPointUpdate;
            if (val13 != 0L) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(val13, writer);
            }
            long val14 = obj.unroutedTime;
            if (val14 != 0L) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(val14, writer);
            }
            string val15 = obj.playerId;
            if (val15 != null) {
                if (val15 != "") {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val15, writer);
                }
            }
            int val16 = obj.raceRestriction;
            if (val16 != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.SignedVariant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val16, writer);
            }
            // Unknown fields that Read stored in the object's extension data are written back
            // here, after all known fields. This keeps fields this model does not define through a
            // read-then-write round trip.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads fields until ReadFieldHeader returns 0, which marks the end of the record or of
        /// the current nested block. If obj is passed in, values are merged into it: members whose
        /// field is absent keep their current values. A scalar field seen twice ends up with the
        /// last value read.
        /// </summary>
        private static global::Lorsalio.Server.Base Read(global::Lorsalio.Server.Base obj, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        // The instance is created on the first field, and NoteObject registers it
                        // with the reader for reference tracking. The same guard repeats in every
                        // case because any field may come first.
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                        {
                            // A field that is present overwrites the member even when it holds an
                            // empty string, because only a null result is ignored.
                            string val = reader.ReadString();
                            if(val != null ) obj.baseId = val;
                        }
                        break;
                    case 2: {
                            if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                            // The current location is handed to the Coord reader so an existing
                            // Coord can be filled in place. The result is assigned back only when
                            // it is non-null.
                            global::Lorsalio.Server.Coord tmp = obj.location;
                            // StartSubItem limits the reader to the length of this nested block,
                            // so the inner Read loop stops at the block's end. EndSubItem then
                            // releases that limit and resumes the outer record.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::Lorsalio.Server.Coord tmp2 = Read(tmp, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            global::Lorsalio.Server.Coord val0 = tmp2;
                            if(val0 != null ) obj.location = val0;
                        }
                        break;
                    case 3:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                        // The hint makes ReadInt32 undo the zigzag encoding the writer used for
                        // field 3. For example, a wire value of 3 is read as -2.
                        reader.Hint(ProtoBuf.WireType.SignedVariant);
                        {
                            int val = reader.ReadInt32();
                            obj.baseType = val;
                        }
                        break;
                    case 4:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                        reader.Hint(ProtoBuf.WireType.SignedVariant);
                        {
                            int val = reader.ReadInt32();
                            obj.scaffoldingType = val;
                        }
                        break;
                    case 5:
                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader);
                        {
                            // The list is taken from the object, and a new List is created when
                            // squadIds is null. Each string read is added to this local list
                            // variable.
                            System.Collections.Generic.List<string> list = obj.squadIds;
                            if (list == null) { list = new System.Collections.Generic.List<string>(); }
                            // FieldNumber stays at 5, so TryReadFieldHeader consumes the next
                            // header only if it is also field 5. A run of consecutive field-5
                            // records is read in one pass. A field 5 that appears after another
                            // field enters this case again.
                            int read = reader.FieldNumber;
                            do {
                                list.Add(reader.ReadString());
                            } while(reader.TryReadFieldHeader(read));
                        }
                        break;
                    case 6:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                        {
                            // No hint is given, because the writer used plain Variant for field 6
                            // and the raw varint is read as is.
                            int val = reader.ReadInt32();
                            obj.upgradeLevel = val;
                        }
                        break;
                    case 7:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                        {
                            int val = reader.ReadInt32();
                            obj.hitPoints = val;
                        }
                        break;
                    case 8:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                        {
                            int val = reader.ReadInt32();
                            obj.fieldHPBoost = val;
                        }
                        break;
                    case 9:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                        // This hint matches the SignedVariant write of state. The same holds for
                        // maxHitPoints in case 17 and raceRestriction in case 21.
                        reader.Hint(ProtoBuf.WireType.SignedVariant);
                        {
                            int val = reader.ReadInt32();
                            obj.state = val;
                        }
                        break;
                    case 10:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                        {
                            string val = reader.ReadString();
                            if(val != null ) obj.entityId = val;
                        }
                        break;
                    case 11: {
                            if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                            global::Lorsalio.Server.Task tmp = obj.task;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // The existing task is passed in so the Task reader can merge into it.
                            // Case 13 does the same with captureTask, under its own field number.
                            global::Lorsalio.Server.Task tmp2 = Read(tmp, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            global::Lorsalio.Server.Task val0 = tmp2;
                            if(val0 != null ) obj.task = val0;
                        }
                        break;
                    case 12:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                        {
                            string val = reader.ReadString();
                            if(val != null ) obj.name = val;
                        }
                        break;
                    case 13: {
                            if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                            global::Lorsalio.Server.Task tmp = obj.captureTask;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::Lorsalio.Server.Task tmp2 = Read(tmp, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            global::Lorsalio.Server.Task val0 = tmp2;
                            if(val0 != null ) obj.captureTask = val0;
                        }
                        break;
                    case 14:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                        {
                            int val = reader.ReadInt32();
                            obj.subType = val;
                        }
                        break;
                    case 15:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                        {
                            int val = reader.ReadInt32();
                            obj.privacyType = val;
                        }
                        break;
                    case 16:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                        {
                            int val = reader.ReadInt32();
                            obj.maximumAllowableSquads = val;
                        }
                        break;
                    case 17:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                        reader.Hint(ProtoBuf.WireType.SignedVariant);
                        {
                            int val = reader.ReadInt32();
                            obj.maxHitPoints = val;
                        }
                        break;
                    case 18:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                        {
                            long val = reader.ReadInt64();
                            obj.lastHitPointUpdate = val;
                        }
                        break;
                    case 19:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                        {
                            long val = reader.ReadInt64();
                            obj.unroutedTime = val;
                        }
                        break;
                    case 20:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                        {
                            string val = reader.ReadString();
                            if(val != null ) obj.playerId = val;
                        }
                        break;
                    case 21:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                        reader.Hint(ProtoBuf.WireType.SignedVariant);
                        {
                            int val = reader.ReadInt32();
                            obj.raceRestriction = val;
                        }
                        break;
                    // Unrecognized field numbers are not dropped. They are copied into the
                    // object's extension data, and Write appends them again unchanged.
                    default:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            // An empty record returns header 0 at once and never enters the loop. This line then
            // creates a default Base, so Read never returns null.
            if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Base(), reader); }
            return obj;
        }
        /// <summary>
        /// Writes two fields. baseId goes to field 1 whenever it is non-null, including the empty
        /// string, unlike Base, which skips empty strings. endTime goes to field 2 every time, even
        /// when it is 0.
        /// </summary>
        private static void Write(global::Lorsalio.Server.BaseCaptureTask obj, ProtoBuf.ProtoWriter writer) {
            if(obj.GetType() != typeof(global::Lorsalio.Server.BaseCaptureTask)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.BaseCaptureTask), obj.GetType());
            string val = obj.baseId;
            if (val != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
            long val0 = obj.endTime;
            // endTime is a plain varint here, and the Read case for field 2 uses ReadInt64 with no
            // hint to match.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(val0, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Uses the same create-on-first-field and merge loop as the Base reader, with one case
        /// each for baseId and endTime. An empty block returns a default BaseCaptureTask.
        /// </summary>
        private static global::Lorsalio.Server.BaseCaptureTask Read(global::Lorsalio.Server.BaseCaptureTask obj, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BaseCaptureTask(), reader); }
                        {
                            string val = reader.ReadString();
                            // An empty string read here replaces any earlier baseId, because only
                            // a null result is ignored.
                            if(val != null ) obj.baseId = val;
                        }
                        break;
                    case 2:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BaseCaptureTask(), reader); }
                        {
                            long val = reader.ReadInt64();
                            obj.endTime = val;
                        }
                        break;
                    default:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BaseCaptureTask(), reader); }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BaseCaptureTask(), reader); }
            return obj;
        }
        /// <summary>
        /// Writes location as a nested Coord in field 1, then tileId and baseId as strings in
        /// fields 2 and 3. The strings are skipped only when null, so an empty string becomes a
        /// zero-length field.
        /// </summary>
        private static void Write(global::Lorsalio.Server.BaseReport obj, ProtoBuf.ProtoWriter writer) {
            if(obj.GetType() != typeof(global::Lorsalio.Server.BaseReport)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.BaseReport), obj.GetType());
            global::Lorsalio.Server.Coord sub = obj.location;
            if (sub != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(sub, writer);
                Write(sub, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            string val = obj.tileId;
            if (val != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
            string val0 = obj.baseId;
            if (val0 != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val0, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads the three BaseReport fields in any order. A string field that appears twice keeps
        /// the later value. A location field that appears again passes the Coord already held back
        /// to the Coord reader.
        /// </summary>
        private static global::Lorsalio.Server.BaseReport Read(global::Lorsalio.Server.BaseReport obj, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1: {
                            if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BaseReport(), reader); }
                            global::Lorsalio.Server.Coord tmp = obj.location;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // The Coord reader runs inside this block's length limit, so it cannot
                            // consume tileId or baseId that follow it.
                            global::Lorsalio.Server.Coord tmp2 = Read(tmp, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            global::Lorsalio.Server.Coord val = tmp2;
                            if(val != null ) obj.location = val;
                        }
                        break;
                    case 2:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BaseReport(), reader); }
                        {
                            string val = reader.ReadString();
                            if(val != null ) obj.tileId = val;
                        }
                        break;
                    case 3:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BaseReport(), reader); }
                        {
                            string val = reader.ReadString();
                            if(val != null ) obj.baseId = val;
                        }
                        break;
                    default:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BaseReport(), reader); }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            // A zero-length BaseReport block still yields an object whose fields are all at their
            // defaults.
            if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BaseReport(), reader); }
            return obj;
        }
        /// <summary>
        /// Both fields are always written, even when zero. uniqueId is a fixed 4-byte value and value
        /// is plain Variant, and each has a matching reader.
        /// </summary>
        private static void Write(global::Lorsalio.Server.BaseSubTypes obj, ProtoBuf.ProtoWriter writer) {
            if(obj.GetType() != typeof(global::Lorsalio.Server.BaseSubTypes)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.BaseSubTypes), obj.GetType());
            int val = obj.uniqueId;
            // Fixed32 gives negative uniqueIds the same four bytes as positive ones. A plain
            // varint would need ten bytes for a negative value and fewer for a small positive one.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            int val0 = obj.value;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Both fields are optional on input even though the writer always emits them. An absent
        /// field leaves the member at its existing value, or at the type's default for a new
        /// object.
        /// </summary>
        private static global::Lorsalio.Server.BaseSubTypes Read(global::Lorsalio.Server.BaseSubTypes obj, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BaseSubTypes(), reader); }
                        // Must match the Fixed32 used for field 1 in the writer.
                        reader.Hint(ProtoBuf.WireType.Fixed32);
                        {
                            int val = reader.ReadInt32();
                            obj.uniqueId = val;
                        }
                        break;
                    case 2:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BaseSubTypes(), reader); }
                        {
                            // Field 2 is a plain varint on both sides, so no hint is needed.
                            int val = reader.ReadInt32();
                            obj.value = val;
                        }
                        break;
                    default:
                        if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BaseSubTypes(), reader); }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if(obj == null) { ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BaseSubTypes(), reader); }
            return obj;
        }
        /// <summary>
        /// Some members are always written: baseType, privacyType, isBuilding, fieldHPBoost,
        /// despawnTime and baseSubType. The others are skipped at their defaults. A tile with every
        /// member at its default still produces fields 2, 4, 7, 8, 9 and 10.
        /// </summary>
        private static void Write(global::Lorsalio.Server.BaseTileData obj, ProtoBuf.ProtoWriter writer) {
            if(obj.GetType() != typeof(global::Lorsalio.Server.BaseTileData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.BaseTileData), obj.GetType());
            // baseId is skipped only when null. privacyId and playerId below are also skipped when
            // empty.
            string val = obj.baseId;
            if (val != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
            int val0 = obj.baseType;
            // baseType is zigzag-encoded here, as in Base. privacyType in field 4 is a plain
            // varint.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val0, writer);
            string val1 = obj.privacyId;
            if (val1 != null) {
                if (val1 != "") {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val1, writer);
                }
            }
            int val2 = obj.privacyType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
            int val3 = obj.baseLevel;
            if (val3 != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
            }
            // alternateVersion is written only when true, as varint 1. isBuilding below is written
            // every time, so false appears as varint 0.
            bool val4 = obj.alternateVersion;
            if (val4) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(val4, writer);
            }
            bool val5 = obj.isBuilding;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(val5, writer);
            int val6 = obj.fieldHPBoost;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val6, writer);
            // despawnTime is a long written as a plain varint even when it is zero.
            long val7 = obj.despawnTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(val7, writer);
            int val8 = obj.baseSubType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val8, writer);
            // Field numbers jump from 10 to 12. The hit-point pair uses SignedVariant and is left
            // out when zero.
            int val9 = obj.baseHitPoints;
            if (val9 != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.SignedVariant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val9, writer);
            }
            int val10 = obj.maxBaseHitPoints;
            if (val10 != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.SignedVariant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val10, writer);
            }
            string val11 = obj.playerId;
            if (val11 != null) {
                if (val11 != "") {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(val11, writer);
                }
            }
            // raceRestriction is zigzag-encoded and skipped when zero, as it is in Base.
            int val12 = obj.raceRestriction;
            if (val12 != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.SignedVariant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val12, writer);
            }
            // Extension data is appended last, after field 15, so any unknown fields kept on the
            // object follow all known ones.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
