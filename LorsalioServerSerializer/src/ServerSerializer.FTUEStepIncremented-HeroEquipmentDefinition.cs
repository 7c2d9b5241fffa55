/*
 * Encodes and decodes seven server message types with protobuf-net's low-level ProtoWriter and
 * ProtoReader, each through static Write or Read overloads inside the partial ServerSerializer
 * type model. Each Write first checks the exact runtime type. It then emits fields in ascending
 * field-number order and recurses into the matching Write overload for nested messages, framed by
 * StartSubItem and EndSubItem. It finishes by appending stored unknown fields. Each Read loops
 * over field headers until ReadFieldHeader returns 0, creates its target object lazily and keeps
 * unrecognised fields as extension data. The field number and wire type used for a field in Write
 * must match its Read case, or values decode wrongly.
 */
namespace Lorsalio;
using System;
using System.Collections.Generic;

#nullable enable

public sealed partial class ServerSerializer : ProtoBuf.Meta.TypeModel {
    private static void Write(Lorsalio.Server.FTUEStepIncremented obj, ProtoBuf.ProtoWriter writer) {
       // The type comparison is exact, not an "is" test, so any subclass instance goes to
       // ThrowUnexpectedSubtype with the expected and actual types instead of being encoded with
       // this layout.
       if((object)obj.GetType() != typeof(Lorsalio.Server.FTUEStepIncremented)) ThrowUnexpectedSubtype(typeof(Lorsalio.Server.FTUEStepIncremented), obj.GetType());
       int phaseType = obj.ftuePhaseType;
       // SignedVariant is zigzag varint, so -1 encodes as 1 and 1 encodes as 2, and small
       // negatives stay one byte. The field is written even when 0. Read must Hint SignedVariant
       // to decode it the same way.
       ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer); ProtoBuf.ProtoWriter.WriteInt32(phaseType, writer);
       int stepIndex = obj.stepIndex;
       // This is a plain Variant with no zigzag. An index of 3 takes one byte, but a negative
       // index would take ten.
       ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(stepIndex, writer);
       string stepContent = obj.stepContent;
        // Both null and empty text are skipped, so either reads back as whatever the constructor
        // leaves in stepContent.
        if (stepContent!=null) { if(stepContent!="") { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(stepContent, writer); } }
        // This call comes last, so unknown fields captured by Read's default branch are emitted
        // after the known ones and fields this code does not know can round-trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills obj when one is passed, otherwise creates a new instance on the first field seen.
    /// Fields may arrive in any order, and a repeated scalar field overwrites the earlier value, so
    /// the last occurrence wins.
    /// </summary>
    private static Lorsalio.Server.FTUEStepIncremented Read(Lorsalio.Server.FTUEStepIncremented obj, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message (the end of a sub-item's
        // length or of the stream), which ends the loop.
        while((field=reader.ReadFieldHeader())>0) {
            switch(field) {
                case 1: {
                    // Creates the object lazily and registers it with NoteObject before any value
                    // is set. The same guard is repeated in every case because any field may come
                    // first.
                    if((object)obj==null) { Lorsalio.Server.FTUEStepIncremented created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.FTUEStepIncremented(), reader); obj = created; }
                    // Hint switches the reader to zigzag decoding, so a wire value of 1 comes back
                    // as -1, matching Write's SignedVariant.
                    reader.Hint(ProtoBuf.WireType.SignedVariant);
                    int phaseType = reader.ReadInt32();
                    obj.ftuePhaseType = phaseType;
                    break;
                }
                case 2: {
                    if((object)obj==null) { Lorsalio.Server.FTUEStepIncremented created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.FTUEStepIncremented(), reader); obj = created; }
                    // There is no Hint because stepIndex is written as plain Variant. A zigzag
                    // Hint here would turn a stored 4 into 2.
                    int stepIndex = reader.ReadInt32();
                    obj.stepIndex = stepIndex;
                    break;
                }
                case 3: {
                    if((object)obj==null) { Lorsalio.Server.FTUEStepIncremented created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.FTUEStepIncremented(), reader); obj = created; }
                    string stepContent = reader.ReadString();
                    if((object)stepContent!=null) obj.stepContent = stepContent;
                    break;
                }
                default: {
                    if((object)obj==null) { Lorsalio.Server.FTUEStepIncremented created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.FTUEStepIncremented(), reader); obj = created; }
                    // Unrecognised field numbers are kept on obj as extension data rather than
                    // dropped, and Write's AppendExtensionData emits them again.
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // Runs only when the message held no fields at all, so the caller still gets a
        // default-constructed instance rather than null.
        if((object)obj==null) { Lorsalio.Server.FTUEStepIncremented created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.FTUEStepIncremented(), reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// Type is always written. Each phase becomes its own field-2 entry in list order. A null list
    /// and an empty list both write nothing, so they look the same to Read.
    /// </summary>
    private static void Write(Lorsalio.Server.FTUETutorialDefinition obj, ProtoBuf.ProtoWriter writer) {
       if((object)obj.GetType() != typeof(Lorsalio.Server.FTUETutorialDefinition)) ThrowUnexpectedSubtype(typeof(Lorsalio.Server.FTUETutorialDefinition), obj.GetType());
       int type = obj.type;
       ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer); ProtoBuf.ProtoWriter.WriteInt32(type, writer);
       List<Lorsalio.Server.FTUEPhaseDefinition> phases = obj.phases;
        // StartSubItem opens a length-delimited frame, and EndSubItem closes it with the token it
        // returned. The nested Write for FTUEPhaseDefinition must run between the two calls on the
        // same writer.
        if (phases!=null) { foreach (Lorsalio.Server.FTUEPhaseDefinition phase in phases) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(phase, writer); Write(phase, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); } }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Follows the same lazy-create loop as the step reader. Field 2 is the only nested, repeated
    /// field.
    /// </summary>
    private static Lorsalio.Server.FTUETutorialDefinition Read(Lorsalio.Server.FTUETutorialDefinition obj, ProtoBuf.ProtoReader reader) {
        int field;
        while((field=reader.ReadFieldHeader())>0) {
            switch(field) {
                case 1: {
                    if((object)obj==null) { Lorsalio.Server.FTUETutorialDefinition created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.FTUETutorialDefinition(), reader); obj = created; }
                    reader.Hint(ProtoBuf.WireType.SignedVariant);
                    int type = reader.ReadInt32();
                    obj.type = type;
                    break;
                }
                case 2: {
                    if((object)obj==null) { Lorsalio.Server.FTUETutorialDefinition created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.FTUETutorialDefinition(), reader); obj = created; }
                    // When obj.phases already holds items, decoded phases are added after them
                    // instead of replacing them.
                    List<Lorsalio.Server.FTUEPhaseDefinition> phases = obj.phases;
                    if (phases == null) { phases = new List<Lorsalio.Server.FTUEPhaseDefinition>(); }
                    {
                        int fieldNumber = reader.FieldNumber;
                        // Each element is a separate length-delimited item. After one is read,
                        // TryReadFieldHeader consumes the next header only if it has the same
                        // number, so consecutive phases are read in one pass and any other field
                        // returns to the outer switch.
                        do { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); Lorsalio.Server.FTUEPhaseDefinition phase = Read((Lorsalio.Server.FTUEPhaseDefinition)null, reader); ProtoBuf.ProtoReader.EndSubItem(token, reader); phases.Add(phase); }
                        while(reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                default: {
                    if((object)obj==null) { Lorsalio.Server.FTUETutorialDefinition created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.FTUETutorialDefinition(), reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if((object)obj==null) { Lorsalio.Server.FTUETutorialDefinition created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.FTUETutorialDefinition(), reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// The fields are skipped on these conditions: id when null (an empty id is still written),
    /// description and the lists when null, and expiryTime when 0. sentTime is always written, even
    /// when 0.
    /// </summary>
    private static void Write(Lorsalio.Server.Gift obj, ProtoBuf.ProtoWriter writer) {
       if((object)obj.GetType() != typeof(Lorsalio.Server.Gift)) ThrowUnexpectedSubtype(typeof(Lorsalio.Server.Gift), obj.GetType());
       string id = obj.id;
        if (id!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(id, writer); }
       Lorsalio.Server.OptionallyLocalisedString description = obj.description;
        // The description is a nested message written by its own Write overload inside a
        // length-delimited frame.
        if ((object)description!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(description, writer); Write(description, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); }
       List<Lorsalio.Server.ResourceAmount> contents = obj.contents;
        // Each ResourceAmount becomes its own field-3 item, so order is kept and duplicates are
        // written twice.
        if (contents!=null) { foreach (Lorsalio.Server.ResourceAmount amount in contents) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(amount, writer); Write(amount, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); } }
       List<int> cards = obj.cards;
        // Cards are written unpacked, each value carrying its own field-4 header and zigzag
        // encoding. Read also accepts the packed form.
        if (cards!=null) { foreach (int card in cards) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, writer); ProtoBuf.ProtoWriter.WriteInt32(card, writer); } }
       long sentTime = obj.sentTime;
       // A long written as plain Variant: 0 is still written, and a negative time would take ten
       // bytes.
       ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(sentTime, writer);
       long expiryTime = obj.expiryTime;
        // Omitted when 0, so a 0 expiry reads back as whatever the constructor sets.
        if (expiryTime!=0) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(expiryTime, writer); }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes a Gift field by field. Lists are extended rather than replaced, and the description
    /// goes through its own Read.
    /// </summary>
    private static Lorsalio.Server.Gift Read(Lorsalio.Server.Gift obj, ProtoBuf.ProtoReader reader) {
        int field;
        while((field=reader.ReadFieldHeader())>0) {
            switch(field) {
                case 1: {
                    if((object)obj==null) { Lorsalio.Server.Gift created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.Gift(), reader); obj = created; }
                    string id = reader.ReadString();
                    if((object)id!=null) obj.id = id;
                    break;
                }
                case 2: {
                    if((object)obj==null) { Lorsalio.Server.Gift created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.Gift(), reader); obj = created; }
                    // The current description is handed to the nested Read between StartSubItem
                    // and EndSubItem, so decoding stops at the end of that frame.
                    Lorsalio.Server.OptionallyLocalisedString existing = obj.description;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    Lorsalio.Server.OptionallyLocalisedString description = Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // A null result leaves any existing description in place.
                    if((object)description!=null) obj.description = description;
                    break;
                }
                case 3: {
                    if((object)obj==null) { Lorsalio.Server.Gift created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.Gift(), reader); obj = created; }
                    List<Lorsalio.Server.ResourceAmount> contents = obj.contents;
                    if (contents == null) { contents = new List<Lorsalio.Server.ResourceAmount>(); }
                    {
                        int fieldNumber = reader.FieldNumber;
                        do { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); Lorsalio.Server.ResourceAmount amount = Read((Lorsalio.Server.ResourceAmount)null, reader); ProtoBuf.ProtoReader.EndSubItem(token, reader); contents.Add(amount); }
                        while(reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                case 4: {
                    if((object)obj==null) { Lorsalio.Server.Gift created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.Gift(), reader); obj = created; }
                    List<int> cards = obj.cards;
                    if (cards == null) { cards = new List<int>(); }
                    // Handles both list encodings. A non-String wire type means each card has its
                    // own header, as Write emits. String means a packed block of zigzag values
                    // under one length prefix.
                    if (reader.WireType != ProtoBuf.WireType.String) {
                        int fieldNumber = reader.FieldNumber;
                        // The Hint is repeated for each element. The loop stops when the next
                        // header belongs to a different field or the message ends.
                        do { reader.Hint(ProtoBuf.WireType.SignedVariant); cards.Add(reader.ReadInt32()); }
                        while(reader.TryReadFieldHeader(fieldNumber));
                    }
                    else {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue reports whether the packed frame still has bytes left. For
                        // example, a block holding bytes 02 03 yields cards 1 and -2.
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.SignedVariant, reader)) { reader.Hint(ProtoBuf.WireType.SignedVariant); cards.Add(reader.ReadInt32()); }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                }
                case 5: {
                    if((object)obj==null) { Lorsalio.Server.Gift created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.Gift(), reader); obj = created; }
                    // Read as a plain varint, matching Write's Variant for field 5. Field 6 is
                    // decoded the same way.
                    long time = reader.ReadInt64();
                    obj.sentTime = time;
                    break;
                }
                case 6: {
                    if((object)obj==null) { Lorsalio.Server.Gift created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.Gift(), reader); obj = created; }
                    long time = reader.ReadInt64();
                    obj.expiryTime = time;
                    break;
                }
                default: {
                    if((object)obj==null) { Lorsalio.Server.Gift created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.Gift(), reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if((object)obj==null) { Lorsalio.Server.Gift created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.Gift(), reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// Both fields are optional. resourceType is skipped when 0, and amount is skipped when it
    /// compares equal to 0, which also drops -0.0f. NaN compares unequal, so it is written.
    /// </summary>
    private static void Write(Lorsalio.Server.HarvestEfficiencyBonus obj, ProtoBuf.ProtoWriter writer) {
       if((object)obj.GetType() != typeof(Lorsalio.Server.HarvestEfficiencyBonus)) ThrowUnexpectedSubtype(typeof(Lorsalio.Server.HarvestEfficiencyBonus), obj.GetType());
       int resourceType = obj.resourceType;
        if (resourceType!=0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer); ProtoBuf.ProtoWriter.WriteInt32(resourceType, writer); }
       float amount = obj.amount;
        // Fixed32 stores the float as four raw bytes, so the value is kept exactly. Header plus
        // value take 5 bytes.
        if (amount!=0) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer); ProtoBuf.ProtoWriter.WriteSingle(amount, writer); }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Absent fields keep their constructor values, since Read only assigns what it finds.
    /// </summary>
    private static Lorsalio.Server.HarvestEfficiencyBonus Read(Lorsalio.Server.HarvestEfficiencyBonus obj, ProtoBuf.ProtoReader reader) {
        int field;
        while((field=reader.ReadFieldHeader())>0) {
            switch(field) {
                case 1: {
                    if((object)obj==null) { Lorsalio.Server.HarvestEfficiencyBonus created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.HarvestEfficiencyBonus(), reader); obj = created; }
                    reader.Hint(ProtoBuf.WireType.SignedVariant);
                    int resourceType = reader.ReadInt32();
                    obj.resourceType = resourceType;
                    break;
                }
                case 2: {
                    if((object)obj==null) { Lorsalio.Server.HarvestEfficiencyBonus created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.HarvestEfficiencyBonus(), reader); obj = created; }
                    // ReadSingle consumes the four bytes that Write's Fixed32 produced.
                    float amount = reader.ReadSingle();
                    obj.amount = amount;
                    break;
                }
                default: {
                    if((object)obj==null) { Lorsalio.Server.HarvestEfficiencyBonus created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.HarvestEfficiencyBonus(), reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if((object)obj==null) { Lorsalio.Server.HarvestEfficiencyBonus created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.HarvestEfficiencyBonus(), reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// The avatar id is always written, with zigzag. The sort order is omitted when 0 and
    /// canSelect when false, so those read back as the constructor defaults. The three Avatar lists
    /// use separate field numbers and keep their own order.
    /// </summary>
    private static void Write(Lorsalio.Server.HeroAvatarDefinition obj, ProtoBuf.ProtoWriter writer) {
       if((object)obj.GetType() != typeof(Lorsalio.Server.HeroAvatarDefinition)) ThrowUnexpectedSubtype(typeof(Lorsalio.Server.HeroAvatarDefinition), obj.GetType());
       int avatarId = obj.avatarId;
       // Zigzag and always written, so an avatarId of 0 still costs two bytes: header 08, then
       // value 00.
       ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer); ProtoBuf.ProtoWriter.WriteInt32(avatarId, writer);
       List<Lorsalio.Server.Avatar> avatars = obj.avatar;
        // Uses the same framing as the other nested lists. One Avatar Write overload serves all
        // three lists, which differ only in field number.
        if (avatars!=null) { foreach (Lorsalio.Server.Avatar avatar in avatars) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(avatar, writer); Write(avatar, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); } }
       int sortOrder = obj.sortOrder;
        if (sortOrder!=0) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, writer); ProtoBuf.ProtoWriter.WriteInt32(sortOrder, writer); }
       List<Lorsalio.Server.Avatar> thumbs = obj.avatarThumb;
        if (thumbs!=null) { foreach (Lorsalio.Server.Avatar thumb in thumbs) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(thumb, writer); Write(thumb, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); } }
       List<Lorsalio.Server.Avatar> backgrounds = obj.avatarBackground;
        if (backgrounds!=null) { foreach (Lorsalio.Server.Avatar background in backgrounds) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(background, writer); Write(background, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); } }
       bool canSelect = obj.canSelect;
        // WriteBoolean emits 1 for true, as a one-byte header plus a one-byte value.
        if (canSelect!=false) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteBoolean(canSelect, writer); }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Each of the three Avatar lists has its own case, so entries never mix between lists. This
    /// holds even when fields interleave on the wire, such as 2, 4, 2, where the second field-2 run
    /// is appended to the first.
    /// </summary>
    private static Lorsalio.Server.HeroAvatarDefinition Read(Lorsalio.Server.HeroAvatarDefinition obj, ProtoBuf.ProtoReader reader) {
        int field;
        while((field=reader.ReadFieldHeader())>0) {
            switch(field) {
                case 1: {
                    if((object)obj==null) { Lorsalio.Server.HeroAvatarDefinition created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.HeroAvatarDefinition(), reader); obj = created; }
                    reader.Hint(ProtoBuf.WireType.SignedVariant);
                    int avatarId = reader.ReadInt32();
                    obj.avatarId = avatarId;
                    break;
                }
                case 2: {
                    if((object)obj==null) { Lorsalio.Server.HeroAvatarDefinition created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.HeroAvatarDefinition(), reader); obj = created; }
                    List<Lorsalio.Server.Avatar> avatars = obj.avatar;
                    if (avatars == null) { avatars = new List<Lorsalio.Server.Avatar>(); }
                    {
                        int fieldNumber = reader.FieldNumber;
                        do { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); Lorsalio.Server.Avatar avatar = Read((Lorsalio.Server.Avatar)null, reader); ProtoBuf.ProtoReader.EndSubItem(token, reader); avatars.Add(avatar); }
                        while(reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                case 3: {
                    if((object)obj==null) { Lorsalio.Server.HeroAvatarDefinition created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.HeroAvatarDefinition(), reader); obj = created; }
                    reader.Hint(ProtoBuf.WireType.SignedVariant);
                    int sortOrder = reader.ReadInt32();
                    obj.sortOrder = sortOrder;
                    break;
                }
                case 4: {
                    if((object)obj==null) { Lorsalio.Server.HeroAvatarDefinition created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.HeroAvatarDefinition(), reader); obj = created; }
                    List<Lorsalio.Server.Avatar> thumbs = obj.avatarThumb;
                    if (thumbs == null) { thumbs = new List<Lorsalio.Server.Avatar>(); }
                    {
                        int fieldNumber = reader.FieldNumber;
                        do { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); Lorsalio.Server.Avatar thumb = Read((Lorsalio.Server.Avatar)null, reader); ProtoBuf.ProtoReader.EndSubItem(token, reader); thumbs.Add(thumb); }
                        while(reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                case 5: {
                    if((object)obj==null) { Lorsalio.Server.HeroAvatarDefinition created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.HeroAvatarDefinition(), reader); obj = created; }
                    List<Lorsalio.Server.Avatar> backgrounds = obj.avatarBackground;
                    if (backgrounds == null) { backgrounds = new List<Lorsalio.Server.Avatar>(); }
                    {
                        int fieldNumber = reader.FieldNumber;
                        do { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); Lorsalio.Server.Avatar background = Read((Lorsalio.Server.Avatar)null, reader); ProtoBuf.ProtoReader.EndSubItem(token, reader); backgrounds.Add(background); }
                        while(reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                case 6: {
                    if((object)obj==null) { Lorsalio.Server.HeroAvatarDefinition created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.HeroAvatarDefinition(), reader); obj = created; }
                    // An absent field 6 leaves canSelect at its constructor value, matching
                    // Write's omission of false.
                    bool canSelect = reader.ReadBoolean();
                    obj.canSelect = canSelect;
                    break;
                }
                default: {
                    if((object)obj==null) { Lorsalio.Server.HeroAvatarDefinition created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.HeroAvatarDefinition(), reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if((object)obj==null) { Lorsalio.Server.HeroAvatarDefinition created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.HeroAvatarDefinition(), reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// equipmentId is skipped only when null. level and type are always written, level as plain
    /// varint and type as zigzag. Each stat delta is a separate Fixed32 entry, and expiryTime is
    /// omitted at 0.
    /// </summary>
    private static void Write(Lorsalio.Server.HeroEquipment obj, ProtoBuf.ProtoWriter writer) {
       if((object)obj.GetType() != typeof(Lorsalio.Server.HeroEquipment)) ThrowUnexpectedSubtype(typeof(Lorsalio.Server.HeroEquipment), obj.GetType());
       string equipmentId = obj.equipmentId;
        if (equipmentId!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(equipmentId, writer); }
       int level = obj.level;
       ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(level, writer);
       int type = obj.type;
       ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, writer); ProtoBuf.ProtoWriter.WriteInt32(type, writer);
       List<float> statDeltas = obj.statDeltas;
        // The floats are unpacked, so three deltas cost 15 bytes: a one-byte field-4 header plus
        // four value bytes each. List order is kept.
        if (statDeltas!=null) { foreach (float delta in statDeltas) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer); ProtoBuf.ProtoWriter.WriteSingle(delta, writer); } }
       long expiryTime = obj.expiryTime;
        if (expiryTime!=0) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(expiryTime, writer); }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes HeroEquipment. The stat-delta case accepts both packed and unpacked floats.
    /// </summary>
    private static Lorsalio.Server.HeroEquipment Read(Lorsalio.Server.HeroEquipment obj, ProtoBuf.ProtoReader reader) {
        int field;
        while((field=reader.ReadFieldHeader())>0) {
            switch(field) {
                case 1: {
                    if((object)obj==null) { Lorsalio.Server.HeroEquipment created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.HeroEquipment(), reader); obj = created; }
                    string equipmentId = reader.ReadString();
                    if((object)equipmentId!=null) obj.equipmentId = equipmentId;
                    break;
                }
                case 2: {
                    if((object)obj==null) { Lorsalio.Server.HeroEquipment created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.HeroEquipment(), reader); obj = created; }
                    // There is no Hint because level is written without zigzag. Adding one would
                    // misread a stored 2 as 1.
                    int level = reader.ReadInt32();
                    obj.level = level;
                    break;
                }
                case 3: {
                    if((object)obj==null) { Lorsalio.Server.HeroEquipment created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.HeroEquipment(), reader); obj = created; }
                    reader.Hint(ProtoBuf.WireType.SignedVariant);
                    int type = reader.ReadInt32();
                    obj.type = type;
                    break;
                }
                case 4: {
                    if((object)obj==null) { Lorsalio.Server.HeroEquipment created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.HeroEquipment(), reader); obj = created; }
                    List<float> statDeltas = obj.statDeltas;
                    if (statDeltas == null) { statDeltas = new List<float>(); }
                    // A non-String wire type means one Fixed32 per header, as Write produces. The
                    // do-while takes every consecutive field-4 entry.
                    if (reader.WireType != ProtoBuf.WireType.String) {
                        int fieldNumber = reader.FieldNumber;
                        do statDeltas.Add(reader.ReadSingle());
                        while(reader.TryReadFieldHeader(fieldNumber));
                    }
                    else {
                        // The packed form is one length prefix followed by raw 4-byte floats, read
                        // until HasSubValue reports the frame is used up. An 8-byte block gives
                        // two deltas.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader)) statDeltas.Add(reader.ReadSingle());
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                }
                case 5: {
                    if((object)obj==null) { Lorsalio.Server.HeroEquipment created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.HeroEquipment(), reader); obj = created; }
                    // A plain varint, matching Write's Variant. When the field is absent, the
                    // constructor value stays.
                    long expiryTime = reader.ReadInt64();
                    obj.expiryTime = expiryTime;
                    break;
                }
                default: {
                    if((object)obj==null) { Lorsalio.Server.HeroEquipment created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.HeroEquipment(), reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if((object)obj==null) { Lorsalio.Server.HeroEquipment created; ProtoBuf.ProtoReader.NoteObject(created=new Lorsalio.Server.HeroEquipment(), reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// type and slot are always written with zigzag. reqHeroLevel is a plain varint, omitted at 0.
    /// Unknown fields are appended last, as in the other writers.
    /// </summary>
    private static void Write(Lorsalio.Server.HeroEquipmentDefinition obj, ProtoBuf.ProtoWriter writer) {
       if((object)obj.GetType() != typeof(Lorsalio.Server.HeroEquipmentDefinition)) ThrowUnexpectedSubtype(typeof(Lorsalio.Server.HeroEquipmentDefinition), obj.GetType());
       int type = obj.type;
       ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer); ProtoBuf.ProtoWriter.WriteInt32(type, writer);
       int slot = obj.slot;
       ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, writer); ProtoBuf.ProtoWriter.WriteInt32(slot, writer);
       int reqHeroLevel = obj.reqHeroLevel;
        if (reqHeroLevel!=0) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(reqHeroLevel, writer); }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
