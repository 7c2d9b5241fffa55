/*
 * Converts arena contest, contest loot, report page, contest list, arena rule and ark deployment
 * objects to and from the protocol buffer wire format, as part of a protobuf-net TypeModel spread
 * over partial class files. Each Read loops over field headers until the reader reports the end of
 * the current message, and dispatches on the field number. Each Write emits its known fields in
 * ascending field-number order and then appends any preserved unknown fields. Nested messages and
 * list elements are handled by wrapping a call to the matching Read or Write overload in
 * StartSubItem and EndSubItem. This is how ArenaContestsResult recurses into
 * ArenaContestDefinition, which in turn recurses into its loot, labels and images. Target objects
 * are created lazily and registered with NoteObject before any field is stored into them.
 */
namespace Lorsalio
{
    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel

    {

        /// <summary>
        /// Deserializes an ArenaContestDefinition. When obj is passed in, incoming fields are
        /// merged into it; otherwise a new instance is built on the first field seen.
        /// ReadFieldHeader returns 0 when the enclosing message or sub-item ends, and that stops
        /// the loop. For a top-level call, that end is the end of the stream.
        /// </summary>
        static global::Lorsalio.Server.ArenaContestDefinition Read(global::Lorsalio.Server.ArenaContestDefinition obj, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1 : {
                            // The instance is created only on first use, so a caller-supplied obj
                            // is merged into rather than replaced. NoteObject registers the new
                            // instance with the reader's object tracking as soon as it exists,
                            // before any nested read runs.
                            if(obj == null) { global::Lorsalio.Server.ArenaContestDefinition newObj = new global::Lorsalio.Server.ArenaContestDefinition(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            string id = source.ReadString();
                            // A null string is not stored, so an existing id survives it. An empty
                            // string on the wire does overwrite the id, with "".
                            if(id != null) obj.id = id;
                            break;
                        }
                    case 2 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestDefinition newObj = new global::Lorsalio.Server.ArenaContestDefinition(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            // Hint(SignedVariant) makes ReadInt32 zigzag-decode a Variant-typed
                            // value. This matches how the writers in this class encode signed
                            // ints: wire 1 becomes -1, wire 2 becomes 1 and wire 4 becomes 2.
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int type = source.ReadInt32();
                            obj.type = type;
                            break;
                        }
                    case 3 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestDefinition newObj = new global::Lorsalio.Server.ArenaContestDefinition(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            // Uses the same zigzag decoding as type; for example, a wire value of
                            // 7 yields -4.
                            int npcSquads = source.ReadInt32();
                            obj.npcSquads = npcSquads;
                            break;
                        }
                    case 4 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestDefinition newObj = new global::Lorsalio.Server.ArenaContestDefinition(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            // Repeated message field. The existing list is reused when present,
                            // and a new List is made only when obj.label is null.
                            var tmp = obj.label;
                            if(tmp == null) tmp = new global::System.Collections.Generic.List<global::Lorsalio.Server.Label>();
                                                    // The current field number is captured so the
                                                    // do/while keeps consuming elements while the next
                                                    // header carries the same number. TryReadFieldHeader
                                                    // leaves any other header unread, so the outer loop
                                                    // can still dispatch it.
                                                    int fieldNumber = source.FieldNumber;
                        do {
                                                        // Each element is a length-delimited sub-message.
                                                        // StartSubItem limits the reader to that element's
                                                        // bytes, so the nested Read stops at the element's
                                                        // end. EndSubItem must follow to restore the outer
                                                        // limit before the next header is tried.
                                                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes the Label reader build a new element for every
                            // entry instead of merging into a previous one.
                            global::Lorsalio.Server.Label newChild = Read((global::Lorsalio.Server.Label)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            tmp.Add(newChild);
                        } while(source.TryReadFieldHeader(fieldNumber));
                                            break;
                        }
                    case 5 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestDefinition newObj = new global::Lorsalio.Server.ArenaContestDefinition(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            // Uses the same repeated sub-message pattern as label, here for Image
                            // elements under field 5.
                            var tmp = obj.image;
                            if(tmp == null) tmp = new global::System.Collections.Generic.List<global::Lorsalio.Server.Image>();
                                                    int fieldNumber = source.FieldNumber;
                        do {
                                                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each image is read into a new object because null is passed, then
                            // added once its sub-item is closed.
                            global::Lorsalio.Server.Image newChild = Read((global::Lorsalio.Server.Image)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            tmp.Add(newChild);
                        } while(source.TryReadFieldHeader(fieldNumber));
                                            break;
                        }
                    case 6 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestDefinition newObj = new global::Lorsalio.Server.ArenaContestDefinition(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            // Booleans are read as plain varints with no signed hint, unlike the
                            // int fields before them.
                            bool spreadsheetData = source.ReadBoolean();
                            obj.spreadsheetData = spreadsheetData;
                            break;
                        }
                    case 7 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestDefinition newObj = new global::Lorsalio.Server.ArenaContestDefinition(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            bool haveAttempted = source.ReadBoolean();
                            obj.haveAttempted = haveAttempted;
                            break;
                        }
                    case 8 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestDefinition newObj = new global::Lorsalio.Server.ArenaContestDefinition(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            bool haveWon = source.ReadBoolean();
                            obj.haveWon = haveWon;
                            break;
                        }
                    case 9 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestDefinition newObj = new global::Lorsalio.Server.ArenaContestDefinition(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            // Uses the same repeated sub-message pattern, for ArenaContestLoot
                            // entries under field 9, each decoded by the loot reader further down.
                            var tmp = obj.loot;
                            if(tmp == null) tmp = new global::System.Collections.Generic.List<global::Lorsalio.Server.ArenaContestLoot>();
                                                    int fieldNumber = source.FieldNumber;
                        do {
                                                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Lorsalio.Server.ArenaContestLoot newChild = Read((global::Lorsalio.Server.ArenaContestLoot)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            tmp.Add(newChild);
                        } while(source.TryReadFieldHeader(fieldNumber));
                                            break;
                        }
                    case 10 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestDefinition newObj = new global::Lorsalio.Server.ArenaContestDefinition(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            bool haveClaimedLoot = source.ReadBoolean();
                            obj.haveClaimedLoot = haveClaimedLoot;
                            break;
                        }
                    case 11 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestDefinition newObj = new global::Lorsalio.Server.ArenaContestDefinition(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            // Repeated strings reuse an existing list the same way as the message
                            // lists above.
                            var tmp = obj.battleLogIds;
                            if(tmp == null) tmp = new global::System.Collections.Generic.List<string>();
                                                    int fieldNumber = source.FieldNumber;
                        // Strings are read directly, one per matching header, with no sub-item
                        // bracketing, because a string is already length-prefixed on the wire.
                        do { tmp.Add(source.ReadString());
                        } while(source.TryReadFieldHeader(fieldNumber));
                                            break;
                        }
                    case 12 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestDefinition newObj = new global::Lorsalio.Server.ArenaContestDefinition(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            // Unlike type and npcSquads, sortOrder gets no Hint, so a Variant
                            // value is taken as a plain two's-complement varint. A negative value
                            // encoded that way occupies ten bytes on the wire instead of being
                            // zigzag-compressed.
                            int sortOrder = source.ReadInt32();
                            obj.sortOrder = sortOrder;
                            break;
                        }
                    default: {
                            // Unrecognised field numbers are not dropped. AppendExtensionData
                            // keeps the raw field on obj, and the Write methods below emit such
                            // stored data again after their known fields, so unknown fields
                            // survive a read-then-write round trip.
                            if(obj == null) { global::Lorsalio.Server.ArenaContestDefinition newObj = new global::Lorsalio.Server.ArenaContestDefinition(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            source.AppendExtensionData(obj);
                            break;
                        }
                }
            }

            // Reached only when the message had no fields at all. An empty payload therefore
            // yields a default instance instead of null, and callers never receive null from this
            // reader.
            if(obj == null) { global::Lorsalio.Server.ArenaContestDefinition newObj = new global::Lorsalio.Server.ArenaContestDefinition(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
            return obj;
        }

        /// <summary>
        /// Serializes an ArenaContestLoot. Each int field is written only when non-zero. An absent
        /// field reads back as the type's default, so zeros round-trip without using any bytes.
        /// </summary>
        static void Write(global::Lorsalio.Server.ArenaContestLoot obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted. A subclass instance makes ThrowUnexpectedSubtype
            // throw, because only the fields listed below would be emitted for it.
            if (obj.GetType() != typeof(global::Lorsalio.Server.ArenaContestLoot)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ArenaContestLoot), obj.GetType());
            }
            {
                int tmp = obj.resourceType;
                if (tmp != 0)
                {
                    // The header for field 1 with SignedVariant is the byte (1 << 3) | 0 = 8,
                    // since SignedVariant travels as a normal varint. The value is zigzag-encoded:
                    // a resourceType of -1 is written as varint 1, and 3 as varint 6.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                int tmp = obj.minAmount;
                if (tmp != 0)
                {
                    // The zero check above means minAmount 0 produces no bytes at all. Any
                    // non-zero value is zigzag-encoded under header byte 16.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                int tmp = obj.maxAmount;
                if (tmp != 0)
                {
                    // maxAmount follows the same rule under field 3, with header byte 24.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                // event is a C# keyword, so the member has to be written with the @ prefix.
                int tmp = obj.@event;
                if (tmp != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.SignedVariant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                int tmp = obj.importance;
                if (tmp != 0)
                {
                    // importance is the last known field. Field 5 gives header byte 40 before the
                    // zigzag value.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.SignedVariant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            // Unknown fields captured by an earlier Read are written after all known fields, so
            // the output keeps them even though this writer cannot interpret them.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Mirrors the writer above: fields 1 to 5 are zigzag-decoded ints. Any field the writer
        /// skipped for being 0 leaves the object's existing value in place. If a field number
        /// repeats, the later value overwrites the earlier one.
        /// </summary>
        static global::Lorsalio.Server.ArenaContestLoot Read(global::Lorsalio.Server.ArenaContestLoot obj, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestLoot newObj = new global::Lorsalio.Server.ArenaContestLoot(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            // The signed hint must match the SignedVariant used when writing.
                            // Without it, a -1 written as varint 1 would read back as 1.
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int resourceType = source.ReadInt32();
                            obj.resourceType = resourceType;
                            break;
                        }
                    case 2 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestLoot newObj = new global::Lorsalio.Server.ArenaContestLoot(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int minAmount = source.ReadInt32();
                            obj.minAmount = minAmount;
                            break;
                        }
                    case 3 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestLoot newObj = new global::Lorsalio.Server.ArenaContestLoot(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int maxAmount = source.ReadInt32();
                            obj.maxAmount = maxAmount;
                            break;
                        }
                    case 4 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestLoot newObj = new global::Lorsalio.Server.ArenaContestLoot(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            // The local obj13 holds the value of the event field, field 4.
                            int obj13 = source.ReadInt32();
                            obj.@event = obj13;
                            break;
                        }
                    case 5 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestLoot newObj = new global::Lorsalio.Server.ArenaContestLoot(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int importance = source.ReadInt32();
                            obj.importance = importance;
                            break;
                        }
                    default: {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestLoot newObj = new global::Lorsalio.Server.ArenaContestLoot(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            source.AppendExtensionData(obj);
                            break;
                        }
                }
            }

            // An empty loot sub-message still produces a new instance here, so each entry in a
            // contest's loot list is non-null.
            if(obj == null) { global::Lorsalio.Server.ArenaContestLoot newObj = new global::Lorsalio.Server.ArenaContestLoot(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
            return obj;
        }

        /// <summary>
        /// Writes one page of reports in this order: contestId, then each report as its own field-2
        /// sub-message, then pageTotal.
        /// </summary>
        static void Write(global::Lorsalio.Server.ArenaContestReports obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.ArenaContestReports)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ArenaContestReports), obj.GetType());
            }
            {
                var tmp = obj.contestId;
                // contestId is omitted when it is null or empty. A reader therefore can't tell
                // these two cases apart, and in both it keeps its existing value.
                if(tmp == null){}
                else if(tmp != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
                }
            }
            {
                // A null list writes nothing. Otherwise every element gets its own header, so
                // three reports produce three separate field-2 entries rather than one packed
                // block.
                var tmp = obj.reports;
                if(tmp == null){}
                else foreach(var item in tmp)
                {
                    // Wire type String (2) marks a length-delimited payload. For field 2 the
                    // header byte is (2 << 3) | 2 = 18.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem opens the length-prefixed body, the nested Write fills it, and
                    // EndSubItem closes it with the final length. The three calls must stay paired
                    // and in this order, or the stream's lengths go wrong.
                    global::ProtoBuf.SubItemToken tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
            {
                // pageTotal is written even when it is 0, unlike the int fields of
                // ArenaContestLoot. It is written as a plain Variant with no zigzag, to match the
                // hint-less ReadInt32 in the reader.
                int tmp = obj.pageTotal;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Decodes a report page. Report entries are collected through the same repeated
        /// sub-message loop used for contest labels.
        /// </summary>
        static global::Lorsalio.Server.ArenaContestReports Read(global::Lorsalio.Server.ArenaContestReports obj, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestReports newObj = new global::Lorsalio.Server.ArenaContestReports(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            // As with the other string fields, a null return leaves contestId
                            // unchanged.
                            string contestId = source.ReadString();
                            if(contestId != null) obj.contestId = contestId;
                            break;
                        }
                    case 2 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestReports newObj = new global::Lorsalio.Server.ArenaContestReports(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            var tmp = obj.reports;
                            if(tmp == null) tmp = new global::System.Collections.Generic.List<global::Lorsalio.Server.Report>();
                                                    int fieldNumber = source.FieldNumber;
                        do {
                                                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each report is read into a new object, because null is passed.
                            global::Lorsalio.Server.Report newChild = Read((global::Lorsalio.Server.Report)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            tmp.Add(newChild);
                        } while(source.TryReadFieldHeader(fieldNumber));
                                            break;
                        }
                    case 3 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestReports newObj = new global::Lorsalio.Server.ArenaContestReports(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            // There is no Hint here because the writer uses plain Variant. A
                            // signed hint on only one side would mis-decode: a 5 written plain
                            // would read back as -3.
                            int pageTotal = source.ReadInt32();
                            obj.pageTotal = pageTotal;
                            break;
                        }
                    default: {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestReports newObj = new global::Lorsalio.Server.ArenaContestReports(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            source.AppendExtensionData(obj);
                            break;
                        }
                }
            }

            // An empty page message still returns a new instance rather than null.
            if(obj == null) { global::Lorsalio.Server.ArenaContestReports newObj = new global::Lorsalio.Server.ArenaContestReports(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
            return obj;
        }

        /// <summary>
        /// A contest list is written as one field-1 sub-message per ArenaContestDefinition. When
        /// the list is null, the message holds only extension data.
        /// </summary>
        static void Write(global::Lorsalio.Server.ArenaContestsResult obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.ArenaContestsResult)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ArenaContestsResult), obj.GetType());
            }
            {
                var tmp = obj.arenaContests;
                if(tmp == null){}
                else foreach(var item in tmp)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    // Overload resolution uses item's static type to pick the
                    // ArenaContestDefinition writer for each entry.
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads the list back by decoding each field-1 entry through the ArenaContestDefinition
        /// reader above. Each contest's loot, labels and images are therefore parsed recursively
        /// within that contest's own sub-item bounds.
        /// </summary>
        static global::Lorsalio.Server.ArenaContestsResult Read(global::Lorsalio.Server.ArenaContestsResult obj, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestsResult newObj = new global::Lorsalio.Server.ArenaContestsResult(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            var tmp = obj.arenaContests;
                            // As in the other lists, an existing arenaContests list is reused, and
                            // a new one is created only when the field is null.
                            if(tmp == null) tmp = new global::System.Collections.Generic.List<global::Lorsalio.Server.ArenaContestDefinition>();
                                                    int fieldNumber = source.FieldNumber;
                        do {
                                                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // null is passed, so each contest becomes a new object. The definition
                            // reader creates and registers it on its first field, or at its end
                            // when the contest is empty.
                            global::Lorsalio.Server.ArenaContestDefinition newChild = Read((global::Lorsalio.Server.ArenaContestDefinition)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            tmp.Add(newChild);
                        } while(source.TryReadFieldHeader(fieldNumber));
                                            break;
                        }
                    default: {
                            if(obj == null) { global::Lorsalio.Server.ArenaContestsResult newObj = new global::Lorsalio.Server.ArenaContestsResult(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            source.AppendExtensionData(obj);
                            break;
                        }
                }
            }

            if(obj == null) { global::Lorsalio.Server.ArenaContestsResult newObj = new global::Lorsalio.Server.ArenaContestsResult(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
            return obj;
        }

        /// <summary>
        /// Unlike the loot writer, this one writes type and stringId unconditionally, so a 0 value
        /// still costs a header byte and a value byte. value is written whenever it is non-null,
        /// including when it is the empty string.
        /// </summary>
        static void Write(global::Lorsalio.Server.ArenaModification obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.ArenaModification)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ArenaModification), obj.GetType());
            }
            {
                int tmp = obj.type;
                // A type of 0 is sent as header 8 followed by varint 0. The reader then sets the
                // field explicitly instead of relying on the default.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
            }
            {
                var tmp = obj.value;
                // Only null suppresses field 2. An empty string is sent as a zero-length value,
                // and the reader then stores it as "".
                if(tmp == null){}
                else
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
                }
            }
            {
                int tmp = obj.stringId;
                // stringId is zigzag-encoded under field 3, so -2 goes out as varint 3.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Decodes the three fields written above. type and stringId use zigzag to match their
        /// SignedVariant encoding, and value is a plain string.
        /// </summary>
        static global::Lorsalio.Server.ArenaModification Read(global::Lorsalio.Server.ArenaModification obj, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaModification newObj = new global::Lorsalio.Server.ArenaModification(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int type = source.ReadInt32();
                            obj.type = type;
                            break;
                        }
                    case 2 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaModification newObj = new global::Lorsalio.Server.ArenaModification(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            string value = source.ReadString();
                            // A non-null string, including an empty one, replaces the existing
                            // value. Only a null read is ignored.
                            if(value != null) obj.value = value;
                            break;
                        }
                    case 3 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaModification newObj = new global::Lorsalio.Server.ArenaModification(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            // stringId is decoded with the same zigzag hint as type, so varint 3
                            // becomes -2.
                            int stringId = source.ReadInt32();
                            obj.stringId = stringId;
                            break;
                        }
                    default: {
                            if(obj == null) { global::Lorsalio.Server.ArenaModification newObj = new global::Lorsalio.Server.ArenaModification(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            source.AppendExtensionData(obj);
                            break;
                        }
                }
            }

            // A message with no fields still yields a new instance rather than null.
            if(obj == null) { global::Lorsalio.Server.ArenaModification newObj = new global::Lorsalio.Server.ArenaModification(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
            return obj;
        }

        /// <summary>
        /// Uses the same layout and rules as ArenaModification. Field 1 (type) and field 3
        /// (stringId) are always written, zigzag-encoded. Field 2 (value) is written only when
        /// non-null.
        /// </summary>
        static void Write(global::Lorsalio.Server.ArenaRestriction obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.ArenaRestriction)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ArenaRestriction), obj.GetType());
            }
            {
                int tmp = obj.type;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
            }
            {
                var tmp = obj.value;
                if(tmp == null){}
                else
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
                }
            }
            {
                int tmp = obj.stringId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Field for field, the decoding matches the ArenaModification reader: zigzag ints in
        /// fields 1 and 3, and a string in field 2.
        /// </summary>
        static global::Lorsalio.Server.ArenaRestriction Read(global::Lorsalio.Server.ArenaRestriction obj, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaRestriction newObj = new global::Lorsalio.Server.ArenaRestriction(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int type = source.ReadInt32();
                            obj.type = type;
                            break;
                        }
                    case 2 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaRestriction newObj = new global::Lorsalio.Server.ArenaRestriction(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            string value = source.ReadString();
                            // An empty string overwrites value, while a null read keeps the
                            // previous value.
                            if(value != null) obj.value = value;
                            break;
                        }
                    case 3 : {
                            if(obj == null) { global::Lorsalio.Server.ArenaRestriction newObj = new global::Lorsalio.Server.ArenaRestriction(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int stringId = source.ReadInt32();
                            obj.stringId = stringId;
                            break;
                        }
                    default: {
                            if(obj == null) { global::Lorsalio.Server.ArenaRestriction newObj = new global::Lorsalio.Server.ArenaRestriction(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            source.AppendExtensionData(obj);
                            break;
                        }
                }
            }

            // An empty restriction message returns a new instance with default fields.
            if(obj == null) { global::Lorsalio.Server.ArenaRestriction newObj = new global::Lorsalio.Server.ArenaRestriction(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
            return obj;
        }

        /// <summary>
        /// Writes the deployment's id, then its start and end locations as nested messages, then
        /// state and endTime. Each field is skipped when it is null, or 0 for the numeric ones.
        /// </summary>
        static void Write(global::Lorsalio.Server.ArkDeploymentInfo obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.ArkDeploymentInfo)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ArkDeploymentInfo), obj.GetType());
            }
            {
                var tmp = obj.arkId;
                // arkId is skipped only when it is null. An empty id is written as a zero-length
                // string, unlike contestId in the reports writer.
                if(tmp == null){}
                else
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
                }
            }
            {
                var tmp = obj.startLocation;
                // A null location writes nothing, so on read the target keeps whatever location it
                // already had.
                if(tmp == null){}
                else
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    // The location body goes inside a length-prefixed sub-item under field 2,
                    // header byte 18.
                    global::ProtoBuf.SubItemToken tok = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                    // Overload resolution on startLocation's static type picks the matching Write,
                    // which runs inside the sub-item.
                    Write(tmp, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
            {
                var tmp = obj.endLocation;
                if(tmp == null){}
                else
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    // endLocation uses the same bracketing under field 3, with header byte 26.
                    global::ProtoBuf.SubItemToken tok = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                    Write(tmp, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
            {
                int tmp = obj.state;
                // state is omitted when it is 0 and otherwise zigzag-encoded, so 1 is sent as
                // varint 2.
                if (tmp != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.SignedVariant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
                }
            }
            {
                long tmp = obj.endTime;
                // endTime is a 64-bit plain varint, omitted when it is 0. With no zigzag, a
                // negative time would take ten bytes.
                if (tmp != default(long))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt64(tmp, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Decodes an ArkDeploymentInfo. Nested locations are merged through their own Read
        /// overload, and the numeric fields are decoded to match the writer above.
        /// </summary>
        static global::Lorsalio.Server.ArkDeploymentInfo Read(global::Lorsalio.Server.ArkDeploymentInfo obj, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1 : {
                            if(obj == null) { global::Lorsalio.Server.ArkDeploymentInfo newObj = new global::Lorsalio.Server.ArkDeploymentInfo(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            string arkId = source.ReadString();
                            if(arkId != null) obj.arkId = arkId;
                            break;
                        }
                    case 2 : {
                            if(obj == null) { global::Lorsalio.Server.ArkDeploymentInfo newObj = new global::Lorsalio.Server.ArkDeploymentInfo(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            // The current location is handed to the nested Read, so that reader
                            // receives any existing instance to merge incoming fields into.
                            var tmp = obj.startLocation;
                            // The sub-item bounds keep the nested Read from consuming the fields
                            // of the outer deployment message that follow.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var tmp2 = Read(tmp, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            var val = tmp2;
                            // The result is stored only when it is non-null. A null return leaves
                            // the previous startLocation in place.
                            if(val != null) obj.startLocation = val;
                            break;
                        }
                    case 3 : {
                            if(obj == null) { global::Lorsalio.Server.ArkDeploymentInfo newObj = new global::Lorsalio.Server.ArkDeploymentInfo(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            // endLocation is handled with the same merge-then-assign sequence as
                            // startLocation, for field 3.
                            var tmp = obj.endLocation;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var tmp2 = Read(tmp, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            var val = tmp2;
                            if(val != null) obj.endLocation = val;
                            break;
                        }
                    case 4 : {
                            if(obj == null) { global::Lorsalio.Server.ArkDeploymentInfo newObj = new global::Lorsalio.Server.ArkDeploymentInfo(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            // state uses a signed hint to undo the writer's zigzag encoding, so
                            // varint 2 becomes 1.
                            int state = source.ReadInt32();
                            obj.state = state;
                            break;
                        }
                    case 5 : {
                            if(obj == null) { global::Lorsalio.Server.ArkDeploymentInfo newObj = new global::Lorsalio.Server.ArkDeploymentInfo(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            // endTime is read without a hint because it is written as a plain
                            // Variant int64.
                            long endTime = source.ReadInt64();
                            obj.endTime = endTime;
                            break;
                        }
                    default: {
                            if(obj == null) { global::Lorsalio.Server.ArkDeploymentInfo newObj = new global::Lorsalio.Server.ArkDeploymentInfo(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
                            // Unknown fields on a deployment are kept and re-emitted by the writer
                            // above.
                            source.AppendExtensionData(obj);
                            break;
                        }
                }
            }

            // A deployment message with no fields still returns a new instance, so callers never
            // receive null.
            if(obj == null) { global::Lorsalio.Server.ArkDeploymentInfo newObj = new global::Lorsalio.Server.ArkDeploymentInfo(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); obj = newObj; }
            return obj;
        }

    }

}
