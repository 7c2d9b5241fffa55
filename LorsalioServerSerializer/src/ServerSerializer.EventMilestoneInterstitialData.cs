/*
 * Encodes and decodes an EventMilestoneInterstitialData, which carries a single nested sub-message
 * in field 1 that is written and read by the overloads for the milestone data's own type. Unknown
 * fields pass through as extension data.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Lorsalio
{

    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
    {
        private static void Write(Lorsalio.Server.EventMilestoneInterstitialData obj, global::ProtoBuf.ProtoWriter dest)
        {
            // A derived instance throws instead of being written.
            if(obj.GetType() != typeof(global::Lorsalio.Server.EventMilestoneInterstitialData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EventMilestoneInterstitialData), obj.GetType());
            var tmp = obj.milestoneData;
            // A null milestoneData is left out; otherwise its body is framed as a length-delimited
            // sub-item under header 0x0A.
            if(tmp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                Write(tmp, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        private static global::Lorsalio.Server.EventMilestoneInterstitialData Read(global::Lorsalio.Server.EventMilestoneInterstitialData obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // The loop ends when ReadFieldHeader returns zero.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventMilestoneInterstitialData(), source);
                        // The existing milestoneData is handed to the nested Read so that a
                        // repeated field 1 merges into it instead of replacing it.
                        var milestoneData = obj.milestoneData;
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var tmp2 = Read(milestoneData, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // The result is stored only when not null, so an earlier value is never
                        // cleared.
                        if(tmp2 != null) obj.milestoneData = tmp2;
                        continue;
                    default:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventMilestoneInterstitialData(), source);
                        source.AppendExtensionData(obj);
                        continue;
                }
            }
            // A message with no fields still returns a new object.
            if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EventMilestoneInterstitialData(), source);
            return obj;
        }
    }

} // end namespace Lorsalio
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
