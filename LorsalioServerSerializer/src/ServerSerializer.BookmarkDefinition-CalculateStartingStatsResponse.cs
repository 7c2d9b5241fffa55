/*
 * Reads and writes a group of message types in the protocol buffers wire format through
 * protobuf-net's ProtoReader and ProtoWriter, with static Read and Write overloads chosen by the
 * static type of their first argument. Each Write checks the exact runtime type, emits known
 * fields in ascending field-number order, omits default values for most scalar fields, and finally
 * appends stored unknown fields. Each Read loops over field headers until the reader reports zero,
 * creates and registers its instance lazily, and keeps unrecognized fields as extension data so a
 * read-then-write round trip carries them along. Nested messages are framed by StartSubItem and
 * EndSubItem tokens around a recursive call to the matching overload.
 */
namespace Lorsalio {
  using global::System;
  using global::ProtoBuf;
  using global::System.Collections.Generic;
  using global::ProtoBuf.Meta;
  public sealed partial class ServerSerializer : TypeModel {
    /// <summary>
    /// Fills the given instance, or a new one when it is null, from the fields of the current
    /// message, and returns it so callers can pass null and use the result.
    /// </summary>
    private static global::Lorsalio.Server.BookmarkDefinition Read(global::Lorsalio.Server.BookmarkDefinition instance, global::ProtoBuf.ProtoReader source) {
      int num;
      // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item's length,
      // which ends the loop; fields may arrive in any order, and a later occurrence of a scalar
      // field overwrites an earlier one.
      while((num = source.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1: {
            // The instance is created on first need and registered with NoteObject as the object
            // under construction; this check repeats in every case because any field can arrive
            // first.
            if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.BookmarkDefinition(), source);
            // Hint marks the next varint as zigzag-encoded, matching a sender that wrote field 1
            // as SignedVariant; for example a stored 1 decodes to -1 and a stored 2 to 1.
            source.Hint(WireType.SignedVariant);
            var type = source.ReadInt32();
            instance.type = type;
            break;
          }
          case 2: {
            if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.BookmarkDefinition(), source);
            // When the instance already holds a list, new entries are appended to it rather than
            // replacing it.
            List<global::Lorsalio.Server.Label> list = instance.label;
            if(list == null) {
                list = new List<global::Lorsalio.Server.Label>();
            }
            // The field number is kept so the loop below keeps consuming entries only while the
            // next header carries the same number; adjacent repeated elements are read in one
            // pass, and a run split by other fields re-enters this case.
            int field2 = source.FieldNumber;
            do {
              var tmp2 = list;
              // StartSubItem reads the length prefix and limits the reader to this element, so the
              // nested Read stops at the element boundary; EndSubItem must follow with the same
              // token to restore the outer limit.
              SubItemToken token = ProtoReader.StartSubItem(source);
              // Casting null selects the Label overload and makes it create a fresh element for
              // each entry.
              var tmp2Item = Read((global::Lorsalio.Server.Label)null, source);
              ProtoReader.EndSubItem(token, source);
              tmp2.Add(tmp2Item);
            } while (source.TryReadFieldHeader(field2));
            break;
          }
          case 3: {
            if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.BookmarkDefinition(), source);
            List<global::Lorsalio.Server.Image> list = instance.image;
            if(list == null) {
                list = new List<global::Lorsalio.Server.Image>();
            }
            int field2 = source.FieldNumber;
            do {
              var tmp2 = list;
              SubItemToken token = ProtoReader.StartSubItem(source);
              // Same framing as field 2, with each element read through the Image overload.
              var tmp2Item = Read((global::Lorsalio.Server.Image)null, source);
              ProtoReader.EndSubItem(token, source);
              tmp2.Add(tmp2Item);
            } while (source.TryReadFieldHeader(field2));
            break;
          }
          case 4: {
            if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.BookmarkDefinition(), source);
            var hasExtraData = source.ReadBoolean();
            instance.hasExtraData = hasExtraData;
            break;
          }
          default: {
            if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.BookmarkDefinition(), source);
            // An unrecognized field number is stored with the instance as extension data instead
            // of being skipped, so writing the instance back can reproduce it.
            source.AppendExtensionData(instance);
            break;
          }
        }
      }
      // An empty message has no headers and never enters a case, so the instance is created here;
      // the method therefore never returns null.
      if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.BookmarkDefinition(), source);
      return instance;
    }
    /// <summary>
    /// The instance must be non-null, since GetType on null throws NullReferenceException before
    /// anything is written.
    /// </summary>
    private static void Write(global::Lorsalio.Server.BuffLimitationDefinition instance, global::ProtoBuf.ProtoWriter dest) {
      var __type = instance.GetType();
      // Only the exact type passes straight through; any derived runtime type goes to
      // ThrowUnexpectedSubtype, as this method writes only this type's fields.
      if(__type == typeof(global::Lorsalio.Server.BuffLimitationDefinition)) {}
      else ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.BuffLimitationDefinition), __type);
      var tmpValue = instance.type;
      // Field 1 is written even when it is zero, unlike the optional fields below; with zigzag a
      // zero value costs one byte after the header.
      ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(tmpValue, dest);
      bool tmpValue1 = instance.isVirtual;
      // False is omitted; a reader filling a fresh instance then keeps the default false.
      if(tmpValue1 == true) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(tmpValue1, dest);
      }
      var tmpList = instance.childBuffs;
      // A null list and an empty list both write nothing, so a reader cannot tell them apart.
      if(tmpList == null) {}
      else {
        foreach(var loopItem in tmpList) {
          // Each element gets its own header, the unpacked layout; for field 3 the header byte is
          // (3 << 3) | 0 = 24, followed by the zigzag value.
          ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
          ProtoWriter.WriteInt32(loopItem, dest);
        }
      }
      var tmpList1 = instance.blockedBy;
      if(tmpList1 == null) {}
      else {
        foreach(var loopItem in tmpList1) {
          ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
          ProtoWriter.WriteInt32(loopItem, dest);
        }
      }
      // Unknown fields kept from an earlier Read are appended after the known ones, so they
      // survive a round trip.
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Mirrors the Write above for the scalars, and also accepts a packed block for either int
    /// list.
    /// </summary>
    private static global::Lorsalio.Server.BuffLimitationDefinition Read(global::Lorsalio.Server.BuffLimitationDefinition instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1: {
            if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.BuffLimitationDefinition(), source);
            source.Hint(WireType.SignedVariant);
            var type = source.ReadInt32();
            instance.type = type;
            break;
          }
          case 2: {
            if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.BuffLimitationDefinition(), source);
            var isVirtual = source.ReadBoolean();
            instance.isVirtual = isVirtual;
            break;
          }
          case 3: {
            if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.BuffLimitationDefinition(), source);
            List<int> list = instance.childBuffs;
            if(list == null) {
                list = new List<int>();
            }
            // A length-delimited wire type means the sender packed all values into one block; any
            // other wire type means one value per header, the layout Write produces, so either
            // kind of sender is readable.
            if(source.WireType != WireType.String) {
              int field2 = source.FieldNumber;
              // Consumes consecutive unpacked entries; TryReadFieldHeader advances only when the
              // next header has field number field2 and otherwise leaves that header for the outer
              // loop.
              do {
                var tmp2 = list;
                source.Hint(WireType.SignedVariant);
                tmp2.Add(source.ReadInt32());
              } while (source.TryReadFieldHeader(field2));
            } else {
              var token = ProtoReader.StartSubItem(source);
              // HasSubValue reports whether bytes remain inside the packed block; for example a
              // block of length 3 holding zigzag values 0, 1, 2 yields 0, -1, 1 and then stops.
              while(ProtoReader.HasSubValue(WireType.SignedVariant, source)) {
                var tmp2 = list;
                source.Hint(WireType.SignedVariant);
                tmp2.Add(source.ReadInt32());
              }
              ProtoReader.EndSubItem(token, source);
            }
            break;
          }
          case 4: {
            if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.BuffLimitationDefinition(), source);
            // Field 4 gets the same dual unpacked and packed handling as field 3.
            List<int> list = instance.blockedBy;
            if(list == null) {
                list = new List<int>();
            }
            if(source.WireType != WireType.String) {
              int field2 = source.FieldNumber;
              do {
                var tmp2 = list;
                source.Hint(WireType.SignedVariant);
                tmp2.Add(source.ReadInt32());
              } while (source.TryReadFieldHeader(field2));
            } else {
              var token = ProtoReader.StartSubItem(source);
              while(ProtoReader.HasSubValue(WireType.SignedVariant, source)) {
                var tmp2 = list;
                source.Hint(WireType.SignedVariant);
                tmp2.Add(source.ReadInt32());
              }
              ProtoReader.EndSubItem(token, source);
            }
            break;
          }
          default: {
            if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.BuffLimitationDefinition(), source);
            source.AppendExtensionData(instance);
            break;
          }
        }
      }
      if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.BuffLimitationDefinition(), source);
      return instance;
    }
    /// <summary>
    /// Strings are omitted when null, ints when zero and bools when false; a reader then keeps
    /// whatever the target instance already held for those fields.
    /// </summary>
    private static void Write(global::Lorsalio.Server.BundleInfo instance, global::ProtoBuf.ProtoWriter dest) {
      var __type = instance.GetType();
      if(__type == typeof(global::Lorsalio.Server.BundleInfo)) {}
      else ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.BundleInfo), __type);
      string tmpValue = instance.bundleName;
      if(tmpValue == null) {}
      else {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(tmpValue, dest);
      }
      string tmpValue1 = instance.bundleHash;
      if(tmpValue1 == null) {}
      else {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(tmpValue1, dest);
      }
      int tmpValue2 = instance.bundlePriority;
      // bundlePriority uses zigzag, so small negative values stay short: -1 becomes 1 and takes
      // one byte, where a plain varint of -1 as an int32 takes ten.
      if(tmpValue2 != default(int)) {
        ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt32(tmpValue2, dest);
      }
      bool tmpValue4 = instance.isDynamic;
      if(tmpValue4 == true) {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(tmpValue4, dest);
      }
      bool tmpValue5 = instance.doNotUnloadAssets;
      if(tmpValue5 == true) {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(tmpValue5, dest);
      }
      int tmpValue7 = instance.sizeInBytes;
      if(tmpValue7 != default(int)) {
        // sizeInBytes uses a plain varint, matching the Read side, which reads it without a zigzag
        // hint; 300 encodes as the two bytes 0xAC 0x02, while a negative value would take ten
        // bytes.
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmpValue7, dest);
      }
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::Lorsalio.Server.BundleInfo Read(global::Lorsalio.Server.BundleInfo instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1: {
            if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.BundleInfo(), source);
            var bundleName = source.ReadString();
            // The value is assigned only when ReadString returns non-null, so a null result leaves
            // any value already on the instance.
            if(bundleName != null) instance.bundleName = bundleName;
            break;
          }
          case 2: {
            if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.BundleInfo(), source);
            var bundleHash = source.ReadString();
            if(bundleHash != null) instance.bundleHash = bundleHash;
            break;
          }
          case 3: {
            if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.BundleInfo(), source);
            source.Hint(WireType.SignedVariant);
            var bundlePriority = source.ReadInt32();
            instance.bundlePriority = bundlePriority;
            break;
          }
          case 4: {
            if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.BundleInfo(), source);
            var isDynamic = source.ReadBoolean();
            instance.isDynamic = isDynamic;
            break;
          }
          case 5: {
            if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.BundleInfo(), source);
            var doNotUnloadAssets = source.ReadBoolean();
            instance.doNotUnloadAssets = doNotUnloadAssets;
            break;
          }
          case 6: {
            if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.BundleInfo(), source);
            // No Hint here, so field 6 is read as a plain varint to match its Write; a zigzag hint
            // on only one side would change every value, for example a written 2 would read back
            // as 1.
            var sizeInBytes = source.ReadInt32();
            instance.sizeInBytes = sizeInBytes;
            break;
          }
          default: {
            if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.BundleInfo(), source);
            source.AppendExtensionData(instance);
            break;
          }
        }
      }
      if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.BundleInfo(), source);
      return instance;
    }
    /// <summary>
    /// Writes cardId and then each spendPoints entry as a nested message under field 2.
    /// </summary>
    private static void Write(global::Lorsalio.Server.CalculateStartingStats instance, global::ProtoBuf.ProtoWriter dest) {
      var __type = instance.GetType();
      if(__type == typeof(global::Lorsalio.Server.CalculateStartingStats)) {}
      else ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.CalculateStartingStats), __type);
      string tmpValue = instance.cardId;
      if(tmpValue == null) {}
      else {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(tmpValue, dest);
      }
      var tmpList = instance.spendPoints;
      if(tmpList == null) {}
      else {
        foreach(var loopItem in tmpList) {
          // StartSubItem reserves room for the length, the recursive Write chosen by the element's
          // static type fills the body, and EndSubItem fills in the length; the three calls must
          // stay paired in this order.
          ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(loopItem, dest);
          Write(loopItem, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::Lorsalio.Server.CalculateStartingStats Read(global::Lorsalio.Server.CalculateStartingStats instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1: {
            if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.CalculateStartingStats(), source);
            var cardId = source.ReadString();
            if(cardId != null) instance.cardId = cardId;
            break;
          }
          case 2: {
            if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.CalculateStartingStats(), source);
            List<global::Lorsalio.Server.Stat> list = instance.spendPoints;
            if(list == null) {
                list = new List<global::Lorsalio.Server.Stat>();
            }
            int field2 = source.FieldNumber;
            do {
              var tmp7 = list;
              SubItemToken token = ProtoReader.StartSubItem(source);
              // Each entry becomes a new element from the Stat overload and is added in arrival
              // order, so list order follows wire order.
              var tmp7Item = Read((global::Lorsalio.Server.Stat)null, source);
              ProtoReader.EndSubItem(token, source);
              tmp7.Add(tmp7Item);
            } while (source.TryReadFieldHeader(field2));
            break;
          }
          default: {
            if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.CalculateStartingStats(), source);
            source.AppendExtensionData(instance);
            break;
          }
        }
      }
      if(instance == null) ProtoReader.NoteObject(instance = new global::Lorsalio.Server.CalculateStartingStats(), source);
      return instance;
    }
    /// <summary>
    /// Writes cardId, then eight lists of nested messages in fields 2 to 8 and 11, with two scalars
    /// in fields 9 and 10; each list element goes through the Write overload for its element type.
    /// </summary>
    private static void Write(global::Lorsalio.Server.CalculateStartingStatsResponse instance, global::ProtoBuf.ProtoWriter dest) {
      var __type = instance.GetType();
      if(__type == typeof(global::Lorsalio.Server.CalculateStartingStatsResponse)) {}
      else ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.CalculateStartingStatsResponse), __type);
      string tmpValue = instance.cardId;
      if(tmpValue == null) {}
      else {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(tmpValue, dest);
      }
      var tmpList = instance.baseValues;
      // A null list is skipped entirely, and an empty one writes nothing either.
      if(tmpList == null) {}
      else {
        foreach(var loopItem in tmpList) {
          ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(loopItem, dest);
          Write(loopItem, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      var tmpList1 = instance.researchBonus;
      if(tmpList1 == null) {}
      else {
        foreach(var loopItem in tmpList1) {
          ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(loopItem, dest);
          Write(loopItem, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      var tmpList2 = instance.affinityBonus;
      if(tmpList2 == null) {}
      else {
        foreach(var loopItem in tmpList2) {
          ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(loopItem, dest);
          Write(loopItem, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      var tmpList3 = instance.sameRaceBonus;
      if(tmpList3 == null) {}
      else {
        foreach(var loopItem in tmpList3) {
          ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(loopItem, dest);
          Write(loopItem, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      var tmpList4 = instance.skillBonus;
      if(tmpList4 == null) {}
      else {
        foreach(var loopItem in tmpList4) {
          ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(loopItem, dest);
          Write(loopItem, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      var tmpList5 = instance.statBonus;
      if(tmpList5 == null) {}
      else {
        foreach(var loopItem in tmpList5) {
          ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(loopItem, dest);
          Write(loopItem, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      var tmpList6 = instance.totalValues;
      if(tmpList6 == null) {}
      else {
        foreach(var loopItem in tmpList6) {
          ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(loopItem, dest);
          Write(loopItem, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      int tmpValue1 = instance.statPoints;
      // statPoints is a plain varint written only when nonzero; for example 5 becomes the header
      // byte (9 << 3) | 0 = 72 followed by the byte 5.
      if(tmpValue1 != default(int)) {
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tmpValue1, dest);
      }
      bool tmpValue3 = instance.pointsSpent;
      // pointsSpent is written only when true, as the header byte (10 << 3) | 0 = 80 followed by
      // 1.
      if(tmpValue3 == true) {
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(tmpValue3, dest);
      }
      var tmpList7 = instance.skillInfo;
      if(tmpList7 == null) {}
      else {
        foreach(var loopItem in tmpList7) {
          // skillInfo follows the two scalars, so the output stays sorted by field number up to
          // 11.
          ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(loopItem, dest);
          Write(loopItem, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      // Extension data goes last, after every known field.
      ProtoWriter.AppendExtensionData(instance, dest);
    }
  }
}
