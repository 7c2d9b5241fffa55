/*
 * Serializes and deserializes a group of server update messages with protobuf-net's low-level
 * ProtoReader and ProtoWriter, with one static Read or Write overload per message type, picked by
 * overload resolution on the value's static type. Each Write checks the exact runtime type, emits
 * fields in ascending field-number order, wraps nested messages in length-delimited frames through
 * StartSubItem/EndSubItem, and appends stored extension data last. Each Read loops over field
 * headers until ReadFieldHeader returns 0, creates the target instance on the first field (or at
 * the end if none came), and stores unknown fields in the instance's extension data. Nested
 * element types are handled by calling the matching Read or Write overload for that element.
 */
using Lorsalio.Server;
using ProtoBuf;
using ProtoBuf.Compiler;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
namespace Lorsalio {
  public sealed partial class ServerSerializer : TypeModel {
    /// <summary>
    /// Fills value, or a new instance when value is null, from the fields of the current message:
    /// field 1 carries repeated Bookmark sub-messages and field 2 repeated strings. The result is
    /// never null, because an input with no fields still yields a new UpdateBookmarkState.
    /// </summary>
    private static Lorsalio.Server.UpdateBookmarkState Read(Lorsalio.Server.UpdateBookmarkState value, ProtoReader reader) {
      int field;
      // ReadFieldHeader returns 0 at the end of the current message or sub-message, which ends the
      // loop. Each case ends with continue to fetch the next header.
      while ((field = reader.ReadFieldHeader()) > 0)
        switch (field) {
          case 1: {
            // The instance is created only when the first field arrives, and it is registered with
            // the reader through NoteObject before any member is set. The same guard repeats in
            // every case because any field number may be the first one seen.
            if ((object) value == null) {
              Lorsalio.Server.UpdateBookmarkState created = new Lorsalio.Server.UpdateBookmarkState();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            System.Collections.Generic.List<Lorsalio.Server.Bookmark> list;
            list = value.bookmarks;
            if (list == null) list = new System.Collections.Generic.List<Lorsalio.Server.Bookmark>();
            // Keeping the field number lets the do/while take a run of consecutive field-1 entries
            // in one pass. TryReadFieldHeader advances only when the next header has this same
            // number; otherwise it leaves that header for the outer loop, so entries split by
            // other fields re-enter this case later.
            var fieldNumber = reader.FieldNumber;
            do {
              {
                System.Collections.Generic.List<Lorsalio.Server.Bookmark> target = list;
                // Each element is length-delimited. StartSubItem limits the reader to this
                // element's bytes, the nested Read builds a Bookmark from them (null means there
                // is no existing instance to merge into), and EndSubItem returns to the outer
                // message's position.
                ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                Lorsalio.Server.Bookmark item = Read((Lorsalio.Server.Bookmark) null, reader);
                ProtoReader.EndSubItem(token, reader);
                target.Add(item);
              }
            } while (reader.TryReadFieldHeader(fieldNumber))
            ;
            continue;
          }
          case 2: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateBookmarkState created = new Lorsalio.Server.UpdateBookmarkState();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            System.Collections.Generic.List<string> list;
            list = value.removedBookmarks;
            if (list == null) list = new System.Collections.Generic.List<string>();
            // Each string entry arrives under its own header. Protobuf packing applies only to
            // scalar numeric fields, so strings need just this repeated-header loop and no packed
            // branch.
            var fieldNumber = reader.FieldNumber;
            do
            list.Add(reader.ReadString());
            while (reader.TryReadFieldHeader(fieldNumber))
            ;
            continue;
          }
          default: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateBookmarkState created = new Lorsalio.Server.UpdateBookmarkState();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            // Unknown field numbers are not discarded. They are kept in the instance's extension
            // data, so ProtoWriter.AppendExtensionData can emit them again when this object is
            // written.
            reader.AppendExtensionData(value);
            continue;
          }
        }
      // Reached when the message held no fields at all, for example a zero-length sub-message. The
      // caller then receives a default instance instead of null.
      if ((object) value == null) {
        Lorsalio.Server.UpdateBookmarkState created = new Lorsalio.Server.UpdateBookmarkState();
        ProtoReader.NoteObject(created, reader);
        value = created;
      }
      return value;
    }
    /// <summary>
    /// Writes quests as one length-delimited field-1 entry per element, then set as field 2 in
    /// zigzag form, then any extension data. set is written even when it is 0, so every output
    /// carries field 2.
    /// </summary>
    private static void Write(Lorsalio.Server.UpdateDailyQuests value, ProtoWriter writer) {
      // Only the exact type passes this check; a subclass instance goes to ThrowUnexpectedSubtype
      // instead of being written with this layout. value must be non-null, because GetType is
      // called on it.
      if (object.ReferenceEquals(value.GetType(), typeof(Lorsalio.Server.UpdateDailyQuests))) {
        {
          System.Collections.Generic.List<Lorsalio.Server.Quest> list;
          list = value.quests;
          // A null list writes nothing for field 1, and so does an empty one, so a reader cannot
          // tell the two apart.
          if (list != null) {
            var index = 0;
            for (int count = list.Count; index < count; ++index)
              {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem opens a length-delimited frame for the nested Quest and EndSubItem
                // closes it with the byte length, so the Quest overload of Write only has to emit
                // its own fields.
                ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(list[index], writer);
                Write(list[index], writer);
                ProtoWriter.EndSubItem(token, writer);
              }
          }
        }
        int setValue = value.set;
        // SignedVariant means zigzag encoding: -3 becomes 5 and 3 becomes 6. Small negative values
        // therefore stay at one byte, where a plain Variant int32 would spend ten bytes on any
        // negative number.
        ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(setValue, writer);
        // Extension data is written after the known fields, so unknown fields captured by Read
        // come back out at the end of the message.
        ProtoWriter.AppendExtensionData(value, writer);
      } else {
        TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.UpdateDailyQuests), value.GetType());
      }
    }
    /// <summary>
    /// Mirrors the Write above: field 1 is a run of Quest sub-messages, field 2 is a zigzag int32
    /// for set, and any other field goes to extension data. If field 2 appears more than once, the
    /// last occurrence wins, since each one overwrites set.
    /// </summary>
    private static Lorsalio.Server.UpdateDailyQuests Read(Lorsalio.Server.UpdateDailyQuests value, ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
        switch (field) {
          case 1: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateDailyQuests created = new Lorsalio.Server.UpdateDailyQuests();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            System.Collections.Generic.List<Lorsalio.Server.Quest> list;
            list = value.quests;
            if (list == null) list = new System.Collections.Generic.List<Lorsalio.Server.Quest>();
            // Consecutive field-1 entries are taken in one loop. A header with another number
            // stops the loop and is handled by the outer switch.
            var fieldNumber = reader.FieldNumber;
            do {
              {
                System.Collections.Generic.List<Lorsalio.Server.Quest> target = list;
                ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                // The null first argument makes the Quest overload create the element itself
                // rather than merge into an existing one.
                Lorsalio.Server.Quest item = Read((Lorsalio.Server.Quest) null, reader);
                ProtoReader.EndSubItem(token, reader);
                target.Add(item);
              }
            } while (reader.TryReadFieldHeader(fieldNumber))
            ;
            continue;
          }
          case 2: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateDailyQuests created = new Lorsalio.Server.UpdateDailyQuests();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            // The hint selects zigzag decoding for the int32, matching the SignedVariant header on
            // the write side.
            reader.Hint(WireType.SignedVariant);
            int number = reader.ReadInt32();
            value.@set = number;
            continue;
          }
          default: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateDailyQuests created = new Lorsalio.Server.UpdateDailyQuests();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            // Unrecognized fields are kept for a later write instead of being skipped.
            reader.AppendExtensionData(value);
            continue;
          }
        }
      // An empty message still produces an instance, so callers never see null from this method.
      if ((object) value == null) {
        Lorsalio.Server.UpdateDailyQuests created = new Lorsalio.Server.UpdateDailyQuests();
        ProtoReader.NoteObject(created, reader);
        value = created;
      }
      return value;
    }
    /// <summary>
    /// Writes rewards as sub-messages in field 1 and removedRewards as one unpacked zigzag entry
    /// per item in field 2.
    /// </summary>
    private static void Write(Lorsalio.Server.UpdateDailyRewards value, ProtoWriter writer) {
      // Exact-type check: a derived instance is rejected through ThrowUnexpectedSubtype, and a
      // null value would fail on GetType.
      if (object.ReferenceEquals(value.GetType(), typeof(Lorsalio.Server.UpdateDailyRewards))) {
        {
          System.Collections.Generic.List<Lorsalio.Server.DailyReward> list;
          list = value.rewards;
          // A null rewards list emits no field-1 entries, exactly like an empty list.
          if (list != null) {
            var index = 0;
            for (int count = list.Count; index < count; ++index)
              {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(list[index], writer);
                Write(list[index], writer);
                ProtoWriter.EndSubItem(token, writer);
              }
          }
        }
        {
          System.Collections.Generic.List<int> removed;
          removed = value.removedRewards;
          if (removed != null) {
            var index = 0;
            for (int count = removed.Count; index < count; ++index) {
              // Each int gets its own header. For example, removedRewards [-1, 2] becomes two
              // field-2 entries whose zigzag payloads are 1 and 4.
              int item = removed[index];
              ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
              ProtoWriter.WriteInt32(item, writer);
            }
          }
        }
        // Any extension data follows both lists.
        ProtoWriter.AppendExtensionData(value, writer);
      } else {
        TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.UpdateDailyRewards), value.GetType());
      }
    }
    /// <summary>
    /// Reads rewards sub-messages from field 1 and removedRewards ints from field 2. It accepts
    /// field 2 either in the unpacked form Write produces or in the packed form, so data from a
    /// packing writer also decodes.
    /// </summary>
    private static Lorsalio.Server.UpdateDailyRewards Read(Lorsalio.Server.UpdateDailyRewards value, ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
        switch (field) {
          case 1: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateDailyRewards created = new Lorsalio.Server.UpdateDailyRewards();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            System.Collections.Generic.List<Lorsalio.Server.DailyReward> list;
            list = value.rewards;
            if (list == null) list = new System.Collections.Generic.List<Lorsalio.Server.DailyReward>();
            // Consecutive field-1 headers are consumed here; the first different header goes back
            // to the outer loop.
            var fieldNumber = reader.FieldNumber;
            do {
              {
                System.Collections.Generic.List<Lorsalio.Server.DailyReward> target = list;
                ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                Lorsalio.Server.DailyReward item = Read((Lorsalio.Server.DailyReward) null, reader);
                ProtoReader.EndSubItem(token, reader);
                target.Add(item);
              }
            } while (reader.TryReadFieldHeader(fieldNumber))
            ;
            continue;
          }
          case 2: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateDailyRewards created = new Lorsalio.Server.UpdateDailyRewards();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            System.Collections.Generic.List<int> list;
            list = value.removedRewards;
            if (list == null) list = new System.Collections.Generic.List<int>();
            // The wire type tells the two encodings apart. Packed ints arrive as a single
            // length-delimited (String) block, and unpacked ones arrive as one varint header per
            // value.
            if (reader.WireType != WireType.String) {
              var fieldNumber = reader.FieldNumber;
              do {
                // Each unpacked entry is decoded as zigzag, the encoding the SignedVariant header
                // gives WriteInt32.
                reader.Hint(WireType.SignedVariant);
                list.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(fieldNumber));
            } else {
              // Packed form: StartSubItem bounds the block, and HasSubValue keeps returning true
              // until its bytes are used up. A block holding payload bytes 1 and 4 yields -1 and
              // then 2, and an empty block adds nothing.
              var token = ProtoReader.StartSubItem(reader);
              while (ProtoReader.HasSubValue(WireType.SignedVariant, reader)) {
                reader.Hint(WireType.SignedVariant);
                list.Add(reader.ReadInt32());
              }
              ProtoReader.EndSubItem(token, reader);
            }
            continue;
          }
          default: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateDailyRewards created = new Lorsalio.Server.UpdateDailyRewards();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            // Fields other than 1 and 2 are stored as extension data.
            reader.AppendExtensionData(value);
            continue;
          }
        }
      if ((object) value == null) {
        Lorsalio.Server.UpdateDailyRewards created = new Lorsalio.Server.UpdateDailyRewards();
        ProtoReader.NoteObject(created, reader);
        value = created;
      }
      return value;
    }
    /// <summary>
    /// Writes the bounds xMin, yMin, xMax and yMax as fields 1 to 4, then the tiles list as
    /// repeated field-5 sub-messages, then extension data. The bounds use plain Variant rather than
    /// zigzag and are written even when 0.
    /// </summary>
    private static void Write(Lorsalio.Server.UpdateDetailedTileInfo value, ProtoWriter writer) {
      if (object.ReferenceEquals(value.GetType(), typeof(Lorsalio.Server.UpdateDetailedTileInfo))) {
        int xMin = value.xMin;
        // Plain Variant stores a negative bound such as -1 in ten bytes, while values from 0 to
        // 127 take one byte. The matching Read cases decode without a zigzag hint, so both sides
        // must keep this encoding.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(xMin, writer);
        int yMin = value.yMin;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(yMin, writer);
        int xMax = value.xMax;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(xMax, writer);
        int yMax = value.yMax;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(yMax, writer);
        {
          System.Collections.Generic.List<Lorsalio.Server.DetailedTileData> tiles;
          tiles = value.tiles;
          // A null or empty tiles list writes no field 5, so the message then holds only the four
          // bounds and any extension data.
          if (tiles != null) {
            var index = 0;
            for (int count = tiles.Count; index < count; ++index)
              {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                // Each tile is framed so that its own Write call can emit fields without knowing
                // the outer layout.
                ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(tiles[index], writer);
                Write(tiles[index], writer);
                ProtoWriter.EndSubItem(token, writer);
              }
          }
        }
        ProtoWriter.AppendExtensionData(value, writer);
      } else {
        TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.UpdateDetailedTileInfo), value.GetType());
      }
    }
    /// <summary>
    /// Reads the bounds from fields 1 to 4 as plain varints, matching the Variant headers Write
    /// emits, and tiles as runs of field-5 sub-messages. A bound missing from the input keeps the
    /// value the instance already had, which is its constructed value on a newly created instance.
    /// </summary>
    private static Lorsalio.Server.UpdateDetailedTileInfo Read(Lorsalio.Server.UpdateDetailedTileInfo value, ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
        switch (field) {
          case 1: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateDetailedTileInfo created = new Lorsalio.Server.UpdateDetailedTileInfo();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            int number;
            // There is no zigzag hint here, unlike the SignedVariant fields elsewhere in this
            // class, so the varint is taken as a two's-complement int32.
            number = reader.ReadInt32();
            value.xMin = number;
            continue;
          }
          case 2: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateDetailedTileInfo created = new Lorsalio.Server.UpdateDetailedTileInfo();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            int number = reader.ReadInt32();
            value.yMin = number;
            continue;
          }
          case 3: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateDetailedTileInfo created = new Lorsalio.Server.UpdateDetailedTileInfo();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            int number = reader.ReadInt32();
            value.xMax = number;
            continue;
          }
          case 4: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateDetailedTileInfo created = new Lorsalio.Server.UpdateDetailedTileInfo();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            int number = reader.ReadInt32();
            value.yMax = number;
            continue;
          }
          case 5: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateDetailedTileInfo created = new Lorsalio.Server.UpdateDetailedTileInfo();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            System.Collections.Generic.List<Lorsalio.Server.DetailedTileData> list;
            list = value.tiles;
            if (list == null) list = new System.Collections.Generic.List<Lorsalio.Server.DetailedTileData>();
            // Consecutive field-5 entries are read in one loop; other headers go back to the
            // switch.
            var fieldNumber = reader.FieldNumber;
            do {
              {
                System.Collections.Generic.List<Lorsalio.Server.DetailedTileData> target = list;
                ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                // Each tile is built fresh from its own length-delimited bytes between
                // StartSubItem and EndSubItem.
                Lorsalio.Server.DetailedTileData item = Read((Lorsalio.Server.DetailedTileData) null, reader);
                ProtoReader.EndSubItem(token, reader);
                target.Add(item);
              }
            } while (reader.TryReadFieldHeader(fieldNumber))
            ;
            continue;
          }
          default: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateDetailedTileInfo created = new Lorsalio.Server.UpdateDetailedTileInfo();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            reader.AppendExtensionData(value);
            continue;
          }
        }
      if ((object) value == null) {
        Lorsalio.Server.UpdateDetailedTileInfo created = new Lorsalio.Server.UpdateDetailedTileInfo();
        ProtoReader.NoteObject(created, reader);
        value = created;
      }
      return value;
    }
    /// <summary>
    /// Writes each entity as a length-delimited field-1 entry, then extension data. With a null or
    /// empty entities list, only extension data is written, possibly nothing at all.
    /// </summary>
    private static void Write(Lorsalio.Server.UpdateEntityState value, ProtoWriter writer) {
      if (object.ReferenceEquals(value.GetType(), typeof(Lorsalio.Server.UpdateEntityState))) {
        {
          System.Collections.Generic.List<Lorsalio.Server.Entity> list;
          list = value.entities;
          if (list != null) {
            var index = 0;
            for (int count = list.Count; index < count; ++index)
              {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // The frame opened here is closed by EndSubItem after the Entity overload has
                // written its fields, and the byte length is filled in at that point.
                ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(list[index], writer);
                Write(list[index], writer);
                ProtoWriter.EndSubItem(token, writer);
              }
          }
        }
        ProtoWriter.AppendExtensionData(value, writer);
      } else {
        TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.UpdateEntityState), value.GetType());
      }
    }
    /// <summary>
    /// Collects Entity sub-messages from field 1, and all other fields go to extension data. A
    /// message with no fields yields a new UpdateEntityState.
    /// </summary>
    private static Lorsalio.Server.UpdateEntityState Read(Lorsalio.Server.UpdateEntityState value, ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
        switch (field) {
          case 1: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateEntityState created = new Lorsalio.Server.UpdateEntityState();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            System.Collections.Generic.List<Lorsalio.Server.Entity> list;
            list = value.entities;
            if (list == null) list = new System.Collections.Generic.List<Lorsalio.Server.Entity>();
            // TryReadFieldHeader continues the run only while the next header is again field 1.
            var fieldNumber = reader.FieldNumber;
            do {
              {
                System.Collections.Generic.List<Lorsalio.Server.Entity> target = list;
                ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                Lorsalio.Server.Entity item = Read((Lorsalio.Server.Entity) null, reader);
                ProtoReader.EndSubItem(token, reader);
                target.Add(item);
              }
            } while (reader.TryReadFieldHeader(fieldNumber))
            ;
            continue;
          }
          default: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateEntityState created = new Lorsalio.Server.UpdateEntityState();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            reader.AppendExtensionData(value);
            continue;
          }
        }
      if ((object) value == null) {
        Lorsalio.Server.UpdateEntityState created = new Lorsalio.Server.UpdateEntityState();
        ProtoReader.NoteObject(created, reader);
        value = created;
      }
      return value;
    }
    /// <summary>
    /// Writes the added HeroEquipment items as field-1 sub-messages and the removed identifiers as
    /// field-2 strings, each element under its own header, then extension data.
    /// </summary>
    private static void Write(Lorsalio.Server.UpdateEquipmentState value, ProtoWriter writer) {
      if (object.ReferenceEquals(value.GetType(), typeof(Lorsalio.Server.UpdateEquipmentState))) {
        {
          System.Collections.Generic.List<Lorsalio.Server.HeroEquipment> added;
          added = value.equipmentAdded;
          if (added != null) {
            var index = 0;
            for (int count = added.Count; index < count; ++index)
              {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(added[index], writer);
                Write(added[index], writer);
                ProtoWriter.EndSubItem(token, writer);
              }
          }
        }
        {
          System.Collections.Generic.List<string> removed;
          removed = value.equipmentRemoved;
          if (removed != null) {
            var index = 0;
            for (int count = removed.Count; index < count; ++index)
              {
                // Strings are length-delimited too, so they share WireType.String with
                // sub-messages. On read, the field number, not the wire type, tells the two lists
                // apart.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(removed[index], writer);
              }
          }
        }
        ProtoWriter.AppendExtensionData(value, writer);
      } else {
        TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.UpdateEquipmentState), value.GetType());
      }
    }
    /// <summary>
    /// Reads field-1 HeroEquipment sub-messages and field-2 strings. Like the other Read overloads,
    /// it returns a new instance for input that has no fields.
    /// </summary>
    private static Lorsalio.Server.UpdateEquipmentState Read(Lorsalio.Server.UpdateEquipmentState value, ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
        switch (field) {
          case 1: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateEquipmentState created = new Lorsalio.Server.UpdateEquipmentState();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            System.Collections.Generic.List<Lorsalio.Server.HeroEquipment> list;
            list = value.equipmentAdded;
            if (list == null) list = new System.Collections.Generic.List<Lorsalio.Server.HeroEquipment>();
            // The run of field-1 headers is read here; a header for field 2 ends it and is picked
            // up by the next switch pass.
            var fieldNumber = reader.FieldNumber;
            do {
              {
                System.Collections.Generic.List<Lorsalio.Server.HeroEquipment> target = list;
                ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                Lorsalio.Server.HeroEquipment item = Read((Lorsalio.Server.HeroEquipment) null, reader);
                ProtoReader.EndSubItem(token, reader);
                target.Add(item);
              }
            } while (reader.TryReadFieldHeader(fieldNumber))
            ;
            continue;
          }
          case 2: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateEquipmentState created = new Lorsalio.Server.UpdateEquipmentState();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            System.Collections.Generic.List<string> list;
            list = value.equipmentRemoved;
            if (list == null) list = new System.Collections.Generic.List<string>();
            // Each string is read directly with ReadString. No sub-item frame is needed because
            // the string bytes make up the whole length-delimited value.
            var fieldNumber = reader.FieldNumber;
            do
            list.Add(reader.ReadString());
            while (reader.TryReadFieldHeader(fieldNumber))
            ;
            continue;
          }
          default: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateEquipmentState created = new Lorsalio.Server.UpdateEquipmentState();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            reader.AppendExtensionData(value);
            continue;
          }
        }
      if ((object) value == null) {
        Lorsalio.Server.UpdateEquipmentState created = new Lorsalio.Server.UpdateEquipmentState();
        ProtoReader.NoteObject(created, reader);
        value = created;
      }
      return value;
    }
    /// <summary>
    /// Writes each EquippedHeroEquipment as a length-delimited field-1 entry, then extension data.
    /// A null list produces no field 1.
    /// </summary>
    private static void Write(Lorsalio.Server.UpdateEquippedState value, ProtoWriter writer) {
      if (object.ReferenceEquals(value.GetType(), typeof(Lorsalio.Server.UpdateEquippedState))) {
        {
          System.Collections.Generic.List<Lorsalio.Server.EquippedHeroEquipment> list;
          list = value.equippedItems;
          if (list != null) {
            var index = 0;
            for (int count = list.Count; index < count; ++index)
              {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(list[index], writer);
                // The nested overload writes only the element's own fields, and the surrounding
                // frame supplies its length.
                Write(list[index], writer);
                ProtoWriter.EndSubItem(token, writer);
              }
          }
        }
        ProtoWriter.AppendExtensionData(value, writer);
      } else {
        TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.UpdateEquippedState), value.GetType());
      }
    }
    /// <summary>
    /// Reads field-1 EquippedHeroEquipment sub-messages, keeping any other field as extension data.
    /// </summary>
    private static Lorsalio.Server.UpdateEquippedState Read(Lorsalio.Server.UpdateEquippedState value, ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
        switch (field) {
          case 1: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateEquippedState created = new Lorsalio.Server.UpdateEquippedState();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            System.Collections.Generic.List<Lorsalio.Server.EquippedHeroEquipment> list;
            list = value.equippedItems;
            if (list == null) list = new System.Collections.Generic.List<Lorsalio.Server.EquippedHeroEquipment>();
            var fieldNumber = reader.FieldNumber;
            do {
              {
                System.Collections.Generic.List<Lorsalio.Server.EquippedHeroEquipment> target = list;
                ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                // Elements are read with a null starting value, so each one is a new object rather
                // than a merge into an existing element.
                Lorsalio.Server.EquippedHeroEquipment item = Read((Lorsalio.Server.EquippedHeroEquipment) null, reader);
                ProtoReader.EndSubItem(token, reader);
                target.Add(item);
              }
            } while (reader.TryReadFieldHeader(fieldNumber))
            ;
            continue;
          }
          default: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateEquippedState created = new Lorsalio.Server.UpdateEquippedState();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            reader.AppendExtensionData(value);
            continue;
          }
        }
      if ((object) value == null) {
        Lorsalio.Server.UpdateEquippedState created = new Lorsalio.Server.UpdateEquippedState();
        ProtoReader.NoteObject(created, reader);
        value = created;
      }
      return value;
    }
    /// <summary>
    /// Writes participation as an optional field-1 sub-message, progressReward and rewardThreshold
    /// always, and rank only when it is nonzero, then extension data.
    /// </summary>
    private static void Write(Lorsalio.Server.UpdateEventMilestone value, ProtoWriter writer) {
      if (object.ReferenceEquals(value.GetType(), typeof(Lorsalio.Server.UpdateEventMilestone))) {
        {
          Lorsalio.Server.EventParticipation participation;
          participation = value.participation;
          // A null participation omits field 1 entirely, so a reader keeps whatever participation
          // it already had.
          if (participation != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(participation, writer);
            Write(participation, writer);
            ProtoWriter.EndSubItem(token, writer);
          }
        }
        bool progressReward = value.progressReward;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        // WriteBoolean stores false as 0 and true as 1, each as a one-byte varint.
        ProtoWriter.WriteBoolean(progressReward, writer);
        int rewardThreshold = value.rewardThreshold;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        // rewardThreshold uses plain Variant and is written even when 0, so a negative threshold
        // costs ten bytes.
        ProtoWriter.WriteInt32(rewardThreshold, writer);
        int rank = value.rank;
        // A rank of 0 is skipped, so the reader sees no field 4 and keeps its own rank, which on a
        // newly created instance is its constructed value.
        if (rank != default(int)) {
          ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
          ProtoWriter.WriteInt32(rank, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
      } else {
        TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.UpdateEventMilestone), value.GetType());
      }
    }
    /// <summary>
    /// Reads the four fields Write emits, merging field 1 into any participation already present.
    /// Fields absent from the input leave the instance's current members unchanged.
    /// </summary>
    private static Lorsalio.Server.UpdateEventMilestone Read(Lorsalio.Server.UpdateEventMilestone value, ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
        switch (field) {
          case 1: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateEventMilestone created = new Lorsalio.Server.UpdateEventMilestone();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            {
              // Merge semantics: the existing participation, if any, is passed in, so a repeated
              // field 1 updates the same object instead of replacing it with a new one.
              Lorsalio.Server.EventParticipation existing;
              existing = value.participation;
              var token = ProtoReader.StartSubItem(reader);
              Lorsalio.Server.EventParticipation read = Read(existing, reader);
              ProtoReader.EndSubItem(token, reader);
              var result = read;
              // Only a non-null result is stored, so a null return leaves the current
              // participation in place.
              if (result != null)
                value.participation = result;
            }
            continue;
          }
          case 2: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateEventMilestone created = new Lorsalio.Server.UpdateEventMilestone();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            bool flag;
            flag = reader.ReadBoolean();
            value.progressReward = flag;
            continue;
          }
          case 3: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateEventMilestone created = new Lorsalio.Server.UpdateEventMilestone();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            int number;
            // A plain varint read, matching the Variant header used for rewardThreshold on write.
            number = reader.ReadInt32();
            value.rewardThreshold = number;
            continue;
          }
          case 4: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateEventMilestone created = new Lorsalio.Server.UpdateEventMilestone();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            // Write omits rank when it is 0, so with a matching writer this case runs only for
            // nonzero ranks.
            int number = reader.ReadInt32();
            value.rank = number;
            continue;
          }
          default: {
            if ((object) value == null) {
              Lorsalio.Server.UpdateEventMilestone created = new Lorsalio.Server.UpdateEventMilestone();
              ProtoReader.NoteObject(created, reader);
              value = created;
            }
            // Unknown fields are carried along in extension data for a later write.
            reader.AppendExtensionData(value);
            continue;
          }
        }
      if ((object) value == null) {
        Lorsalio.Server.UpdateEventMilestone created = new Lorsalio.Server.UpdateEventMilestone();
        ProtoReader.NoteObject(created, reader);
        value = created;
      }
      return value;
    }
    /// <summary>
    /// Writes each EventParticipation in participations as a length-delimited field-1 entry, then
    /// extension data. The message has no other known field.
    /// </summary>
    private static void Write(Lorsalio.Server.UpdateEventParticipation value, ProtoWriter writer) {
      if (object.ReferenceEquals(value.GetType(), typeof(Lorsalio.Server.UpdateEventParticipation))) {
        {
          System.Collections.Generic.List<Lorsalio.Server.EventParticipation> list;
          list = value.participations;
          if (list != null) {
            var index = 0;
            for (int count = list.Count; index < count; ++index)
              {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem and EndSubItem bracket each element so that the EventParticipation
                // overload of Write can emit its fields inside a correctly sized frame.
                ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(list[index], writer);
                Write(list[index], writer);
                ProtoWriter.EndSubItem(token, writer);
              }
          }
        }
        // Extension data is appended last, after all participation entries.
        ProtoWriter.AppendExtensionData(value, writer);
      } else {
        TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.UpdateEventParticipation), value.GetType());
      }
    }
  }
}
