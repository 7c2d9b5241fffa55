/*
 * Protocol-buffer message describing one store bundle: a required storeBundleId plus twenty-one
 * optional or repeated members. These cover resources, costs, labels, images, product ids,
 * contents, limits and display flags. Repeated members are readonly lists created with the object,
 * so they are never null, and deserialization appends into them. Scalar optional members carry
 * DefaultValue attributes, so values equal to the default are omitted when written and restored
 * when absent on read. Label, Image and StoreBundleLoot entries are encoded as nested
 * sub-messages.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Lorsalio.Server
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StoreBundleDefinition")]
  public class StoreBundleDefinition : global::ProtoBuf.IExtensible
  {
    private int _storeBundleId;
    /// <summary>
    /// The only required member, written even when 0. ZigZag keeps negative ids short.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"storeBundleId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int storeBundleId
    {
      get { return _storeBundleId; }
      set { _storeBundleId = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _resource = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// resource uses ZigZag while the cost lists use TwosComplement. A resource code of -1 takes
    /// one byte, but a cost of -1 takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"resource", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public global::System.Collections.Generic.List<int> resource
    {
      get { return _resource; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _resourceCost = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// IsPacked is not set, so each element gets its own tag. For example, costs 10, 20 and 30 are
    /// written as three field-3 entries of two bytes each.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"resourceCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> resourceCost
    {
      get { return _resourceCost; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _discountCost = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Nothing in this class ties the length of this list to resource or resourceCost; mismatched
    /// lengths serialize as given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"discountCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> discountCost
    {
      get { return _discountCost; }
    }
  
    private readonly global::System.Collections.Generic.List<Label> _label = new global::System.Collections.Generic.List<Label>();
    /// <summary>
    /// Each Label is a full sub-message; an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"label")]
    public global::System.Collections.Generic.List<Label> label
    {
      get { return _label; }
    }
  
    private readonly global::System.Collections.Generic.List<Image> _image = new global::System.Collections.Generic.List<Image>();
    /// <summary>
    /// Each Image is a full sub-message, written in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"image")]
    public global::System.Collections.Generic.List<Image> image
    {
      get { return _image; }
    }
  
    private string _productId = "";
    /// <summary>
    /// Default is the empty string: "" is not written, and a message without field 7 reads back as
    /// "", not null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"productId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string productId
    {
      get { return _productId; }
      set { _productId = value; }
    }
    private string _discountProductId = "";
    /// <summary>
    /// Same rule as productId: an empty value is skipped on write and restored as "" on read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"discountProductId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string discountProductId
    {
      get { return _discountProductId; }
      set { _discountProductId = value; }
    }
    private readonly global::System.Collections.Generic.List<int> _content = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// content and quantity use the same unpacked TwosComplement encoding, and no length relation
    /// between them is enforced here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> content
    {
      get { return _content; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _quantity = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(10, Name=@"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> quantity
    {
      get { return _quantity; }
    }
  
    private int _inventoryEquivalent = default(int);
    /// <summary>
    /// ZigZag with default 0: zero is omitted and absent reads as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"inventoryEquivalent", DataFormat = global::ProtoBuf.DataFormat.ZigZag), global::System.ComponentModel.DefaultValue(default(int))]
    public int inventoryEquivalent
    {
      get { return _inventoryEquivalent; }
      set { _inventoryEquivalent = value; }
    }
    private long _endTime = default(long);
    /// <summary>
    /// A zero endTime is not written, so "0" and "not sent" read back the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long endTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }
    private bool _isPromoted = default(bool);
    /// <summary>
    /// false is omitted on write and is the value when field 13 is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"isPromoted", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isPromoted
    {
      get { return _isPromoted; }
      set { _isPromoted = value; }
    }
    private int _discountPercent = default(int);
    /// <summary>
    /// Stored as sent, with no range check, so values such as 150 or -5 pass through unchanged; a
    /// negative value costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"discountPercent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int discountPercent
    {
      get { return _discountPercent; }
      set { _discountPercent = value; }
    }
    private int _secondaryDiscountPercent = default(int);
    /// <summary>
    /// Same encoding and default-0 omission as discountPercent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"secondaryDiscountPercent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int secondaryDiscountPercent
    {
      get { return _secondaryDiscountPercent; }
      set { _secondaryDiscountPercent = value; }
    }
    private int _priority = default(int);
    /// <summary>
    /// Default 0 is not written; a negative priority takes ten bytes as plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int priority
    {
      get { return _priority; }
      set { _priority = value; }
    }
    private bool _isFeatured = default(bool);
    /// <summary>
    /// false is never written; a missing field 17 reads as false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"isFeatured", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isFeatured
    {
      get { return _isFeatured; }
      set { _isFeatured = value; }
    }
    private readonly global::System.Collections.Generic.List<StoreBundleLoot> _loot = new global::System.Collections.Generic.List<StoreBundleLoot>();
    /// <summary>
    /// Each StoreBundleLoot is a nested sub-message; reading appends into this existing list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, Name=@"loot")]
    public global::System.Collections.Generic.List<StoreBundleLoot> loot
    {
      get { return _loot; }
    }
  
    private int _purchaseLimit = default(int);
    /// <summary>
    /// Default 0: a zero limit and an absent one both read back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"purchaseLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int purchaseLimit
    {
      get { return _purchaseLimit; }
      set { _purchaseLimit = value; }
    }
    private int _purchaseLimitType = default(int);
    /// <summary>
    /// ZigZag code with default 0, omitted while 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"purchaseLimitType", DataFormat = global::ProtoBuf.DataFormat.ZigZag), global::System.ComponentModel.DefaultValue(default(int))]
    public int purchaseLimitType
    {
      get { return _purchaseLimitType; }
      set { _purchaseLimitType = value; }
    }
    private int _bulkBundleId = default(int);
    /// <summary>
    /// ZigZag with default 0; a bundle with no bulkBundleId set writes nothing for field 21.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"bulkBundleId", DataFormat = global::ProtoBuf.DataFormat.ZigZag), global::System.ComponentModel.DefaultValue(default(int))]
    public int bulkBundleId
    {
      get { return _bulkBundleId; }
      set { _bulkBundleId = value; }
    }
    private int _storeBundleSubType = default(int);
    /// <summary>
    /// ZigZag code with default 0, omitted while 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"storeBundleSubType", DataFormat = global::ProtoBuf.DataFormat.ZigZag), global::System.ComponentModel.DefaultValue(default(int))]
    public int storeBundleSubType
    {
      get { return _storeBundleSubType; }
      set { _storeBundleSubType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown incoming fields are kept here; extensionObject is created only when createIfMissing
    /// is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
