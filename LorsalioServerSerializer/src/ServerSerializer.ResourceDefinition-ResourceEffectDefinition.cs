/*
 * Serializes Lorsalio.Server.ResourceDefinition to and from the protobuf wire format with
 * protobuf-net's ProtoWriter and ProtoReader, and writes Lorsalio.Server.ResourceEffectDefinition.
 * Each Write emits known fields in ascending field-number order. It skips scalars equal to their
 * type's default, gives each list element its own header, and ends with any extension data stored
 * on the object. Nested Label, Image, Flag and EffectDefinition values travel as length-prefixed
 * sub-messages through the matching Write or Read overload, called between StartSubItem and
 * EndSubItem. Read loops over field headers until none remain, creates its target lazily, and
 * keeps unknown field numbers as extension data so a later Write emits them again.
 */
namespace Lorsalio {
  public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes obj's fields into the writer's current message. obj must be non-null because its
    /// runtime type is read before anything else. The caller owns the framing: when obj is nested,
    /// the caller wraps this call in StartSubItem and EndSubItem, just as this method does for its
    /// own child lists.
    /// </summary>
    private static void Write(Lorsalio.Server.ResourceDefinition obj, global::ProtoBuf.ProtoWriter writer) {
      // Only the exact type is accepted. An instance of a derived class throws here instead of
      // being written with this schema, which has no fields for whatever the subclass adds.
      if(obj.GetType() != typeof(Lorsalio.Server.ResourceDefinition)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.ResourceDefinition), obj.GetType());
      var tmp1 = obj.type;
      // Zero counts as absent and emits no bytes, so a reader leaves the field at whatever the
      // object already held. The same rule covers every scalar below: false for bools and 0f for
      // floats.
      if((tmp1) != default(int)) {
        // SignedVariant uses zigzag encoding, so small negatives stay short: -1 becomes 1 and 1
        // becomes 2, one byte each, while a plain Variant spends ten bytes on -1. Read must hint
        // the same wire type for this field.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, writer);
      }
      var tmp2 = obj.behaviour;
      if((tmp2) != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp2, writer);
      }
      var tmp3 = obj.startAmount;
      if((tmp3) != default(int)) {
        // Field 3 is a plain Variant, unlike fields 1 and 2, so the matching case in Read reads it
        // without a zigzag hint.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp3, writer);
      }
      var tmp4 = obj.tick;
      if((tmp4) != default(bool)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp4, writer);
      }
      var tmp5 = obj.label;
      // A null list and an empty list both produce no bytes for field 5.
      if(tmp5 != null) {
        // Only a value that is a List<Label> is written; anything else held in label is passed
        // over without error.
        var tmp6 = tmp5 as System.Collections.Generic.List<Lorsalio.Server.Label>;
        if(tmp6 != null) {
          // Each element gets its own field-5 header, in list order, so a reader rebuilds the list
          // by appending one item per header.
          foreach(Lorsalio.Server.Label tmp7 in tmp6) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            // StartSubItem opens a length-delimited slot and returns a token. EndSubItem must
            // receive that same token after the nested Write so the length prefix matches the
            // bytes written in between.
            var token7 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp7, writer);
            Write(tmp7, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token7, writer);
          }
        }
      }
      var tmp8 = obj.resourceRate;
      if((tmp8) != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp8, writer);
      }
      var tmp9 = obj.maxAmount;
      if((tmp9) != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp9, writer);
      }
      var tmp10 = obj.category;
      if((tmp10) != default(int)) {
        // Field numbers go from 8 straight to 10; this method writes nothing under field 9.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.SignedVariant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp10, writer);
      }
      var tmp11 = obj.premiumCostMultiplier;
      // The float test uses !=, so -0f equals the default and is dropped, while NaN is never equal
      // to 0 and is written.
      if((tmp11) != default(float)) {
        // Fixed32 always takes four bytes after the header, whatever the float's value.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle((float)tmp11, writer);
      }
      var tmp12 = obj.premiumCostExponent;
      if((tmp12) != default(float)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle((float)tmp12, writer);
      }
      var tmp13 = obj.premiumCurrency;
      if((tmp13) != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.SignedVariant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp13, writer);
      }
      var tmp14 = obj.image;
      if(tmp14 != null) {
        var tmp15 = tmp14 as System.Collections.Generic.List<Lorsalio.Server.Image>;
        if(tmp15 != null) {
          foreach(Lorsalio.Server.Image tmp16 in tmp15) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
            var token16 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp16, writer);
            Write(tmp16, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token16, writer);
          }
        }
      }
      // Boolean fields are written only when true, so false and absent read back the same way.
      if(obj.purchasable) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(obj.purchasable, writer);
      }
      var tmp17 = obj.flag;
      if(tmp17 != null) {
        var tmp18 = tmp17 as System.Collections.Generic.List<Lorsalio.Server.Flag>;
        if(tmp18 != null) {
          foreach(Lorsalio.Server.Flag tmp19 in tmp18) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
            var token19 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp19, writer);
            Write(tmp19, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token19, writer);
          }
        }
      }
      var tmp20 = obj.mapResourceRate;
      if((tmp20) != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp20, writer);
      }
      if(obj.softCap) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(obj.softCap, writer);
      }
      if(obj.convertWithBundles) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(obj.convertWithBundles, writer);
      }
      if(obj.canDonate) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(obj.canDonate, writer);
      }
      if(obj.forAlliance) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(obj.forAlliance, writer);
      }
      if(obj.canGift) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(obj.canGift, writer);
      }
      var tmp21 = obj.sortOrder;
      if((tmp21) != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp21, writer);
      }
      if(obj.hideLabel) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(obj.hideLabel, writer);
      }
      var tmp22 = obj.buffs;
      if(tmp22 != null) {
        // The buffs list follows the same rules as label: null, empty or not a
        // List<EffectDefinition> writes nothing, and otherwise each effect becomes its own
        // field-24 sub-message.
        var tmp23 = tmp22 as System.Collections.Generic.List<Lorsalio.Server.EffectDefinition>;
        if(tmp23 != null) {
          foreach(Lorsalio.Server.EffectDefinition tmp24 in tmp23) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, writer);
            var token24 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp24, writer);
            Write(tmp24, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token24, writer);
          }
        }
      }
      if(obj.positiveReinforcementParticle) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(obj.positiveReinforcementParticle, writer);
      }
      if(obj.hasLevels) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(obj.hasLevels, writer);
      }
      // This runs after all known fields so that unknown fields captured by Read are written back
      // out. Without it, a read-then-write pass would drop them.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads fields into obj and returns it; if obj is null, a new instance is built. Passing an
    /// existing object merges the stream into it, and scalars change only when their field appears.
    /// The caller positions the reader: for a nested message it calls StartSubItem first, so
    /// ReadFieldHeader reports the end of that sub-item rather than the end of the whole stream.
    /// </summary>
    private static Lorsalio.Server.ResourceDefinition Read(Lorsalio.Server.ResourceDefinition obj, global::ProtoBuf.ProtoReader source) {
      int num;
      // A field number of zero or less ends the loop. Fields may arrive in any order, and a
      // repeated scalar field simply overwrites the earlier value, so the last occurrence wins.
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            // The object is created when the first field arrives, not up front, and NoteObject
            // registers it with the reader right after creation. Every case repeats this check
            // because any field may come first.
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            // The hint makes ReadInt32 undo zigzag. Without it, the wire value 1 that Write emits
            // for -1 would read back as 1.
            source.Hint(global::ProtoBuf.WireType.SignedVariant);
            int val = source.ReadInt32();
            obj.type = val;
            continue;
          }
          case 2: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            source.Hint(global::ProtoBuf.WireType.SignedVariant);
            int val = source.ReadInt32();
            obj.behaviour = val;
            continue;
          }
          case 3: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            // No hint here, matching the plain Variant that Write uses for field 3. A
            // zigzag-encoded 5 (wire value 10) would be read as 10.
            int val = source.ReadInt32();
            obj.startAmount = val;
            continue;
          }
          case 4: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            bool val = source.ReadBoolean();
            obj.tick = val;
            continue;
          }
          case 5: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            var tmp1 = obj.label;
            if(tmp1 == null) {
                tmp1 = new System.Collections.Generic.List<Lorsalio.Server.Label>();
            }
            // Stores this field number so the loop below keeps taking consecutive field-5 items.
            // TryReadFieldHeader advances only when the next header carries that number; otherwise
            // it leaves the header for the outer while.
            num = source.FieldNumber;
            do {
              global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
              // Passing null makes the Label overload build a fresh element for each item instead
              // of merging into an existing one.
              Lorsalio.Server.Label val = Read((Lorsalio.Server.Label)null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
              tmp1.Add(val);
            } while(source.TryReadFieldHeader(num));
            continue;
          }
          case 6: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int val = source.ReadInt32();
            obj.resourceRate = val;
            continue;
          }
          case 7: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int val = source.ReadInt32();
            obj.maxAmount = val;
            continue;
          }
          case 8: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            source.Hint(global::ProtoBuf.WireType.SignedVariant);
            int val = source.ReadInt32();
            obj.category = val;
            continue;
          }
          // There is no case 9, so a field 9 in the stream reaches the default branch and is kept
          // as extension data.
          case 10: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            // ReadSingle takes the four-byte Fixed32 form that Write uses for fields 10 and 11.
            float val = source.ReadSingle();
            obj.premiumCostMultiplier = val;
            continue;
          }
          case 11: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            float val = source.ReadSingle();
            obj.premiumCostExponent = val;
            continue;
          }
          case 12: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            source.Hint(global::ProtoBuf.WireType.SignedVariant);
            int val = source.ReadInt32();
            obj.premiumCurrency = val;
            continue;
          }
          case 13: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            var tmp2 = obj.image;
            if(tmp2 == null) {
                tmp2 = new System.Collections.Generic.List<Lorsalio.Server.Image>();
            }
            // Same run-reading pattern as labels: consecutive field-13 headers are consumed here,
            // each read as a new Image sub-message.
            num = source.FieldNumber;
            do {
              global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
              Lorsalio.Server.Image val = Read((Lorsalio.Server.Image)null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
              tmp2.Add(val);
            } while(source.TryReadFieldHeader(num));
            continue;
          }
          case 14: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            bool val = source.ReadBoolean();
            obj.purchasable = val;
            continue;
          }
          case 15: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            var tmp3 = obj.flag;
            if(tmp3 == null) {
                tmp3 = new System.Collections.Generic.List<Lorsalio.Server.Flag>();
            }
            // Consecutive field-15 items are read here as new Flag sub-messages until the next
            // header has a different number.
            num = source.FieldNumber;
            do {
              global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
              Lorsalio.Server.Flag val = Read((Lorsalio.Server.Flag)null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(token3, source);
              tmp3.Add(val);
            } while(source.TryReadFieldHeader(num));
            continue;
          }
          case 16: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int val = source.ReadInt32();
            obj.mapResourceRate = val;
            continue;
          }
          case 17: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            bool val = source.ReadBoolean();
            obj.softCap = val;
            continue;
          }
          case 18: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            bool val = source.ReadBoolean();
            obj.convertWithBundles = val;
            continue;
          }
          case 19: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            bool val = source.ReadBoolean();
            obj.canDonate = val;
            continue;
          }
          case 20: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            bool val = source.ReadBoolean();
            obj.forAlliance = val;
            continue;
          }
          case 21: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            bool val = source.ReadBoolean();
            obj.canGift = val;
            continue;
          }
          case 22: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            int val = source.ReadInt32();
            obj.sortOrder = val;
            continue;
          }
          case 23: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            bool val = source.ReadBoolean();
            obj.hideLabel = val;
            continue;
          }
          case 24: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            var tmp4 = obj.buffs;
            if(tmp4 == null) {
                tmp4 = new System.Collections.Generic.List<Lorsalio.Server.EffectDefinition>();
            }
            // Consecutive field-24 items are read here as new EffectDefinition sub-messages,
            // mirroring the buffs loop in Write.
            num = source.FieldNumber;
            do {
              global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
              Lorsalio.Server.EffectDefinition val = Read((Lorsalio.Server.EffectDefinition)null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(token4, source);
              tmp4.Add(val);
            } while(source.TryReadFieldHeader(num));
            continue;
          }
          case 25: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            bool val = source.ReadBoolean();
            obj.positiveReinforcementParticle = val;
            continue;
          }
          case 26: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            bool val = source.ReadBoolean();
            obj.hasLevels = val;
            continue;
          }
          default: {
            if (obj == null) { obj = new Lorsalio.Server.ResourceDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            // Any other field number, including 9 and anything above 26, is stored on obj rather
            // than discarded, so AppendExtensionData in Write can reproduce it.
            source.AppendExtensionData(obj);
            continue;
          }
        }
      }
      // An empty message has no headers, so no case ran. Creating the object here means a call
      // given null never returns null, even for zero bytes of input.
      if (obj == null) {
        obj = new Lorsalio.Server.ResourceDefinition();
        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
      }
      return obj;
    }
    /// <summary>
    /// Apart from the scalar type in field 1, every field is a list of ints or floats. The lists
    /// are written unpacked: each element carries its own header, so three amounts cost three
    /// headers rather than one length-prefixed block.
    /// </summary>
    private static void Write(Lorsalio.Server.ResourceEffectDefinition obj, global::ProtoBuf.ProtoWriter writer) {
      // As with ResourceDefinition, only the exact type is written and a subclass instance throws.
      if(obj.GetType() != typeof(Lorsalio.Server.ResourceEffectDefinition)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.ResourceEffectDefinition), obj.GetType());
      var tmp1 = obj.type;
      // A type of 0 is omitted like any other default scalar.
      if((tmp1) != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, writer);
      }
      var tmp2 = obj.resourceType;
      // Null and empty lists write nothing, and a value that is not a List<int> is also skipped.
      // The same holds for each list below.
      if(tmp2 != null) {
        var tmp3 = tmp2 as System.Collections.Generic.List<int>;
        if(tmp3 != null) {
          foreach(int tmp4 in tmp3) {
            // resourceType elements are zigzag-encoded like the scalar type field, while amount,
            // minLevel, maxLevel and group use plain Variant. A reader must match each field's
            // wire type.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp4, writer);
          }
        }
      }
      var tmp5 = obj.amount;
      if(tmp5 != null) {
        var tmp6 = tmp5 as System.Collections.Generic.List<int>;
        if(tmp6 != null) {
          foreach(int tmp7 in tmp6) {
            // Elements equal to zero are still written here, unlike scalar fields, because a list
            // element's position matters.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp7, writer);
          }
        }
      }
      var tmp8 = obj.minLevel;
      if(tmp8 != null) {
        var tmp9 = tmp8 as System.Collections.Generic.List<int>;
        if(tmp9 != null) {
          foreach(int tmp10 in tmp9) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp10, writer);
          }
        }
      }
      var tmp11 = obj.maxLevel;
      if(tmp11 != null) {
        var tmp12 = tmp11 as System.Collections.Generic.List<int>;
        if(tmp12 != null) {
          foreach(int tmp13 in tmp12) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp13, writer);
          }
        }
      }
      var tmp14 = obj.chance;
      if(tmp14 != null) {
        var tmp15 = tmp14 as System.Collections.Generic.List<float>;
        if(tmp15 != null) {
          foreach(float tmp16 in tmp15) {
            // Each chance and baseFactor element takes a header plus four fixed bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(tmp16, writer);
          }
        }
      }
      var tmp17 = obj.baseFactor;
      if(tmp17 != null) {
        var tmp18 = tmp17 as System.Collections.Generic.List<float>;
        if(tmp18 != null) {
          foreach(float tmp19 in tmp18) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(tmp19, writer);
          }
        }
      }
      var tmp20 = obj.group;
      if(tmp20 != null) {
        var tmp21 = tmp20 as System.Collections.Generic.List<int>;
        if(tmp21 != null) {
          foreach(int tmp22 in tmp21) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp22, writer);
          }
        }
      }
      // Unknown fields kept on the object are written after the known lists, so they survive a
      // read-then-write pass.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
  }
}
