/*
 * Encodes and decodes a stat change, a battle log and a battle log entry to and from the protobuf
 * wire format, as part of a partial TypeModel whose same-named Write/Read overloads handle nested
 * types. Each Write emits fields in ascending field-number order, wraps nested messages in
 * length-prefixed sub-items and ends by re-emitting any unknown fields kept as extension data.
 * Each Read loops over field headers until the current message or sub-item ends. It creates the
 * target object on the first field it sees and merges into an object the caller passes in. A
 * battle log carries a BattleLogEntry whose children are entries too, so reading or writing a log
 * recurses through the entry overloads for every level of that tree.
 */
namespace Lorsalio
{
    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes all three fields with no default check, so a type of 0 or a before/after of 0.0
        /// still takes space on the wire.
        /// </summary>
        private static void Write(global::Lorsalio.Server.BattleAnimationStatChange obj, global::ProtoBuf.ProtoWriter writer)
        {
            // The exact-type comparison rejects any subclass instance, since this method encodes
            // only the fields of this one type.
            if ((object)obj.GetType() != (object)typeof(global::Lorsalio.Server.BattleAnimationStatChange)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.BattleAnimationStatChange), obj.GetType());
            {
                int _val = obj.type;
                // SignedVariant zigzag-encodes the value: -1 becomes 1 and 1 becomes 2, so small
                // negative numbers stay one byte instead of ten. Read must hint the same wire type
                // for field 1.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(_val, writer);
            }
            {
                float _val = obj.before;
                // Fixed32 stores the float as four bytes whatever its value, so before and after
                // always cost the same size.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(_val, writer);
            }
            {
                float _val = obj.after;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(_val, writer);
            }
            // Writes back unknown fields that an earlier Read stored on obj in its default case,
            // so a decode-then-encode round trip keeps fields this code has no case for.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Returns obj updated in place when the caller passes one, otherwise a new instance.
        /// Passing an existing value merges the incoming fields into it.
        /// </summary>
        private static global::Lorsalio.Server.BattleAnimationStatChange Read(global::Lorsalio.Server.BattleAnimationStatChange obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends
            // the loop. Fields may arrive in any order, and a repeated scalar field overwrites the
            // earlier value.
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        // The object is created lazily on the first field and registered with the
                        // reader through NoteObject before any value is stored on it.
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleAnimationStatChange(), reader);
                        // The hint makes the reader undo the zigzag encoding that Write used for
                        // field 1. Without it, a stored -1, which is sent as 1, would read back as
                        // 1.
                        reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        {
                            int val = reader.ReadInt32();
                            obj.type = val;
                        }
                        break;
                    case 2:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleAnimationStatChange(), reader);
                        {
                            float val = reader.ReadSingle();
                            obj.before = val;
                        }
                        break;
                    case 3:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleAnimationStatChange(), reader);
                        {
                            float val = reader.ReadSingle();
                            obj.after = val;
                        }
                        break;
                    default:
                        // Unknown field numbers are kept as extension data on obj rather than
                        // discarded, and Write appends them again at its end.
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleAnimationStatChange(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            // A message with no fields at all still yields a non-null instance, so callers always
            // get an object back.
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleAnimationStatChange(), reader);
            return obj;
        }
        /// <summary>
        /// Unlike the stat change, every field of a battle log is optional. References are skipped
        /// when null, battleType is skipped when 0, and three of the strings are skipped when
        /// empty.
        /// </summary>
        private static void Write(global::Lorsalio.Server.BattleLog obj, global::ProtoBuf.ProtoWriter writer)
        {
            if ((object)obj.GetType() != (object)typeof(global::Lorsalio.Server.BattleLog)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.BattleLog), obj.GetType());
            // id is only null-checked, so an empty id is still written as an empty field 1.
            // logHash, html and htmlHost below are left out when empty.
            if (obj.id != null)
            {
                string _val = obj.id;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(_val, writer);
            }
            if (obj.log != null)
            {
                global::Lorsalio.Server.BattleLogEntry _val = obj.log;
                // Nested messages use the length-delimited String wire type. StartSubItem and
                // EndSubItem frame the bytes of the nested Write with their length prefix.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(_val, writer);
                // Resolves to the BattleLogEntry overload further down, which recurses through the
                // entry's children.
                Write(_val, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            if (obj.attacker != null)
            {
                global::Lorsalio.Server.BattleSquad _val = obj.attacker;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(_val, writer);
                // attacker and defender share the BattleSquad overload and differ only in their
                // field numbers, 3 and 4.
                Write(_val, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            if (obj.defender != null)
            {
                global::Lorsalio.Server.BattleSquad _val = obj.defender;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(_val, writer);
                Write(_val, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            if (obj.logHash != null && obj.logHash != "")
            {
                string _val = obj.logHash;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(_val, writer);
            }
            // Lists are written unpacked. Each element gets its own field-6 header and length
            // prefix, so three loot items produce three field-6 records, and an empty list
            // produces nothing.
            if (obj.loot != null)
            {
                var _seq = obj.loot;
                {
                    foreach (var _item in _seq)
                    {
                        global::Lorsalio.Server.ResourceAmount _val = _item;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(_val, writer);
                        Write(_val, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            if (obj.stat != null)
            {
                var _seq = obj.stat;
                {
                    foreach (var _item in _seq)
                    {
                        global::Lorsalio.Server.Stat _val = _item;
                        // Stat entries follow the same one-record-per-element layout under field
                        // 7.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(_val, writer);
                        Write(_val, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            if (obj.flag != null)
            {
                var _seq = obj.flag;
                {
                    foreach (var _item in _seq)
                    {
                        global::Lorsalio.Server.Flag _val = _item;
                        // Flag entries follow the same one-record-per-element layout under field
                        // 8.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(_val, writer);
                        Write(_val, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            // Zero counts as the default and is not written. A reader that sees no field 10 leaves
            // battleType as it already was on the object.
            if (obj.battleType != 0)
            {
                int _val = obj.battleType;
                // battleType is zigzag-encoded like the stat change type, so a negative battle
                // type stays short. No field number 9 is written by this method.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.SignedVariant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(_val, writer);
            }
            if (obj.report != null)
            {
                global::Lorsalio.Server.Report _val = obj.report;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(_val, writer);
                Write(_val, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // html and htmlHost are each written only when non-empty, as fields 12 and 13.
            if (obj.html != null && obj.html != "")
            {
                string _val = obj.html;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(_val, writer);
            }
            if (obj.htmlHost != null && obj.htmlHost != "")
            {
                string _val = obj.htmlHost;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(_val, writer);
            }
            // Unknown fields collected by Read's default case are written last, after field 13.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mirrors the writer field by field. Reference fields merge into existing values, and list
        /// fields read runs of repeated headers.
        /// </summary>
        private static global::Lorsalio.Server.BattleLog Read(global::Lorsalio.Server.BattleLog obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLog(), reader);
                        {
                            string val = reader.ReadString();
                            // A null string leaves the existing id untouched, and the same rule
                            // holds for fields 5, 12 and 13.
                            if (val != null) obj.id = val;
                        }
                        break;
                    case 2:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLog(), reader);
                        {
                            // The current log entry is passed into Read, so a second field 2
                            // merges into the entry already decoded rather than replacing it. Read
                            // creates the entry when it is null.
                            global::Lorsalio.Server.BattleLogEntry val = obj.log;
                            // StartSubItem bounds the nested Read to the length-prefixed bytes, so
                            // its field loop stops at the sub-item's end instead of consuming the
                            // parent's fields. EndSubItem then returns reading to this message.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            val = Read(val, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (val != null) obj.log = val;
                        }
                        break;
                    case 3:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLog(), reader);
                        {
                            // attacker and defender are merged the same way, each into its own
                            // existing squad object.
                            global::Lorsalio.Server.BattleSquad val = obj.attacker;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            val = Read(val, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (val != null) obj.attacker = val;
                        }
                        break;
                    case 4:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLog(), reader);
                        {
                            global::Lorsalio.Server.BattleSquad val = obj.defender;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            val = Read(val, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (val != null) obj.defender = val;
                        }
                        break;
                    case 5:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLog(), reader);
                        {
                            string val = reader.ReadString();
                            if (val != null) obj.logHash = val;
                        }
                        break;
                    case 6:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLog(), reader);
                        {
                            var _val = obj.loot;
                            if (_val == null) _val = new global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount>();
                            // The field number is captured so TryReadFieldHeader continues the
                            // loop only while the next header repeats it. For headers 6, 6, 7,
                            // this loop reads two loot items and leaves the 7 header for the outer
                            // while loop.
                            int readFieldNumber = reader.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each element starts from default, so every list item is decoded
                                // into a new instance rather than merged with another.
                                global::Lorsalio.Server.ResourceAmount item = Read(default(global::Lorsalio.Server.ResourceAmount), reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                _val.Add(item);
                            }
                            while (reader.TryReadFieldHeader(readFieldNumber));
                        }
                        break;
                    case 7:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLog(), reader);
                        {
                            var _val = obj.stat;
                            if (_val == null) _val = new global::System.Collections.Generic.List<global::Lorsalio.Server.Stat>();
                            // Runs of consecutive field-7 headers are read as Stat elements in the
                            // same do/while pattern.
                            int readFieldNumber = reader.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::Lorsalio.Server.Stat item = Read(default(global::Lorsalio.Server.Stat), reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                _val.Add(item);
                            }
                            while (reader.TryReadFieldHeader(readFieldNumber));
                        }
                        break;
                    case 8:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLog(), reader);
                        {
                            var _val = obj.flag;
                            if (_val == null) _val = new global::System.Collections.Generic.List<global::Lorsalio.Server.Flag>();
                            // Runs of consecutive field-8 headers are read as Flag elements in the
                            // same do/while pattern.
                            int readFieldNumber = reader.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::Lorsalio.Server.Flag item = Read(default(global::Lorsalio.Server.Flag), reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                _val.Add(item);
                            }
                            while (reader.TryReadFieldHeader(readFieldNumber));
                        }
                        break;
                    case 10:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLog(), reader);
                        // The hint pairs with the SignedVariant wire type that Write uses for
                        // field 10, so negative battle types decode correctly.
                        reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        {
                            int val = reader.ReadInt32();
                            obj.battleType = val;
                        }
                        break;
                    case 11:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLog(), reader);
                        {
                            global::Lorsalio.Server.Report val = obj.report;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // As with field 2, an existing report is merged into rather than
                            // replaced.
                            val = Read(val, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (val != null) obj.report = val;
                        }
                        break;
                    case 12:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLog(), reader);
                        {
                            string val = reader.ReadString();
                            if (val != null) obj.html = val;
                        }
                        break;
                    case 13:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLog(), reader);
                        {
                            string val = reader.ReadString();
                            if (val != null) obj.htmlHost = val;
                        }
                        break;
                    default:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLog(), reader);
                        // Any unknown field number, including a field 9 if one arrives, is stored
                        // as extension data on the battle log.
                        reader.AppendExtensionData(obj);
                        break;
                }
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLog(), reader);
            return obj;
        }
        /// <summary>
        /// type, colour and depth are written unconditionally. The two text fields and both lists
        /// are written only when non-null.
        /// </summary>
        private static void Write(global::Lorsalio.Server.BattleLogEntry obj, global::ProtoBuf.ProtoWriter writer)
        {
            if ((object)obj.GetType() != (object)typeof(global::Lorsalio.Server.BattleLogEntry)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.BattleLogEntry), obj.GetType());
            {
                int _val = obj.type;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(_val, writer);
            }
            {
                int _val = obj.colour;
                // colour and depth use a plain Variant while type uses a zigzag SignedVariant.
                // Under protobuf varint rules a colour of -1 takes ten bytes, where a type of -1
                // takes one.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(_val, writer);
            }
            {
                int _val = obj.depth;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(_val, writer);
            }
            if (obj.output != null)
            {
                // output and outputAnim share the OptionallyLocalisedString overload and differ
                // only in their field numbers, 4 and 5.
                global::Lorsalio.Server.OptionallyLocalisedString _val = obj.output;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(_val, writer);
                Write(_val, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            if (obj.outputAnim != null)
            {
                global::Lorsalio.Server.OptionallyLocalisedString _val = obj.outputAnim;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(_val, writer);
                Write(_val, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // Each child is written through this same method inside its own sub-item, so the wire
            // nesting matches the depth of the entry tree.
            if (obj.children != null)
            {
                var _seq = obj.children;
                {
                    foreach (var _item in _seq)
                    {
                        global::Lorsalio.Server.BattleLogEntry _val = _item;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(_val, writer);
                        Write(_val, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            if (obj.battleAnimationSkillCasts != null)
            {
                var _seq = obj.battleAnimationSkillCasts;
                {
                    foreach (var _item in _seq)
                    {
                        // Skill casts are written unpacked under field 7, one length-prefixed
                        // record per element.
                        global::Lorsalio.Server.BattleAnimationSkillCast _val = _item;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(_val, writer);
                        Write(_val, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Rebuilds an entry and, recursively, its whole subtree of children from the current
        /// message or sub-item.
        /// </summary>
        private static global::Lorsalio.Server.BattleLogEntry Read(global::Lorsalio.Server.BattleLogEntry obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLogEntry(), reader);
                        // Only field 1 is hinted, matching the zigzag encoding Write used for
                        // type.
                        reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        {
                            int val = reader.ReadInt32();
                            obj.type = val;
                        }
                        break;
                    case 2:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLogEntry(), reader);
                        {
                            // No hint is given here, so the default varint decoding matches the
                            // plain Variant that Write used for colour, and also for depth in
                            // field 3.
                            int val = reader.ReadInt32();
                            obj.colour = val;
                        }
                        break;
                    case 3:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLogEntry(), reader);
                        {
                            int val = reader.ReadInt32();
                            obj.depth = val;
                        }
                        break;
                    case 4:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLogEntry(), reader);
                        {
                            global::Lorsalio.Server.OptionallyLocalisedString val = obj.output;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // An existing output is passed in, so a repeated field 4 merges into
                            // it. Field 5 does the same for outputAnim.
                            val = Read(val, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (val != null) obj.output = val;
                        }
                        break;
                    case 5:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLogEntry(), reader);
                        {
                            global::Lorsalio.Server.OptionallyLocalisedString val = obj.outputAnim;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            val = Read(val, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (val != null) obj.outputAnim = val;
                        }
                        break;
                    case 6:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLogEntry(), reader);
                        {
                            var _val = obj.children;
                            if (_val == null) _val = new global::System.Collections.Generic.List<global::Lorsalio.Server.BattleLogEntry>();
                            int readFieldNumber = reader.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Recursive call: each child is decoded by this same method inside
                                // its own sub-item, so a tree of any depth is rebuilt one level
                                // per call.
                                global::Lorsalio.Server.BattleLogEntry item = Read(default(global::Lorsalio.Server.BattleLogEntry), reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                _val.Add(item);
                            }
                            while (reader.TryReadFieldHeader(readFieldNumber));
                        }
                        break;
                    case 7:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLogEntry(), reader);
                        {
                            var _val = obj.battleAnimationSkillCasts;
                            if (_val == null) _val = new global::System.Collections.Generic.List<global::Lorsalio.Server.BattleAnimationSkillCast>();
                            int readFieldNumber = reader.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each skill cast is decoded into a new instance, and runs of
                                // repeated field-7 headers are consumed by the do/while loop.
                                global::Lorsalio.Server.BattleAnimationSkillCast item = Read(default(global::Lorsalio.Server.BattleAnimationSkillCast), reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                _val.Add(item);
                            }
                            while (reader.TryReadFieldHeader(readFieldNumber));
                        }
                        break;
                    default:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLogEntry(), reader);
                        // Unknown entry fields are kept as extension data, which the entry Write
                        // emits after field 7.
                        reader.AppendExtensionData(obj);
                        break;
                }
            // An entry sub-item with no fields still produces a non-null entry, so a child list
            // element read from an empty record is an object rather than null.
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.BattleLogEntry(), reader);
            return obj;
        }
    }
}
