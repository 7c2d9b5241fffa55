/*
 * Converts a set of server message and definition types to and from the protocol buffers wire
 * format, as methods of a partial TypeModel. A Write overload first checks that the instance is
 * exactly its declared type. It then emits the fields that hold non-default values, each under its
 * field number, and last appends any unknown fields kept from an earlier read. A Read overload
 * loops over field headers, creating the instance only when it is first needed and registering it
 * with the reader. Nested Coord, EffectDefinition and Label messages sit between StartSubItem and
 * EndSubItem tokens, and the overloads call one another by argument type to handle them. Unknown
 * field numbers are stored as extension data on read and written back on write, so these fields
 * survive a read-then-write round trip.
 */
using ProtoBuf.Meta;

namespace Lorsalio {
    public sealed partial class ServerSerializer : TypeModel {
        /// <summary>
        /// ReadFieldHeader returns 0 at the end of the message or of the current sub-item, which
        /// ends the loop. Any field number other than 1 to 3 goes to the default case. The
        /// statement after the switch covers an empty message: if no field arrived, obj is still
        /// null there, so a fresh instance is created and returned instead of null.
        /// </summary>
        private static Lorsalio.Server.HeroEquipmentDefinition Read(Lorsalio.Server.HeroEquipmentDefinition obj, ProtoBuf.ProtoReader source) { int fieldNumber; while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                    {
case 1:
    // The instance is created at the first field read, not before, so a caller-supplied obj is
    // filled in place. NoteObject registers the new object with the reader before any of its
    // fields are read.
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroEquipmentDefinition(), source);
    // The hint tells the reader that a varint for this field is zigzag-encoded, so small negative
    // numbers decode correctly. For example, -1 travels as the single byte 1 rather than as a
    // ten-byte plain varint.
    source.Hint(ProtoBuf.WireType.SignedVariant);
    obj.type = source.ReadInt32();
    break;
case 2:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroEquipmentDefinition(), source);
    source.Hint(ProtoBuf.WireType.SignedVariant);
    obj.slot = source.ReadInt32();
    break;
case 3:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroEquipmentDefinition(), source);
    // No hint is given here, so this field is read as a plain varint, unlike fields 1 and 2.
    obj.reqHeroLevel = source.ReadInt32();
    break;
default:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroEquipmentDefinition(), source);
    // The raw bytes of an unrecognised field are kept on the object, so a matching writer can
    // append them again later.
    source.AppendExtensionData(obj);
    break;
                    } if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroEquipmentDefinition(), source); return obj; }

        /// <summary>
        /// The exact-type check throws for a derived instance. Without it, the subclass would be
        /// written silently as the base type and lose its extra members.
        /// </summary>
        private static void Write(Lorsalio.Server.HeroInfo obj, ProtoBuf.ProtoWriter dest) { if (obj.GetType() != typeof(Lorsalio.Server.HeroInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.HeroInfo), obj.GetType());
            int val;
            
            val = obj.heroLevel;
            // Level 1 is treated as the default and is left off the wire. A reader gets 1 back
            // only if a new HeroInfo starts with heroLevel at 1. If it starts at 0, a level-1 hero
            // reads back as 0.
            if (val != 1) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val, dest); } else {}
            val = obj.heroAvatar;
            if (val != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val, dest); } else {}
            string tmpstr0 = obj.conqueror;
            // Both null and the empty string count as absent and produce no bytes. On read, the
            // string field keeps whatever value the instance already had.
            if (tmpstr0 == null || tmpstr0 == "") { } else { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(tmpstr0, dest); }
            System.Collections.Generic.List<string> tmplist = obj.subjects; if (tmplist == null) { } else {
                System.Collections.Generic.List<string> tmparr = tmplist;
                // Each element goes out as its own field-4 entry rather than as one packed block.
                // An empty list therefore writes nothing, the same as a null list.
                foreach (var val_loopTemp in tmparr) {
                    string tmpstr1 = val_loopTemp; ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(tmpstr1, dest); }}
            
            val = obj.heroState;
            if (val != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val, dest); } else {}
            // This value is written as a 64-bit varint and is skipped when it is 0. Its Read case
            // uses ReadInt64 to match.
            long lastStateChange = obj.lastStateChange;
            if (lastStateChange != default(long)) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt64(lastStateChange, dest); } else {}
            val = obj.castleLevel;
            if (val != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val, dest); } else {}
            // Captives use the same unpacked repeated-string layout as subjects, but under field
            // 8.
            System.Collections.Generic.List<string> tmplist0 = obj.captives; if (tmplist0 == null) { } else {
                System.Collections.Generic.List<string> tmparr0 = tmplist0;
                foreach (var val_loopTemp0 in tmparr0) {
                    string tmpstr2 = val_loopTemp0; ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(tmpstr2, dest); }}
            string tmpstr3 = obj.sacrificer;
            if (tmpstr3 == null || tmpstr3 == "") { } else { ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(tmpstr3, dest); }
            // Extension data is appended after the known fields, so unknown fields read earlier
            // are passed on unchanged.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest); }

        /// <summary>
        /// Field numbers and wire types here must mirror the HeroInfo Write overload. None of these
        /// fields is hinted, which matches the plain Variant type used when writing.
        /// </summary>
        private static Lorsalio.Server.HeroInfo Read(Lorsalio.Server.HeroInfo obj, ProtoBuf.ProtoReader source) { int fieldNumber; while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                    {
case 1:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroInfo(), source);
    obj.heroLevel = source.ReadInt32();
    break;
case 2:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroInfo(), source);
    obj.heroAvatar = source.ReadInt32();
    break;
case 3:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroInfo(), source);
    {
        string conqueror = source.ReadString();
        // ReadString is only assigned when it returns non-null, so the field's earlier value is
        // kept otherwise.
        if (conqueror != null)
        {
            obj.conqueror = conqueror;
        }
    }
    break;
case 4:
    {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroInfo(), source);
        // Elements are appended to the list the object already holds. Reading into an instance
        // whose subjects list is populated therefore extends that list rather than replacing it.
        System.Collections.Generic.List<string> tmpList0 = obj.subjects;
        if (tmpList0 == null) tmpList0 = new System.Collections.Generic.List<string>();
        // The current field number is captured so that TryReadFieldHeader keeps looping only while
        // the next header carries that same number. Any other header is left for the outer loop to
        // handle.
        int tmp1 = source.FieldNumber;
        do {
            tmpList0.Add(source.ReadString());
        } while (source.TryReadFieldHeader(tmp1));
        break;
    }
case 5:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroInfo(), source);
    obj.heroState = source.ReadInt32();
    break;
case 6:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroInfo(), source);
    // A 64-bit read is used here to match the WriteInt64 call on the write side.
    obj.lastStateChange = source.ReadInt64();
    break;
case 7:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroInfo(), source);
    obj.castleLevel = source.ReadInt32();
    break;
case 8:
    {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroInfo(), source);
        System.Collections.Generic.List<string> tmpList1 = obj.captives;
        if (tmpList1 == null) tmpList1 = new System.Collections.Generic.List<string>();
        // This is the same consecutive-entry loop as for subjects, applied to field 8.
        int tmp2 = source.FieldNumber;
        do {
            tmpList1.Add(source.ReadString());
        } while (source.TryReadFieldHeader(tmp2));
        break;
    }
case 9:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroInfo(), source);
    {
        // As with conqueror, a null result leaves the existing sacrificer value untouched.
        string sacrificer = source.ReadString();
        if (sacrificer != null)
        {
            obj.sacrificer = sacrificer;
        }
    }
    break;
default:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroInfo(), source);
    source.AppendExtensionData(obj);
    break;
                    } if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroInfo(), source); return obj; }

        /// <summary>
        /// Level and xpRequired have no default check and are always written, even when they are 0.
        /// resurrectionTimeMinutes is omitted at 0.
        /// </summary>
        private static void Write(Lorsalio.Server.HeroLevelDefinition obj, ProtoBuf.ProtoWriter dest) { if (obj.GetType() != typeof(Lorsalio.Server.HeroLevelDefinition)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.HeroLevelDefinition), obj.GetType());
            int val;
            val = obj.level;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            val = obj.xpRequired;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            val = obj.resurrectionTimeMinutes;
            // A reader sees no field 3 when the value is 0, so it relies on the instance's initial
            // value.
            if (val != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(val, dest); } else {}
            System.Collections.Generic.List<Lorsalio.Server.EffectDefinition> tmplist = obj.effects; if (tmplist == null) { } else {
                System.Collections.Generic.List<Lorsalio.Server.EffectDefinition> tmparr = tmplist;
                foreach (var val_loopTemp in tmparr) {
                    // Each effect becomes a length-delimited field-4 entry. StartSubItem opens the
                    // nested message, the EffectDefinition overload of Write fills it, and
                    // EndSubItem closes it using the token, so the calls must stay paired in that
                    // order.
                    Lorsalio.Server.EffectDefinition tmpObj0 = val_loopTemp; ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest); var tok = ProtoBuf.ProtoWriter.StartSubItem(tmpObj0, dest); Write(tmpObj0, dest); ProtoBuf.ProtoWriter.EndSubItem(tok, dest); }}
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest); }

        /// <summary>
        /// This Read mirrors the HeroLevelDefinition writer, reading level, xpRequired and
        /// resurrectionTimeMinutes as plain varints.
        /// </summary>
        private static Lorsalio.Server.HeroLevelDefinition Read(Lorsalio.Server.HeroLevelDefinition obj, ProtoBuf.ProtoReader source) { int fieldNumber; while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                    {
case 1:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroLevelDefinition(), source);
    obj.level = source.ReadInt32();
    break;
case 2:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroLevelDefinition(), source);
    obj.xpRequired = source.ReadInt32();
    break;
case 3:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroLevelDefinition(), source);
    obj.resurrectionTimeMinutes = source.ReadInt32();
    break;
case 4:
    {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroLevelDefinition(), source);
        System.Collections.Generic.List<Lorsalio.Server.EffectDefinition> tmpList0 = obj.effects;
        if (tmpList0 == null) tmpList0 = new System.Collections.Generic.List<Lorsalio.Server.EffectDefinition>();
        int tmp1 = source.FieldNumber;
        do {
            // StartSubItem limits the reader to the nested message's length, so the inner Read
            // stops at its end. EndSubItem then restores the outer position.
            var tok = ProtoBuf.ProtoReader.StartSubItem(source);
            // Passing null makes the EffectDefinition Read create a new item for every entry, so
            // list entries never share an instance.
            Lorsalio.Server.EffectDefinition tmpItem = Read((Lorsalio.Server.EffectDefinition)null, source);
            ProtoBuf.ProtoReader.EndSubItem(tok, source);
            tmpList0.Add(tmpItem);
        } while (source.TryReadFieldHeader(tmp1));
        break;
    }
default:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroLevelDefinition(), source);
    source.AppendExtensionData(obj);
    break;
                    } if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroLevelDefinition(), source); return obj; }

        private static void Write(Lorsalio.Server.HeroStateDefinition obj, ProtoBuf.ProtoWriter dest) { if (obj.GetType() != typeof(Lorsalio.Server.HeroStateDefinition)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.HeroStateDefinition), obj.GetType());
            int val;
            val = obj.state;
            // State is always written, zigzag-encoded, and the Read case hints SignedVariant to
            // match.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest); ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            System.Collections.Generic.List<Lorsalio.Server.Label> tmplist = obj.label; if (tmplist == null) { } else {
                System.Collections.Generic.List<Lorsalio.Server.Label> tmparr = tmplist;
                foreach (var val_loopTemp in tmparr) {
                    // Labels go under field 3, and no field 2 is written. A field 2 arriving in
                    // input would fall to the default case and be kept as extension data.
                    Lorsalio.Server.Label tmpObj0 = val_loopTemp; ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest); var tok = ProtoBuf.ProtoWriter.StartSubItem(tmpObj0, dest); Write(tmpObj0, dest); ProtoBuf.ProtoWriter.EndSubItem(tok, dest); }}
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest); }

        private static Lorsalio.Server.HeroStateDefinition Read(Lorsalio.Server.HeroStateDefinition obj, ProtoBuf.ProtoReader source) { int fieldNumber; while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                    {
case 1:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroStateDefinition(), source);
    source.Hint(ProtoBuf.WireType.SignedVariant);
    obj.state = source.ReadInt32();
    break;
case 3:
    {
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroStateDefinition(), source);
        System.Collections.Generic.List<Lorsalio.Server.Label> tmpList0 = obj.label;
        if (tmpList0 == null) tmpList0 = new System.Collections.Generic.List<Lorsalio.Server.Label>();
        int tmp1 = source.FieldNumber;
        do {
            var tok = ProtoBuf.ProtoReader.StartSubItem(source);
            // Each label is read inside its own sub-item token as a fresh instance, then appended
            // to the list.
            Lorsalio.Server.Label tmpItem = Read((Lorsalio.Server.Label)null, source);
            ProtoBuf.ProtoReader.EndSubItem(tok, source);
            tmpList0.Add(tmpItem);
        } while (source.TryReadFieldHeader(tmp1));
        break;
    }
default:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroStateDefinition(), source);
    source.AppendExtensionData(obj);
    break;
                    } if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HeroStateDefinition(), source); return obj; }

        private static void Write(Lorsalio.Server.HireCommander obj, ProtoBuf.ProtoWriter dest) { if (obj.GetType() != typeof(Lorsalio.Server.HireCommander)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.HireCommander), obj.GetType());
            int val;
            val = obj.cardId;
            // CardId is always written with zigzag encoding, so a value of 0 still produces a
            // header and a byte.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest); ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest); }

        private static Lorsalio.Server.HireCommander Read(Lorsalio.Server.HireCommander obj, ProtoBuf.ProtoReader source) { int fieldNumber; while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                    {
case 1:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HireCommander(), source);
    source.Hint(ProtoBuf.WireType.SignedVariant);
    obj.cardId = source.ReadInt32();
    break;
default:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HireCommander(), source);
    source.AppendExtensionData(obj);
    break;
                    } if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.HireCommander(), source); return obj; }

        private static void Write(Lorsalio.Server.Image obj, ProtoBuf.ProtoWriter dest) { if (obj.GetType() != typeof(Lorsalio.Server.Image)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.Image), obj.GetType());
            int val;
            val = obj.type;
            // Type and crc are both written unconditionally, each zigzag-encoded, under fields 1
            // and 2.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest); ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            val = obj.crc;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, dest); ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest); }

        private static Lorsalio.Server.Image Read(Lorsalio.Server.Image obj, ProtoBuf.ProtoReader source) { int fieldNumber; while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                    {
case 1:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.Image(), source);
    source.Hint(ProtoBuf.WireType.SignedVariant);
    obj.type = source.ReadInt32();
    break;
case 2:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.Image(), source);
    source.Hint(ProtoBuf.WireType.SignedVariant);
    obj.crc = source.ReadInt32();
    break;
default:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.Image(), source);
    source.AppendExtensionData(obj);
    break;
                    } if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.Image(), source); return obj; }

        /// <summary>
        /// This message has no known fields, so its only output is any extension data carried over
        /// from a read.
        /// </summary>
        private static void Write(Lorsalio.Server.InitialChatLoginResponse obj, ProtoBuf.ProtoWriter dest) { if (obj.GetType() != typeof(Lorsalio.Server.InitialChatLoginResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.InitialChatLoginResponse), obj.GetType());
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest); }

        private static Lorsalio.Server.InitialChatLoginResponse Read(Lorsalio.Server.InitialChatLoginResponse obj, ProtoBuf.ProtoReader source) { int fieldNumber; while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                    {
// Every field number lands in the default case, so all incoming content is kept as extension data.
// An empty message still yields an instance through the statement after the switch.
default:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.InitialChatLoginResponse(), source);
    source.AppendExtensionData(obj);
    break;
                    } if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.InitialChatLoginResponse(), source); return obj; }

        private static void Write(Lorsalio.Server.InitialDataRequestResponse obj, ProtoBuf.ProtoWriter dest) { if (obj.GetType() != typeof(Lorsalio.Server.InitialDataRequestResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.InitialDataRequestResponse), obj.GetType());
            int val;
            val = obj.ftuePhaseType;
            // FtuePhaseType is written on every call, zigzag-encoded, with no default check.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest); ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest); }

        private static Lorsalio.Server.InitialDataRequestResponse Read(Lorsalio.Server.InitialDataRequestResponse obj, ProtoBuf.ProtoReader source) { int fieldNumber; while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                    {
case 1:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.InitialDataRequestResponse(), source);
    source.Hint(ProtoBuf.WireType.SignedVariant);
    obj.ftuePhaseType = source.ReadInt32();
    break;
default:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.InitialDataRequestResponse(), source);
    source.AppendExtensionData(obj);
    break;
                    } if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.InitialDataRequestResponse(), source); return obj; }

        private static void Write(Lorsalio.Server.InitiateReleaseLand obj, ProtoBuf.ProtoWriter dest) { if (obj.GetType() != typeof(Lorsalio.Server.InitiateReleaseLand)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.InitiateReleaseLand), obj.GetType());
            Lorsalio.Server.Coord tmpObj;
            
            tmpObj = obj.location;
            // A null location writes nothing, so the reader keeps whatever location the instance
            // already has.
            if (tmpObj == null) { }
            else { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); var tok = ProtoBuf.ProtoWriter.StartSubItem(tmpObj, dest); Write(tmpObj, dest); ProtoBuf.ProtoWriter.EndSubItem(tok, dest); }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest); }

        private static Lorsalio.Server.InitiateReleaseLand Read(Lorsalio.Server.InitiateReleaseLand obj, ProtoBuf.ProtoReader source) { int fieldNumber; while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                    {
case 1:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.InitiateReleaseLand(), source);
    {
        // The existing location is passed to the Coord Read so that incoming fields merge into it
        // rather than replacing it. The result is assigned back only when it is non-null.
        var location = obj.location;
        var tok = ProtoBuf.ProtoReader.StartSubItem(source);
        var tmp1 = Read(location, source);
        ProtoBuf.ProtoReader.EndSubItem(tok, source);
        if (tmp1 != null)
        {
            obj.location = tmp1;
        }
    }
    break;
default:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.InitiateReleaseLand(), source);
    source.AppendExtensionData(obj);
    break;
                    } if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.InitiateReleaseLand(), source); return obj; }

        private static void Write(Lorsalio.Server.InitiateTeleport obj, ProtoBuf.ProtoWriter dest) { if (obj.GetType() != typeof(Lorsalio.Server.InitiateTeleport)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.InitiateTeleport), obj.GetType());
            Lorsalio.Server.Coord tmpObj;
            int val;
            
            // ToLocation follows the same null-skip rule as the release-land location.
            // TeleportType after it is always written.
            tmpObj = obj.toLocation;
            if (tmpObj == null) { }
            else { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); var tok = ProtoBuf.ProtoWriter.StartSubItem(tmpObj, dest); Write(tmpObj, dest); ProtoBuf.ProtoWriter.EndSubItem(tok, dest); }
            val = obj.teleportType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, dest); ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest); }

        private static Lorsalio.Server.InitiateTeleport Read(Lorsalio.Server.InitiateTeleport obj, ProtoBuf.ProtoReader source) { int fieldNumber; while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                    {
case 1:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.InitiateTeleport(), source);
    {
        // As in the release-land reader, the current toLocation is merged in place inside a
        // sub-item token.
        var toLocation = obj.toLocation;
        var tok = ProtoBuf.ProtoReader.StartSubItem(source);
        var tmp1 = Read(toLocation, source);
        ProtoBuf.ProtoReader.EndSubItem(tok, source);
        if (tmp1 != null)
        {
            obj.toLocation = tmp1;
        }
    }
    break;
case 2:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.InitiateTeleport(), source);
    source.Hint(ProtoBuf.WireType.SignedVariant);
    // The SignedVariant hint matches the zigzag encoding the writer uses for teleportType.
    obj.teleportType = source.ReadInt32();
    break;
default:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.InitiateTeleport(), source);
    source.AppendExtensionData(obj);
    break;
                    } if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.InitiateTeleport(), source); return obj; }

        /// <summary>
        /// There are no known fields here, so only retained extension data is emitted.
        /// </summary>
        private static void Write(Lorsalio.Server.InitiateUpgradeMonument obj, ProtoBuf.ProtoWriter dest) { if (obj.GetType() != typeof(Lorsalio.Server.InitiateUpgradeMonument)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.InitiateUpgradeMonument), obj.GetType());
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest); }

        private static Lorsalio.Server.InitiateUpgradeMonument Read(Lorsalio.Server.InitiateUpgradeMonument obj, ProtoBuf.ProtoReader source) { int fieldNumber; while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                    {
// With no known fields, any content in the message is stored as extension data.
default:
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.InitiateUpgradeMonument(), source);
    source.AppendExtensionData(obj);
    break;
                    } if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Lorsalio.Server.InitiateUpgradeMonument(), source); return obj; }

    }
}
