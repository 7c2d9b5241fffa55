/*
 * Converts several server message types to and from the protocol buffers wire format through
 * protobuf-net's ProtoWriter and ProtoReader: OptionallyLocalisedString, PartDefinition and Player
 * are written, and ObjectLocation, OptionallyLocalisedString and PartDefinition are read. Each
 * Write checks the exact runtime type, emits fields in rising field-number order, and skips most
 * default values. It recurses into nested messages through the matching Write overload and ends by
 * appending any stored extension data. Each Read loops over field headers in whatever order they
 * arrive, creates its target object on first need, and keeps unknown fields as extension data so a
 * later Write can emit them again. Every nested message or repeated element is framed by a
 * StartSubItem/EndSubItem token pair, and these pairs must nest exactly.
 */
namespace Lorsalio
{
    public sealed partial class ServerSerializer: global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads an ObjectLocation from the current message or sub-message and returns it. If instance is
        /// null, a new instance is created the first time any field arrives, or at the end if none
        /// arrive. An empty message therefore still yields a non-null object, never null.
        /// </summary>
        private static global::Lorsalio.Server.ObjectLocation Read(global::Lorsalio.Server.ObjectLocation instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns the next field number, or 0 once the current message, or the
            // current sub-message limit, is exhausted. Fields may arrive in any order. When a
            // scalar field repeats, the later value overwrites the earlier one, so the last value
            // wins.
            while((num = reader.ReadFieldHeader()) > 0)
            {
                int id;
                // Every branch first makes sure instance exists, so at most one object is created
                // and registered per call. If the caller passes a non-null instance, no object is
                // created at all and the fields are merged into that instance.
                switch(num)
                {
                    case 1:
                    {
                        if (object.ReferenceEquals(instance, null))
                        {
                            global::Lorsalio.Server.ObjectLocation obj=new global::Lorsalio.Server.ObjectLocation();
                            // Registers the new object with the reader immediately after
                            // construction, before any field is assigned to it. This is the same
                            // sequence used in every creation branch in this file.
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            instance = obj;
                        }
                        // The hint marks a plain varint as zigzag-encoded, so ReadInt32 decodes it
                        // that way. Zigzag maps 0 to 0, -1 to 1, 1 to 2 and -2 to 3, so a wire
                        // value of 3 becomes an id of -2.
                        reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        id = reader.ReadInt32();
                        instance.id = id;
                        continue;
                    }
                    case 2:
                    {
                        if (object.ReferenceEquals(instance, null))
                        {
                            global::Lorsalio.Server.ObjectLocation obj=new global::Lorsalio.Server.ObjectLocation();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            instance = obj;
                        }
                        {
                            // The current position is handed to the Coord reader as its starting
                            // object, so that reader can fill it in instead of beginning from
                            // null.
                            global::Lorsalio.Server.Coord position_ = instance.position;
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes, returning a token. EndSubItem must receive that same
                            // token after the nested read; it checks that the sub-message was
                            // fully consumed and restores the outer limit.
                            global::ProtoBuf.SubItemToken __token_position=global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::Lorsalio.Server.Coord position = global::Lorsalio.ServerSerializer.Read(position_, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(__token_position, reader);
                            global::Lorsalio.Server.Coord position2 = position;
                            // Only a non-null result replaces position. If the Coord reader
                            // returns null, the previous position value stays in place.
                            if((object)position2 != null)
                            {
                                instance.position = position2;
                            }
                        }
                        continue;
                    }
                    // Any field number without its own case lands here, so unknown fields do not
                    // stop the read.
                    default:
                    {
                        if (object.ReferenceEquals(instance, null))
                        {
                            global::Lorsalio.Server.ObjectLocation obj=new global::Lorsalio.Server.ObjectLocation();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            instance = obj;
                        }
                        // Copies the current unknown field, both header and payload, into the
                        // extension store of instance. A Write that calls
                        // ProtoWriter.AppendExtensionData emits it again, so the field survives a
                        // read-then-write round trip.
                        reader.AppendExtensionData(instance);
                        continue;
                    }
                }
            }
            // Reached when ReadFieldHeader returns 0. If no field arrived and the caller passed
            // null, the object is created and registered here instead.
            if (object.ReferenceEquals(instance, null))
            {
                global::Lorsalio.Server.ObjectLocation obj=new global::Lorsalio.Server.ObjectLocation();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                instance = obj;
            }
            return instance;
        }
        /// <summary>
        /// Writes up to three fields. Content is written whenever it is non-null, so an empty
        /// string still goes out as a zero-length field. inStringTable is written only when true,
        /// and parameters are written as one nested message per element.
        /// </summary>
        private static void Write(global::Lorsalio.Server.OptionallyLocalisedString instance, global::ProtoBuf.ProtoWriter writer)
        {
            // Only the exact OptionallyLocalisedString type is accepted, because just this type's
            // fields are written and a subclass's extra state would be silently dropped. The
            // instance must be non-null, since GetType is called on it.
            if(instance.GetType()!=typeof(global::Lorsalio.Server.OptionallyLocalisedString))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.OptionallyLocalisedString), instance.GetType());
            }
            {
                string content=instance.content;
                if(content!=null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(content, writer);
                }
            }
            // False is the default and is left off the wire. A reader that sees no field 2 keeps
            // whatever inStringTable already holds.
            bool inStringTable=instance.inStringTable;
            if(inStringTable)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(inStringTable, writer);
            }
            {
                // A null list writes nothing, and so does an empty list. The two cases therefore
                // look the same on the wire.
                global::System.Collections.Generic.List<global::Lorsalio.Server.OptionallyLocalisedString> parameters=instance.parameters;
                if(parameters!=null)
                {
                    global::System.Collections.Generic.List<global::Lorsalio.Server.OptionallyLocalisedString> list=parameters;
                    foreach(global::Lorsalio.Server.OptionallyLocalisedString parameters2 in list)
                    {
                        // Each element gets its own field 3 header with wire type String, which
                        // marks a length-delimited payload, followed by its own sub-message.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                        // Opens a length-prefixed sub-message whose length is settled when
                        // EndSubItem closes it. The element is then written by this same method,
                        // so nesting depth on the wire follows the depth of the parameters tree.
                        global::ProtoBuf.SubItemToken __token_parameters=global::ProtoBuf.ProtoWriter.StartSubItem(parameters2, writer);
                        global::Lorsalio.ServerSerializer.Write(parameters2, writer);
                        // Closes the sub-message opened just above. Tokens must be closed in
                        // reverse order of opening, which this start/write/end sequence guarantees
                        // for each element.
                        global::ProtoBuf.ProtoWriter.EndSubItem(__token_parameters, writer);
                    }
                }
            }
            // Emits any extension data stored on instance, such as unknown fields kept by an
            // earlier Read, after all known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Reads an OptionallyLocalisedString, with the same lazy creation of instance as ObjectLocation:
        /// the result is non-null even for an empty message.
        /// </summary>
        private static global::Lorsalio.Server.OptionallyLocalisedString Read(global::Lorsalio.Server.OptionallyLocalisedString instance, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    {
                        if (object.ReferenceEquals(instance, null))
                        {
                            global::Lorsalio.Server.OptionallyLocalisedString obj=new global::Lorsalio.Server.OptionallyLocalisedString();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            instance = obj;
                        }
                        // Field 1 is a length-delimited UTF-8 string.
                        string content = reader.ReadString();
                        // A null result leaves the earlier content in place. If field 1 repeats,
                        // the last non-null string wins.
                        if(content!=null)
                        {
                            instance.content = content;
                        }
                        continue;
                    }
                    case 2:
                    {
                        if (object.ReferenceEquals(instance, null))
                        {
                            global::Lorsalio.Server.OptionallyLocalisedString obj=new global::Lorsalio.Server.OptionallyLocalisedString();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            instance = obj;
                        }
                        // Field 2 is read as a varint boolean and overwrites any earlier value of
                        // inStringTable.
                        bool inStringTable = reader.ReadBoolean();
                        instance.inStringTable = inStringTable;
                        continue;
                    }
                    case 3:
                    {
                        if (object.ReferenceEquals(instance, null))
                        {
                            global::Lorsalio.Server.OptionallyLocalisedString obj=new global::Lorsalio.Server.OptionallyLocalisedString();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            instance = obj;
                        }
                        // Takes the list currently on instance, or a new empty list when there is
                        // none, as the target for the elements read below.
                        global::System.Collections.Generic.List<global::Lorsalio.Server.OptionallyLocalisedString> paramters = instance.parameters;
                        if (paramters == null)
                        {
                            paramters = new global::System.Collections.Generic.List<global::Lorsalio.Server.OptionallyLocalisedString>();
                        }
                        // Remembers field number 3 so the do-while can take consecutive field 3
                        // entries without going back to the switch. For example, headers 3, 3, 3,
                        // 1 add three elements in one pass, and field 1 is then handled by the
                        // outer loop.
                        int field=reader.FieldNumber;
                        do
                        {
                            global::System.Collections.Generic.List<global::Lorsalio.Server.OptionallyLocalisedString> list = paramters;
                            global::ProtoBuf.SubItemToken __token_parameters=global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each element is read from null, so it is a fresh object that is
                            // never shared with an earlier element. The element's own nested
                            // parameters are read the same way, recursively.
                            global::Lorsalio.Server.OptionallyLocalisedString parameters = global::Lorsalio.ServerSerializer.Read((global::Lorsalio.Server.OptionallyLocalisedString)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(__token_parameters, reader);
                            // Elements are appended in wire order, which matches the order in
                            // which Write emitted them.
                            list.Add(parameters);
                        }
                        while(reader.TryReadFieldHeader(field));
                        continue;
                    }
                    default:
                    {
                        if (object.ReferenceEquals(instance, null))
                        {
                            global::Lorsalio.Server.OptionallyLocalisedString obj=new global::Lorsalio.Server.OptionallyLocalisedString();
                            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            instance = obj;
                        }
                        // Unknown fields are kept on instance as extension data instead of being
                        // dropped.
                        reader.AppendExtensionData(instance);
                        continue;
                    }
                }
            }
            // Covers the case of an empty message or sub-message when the caller passed null.
            if (object.ReferenceEquals(instance, null))
            {
                global::Lorsalio.Server.OptionallyLocalisedString obj=new global::Lorsalio.Server.OptionallyLocalisedString();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                instance = obj;
            }
            return instance;
        }
        /// <summary>
        /// Writes fields 1 to 3 unconditionally, so a value of 0 is still sent. The cost list goes
        /// out as repeated field 5. The six float fields, 6 to 11, are sent only when they are not
        /// 0f.
        /// </summary>
        private static void Write(global::Lorsalio.Server.PartDefinition instance, global::ProtoBuf.ProtoWriter writer)
        {
            // Rejects subclasses, whose extra fields would otherwise be lost without notice. A
            // null instance fails at GetType.
            if(instance.GetType()!=typeof(global::Lorsalio.Server.PartDefinition))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.PartDefinition), instance.GetType());
            }
            {
                int part=instance.part;
                // Plain Variant without zigzag encoding: part = 5 takes one byte, while a negative
                // value such as -1 takes ten bytes. The reader at case 1 decodes it the same way,
                // with no hint.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(part, writer);
            }
            {
                int category=instance.category;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(category, writer);
            }
            {
                int name=instance.name;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(name, writer);
            }
            {
                // Each ResourceAmount becomes its own field 5 sub-message. A null list and an
                // empty list both produce no bytes.
                global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> cost=instance.cost;
                if(cost!=null)
                {
                    global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> list=cost;
                    foreach(global::Lorsalio.Server.ResourceAmount cost2 in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken __token_cost=global::ProtoBuf.ProtoWriter.StartSubItem(cost2, writer);
                        global::Lorsalio.ServerSerializer.Write(cost2, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(__token_cost, writer);
                    }
                }
            }
            {
                // Floats are written as Fixed32, so each takes four bytes whatever its value.
                float travelCost=instance.travelCost;
                // In C#, -0f equals 0f, so negative zero is also skipped, whereas NaN is not equal
                // to 0f and is written. The same holds for the five float fields that follow.
                if(travelCost!=0f)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, writer);
                    global::ProtoBuf.ProtoWriter.WriteSingle(travelCost, writer);
                }
            }
            {
                float flatTerrainSpeed=instance.flatTerrainSpeed;
                if(flatTerrainSpeed!=0f)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, writer);
                    global::ProtoBuf.ProtoWriter.WriteSingle(flatTerrainSpeed, writer);
                }
            }
            {
                float roughTerrainSpeed=instance.roughTerrainSpeed;
                if(roughTerrainSpeed!=0f)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, writer);
                    global::ProtoBuf.ProtoWriter.WriteSingle(roughTerrainSpeed, writer);
                }
            }
            {
                float strength=instance.strength;
                if(strength!=0f)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, writer);
                    global::ProtoBuf.ProtoWriter.WriteSingle(strength, writer);
                }
            }
            {
                float weight=instance.weight;
                if(weight!=0f)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed32, writer);
                    global::ProtoBuf.ProtoWriter.WriteSingle(weight, writer);
                }
            }
            {
                float power=instance.power;
                if(power!=0f)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Fixed32, writer);
                    global::ProtoBuf.ProtoWriter.WriteSingle(power, writer);
                }
            }
            // Extension data from earlier reads goes out after field 11.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Reads a PartDefinition. The while(true)/break form behaves like the other readers: the
        /// loop ends when ReadFieldHeader returns 0, and instance is created if still null.
        /// </summary>
        private static global::Lorsalio.Server.PartDefinition Read(global::Lorsalio.Server.PartDefinition instance, global::ProtoBuf.ProtoReader reader)
        {
            while(true)
            {
                int num;
                // Each case ends with continue, which returns to the top of the loop for the next
                // header. The break below runs only when ReadFieldHeader returns 0.
                if((num = reader.ReadFieldHeader()) > 0)
                {
                    switch(num)
                    {
                        case 1:
                        {
                            if (object.ReferenceEquals(instance, null))
                            {
                                global::Lorsalio.Server.PartDefinition obj = new global::Lorsalio.Server.PartDefinition();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                instance = obj;
                            }
                            // ReadInt32 without a hint reads a plain varint, which matches the
                            // Variant encoding that Write uses for field 1. The same applies to
                            // fields 2 and 3.
                            int part = reader.ReadInt32();
                            instance.part = part;
                            continue;
                        }
                        case 2:
                        {
                            if (object.ReferenceEquals(instance, null))
                            {
                                global::Lorsalio.Server.PartDefinition obj=new global::Lorsalio.Server.PartDefinition();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                instance = obj;
                            }
                            int category=reader.ReadInt32();
                            instance.category = category;
                            continue;
                        }
                        case 3:
                        {
                            if (object.ReferenceEquals(instance, null))
                            {
                                global::Lorsalio.Server.PartDefinition obj=new global::Lorsalio.Server.PartDefinition();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                instance = obj;
                            }
                            int name=reader.ReadInt32();
                            instance.name = name;
                            continue;
                        }
                        case 5:
                        {
                            if (object.ReferenceEquals(instance, null))
                            {
                                global::Lorsalio.Server.PartDefinition obj=new global::Lorsalio.Server.PartDefinition();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                instance = obj;
                            }
                            // Starts from the list already on instance, or a new empty list when
                            // there is none, as the target for the ResourceAmount elements below.
                            global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> cost=instance.cost;
                            if(cost==null)
                            {
                                cost = new global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount>();
                            }
                            // The same consecutive-run pattern as for parameters: a run of field 5
                            // headers is consumed here, and the first differing header goes back
                            // to the switch.
                            int field=reader.FieldNumber;
                            do
                            {
                                global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> list=cost;
                                global::ProtoBuf.SubItemToken __token_cost=global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each cost entry starts from null, so every entry is a new
                                // ResourceAmount and none reuses an earlier one.
                                global::Lorsalio.Server.ResourceAmount cost2 = global::Lorsalio.ServerSerializer.Read((global::Lorsalio.Server.ResourceAmount)null, reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(__token_cost, reader);
                                list.Add(cost2);
                            }
                            while(reader.TryReadFieldHeader(field));
                            continue;
                        }
                        case 6:
                        {
                            if (object.ReferenceEquals(instance, null))
                            {
                                global::Lorsalio.Server.PartDefinition obj=new global::Lorsalio.Server.PartDefinition();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                instance = obj;
                            }
                            // Reads four bytes as a Fixed32 single, the same encoding Write uses
                            // for fields 6 to 11.
                            float travelCost=reader.ReadSingle();
                            instance.travelCost = travelCost;
                            continue;
                        }
                        case 7:
                        {
                            if (object.ReferenceEquals(instance, null))
                            {
                                global::Lorsalio.Server.PartDefinition obj=new global::Lorsalio.Server.PartDefinition();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                instance = obj;
                            }
                            float flatTerrainSpeed=reader.ReadSingle();
                            instance.flatTerrainSpeed = flatTerrainSpeed;
                            continue;
                        }
                        case 8:
                        {
                            if (object.ReferenceEquals(instance, null))
                            {
                                global::Lorsalio.Server.PartDefinition obj=new global::Lorsalio.Server.PartDefinition();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                instance = obj;
                            }
                            float roughTerrainSpeed=reader.ReadSingle();
                            instance.roughTerrainSpeed = roughTerrainSpeed;
                            continue;
                        }
                        case 9:
                        {
                            if (object.ReferenceEquals(instance, null))
                            {
                                global::Lorsalio.Server.PartDefinition obj=new global::Lorsalio.Server.PartDefinition();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                instance = obj;
                            }
                            float strength=reader.ReadSingle();
                            instance.strength = strength;
                            continue;
                        }
                        case 10:
                        {
                            if (object.ReferenceEquals(instance, null))
                            {
                                global::Lorsalio.Server.PartDefinition obj=new global::Lorsalio.Server.PartDefinition();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                instance = obj;
                            }
                            float weight=reader.ReadSingle();
                            instance.weight = weight;
                            continue;
                        }
                        case 11:
                        {
                            if (object.ReferenceEquals(instance, null))
                            {
                                global::Lorsalio.Server.PartDefinition obj=new global::Lorsalio.Server.PartDefinition();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                instance = obj;
                            }
                            float power=reader.ReadSingle();
                            instance.power = power;
                            continue;
                        }
                        // Any unlisted field number, field 4 included, is kept as extension data
                        // on instance.
                        default:
                        {
                            if (object.ReferenceEquals(instance, null))
                            {
                                global::Lorsalio.Server.PartDefinition obj = new global::Lorsalio.Server.PartDefinition();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                                instance = obj;
                            }
                            reader.AppendExtensionData(instance);
                            continue;
                        }
                    }
                }
                break;
            }
            // If the caller passed null and no field arrived, the PartDefinition is created here.
            if (object.ReferenceEquals(instance, null))
            {
                global::Lorsalio.Server.PartDefinition obj=new global::Lorsalio.Server.PartDefinition();
                global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                instance = obj;
            }
            return instance;
        }
        /// <summary>
        /// Writes a Player's fields in rising number order from 1 to 42. Booleans are sent only
        /// when true, numbers only when not zero, and references only when not null. Single strings
        /// are also skipped when empty. Nested types are written through their own Write overloads
        /// inside length-prefixed sub-messages, and extension data comes last.
        /// </summary>
        private static void Write(global::Lorsalio.Server.Player instance, global::ProtoBuf.ProtoWriter writer)
        {
            // Exact-type check: a subclass of Player raises an error instead of being written as a
            // plain Player. The instance must be non-null.
            if(instance.GetType()!=typeof(global::Lorsalio.Server.Player))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Player), instance.GetType());
            }
            // Only true is sent. A reader that finds no field 1 keeps the default value of isMe.
            bool isMe=instance.isMe;
            if(isMe)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(isMe, writer);
            }
            {
                string name=instance.name;
                // Both null and "" are skipped here, so an empty name and a missing name look the
                // same on the wire. This differs from OptionallyLocalisedString, which writes an
                // empty content string.
                if(name!=null&& name != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(name, writer);
                }
            }
            {
                string playerId=instance.playerId;
                if(playerId!=null&& playerId != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(playerId, writer);
                }
            }
            // Plain Variant: a negative _version would take ten bytes, while 0 is left off
            // entirely.
            int _version=instance._version;
            if(_version!=0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(_version, writer);
            }
            {
                // A nested message is written only when present. An absent alliance simply has no
                // field 5 on the wire.
                global::Lorsalio.Server.AllianceDefinition alliance=instance.alliance;
                if(alliance!=null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    // The sub-message length is settled by EndSubItem, so the nested Write must
                    // finish before this token is closed.
                    global::ProtoBuf.SubItemToken __token_alliance=global::ProtoBuf.ProtoWriter.StartSubItem(alliance, writer);
                    global::Lorsalio.ServerSerializer.Write(alliance, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_alliance, writer);
                }
            }
            // Int64 values are sent as plain varints. A time of 0L is skipped, and a negative
            // value would take ten bytes. Fields 16, 26, 28 and 30 below follow the same rule.
            long lastReportCheckTime=instance.lastReportCheckTime;
            if(lastReportCheckTime!=0L)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(lastReportCheckTime, writer);
            }
            {
                global::Lorsalio.Server.Subjugator subjugator=instance.subjugator;
                if(subjugator!=null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken __token_subjugator=global::ProtoBuf.ProtoWriter.StartSubItem(subjugator, writer);
                    global::Lorsalio.ServerSerializer.Write(subjugator, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_subjugator, writer);
                }
            }
            {
                // Each Vassal becomes a separate field 9 sub-message. A null list and an empty
                // list both produce nothing.
                global::System.Collections.Generic.List<global::Lorsalio.Server.Vassal> vassals=instance.vassals;
                if(vassals!=null)
                {
                    global::System.Collections.Generic.List<global::Lorsalio.Server.Vassal> list=vassals;
                    foreach(global::Lorsalio.Server.Vassal vassals2 in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken __token_vassals=global::ProtoBuf.ProtoWriter.StartSubItem(vassals2, writer);
                        global::Lorsalio.ServerSerializer.Write(vassals2, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(__token_vassals, writer);
                    }
                }
            }

            {
                // Like name, this string is skipped when null or empty.
                string forumUid=instance.forumUid;
                if(forumUid!=null&& forumUid != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(forumUid, writer);
                }
            }

            {
                // The teleport state goes into field 11 only when it is set.
                global::Lorsalio.Server.PlayerTeleport teleporting=instance.teleporting;
                if(teleporting!=null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken __token_teleporting=global::ProtoBuf.ProtoWriter.StartSubItem(teleporting, writer);
                    global::Lorsalio.ServerSerializer.Write(teleporting, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_teleporting, writer);
                }
            }
            {
                // One field 12 sub-message per BaseCaptureTask, written in list order.
                global::System.Collections.Generic.List<global::Lorsalio.Server.BaseCaptureTask> baseCaptureTimers=instance.baseCaptureTimers;
                if(baseCaptureTimers!=null)
                {
                    global::System.Collections.Generic.List<global::Lorsalio.Server.BaseCaptureTask> list=baseCaptureTimers;
                    foreach(global::Lorsalio.Server.BaseCaptureTask baseCaptureTimers2 in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken __token_baseCaptureTimers=global::ProtoBuf.ProtoWriter.StartSubItem(baseCaptureTimers2, writer);
                        global::Lorsalio.ServerSerializer.Write(baseCaptureTimers2, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(__token_baseCaptureTimers, writer);
                    }
                }
            }

            // Written only when true. The same holds for isVip, hasChosenName,
            // underNewPlayerProtection and hasBio below.
            bool limitedData=instance.limitedData;
            if(limitedData)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(limitedData, writer);
            }

            {
                global::System.Collections.Generic.List<global::Lorsalio.Server.Entrenchment> entrenchments=instance.entrenchments;
                if(entrenchments!=null)
                {
                    global::System.Collections.Generic.List<global::Lorsalio.Server.Entrenchment> list=entrenchments;
                    foreach(global::Lorsalio.Server.Entrenchment entrenchments2 in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken __token_entrenchments=global::ProtoBuf.ProtoWriter.StartSubItem(entrenchments2, writer);
                        global::Lorsalio.ServerSerializer.Write(entrenchments2, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(__token_entrenchments, writer);
                    }
                }
            }
            {
                // The strings in this list are written one per field 15 entry. Unlike the single
                // string fields, an empty element is not skipped here, so "" is written as a
                // zero-length entry.
                global::System.Collections.Generic.List<string> helpedEntities=instance.helpedEntities;
                if(helpedEntities!=null)
                {
                    global::System.Collections.Generic.List<string> list=helpedEntities;
                    foreach(string text in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.ProtoWriter.WriteString(text, writer);
                    }
                }
            }

            long lastHelpRequestCheckTime=instance.lastHelpRequestCheckTime;
            if(lastHelpRequestCheckTime!=0L)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(lastHelpRequestCheckTime, writer);
            }
            {
                // The VIP state sub-message is written only when present. It is independent of the
                // isVip flag and vipLevel that follow.
                global::Lorsalio.Server.VipState vipState=instance.vipState;
                if(vipState!=null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken __token_vipState=global::ProtoBuf.ProtoWriter.StartSubItem(vipState, writer);
                    global::Lorsalio.ServerSerializer.Write(vipState, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_vipState, writer);
                }
            }
            bool isVip=instance.isVip;
            if(isVip)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(isVip, writer);
            }
            int vipLevel=instance.vipLevel;
            if(vipLevel!=0)
            {
                // Zigzag encoding keeps small negative numbers short: vipLevel 3 goes out as 6,
                // and -1 goes out as 1. A reader must decode this field with zigzag to get the
                // value back.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.SignedVariant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(vipLevel, writer);
            }
            {
                string arenaSquadId=instance.arenaSquadId;
                if(arenaSquadId!=null&& arenaSquadId != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(arenaSquadId, writer);
                }
            }

            {
                global::Lorsalio.Server.HeroInfo heroInfo=instance.heroInfo;
                if(heroInfo!=null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken __token_heroInfo=global::ProtoBuf.ProtoWriter.StartSubItem(heroInfo, writer);
                    global::Lorsalio.ServerSerializer.Write(heroInfo, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_heroInfo, writer);
                }
            }

            // Plain Variant for power, unlike the zigzag encoding used for vipLevel above. This
            // matters to any code that decodes field 23.
            int power=instance.power;
            if(power!=0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(power, writer);
            }
            {
                // A Coord is nested as field 24 through the Coord Write overload.
                global::Lorsalio.Server.Coord cityLocation=instance.cityLocation;
                if(cityLocation!=null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken __token_cityLocation=global::ProtoBuf.ProtoWriter.StartSubItem(cityLocation, writer);
                    global::Lorsalio.ServerSerializer.Write(cityLocation, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_cityLocation, writer);
                }
            }
            {
                string overrideName=instance.overrideName;
                if(overrideName!=null&& overrideName != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(overrideName, writer);
                }
            }
            long lastShameTime=instance.lastShameTime;
            if(lastShameTime!=0L)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(lastShameTime, writer);
            }
            bool hasChosenName=instance.hasChosenName;
            if(hasChosenName)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(hasChosenName, writer);
            }
            long lastAllianceRequestCheckTime=instance.lastAllianceRequestCheckTime;
            if(lastAllianceRequestCheckTime!=0L)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(lastAllianceRequestCheckTime, writer);
            }
            // Rank is a plain varint and is skipped when 0.
            int rank=instance.rank;
            if(rank!=0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
            }
            long lastAllianceJoinTime=instance.lastAllianceJoinTime;
            if(lastAllianceJoinTime!=0L)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(lastAllianceJoinTime, writer);
            }

            {
                // The map region is written as field 31 only when it is set.
                global::Lorsalio.Server.Region mapBounds=instance.mapBounds;
                if(mapBounds!=null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken __token_mapBounds=global::ProtoBuf.ProtoWriter.StartSubItem(mapBounds, writer);
                    global::Lorsalio.ServerSerializer.Write(mapBounds, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_mapBounds, writer);
                }
            }
            int ftuePhaseType=instance.ftuePhaseType;
            if(ftuePhaseType!=0)
            {
                // Zigzag-encoded like vipLevel. For example, -2 goes out as 3 and 2 goes out as 4.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.SignedVariant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(ftuePhaseType, writer);
            }
            {
                // Each int gets its own field 33 header rather than being packed into a single
                // block. For example, the list [2, -1] produces two entries holding 4 and 1.
                global::System.Collections.Generic.List<int> ftueTypesCompleted=instance.ftueTypesCompleted;
                if(ftueTypesCompleted!=null)
                {
                    global::System.Collections.Generic.List<int> list=ftueTypesCompleted;
                    foreach(int data in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.SignedVariant, writer);
                        global::ProtoBuf.ProtoWriter.WriteInt32(data, writer);
                    }
                }
            }
            {
                // Coordinates are written one sub-message per element in field 34, each through
                // the Coord Write overload.
                global::System.Collections.Generic.List<global::Lorsalio.Server.Coord> mapTargetHighlights=instance.mapTargetHighlights;
                if(mapTargetHighlights!=null)
                {
                    global::System.Collections.Generic.List<global::Lorsalio.Server.Coord> list=mapTargetHighlights;
                    foreach(global::Lorsalio.Server.Coord coord in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken __token_mapTargetHighlights=global::ProtoBuf.ProtoWriter.StartSubItem(coord, writer);
                        global::Lorsalio.ServerSerializer.Write(coord, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(__token_mapTargetHighlights, writer);
                    }
                }
            }
            // hordeLevel uses a plain varint and is skipped when 0.
            int hordeLevel=instance.hordeLevel;
            if(hordeLevel!=0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(hordeLevel, writer);
            }
            bool underNewPlayerProtection=instance.underNewPlayerProtection;
            if(underNewPlayerProtection)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(underNewPlayerProtection, writer);
            }
            {
                // bio follows the same rule as the other single strings and is skipped when null
                // or empty. hasBio is written separately below, so the two fields can disagree on
                // the wire.
                string bio=instance.bio;
                if(bio!=null&& bio != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(bio, writer);
                }
            }
            bool hasBio=instance.hasBio;
            if(hasBio)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(hasBio, writer);
            }
            int timezoneOffsetMinutes=instance.timezoneOffsetMinutes;
            if(timezoneOffsetMinutes!=0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.SignedVariant, writer);
                // Zigzag keeps negative offsets short: -300 minutes becomes 599, which takes two
                // bytes instead of the ten a plain varint would need.
                global::ProtoBuf.ProtoWriter.WriteInt32(timezoneOffsetMinutes, writer);
            }
            {
                // One field 40 sub-message per active buff, written in list order.
                global::System.Collections.Generic.List<global::Lorsalio.Server.ActiveBuff> activeBuffs=instance.activeBuffs;
                if(activeBuffs!=null)
                {
                    global::System.Collections.Generic.List<global::Lorsalio.Server.ActiveBuff> list=activeBuffs;
                    foreach(global::Lorsalio.Server.ActiveBuff activeBuffs2 in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken __token_activeBuffs=global::ProtoBuf.ProtoWriter.StartSubItem(activeBuffs2, writer);
                        global::Lorsalio.ServerSerializer.Write(activeBuffs2, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(__token_activeBuffs, writer);
                    }
                }
            }
            {
                // One field 41 sub-message per equipped item.
                global::System.Collections.Generic.List<global::Lorsalio.Server.EquippedHeroEquipment> equipment=instance.equipment;
                if(equipment!=null)
                {
                    global::System.Collections.Generic.List<global::Lorsalio.Server.EquippedHeroEquipment> list=equipment;
                    foreach(global::Lorsalio.Server.EquippedHeroEquipment equipment2 in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken __token_equipment=global::ProtoBuf.ProtoWriter.StartSubItem(equipment2, writer);
                        global::Lorsalio.ServerSerializer.Write(equipment2, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(__token_equipment, writer);
                    }
                }
            }
            {
                // Crafting state is nested as field 42, the highest field number written here.
                global::Lorsalio.Server.CraftingState craftingState=instance.craftingState;
                if(craftingState!=null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken __token_craftingState=global::ProtoBuf.ProtoWriter.StartSubItem(craftingState, writer);
                    global::Lorsalio.ServerSerializer.Write(craftingState, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(__token_craftingState, writer);
                }
            }
            // Emits stored extension data after all known fields, so unknown Player fields kept by
            // an earlier read are written out again.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
        }
    }
}
