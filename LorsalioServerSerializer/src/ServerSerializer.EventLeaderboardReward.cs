/*
 * Encodes and decodes an EventLeaderboardReward: two position integers in fields 1 and 2, always
 * written as plain varints, and a repeated list of resource amounts in field 3. Each amount is
 * handled by the ResourceAmount Write and Read overloads. Unknown fields are kept as extension
 * data and appended on write.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Lorsalio
{

    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
    {
        private static void Write(Lorsalio.Server.EventLeaderboardReward obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type may be written; a subclass throws.
            if(obj.GetType() != typeof(global::Lorsalio.Server.EventLeaderboardReward)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EventLeaderboardReward), obj.GetType());
            int tmp = obj.highPosition;
            // Both positions are written even when zero, so the header 0x08 and the byte 0x00
            // appear for a zero highPosition. As plain varints, negative positions take ten bytes
            // each.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
            int lowPosition = obj.lowPosition;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(lowPosition, dest);
            var rewards = obj.rewards;
            // A null rewards list writes nothing. Otherwise every amount gets its own field-3
            // header and a length-prefixed body produced by the StartSubItem/EndSubItem pair.
            if(rewards != null)
            {
                var tmp3L = rewards;
                int i = 0, count = tmp3L.Count;
                while(i < count)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    var tmp4 = tmp3L[i];
                    var token4 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp4, dest);
                    Write(tmp4, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token4, dest);
                    ++i;
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        private static global::Lorsalio.Server.EventLeaderboardReward Read(global::Lorsalio.Server.EventLeaderboardReward obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // Fields are read until ReadFieldHeader returns zero at the end of the message.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventLeaderboardReward(), source);
                        // Positions are read as plain varints, matching Write; no zigzag hint is
                        // given.
                        var highPosition = source.ReadInt32();
                        obj.highPosition = highPosition;
                        continue;
                    case 2:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventLeaderboardReward(), source);
                        var lowPosition = source.ReadInt32();
                        obj.lowPosition = lowPosition;
                        continue;
                    case 3:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventLeaderboardReward(), source);
                        var rewards = obj.rewards;
                        // A null list is replaced by a new List before the amounts are read.
                        if(rewards == null) rewards = new global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount>();
                        int token3 = source.FieldNumber;
                        // The first amount belongs to the header that was just consumed;
                        // TryReadFieldHeader continues only while field 3 repeats.
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each amount starts as null, so its Read creates a fresh instance
                            // inside the length-limited sub-item.
                            global::Lorsalio.Server.ResourceAmount tmp5 = default(global::Lorsalio.Server.ResourceAmount);
                            tmp5 = Read(tmp5, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            rewards.Add(tmp5);
                        } while (source.TryReadFieldHeader(token3));
                        continue;
                    default:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventLeaderboardReward(), source);
                        // Unknown fields are stored as extension data.
                        source.AppendExtensionData(obj);
                        continue;
                }
            }
            // An empty message still produces an instance.
            if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventLeaderboardReward(), source);
            return obj;
        }
    }

} // end namespace Lorsalio
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
