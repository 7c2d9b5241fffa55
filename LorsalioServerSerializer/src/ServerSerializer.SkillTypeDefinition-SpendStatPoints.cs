/*
 * Converts several game-server message types to and from the protobuf wire format, with one
 * hand-written Write and Read pair per type plus a Read for SkillTypeDefinition. Each Write emits
 * known fields by number, nesting child messages as length-prefixed sub-items, then appends any
 * stored unknown fields. Each Read loops over field headers, creates the target object only when
 * it first needs one, dispatches on the field number and keeps unrecognised fields as extension
 * data. Reads of nested messages open a sub-item, call the matching Read and close the sub-item
 * with the same token, so every StartSubItem must be paired with its EndSubItem.
 */
#pragma warning disable CS0612, CS0618, CS1570, CS1591, CS8981
namespace Lorsalio
{
  public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Fills a SkillTypeDefinition from the reader, or creates one if instance is null. Fields are
    /// handled in whatever order they arrive on the wire. Passing an existing object merges into
    /// it: fields absent from the stream keep their current values.
    /// </summary>
    private static global::Lorsalio.Server.SkillTypeDefinition Read(global::Lorsalio.Server.SkillTypeDefinition instance, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      // ReadFieldHeader returns 0 once the current message or sub-item has no more fields, which
      // ends the loop. Any positive number is routed to a case or to the default branch.
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
          {
            // The object is created lazily and registered with the reader through NoteObject, so
            // the reader can track it. Every branch repeats this check because any field may be
            // the first one read.
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SkillTypeDefinition(), source); }
            // The hint tells the reader to zigzag-decode the varint. For example, a stored 3
            // becomes -2 and a stored 4 becomes 2. The writer must use SignedVariant for this
            // field as well, or the values decode wrongly.
            source.Hint(global::ProtoBuf.WireType.SignedVariant);
            instance.type = source.ReadInt32();
            break;
          }
        case 2:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SkillTypeDefinition(), source); }
            var oldVal = instance.image;
            // Items are appended to the existing list when there is one, so repeated reads into
            // the same object add items rather than replace them.
            var alw = oldVal ?? new global::System.Collections.Generic.List<global::Lorsalio.Server.Image>();
            // The current field number is saved so the loop below only consumes further headers
            // with that same number.
            int fld = source.FieldNumber;
            do {
              // Each image is a length-delimited nested message. The token marks its boundary, and
              // the same token must be handed to EndSubItem afterwards.
              var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
              // Passing null makes the nested Read build a fresh Image for every element instead
              // of merging into an earlier one.
              var item = Read((global::Lorsalio.Server.Image)null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(token, source);
              alw.Add(item);
            } while(source.TryReadFieldHeader(fld));
            break;
          }
        default:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SkillTypeDefinition(), source); }
            // Unknown field numbers are kept on the instance rather than skipped, so a later Write
            // can emit them again unchanged.
            source.AppendExtensionData(instance); break;
          }
        case 0: if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SkillTypeDefinition(), source); }
            return instance;
      }
      // This is reached when the stream held no fields at all, so even an empty message yields a
      // registered, non-null object.
      if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SkillTypeDefinition(), source); }
      return instance;
    }

    /// <summary>
    /// Serialises a SnapshotBattleLog. It is restricted to exactly that type: when a subclass is
    /// passed, ThrowUnexpectedSubtype is called with the expected and actual types before any field
    /// is written.
    /// </summary>
    private static void Write(global::Lorsalio.Server.SnapshotBattleLog instance, global::ProtoBuf.ProtoWriter dest)
    { if(instance.GetType() != typeof(global::Lorsalio.Server.SnapshotBattleLog)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SnapshotBattleLog), instance.GetType());
      {   // reportId (string field 1)
        var tmp = instance.reportId;
        // A null string emits no field at all. A reader then keeps whatever value its target
        // already had, so null and absent look the same on the wire.
        if (tmp != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
        }
      }
      {   // battleLogHash (string field 2)
        var tmp = instance.battleLogHash;
        if (tmp != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
        }
      }
      // Unknown fields captured by the default branch of Read are written after the known fields,
      // which preserves them across a read and write round trip.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Builds or merges a SnapshotBattleLog. If field 1 or 2 appears more than once, the last value
    /// read wins.
    /// </summary>
    private static global::Lorsalio.Server.SnapshotBattleLog Read(global::Lorsalio.Server.SnapshotBattleLog instance, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotBattleLog(), source); }
            var tmp = source.ReadString();
            // A null result leaves the current reportId in place rather than clearing it.
            if (tmp != null) instance.reportId = tmp;
            break;
          }
        case 2:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotBattleLog(), source); }
            var tmp = source.ReadString();
            if (tmp != null) instance.battleLogHash = tmp;
            break;
          }
        default:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotBattleLog(), source); }
            source.AppendExtensionData(instance); break;
          }
        case 0: if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotBattleLog(), source); }
            return instance;
      }
      if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotBattleLog(), source); }
      return instance;
    }

    /// <summary>
    /// Writes the single logSnapshotHash string as field 1, omitted when null, followed by any
    /// extension data.
    /// </summary>
    private static void Write(global::Lorsalio.Server.SnapshotBattleLogResult instance, global::ProtoBuf.ProtoWriter dest)
    { if(instance.GetType() != typeof(global::Lorsalio.Server.SnapshotBattleLogResult)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SnapshotBattleLogResult), instance.GetType());
      {   // logSnapshotHash (string field 1)
        var tmp = instance.logSnapshotHash;
        if (tmp != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a SnapshotBattleLogResult. Field 1 sets logSnapshotHash, and every other number is
    /// kept as extension data.
    /// </summary>
    private static global::Lorsalio.Server.SnapshotBattleLogResult Read(global::Lorsalio.Server.SnapshotBattleLogResult instance, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotBattleLogResult(), source); }
            var tmp = source.ReadString();
            if (tmp != null) instance.logSnapshotHash = tmp;
            break;
          }
        default:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotBattleLogResult(), source); }
            source.AppendExtensionData(instance); break;
          }
        case 0: if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotBattleLogResult(), source); }
            return instance;
      }
      if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotBattleLogResult(), source); }
      return instance;
    }

    /// <summary>
    /// Writes cardHash as field 1 when it is non-null, then the extension data.
    /// </summary>
    private static void Write(global::Lorsalio.Server.SnapshotCard instance, global::ProtoBuf.ProtoWriter dest)
    { if(instance.GetType() != typeof(global::Lorsalio.Server.SnapshotCard)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SnapshotCard), instance.GetType());
      {   // cardHash (string field 1)
        var tmp = instance.cardHash;
        if (tmp != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a SnapshotCard. A null string from the reader leaves cardHash unchanged.
    /// </summary>
    private static global::Lorsalio.Server.SnapshotCard Read(global::Lorsalio.Server.SnapshotCard instance, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotCard(), source); }
            var tmp = source.ReadString();
            if (tmp != null) instance.cardHash = tmp;
            break;
          }
        default:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotCard(), source); }
            source.AppendExtensionData(instance); break;
          }
        case 0: if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotCard(), source); }
            return instance;
      }
      if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotCard(), source); }
      return instance;
    }

    /// <summary>
    /// Writes cardSnapshotHash as field 1 when it is non-null, then the extension data.
    /// </summary>
    private static void Write(global::Lorsalio.Server.SnapshotCardResult instance, global::ProtoBuf.ProtoWriter dest)
    { if(instance.GetType() != typeof(global::Lorsalio.Server.SnapshotCardResult)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SnapshotCardResult), instance.GetType());
      {   // cardSnapshotHash (string field 1)
        var tmp = instance.cardSnapshotHash;
        if (tmp != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a SnapshotCardResult. An empty stream still returns a new, registered object.
    /// </summary>
    private static global::Lorsalio.Server.SnapshotCardResult Read(global::Lorsalio.Server.SnapshotCardResult instance, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotCardResult(), source); }
            var tmp = source.ReadString();
            if (tmp != null) instance.cardSnapshotHash = tmp;
            break;
          }
        default:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotCardResult(), source); }
            source.AppendExtensionData(instance); break;
          }
        case 0: if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotCardResult(), source); }
            return instance;
      }
      if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotCardResult(), source); }
      return instance;
    }

    /// <summary>
    /// Writes the four region bounds as fields 1 to 4. There is no default-value check, so all four
    /// are always emitted, even when they are zero.
    /// </summary>
    private static void Write(global::Lorsalio.Server.SnapshotRegion instance, global::ProtoBuf.ProtoWriter dest)
    { if(instance.GetType() != typeof(global::Lorsalio.Server.SnapshotRegion)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SnapshotRegion), instance.GetType());
      {   // xMin (int32 field 1)
        var tmp = instance.xMin;
        // SignedVariant zigzag-encodes the value so negatives stay short: xMin = -3 is stored as
        // 5, and 2 is stored as 4.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
      }
      {   // yMin (int32 field 2)
        var tmp = instance.yMin;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
      }
      {   // xMax (int32 field 3)
        var tmp = instance.xMax;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
      }
      {   // yMax (int32 field 4)
        var tmp = instance.yMax;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.SignedVariant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a SnapshotRegion. Any bound missing from the stream keeps its existing value, which
    /// for a freshly created object is whatever its constructor leaves.
    /// </summary>
    private static global::Lorsalio.Server.SnapshotRegion Read(global::Lorsalio.Server.SnapshotRegion instance, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotRegion(), source); }
            // Each bound is hinted as SignedVariant to match how Write encodes it. Dropping the
            // hint would decode a stored 5 as 5 instead of -3.
            source.Hint(global::ProtoBuf.WireType.SignedVariant);
            instance.xMin = source.ReadInt32();
            break;
          }
        case 2:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotRegion(), source); }
            source.Hint(global::ProtoBuf.WireType.SignedVariant);
            instance.yMin = source.ReadInt32();
            break;
          }
        case 3:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotRegion(), source); }
            source.Hint(global::ProtoBuf.WireType.SignedVariant);
            instance.xMax = source.ReadInt32();
            break;
          }
        case 4:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotRegion(), source); }
            source.Hint(global::ProtoBuf.WireType.SignedVariant);
            instance.yMax = source.ReadInt32();
            break;
          }
        default:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotRegion(), source); }
            source.AppendExtensionData(instance); break;
          }
        case 0: if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotRegion(), source); }
            return instance;
      }
      if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotRegion(), source); }
      return instance;
    }

    /// <summary>
    /// Writes regionSnapshotHash as field 1 when it is non-null, then the extension data.
    /// </summary>
    private static void Write(global::Lorsalio.Server.SnapshotRegionResult instance, global::ProtoBuf.ProtoWriter dest)
    { if(instance.GetType() != typeof(global::Lorsalio.Server.SnapshotRegionResult)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SnapshotRegionResult), instance.GetType());
      {   // regionSnapshotHash (string field 1)
        var tmp = instance.regionSnapshotHash;
        if (tmp != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a SnapshotRegionResult. Field 1 is the only known field.
    /// </summary>
    private static global::Lorsalio.Server.SnapshotRegionResult Read(global::Lorsalio.Server.SnapshotRegionResult instance, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotRegionResult(), source); }
            var tmp = source.ReadString();
            if (tmp != null) instance.regionSnapshotHash = tmp;
            break;
          }
        default:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotRegionResult(), source); }
            source.AppendExtensionData(instance); break;
          }
        case 0: if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotRegionResult(), source); }
            return instance;
      }
      if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotRegionResult(), source); }
      return instance;
    }

    /// <summary>
    /// Writes squadId as field 1 when it is non-null, then the extension data.
    /// </summary>
    private static void Write(global::Lorsalio.Server.SnapshotSquad instance, global::ProtoBuf.ProtoWriter dest)
    { if(instance.GetType() != typeof(global::Lorsalio.Server.SnapshotSquad)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SnapshotSquad), instance.GetType());
      {   // squadId (string field 1)
        var tmp = instance.squadId;
        if (tmp != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a SnapshotSquad. A repeated field 1 overwrites the earlier squadId.
    /// </summary>
    private static global::Lorsalio.Server.SnapshotSquad Read(global::Lorsalio.Server.SnapshotSquad instance, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotSquad(), source); }
            var tmp = source.ReadString();
            if (tmp != null) instance.squadId = tmp;
            break;
          }
        default:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotSquad(), source); }
            source.AppendExtensionData(instance); break;
          }
        case 0: if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotSquad(), source); }
            return instance;
      }
      if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotSquad(), source); }
      return instance;
    }

    /// <summary>
    /// Writes squadSnapshotHash as field 1 when it is non-null, then the extension data.
    /// </summary>
    private static void Write(global::Lorsalio.Server.SnapshotSquadResult instance, global::ProtoBuf.ProtoWriter dest)
    { if(instance.GetType() != typeof(global::Lorsalio.Server.SnapshotSquadResult)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SnapshotSquadResult), instance.GetType());
      {   // squadSnapshotHash (string field 1)
        var tmp = instance.squadSnapshotHash;
        if (tmp != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a SnapshotSquadResult. Unknown numbers are appended as extension data.
    /// </summary>
    private static global::Lorsalio.Server.SnapshotSquadResult Read(global::Lorsalio.Server.SnapshotSquadResult instance, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotSquadResult(), source); }
            var tmp = source.ReadString();
            if (tmp != null) instance.squadSnapshotHash = tmp;
            break;
          }
        default:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotSquadResult(), source); }
            source.AppendExtensionData(instance); break;
          }
        case 0: if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotSquadResult(), source); }
            return instance;
      }
      if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SnapshotSquadResult(), source); }
      return instance;
    }

    /// <summary>
    /// Writes a Speedup. Its type field is always emitted with zigzag encoding, even when it is
    /// zero.
    /// </summary>
    private static void Write(global::Lorsalio.Server.Speedup instance, global::ProtoBuf.ProtoWriter dest)
    { if(instance.GetType() != typeof(global::Lorsalio.Server.Speedup)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Speedup), instance.GetType());
      {   // type (int32 field 1)
        var tmp = instance.type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a Speedup. Besides the top level, this also runs as the nested call made by
    /// SpeedupMonsterProduction for its field 2, inside that sub-item's boundary.
    /// </summary>
    private static global::Lorsalio.Server.Speedup Read(global::Lorsalio.Server.Speedup instance, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.Speedup(), source); }
            source.Hint(global::ProtoBuf.WireType.SignedVariant);
            // The SignedVariant hint above matches the writer, so a stored 1 decodes to -1.
            instance.type = source.ReadInt32();
            break;
          }
        default:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.Speedup(), source); }
            source.AppendExtensionData(instance); break;
          }
        case 0: if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.Speedup(), source); }
            return instance;
      }
      if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.Speedup(), source); }
      return instance;
    }

    /// <summary>
    /// Writes a SpeedupCrafting. speedupType is always written with zigzag encoding, but amount
    /// uses a plain varint and is skipped when zero.
    /// </summary>
    private static void Write(global::Lorsalio.Server.SpeedupCrafting instance, global::ProtoBuf.ProtoWriter dest)
    { if(instance.GetType() != typeof(global::Lorsalio.Server.SpeedupCrafting)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SpeedupCrafting), instance.GetType());
      {   // speedupType (int32 field 1)
        var tmp = instance.speedupType;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
      }
      {   // amount (int32 field 2)
        var tmp = instance.amount;
        // A zero amount produces no bytes, and a reader then keeps its existing amount. With a
        // plain varint, 5 takes one byte, while a negative such as -1 is sign-extended and takes
        // ten bytes.
        if (tmp != default(int)) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a SpeedupCrafting. Field 1 is hinted as zigzag, and field 2 is not.
    /// </summary>
    private static global::Lorsalio.Server.SpeedupCrafting Read(global::Lorsalio.Server.SpeedupCrafting instance, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SpeedupCrafting(), source); }
            source.Hint(global::ProtoBuf.WireType.SignedVariant);
            instance.speedupType = source.ReadInt32();
            break;
          }
        case 2:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SpeedupCrafting(), source); }
            // No hint is given here, so the value is decoded according to the wire type in its
            // header. This matches the plain Variant that Write uses for amount.
            instance.amount = source.ReadInt32();
            break;
          }
        default:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SpeedupCrafting(), source); }
            source.AppendExtensionData(instance); break;
          }
        case 0: if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SpeedupCrafting(), source); }
            return instance;
      }
      if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SpeedupCrafting(), source); }
      return instance;
    }

    /// <summary>
    /// Writes a SpeedupMonsterProduction: an id string, a nested Speedup message and an amount that
    /// is omitted when zero.
    /// </summary>
    private static void Write(global::Lorsalio.Server.SpeedupMonsterProduction instance, global::ProtoBuf.ProtoWriter dest)
    { if(instance.GetType() != typeof(global::Lorsalio.Server.SpeedupMonsterProduction)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SpeedupMonsterProduction), instance.GetType());
      {   // id (string field 1)
        var tmp = instance.id;
        if (tmp != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
        }
      }
      {   // speedup (.Lorsalio.Server.Speedup field 2)
        var tmp = instance.speedup;
        if (tmp != null) {
          // A nested message uses the length-delimited String wire type, with the Speedup's own
          // fields written inside the sub-item.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
          // StartSubItem opens the length-prefixed region, and the matching EndSubItem closes it
          // with the returned token. Writing outside that pair would corrupt the length prefix.
          var token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
          Write(tmp, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      {   // amount (int32 field 3)
        var tmp = instance.amount;
        if (tmp != default(int)) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a SpeedupMonsterProduction, merging into an existing object when one is passed in.
    /// </summary>
    private static global::Lorsalio.Server.SpeedupMonsterProduction Read(global::Lorsalio.Server.SpeedupMonsterProduction instance, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SpeedupMonsterProduction(), source); }
            var tmp = source.ReadString();
            if (tmp != null) instance.id = tmp;
            break;
          }
        case 2:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SpeedupMonsterProduction(), source); }
            // The existing speedup is passed to the nested Read, so a field 2 that appears twice
            // merges into the same Speedup object instead of replacing it.
            var tmp = instance.speedup;
            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            var speedup = Read(tmp, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            // The nested Read returns a non-null object whenever it runs, so this assignment
            // stores either the merged object or a newly created one.
            if (speedup != null) instance.speedup = speedup;
            break;
          }
        case 3:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SpeedupMonsterProduction(), source); }
            // Read without a hint, matching the plain varint used by Write for amount.
            instance.amount = source.ReadInt32();
            break;
          }
        default:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SpeedupMonsterProduction(), source); }
            source.AppendExtensionData(instance); break;
          }
        case 0: if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SpeedupMonsterProduction(), source); }
            return instance;
      }
      if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SpeedupMonsterProduction(), source); }
      return instance;
    }

    /// <summary>
    /// Writes a SpendStatPoints: cardId as field 1, then each stat as its own field-2 nested
    /// message, then the extension data.
    /// </summary>
    private static void Write(global::Lorsalio.Server.SpendStatPoints instance, global::ProtoBuf.ProtoWriter dest)
    { if(instance.GetType() != typeof(global::Lorsalio.Server.SpendStatPoints)) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SpendStatPoints), instance.GetType());
      {   // cardId (string field 1)
        var tmp = instance.cardId;
        if (tmp != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
        }
      }
      {
      var tmp = instance.stats;
      // A null list and an empty list both emit nothing for field 2, so a reader cannot tell them
      // apart.
      if (tmp != null) {
        // field 2 is repeated .Lorsalio.Server.Stat
        var arr = tmp;
        foreach (var tmp1 in arr) {
          // Each element gets its own header, so three stats produce three field-2 entries rather
          // than one packed block.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
          var token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp1, dest);
          Write(tmp1, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a SpendStatPoints. cardId comes from field 1, and field 2 entries are collected as
    /// Stat items.
    /// </summary>
    private static global::Lorsalio.Server.SpendStatPoints Read(global::Lorsalio.Server.SpendStatPoints instance, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      switch(fieldNumber)
      {
        case 1:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SpendStatPoints(), source); }
            var tmp = source.ReadString();
            if (tmp != null) instance.cardId = tmp;
            break;
          }
        case 2:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SpendStatPoints(), source); }
            var oldVal = instance.stats;
            // An existing stats list is appended to rather than cleared, so reading into a
            // populated object adds to its items.
            var alw = oldVal ?? new global::System.Collections.Generic.List<global::Lorsalio.Server.Stat>();
            // The number saved here lets the loop below keep consuming stats for as long as the
            // next header is also field 2.
            int fld = source.FieldNumber;
            do {
              var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
              // A null argument makes a new Stat for every element, each read within its own
              // sub-item bounds.
              var item = Read((global::Lorsalio.Server.Stat)null, source);
              global::ProtoBuf.ProtoReader.EndSubItem(token, source);
              alw.Add(item);
            } while(source.TryReadFieldHeader(fld));
            break;
          }
        default:
          {
            if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SpendStatPoints(), source); }
            source.AppendExtensionData(instance); break;
          }
        case 0: if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SpendStatPoints(), source); }
            return instance;
      }
      // Reached for an empty message, so the caller always receives a registered, non-null object.
      if(instance == null) { global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.SpendStatPoints(), source); }
      return instance;
    }
  }
}

#pragma warning restore CS0612, CS0618, CS1570, CS1591, CS8981
