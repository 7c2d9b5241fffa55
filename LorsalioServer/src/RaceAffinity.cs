/*
 * Pairs a race number with an affinity number as a protobuf-net message; CommanderDefinition holds
 * a list of these under its affinity tag.
 */
namespace Lorsalio.Server
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RaceAffinity")]
    public class RaceAffinity : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both fields are required and TwosComplement-encoded, so both are always written, and a
        /// negative value takes ten bytes.
        /// </summary>
        private int _race;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"race", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int race
        {
            get { return _race; }
            set { _race = value; }
        }
        private int _affinity;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"affinity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int affinity
        {
            get { return _affinity; }
            set { _affinity = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
