/*
 * Pairs a bundle number with an asset name as a protobuf-net contract; it has no packet id or
 * stream methods of its own, so whatever holds it must serialize it.
 */
namespace Lorsalio.Server 
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AssetInfo")]
    public class AssetInfo : global::ProtoBuf.IExtensible
    {
        private int _bundleId;

        private string _assetName;

        /// <summary>
        /// Keeps fields read from the wire that this contract does not define, created on demand by
        /// GetExtensionObject, so they survive a read-then-write round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public AssetInfo() 
        {
        }
        
        /// <summary>
        /// Required, so 0 is still written; TwosComplement sends a negative id as a ten-byte
        /// varint.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"bundleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bundleId
        {
            get { return _bundleId; }
            set { _bundleId = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"assetName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string assetName
        {
            get { return _assetName; }
            set { _assetName = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
