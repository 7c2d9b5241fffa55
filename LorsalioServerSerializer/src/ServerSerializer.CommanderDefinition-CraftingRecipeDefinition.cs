/*
 * Converts several server message types to and from the protobuf wire format, with one static
 * Write and one static Read per type inside a TypeModel subclass. Each Write rejects any runtime
 * type but the exact declared one and writes fields in ascending number order. Nested messages go
 * into length-prefixed sub-items handled by same-named overloads, and stored unknown fields are
 * written last. Each Read takes field headers in any order, creates its target on first need and
 * keeps unknown numbers as extension data, so they survive a round trip. Zigzag or plain varint is
 * fixed per field, and reader hints must match.
 */
using Lorsalio;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Serializers;
namespace Lorsalio
{
    public sealed partial class ServerSerializer : TypeModel
    {
        /// <summary>
        /// Writes a CommanderDefinition as fields 1 to 10, then extension data. The three int
        /// fields are always written, zero included. The lists and the flag are written only when
        /// they hold something. A definition with null lists and a false flag therefore encodes as
        /// just fields 1, 3 and 8, plus any extension data. obj must be non-null, because GetType
        /// on null throws NullReferenceException.
        /// </summary>
        private static void Write(Lorsalio.Server.CommanderDefinition obj, ProtoWriter dest)
        {
            // ReferenceEquals on the Type objects demands the exact class. A subclass instance
            // fails as well, and ThrowUnexpectedSubtype is called before any byte is written.
            if (!(object.ReferenceEquals((obj).GetType(), typeof(global::Lorsalio.Server.CommanderDefinition))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.CommanderDefinition), (obj).GetType());
            }
            // A plain varint, as the contract's TwosComplement says: a negative number takes ten
            // bytes. The reader must not apply a zigzag hint, or the value changes.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // Worked example: uniqueId 300 is sent as header byte 0x08 (field 1, wire type 0)
            // followed by 0xAC 0x02. uniqueId 0 still costs the two bytes 0x08 0x00, because this
            // field has no default check.
            ProtoWriter.WriteInt32((obj.uniqueId), dest);
            // A null list and an empty list both produce no field 2 bytes at all, so a reader
            // cannot tell the two apart.
            System.Collections.Generic.List<Lorsalio.Server.Label> objs_label = (obj.label);
            if (objs_label != null)
            {
                foreach (Lorsalio.Server.Label objs_labelLoopElement in objs_label)
                {
                    // Every element gets its own header, byte 0x12 for field 2 with the
                    // length-delimited wire type. Three labels therefore become three separate
                    // field 2 entries, not one combined entry.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    // StartSubItem opens a length-prefixed body for this element and returns a
                    // token. EndSubItem with that same token closes the body, and it must run
                    // before the next element's StartSubItem.
                    SubItemToken token_objs_labelLoopElement = ProtoWriter.StartSubItem(objs_labelLoopElement, dest);
                    // The overload is chosen by the static type Label, so the element's own fields
                    // are encoded by the Label Write of this partial class, inside the body opened
                    // above.
                    global::Lorsalio.ServerSerializer.Write(objs_labelLoopElement, dest);
                    ProtoWriter.EndSubItem(token_objs_labelLoopElement, dest);
                }
            }
            // rarity, field 3, is always written as a plain varint, even when it is zero. It sits
            // between the label and image runs so field numbers stay ascending.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32((obj.rarity), dest);
            System.Collections.Generic.List<Lorsalio.Server.Image> objs_image = (obj.image);
            if (objs_image != null)
            {
                foreach (Lorsalio.Server.Image objs_imageLoopElement in objs_image)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                    SubItemToken token_objs_imageLoopElement = ProtoWriter.StartSubItem(objs_imageLoopElement, dest);
                    global::Lorsalio.ServerSerializer.Write(objs_imageLoopElement, dest);
                    ProtoWriter.EndSubItem(token_objs_imageLoopElement, dest);
                }
            }
            // Fields 5, 6 and 7 follow the same pattern as labels and images: one length-delimited
            // entry per element, and nothing for a null or empty list.
            System.Collections.Generic.List<Lorsalio.Server.SquadGrid> objs_squadGrid = (obj.squadGrid);
            if (objs_squadGrid != null)
            {
                foreach (Lorsalio.Server.SquadGrid objs_squadGridLoopElement in objs_squadGrid)
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                    SubItemToken token_objs_squadGridLoopElement = ProtoWriter.StartSubItem(objs_squadGridLoopElement, dest);
                    global::Lorsalio.ServerSerializer.Write(objs_squadGridLoopElement, dest);
                    ProtoWriter.EndSubItem(token_objs_squadGridLoopElement, dest);
                }
            }
            System.Collections.Generic.List<Lorsalio.Server.Stat> objs_stat = (obj.stat);
            if (objs_stat != null)
            {
                foreach (Lorsalio.Server.Stat objs_statLoopElement in objs_stat)
                {
                    ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                    SubItemToken token_objs_statLoopElement = ProtoWriter.StartSubItem(objs_statLoopElement, dest);
                    global::Lorsalio.ServerSerializer.Write(objs_statLoopElement, dest);
                    ProtoWriter.EndSubItem(token_objs_statLoopElement, dest);
                }
            }
            System.Collections.Generic.List<Lorsalio.Server.Prerequisite> objs_prerequisites = (obj.prerequisites);
            if (objs_prerequisites != null)
            {
                foreach (Lorsalio.Server.Prerequisite objs_prerequisitesLoopElement in objs_prerequisites)
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                    SubItemToken token_objs_prerequisitesLoopElement = ProtoWriter.StartSubItem(objs_prerequisitesLoopElement, dest);
                    global::Lorsalio.ServerSerializer.Write(objs_prerequisitesLoopElement, dest);
                    ProtoWriter.EndSubItem(token_objs_prerequisitesLoopElement, dest);
                }
            }
            // skill is field 8, a plain varint that is always written. The reader below hints
            // Variant for it, and a negative skill costs ten bytes here.
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32((obj.skill), dest);
            // Field 9 entries are RaceAffinity sub-messages, and their content is encoded by the
            // RaceAffinity overload of Write.
            System.Collections.Generic.List<Lorsalio.Server.RaceAffinity> objs_affinity = (obj.affinity);
            if (objs_affinity != null)
            {
                foreach (Lorsalio.Server.RaceAffinity objs_affinityLoopElement in objs_affinity)
                {
                    ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                    SubItemToken token_objs_affinityLoopElement = ProtoWriter.StartSubItem(objs_affinityLoopElement, dest);
                    global::Lorsalio.ServerSerializer.Write(objs_affinityLoopElement, dest);
                    ProtoWriter.EndSubItem(token_objs_affinityLoopElement, dest);
                }
            }
            // showIfLocked is written only when true, as header 0x50 (field 10, wire type 0)
            // followed by the value 0x01. False is omitted, so after a Read the property keeps
            // whatever value the new or passed-in object already had.
            System.Boolean objs__field10_showIfLocked = (obj.showIfLocked);
            if (objs__field10_showIfLocked)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(objs__field10_showIfLocked, dest);
            }
            // Unknown fields that an earlier Read stored on this object are appended after field
            // 10, so fields the reader did not recognise are sent on unchanged.
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads a CommanderDefinition from the current message or sub-item and returns it. When
        /// obj is non-null, fields are read into that instance, and scalars present on the wire
        /// overwrite what it holds. When obj is null, an instance is created at the first field or,
        /// for an empty message, after the loop.
        /// </summary>
        private static global::Lorsalio.Server.CommanderDefinition Read(global::Lorsalio.Server.CommanderDefinition obj, ProtoReader source)
        {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the enclosing sub-item or stream, and that
            // ends the loop. Each pass handles exactly one field header and its value.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                // Fields are matched by number, not position, so any arrival order works. A scalar
                // that appears twice keeps the last value read.
                switch (fieldNumber)
                {
                    case 1:
                    {
                        // Every case starts with this lazy creation, so obj is non-null before any
                        // member is touched, whichever field happens to arrive first.
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.CommanderDefinition obj_ = new global::Lorsalio.Server.CommanderDefinition();
                            // NoteObject registers the new instance with the reader before any of
                            // its fields are filled.
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        // The hint keeps the plain varint on the wire undecoded, matching the
                        // writer. A zigzag hint would turn a sent -1 into another number.
                        source.Hint(WireType.Variant);
                        System.Int32 obj_uniqueId = source.ReadInt32();
                        (obj.uniqueId) = obj_uniqueId;
                        break;
                    }
                    case 2:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.CommanderDefinition obj_ = new global::Lorsalio.Server.CommanderDefinition();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        // obj.label is fetched once here and reused for every element in the run
                        // below.
                        System.Collections.Generic.List<Lorsalio.Server.Label> obj_label = (obj.label);
                        if ((obj_label) == null)
                        {
                            obj_label = new System.Collections.Generic.List<global::Lorsalio.Server.Label>();
                        }
                        // source.FieldNumber still holds 2 from the header just read. It is kept
                        // so the loop can recognise further label entries that follow directly.
                        int objLabelLoopFieldNumber = source.FieldNumber;
                        // This is a do-while because ReadFieldHeader has already consumed the
                        // header of the first element, so its body must be read before any further
                        // header is examined.
                        do
                        {
                            System.Collections.Generic.List<Lorsalio.Server.Label> obj_labelListLoopItem = obj_label;
                            // StartSubItem reads the length prefix and limits the nested Read to
                            // that many bytes. The nested loop ends when its ReadFieldHeader
                            // returns 0 at that boundary, and EndSubItem with the token then
                            // returns to the outer message.
                            SubItemToken token_obj_labelLoopElement = ProtoReader.StartSubItem(source);
                            // Passing a typed null makes the Label Read create a fresh element for
                            // each entry, and the cast picks the Label overload.
                            global::Lorsalio.Server.Label obj_labelLoopElement = global::Lorsalio.ServerSerializer.Read((global::Lorsalio.Server.Label)null, source);
                            ProtoReader.EndSubItem(token_obj_labelLoopElement, source);
                            obj_labelListLoopItem.Add(obj_labelLoopElement);
                        }
                        while (source.TryReadFieldHeader(objLabelLoopFieldNumber));
                        break;
                    }
                    case 3:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.CommanderDefinition obj_ = new global::Lorsalio.Server.CommanderDefinition();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        // rarity is read as a plain varint to match the writer's Variant header,
                        // so a sent 4 arrives as byte 0x04 and stays 4.
                        source.Hint(WireType.Variant);
                        System.Int32 obj_rarity = source.ReadInt32();
                        (obj.rarity) = obj_rarity;
                        break;
                    }
                    case 4:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.CommanderDefinition obj_ = new global::Lorsalio.Server.CommanderDefinition();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        // Image entries, field 4, are read with the same run loop as labels. Each
                        // element is one sub-item, and consecutive entries are consumed without
                        // returning to the outer loop.
                        System.Collections.Generic.List<Lorsalio.Server.Image> obj_image = (obj.image);
                        if ((obj_image) == null)
                        {
                            obj_image = new System.Collections.Generic.List<global::Lorsalio.Server.Image>();
                        }
                        int objImageLoopFieldNumber = source.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<Lorsalio.Server.Image> obj_imageListLoopItem = obj_image;
                            SubItemToken token_obj_imageLoopElement = ProtoReader.StartSubItem(source);
                            global::Lorsalio.Server.Image obj_imageLoopElement = global::Lorsalio.ServerSerializer.Read((global::Lorsalio.Server.Image)null, source);
                            ProtoReader.EndSubItem(token_obj_imageLoopElement, source);
                            obj_imageListLoopItem.Add(obj_imageLoopElement);
                        }
                        while (source.TryReadFieldHeader(objImageLoopFieldNumber));
                        break;
                    }
                    case 5:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.CommanderDefinition obj_ = new global::Lorsalio.Server.CommanderDefinition();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        System.Collections.Generic.List<Lorsalio.Server.SquadGrid> obj_squadGrid = (obj.squadGrid);
                        if ((obj_squadGrid) == null)
                        {
                            obj_squadGrid = new System.Collections.Generic.List<global::Lorsalio.Server.SquadGrid>();
                        }
                        // Captures 5 so that back-to-back squadGrid entries stay inside this
                        // do-while.
                        int objSquadGridLoopFieldNumber = source.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<Lorsalio.Server.SquadGrid> obj_squadGridListLoopItem = obj_squadGrid;
                            SubItemToken token_obj_squadGridLoopElement = ProtoReader.StartSubItem(source);
                            global::Lorsalio.Server.SquadGrid obj_squadGridLoopElement = global::Lorsalio.ServerSerializer.Read((global::Lorsalio.Server.SquadGrid)null, source);
                            ProtoReader.EndSubItem(token_obj_squadGridLoopElement, source);
                            obj_squadGridListLoopItem.Add(obj_squadGridLoopElement);
                        }
                        while (source.TryReadFieldHeader(objSquadGridLoopFieldNumber));
                        break;
                    }
                    case 6:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.CommanderDefinition obj_ = new global::Lorsalio.Server.CommanderDefinition();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        System.Collections.Generic.List<Lorsalio.Server.Stat> obj_stat = (obj.stat);
                        if ((obj_stat) == null)
                        {
                            obj_stat = new System.Collections.Generic.List<global::Lorsalio.Server.Stat>();
                        }
                        // For field 6 stat entries, the run continues only while the next header
                        // is also field 6.
                        int objStatLoopFieldNumber = source.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<Lorsalio.Server.Stat> obj_statListLoopItem = obj_stat;
                            SubItemToken token_obj_statLoopElement = ProtoReader.StartSubItem(source);
                            global::Lorsalio.Server.Stat obj_statLoopElement = global::Lorsalio.ServerSerializer.Read((global::Lorsalio.Server.Stat)null, source);
                            ProtoReader.EndSubItem(token_obj_statLoopElement, source);
                            obj_statListLoopItem.Add(obj_statLoopElement);
                        }
                        while (source.TryReadFieldHeader(objStatLoopFieldNumber));
                        break;
                    }
                    case 7:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.CommanderDefinition obj_ = new global::Lorsalio.Server.CommanderDefinition();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        System.Collections.Generic.List<Lorsalio.Server.Prerequisite> obj_prerequisites = (obj.prerequisites);
                        if ((obj_prerequisites) == null)
                        {
                            obj_prerequisites = new System.Collections.Generic.List<global::Lorsalio.Server.Prerequisite>();
                        }
                        // Prerequisite entries, field 7, are each read inside their own
                        // length-prefixed sub-item.
                        int objPrerequisitesLoopFieldNumber = source.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<Lorsalio.Server.Prerequisite> obj_prerequisitesListLoopItem = obj_prerequisites;
                            SubItemToken token_obj_prerequisitesLoopElement = ProtoReader.StartSubItem(source);
                            global::Lorsalio.Server.Prerequisite obj_prerequisitesLoopElement = global::Lorsalio.ServerSerializer.Read((global::Lorsalio.Server.Prerequisite)null, source);
                            ProtoReader.EndSubItem(token_obj_prerequisitesLoopElement, source);
                            obj_prerequisitesListLoopItem.Add(obj_prerequisitesLoopElement);
                        }
                        while (source.TryReadFieldHeader(objPrerequisitesLoopFieldNumber));
                        break;
                    }
                    case 8:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.CommanderDefinition obj_ = new global::Lorsalio.Server.CommanderDefinition();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        // skill, field 8, gets a plain varint hint, matching the writer. A
                        // negative skill arrives as ten bytes and decodes back to the same
                        // negative Int32.
                        source.Hint(WireType.Variant);
                        System.Int32 obj_skill = source.ReadInt32();
                        (obj.skill) = obj_skill;
                        break;
                    }
                    case 9:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.CommanderDefinition obj_ = new global::Lorsalio.Server.CommanderDefinition();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        System.Collections.Generic.List<Lorsalio.Server.RaceAffinity> obj_affinity = (obj.affinity);
                        if ((obj_affinity) == null)
                        {
                            obj_affinity = new System.Collections.Generic.List<global::Lorsalio.Server.RaceAffinity>();
                        }
                        int objAffinityLoopFieldNumber = source.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<Lorsalio.Server.RaceAffinity> obj_affinityListLoopItem = obj_affinity;
                            SubItemToken token_obj_affinityLoopElement = ProtoReader.StartSubItem(source);
                            global::Lorsalio.Server.RaceAffinity obj_affinityLoopElement = global::Lorsalio.ServerSerializer.Read((global::Lorsalio.Server.RaceAffinity)null, source);
                            ProtoReader.EndSubItem(token_obj_affinityLoopElement, source);
                            obj_affinityListLoopItem.Add(obj_affinityLoopElement);
                        }
                        while (source.TryReadFieldHeader(objAffinityLoopFieldNumber));
                        break;
                    }
                    case 10:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.CommanderDefinition obj_ = new global::Lorsalio.Server.CommanderDefinition();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        // No hint is given for field 10, and the writer sends the value as the
                        // plain varint 0x01. Because the writer omits false, an absent field
                        // leaves the property as the object already had it.
                        System.Boolean obj__field10_showIfLocked = source.ReadBoolean();
                        (obj.showIfLocked) = obj__field10_showIfLocked;
                        break;
                    }
                    default:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.CommanderDefinition obj_ = new global::Lorsalio.Server.CommanderDefinition();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        // An unrecognised field number is not an error. AppendExtensionData copies
                        // the field into the object's extension data, and the matching call at the
                        // end of Write emits it again.
                        source.AppendExtensionData((obj));
                        break;
                    }
                }
            }
            // obj is still null here only when the message had no fields at all, for example a
            // zero-length sub-item. A default instance is returned then, so callers never receive
            // null.
            if ((obj) == null)
            {
                global::Lorsalio.Server.CommanderDefinition obj_ = new global::Lorsalio.Server.CommanderDefinition();
                ProtoReader.NoteObject(obj_, source);
                (obj) = obj_;
            }
            return obj;
        }

        /// <summary>
        /// Writes ConfigureSquads: each SquadConfiguration in squads becomes one field 1
        /// sub-message, and extension data follows. A null or empty squads list leaves only the
        /// extension data, which may be nothing at all.
        /// </summary>
        private static void Write(Lorsalio.Server.ConfigureSquads obj, ProtoWriter dest)
        {
            if (!(object.ReferenceEquals((obj).GetType(), typeof(global::Lorsalio.Server.ConfigureSquads))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ConfigureSquads), (obj).GetType());
            }
            System.Collections.Generic.List<Lorsalio.Server.SquadConfiguration> objs_squads = (obj.squads);
            if (objs_squads != null)
            {
                foreach (Lorsalio.Server.SquadConfiguration objs_squadsLoopElement in objs_squads)
                {
                    // Header byte 0x0A, field 1 with the length-delimited wire type, comes before
                    // each squad's body.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token_objs_squadsLoopElement = ProtoWriter.StartSubItem(objs_squadsLoopElement, dest);
                    global::Lorsalio.ServerSerializer.Write(objs_squadsLoopElement, dest);
                    ProtoWriter.EndSubItem(token_objs_squadsLoopElement, dest);
                }
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads ConfigureSquads. Field 1 is the only known number, and each entry is one
        /// SquadConfiguration read by its own overload.
        /// </summary>
        private static global::Lorsalio.Server.ConfigureSquads Read(global::Lorsalio.Server.ConfigureSquads obj, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.ConfigureSquads obj_ = new global::Lorsalio.Server.ConfigureSquads();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        System.Collections.Generic.List<Lorsalio.Server.SquadConfiguration> obj_squads = (obj.squads);
                        if ((obj_squads) == null)
                        {
                            obj_squads = new System.Collections.Generic.List<global::Lorsalio.Server.SquadConfiguration>();
                        }
                        // Keeps 1 so that consecutive squad entries are read in one pass of the
                        // do-while.
                        int objSquadsLoopFieldNumber = source.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<Lorsalio.Server.SquadConfiguration> obj_squadsListLoopItem = obj_squads;
                            SubItemToken token_obj_squadsLoopElement = ProtoReader.StartSubItem(source);
                            global::Lorsalio.Server.SquadConfiguration obj_squadsLoopElement = global::Lorsalio.ServerSerializer.Read((global::Lorsalio.Server.SquadConfiguration)null, source);
                            ProtoReader.EndSubItem(token_obj_squadsLoopElement, source);
                            obj_squadsListLoopItem.Add(obj_squadsLoopElement);
                        }
                        while (source.TryReadFieldHeader(objSquadsLoopFieldNumber));
                        break;
                    }
                    default:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.ConfigureSquads obj_ = new global::Lorsalio.Server.ConfigureSquads();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        source.AppendExtensionData((obj));
                        break;
                    }
                }
            }
            // An empty message still yields a ConfigureSquads with no entries read.
            if ((obj) == null)
            {
                global::Lorsalio.Server.ConfigureSquads obj_ = new global::Lorsalio.Server.ConfigureSquads();
                ProtoReader.NoteObject(obj_, source);
                (obj) = obj_;
            }
            return obj;
        }

        /// <summary>
        /// Writes ConsumeResourcesResult as a run of field 1 ResourceAmount sub-messages. Its
        /// layout is identical to ConvertToMana below, so the same bytes decode as either type.
        /// </summary>
        private static void Write(Lorsalio.Server.ConsumeResourcesResult obj, ProtoWriter dest)
        {
            if (!(object.ReferenceEquals((obj).GetType(), typeof(global::Lorsalio.Server.ConsumeResourcesResult))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ConsumeResourcesResult), (obj).GetType());
            }
            System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> objs_resources = (obj.resources);
            if (objs_resources != null)
            {
                foreach (Lorsalio.Server.ResourceAmount objs_resourcesLoopElement in objs_resources)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token_objs_resourcesLoopElement = ProtoWriter.StartSubItem(objs_resourcesLoopElement, dest);
                    global::Lorsalio.ServerSerializer.Write(objs_resourcesLoopElement, dest);
                    ProtoWriter.EndSubItem(token_objs_resourcesLoopElement, dest);
                }
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads the resources entries of a ConsumeResourcesResult. Any other field number is kept
        /// as extension data.
        /// </summary>
        private static global::Lorsalio.Server.ConsumeResourcesResult Read(global::Lorsalio.Server.ConsumeResourcesResult obj, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.ConsumeResourcesResult obj_ = new global::Lorsalio.Server.ConsumeResourcesResult();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> obj_resources = (obj.resources);
                        if ((obj_resources) == null)
                        {
                            obj_resources = new System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount>();
                        }
                        // Field 1 is captured so adjacent resource entries are read without going
                        // back to the outer switch.
                        int objResourcesLoopFieldNumber = source.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> obj_resourcesListLoopItem = obj_resources;
                            SubItemToken token_obj_resourcesLoopElement = ProtoReader.StartSubItem(source);
                            // A typed null makes the ResourceAmount Read build a new element for
                            // each entry.
                            global::Lorsalio.Server.ResourceAmount obj_resourcesLoopElement = global::Lorsalio.ServerSerializer.Read((global::Lorsalio.Server.ResourceAmount)null, source);
                            ProtoReader.EndSubItem(token_obj_resourcesLoopElement, source);
                            obj_resourcesListLoopItem.Add(obj_resourcesLoopElement);
                        }
                        while (source.TryReadFieldHeader(objResourcesLoopFieldNumber));
                        break;
                    }
                    default:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.ConsumeResourcesResult obj_ = new global::Lorsalio.Server.ConsumeResourcesResult();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        source.AppendExtensionData((obj));
                        break;
                    }
                }
            }
            if ((obj) == null)
            {
                global::Lorsalio.Server.ConsumeResourcesResult obj_ = new global::Lorsalio.Server.ConsumeResourcesResult();
                ProtoReader.NoteObject(obj_, source);
                (obj) = obj_;
            }
            return obj;
        }

        /// <summary>
        /// Writes ConvertToMana as one field 1 sub-message per ResourceAmount, the same encoding as
        /// ConsumeResourcesResult, then extension data.
        /// </summary>
        private static void Write(Lorsalio.Server.ConvertToMana obj, ProtoWriter dest)
        {
            if (!(object.ReferenceEquals((obj).GetType(), typeof(global::Lorsalio.Server.ConvertToMana))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ConvertToMana), (obj).GetType());
            }
            System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> objs_resources = (obj.resources);
            if (objs_resources != null)
            {
                foreach (Lorsalio.Server.ResourceAmount objs_resourcesLoopElement in objs_resources)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token_objs_resourcesLoopElement = ProtoWriter.StartSubItem(objs_resourcesLoopElement, dest);
                    global::Lorsalio.ServerSerializer.Write(objs_resourcesLoopElement, dest);
                    ProtoWriter.EndSubItem(token_objs_resourcesLoopElement, dest);
                }
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads ConvertToMana the same way as ConsumeResourcesResult; only the created type
        /// differs.
        /// </summary>
        private static global::Lorsalio.Server.ConvertToMana Read(global::Lorsalio.Server.ConvertToMana obj, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.ConvertToMana obj_ = new global::Lorsalio.Server.ConvertToMana();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> obj_resources = (obj.resources);
                        if ((obj_resources) == null)
                        {
                            obj_resources = new System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount>();
                        }
                        int objResourcesLoopFieldNumber = source.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> obj_resourcesListLoopItem = obj_resources;
                            SubItemToken token_obj_resourcesLoopElement = ProtoReader.StartSubItem(source);
                            global::Lorsalio.Server.ResourceAmount obj_resourcesLoopElement = global::Lorsalio.ServerSerializer.Read((global::Lorsalio.Server.ResourceAmount)null, source);
                            ProtoReader.EndSubItem(token_obj_resourcesLoopElement, source);
                            obj_resourcesListLoopItem.Add(obj_resourcesLoopElement);
                        }
                        while (source.TryReadFieldHeader(objResourcesLoopFieldNumber));
                        break;
                    }
                    default:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.ConvertToMana obj_ = new global::Lorsalio.Server.ConvertToMana();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        source.AppendExtensionData((obj));
                        break;
                    }
                }
            }
            // With no fields on the wire, the result is a fresh ConvertToMana, not null.
            if ((obj) == null)
            {
                global::Lorsalio.Server.ConvertToMana obj_ = new global::Lorsalio.Server.ConvertToMana();
                ProtoReader.NoteObject(obj_, source);
                (obj) = obj_;
            }
            return obj;
        }

        /// <summary>
        /// Writes Coord as two zigzag varints, x in field 1 and y in field 2, both always written
        /// even at zero. Example: x = -2 zigzags to 3 and y = 0 to 0, giving the bytes 0x08 0x03
        /// 0x10 0x00.
        /// </summary>
        private static void Write(Lorsalio.Server.Coord obj, ProtoWriter dest)
        {
            if (!(object.ReferenceEquals((obj).GetType(), typeof(global::Lorsalio.Server.Coord))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Coord), (obj).GetType());
            }
            // SignedVariant is still wire type 0, so the header byte is 0x08, just as for a plain
            // varint. Only the reader's hint decides whether the value is zigzag-decoded.
            ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32((obj.x), dest);
            ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32((obj.y), dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads a Coord. Both fields must be read with the zigzag hint the writer used.
        /// </summary>
        private static global::Lorsalio.Server.Coord Read(global::Lorsalio.Server.Coord obj, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.Coord obj_ = new global::Lorsalio.Server.Coord();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        // The hint applies to the field whose header was just read. Without it,
                        // the wire value 3 sent for x = -2 would be read back as 3.
                        source.Hint(WireType.SignedVariant);
                        System.Int32 obj_x = source.ReadInt32();
                        (obj.x) = obj_x;
                        break;
                    }
                    case 2:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.Coord obj_ = new global::Lorsalio.Server.Coord();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        source.Hint(WireType.SignedVariant);
                        // The same hint applies to y: a sent y = 1 is 2 on the wire and decodes
                        // back to 1.
                        System.Int32 obj_y = source.ReadInt32();
                        (obj.y) = obj_y;
                        break;
                    }
                    default:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.Coord obj_ = new global::Lorsalio.Server.Coord();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        source.AppendExtensionData((obj));
                        break;
                    }
                }
            }
            // An empty Coord message returns a new Coord whose x and y are whatever its
            // constructor leaves.
            if ((obj) == null)
            {
                global::Lorsalio.Server.Coord obj_ = new global::Lorsalio.Server.Coord();
                ProtoReader.NoteObject(obj_, source);
                (obj) = obj_;
            }
            return obj;
        }

        /// <summary>
        /// type and level are always written as plain varints. amount is written only when it is
        /// nonzero, and with zigzag.
        /// </summary>
        private static void Write(Lorsalio.Server.CraftingFuseMaterialsRequest obj, ProtoWriter dest)
        {
            // This is the same exact-type check as in the other writers. obj must be non-null
            // because GetType is called on it.
            if (!(object.ReferenceEquals((obj).GetType(), typeof(global::Lorsalio.Server.CraftingFuseMaterialsRequest))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.CraftingFuseMaterialsRequest), (obj).GetType());
            }
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // type and level have no default check, so a zero still costs two bytes each: the
            // header plus 0x00.
            ProtoWriter.WriteInt32((obj.type), dest);
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32((obj.level), dest);
            System.Int32 objs_amount = (obj.amount);
            // EqualityComparer<int>.Default compares amount with 0. A zero amount writes nothing,
            // so a reader sees no field 3 and leaves amount as the object already had it. Example:
            // amount 0 adds no bytes, and amount -1 adds 0x18 0x01.
            if (!(global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(objs_amount, (default(global::System.Int32)))))
            {
                // Zigzag, not a plain varint: -1 takes one byte instead of ten. The reader below
                // gives the matching hint.
                ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(objs_amount, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads a CraftingFuseMaterialsRequest. Fields 1 and 2 are read as plain varints and field 3
        /// is zigzag-decoded.
        /// </summary>
        private static global::Lorsalio.Server.CraftingFuseMaterialsRequest Read(global::Lorsalio.Server.CraftingFuseMaterialsRequest obj, ProtoReader source)
        {
            // Each header ends up in one of four cases: fields 1 to 3 of the request, or extension
            // data.
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.CraftingFuseMaterialsRequest obj_ = new global::Lorsalio.Server.CraftingFuseMaterialsRequest();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        // Plain varint hint for type, matching the writer's Variant header.
                        source.Hint(WireType.Variant);
                        System.Int32 obj_type = source.ReadInt32();
                        (obj.type) = obj_type;
                        break;
                    }
                    case 2:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.CraftingFuseMaterialsRequest obj_ = new global::Lorsalio.Server.CraftingFuseMaterialsRequest();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        source.Hint(WireType.Variant);
                        // level is also read as a plain varint, so a level of 2 arrives as 0x02
                        // and reads as 2.
                        System.Int32 obj_level = source.ReadInt32();
                        (obj.level) = obj_level;
                        break;
                    }
                    case 3:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.CraftingFuseMaterialsRequest obj_ = new global::Lorsalio.Server.CraftingFuseMaterialsRequest();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        // The zigzag hint matches the writer. Without it a sent -3 would come
                        // back as 5.
                        source.Hint(WireType.SignedVariant);
                        System.Int32 obj_amount = source.ReadInt32();
                        (obj.amount) = obj_amount;
                        break;
                    }
                    default:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.CraftingFuseMaterialsRequest obj_ = new global::Lorsalio.Server.CraftingFuseMaterialsRequest();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        // Unknown numbers, such as a field 4, are stored as extension data rather
                        // than rejected.
                        source.AppendExtensionData((obj));
                        break;
                    }
                }
            }
            // The writer above always emits fields 1 and 2, so this path is reached only for input
            // with no fields at all.
            if ((obj) == null)
            {
                global::Lorsalio.Server.CraftingFuseMaterialsRequest obj_ = new global::Lorsalio.Server.CraftingFuseMaterialsRequest();
                ProtoReader.NoteObject(obj_, source);
                (obj) = obj_;
            }
            return obj;
        }

        /// <summary>
        /// numberGained is always written with zigzag, even when it is zero, so an explicit
        /// zero is on the wire.
        /// </summary>
        private static void Write(Lorsalio.Server.CraftingFuseMaterialsResponse obj, ProtoWriter dest)
        {
            // The type check runs first, so nothing is written for a subclass instance.
            if (!(object.ReferenceEquals((obj).GetType(), typeof(global::Lorsalio.Server.CraftingFuseMaterialsResponse))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.CraftingFuseMaterialsResponse), (obj).GetType());
            }
            // Zigzag rather than a plain varint: a gain of 1 is one byte, and so is a loss of 1.
            ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
            // Example: numberGained -2 zigzags to 3, so the field is 0x08 0x03. numberGained 0
            // still writes 0x08 0x00.
            ProtoWriter.WriteInt32((obj.numberGained), dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads the fuse response. Field 1 is hinted as zigzag, matching the writer.
        /// </summary>
        private static global::Lorsalio.Server.CraftingFuseMaterialsResponse Read(global::Lorsalio.Server.CraftingFuseMaterialsResponse obj, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.CraftingFuseMaterialsResponse obj_ = new global::Lorsalio.Server.CraftingFuseMaterialsResponse();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        // Zigzag hint matching the writer, so 0x03 on the wire becomes -2 again.
                        source.Hint(WireType.SignedVariant);
                        System.Int32 obj_numberGained = source.ReadInt32();
                        (obj.numberGained) = obj_numberGained;
                        break;
                    }
                    default:
                    {
                        if ((obj) == null)
                        {
                            global::Lorsalio.Server.CraftingFuseMaterialsResponse obj_ = new global::Lorsalio.Server.CraftingFuseMaterialsResponse();
                            ProtoReader.NoteObject(obj_, source);
                            (obj) = obj_;
                        }
                        source.AppendExtensionData((obj));
                        break;
                    }
                }
            }
            // Reached only when the body had no fields. The writer always emits field 1, so its
            // own output never takes this path.
            if ((obj) == null)
            {
                global::Lorsalio.Server.CraftingFuseMaterialsResponse obj_ = new global::Lorsalio.Server.CraftingFuseMaterialsResponse();
                ProtoReader.NoteObject(obj_, source);
                (obj) = obj_;
            }
            return obj;
        }

        /// <summary>
        /// Writes a CraftingRecipeDefinition: resourceType always, then the output, amount and
        /// material lists with duration between them, in field order 1 to 5, then extension data.
        /// The lists are unpacked, with one header per element. Their lengths are not checked
        /// against each other here, so output and amount of different lengths are written as they
        /// stand.
        /// </summary>
        private static void Write(Lorsalio.Server.CraftingRecipeDefinition obj, ProtoWriter dest)
        {
            if (!(object.ReferenceEquals((obj).GetType(), typeof(global::Lorsalio.Server.CraftingRecipeDefinition))))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.CraftingRecipeDefinition), (obj).GetType());
            }
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // resourceType has no default check, so resourceType 0 still writes 0x08 0x00.
            ProtoWriter.WriteInt32((obj.resourceType), dest);
            // Each output element is a plain varint, so a negative one takes ten bytes. A null or
            // empty list writes nothing.
            System.Collections.Generic.List<System.Int32> objs_output = (obj.output);
            if (objs_output != null)
            {
                foreach (System.Int32 objs_outputLoopElement in objs_output)
                {
                    // Each output element gets header byte 0x10: field 2, wire type 0. Example:
                    // output [5, 7] writes 0x10 0x05 0x10 0x07.
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(objs_outputLoopElement, dest);
                }
            }
            System.Collections.Generic.List<System.Int32> objs_amount = (obj.amount);
            if (objs_amount != null)
            {
                foreach (System.Int32 objs_amountLoopElement in objs_amount)
                {
                    // amount elements use zigzag, unlike output and material. Any reader
                    // has to decode field 3 as zigzag, or -3 becomes 5.
                    ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
                    // Example: amount [2, -1] writes 0x18 0x04 0x18 0x01, since zigzag maps 2 to 4
                    // and -1 to 1.
                    ProtoWriter.WriteInt32(objs_amountLoopElement, dest);
                }
            }
            System.Int32 objs_duration = (obj.duration);
            // duration is written only when nonzero, as zigzag field 4. Example: duration 60
            // zigzags to 120 and writes 0x20 0x78; duration 0 writes nothing.
            if (!(global::System.Collections.Generic.EqualityComparer<int>.Default.Equals(objs_duration, (default(global::System.Int32)))))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(objs_duration, dest);
            }
            System.Collections.Generic.List<System.Int32> objs_material = (obj.material);
            if (objs_material != null)
            {
                foreach (System.Int32 objs_materialLoopElement in objs_material)
                {
                    // material elements are plain varints like output, so a reader must not
                    // give the zigzag hint for field 5 either.
                    ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                    // Example: material 150 needs two varint bytes, so the entry is 0x28 0x96
                    // 0x01, with 0x28 as the field 5 header.
                    ProtoWriter.WriteInt32(objs_materialLoopElement, dest);
                }
            }
            // Stored unknown fields go out last, after field 5.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
    }
}
