/*
 * Encodes and decodes an EventParticipation: a score in field 1 that is always written, a
 * scoreGroup in field 2 that is left out when zero, and an event id in field 3 that is left out
 * when null or empty. All three go through Write and Read here, with unknown fields kept as
 * extension data and written back last.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Lorsalio
{

    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
    {
        private static void Write(Lorsalio.Server.EventParticipation obj, global::ProtoBuf.ProtoWriter dest)
        {
            // The exact type is required; a subclass throws.
            if(obj.GetType() != typeof(global::Lorsalio.Server.EventParticipation)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EventParticipation), obj.GetType());
            long tmp = obj.score;
            // The score is written even when zero, as the header 0x08 followed by 0x00. As a plain
            // varint, a negative score takes ten bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmp, dest);
            long scoreGroup = obj.scoreGroup;
            // A zero scoreGroup is omitted, so a reader keeps the value the new object already
            // has.
            if (scoreGroup != 0L)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(scoreGroup, dest);
            }
            string eventId = obj.eventId;
            // A null or empty id is skipped, so an empty string does not survive a round trip as
            // written data.
            if (eventId != null && eventId != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(eventId, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        private static global::Lorsalio.Server.EventParticipation Read(global::Lorsalio.Server.EventParticipation obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // Fields are read until ReadFieldHeader returns zero at the end of the message.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventParticipation(), source);
                        var score = source.ReadInt64();
                        obj.score = score;
                        continue;
                    case 2:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventParticipation(), source);
                        var scoreGroup = source.ReadInt64();
                        obj.scoreGroup = scoreGroup;
                        continue;
                    case 3:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventParticipation(), source);
                        var eventId = source.ReadString();
                        // A null result leaves the existing id in place.
                        if (eventId != null) obj.eventId = eventId;
                        continue;
                    default:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventParticipation(), source);
                        // Field numbers other than 1 to 3 are stored as extension data.
                        source.AppendExtensionData(obj);
                        continue;
                }
            }
            // An empty message still yields a new instance.
            if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventParticipation(), source);
            return obj;
        }
    }

} // end namespace Lorsalio
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
