/*
 * Encodes and decodes an EventPointsScoring, made of a nested reason sub-message in field 1 and a
 * points integer in field 2. The reason is written and read through the overloads for its own type
 * inside a length-delimited sub-item. Unknown fields are preserved as extension data.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Lorsalio
{

    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
    {
        private static void Write(Lorsalio.Server.EventPointsScoring obj, global::ProtoBuf.ProtoWriter dest)
        {
            // A derived instance throws instead of being written.
            if(obj.GetType() != typeof(global::Lorsalio.Server.EventPointsScoring)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EventPointsScoring), obj.GetType());
            var tmp = obj.reason;
            // A null reason is left out; otherwise it is framed by StartSubItem/EndSubItem so that
            // its length prefix matches the nested Write.
            if(tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                Write(tmp, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            int points = obj.points;
            // Points are always written as a plain varint, so zero becomes 0x10 0x00 and a
            // negative value takes ten bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(points, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        private static global::Lorsalio.Server.EventPointsScoring Read(global::Lorsalio.Server.EventPointsScoring obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // The loop stops when ReadFieldHeader returns zero.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventPointsScoring(), source);
                        // The existing reason is passed in so that its fields are merged rather
                        // than replaced; a non-null result is stored back.
                        var reason = obj.reason;
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var tmp2 = Read(reason, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if(tmp2 != null) obj.reason = tmp2;
                        continue;
                    case 2:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventPointsScoring(), source);
                        var points = source.ReadInt32();
                        obj.points = points;
                        continue;
                    default:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventPointsScoring(), source);
                        // Unknown fields are kept as extension data on the object.
                        source.AppendExtensionData(obj);
                        continue;
                }
            }
            // Even with no fields, a new instance is returned instead of null.
            if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventPointsScoring(), source);
            return obj;
        }
    }

} // end namespace Lorsalio
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
