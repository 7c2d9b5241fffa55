/*
 * Describes one interstitial kind as a protobuf message with required type and dialog integers,
 * three optional flags, an optional priority, and repeated lists of Label and Image messages.
 * Entries are carried in the interstitialTypes list of UpdateGameDefinitions. Fields this class
 * does not declare are held in extensionObject, so they survive a read and rewrite.
 */
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace Lorsalio.Server {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InterstitialDefinition")]
  public class InterstitialDefinition : global::ProtoBuf.IExtensible {
    public InterstitialDefinition() {}
    
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int type {
      get { return _type; }
      set { _type = value; }
    }

    private bool _showInCity = false;
    /// <summary>
    /// Each flag defaults to false in both the initializer and DefaultValue, so only true values
    /// are written and an absent flag reads back false. Nothing here checks the three flags against
    /// each other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"showInCity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool showInCity {
      get { return _showInCity; }
      set { _showInCity = value; }
    }

    private bool _showInMap = false;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"showInMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool showInMap {
      get { return _showInMap; }
      set { _showInMap = value; }
    }

    private bool _showAnywhere = false;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"showAnywhere", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool showAnywhere {
      get { return _showAnywhere; }
      set { _showAnywhere = value; }
    }
    private int _priority = 0;
    /// <summary>
    /// TwosComplement encodes negatives as ten-byte varints, so a priority of -1 costs ten bytes
    /// where ZigZag would need one. Both ends must use the same format: a ZigZag 2 is sent as 4,
    /// and read this way it comes back as 4.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int priority {
      get { return _priority; }
      set { _priority = value; }
    }
    
    /// <summary>
    /// The list is getter-only and readonly, so the serializer appends decoded Label entries to
    /// this same list and callers change its contents in place. An empty list writes nothing and
    /// reads back empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
    [global::ProtoBuf.ProtoMember(6, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Label> label {
      get { return _label; }
    }

    private int _dialog;
    /// <summary>
    /// Although it sits after the optional fields, tag 7 is required, so it is written every time,
    /// including when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"dialog", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int dialog {
      get { return _dialog; }
      set { _dialog = value; }
    }
    
    /// <summary>
    /// Image entries keep their order through a write and read, because repeated elements are
    /// appended in stream order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Image> _image = new global::System.Collections.Generic.List<Image>();
    [global::ProtoBuf.ProtoMember(8, Name=@"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Image> image {
      get { return _image; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
