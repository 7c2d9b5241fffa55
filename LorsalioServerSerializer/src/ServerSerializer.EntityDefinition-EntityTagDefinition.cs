/*
 * Reads and writes protobuf messages for several server entity types through the protobuf-net
 * reader and writer. It has five Read overloads and four Write overloads; C# picks among them by
 * the static type of the first argument, so nested messages and list items go to the matching
 * overload. Each Read loops over field headers until the reader reports zero and switches on the
 * field number. It creates the target object on the first field it meets and passes unknown fields
 * to the instance's extension store. Each Write emits known fields in field-number order and then
 * re-emits that stored extension data. A field read with a SignedVariant hint pairs with a writer
 * that zigzag-encodes it; every other integer field is a plain varint on both sides.
 */
#pragma warning disable CS1591, CS0612, NV1009, NV1002, NV1003
namespace Lorsalio
{
    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Builds an EntityDefinition from the current message or sub-message. A caller may pass an
        /// existing instance, which is then filled in place; passing null makes the method allocate
        /// one when the first field arrives, or at the end if none do. Fields are accepted in any
        /// order and any number of times: a scalar that repeats keeps its last value, and a list
        /// field can arrive in several separate runs.
        /// </summary>
        private static global::Lorsalio.Server.EntityDefinition Read(global::Lorsalio.Server.EntityDefinition? instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // ReadFieldHeader returns 0 when the stream or the enclosing length-delimited block is
            // used up, so this loop stops at the end of the message without any explicit length
            // check.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        // The object is created only once a field is actually seen, and it is
                        // handed to NoteObject straight after construction, before any member is
                        // set. That way the reader has it recorded before any nested reads begin.
                        // Every case repeats this guard because any field may be the first one in
                        // the message.
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        // Hint asks the reader to treat the coming varint as zigzag-encoded. For
                        // example, a wire value of 1 decodes to -1 and 4 decodes to 2. Without it,
                        // a zigzag-written negative number would come back as a positive one.
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.type = source.ReadInt32();
                        break;
                    case 2:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        // If the field already holds a list, that list is used; otherwise a fresh
                        // one is made here.
                        var __typed__label = instance.label ?? new global::System.Collections.Generic.List<global::Lorsalio.Server.Label>();
                        // Records the field number of the current run so the do/while loop below
                        // keeps reading only items that carry this same number.
                        fieldNumber = source.FieldNumber;
                        // Repeated message items usually sit next to each other on the wire. After
                        // the first item, TryReadFieldHeader reads the next header only if it
                        // carries the same field number. If it does not, the reader is left where
                        // it was and the outer ReadFieldHeader picks up that field instead.
                        do
                        {
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes, so the nested Read stops at the end of this item instead
                            // of running into the parent's fields.
                            var __tok_label = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing a typed null picks the Label overload and makes it build a
                            // new object for each item, rather than merging into a shared one.
                            var __item_label = Read((global::Lorsalio.Server.Label?)null, source);
                            // EndSubItem closes the length-limited block opened above and returns
                            // the reader to the bounds of the enclosing message.
                            global::ProtoBuf.ProtoReader.EndSubItem(__tok_label, source);
                            __typed__label.Add(__item_label);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    case 3:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        var __typed__upgrades = instance.upgrades ?? new global::System.Collections.Generic.List<global::Lorsalio.Server.EntityUpgradeDefinition>();
                        fieldNumber = source.FieldNumber;
                        do
                        {
                            var __tok_upgrades = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var __item_upgrades = Read((global::Lorsalio.Server.EntityUpgradeDefinition?)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(__tok_upgrades, source);
                            __typed__upgrades.Add(__item_upgrades);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    case 4:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        // Unlike type and category, this field has no SignedVariant hint, so its
                        // varint is taken as plain two's complement. A -1 therefore has to arrive
                        // as a ten-byte varint, and a zigzag-written 1 would be read as 1, not -1.
                        instance.variants = source.ReadInt32();
                        break;
                    case 5:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.category = source.ReadInt32();
                        break;
                    case 6:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.placement = source.ReadInt32();
                        break;
                    case 7:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        instance.maxInstances = source.ReadInt32();
                        break;
                    case 8:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.researchCategory = source.ReadInt32();
                        break;
                    case 9:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        var __typed__image = instance.image ?? new global::System.Collections.Generic.List<global::Lorsalio.Server.Image>();
                        fieldNumber = source.FieldNumber;
                        do
                        {
                            var __tok_image = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var __item_image = Read((global::Lorsalio.Server.Image?)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(__tok_image, source);
                            __typed__image.Add(__item_image);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    case 10:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        // A boolean is a varint on the wire; zero reads as false and any other
                        // value as true.
                        instance.canDelete = source.ReadBoolean();
                        break;
                    case 11:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        instance.startLocked = source.ReadBoolean();
                        break;
                    case 12:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.secondaryType = source.ReadInt32();
                        break;
                    case 13:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.@class = source.ReadInt32();
                        break;
                    case 14:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.sortOrder = source.ReadInt32();
                        break;
                    case 15:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        instance.fieldHPBoost = source.ReadInt32();
                        break;
                    case 16:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        instance.allowAttackLandOnly = source.ReadBoolean();
                        break;
                    case 17:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        instance.row = source.ReadInt32();
                        break;
                    case 18:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        instance.tier = source.ReadInt32();
                        break;
                    case 19:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.skillType = source.ReadInt32();
                        break;
                    case 20:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        var __typed__skillSubTypes = instance.skillSubTypes ?? new global::System.Collections.Generic.List<int>();
                        // A repeated integer field may come packed, as one length-delimited block
                        // whose wire type is String, or unpacked, with a header before each value.
                        // Both forms are accepted, so data from either writer style decodes the
                        // same way.
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            var __pack__skillSubTypes = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // HasSubValue stays true while bytes remain inside the packed block.
                            // For example, a block holding the zigzag bytes 2, 3 and 4 yields the
                            // values 1, -2 and 2, in that order.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.SignedVariant, source))
                            { source.Hint(global::ProtoBuf.WireType.SignedVariant); __typed__skillSubTypes.Add(source.ReadInt32()); }
                            global::ProtoBuf.ProtoReader.EndSubItem(__pack__skillSubTypes, source);
                        }
                        else
                        {
                            // Unpacked form: each value has its own header. The run continues
                            // while the next header has the same field number, as with the message
                            // lists above.
                            fieldNumber = source.FieldNumber;
                            do {
                                source.Hint(global::ProtoBuf.WireType.SignedVariant); __typed__skillSubTypes.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    case 21:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        var __typed__loot = instance.loot ?? new global::System.Collections.Generic.List<global::Lorsalio.Server.EntityLoot>();
                        fieldNumber = source.FieldNumber;
                        do
                        {
                            var __tok_loot = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var __item_loot = Read((global::Lorsalio.Server.EntityLoot?)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(__tok_loot, source);
                            __typed__loot.Add(__item_loot);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    case 22:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        instance.preventInstant = source.ReadBoolean();
                        break;
                    case 23:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        var __typed__mapBuildings = instance.mapBuildings ?? new global::System.Collections.Generic.List<global::Lorsalio.Server.MapBuildingDefinition>();
                        fieldNumber = source.FieldNumber;
                        do
                        {
                            var __tok_mapBuildings = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var __item_mapBuildings = Read((global::Lorsalio.Server.MapBuildingDefinition?)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(__tok_mapBuildings, source);
                            __typed__mapBuildings.Add(__item_mapBuildings);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    case 24:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        // ReadSingle decodes a 32-bit floating-point value, so this field travels
                        // as four fixed bytes rather than a varint.
                        instance.fieldHPRecoveryPerHour = source.ReadSingle();
                        break;
                    case 25:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        instance.fieldHPRecoveryLevelMultiplier = source.ReadSingle();
                        break;
                    case 26:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.tag = source.ReadInt32();
                        break;
                    case 27:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        instance.canOversight = source.ReadBoolean();
                        break;
                    case 28:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        instance.isMonsterNest = source.ReadBoolean();
                        break;
                    case 29:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        var __typed__colour = instance.colour ?? new global::System.Collections.Generic.List<global::Lorsalio.Server.Colour>();
                        fieldNumber = source.FieldNumber;
                        do
                        {
                            var __tok_colour = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var __item_colour = Read((global::Lorsalio.Server.Colour?)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(__tok_colour, source);
                            __typed__colour.Add(__item_colour);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    case 30:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        instance.monsterNestLevel = source.ReadInt32();
                        break;
                    case 31:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        instance.alwaysShowLabel = source.ReadBoolean();
                        break;
                    default:
                        if (instance is null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
                        // A field number not listed above is not dropped. Its raw bytes are stored
                        // in the instance's extension data, and the instance's Write method passes
                        // them on again through AppendExtensionData.
                        source.AppendExtensionData(instance);
                        break;
                }

            // An empty message, or one made up only of fields this method does not recognise,
            // still returns an object with default members. So callers never get null back.
            if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityDefinition(), source);
            return instance;
        }

        /// <summary>
        /// Serialises an EntityLoot. Field 1 is written only when present, fields 2 and 3 are
        /// always written, and field 4 only when it is non-zero. Any stored extension fields follow
        /// at the end.
        /// </summary>
        private static void Write(global::Lorsalio.Server.EntityLoot instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact EntityLoot type can be written here. A subclass instance is rejected
            // before any bytes are emitted, so it cannot be written as its base type and lose its
            // extra data.
            if (instance.GetType() != typeof(global::Lorsalio.Server.EntityLoot)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EntityLoot), instance.GetType());
            {
                var __typed__loot = instance.loot;
                if (__typed__loot is not null)
                {
                    // Wire type String marks a length-delimited payload, which is how a nested
                    // message is framed.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem opens the length-prefixed block for the nested object.
                    // EndSubItem below closes it and fills in the length, so the block's size does
                    // not have to be known before the contents are written.
                    var __tok_loot = global::ProtoBuf.ProtoWriter.StartSubItem(__typed__loot, dest);
                    // Overload resolution on the static type of loot sends this call to the Write
                    // method for that type, which writes its members inside the block.
                    Write(__typed__loot, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__tok_loot, dest);
                }
            }
            {
                var __typed__entityLevel = instance.entityLevel;
                // This field is written even when it is 0, so a reader always receives it. It is a
                // plain varint, which the Read below decodes without a hint.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(__typed__entityLevel, dest);
            }
            {
                var __typed__lootEventType = instance.lootEventType;
                // Zigzag encoding keeps small negative values short. For example, -1 is written as
                // 1 (one byte), whereas a plain varint for -1 takes ten bytes. The Read method
                // applies the matching hint for field 3.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(__typed__lootEventType, dest);
            }
            {
                var __typed__subType = instance.subType;
                // A zero subType is left out entirely. This loses nothing, because a reader that
                // never sees field 4 leaves the member at its default of 0.
                if (__typed__subType != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(__typed__subType, dest);
                }
            }
            // Any unknown fields collected when this object was read are written out again after
            // the known ones.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Builds an EntityLoot, or fills in the given instance. Every field is optional on the
        /// wire, and fields 2 to 4 use the same encodings that the Write above produces.
        /// </summary>
        private static global::Lorsalio.Server.EntityLoot Read(global::Lorsalio.Server.EntityLoot? instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityLoot(), source);
                        // The current nested object is passed to Read so that a repeated or split
                        // field 1 merges into it instead of replacing it. If the member is null,
                        // the nested Read creates a new object.
                        var __current__loot = instance.loot;
                        var __tok_loot = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var __typed__loot = Read(__current__loot, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(__tok_loot, source);
                        // Assigns the result only when it is not null, so an existing value is
                        // never overwritten with null.
                        if (__typed__loot is not null)
                            instance.loot = __typed__loot;
                        break;
                    case 2:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityLoot(), source);
                        // Plain varint with no hint, matching the Variant header written for field
                        // 2.
                        instance.entityLevel = source.ReadInt32();
                        break;
                    case 3:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityLoot(), source);
                        // Hinted as zigzag to match the SignedVariant header written for field 3.
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.lootEventType = source.ReadInt32();
                        break;
                    case 4:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityLoot(), source);
                        // If field 4 is absent, subType keeps whatever value the instance already
                        // had; for a newly created instance that is 0, which is what the writer
                        // skipped.
                        instance.subType = source.ReadInt32();
                        break;
                    default:
                        if (instance is null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityLoot(), source);
                        source.AppendExtensionData(instance);
                        break;
                }

            // Same guarantee as the other Read methods: a message with no fields still yields an
            // object.
            if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityLoot(), source);
            return instance;
        }

        /// <summary>
        /// Serialises an EntityOversight as two optional 64-bit varints. Each is omitted when it is
        /// zero, so an object with both values at 0 produces only any stored extension data.
        /// </summary>
        private static void Write(global::Lorsalio.Server.EntityOversight instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Lorsalio.Server.EntityOversight)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EntityOversight), instance.GetType());
            {
                var __typed__endTime = instance.endTime;
                if (__typed__endTime != default(long))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                    // WriteInt64 with wire type Variant writes a plain varint. Negative values are
                    // legal, but each one takes ten bytes.
                    global::ProtoBuf.ProtoWriter.WriteInt64(__typed__endTime, dest);
                }
            }
            {
                var __typed__cooldownEndTime = instance.cooldownEndTime;
                if (__typed__cooldownEndTime != default(long))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt64(__typed__cooldownEndTime, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Builds an EntityOversight. Its two fields are read as 64-bit varints with no zigzag
        /// hint, matching the writer. A missing field leaves its member unchanged, which is 0 for a
        /// newly created instance, just as the writer assumes.
        /// </summary>
        private static global::Lorsalio.Server.EntityOversight Read(global::Lorsalio.Server.EntityOversight? instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityOversight(), source);
                        instance.endTime = source.ReadInt64();
                        break;
                    case 2:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityOversight(), source);
                        instance.cooldownEndTime = source.ReadInt64();
                        break;
                    default:
                        if (instance is null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityOversight(), source);
                        source.AppendExtensionData(instance);
                        break;
                }

            if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityOversight(), source);
            return instance;
        }

        /// <summary>
        /// Serialises an EntityPreExistingDefinition: type is always written, followed by each
        /// cityLocation value as an unpacked, zigzag-encoded entry. A null list writes nothing for
        /// field 2.
        /// </summary>
        private static void Write(global::Lorsalio.Server.EntityPreExistingDefinition instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Lorsalio.Server.EntityPreExistingDefinition)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EntityPreExistingDefinition), instance.GetType());
            {
                var __typed__type = instance.type;
                // Field 1 is written even when it is zero, and it is zigzag-encoded to match the
                // hint the Read applies.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(__typed__type, dest);
            }
            {
                var __typed__cityLocation = instance.cityLocation;
                if (__typed__cityLocation is not null)
                    foreach (var item in __typed__cityLocation)
                    {
                        // Every element gets its own field-2 header; the values are not packed
                        // into one block. For example, the list 3, -2 becomes two entries carrying
                        // zigzag values 6 and 3.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
                        global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                    }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Builds an EntityPreExistingDefinition. Field 1 is read as a zigzag int, and field 2 is
        /// read as a list of zigzag ints in either packed or unpacked form.
        /// </summary>
        private static global::Lorsalio.Server.EntityPreExistingDefinition Read(global::Lorsalio.Server.EntityPreExistingDefinition? instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityPreExistingDefinition(), source);
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.type = source.ReadInt32();
                        break;
                    case 2:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityPreExistingDefinition(), source);
                        var __typed__cityLocation = instance.cityLocation ?? new global::System.Collections.Generic.List<int>();
                        // The Write above only produces the unpacked form, but the packed form is
                        // also accepted so that data from writers that pack this field still
                        // decodes.
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            var __pack__cityLocation = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Every packed value is zigzag-hinted in the same way as the unpacked
                            // path below, so both forms give the same numbers.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.SignedVariant, source))
                            { source.Hint(global::ProtoBuf.WireType.SignedVariant); __typed__cityLocation.Add(source.ReadInt32()); }
                            global::ProtoBuf.ProtoReader.EndSubItem(__pack__cityLocation, source);
                        }
                        else
                        {
                            // Unpacked form: values are read for as long as the following headers
                            // keep the same field number.
                            fieldNumber = source.FieldNumber;
                            do {
                                source.Hint(global::ProtoBuf.WireType.SignedVariant); __typed__cityLocation.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    default:
                        if (instance is null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityPreExistingDefinition(), source);
                        source.AppendExtensionData(instance);
                        break;
                }

            if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityPreExistingDefinition(), source);
            return instance;
        }

        /// <summary>
        /// Serialises an EntityTagDefinition. The tag is always written as a zigzag int, then each
        /// label and each image is written as its own length-delimited sub-message, and stored
        /// extension data comes last.
        /// </summary>
        private static void Write(global::Lorsalio.Server.EntityTagDefinition instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Lorsalio.Server.EntityTagDefinition)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EntityTagDefinition), instance.GetType());
            {
                var __typed__tag = instance.tag;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
                // The tag is written even when it is zero, so a reader always sees field 1.
                global::ProtoBuf.ProtoWriter.WriteInt32(__typed__tag, dest);
            }
            {
                var __typed__label = instance.label;
                if (__typed__label is not null)
                    foreach (var item in __typed__label)
                    {
                        // Each label gets its own field-2 header, so the Read method's do/while
                        // loop can gather a run of consecutive items.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        // Each list item is framed separately. A null entry in the list reaches
                        // StartSubItem and the nested Write, since only the list itself is checked
                        // for null.
                        var __tok_label = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(__tok_label, dest);
                    }
            }
            {
                var __typed__image = instance.image;
                if (__typed__image is not null)
                    foreach (var item in __typed__image)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                        var __tok_image = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(__tok_image, dest);
                    }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Builds an EntityTagDefinition. Field 1 is the zigzag tag, while fields 2 and 3 are lists
        /// of nested Label and Image messages read in consecutive runs.
        /// </summary>
        private static global::Lorsalio.Server.EntityTagDefinition Read(global::Lorsalio.Server.EntityTagDefinition? instance, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityTagDefinition(), source);
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.tag = source.ReadInt32();
                        break;
                    case 2:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityTagDefinition(), source);
                        // Uses the existing label list when there is one, otherwise a new list.
                        var __typed__label = instance.label ?? new global::System.Collections.Generic.List<global::Lorsalio.Server.Label>();
                        fieldNumber = source.FieldNumber;
                        do
                        {
                            var __tok_label = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null means each label comes back as a separate, newly built
                            // object.
                            var __item_label = Read((global::Lorsalio.Server.Label?)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(__tok_label, source);
                            __typed__label.Add(__item_label);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    case 3:
                        if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityTagDefinition(), source);
                        // Same pattern as the label list above: reuse the existing list if present
                        // and read one bounded sub-message per item.
                        var __typed__image = instance.image ?? new global::System.Collections.Generic.List<global::Lorsalio.Server.Image>();
                        fieldNumber = source.FieldNumber;
                        do
                        {
                            var __tok_image = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each image is read within its own length limit, so a short or long
                            // image message cannot spill into the next field.
                            var __item_image = Read((global::Lorsalio.Server.Image?)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(__tok_image, source);
                            __typed__image.Add(__item_image);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        if (instance is null)
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityTagDefinition(), source);
                        source.AppendExtensionData(instance);
                        break;
                }

            // A tag message that carries no fields still returns a default object rather than
            // null.
            if (instance is null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EntityTagDefinition(), source);
            return instance;
        }


    }
}

#pragma warning restore CS1591, CS0612, NV1009, NV1002, NV1003
