/*
 * Converts several server message types to and from the protocol buffers wire format, using
 * protobuf-net's ProtoWriter and ProtoReader inside the partial ServerSerializer type model. Each
 * Write checks for the exact runtime type, emits its fields in ascending field-number order, puts
 * nested messages between StartSubItem and EndSubItem, and appends any extension data last. Each
 * Read loops over field headers until the reader reports the end of the current message. It
 * creates the target lazily and registers it with NoteObject. Nested types are handled by calling
 * the Write or Read overload that matches the static type, so MapBuildingDefinition recurses into
 * Image, Sfx, Label and MapBuildingSquadDefinition. A Read overload merges into a passed-in
 * instance, and empty input still yields a new object.
 */
namespace Lorsalio;
using global::System;
using global::ProtoBuf;
using global::ProtoBuf.Meta;


public sealed partial class ServerSerializer : TypeModel {
    /// <summary>
    /// Rebuilds a LanguageDefinition, merging into instance when one is passed and otherwise
    /// allocating one on the first field seen. Fields 1 to 5 fill language, code, localised,
    /// chatTranslate and name. If a field number appears more than once, the last value read wins.
    /// </summary>
    private static global::Lorsalio.Server.LanguageDefinition Read(global::Lorsalio.Server.LanguageDefinition instance, global::ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns the next field number, or zero at the end of the enclosing
        // message or sub-message. It also records that field's wire type, which the typed reads
        // below rely on.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    // The object is created inside each case rather than before the loop, so a
                    // caller-supplied instance is reused as is. NoteObject registers a newly made
                    // object with the reader before any of its fields are filled.
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.LanguageDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // The hint makes a Variant-encoded value decode as zigzag. For example, the
                    // single byte 1 decodes to -1 here, where a plain varint read would give 1.
                    source.Hint(WireType.SignedVariant);
                    int key = source.ReadInt32();
                    instance.language = key;
                    continue;
                case 2:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.LanguageDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    {
                        string value = source.ReadString();
                        // A null result leaves code as it was, so a value already on a
                        // caller-supplied instance survives.
                        if (value != null) instance.code = value;
                    }
                    continue;
                case 3:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.LanguageDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // flag is declared in this switch section and reused by case 4. All sections
                    // of one switch share a single scope, so the name is in scope there and is
                    // assigned before use.
                    bool flag = source.ReadBoolean();
                    instance.localised = flag;
                    continue;
                case 4:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.LanguageDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    flag = source.ReadBoolean();
                    instance.chatTranslate = flag;
                    continue;
                case 5:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.LanguageDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    {
                        string value = source.ReadString();
                        if (value != null) instance.name = value;
                    }
                    continue;
                // Any field number other than 1 to 5 lands here, including fields a newer sender
                // might add.
                default:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.LanguageDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // When the type implements IExtensible, the unread field is stored as
                    // extension data, and a later Write of the same object appends it again.
                    if (instance is global::ProtoBuf.IExtensible ext) source.AppendExtensionData(ext);
                    continue;
            }
        }
        // Input with no fields at all still returns a fresh object rather than null, so a nested
        // read of an empty sub-message gives the caller an instance.
        if (instance == null) {
            instance = new global::Lorsalio.Server.LanguageDefinition();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes LeaveAlliance as one optional string field. When allianceId is null, nothing is
    /// written for it, and a later Read leaves the target's allianceId untouched.
    /// </summary>
    private static void Write(global::Lorsalio.Server.LeaveAlliance instance, global::ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted. An instance of a subclass makes ThrowUnexpectedSubtype
        // throw, instead of being written as its base type.
        if (instance.GetType()!= typeof(global::Lorsalio.Server.LeaveAlliance)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.LeaveAlliance), instance.GetType());
        {
            string value = instance.allianceId;
            if (value != null) {
                // WireType.String is the length-delimited wire type, shared by strings and nested
                // messages. WriteString emits the UTF-8 byte length followed by the bytes, so "ab"
                // becomes a length of 2 and two bytes.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(value, dest);
            }
        }
        // Extension data kept by an earlier Read is written after all known fields, so unknown
        // fields survive a read-then-write round trip.
        if (instance is global::ProtoBuf.IExtensible ext) ProtoWriter.AppendExtensionData(ext, dest);
    }   
    /// <summary>
    /// Reads LeaveAlliance. Field 1 fills allianceId, any other field number goes to extension
    /// data, and input with no fields returns a new, empty LeaveAlliance.
    /// </summary>
    private static global::Lorsalio.Server.LeaveAlliance Read(global::Lorsalio.Server.LeaveAlliance instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.LeaveAlliance();
                        ProtoReader.NoteObject(instance, source);
                    }
                    {
                        string value = source.ReadString();
                        // The null guard keeps an allianceId already present on a passed-in
                        // instance when the read yields null.
                        if (value != null) instance.allianceId = value;
                    }
                    continue;
                default:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.LeaveAlliance();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Unrecognised fields are kept only when LeaveAlliance implements IExtensible.
                    if (instance is global::ProtoBuf.IExtensible ext) source.AppendExtensionData(ext);
                    continue;
            }
        }
        if (instance == null) {
            instance = new global::Lorsalio.Server.LeaveAlliance();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes LocalisedString as two optional strings, id in field 1 and content in field 2. Only
    /// null is skipped: an empty content is still written, as the field-2 header followed by a zero
    /// length byte.
    /// </summary>
    private static void Write(global::Lorsalio.Server.LocalisedString instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType()!= typeof(global::Lorsalio.Server.LocalisedString)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.LocalisedString), instance.GetType());
        {
            string value = instance.id;
            if (value != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(value, dest);
            }
        }
        {
            string value = instance.content;
            if (value != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(value, dest);
            }
        }
        // Extension data follows both strings, so its fields always come after fields 1 and 2 in
        // the output.
        if (instance is global::ProtoBuf.IExtensible ext) ProtoWriter.AppendExtensionData(ext, dest);
    }
    /// <summary>
    /// Reads LocalisedString. A later occurrence of field 1 or 2 replaces the earlier value, and a
    /// null read leaves the existing value in place.
    /// </summary>
    private static global::Lorsalio.Server.LocalisedString Read(global::Lorsalio.Server.LocalisedString instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.LocalisedString();
                        ProtoReader.NoteObject(instance, source);
                    }
                    {
                        string value = source.ReadString();
                        if (value != null) instance.id = value;
                    }
                    continue;
                case 2:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.LocalisedString();
                        ProtoReader.NoteObject(instance, source);
                    }
                    {
                        string value = source.ReadString();
                        // Same guard as for id: content on a passed-in instance is replaced only
                        // by a non-null string.
                        if (value != null) instance.content = value;
                    }
                    continue;
                default:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.LocalisedString();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Fields other than 1 and 2 are kept as extension data when the type
                    // implements IExtensible.
                    if (instance is global::ProtoBuf.IExtensible ext) source.AppendExtensionData(ext);
                    continue;
            }
        }
        if (instance == null) {
            instance = new global::Lorsalio.Server.LocalisedString();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    
    /// <summary>
    /// Writes Loot. resourceAmount goes out as a nested length-prefixed message in field 1 when it
    /// is non-null, and lootImportance goes out in field 2 unconditionally.
    /// </summary>
    private static void Write(global::Lorsalio.Server.Loot instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType()!= typeof(global::Lorsalio.Server.Loot)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Loot), instance.GetType());
        {
            global::Lorsalio.Server.ResourceAmount value = instance.resourceAmount;
            if (value != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // StartSubItem and EndSubItem bracket the nested Write so the writer can produce
                // the length prefix for the sub-message. The token must go back to the matching
                // EndSubItem, and nested brackets must close in reverse order of opening.
                SubItemToken token = ProtoWriter.StartSubItem(value, dest);
                // Overload resolution on the static type ResourceAmount selects the ResourceAmount
                // overload of Write.
                Write(value, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            int value = instance.lootImportance;
            // Unlike the integers of MapBuildingDefinition, this one has no default check, so
            // lootImportance 0 is written as a header plus a single zero byte. A negative value
            // takes ten bytes, because the Variant wire type has no zigzag encoding.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(value, dest);
        }
        // Extension data goes after field 2, matching the ordering used by every Write here.
        if (instance is global::ProtoBuf.IExtensible ext) ProtoWriter.AppendExtensionData(ext, dest);
    }
    /// <summary>
    /// Reads Loot, merging into instance when one is passed and otherwise creating one on the first
    /// field.
    /// </summary>
    private static global::Lorsalio.Server.Loot Read(global::Lorsalio.Server.Loot instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.Loot();
                        ProtoReader.NoteObject(instance, source);
                    }
                    {
                        // The current resourceAmount is handed to the nested Read, so a second
                        // occurrence of field 1 merges into the same object. For example, two
                        // field-1 blocks that each carry one different field end up as a single
                        // ResourceAmount holding both.
                        global::Lorsalio.Server.ResourceAmount oldval = instance.resourceAmount;
                        // StartSubItem reads the length prefix and limits the nested Read to that
                        // many bytes, so the inner loop's ReadFieldHeader returns zero at the end
                        // of the sub-message. EndSubItem then returns reading to the outer
                        // message.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.ResourceAmount actualval = Read(oldval, source);
                        ProtoReader.EndSubItem(token, source);
                        global::Lorsalio.Server.ResourceAmount newval = actualval;
                        // The nested result is stored only when it is non-null; otherwise
                        // resourceAmount keeps its previous value.
                        if (newval != null) instance.resourceAmount = newval;
                    }
                    continue;
                case 2:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.Loot();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // No hint is given here, so field 2 is read as a plain varint, matching the
                    // Variant wire type that Write uses for lootImportance.
                    int key = source.ReadInt32();
                    instance.lootImportance = key;
                    continue;
                default:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.Loot();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Fields other than 1 and 2 go to extension data when Loot implements
                    // IExtensible.
                    if (instance is global::ProtoBuf.IExtensible ext) source.AppendExtensionData(ext);
                    continue;
            }
        }
        if (instance == null) {
            instance = new global::Lorsalio.Server.Loot();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    
    
    /// <summary>
    /// Writes MapBuildingDefinition: four integer fields that are left out when zero, then four
    /// repeated nested-message lists. Each list element is written as its own field-5, 6, 7 or 8
    /// record.
    /// </summary>
    private static void Write(global::Lorsalio.Server.MapBuildingDefinition instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType()!= typeof(global::Lorsalio.Server.MapBuildingDefinition)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.MapBuildingDefinition), instance.GetType());
        {
            int value = instance.level;
            // Zero is the protobuf default, so it is not sent. A reader then leaves level at
            // whatever the target already holds, which for a fresh object is its starting value.
            if (value != default(int)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }
        {
            int value = instance.reignCost;
            if (value != default(int)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }
        {
            int value = instance.hitPoints;
            if (value != default(int)) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }
        {
            int value = instance.fieldHPBoost;
            if (value != default(int)) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }
        {
            // A null list and an empty list both write nothing, so a reader cannot tell them
            // apart. A list of three images yields three separate field-5 records, each with its
            // own length prefix.
            global::System.Collections.Generic.List<global::Lorsalio.Server.Image> list = instance.image;
            if (list != null) {
                foreach (global::Lorsalio.Server.Image value in list)
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(value, dest);
                    Write(value, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        {
            // Sfx elements follow all image records, so records of one field are contiguous in the
            // output.
            global::System.Collections.Generic.List<global::Lorsalio.Server.Sfx> list = instance.sfx;
            if (list != null) {
                foreach (global::Lorsalio.Server.Sfx value in list)
                {
                    ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(value, dest);
                    Write(value, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        {
            // Labels go out as field-7 records after all sfx records.
            global::System.Collections.Generic.List<global::Lorsalio.Server.Label> list = instance.label;
            if (list != null) {
                foreach (global::Lorsalio.Server.Label value in list)
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(value, dest);
                    Write(value, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        {
            // Each squad is written through the MapBuildingSquadDefinition overload, which in turn
            // writes its own nested image, sfx and label lists.
            global::System.Collections.Generic.List<global::Lorsalio.Server.MapBuildingSquadDefinition> list = instance.squads;
            if (list != null) {
                foreach (global::Lorsalio.Server.MapBuildingSquadDefinition value in list)
                {
                    ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(value, dest);
                    Write(value, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        if (instance is global::ProtoBuf.IExtensible ext) ProtoWriter.AppendExtensionData(ext, dest);
    }
     
    /// <summary>
    /// Reads MapBuildingDefinition. Scalar fields 1 to 4 overwrite the matching members, and each
    /// of fields 5 to 8 reads a run of consecutive nested messages.
    /// </summary>
    private static global::Lorsalio.Server.MapBuildingDefinition Read(global::Lorsalio.Server.MapBuildingDefinition instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.MapBuildingDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // key is declared here and reused by cases 2 to 4, since all switch sections
                    // share one scope.
                    int key = source.ReadInt32();
                    instance.level = key;
                    continue;
                case 2:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.MapBuildingDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    key = source.ReadInt32();
                    instance.reignCost = key;
                    continue;
                case 3:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.MapBuildingDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    key = source.ReadInt32();
                    instance.hitPoints = key;
                    continue;
                case 4:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.MapBuildingDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    key = source.ReadInt32();
                    instance.fieldHPBoost = key;
                    continue;
                case 5:
                {
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.MapBuildingDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // When the instance already holds an image list, new items are appended after
                    // the existing entries rather than replacing them.
                    global::System.Collections.Generic.List<global::Lorsalio.Server.Image> list = instance.image;
                    if (list == null)
                    {
                        list = new global::System.Collections.Generic.List<global::Lorsalio.Server.Image>();
                    }

                    // The field number is captured so the do-while can keep consuming back-to-back
                    // records of the same field. With three consecutive field-5 records, the first
                    // is read on entry, TryReadFieldHeader(5) succeeds twice, and it fails at the
                    // next header, which stays unread for the outer loop.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        global::System.Collections.Generic.List<global::Lorsalio.Server.Image> obj = list;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passing null makes each element a new object, so consecutive records
                        // never merge into one another.
                        global::Lorsalio.Server.Image item = Read((global::Lorsalio.Server.Image)null, source);
                        // EndSubItem has to run before TryReadFieldHeader, because the next header
                        // belongs to the outer message, not to the image sub-message.
                        ProtoReader.EndSubItem(token, source);
                        obj.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 6:
                {
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.MapBuildingDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Sfx records use the same run-reading pattern as images: a fresh object per
                    // record, appended in wire order.
                    global::System.Collections.Generic.List<global::Lorsalio.Server.Sfx> list = instance.sfx;
                    if (list == null)
                    {
                        list = new global::System.Collections.Generic.List<global::Lorsalio.Server.Sfx>();
                    }

                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        global::System.Collections.Generic.List<global::Lorsalio.Server.Sfx> obj = list;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.Sfx item = Read((global::Lorsalio.Server.Sfx)null, source);
                        ProtoReader.EndSubItem(token, source);
                        obj.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 7:
                {
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.MapBuildingDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Label records are read the same way, one new Label per field-7 record.
                    global::System.Collections.Generic.List<global::Lorsalio.Server.Label> list = instance.label;
                    if (list == null)
                    {
                        list = new global::System.Collections.Generic.List<global::Lorsalio.Server.Label>();
                    }

                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        global::System.Collections.Generic.List<global::Lorsalio.Server.Label> obj = list;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.Label item = Read((global::Lorsalio.Server.Label)null, source);
                        ProtoReader.EndSubItem(token, source);
                        obj.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 8:
                {
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.MapBuildingDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Each squad record is decoded by the MapBuildingSquadDefinition Read, which
                    // reads its own nested image, sfx and label runs inside the limit set by
                    // StartSubItem.
                    global::System.Collections.Generic.List<global::Lorsalio.Server.MapBuildingSquadDefinition> list = instance.squads;
                    if (list == null)
                    {
                        list = new global::System.Collections.Generic.List<global::Lorsalio.Server.MapBuildingSquadDefinition>();
                    }

                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        global::System.Collections.Generic.List<global::Lorsalio.Server.MapBuildingSquadDefinition> obj = list;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.MapBuildingSquadDefinition item = Read((global::Lorsalio.Server.MapBuildingSquadDefinition)null, source);
                        ProtoReader.EndSubItem(token, source);
                        obj.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                default:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.MapBuildingDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Fields outside 1 to 8 are kept as extension data when the type implements
                    // IExtensible.
                    if (instance is global::ProtoBuf.IExtensible ext) source.AppendExtensionData(ext);
                    continue;
            }
        }
        if (instance == null) {
            instance = new global::Lorsalio.Server.MapBuildingDefinition();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes MapBuildingSquadDefinition: level and subType are left out when zero, then the image,
    /// sfx and label lists follow as fields 3, 4 and 5, one record per element.
    /// </summary>
    private static void Write(global::Lorsalio.Server.MapBuildingSquadDefinition instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType()!= typeof(global::Lorsalio.Server.MapBuildingSquadDefinition)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.MapBuildingSquadDefinition), instance.GetType());
        {
            int value = instance.level;
            // A zero level is not sent, so a reader keeps the target's existing value for it.
            if (value != default(int)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }
        {
            int value = instance.subType;
            if (value != default(int)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
        }
        {
            global::System.Collections.Generic.List<global::Lorsalio.Server.Image> list = instance.image;
            if (list != null) {
                foreach (global::Lorsalio.Server.Image value in list)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(value, dest);
                    Write(value, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        {
            global::System.Collections.Generic.List<global::Lorsalio.Server.Sfx> list = instance.sfx;
            if (list != null) {
                foreach (global::Lorsalio.Server.Sfx value in list)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(value, dest);
                    Write(value, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        {
            global::System.Collections.Generic.List<global::Lorsalio.Server.Label> list = instance.label;
            if (list != null) {
                foreach (global::Lorsalio.Server.Label value in list)
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(value, dest);
                    Write(value, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        if (instance is global::ProtoBuf.IExtensible ext) ProtoWriter.AppendExtensionData(ext, dest);
    }
    /// <summary>
    /// Reads MapBuildingSquadDefinition. Its list field numbers are 3 to 5, not the 5 to 7 used by
    /// MapBuildingDefinition, so each type needs its own case table.
    /// </summary>
    private static global::Lorsalio.Server.MapBuildingSquadDefinition Read(global::Lorsalio.Server.MapBuildingSquadDefinition instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.MapBuildingSquadDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // key is reused by case 2 through the shared switch scope.
                    int key = source.ReadInt32();
                    instance.level = key;
                    continue;
                case 2:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.MapBuildingSquadDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    key = source.ReadInt32();
                    instance.subType = key;
                    continue;
                case 3:
                {
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.MapBuildingSquadDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    global::System.Collections.Generic.List<global::Lorsalio.Server.Image> list = instance.image;
                    if (list == null)
                    {
                        list = new global::System.Collections.Generic.List<global::Lorsalio.Server.Image>();
                    }

                    // As in MapBuildingDefinition, consecutive field-3 records are read in one
                    // run, and the loop stops at the first header with a different number.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        global::System.Collections.Generic.List<global::Lorsalio.Server.Image> obj = list;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.Image item = Read((global::Lorsalio.Server.Image)null, source);
                        ProtoReader.EndSubItem(token, source);
                        obj.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 4:
                {
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.MapBuildingSquadDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    global::System.Collections.Generic.List<global::Lorsalio.Server.Sfx> list = instance.sfx;
                    if (list == null)
                    {
                        list = new global::System.Collections.Generic.List<global::Lorsalio.Server.Sfx>();
                    }

                    // Sfx runs on field 4 follow the same read, close, then check-next-header
                    // order.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        global::System.Collections.Generic.List<global::Lorsalio.Server.Sfx> obj = list;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.Sfx item = Read((global::Lorsalio.Server.Sfx)null, source);
                        ProtoReader.EndSubItem(token, source);
                        obj.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 5:
                {
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.MapBuildingSquadDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    global::System.Collections.Generic.List<global::Lorsalio.Server.Label> list = instance.label;
                    if (list == null)
                    {
                        list = new global::System.Collections.Generic.List<global::Lorsalio.Server.Label>();
                    }

                    // Label runs on field 5 close each sub-item before peeking at the next header.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        global::System.Collections.Generic.List<global::Lorsalio.Server.Label> obj = list;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.Label item = Read((global::Lorsalio.Server.Label)null, source);
                        ProtoReader.EndSubItem(token, source);
                        obj.Add(item);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                default:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.MapBuildingSquadDefinition();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Other field numbers go to extension data when the type implements
                    // IExtensible.
                    if (instance is global::ProtoBuf.IExtensible ext) source.AppendExtensionData(ext);
                    continue;
            }
        }
        if (instance == null) {
            instance = new global::Lorsalio.Server.MapBuildingSquadDefinition();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    
    /// <summary>
    /// Writes MapChunkOverview. x and y are always written, even at zero, as fixed 4-byte values.
    /// </summary>
    private static void Write(global::Lorsalio.Server.MapChunkOverview instance, global::ProtoBuf.ProtoWriter dest) {
        // Same exact-type check as the other writers: a subclass instance throws instead of being
        // written.
        if (instance.GetType()!= typeof(global::Lorsalio.Server.MapChunkOverview)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.MapChunkOverview), instance.GetType());
        {
            int value = instance.x;
            // Because the value is fixed-width, x = -1 costs four bytes here, instead of the ten a
            // negative varint would take.
            ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
            ProtoWriter.WriteInt32(value, dest);
        }
        {
            int value = instance.y;
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
            ProtoWriter.WriteInt32(value, dest);
        }
        {
            // Each data element is written unpacked, as its own field-3 varint record, so 100
            // elements produce 100 headers.
            global::System.Collections.Generic.List<int> list = instance.data;
            if (list != null) {
                foreach (int value in list)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(value, dest);
                }
            }
        }
        if (instance is global::ProtoBuf.IExtensible ext) ProtoWriter.AppendExtensionData(ext, dest);
    }
    /// <summary>
    /// Reads MapChunkOverview. The coordinates are fixed 4-byte values, as the writer sends them.
    /// </summary>
    private static global::Lorsalio.Server.MapChunkOverview Read(global::Lorsalio.Server.MapChunkOverview instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.MapChunkOverview();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.Hint(WireType.Fixed32);
                    // ReadInt32 follows the wire type recorded by the header, so a Fixed32 record
                    // is read as four bytes, and x = -1 comes back as -1.
                    int key = source.ReadInt32();
                    instance.x = key;
                    continue;
                case 2:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.MapChunkOverview();
                        ProtoReader.NoteObject(instance, source);
                    }
                    source.Hint(WireType.Fixed32);
                    key = source.ReadInt32();
                    instance.y = key;
                    continue;
                case 3:
                {
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.MapChunkOverview();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Values from a later field-3 run are appended to an existing data list, so
                    // two runs concatenate in wire order.
                    global::System.Collections.Generic.List<int> list = instance.data;
                    if (list == null)
                    {
                        list = new global::System.Collections.Generic.List<int>();
                    }

                    // Both encodings are accepted: a length-delimited packed block of back-to-back
                    // varints, or the unpacked one-record-per-value form that Write produces.
                    if (source.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Inside a packed block, HasSubValue stays true while bytes remain before
                        // the block's end. For example, a three-byte block holding 1, 2 and 3 adds
                        // the values 1, 2 and 3.
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }

                        ProtoReader.EndSubItem(token, source);
                    }
                    else
                    {
                        // In the unpacked path, the first value is read under the header already
                        // consumed, and TryReadFieldHeader(3) keeps reading while the next record
                        // is also field 3.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    continue;
                }
                default:
                    if (instance == null) {
                        instance = new global::Lorsalio.Server.MapChunkOverview();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Fields other than 1 to 3 go to extension data when MapChunkOverview
                    // implements IExtensible.
                    if (instance is global::ProtoBuf.IExtensible ext) source.AppendExtensionData(ext);
                    continue;
            }
        }
        // A chunk overview with no fields comes back as a new object, with x and y at their
        // starting values.
        if (instance == null) {
            instance = new global::Lorsalio.Server.MapChunkOverview();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    
    
    
    /// <summary>
    /// Writes MapChunksDirty as a run of Coord sub-messages in field 1, in list order. A null or
    /// empty chunks list contributes no bytes, leaving only extension data, if any.
    /// </summary>
    private static void Write(global::Lorsalio.Server.MapChunksDirty instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType()!= typeof(global::Lorsalio.Server.MapChunksDirty)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.MapChunksDirty), instance.GetType());
        {
            global::System.Collections.Generic.List<global::Lorsalio.Server.Coord> list = instance.chunks;
            if (list != null) {
                foreach (global::Lorsalio.Server.Coord value in list)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(value, dest);
                    // This resolves to the Coord overload of Write. Each Coord gets its own length
                    // prefix through the surrounding StartSubItem and EndSubItem.
                    Write(value, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        // Extension data follows the last Coord record.
        if (instance is global::ProtoBuf.IExtensible ext) ProtoWriter.AppendExtensionData(ext, dest);
    }
}
