/*
 * Describes one prerequisite as a protobuf-net contract: a required prerequisiteType plus eleven
 * optional fields, each sent only when it differs from its declared default. A reader that finds
 * an optional field absent keeps the initializer value, 0 for the integers and an empty string for
 * campaignId, so an absent field cannot be told apart from one set to the default. It has no
 * packet id or stream methods, so something else must serialize it.
 */
namespace Lorsalio.Server 
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Prerequisite")]
    public class Prerequisite : global::ProtoBuf.IExtensible
    {
        private int _prerequisiteType;

        /// <summary>
        /// Each optional field starts at the same value its DefaultValue attribute names; if the
        /// two differed, a value equal to the attribute would be dropped on write and read back as
        /// the initializer instead.
        /// </summary>
        private int _entityType = default(int);

        private int _resource = default(int);

        private int _level = default(int);

        private int _count = default(int);

        private int _questId = default(int);

        private int _skillType = default(int);

        private int _commanderId = default(int);

        private int _monsterId = default(int);

        private string _campaignId = "";

        private int _statType = default(int);

        private int _entityTag = default(int);

        private global::ProtoBuf.IExtension extensionObject;
    
        public Prerequisite() 
        {
        }
        
        /// <summary>
        /// The only required field, written even when 0, and encoded ZigZag so negative types stay
        /// short.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"prerequisiteType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int prerequisiteType
        {
            get { return _prerequisiteType; }
            set { _prerequisiteType = value; }
        }
        
        /// <summary>
        /// IsRequired false plus DefaultValue 0 means protobuf-net omits this field whenever it is
        /// 0, saving bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"entityType", DataFormat = global::ProtoBuf.DataFormat.ZigZag), global::System.ComponentModel.DefaultValue(default(int))]
        public int entityType
        {
            get { return _entityType; }
            set { _entityType = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"resource", DataFormat = global::ProtoBuf.DataFormat.ZigZag), global::System.ComponentModel.DefaultValue(default(int))]
        public int resource
        {
            get { return _resource; }
            set { _resource = value; }
        }
        
        /// <summary>
        /// level and count use TwosComplement, unlike the ZigZag fields around them: 5 costs one
        /// byte either way, but -1 costs ten bytes here and one byte under ZigZag.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.ZigZag), global::System.ComponentModel.DefaultValue(default(int))]
        public int questId
        {
            get { return _questId; }
            set { _questId = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"skillType", DataFormat = global::ProtoBuf.DataFormat.ZigZag), global::System.ComponentModel.DefaultValue(default(int))]
        public int skillType
        {
            get { return _skillType; }
            set { _skillType = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"commanderId", DataFormat = global::ProtoBuf.DataFormat.ZigZag), global::System.ComponentModel.DefaultValue(default(int))]
        public int commanderId
        {
            get { return _commanderId; }
            set { _commanderId = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"monsterId", DataFormat = global::ProtoBuf.DataFormat.ZigZag), global::System.ComponentModel.DefaultValue(default(int))]
        public int monsterId
        {
            get { return _monsterId; }
            set { _monsterId = value; }
        }
        
        /// <summary>
        /// Skipped on write when it equals the empty string; a null is not written either, so it
        /// reads back as the empty initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"campaignId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string campaignId
        {
            get { return _campaignId; }
            set { _campaignId = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"statType", DataFormat = global::ProtoBuf.DataFormat.ZigZag), global::System.ComponentModel.DefaultValue(default(int))]
        public int statType
        {
            get { return _statType; }
            set { _statType = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"entityTag", DataFormat = global::ProtoBuf.DataFormat.ZigZag), global::System.ComponentModel.DefaultValue(default(int))]
        public int entityTag
        {
            get { return _entityTag; }
            set { _entityTag = value; }
        }

        /// <summary>
        /// Lets protobuf-net keep unknown field numbers read from the wire in extensionObject, so
        /// they are written back out unchanged.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
