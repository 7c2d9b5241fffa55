/*
 * Converts a set of Lorsalio.Server message types to and from the protobuf wire format using
 * protobuf-net's ProtoReader and ProtoWriter, as part of a partial TypeModel. Each Write rejects
 * derived runtime types, emits its known fields in ascending field-number order while skipping
 * some default values, and ends with any unknown fields kept from an earlier read. Each Read loops
 * over field headers until the reader reports the end of the current message, creates its target
 * lazily, and routes unrecognised field numbers into extension data so a later Write can send them
 * on. Nested and repeated messages call the matching Read or Write overload between StartSubItem
 * and EndSubItem. The same reader or writer is threaded through those nested calls, so every
 * StartSubItem must be closed by its own EndSubItem before the parent carries on.
 */
namespace Lorsalio {
  public sealed partial class ServerSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// obj is either null or an existing instance to merge into. Fields are handled in whatever
    /// order the stream presents them, and the same instance, or a newly created one, is returned.
    /// </summary>
    private static Lorsalio.Server.CalculateStartingStatsResponse Read(Lorsalio.Server.CalculateStartingStatsResponse obj, ProtoBuf.ProtoReader reader) {
      int num;
      // ReadFieldHeader yields the next field number and returns zero once the current message or
      // bounded sub-item has no more bytes, which ends the loop.
      while((num = reader.ReadFieldHeader()) > 0) {
        string str;
        switch(num) {
          // Field numbers this reader does not know are stored as extension data on the object
          // rather than discarded, so writing the object back out can still include them.
          default:
            {
              // The instance is created only once the first field arrives, and every case repeats
              // this check. NoteObject registers the new instance with the reader before any of
              // its fields are set.
              if(obj == null) {
                Lorsalio.Server.CalculateStartingStatsResponse newObj = new Lorsalio.Server.CalculateStartingStatsResponse();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              reader.AppendExtensionData(obj);
              break;
            }
          case 1:
            {
              if(obj == null) {
                Lorsalio.Server.CalculateStartingStatsResponse newObj = new Lorsalio.Server.CalculateStartingStatsResponse();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              // Only a non-null string replaces the field. If field 1 appears more than once, each
              // occurrence overwrites the previous value, so the last one wins.
              str = reader.ReadString();
              if(str != null) {
                obj.cardId = str;
              }
              break;
            }
          case 2:
            {
              if(obj == null) {
                Lorsalio.Server.CalculateStartingStatsResponse newObj = new Lorsalio.Server.CalculateStartingStatsResponse();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              // A repeated Stat field starts from the list already held by obj, so merging into an
              // existing instance appends to the entries it already has.
              System.Collections.Generic.List<Lorsalio.Server.Stat> baseValues = obj.baseValues;
              if(baseValues == null) {
                baseValues = new System.Collections.Generic.List<Lorsalio.Server.Stat>();
              }

              // The field number is kept so that the do/while loop can consume a whole run of
              // consecutive entries with that number. For example, three field-2 entries followed
              // by field 3 run the loop three times. TryReadFieldHeader then declines field 3, and
              // the outer ReadFieldHeader picks it up.
              int field = reader.FieldNumber;
              do {
                System.Collections.Generic.List<Lorsalio.Server.Stat> list = baseValues;
                // StartSubItem reads the entry's length prefix and limits the nested Read to those
                // bytes. EndSubItem restores the outer message's limit, so the two calls must stay
                // paired around every nested Read.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // Passing null makes the Stat overload build a fresh instance for each entry
                // rather than merging entries into one object.
                Lorsalio.Server.Stat newObj = Read((Lorsalio.Server.Stat)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                list.Add(newObj);
              }
              while(reader.TryReadFieldHeader(field));
              break;
            }
          case 3:
            {
              if(obj == null) {
                Lorsalio.Server.CalculateStartingStatsResponse newObj = new Lorsalio.Server.CalculateStartingStatsResponse();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              // Fields 3 to 8 follow the same pattern as field 2, each appending to its own Stat
              // list. Only the field number decides which list an entry joins.
              System.Collections.Generic.List<Lorsalio.Server.Stat> researchBonus = obj.researchBonus;
              if(researchBonus == null) {
                researchBonus = new System.Collections.Generic.List<Lorsalio.Server.Stat>();
              }

              int field = reader.FieldNumber;
              do {
                System.Collections.Generic.List<Lorsalio.Server.Stat> list = researchBonus;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                Lorsalio.Server.Stat newObj = Read((Lorsalio.Server.Stat)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                list.Add(newObj);
              }
              while(reader.TryReadFieldHeader(field));
              break;
            }
          case 4:
            {
              if(obj == null) {
                Lorsalio.Server.CalculateStartingStatsResponse newObj = new Lorsalio.Server.CalculateStartingStatsResponse();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              System.Collections.Generic.List<Lorsalio.Server.Stat> affinityBonus = obj.affinityBonus;
              if(affinityBonus == null) {
                affinityBonus = new System.Collections.Generic.List<Lorsalio.Server.Stat>();
              }

              int field = reader.FieldNumber;
              do {
                System.Collections.Generic.List<Lorsalio.Server.Stat> list = affinityBonus;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                Lorsalio.Server.Stat newObj = Read((Lorsalio.Server.Stat)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                list.Add(newObj);
              }
              while(reader.TryReadFieldHeader(field));
              break;
            }
          case 5:
            {
              if(obj == null) {
                Lorsalio.Server.CalculateStartingStatsResponse newObj = new Lorsalio.Server.CalculateStartingStatsResponse();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              System.Collections.Generic.List<Lorsalio.Server.Stat> sameRaceBonus = obj.sameRaceBonus;
              if(sameRaceBonus == null) {
                sameRaceBonus = new System.Collections.Generic.List<Lorsalio.Server.Stat>();
              }

              int field = reader.FieldNumber;
              do {
                System.Collections.Generic.List<Lorsalio.Server.Stat> list = sameRaceBonus;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                Lorsalio.Server.Stat newObj = Read((Lorsalio.Server.Stat)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                list.Add(newObj);
              }
              while(reader.TryReadFieldHeader(field));
              break;
            }
          case 6:
            {
              if(obj == null) {
                Lorsalio.Server.CalculateStartingStatsResponse newObj = new Lorsalio.Server.CalculateStartingStatsResponse();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              System.Collections.Generic.List<Lorsalio.Server.Stat> skillBonus = obj.skillBonus;
              if(skillBonus == null) {
                skillBonus = new System.Collections.Generic.List<Lorsalio.Server.Stat>();
              }

              int field = reader.FieldNumber;
              do {
                System.Collections.Generic.List<Lorsalio.Server.Stat> list = skillBonus;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                Lorsalio.Server.Stat newObj = Read((Lorsalio.Server.Stat)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                list.Add(newObj);
              }
              while(reader.TryReadFieldHeader(field));
              break;
            }
          case 7:
            {
              if(obj == null) {
                Lorsalio.Server.CalculateStartingStatsResponse newObj = new Lorsalio.Server.CalculateStartingStatsResponse();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              System.Collections.Generic.List<Lorsalio.Server.Stat> statBonus = obj.statBonus;
              if(statBonus == null) {
                statBonus = new System.Collections.Generic.List<Lorsalio.Server.Stat>();
              }

              int field = reader.FieldNumber;
              do {
                System.Collections.Generic.List<Lorsalio.Server.Stat> list = statBonus;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                Lorsalio.Server.Stat newObj = Read((Lorsalio.Server.Stat)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                list.Add(newObj);
              }
              while(reader.TryReadFieldHeader(field));
              break;
            }
          case 8:
            {
              if(obj == null) {
                Lorsalio.Server.CalculateStartingStatsResponse newObj = new Lorsalio.Server.CalculateStartingStatsResponse();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              System.Collections.Generic.List<Lorsalio.Server.Stat> totalValues = obj.totalValues;
              if(totalValues == null) {
                totalValues = new System.Collections.Generic.List<Lorsalio.Server.Stat>();
              }

              int field = reader.FieldNumber;
              do {
                System.Collections.Generic.List<Lorsalio.Server.Stat> list = totalValues;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                Lorsalio.Server.Stat newObj = Read((Lorsalio.Server.Stat)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                list.Add(newObj);
              }
              while(reader.TryReadFieldHeader(field));
              break;
            }
          case 9:
            {
              if(obj == null) {
                Lorsalio.Server.CalculateStartingStatsResponse newObj = new Lorsalio.Server.CalculateStartingStatsResponse();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              // No hint is given here, so the value is decoded according to the wire type in the
              // header. A plain varint is taken as written, with no zigzag step.
              int val = reader.ReadInt32();
              obj.statPoints = val;
              break;
            }
          case 10:
            {
              if(obj == null) {
                Lorsalio.Server.CalculateStartingStatsResponse newObj = new Lorsalio.Server.CalculateStartingStatsResponse();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              // ReadBoolean treats any nonzero varint as true, and a later occurrence of field 10
              // overwrites an earlier one.
              bool val = reader.ReadBoolean();
              obj.pointsSpent = val;
              break;
            }
          case 11:
            {
              if(obj == null) {
                Lorsalio.Server.CalculateStartingStatsResponse newObj = new Lorsalio.Server.CalculateStartingStatsResponse();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              // Field 11 uses the same run-reading pattern but for SkillInfo entries.
              System.Collections.Generic.List<Lorsalio.Server.SkillInfo> skillInfo = obj.skillInfo;
              if(skillInfo == null) {
                skillInfo = new System.Collections.Generic.List<Lorsalio.Server.SkillInfo>();
              }

              int field = reader.FieldNumber;
              do {
                System.Collections.Generic.List<Lorsalio.Server.SkillInfo> list = skillInfo;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // Casting null to SkillInfo selects the SkillInfo Read overload at compile time.
                // Without the cast, the call would not resolve to a single overload.
                Lorsalio.Server.SkillInfo newObj = Read((Lorsalio.Server.SkillInfo)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                list.Add(newObj);
              }
              while(reader.TryReadFieldHeader(field));
              break;
            }
        }
      }
      // An empty message, with zero bytes or only a terminating header, never enters the switch.
      // This block still creates an instance, so the caller never receives null.
      if(obj == null) {
        Lorsalio.Server.CalculateStartingStatsResponse newObj = new Lorsalio.Server.CalculateStartingStatsResponse();
        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
        obj = newObj;
      }
      return obj;
    }
    /// <summary>
    /// The message has no known fields, so the output consists only of preserved extension data and
    /// is empty when none was stored.
    /// </summary>
    private static void Write(Lorsalio.Server.CancelCrafting obj, ProtoBuf.ProtoWriter writer) {
      // The exact-type check makes an instance of a derived class throw here instead of being
      // written as if it were the base type.
      if(obj.GetType() != typeof(Lorsalio.Server.CancelCrafting)) {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.CancelCrafting), obj.GetType());
      }

      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Every incoming field number falls to the default case, so any payload is kept only as
    /// extension data on the returned instance.
    /// </summary>
    private static Lorsalio.Server.CancelCrafting Read(Lorsalio.Server.CancelCrafting obj, ProtoBuf.ProtoReader reader) {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        switch(num) {
          default:
            {
              if(obj == null) {
                Lorsalio.Server.CancelCrafting newObj = new Lorsalio.Server.CancelCrafting();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              reader.AppendExtensionData(obj);
              break;
            }
        }
      }
      if(obj == null) {
        Lorsalio.Server.CancelCrafting newObj = new Lorsalio.Server.CancelCrafting();
        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
        obj = newObj;
      }
      return obj;
    }
    private static void Write(Lorsalio.Server.CancelMonsterProduction obj, ProtoBuf.ProtoWriter writer) {
      if(obj.GetType() != typeof(Lorsalio.Server.CancelMonsterProduction)) {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.CancelMonsterProduction), obj.GetType());
      }

      // id is written whenever it is non-null, including when it is an empty string, so an empty
      // id stays distinct from a missing one on the wire.
      string val = obj.id;
      if(val != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(val, writer);
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reading mirrors the writer: field 1 fills id, and anything else is preserved as extension
    /// data.
    /// </summary>
    private static Lorsalio.Server.CancelMonsterProduction Read(Lorsalio.Server.CancelMonsterProduction obj, ProtoBuf.ProtoReader reader) {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        string str;
        switch(num) {
          default:
            {
              if(obj == null) {
                Lorsalio.Server.CancelMonsterProduction newObj = new Lorsalio.Server.CancelMonsterProduction();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              reader.AppendExtensionData(obj);
              break;
            }
          case 1:
            {
              if(obj == null) {
                Lorsalio.Server.CancelMonsterProduction newObj = new Lorsalio.Server.CancelMonsterProduction();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              str = reader.ReadString();
              if(str != null) {
                obj.id = str;
              }
              break;
            }
        }
      }
      if(obj == null) {
        Lorsalio.Server.CancelMonsterProduction newObj = new Lorsalio.Server.CancelMonsterProduction();
        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
        obj = newObj;
      }
      return obj;
    }
    /// <summary>
    /// Fields are written in ascending order, from 1 to 12. Fields holding a zero, false, null or
    /// (for squadId and cardHash) empty value are left out, except id and cardId, which follow
    /// their own rules. The reader then leaves omitted members at whatever value the new instance
    /// starts with.
    /// </summary>
    private static void Write(Lorsalio.Server.Card obj, ProtoBuf.ProtoWriter writer) {
      if(obj.GetType() != typeof(Lorsalio.Server.Card)) {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.Card), obj.GetType());
      }

      string id = obj.id;
      if(id != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(id, writer);
      }
      // cardId is written unconditionally as a zigzag varint. For example, 5 goes on the wire as
      // 10 and -1 as 1, so small negative numbers stay short.
      int cardId = obj.cardId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(cardId, writer);
      string squadId = obj.squadId;
      if(squadId != null) {
        // squadId is skipped when it is null and also when it is empty, unlike id, so an empty
        // squadId does not appear on the wire at all.
        if(squadId != "") {
          ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(squadId, writer);
        }
      }
      int cardType = obj.cardType;
      // cardType is written only when nonzero. A zero simply leaves field 4 absent, and the reader
      // never sets it.
      if(cardType != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(cardType, writer);
      }
      System.Collections.Generic.List<Lorsalio.Server.Skill> skills = obj.skills;
      if(skills != null) {
        // Each skill gets its own field-5 header with the length-delimited wire type, so the list
        // is written unpacked. StartSubItem reserves room for the length, and EndSubItem fills it
        // in after the nested Write finishes.
        foreach(Lorsalio.Server.Skill seq in skills) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(seq, writer);
          Write(seq, writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      System.Collections.Generic.List<Lorsalio.Server.Stat> stats = obj.stats;
      if(stats != null) {
        foreach(Lorsalio.Server.Stat stat in stats) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(stat, writer);
          Write(stat, writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      // The timestamps are written as plain varints without zigzag, matching the reader's unhinted
      // ReadInt64 for fields 7, 8 and 12.
      long productionEndTime = obj.productionEndTime;
      if(productionEndTime != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(productionEndTime, writer);
      }
      long lastStaminaUpdate = obj.lastStaminaUpdate;
      if(lastStaminaUpdate != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(lastStaminaUpdate, writer);
      }
      int commanderState = obj.commanderState;
      if(commanderState != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.SignedVariant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(commanderState, writer);
      }
      string cardHash = obj.cardHash;
      if(cardHash != null) {
        if(cardHash != "") {
          ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(cardHash, writer);
        }
      }
      // Only true is written. A false value omits field 11, which the reader treats the same as
      // never setting it.
      bool favourite = obj.favourite;
      if(favourite) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(favourite, writer);
      }
      long productionStartTime = obj.productionStartTime;
      if(productionStartTime != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(productionStartTime, writer);
      }
      // Preserved unknown fields are appended after all known fields, so they always follow field
      // 12 in the output.
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Cases correspond one to one with the fields emitted by the Card writer. Scalars take the
    /// last occurrence, and the two lists append every entry they receive.
    /// </summary>
    private static Lorsalio.Server.Card Read(Lorsalio.Server.Card obj, ProtoBuf.ProtoReader reader) {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        string str;
        switch(num) {
          default:
            {
              if(obj == null) {
                Lorsalio.Server.Card newObj = new Lorsalio.Server.Card();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              reader.AppendExtensionData(obj);
              break;
            }
          case 1:
            {
              if(obj == null) {
                Lorsalio.Server.Card newObj = new Lorsalio.Server.Card();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              str = reader.ReadString();
              if(str != null) {
                obj.id = str;
              }
              break;
            }
          case 2:
            {
              if(obj == null) {
                Lorsalio.Server.Card newObj = new Lorsalio.Server.Card();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              // The SignedVariant hint tells the reader to zigzag-decode the varint, matching how
              // the writer encodes field 2. With the hint, the wire value 10 reads back as 5.
              reader.Hint(ProtoBuf.WireType.SignedVariant);
              int val = reader.ReadInt32();
              obj.cardId = val;
              break;
            }
          case 3:
            {
              if(obj == null) {
                Lorsalio.Server.Card newObj = new Lorsalio.Server.Card();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              str = reader.ReadString();
              if(str != null) {
                obj.squadId = str;
              }
              break;
            }
          case 4:
            {
              if(obj == null) {
                Lorsalio.Server.Card newObj = new Lorsalio.Server.Card();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              reader.Hint(ProtoBuf.WireType.SignedVariant);
              int val = reader.ReadInt32();
              obj.cardType = val;
              break;
            }
          case 5:
            {
              if(obj == null) {
                Lorsalio.Server.Card newObj = new Lorsalio.Server.Card();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              // Skills are read with the same run-of-entries pattern used for Stat lists, each
              // entry bounded by its own length prefix.
              System.Collections.Generic.List<Lorsalio.Server.Skill> skills = obj.skills;
              if(skills == null) {
                skills = new System.Collections.Generic.List<Lorsalio.Server.Skill>();
              }

              int field = reader.FieldNumber;
              do {
                System.Collections.Generic.List<Lorsalio.Server.Skill> list = skills;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                Lorsalio.Server.Skill newObj = Read((Lorsalio.Server.Skill)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                list.Add(newObj);
              }
              while(reader.TryReadFieldHeader(field));
              break;
            }
          case 6:
            {
              if(obj == null) {
                Lorsalio.Server.Card newObj = new Lorsalio.Server.Card();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              System.Collections.Generic.List<Lorsalio.Server.Stat> stats = obj.stats;
              if(stats == null) {
                stats = new System.Collections.Generic.List<Lorsalio.Server.Stat>();
              }

              int field = reader.FieldNumber;
              do {
                System.Collections.Generic.List<Lorsalio.Server.Stat> list = stats;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                Lorsalio.Server.Stat newObj = Read((Lorsalio.Server.Stat)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                list.Add(newObj);
              }
              while(reader.TryReadFieldHeader(field));
              break;
            }
          case 7:
            {
              if(obj == null) {
                Lorsalio.Server.Card newObj = new Lorsalio.Server.Card();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              // No hint is used here, matching the writer's plain Variant encoding for this field.
              long val = reader.ReadInt64();
              obj.productionEndTime = val;
              break;
            }
          case 8:
            {
              if(obj == null) {
                Lorsalio.Server.Card newObj = new Lorsalio.Server.Card();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              long val = reader.ReadInt64();
              obj.lastStaminaUpdate = val;
              break;
            }
          case 9:
            {
              if(obj == null) {
                Lorsalio.Server.Card newObj = new Lorsalio.Server.Card();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              // commanderState is zigzag-encoded by the writer, so it needs the same SignedVariant
              // hint as cardId and cardType.
              reader.Hint(ProtoBuf.WireType.SignedVariant);
              int val = reader.ReadInt32();
              obj.commanderState = val;
              break;
            }
          case 10:
            {
              if(obj == null) {
                Lorsalio.Server.Card newObj = new Lorsalio.Server.Card();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              str = reader.ReadString();
              if(str != null) {
                obj.cardHash = str;
              }
              break;
            }
          case 11:
            {
              if(obj == null) {
                Lorsalio.Server.Card newObj = new Lorsalio.Server.Card();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              // Any nonzero varint reads as true. Since the writer emits this field only for true,
              // its presence normally means true.
              bool val = reader.ReadBoolean();
              obj.favourite = val;
              break;
            }
          case 12:
            {
              if(obj == null) {
                Lorsalio.Server.Card newObj = new Lorsalio.Server.Card();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              long val = reader.ReadInt64();
              obj.productionStartTime = val;
              break;
            }
        }
      }
      // Covers an empty Card message, returning a new instance whose members all keep their
      // starting values.
      if(obj == null) {
        Lorsalio.Server.Card newObj = new Lorsalio.Server.Card();
        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
        obj = newObj;
      }
      return obj;
    }
    /// <summary>
    /// cardIds is written unpacked, one header per id, and storeBundleId is written
    /// unconditionally, even when it is zero.
    /// </summary>
    private static void Write(Lorsalio.Server.CardBundlePreview obj, ProtoBuf.ProtoWriter writer) {
      if(obj.GetType() != typeof(Lorsalio.Server.CardBundlePreview)) {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.CardBundlePreview), obj.GetType());
      }

      System.Collections.Generic.List<int> cardIds = obj.cardIds;
      if(cardIds != null) {
        // Each id gets its own field-1 header plus a zigzag varint. For example, [3, 7] becomes
        // two entries carrying the wire values 6 and 14.
        foreach(int val in cardIds) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
      }
      int storeBundleId = obj.storeBundleId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(storeBundleId, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Field 1 accepts both the packed and the unpacked layout, so ids sent either way land in the
    /// same list.
    /// </summary>
    private static Lorsalio.Server.CardBundlePreview Read(Lorsalio.Server.CardBundlePreview obj, ProtoBuf.ProtoReader reader) {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        switch(num) {
          default:
            {
              if(obj == null) {
                Lorsalio.Server.CardBundlePreview newObj = new Lorsalio.Server.CardBundlePreview();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              reader.AppendExtensionData(obj);
              break;
            }
          case 1:
            {
              if(obj == null) {
                Lorsalio.Server.CardBundlePreview newObj = new Lorsalio.Server.CardBundlePreview();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              System.Collections.Generic.List<int> cardIds = obj.cardIds;
              if(cardIds == null) {
                cardIds = new System.Collections.Generic.List<int>();
              }

              // A length-delimited wire type on field 1 means a packed block: one length prefix
              // followed by consecutive zigzag varints with no headers between them.
              if(reader.WireType == ProtoBuf.WireType.String) {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // HasSubValue stays true while bytes remain inside the packed block. Each value is
                // zigzag-decoded through the hint before being appended.
                while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.SignedVariant, reader)) {
                  System.Collections.Generic.List<int> list = cardIds;
                  reader.Hint(ProtoBuf.WireType.SignedVariant);
                  list.Add(reader.ReadInt32());
                }
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
              }
              else {
                // In the unpacked layout, each id carries its own field-1 header, and the loop
                // consumes consecutive ones just as the message lists do.
                int field = reader.FieldNumber;
                do {
                  System.Collections.Generic.List<int> list = cardIds;
                  reader.Hint(ProtoBuf.WireType.SignedVariant);
                  list.Add(reader.ReadInt32());
                }
                while(reader.TryReadFieldHeader(field));
              }
              break;
            }
          case 2:
            {
              if(obj == null) {
                Lorsalio.Server.CardBundlePreview newObj = new Lorsalio.Server.CardBundlePreview();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              reader.Hint(ProtoBuf.WireType.SignedVariant);
              int val = reader.ReadInt32();
              obj.storeBundleId = val;
              break;
            }
        }
      }
      if(obj == null) {
        Lorsalio.Server.CardBundlePreview newObj = new Lorsalio.Server.CardBundlePreview();
        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
        obj = newObj;
      }
      return obj;
    }
    private static void Write(Lorsalio.Server.ChangeAllianceMemberLevel obj, ProtoBuf.ProtoWriter writer) {
      if(obj.GetType() != typeof(Lorsalio.Server.ChangeAllianceMemberLevel)) {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.ChangeAllianceMemberLevel), obj.GetType());
      }

      string changePlayerId = obj.changePlayerId;
      if(changePlayerId != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(changePlayerId, writer);
      }
      // memberLevel is always written as a plain, non-zigzag varint. Under the protobuf varint
      // rule, a negative int32 written this way takes ten bytes.
      int memberLevel = obj.memberLevel;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(memberLevel, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static Lorsalio.Server.ChangeAllianceMemberLevel Read(Lorsalio.Server.ChangeAllianceMemberLevel obj, ProtoBuf.ProtoReader reader) {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        string str;
        switch(num) {
          default:
            {
              if(obj == null) {
                Lorsalio.Server.ChangeAllianceMemberLevel newObj = new Lorsalio.Server.ChangeAllianceMemberLevel();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              reader.AppendExtensionData(obj);
              break;
            }
          case 1:
            {
              if(obj == null) {
                Lorsalio.Server.ChangeAllianceMemberLevel newObj = new Lorsalio.Server.ChangeAllianceMemberLevel();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              str = reader.ReadString();
              if(str != null) {
                obj.changePlayerId = str;
              }
              break;
            }
          case 2:
            {
              if(obj == null) {
                Lorsalio.Server.ChangeAllianceMemberLevel newObj = new Lorsalio.Server.ChangeAllianceMemberLevel();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              // No hint is used, consistent with the writer's plain Variant encoding for field 2.
              int val = reader.ReadInt32();
              obj.memberLevel = val;
              break;
            }
        }
      }
      if(obj == null) {
        Lorsalio.Server.ChangeAllianceMemberLevel newObj = new Lorsalio.Server.ChangeAllianceMemberLevel();
        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
        obj = newObj;
      }
      return obj;
    }
    private static void Write(Lorsalio.Server.ChangeAllianceRecruitStatus obj, ProtoBuf.ProtoWriter writer) {
      if(obj.GetType() != typeof(Lorsalio.Server.ChangeAllianceRecruitStatus)) {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.ChangeAllianceRecruitStatus), obj.GetType());
      }

      // recruitStatus is written unconditionally, including zero, as a zigzag varint under field
      // 1.
      int recruitStatus = obj.recruitStatus;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(recruitStatus, writer);
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static Lorsalio.Server.ChangeAllianceRecruitStatus Read(Lorsalio.Server.ChangeAllianceRecruitStatus obj, ProtoBuf.ProtoReader reader) {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        switch(num) {
          default:
            {
              if(obj == null) {
                Lorsalio.Server.ChangeAllianceRecruitStatus newObj = new Lorsalio.Server.ChangeAllianceRecruitStatus();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              reader.AppendExtensionData(obj);
              break;
            }
          case 1:
            {
              if(obj == null) {
                Lorsalio.Server.ChangeAllianceRecruitStatus newObj = new Lorsalio.Server.ChangeAllianceRecruitStatus();
                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
              }
              // The hint matches the writer's zigzag encoding. Without it, a stored value of 1
              // (wire value 2) would decode as 2.
              reader.Hint(ProtoBuf.WireType.SignedVariant);
              int val = reader.ReadInt32();
              obj.recruitStatus = val;
              break;
            }
        }
      }
      if(obj == null) {
        Lorsalio.Server.ChangeAllianceRecruitStatus newObj = new Lorsalio.Server.ChangeAllianceRecruitStatus();
        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
        obj = newObj;
      }
      return obj;
    }
    /// <summary>
    /// ChangeLanguage carries a single integer field followed by any preserved extension data.
    /// </summary>
    private static void Write(Lorsalio.Server.ChangeLanguage obj, ProtoBuf.ProtoWriter writer) {
      if(obj.GetType() != typeof(Lorsalio.Server.ChangeLanguage)) {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.ChangeLanguage), obj.GetType());
      }

      int language = obj.language;
      // language is always written, even when 0, as a plain varint under field 1.
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(language, writer);
      // Extension data goes last, after field 1, as in every other writer here.
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
  }
}
