/*
 * Encodes and decodes EventDetails: an event id in field 1, then three repeated sub-message lists
 * of progress rewards, leaderboard rewards and points-scoring entries in fields 2, 3 and 4. Each
 * list element is written and read through that element type's own Write and Read overloads,
 * wrapped in sub-item calls that frame the element with a length prefix. Unknown fields are
 * carried through as extension data.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Lorsalio
{

    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
    {
        private static void Write(Lorsalio.Server.EventDetails obj, global::ProtoBuf.ProtoWriter dest)
        {
            // A derived instance throws instead of being written as its base type.
            if(obj.GetType() != typeof(global::Lorsalio.Server.EventDetails)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EventDetails), obj.GetType());
            string tmp = obj.eventId;
            // Only null is skipped, so an empty id still goes out as field 1 with length zero.
            if (tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
            var progressRewards = obj.progressRewards;
            // A null list writes nothing. Each element in order gets its own field-2 header and a
            // length-delimited body, so a list of three writes three separate field-2 entries.
            if(progressRewards != null)
            {
                var tmp2L = progressRewards;
                int i = 0, count = tmp2L.Count;
                while(i < count)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    var tmp3 = tmp2L[i];
                    // StartSubItem and EndSubItem must bracket the nested Write so that the length
                    // prefix matches the bytes it wrote.
                    var token3 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp3, dest);
                    Write(tmp3, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
                    ++i;
                }
            }
            var leaderboardRewards = obj.leaderboardRewards;
            // Leaderboard rewards repeat the same pattern under field 3.
            if(leaderboardRewards != null)
            {
                var tmp4L = leaderboardRewards;
                int i = 0, count = tmp4L.Count;
                while(i < count)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    var tmp5 = tmp4L[i];
                    var token5 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp5, dest);
                    Write(tmp5, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token5, dest);
                    ++i;
                }
            }
            var pointsScoring = obj.pointsScoring;
            // Points-scoring entries repeat it under field 4.
            if(pointsScoring != null)
            {
                var tmp6L = pointsScoring;
                int i = 0, count = tmp6L.Count;
                while(i < count)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                    var tmp7 = tmp6L[i];
                    var token7 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp7, dest);
                    Write(tmp7, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token7, dest);
                    ++i;
                }
            }
            // Extension data captured by Read is written after the three lists.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        private static global::Lorsalio.Server.EventDetails Read(global::Lorsalio.Server.EventDetails obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // The loop stops when ReadFieldHeader returns zero at the end of the message or
            // sub-item.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventDetails(), source);
                        var eventId = source.ReadString();
                        if (eventId != null) obj.eventId = eventId;
                        continue;
                    case 2:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventDetails(), source);
                        var progressRewards = obj.progressRewards;
                        // A null list is replaced by a new List before any elements are read.
                        if(progressRewards == null) progressRewards = new global::System.Collections.Generic.List<global::Lorsalio.Server.EventProgressReward>();
                        // The field number is saved so that the do/while keeps reading elements
                        // only while the next header repeats field 2. A different header is left
                        // for the outer switch, so entries from interleaved fields are still
                        // handled.
                        int token4 = source.FieldNumber;
                        do
                        {
                            // Each element's length prefix bounds the nested Read; EndSubItem
                            // restores the outer bound.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Every element starts as null, so its Read creates a new instance.
                            global::Lorsalio.Server.EventProgressReward tmp6 = default(global::Lorsalio.Server.EventProgressReward);
                            tmp6 = Read(tmp6, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            progressRewards.Add(tmp6);
                        } while (source.TryReadFieldHeader(token4));
                        continue;
                    case 3:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventDetails(), source);
                        var leaderboardRewards = obj.leaderboardRewards;
                        if(leaderboardRewards == null) leaderboardRewards = new global::System.Collections.Generic.List<global::Lorsalio.Server.EventLeaderboardReward>();
                        // Field 3 collects leaderboard rewards the same way, one sub-item per
                        // repeated header.
                        int token8 = source.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Lorsalio.Server.EventLeaderboardReward tmp10 = default(global::Lorsalio.Server.EventLeaderboardReward);
                            tmp10 = Read(tmp10, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            leaderboardRewards.Add(tmp10);
                        } while (source.TryReadFieldHeader(token8));
                        continue;
                    case 4:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventDetails(), source);
                        var pointsScoring = obj.pointsScoring;
                        if(pointsScoring == null) pointsScoring = new global::System.Collections.Generic.List<global::Lorsalio.Server.EventPointsScoring>();
                        // Field 4 does the same for points-scoring entries.
                        int token12 = source.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Lorsalio.Server.EventPointsScoring tmp14 = default(global::Lorsalio.Server.EventPointsScoring);
                            tmp14 = Read(tmp14, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            pointsScoring.Add(tmp14);
                        } while (source.TryReadFieldHeader(token12));
                        continue;
                    default:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventDetails(), source);
                        // Unrecognised fields are kept on the object as extension data.
                        source.AppendExtensionData(obj);
                        continue;
                }
            }
            // An empty message still yields a new object instead of null.
            if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventDetails(), source);
            return obj;
        }
    }

} // end namespace Lorsalio
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
