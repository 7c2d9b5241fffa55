/*
 * Converts several server message types to and from the protobuf wire format, using protobuf-net's
 * ProtoReader and ProtoWriter inside a TypeModel subclass. Each Write first checks that the object
 * is of the exact declared type. It then writes every field under its number and wire type,
 * brackets nested messages with StartSubItem and EndSubItem, and ends by writing any stored
 * extension data. Each Read loops over field headers until none remain and creates the instance
 * lazily, registering it with NoteObject. It dispatches on the field number and passes unknown
 * fields to the extension store. Nested and repeated values go through the overloads for their
 * element types, so a Write and the matching Read must agree on each field's wire type.
 */
namespace Lorsalio {
  public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Reads a MapChunksDirty. A non-null instance passed in is filled rather than replaced. The
    /// loop ends when ReadFieldHeader returns zero or less, which marks the end of the enclosing
    /// message or sub-message.
    /// </summary>
    private static global::Lorsalio.Server.MapChunksDirty Read(global::Lorsalio.Server.MapChunksDirty instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            // The object is created only when a field arrives, and NoteObject registers it with
            // the reader's object tracking straight after creation.
            if (instance == null) {
              instance = new global::Lorsalio.Server.MapChunksDirty();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            var list = instance.chunks;
            if (list == null) {
              list = new global::System.Collections.Generic.List<global::Lorsalio.Server.Coord>();
            }
            // Field 1 holds repeated Coord entries, each length-delimited. Keeping the field
            // number lets TryReadFieldHeader consume further headers only while they repeat field
            // 1, so a run of three adjacent Coord entries is read in one pass of this case.
            int oldNum = source.FieldNumber;
            do {
              // StartSubItem reads the length prefix and limits the reader to that many bytes.
              // EndSubItem must receive the same token to restore the outer limit before the next
              // header is read.
              var tokenRef = global::ProtoBuf.ProtoReader.StartSubItem(source);
              // Passing null makes the Coord reader build a fresh object for each entry.
              var elementValue = Read((global::Lorsalio.Server.Coord) null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(tokenRef, source);
              list.Add(elementValue);
            } while (source.TryReadFieldHeader(oldNum));
            continue;
          }
        }
        // Only field numbers without a case get here, because every case ends in continue.
        if (instance == null) {
          instance = new global::Lorsalio.Server.MapChunksDirty();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        // Field numbers this reader does not know are kept in the instance's extension data
        // instead of failing. That way a message from a newer sender survives a read and write
        // round trip. The call requires the type to implement IExtensible.
        source.AppendExtensionData(instance);
      }
      // An empty message yields no field headers, so the object is created here and the method
      // does not return null.
      if (instance == null) {
        instance = new global::Lorsalio.Server.MapChunksDirty();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Writes a MapDataRegion. The instance must be non-null, since GetType is called on it first.
    /// A subclass is rejected because this writer only knows the fields of MapDataRegion itself.
    /// </summary>
    private static void Write(global::Lorsalio.Server.MapDataRegion instance, global::ProtoBuf.ProtoWriter dest) {
      var type = instance.GetType();
      if (type != typeof (global::Lorsalio.Server.MapDataRegion)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Lorsalio.Server.MapDataRegion), type);
      }
      // All four bounds are written on every call, even when zero, as SignedVariant (zigzag). That
      // keeps small negatives short: -1 encodes as 1, 1 as 2 and -3 as 5, each one byte, where a
      // plain varint of a negative int takes ten bytes.
      int val = instance.xMin;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      val = instance.yMin;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      val = instance.xMax;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      val = instance.yMax;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.SignedVariant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      {
        // packedTiles is written unpacked, with one field-5 header per element as a plain varint.
        // A null list writes nothing, and the Read below accepts both this layout and a packed
        // block.
        var list = instance.packedTiles;
        if (list != null) {
          foreach (var val1 in list) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
          }
        }
      }
      {
        var list = instance.fullTiles;
        if (list != null) {
          foreach (var val2 in list) {
            // Each TileData gets its own field-6 header, and StartSubItem and EndSubItem bracket
            // the nested Write so the element goes out as a length-prefixed block.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val2, dest);
            Write(val2, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
          }
        }
      }
      {
        // Each string becomes its own field 7, in list order.
        var list = instance.playerIdTable;
        if (list != null) {
          foreach (var val3 in list) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(val3, dest);
          }
        }
      }
      // Extension data goes after every known field; protobuf readers take fields in any order, so
      // this placement does not change how the message decodes.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a MapDataRegion. If a bound field appears more than once on the wire, each read
    /// overwrites the previous value, so the last one wins.
    /// </summary>
    private static global::Lorsalio.Server.MapDataRegion Read(global::Lorsalio.Server.MapDataRegion instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        int tmp;
        switch (num) {
          case 1:
            if (instance == null) {
              instance = new global::Lorsalio.Server.MapDataRegion();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // The hint must match Write: without it, a zigzag 1 would come back as 1 instead of
            // -1.
            source.Hint(global::ProtoBuf.WireType.SignedVariant);
            tmp = source.ReadInt32();
            instance.xMin = tmp;
            continue;
          case 2:
            if (instance == null) {
              instance = new global::Lorsalio.Server.MapDataRegion();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.Hint(global::ProtoBuf.WireType.SignedVariant);
            tmp = source.ReadInt32();
            instance.yMin = tmp;
            continue;
          case 3:
            if (instance == null) {
              instance = new global::Lorsalio.Server.MapDataRegion();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.Hint(global::ProtoBuf.WireType.SignedVariant);
            tmp = source.ReadInt32();
            instance.xMax = tmp;
            continue;
          case 4:
            if (instance == null) {
              instance = new global::Lorsalio.Server.MapDataRegion();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.Hint(global::ProtoBuf.WireType.SignedVariant);
            tmp = source.ReadInt32();
            instance.yMax = tmp;
            continue;
          case 5: {
            if (instance == null) {
              instance = new global::Lorsalio.Server.MapDataRegion();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            var list = instance.packedTiles;
            if (list == null) {
              list = new global::System.Collections.Generic.List<int>();
            }
            // Field 5 may arrive packed, as one length-delimited block of varints, or unpacked,
            // with one header per value as the Write above produces. The wire type of the current
            // header tells the two forms apart.
            if (source.WireType == global::ProtoBuf.WireType.String) {
              var tokenRef = global::ProtoBuf.ProtoReader.StartSubItem(source);
              // HasSubValue turns false once the packed block's bytes are used up, so a block
              // holding 3, 7 and 9 yields exactly three values.
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                list.Add(source.ReadInt32());
              }
              global::ProtoBuf.ProtoReader.EndSubItem(tokenRef, source);
            } else {
              // In the unpacked form the outer loop has already read the first value's header, so
              // the do/while reads that value before looking for more field-5 headers.
              int oldNum = source.FieldNumber;
              do {
                list.Add(source.ReadInt32());
              } while (source.TryReadFieldHeader(oldNum));
            }
            continue;
          }
          case 6: {
            if (instance == null) {
              instance = new global::Lorsalio.Server.MapDataRegion();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            var list = instance.fullTiles;
            if (list == null) {
              list = new global::System.Collections.Generic.List<global::Lorsalio.Server.TileData>();
            }
            int oldNum = source.FieldNumber;
            do {
              var tokenRef = global::ProtoBuf.ProtoReader.StartSubItem(source);
              // Each TileData is read into a new object through its own overload, bounded by the
              // sub-item started just above.
              var elementValue = Read((global::Lorsalio.Server.TileData) null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(tokenRef, source);
              list.Add(elementValue);
            } while (source.TryReadFieldHeader(oldNum));
            continue;
          }
          case 7: {
            if (instance == null) {
              instance = new global::Lorsalio.Server.MapDataRegion();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            var list = instance.playerIdTable;
            if (list == null) {
              list = new global::System.Collections.Generic.List<string>();
            }
            int oldNum = source.FieldNumber;
            do {
              // ReadString consumes one length-delimited string for each field-7 header.
              list.Add(source.ReadString());
            } while (source.TryReadFieldHeader(oldNum));
            continue;
          }
        }
        // Reached for any field number other than 1 to 7.
        if (instance == null) {
          instance = new global::Lorsalio.Server.MapDataRegion();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      // Creating the object here keeps the result non-null for an empty message.
      if (instance == null) {
        instance = new global::Lorsalio.Server.MapDataRegion();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Writes a MapOverviewRequest. Each Chunk in chunkList becomes a length-delimited field 1, and
    /// a null list writes no field at all.
    /// </summary>
    private static void Write(global::Lorsalio.Server.MapOverviewRequest instance, global::ProtoBuf.ProtoWriter dest) {
      var type = instance.GetType();
      if (type != typeof (global::Lorsalio.Server.MapOverviewRequest)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Lorsalio.Server.MapOverviewRequest), type);
      }
      {
        var list = instance.chunkList;
        if (list != null) {
          foreach (var val1 in list) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val1, dest);
            Write(val1, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
          }
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a MapOverviewRequest. Adjacent field-1 entries are read in one pass of the do/while,
    /// each Chunk through its own overload starting from null.
    /// </summary>
    private static global::Lorsalio.Server.MapOverviewRequest Read(global::Lorsalio.Server.MapOverviewRequest instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
              instance = new global::Lorsalio.Server.MapOverviewRequest();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            var list = instance.chunkList;
            if (list == null) {
              list = new global::System.Collections.Generic.List<global::Lorsalio.Server.Chunk>();
            }
            int oldNum = source.FieldNumber;
            do {
              var tokenRef = global::ProtoBuf.ProtoReader.StartSubItem(source);
              var elementValue = Read((global::Lorsalio.Server.Chunk) null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(tokenRef, source);
              list.Add(elementValue);
            } while (source.TryReadFieldHeader(oldNum));
            continue;
          }
        }
        // Only unknown field numbers reach this point.
        if (instance == null) {
          instance = new global::Lorsalio.Server.MapOverviewRequest();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      if (instance == null) {
        instance = new global::Lorsalio.Server.MapOverviewRequest();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Writes a MapOverviewResponse. Each MapChunkOverview becomes a length-delimited field 1,
    /// followed by messageId as field 2.
    /// </summary>
    private static void Write(global::Lorsalio.Server.MapOverviewResponse instance, global::ProtoBuf.ProtoWriter dest) {
      var type = instance.GetType();
      if (type != typeof (global::Lorsalio.Server.MapOverviewResponse)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Lorsalio.Server.MapOverviewResponse), type);
      }
      {
        var list = instance.chunkData;
        if (list != null) {
          foreach (var val1 in list) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val1, dest);
            Write(val1, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
          }
        }
      }
      {
        // messageId is skipped when zero, so the reader then makes no assignment for field 2. Any
        // other value takes exactly four bytes because the wire type is Fixed32, so 5 and
        // 2,000,000 cost the same.
        int val = instance.messageId;
        if (val != default(int)) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a MapOverviewResponse, taking chunk overviews from field 1 and messageId from field 2.
    /// </summary>
    private static global::Lorsalio.Server.MapOverviewResponse Read(global::Lorsalio.Server.MapOverviewResponse instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
              instance = new global::Lorsalio.Server.MapOverviewResponse();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            var list = instance.chunkData;
            if (list == null) {
              list = new global::System.Collections.Generic.List<global::Lorsalio.Server.MapChunkOverview>();
            }
            int oldNum = source.FieldNumber;
            do {
              var tokenRef = global::ProtoBuf.ProtoReader.StartSubItem(source);
              var elementValue = Read((global::Lorsalio.Server.MapChunkOverview) null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(tokenRef, source);
              list.Add(elementValue);
            } while (source.TryReadFieldHeader(oldNum));
            continue;
          }
          case 2: {
            if (instance == null) {
              instance = new global::Lorsalio.Server.MapOverviewResponse();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // The Fixed32 hint matches Write, so four little-endian bytes are read instead of a
            // varint.
            source.Hint(global::ProtoBuf.WireType.Fixed32);
            int tmp = source.ReadInt32();
            instance.messageId = tmp;
            continue;
          }
        }
        if (instance == null) {
          instance = new global::Lorsalio.Server.MapOverviewResponse();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      if (instance == null) {
        instance = new global::Lorsalio.Server.MapOverviewResponse();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Writes a MapTileReports: an optional nested location, repeated nested reports and a page
    /// total.
    /// </summary>
    private static void Write(global::Lorsalio.Server.MapTileReports instance, global::ProtoBuf.ProtoWriter dest) {
      var type = instance.GetType();
      if (type != typeof (global::Lorsalio.Server.MapTileReports)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Lorsalio.Server.MapTileReports), type);
      }
      {
        // location is a single nested message. It is omitted when null; otherwise it is written
        // through its own overload inside a length-delimited field 1.
        var obj = instance.location;
        if (obj != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
          Write(obj, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
        }
      }
      {
        var list = instance.reports;
        if (list != null) {
          foreach (var val1 in list) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val1, dest);
            Write(val1, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
          }
        }
      }
      {
        // pageTotal is written even when zero, as a plain varint, so 0 to 127 take one byte.
        int val = instance.pageTotal;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::Lorsalio.Server.MapTileReports Read(global::Lorsalio.Server.MapTileReports instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
              instance = new global::Lorsalio.Server.MapTileReports();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // The current location is passed to its reader, so a second field 1 on the wire merges
            // into the existing object rather than starting a new one. Only a non-null result is
            // stored.
            var tmp = instance.location;
            var tokenRef = global::ProtoBuf.ProtoReader.StartSubItem(source);
            var newVal = Read(tmp, source);
            global::ProtoBuf.ProtoReader.EndSubItem(tokenRef, source);
            {
              if (newVal != null) {
                instance.location = newVal;
              }
            }
            continue;
          }
          case 2: {
            if (instance == null) {
              instance = new global::Lorsalio.Server.MapTileReports();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            var list = instance.reports;
            if (list == null) {
              list = new global::System.Collections.Generic.List<global::Lorsalio.Server.Report>();
            }
            int oldNum = source.FieldNumber;
            do {
              var tokenRef = global::ProtoBuf.ProtoReader.StartSubItem(source);
              var elementValue = Read((global::Lorsalio.Server.Report) null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(tokenRef, source);
              list.Add(elementValue);
            } while (source.TryReadFieldHeader(oldNum));
            continue;
          }
          case 3: {
            if (instance == null) {
              instance = new global::Lorsalio.Server.MapTileReports();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // No hint is given, which matches the plain Variant used by Write.
            int tmp = source.ReadInt32();
            instance.pageTotal = tmp;
            continue;
          }
        }
        if (instance == null) {
          instance = new global::Lorsalio.Server.MapTileReports();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      if (instance == null) {
        instance = new global::Lorsalio.Server.MapTileReports();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Writes a ModifyEquipment: an optional string id and a slot that is always present.
    /// </summary>
    private static void Write(global::Lorsalio.Server.ModifyEquipment instance, global::ProtoBuf.ProtoWriter dest) {
      var type = instance.GetType();
      if (type != typeof (global::Lorsalio.Server.ModifyEquipment)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Lorsalio.Server.ModifyEquipment), type);
      }
      {
        // equipmentId is omitted when null or empty, so the two cases look the same on the wire
        // and Read then leaves the field unassigned.
        var val = instance.equipmentId;
        if (val != null && val != "") {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(val, dest);
        }
      }
      {
        // slot is always written zigzag-encoded, so a slot of -1 costs one byte.
        int val = instance.slot;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::Lorsalio.Server.ModifyEquipment Read(global::Lorsalio.Server.ModifyEquipment instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (instance == null) {
              instance = new global::Lorsalio.Server.ModifyEquipment();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // equipmentId is replaced only when the reader returns a non-null string.
            var tmp = source.ReadString();
            if (tmp != null) {
              instance.equipmentId = tmp;
            }
            continue;
          }
          case 2: {
            if (instance == null) {
              instance = new global::Lorsalio.Server.ModifyEquipment();
              global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // The SignedVariant hint decodes the zigzag form that Write produces for slot.
            source.Hint(global::ProtoBuf.WireType.SignedVariant);
            int tmp = source.ReadInt32();
            instance.slot = tmp;
            continue;
          }
        }
        if (instance == null) {
          instance = new global::Lorsalio.Server.ModifyEquipment();
          global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        source.AppendExtensionData(instance);
      }
      if (instance == null) {
        instance = new global::Lorsalio.Server.ModifyEquipment();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Writes a MonsterDefinition: three ints always written as plain varints, three lists of
    /// nested messages and two lists of ints. Each list element gets its own header, and a null
    /// list is skipped.
    /// </summary>
    private static void Write(global::Lorsalio.Server.MonsterDefinition instance, global::ProtoBuf.ProtoWriter dest) {
      var type = instance.GetType();
      if (type != typeof (global::Lorsalio.Server.MonsterDefinition)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Lorsalio.Server.MonsterDefinition), type);
      }
      {
        // uniqueId is written even when zero, unlike messageId in MapOverviewResponse.
        int val = instance.uniqueId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      {
        // Each label element is written through the overload for its element type, which decides
        // that element's own fields.
        var list = instance.label;
        if (list != null) {
          foreach (var val1 in list) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val1, dest);
            Write(val1, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
          }
        }
      }
      {
        // rarity and type are plain varints, so values from 0 to 127 take one byte and 300 takes
        // two.
        int val = instance.rarity;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      {
        int val = instance.type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
      }
      {
        // stat elements go out as length-delimited field 5, one header per element, in list order.
        var list = instance.stat;
        if (list != null) {
          foreach (var val1 in list) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val1, dest);
            Write(val1, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
          }
        }
      }
      {
        // image elements go out the same way as field 6.
        var list = instance.image;
        if (list != null) {
          foreach (var val1 in list) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val1, dest);
            Write(val1, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
          }
        }
      }
      {
        var list = instance.skill;
        if (list != null) {
          foreach (var val1 in list) {
            // Skills are plain varints, so no reader of fields 7 and 8 may hint SignedVariant.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
          }
        }
      }
      {
        // skillUnlock is written unpacked like skill, with one field-8 header per entry, so
        // entries appear on the wire in list order.
        var list = instance.skillUnlock;
        if (list != null) {
          foreach (var val1 in list) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
          }
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
  }
}
