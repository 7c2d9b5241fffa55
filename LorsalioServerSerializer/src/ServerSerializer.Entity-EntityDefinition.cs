/*
 * Converts server entity types to and from the protobuf wire format using the protobuf-net
 * ProtoReader and ProtoWriter primitives: it reads Entity, writes and reads EntityClassDefinition,
 * and writes EntityDefinition. Each reader loops over field headers and switches on the field
 * number. It creates the target object lazily and registers it with NoteObject, and it keeps
 * unrecognised fields as extension data. Each writer first insists on the exact runtime type, then
 * emits fields in ascending field-number order, skips scalars at their default and null lists, and
 * appends stored extension data last. Nested messages are bracketed by StartSubItem/EndSubItem and
 * handed to the matching Read or Write overload.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Lorsalio
{
  public sealed partial class ServerSerializer : TypeModel
  {
    /// <summary>
    /// Deserialises one Entity message. When obj is non-null, incoming fields are merged into it.
    /// When obj is null, a new instance is created on the first field, or at the end if no field
    /// arrives. The same obj is returned.
    /// </summary>
    private static global::Lorsalio.Server.Entity Read(global::Lorsalio.Server.Entity obj, ProtoReader reader)
    {
      int fieldNumber;
      // ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends the
      // loop; any positive value is the field number.
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            string typed_key = null;
            // The fresh instance is registered with the reader immediately after construction,
            // before any value is read into it.
            if (obj == null) { obj = new global::Lorsalio.Server.Entity(); ProtoReader.NoteObject(obj, reader); }
            typed_key = reader.ReadString();
            // Only a non-null string replaces id, so an existing id stays when the reader returns
            // null.
            if (typed_key != null) { obj.id = typed_key; }
            break;
          case 2:
            int typed_value;
            if (obj == null) { obj = new global::Lorsalio.Server.Entity(); ProtoReader.NoteObject(obj, reader); }
            // The SignedVariant hint makes the varint decode as zigzag, where 0→0, -1→1, 1→2 and
            // -2→3.
            reader.Hint(WireType.SignedVariant);
            typed_value = reader.ReadInt32();
            obj.type = typed_value;
            break;
          case 3:
            if (obj == null) { obj = new global::Lorsalio.Server.Entity(); ProtoReader.NoteObject(obj, reader); }
            // No hint is given here, so level is decoded as a plain varint rather than zigzag.
            typed_value = reader.ReadInt32();
            obj.level = typed_value;
            break;
          case 4:
            if (obj == null) { obj = new global::Lorsalio.Server.Entity(); ProtoReader.NoteObject(obj, reader); }
            global::System.Collections.Generic.List<int> location = obj.location;
            if (location == null) { location = new global::System.Collections.Generic.List<int>(); }
            // Repeated ints can arrive in two forms. Unpacked entries each carry their own header
            // with a varint wire type. The packed form is a single length-delimited (String wire
            // type) block holding all the values.
            if (reader.WireType != WireType.String)
            {
              int listFieldNumber = reader.FieldNumber;
              // TryReadFieldHeader consumes the next header only when it has the same field
              // number. A run of unpacked entries is therefore read in one pass, and any other
              // header is left for the outer loop.
              do
              {
                reader.Hint(WireType.SignedVariant);
                location.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(listFieldNumber));
            }
            else
            {
              SubItemToken token = ProtoReader.StartSubItem(reader);
              // HasSubValue stays true until the packed block's length is used up, and each value
              // inside is zigzag-decoded.
              while (ProtoReader.HasSubValue(WireType.SignedVariant, reader))
              {
                reader.Hint(WireType.SignedVariant);
                location.Add(reader.ReadInt32());
              }
              // EndSubItem closes the packed block so the reader is positioned at the next field
              // of Entity.
              ProtoReader.EndSubItem(token, reader);
            }
            break;
          case 5:
            global::Lorsalio.Server.EntityUpgrade entityUpgrade;
            if (obj == null) { obj = new global::Lorsalio.Server.Entity(); ProtoReader.NoteObject(obj, reader); }
            global::System.Collections.Generic.List<global::Lorsalio.Server.EntityUpgrade> upgrades = obj.upgrades;
            if (upgrades == null) { upgrades = new global::System.Collections.Generic.List<global::Lorsalio.Server.EntityUpgrade>(); }
            // Each upgrade is its own length-delimited entry. Consecutive entries with this field
            // number are gathered by the do/while, as with unpacked location values.
            int upgradeFieldNumber = reader.FieldNumber;
            do
            {
              SubItemToken upgradeToken = ProtoReader.StartSubItem(reader);
              // Passing null makes the nested reader build a fresh EntityUpgrade for every entry
              // rather than merging into a previous one.
              entityUpgrade = Read((global::Lorsalio.Server.EntityUpgrade)null, reader);
              ProtoReader.EndSubItem(upgradeToken, reader);
              upgrades.Add(entityUpgrade);
            } while (reader.TryReadFieldHeader(upgradeFieldNumber));
            break;
          case 6:
            if (obj == null) { obj = new global::Lorsalio.Server.Entity(); ProtoReader.NoteObject(obj, reader); }
            reader.Hint(WireType.SignedVariant);
            typed_value = reader.ReadInt32();
            obj.squadType = typed_value;
            break;
          case 7:
            if (obj == null) { obj = new global::Lorsalio.Server.Entity(); ProtoReader.NoteObject(obj, reader); }
            // The existing interceptionTimers instance is passed in, so a repeated occurrence of
            // field 7 merges into the same object, following protobuf merge rules for
            // sub-messages.
            global::Lorsalio.Server.InterceptionTimers interceptionTimers = obj.interceptionTimers;
            SubItemToken token2 = ProtoReader.StartSubItem(reader);
            global::Lorsalio.Server.InterceptionTimers interceptionTimers2 = Read(interceptionTimers, reader);
            ProtoReader.EndSubItem(token2, reader);
            global::Lorsalio.Server.InterceptionTimers interceptionTimers3 = interceptionTimers2;
            // The existing reference is kept when the nested read returns null.
            if (interceptionTimers3 != null)
            {
              obj.interceptionTimers = interceptionTimers3;
            }
            break;
          case 8:
            if (obj == null) { obj = new global::Lorsalio.Server.Entity(); ProtoReader.NoteObject(obj, reader); }
            // lastClearTime is read as a plain 64-bit varint with no zigzag hint.
            long typed_long = reader.ReadInt64();
            obj.lastClearTime = typed_long;
            break;
          case 9:
            if (obj == null) { obj = new global::Lorsalio.Server.Entity(); ProtoReader.NoteObject(obj, reader); }
            // Booleans travel as varints, read here by ReadBoolean.
            bool typed_bool = reader.ReadBoolean();
            obj.closed = typed_bool;
            break;
          case 10:
            if (obj == null) { obj = new global::Lorsalio.Server.Entity(); ProtoReader.NoteObject(obj, reader); }
            // As with field 7, the current oversight object is handed to the nested reader so its
            // fields merge into it.
            global::Lorsalio.Server.EntityOversight oversight = obj.oversight;
            token2 = ProtoReader.StartSubItem(reader);
            global::Lorsalio.Server.EntityOversight entityOversight = Read(oversight, reader);
            ProtoReader.EndSubItem(token2, reader);
            global::Lorsalio.Server.EntityOversight entityOversight2 = entityOversight;
            if (entityOversight2 != null)
            {
              obj.oversight = entityOversight2;
            }
            break;
          default:
            if (obj == null) { obj = new global::Lorsalio.Server.Entity(); ProtoReader.NoteObject(obj, reader); }
            // Unknown field numbers are not discarded. They are stored on obj as extension data,
            // which a writer's ProtoWriter.AppendExtensionData call can emit again.
            reader.AppendExtensionData(obj);
            break;
        }
      }
      // An empty message still produces a non-null instance, so callers always get an object back.
      if (obj == null) { obj = new global::Lorsalio.Server.Entity(); ProtoReader.NoteObject(obj, reader); }
      return obj;
    }
    /// <summary>
    /// Serialises an EntityClassDefinition. It writes type unconditionally and sortOrder only when
    /// non-zero, then appends extension data.
    /// </summary>
    private static void Write(global::Lorsalio.Server.EntityClassDefinition obj, ProtoWriter writer)
    {
      // Only the exact declared type is accepted. A subclass instance makes ThrowUnexpectedSubtype
      // throw, because this writer emits only the base layout.
      if (obj.GetType() != typeof(global::Lorsalio.Server.EntityClassDefinition))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EntityClassDefinition), obj.GetType());
      }
      int type = obj.type;
      // type is written even when zero, and zigzag-encoded: for example, 3 becomes varint 6 and -2
      // becomes varint 3.
      ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, writer);
      ProtoWriter.WriteInt32(type, writer);
      int sortOrder = obj.sortOrder;
      // A zero sortOrder is left out entirely, and readers then see the field as absent, leaving
      // the default 0.
      bool flag = sortOrder != 0;
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(sortOrder, writer);
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Mirrors the EntityClassDefinition writer. Both fields use the SignedVariant hint to match
    /// the zigzag encoding used when writing, and any other field numbers go to extension data.
    /// </summary>
    private static global::Lorsalio.Server.EntityClassDefinition Read(global::Lorsalio.Server.EntityClassDefinition obj, ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            int typed_value;
            if (obj == null) { obj = new global::Lorsalio.Server.EntityClassDefinition(); ProtoReader.NoteObject(obj, reader); }
            reader.Hint(WireType.SignedVariant);
            typed_value = reader.ReadInt32();
            obj.type = typed_value;
            break;
          case 2:
            if (obj == null) { obj = new global::Lorsalio.Server.EntityClassDefinition(); ProtoReader.NoteObject(obj, reader); }
            reader.Hint(WireType.SignedVariant);
            typed_value = reader.ReadInt32();
            obj.sortOrder = typed_value;
            break;
          default:
            if (obj == null) { obj = new global::Lorsalio.Server.EntityClassDefinition(); ProtoReader.NoteObject(obj, reader); }
            reader.AppendExtensionData(obj);
            break;
        }
      }
      if (obj == null) { obj = new global::Lorsalio.Server.EntityClassDefinition(); ProtoReader.NoteObject(obj, reader); }
      return obj;
    }
    /// <summary>
    /// Serialises an EntityDefinition as fields 1 to 31 in ascending order. Only type is always
    /// written. Every other scalar is written only when non-zero or true, and lists are written
    /// only when non-null.
    /// </summary>
    private static void Write(global::Lorsalio.Server.EntityDefinition obj, ProtoWriter writer)
    {
      if (obj.GetType() != typeof(global::Lorsalio.Server.EntityDefinition))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EntityDefinition), obj.GetType());
      }
      int type = obj.type;
      ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, writer);
      ProtoWriter.WriteInt32(type, writer);
      // A null list writes nothing, and an empty list writes nothing as well, so the two cannot be
      // told apart after a round trip.
      System.Collections.Generic.List<global::Lorsalio.Server.Label> label = obj.label;
      bool flag = label != null;
      if (flag)
      {
        foreach (global::Lorsalio.Server.Label current in label)
        {
          // Each Label becomes its own length-delimited entry under field 2. The token from
          // StartSubItem lets the writer fill in the length prefix once the nested body has been
          // written.
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(current, writer);
          Write(current, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      System.Collections.Generic.List<global::Lorsalio.Server.EntityUpgradeDefinition> upgrades = obj.upgrades;
      flag = (upgrades != null);
      if (flag)
      {
        foreach (global::Lorsalio.Server.EntityUpgradeDefinition current2 in upgrades)
        {
          ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
          SubItemToken token2 = ProtoWriter.StartSubItem(current2, writer);
          Write(current2, writer);
          ProtoWriter.EndSubItem(token2, writer);
        }
      }
      int variants = obj.variants;
      flag = (variants != 0);
      if (flag)
      {
        // variants uses the plain Variant wire type, not zigzag, so a negative value would take
        // ten bytes on the wire; readers must decode it without the signed hint.
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(variants, writer);
      }
      int category = obj.category;
      flag = (category != 0);
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(category, writer);
      }
      int placement = obj.placement;
      flag = (placement != 0);
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(placement, writer);
      }
      int maxInstances = obj.maxInstances;
      flag = (maxInstances != 0);
      if (flag)
      {
        // maxInstances, like variants, is written as a plain varint.
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(maxInstances, writer);
      }
      int researchCategory = obj.researchCategory;
      flag = (researchCategory != 0);
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(8, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(researchCategory, writer);
      }
      System.Collections.Generic.List<global::Lorsalio.Server.Image> image = obj.image;
      flag = (image != null);
      if (flag)
      {
        foreach (global::Lorsalio.Server.Image current3 in image)
        {
          ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
          SubItemToken token3 = ProtoWriter.StartSubItem(current3, writer);
          Write(current3, writer);
          ProtoWriter.EndSubItem(token3, writer);
        }
      }
      // Booleans are emitted only when true. A false value is omitted and reads back as the
      // default false.
      bool canDelete = obj.canDelete;
      flag = canDelete;
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(canDelete, writer);
      }
      bool startLocked = obj.startLocked;
      flag = startLocked;
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(startLocked, writer);
      }
      int secondaryType = obj.secondaryType;
      flag = (secondaryType != 0);
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(12, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(secondaryType, writer);
      }
      // The @ prefix is needed because class is a C# keyword; the field is otherwise handled like
      // the other zigzag ints.
      int @class = obj.@class;
      flag = (@class != 0);
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(13, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(@class, writer);
      }
      int sortOrder = obj.sortOrder;
      flag = (sortOrder != 0);
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(14, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(sortOrder, writer);
      }
      int fieldHPBoost = obj.fieldHPBoost;
      flag = (fieldHPBoost != 0);
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
        ProtoWriter.WriteInt32(fieldHPBoost, writer);
      }
      bool allowAttackLandOnly = obj.allowAttackLandOnly;
      flag = allowAttackLandOnly;
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(allowAttackLandOnly, writer);
      }
      int row = obj.row;
      flag = (row != 0);
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
        ProtoWriter.WriteInt32(row, writer);
      }
      int tier = obj.tier;
      flag = (tier != 0);
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tier, writer);
      }
      int skillType = obj.skillType;
      flag = (skillType != 0);
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(19, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(skillType, writer);
      }
      System.Collections.Generic.List<int> skillSubTypes = obj.skillSubTypes;
      flag = (skillSubTypes != null);
      if (flag)
      {
        // skillSubTypes is written unpacked, with a separate field-20 header and zigzag varint for
        // every element, so a list of three values yields three header/value pairs.
        foreach (int current4 in skillSubTypes)
        {
          ProtoWriter.WriteFieldHeader(20, WireType.SignedVariant, writer);
          ProtoWriter.WriteInt32(current4, writer);
        }
      }
      System.Collections.Generic.List<global::Lorsalio.Server.EntityLoot> loot = obj.loot;
      flag = (loot != null);
      if (flag)
      {
        foreach (global::Lorsalio.Server.EntityLoot current5 in loot)
        {
          ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
          SubItemToken token4 = ProtoWriter.StartSubItem(current5, writer);
          // Each loot entry is written through the EntityLoot overload inside its own
          // length-delimited sub-item.
          Write(current5, writer);
          ProtoWriter.EndSubItem(token4, writer);
        }
      }
      bool preventInstant = obj.preventInstant;
      flag = preventInstant;
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(preventInstant, writer);
      }
      System.Collections.Generic.List<global::Lorsalio.Server.MapBuildingDefinition> mapBuildings = obj.mapBuildings;
      flag = (mapBuildings != null);
      if (flag)
      {
        foreach (global::Lorsalio.Server.MapBuildingDefinition current6 in mapBuildings)
        {
          ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
          SubItemToken token5 = ProtoWriter.StartSubItem(current6, writer);
          // mapBuildings entries follow the same sub-item pattern under field 23.
          Write(current6, writer);
          ProtoWriter.EndSubItem(token5, writer);
        }
      }
      float fieldHPRecoveryPerHour = obj.fieldHPRecoveryPerHour;
      // Floats are written as four-byte Fixed32 values. Because -0f equals 0f, negative zero is
      // skipped like zero, while NaN compares unequal to 0f and is written.
      flag = (fieldHPRecoveryPerHour != 0f);
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(24, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(fieldHPRecoveryPerHour, writer);
      }
      float fieldHPRecoveryLevelMultiplier = obj.fieldHPRecoveryLevelMultiplier;
      // The level multiplier follows the same Fixed32 rule, so a multiplier of exactly 0 is not
      // sent and reads back as 0.
      flag = (fieldHPRecoveryLevelMultiplier != 0f);
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(25, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(fieldHPRecoveryLevelMultiplier, writer);
      }
      int tag = obj.tag;
      flag = (tag != 0);
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(26, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(tag, writer);
      }
      bool canOversight = obj.canOversight;
      flag = canOversight;
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(canOversight, writer);
      }
      bool isMonsterNest = obj.isMonsterNest;
      flag = isMonsterNest;
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(isMonsterNest, writer);
      }
      System.Collections.Generic.List<global::Lorsalio.Server.Colour> colour = obj.colour;
      flag = (colour != null);
      if (flag)
      {
        foreach (global::Lorsalio.Server.Colour current7 in colour)
        {
          ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
          SubItemToken token6 = ProtoWriter.StartSubItem(current7, writer);
          // Colour entries are nested sub-messages under field 29, one length-delimited entry per
          // element.
          Write(current7, writer);
          ProtoWriter.EndSubItem(token6, writer);
        }
      }
      int monsterNestLevel = obj.monsterNestLevel;
      flag = (monsterNestLevel != 0);
      if (flag)
      {
        // monsterNestLevel uses a plain varint, unlike the zigzag-encoded tag at field 26.
        ProtoWriter.WriteFieldHeader(30, WireType.Variant, writer);
        ProtoWriter.WriteInt32(monsterNestLevel, writer);
      }
      bool alwaysShowLabel = obj.alwaysShowLabel;
      flag = alwaysShowLabel;
      if (flag)
      {
        ProtoWriter.WriteFieldHeader(31, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(alwaysShowLabel, writer);
      }
      // Extension data captured when the object was read is appended after all known fields.
      // Unknown fields therefore survive a read/write round trip, though they are placed after
      // field 31.
      ProtoWriter.AppendExtensionData(obj, writer);
    }
  }
}
