/*
 * Encodes and decodes an Event as a protobuf message in which some fields are always written, some
 * are left out at their zero or null value, and the label and image lists are repeated
 * sub-messages. Write calls the Write overloads for Label, Image and the participation type for
 * each nested item and brackets each call with StartSubItem/EndSubItem. Read mirrors this through
 * the matching Read overloads. Read dispatches on field number until the message ends. Field 4 has
 * no case, so it lands in extension data together with every other unknown field, and Write
 * appends that data after the known fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Lorsalio
{

    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
    {
        private static void Write(Lorsalio.Server.Event obj, global::ProtoBuf.ProtoWriter dest)
        {
            // A subclass instance throws here rather than losing its extra members silently.
            if(obj.GetType() != typeof(global::Lorsalio.Server.Event)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Event), obj.GetType());
            string tmp = obj.eventId;
            // Only null is skipped here; an empty id is still written, as the header 0x0A followed
            // by a zero length byte.
            if (tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
            int eventState = obj.eventState;
            // eventState is always written, zigzag-encoded, so small negatives stay short: -2 is
            // sent as 3 in a single byte.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(eventState, dest);
            long timeRemaining = obj.timeRemaining;
            // A zero timeRemaining is omitted. Any other value is a plain varint, so a negative
            // one takes ten bytes.
            if (timeRemaining != 0L)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(timeRemaining, dest);
            }
            var label = obj.label;
            // A null list writes nothing, the same as an empty one. Each element gets its own
            // field-5 header (unpacked), and the StartSubItem/EndSubItem pair around the nested
            // Write produces the length prefix for that element's body.
            if(label != null)
            {
                var tmp4L = label;
                int i = 0, count = tmp4L.Count;
                while(i < count)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                    var tmp5 = tmp4L[i];
                    var token5 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp5, dest);
                    Write(tmp5, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token5, dest);
                    ++i;
                }
            }
            var image = obj.image;
            // Images follow the same per-element pattern under field 6.
            if(image != null)
            {
                var tmp6L = image;
                int i = 0, count = tmp6L.Count;
                while(i < count)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                    var tmp7 = tmp6L[i];
                    var token7 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp7, dest);
                    Write(tmp7, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token7, dest);
                    ++i;
                }
            }
            var participation = obj.participation;
            // A null participation is left out; otherwise it is written once as a length-delimited
            // sub-message under field 7.
            if(participation != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                var token8 = global::ProtoBuf.ProtoWriter.StartSubItem(participation, dest);
                Write(participation, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token8, dest);
            }
            int bronzeProgress = obj.bronzeProgress;
            // The three progress values are each omitted when zero, so a reader leaves those
            // members as the new object holds them.
            if (bronzeProgress != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(bronzeProgress, dest);
            }
            int silverProgress = obj.silverProgress;
            if (silverProgress != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(silverProgress, dest);
            }
            int goldProgress = obj.goldProgress;
            if (goldProgress != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(goldProgress, dest);
            }
            bool isPromoted = obj.isPromoted;
            // The flag is written only when true, as the header byte 0x58 followed by the byte 1;
            // false is never sent.
            if (isPromoted)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(isPromoted, dest);
            }
            // Unknown fields captured by Read go last, after all known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        private static global::Lorsalio.Server.Event Read(global::Lorsalio.Server.Event obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns zero at the end of the message or of the enclosing sub-item,
            // which ends the loop.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Event(), source);
                        var eventId = source.ReadString();
                        if (eventId != null) obj.eventId = eventId;
                        continue;
                    case 2:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Event(), source);
                        // This matches the zigzag encoding that Write uses for field 2; every
                        // other integer field here is read as a plain varint.
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        var eventState = source.ReadInt32();
                        obj.eventState = eventState;
                        continue;
                    case 3:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Event(), source);
                        // timeRemaining is read as a plain varint, matching the Variant wire type
                        // used by Write.
                        var timeRemaining = source.ReadInt64();
                        obj.timeRemaining = timeRemaining;
                        continue;
                    case 5:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Event(), source);
                        var label = obj.label;
                        // A null list is replaced by a new List before any elements are read.
                        if(label == null) label = new global::System.Collections.Generic.List<global::Lorsalio.Server.Label>();
                        int token5 = source.FieldNumber;
                        // The first element belongs to the header the switch just consumed.
                        // TryReadFieldHeader continues only while the next header is again field 5
                        // and leaves any other header for the outer loop.
                        do
                        {
                            // StartSubItem reads the length prefix and limits the nested Read to
                            // that many bytes; EndSubItem checks the limit and restores the outer
                            // one.
                            var tmp6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each element starts as null, so the nested Read builds a fresh
                            // instance rather than merging into an earlier one.
                            global::Lorsalio.Server.Label tmp7 = default(global::Lorsalio.Server.Label);
                            tmp7 = Read(tmp7, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp6, source);
                            label.Add(tmp7);
                        } while (source.TryReadFieldHeader(token5));
                        continue;
                    case 6:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Event(), source);
                        var image = obj.image;
                        if(image == null) image = new global::System.Collections.Generic.List<global::Lorsalio.Server.Image>();
                        int token8 = source.FieldNumber;
                        do
                        {
                            var tmp9 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Lorsalio.Server.Image tmp10 = default(global::Lorsalio.Server.Image);
                            tmp10 = Read(tmp10, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp9, source);
                            image.Add(tmp10);
                        } while (source.TryReadFieldHeader(token8));
                        continue;
                    case 7:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Event(), source);
                        // The current participation is passed in so that the nested Read merges
                        // into it when it exists; the result is stored back only if it is not
                        // null.
                        var participation = obj.participation;
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var tmp12 = Read(participation, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if(tmp12 != null) obj.participation = tmp12;
                        continue;
                    case 8:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Event(), source);
                        var bronzeProgress = source.ReadInt32();
                        obj.bronzeProgress = bronzeProgress;
                        continue;
                    case 9:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Event(), source);
                        var silverProgress = source.ReadInt32();
                        obj.silverProgress = silverProgress;
                        continue;
                    case 10:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Event(), source);
                        var goldProgress = source.ReadInt32();
                        obj.goldProgress = goldProgress;
                        continue;
                    case 11:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Event(), source);
                        var isPromoted = source.ReadBoolean();
                        obj.isPromoted = isPromoted;
                        continue;
                    default:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Event(), source);
                        // Any field number without a case, including 4, is stored as extension
                        // data on the object.
                        source.AppendExtensionData(obj);
                        continue;
                }
            }
            // A message with no fields still returns a new Event instead of null.
            if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.Event(), source);
            return obj;
        }
    }

} // end namespace Lorsalio
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
