/*
 * Holds one entity tag number with its repeated Label and Image entries as a protobuf-net
 * contract. The tag is always written, even when zero, and is ZigZag encoded so negative tags stay
 * short. The two lists start empty, are never null and are filled in place when reading.
 * Unrecognized fields are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Lorsalio.Server {
    [Serializable, ProtoContract(Name = @"EntityTagDefinition")]
    public class EntityTagDefinition : IExtensible {
        private int _tag;

        private readonly List<Label> _label = new List<Label>();

        private readonly List<Image> _image = new List<Image>();

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"tag", DataFormat = DataFormat.ZigZag)]
        public int tag {
            get { return _tag; }
            set { _tag = value; }
        }

        [ProtoMember(2, Name = @"label", DataFormat = DataFormat.Default)]
        public List<Label> label {
            get { return _label; }
        }

        [ProtoMember(3, Name = @"image", DataFormat = DataFormat.Default)]
        public List<Image> image {
            get { return _image; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
