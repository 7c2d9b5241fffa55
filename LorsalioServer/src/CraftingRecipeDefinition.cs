using System;
using System.ComponentModel;
using System.Collections.Generic;
using Lorsalio.Websocket;
using ProtoBuf;

namespace Lorsalio.Server
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CraftingRecipeDefinition")]
    public partial class CraftingRecipeDefinition : global::ProtoBuf.IExtensible
    {
        private int _resourceType;
        /// <summary>
        /// The resource type needed to craft this recipe.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resourceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int resourceType
        {
            get { return _resourceType; }
            set { _resourceType = value; }
        }
        /// <summary>
        /// The list is readonly and created up front, so deserialization appends into it and
        /// callers never see null; an absent field leaves it empty.
        /// </summary>
        private readonly List<int> _output = new List<int>();
        /// <summary>
        /// The possible item types to output when this recipe is used.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"output", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<int> output
        {
            get { return _output; }
        }
        
        /// <summary>
        /// Holds pairs rather than one value per output: for two outputs it carries four entries,
        /// min then max for each, so its count is twice that of output. ZigZag is used here while
        /// output uses TwosComplement; each field must keep its own format.
        /// </summary>
        private readonly List<int> _amount = new List<int>();
        /// <summary>
        /// For each possible output, how many of it will be produced (min, max).
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.ZigZag, Options = MemberSerializationOptions.Packed)]
        public List<int> amount
        {
            get { return _amount; }
        }
        
        /// <summary>
        /// Zero is the default and is not written, so a zero duration cannot be told apart from an
        /// unset one.
        /// </summary>
        private int _duration = default(int);
        /// <summary>
        /// How long it takes for crafting of this recipe to complete, in milliseconds.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"duration", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int duration
        {
            get { return _duration; }
            set { _duration = value; }
        }
        /// <summary>
        /// Packed encoding writes all entries as one length-prefixed block; readers expecting
        /// unpacked repeated fields must still accept it.
        /// </summary>
        private readonly List<int> _material = new List<int>();
        /// <summary>
        /// Integer types of materials required when crafting the resource for it to be stronger.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"material", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<int> material
        {
            get { return _material; }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    // <summary>
    // Stores what each recipe produces per level of crafting. Levels are expected to increment by 1 starting at 0.
    // </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CraftingRecipeLevelDefinition")]
    public partial class CraftingRecipeLevelDefinition : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required, so protobuf-net fails to read a message without it; zero is still a valid
        /// level.
        /// </summary>
        private int _level;
        /// <summary>
        /// The crafting level that this rule applies to.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Min and max both default to zero and are not checked against each other here, so min
        /// above max is accepted.
        /// </summary>
        private int _materialMin = default(int);
        /// <summary>
        /// The minimum number of materials that should be used when using this recipe.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"materialMin", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int materialMin
        {
            get { return _materialMin; }
            set { _materialMin = value; }
        }
        private int _materialMax = default(int);
        /// <summary>
        /// The maximum number of materials that should be used when using this recipe.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"materialMax", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int materialMax
        {
            get { return _materialMax; }
            set { _materialMax = value; }
        }
        /// <summary>
        /// Entries line up by index with CraftingRecipeDefinition.output, so both lists must have
        /// the same length and order. FixedSize writes each float as four bytes.
        /// </summary>
        private readonly List<float> _outputChance = new List<float>();
        /// <summary>
        /// How common an item is produced by this recipe at its particular crafting level.
        ///Indices for this list match to CraftingRecipeDefinition.output.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"outputChance", DataFormat = global::ProtoBuf.DataFormat.FixedSize, Options = MemberSerializationOptions.Packed)]
        public List<float> outputChance
        {
            get { return _outputChance; }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
