/*
 * Encodes and decodes an EquippedHeroEquipment as a protobuf message with two fields: the
 * equipment id as a string in field 1 and the slot as a zigzag varint in field 2. Any fields that
 * Read does not recognise are kept as extension data, and Write appends them again at the end, so
 * they survive a round trip.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Lorsalio
{

    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
    {
        private static void Write(Lorsalio.Server.EquippedHeroEquipment obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted; a derived instance throws instead of being written
            // with this type's fields alone.
            if(obj.GetType() != typeof(global::Lorsalio.Server.EquippedHeroEquipment)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EquippedHeroEquipment), obj.GetType());
            string tmp = obj.equipmentId;
            // A null or empty id is left out entirely, so a reader keeps whatever id the new
            // object already holds.
            if (tmp != null && tmp != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
            }
            int slot = obj.slot;
            // The slot is always written, even when it is zero, and it is zigzag-encoded: -1
            // becomes 1 and 3 becomes 6, each taking one byte after the header byte 0x10.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(slot, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        private static global::Lorsalio.Server.EquippedHeroEquipment Read(global::Lorsalio.Server.EquippedHeroEquipment obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // The object is created lazily on the first field and registered with the
                        // reader; an empty message still gets one after the loop.
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EquippedHeroEquipment(), source);
                        var equipmentId = source.ReadString();
                        if (equipmentId != null) obj.equipmentId = equipmentId;
                        continue;
                    case 2:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EquippedHeroEquipment(), source);
                        // The hint makes the reader undo the zigzag encoding that Write used; read
                        // as a plain varint, a slot of -1 would come back as 1.
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        var slot = source.ReadInt32();
                        obj.slot = slot;
                        continue;
                    default:
                        if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EquippedHeroEquipment(), source);
                        source.AppendExtensionData(obj);
                        continue;
                }
            }
            if(obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EquippedHeroEquipment(), source);
            return obj;
        }
    }

} // end namespace Lorsalio
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
