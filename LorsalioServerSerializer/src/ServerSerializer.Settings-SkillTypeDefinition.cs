/*
 * Converts six message types (Settings, Sfx, SimpleStatus, Skill, SkillInfo and
 * SkillLevelEffectDefinition) to and from the protobuf wire format, and writes a seventh,
 * SkillTypeDefinition. Each Write emits its fields in ascending field-number order. Nested Image,
 * Label and OptionallyLocalisedString values are framed by StartSubItem/EndSubItem around a call
 * to their own Write overload, and any unknown fields kept on the object are appended last. Each
 * Read loops over field headers until its message or sub-item ends. It creates the target lazily
 * on the first field, or after the loop for an empty message, registers it with NoteObject, and
 * keeps unrecognised fields as extension data. Integers use either plain or zigzag varints per
 * field, and every Read must use the same choice as its Write.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;

namespace Lorsalio {
  #pragma warning disable
  public sealed partial class ServerSerializer : TypeModel {
    /// <summary>
    /// Writes a Settings: type always, value only when non-null, every Image and Label as its own
    /// entry under fields 3 and 4, and valueType only when nonzero, followed by any kept unknown
    /// fields.
    /// </summary>
    private static void Write(global::Lorsalio.Server.Settings obj, ProtoWriter writer){
      // Any subclass instance throws here, because only the members of Settings itself are written
      // and anything a subclass adds would be lost.
      if((obj.GetType() != typeof(global::Lorsalio.Server.Settings))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Settings), obj.GetType());

      {
        // Unlike valueType below, type is written even when it is 0, so every encoded Settings
        // carries field 1.
        int type = obj.type;
        // Variant is a plain varint: a negative type takes ten bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(type, writer);
      }
      {
        string value = obj.value;
        // A null value writes nothing; an empty string is not null, so it is still written as a
        // zero-length field 2.
        if(value != null){
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          ProtoWriter.WriteString(value, writer);
        }
      }
      {
        // Lists are written unpacked: three images give three separate field-3 entries, each with
        // its own header and length-prefixed body, and a null or empty list writes nothing.
        global::System.Collections.Generic.List<global::Lorsalio.Server.Image> images = obj.image;
        if(images != null){
          foreach(global::Lorsalio.Server.Image e in images){
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            // The token ties this StartSubItem to the EndSubItem below, which closes the
            // length-prefixed body; the nested Write must run between the two, and pairs must nest
            // in call order.
            SubItemToken token = ProtoWriter.StartSubItem(e, writer);
            Write(e, writer);
            ProtoWriter.EndSubItem(token, writer);
          }
        }
      }
      {
        // Labels follow the same unpacked layout as images, under field 4.
        global::System.Collections.Generic.List<global::Lorsalio.Server.Label> labels = obj.label;
        if(labels != null){
          foreach(global::Lorsalio.Server.Label g in labels){
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(g, writer);
            Write(g, writer);
            ProtoWriter.EndSubItem(token, writer);
          }
        }
      }
      {
        int valueType = obj.valueType;
        // Zero is omitted, so a reader that sees no field 5 leaves valueType as the new or
        // passed-in object already holds it.
        if(valueType != default(int)){
          ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
          ProtoWriter.WriteInt32(valueType, writer);
        }
      }
      // Re-emits fields that the Read below stored through AppendExtensionData, so unknown fields
      // survive a read followed by a write.
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a Settings, filling obj if one is passed in, otherwise creating one. ReadFieldHeader
    /// returns 0 at the end of the message or current sub-item, which ends the loop. Fields may
    /// arrive in any order, and a scalar field seen twice keeps its last value because each case
    /// simply assigns.
    /// </summary>
    private static global::Lorsalio.Server.Settings Read(global::Lorsalio.Server.Settings obj, ProtoReader reader){
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber){
        case 1: {
          // The object is built only when a field arrives and is handed to NoteObject straight
          // after construction, before any of its content, including nested sub-items, is read.
          if(obj == null){
            global::Lorsalio.Server.Settings created = new global::Lorsalio.Server.Settings();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          // The hint must match the writer's plain Variant. A zigzag hint would read a stored -1
          // back as another number.
          reader.Hint(WireType.Variant);
          {
            int type = reader.ReadInt32();
            obj.type = type;
            break;
          }
        }
        case 2: {
          if(obj == null){
            global::Lorsalio.Server.Settings created = new global::Lorsalio.Server.Settings();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          {
            string value = reader.ReadString();
            // Only a non-null result is assigned, so an existing value on a passed-in obj is never
            // cleared here.
            if(value != null){
              obj.value = value;
            }
            break;
          }
        }
        case 3: {
          if(obj == null){
            global::Lorsalio.Server.Settings created = new global::Lorsalio.Server.Settings();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          {
            // Elements are added to the list found on obj; a new list is made only when that
            // member is null.
            global::System.Collections.Generic.List<global::Lorsalio.Server.Image> image = obj.image;
            if(image == null){
              image = new global::System.Collections.Generic.List<global::Lorsalio.Server.Image>();
            }
            // j holds the current field number, 3, so the do/while can take consecutive field-3
            // entries in one pass; an image entry that appears after some other field is handled
            // by a later pass through this case.
            int j = reader.FieldNumber;
            do{
              global::System.Collections.Generic.List<global::Lorsalio.Server.Image> k = image;
              SubItemToken token = ProtoReader.StartSubItem(reader);
              // Each element is read into a fresh Image, because null is passed in, so incoming
              // data is never merged into an existing element.
              global::Lorsalio.Server.Image m = Read(((global::Lorsalio.Server.Image)null), reader);
              ProtoReader.EndSubItem(token, reader);
              k.Add(m);
            } while(reader.TryReadFieldHeader(j));
            break;
          }
        }
        case 4: {
          if(obj == null){
            global::Lorsalio.Server.Settings created = new global::Lorsalio.Server.Settings();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          {
            // Same handling as the images case, for Label entries under field 4.
            global::System.Collections.Generic.List<global::Lorsalio.Server.Label> label = obj.label;
            if(label == null){
              label = new global::System.Collections.Generic.List<global::Lorsalio.Server.Label>();
            }
            int p = reader.FieldNumber;
            do{
              global::System.Collections.Generic.List<global::Lorsalio.Server.Label> q = label;
              SubItemToken token = ProtoReader.StartSubItem(reader);
              // A fresh Label is read for every entry, so elements are never merged.
              global::Lorsalio.Server.Label s = Read(((global::Lorsalio.Server.Label)null), reader);
              ProtoReader.EndSubItem(token, reader);
              q.Add(s);
            } while(reader.TryReadFieldHeader(p));
            break;
          }
        }
        case 5: {
          if(obj == null){
            global::Lorsalio.Server.Settings created = new global::Lorsalio.Server.Settings();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          // The Variant hint matches the plain varint that Write uses for valueType, as with field
          // 1.
          reader.Hint(WireType.Variant);
          {
            int valueType = reader.ReadInt32();
            obj.valueType = valueType;
            break;
          }
        }
        // Unknown field numbers reach this branch; AppendExtensionData keeps the raw field on obj
        // instead of discarding it, and Write re-emits it later.
        default: {
          if(obj == null){
            global::Lorsalio.Server.Settings created = new global::Lorsalio.Server.Settings();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.AppendExtensionData(obj);
          break;
        }
      }
      // Reached with obj still null only when null was passed in and no field arrived, for example
      // an empty sub-item, so the caller always receives a non-null Settings.
      if(obj == null){
        global::Lorsalio.Server.Settings created = new global::Lorsalio.Server.Settings();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      return obj;
    }
    /// <summary>
    /// Writes an Sfx: both ints are always written, even when 0, as zigzag varints under fields 1
    /// and 2.
    /// </summary>
    private static void Write(global::Lorsalio.Server.Sfx obj, ProtoWriter writer){
      if((obj.GetType() != typeof(global::Lorsalio.Server.Sfx))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Sfx), obj.GetType());

      {
        int type = obj.type;
        // Zigzag keeps small negatives short: -1 is sent as 1 and -2 as 3, one byte each, instead
        // of ten bytes as a plain varint.
        ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(type, writer);
      }
      {
        int crc = obj.crc;
        ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(crc, writer);
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads an Sfx with the same lazy creation and extension-data handling as Settings; both known
    /// fields are zigzag ints.
    /// </summary>
    private static global::Lorsalio.Server.Sfx Read(global::Lorsalio.Server.Sfx obj, ProtoReader reader){
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber){
        case 1: {
          if(obj == null){
            global::Lorsalio.Server.Sfx created = new global::Lorsalio.Server.Sfx();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          // The SignedVariant hint undoes the zigzag encoding; without it, a stored type of -1,
          // carried as wire value 1, would be read back as 1.
          reader.Hint(WireType.SignedVariant);
          {
            int type = reader.ReadInt32();
            obj.type = type;
            break;
          }
        }
        case 2: {
          if(obj == null){
            global::Lorsalio.Server.Sfx created = new global::Lorsalio.Server.Sfx();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          // crc needs the same hint as type, since Write zigzag-encodes both fields.
          reader.Hint(WireType.SignedVariant);
          {
            int crc = reader.ReadInt32();
            obj.crc = crc;
            break;
          }
        }
        default: {
          if(obj == null){
            global::Lorsalio.Server.Sfx created = new global::Lorsalio.Server.Sfx();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.AppendExtensionData(obj);
          break;
        }
      }
      // Only for a null obj with an empty message: a new Sfx is returned, and its fields keep
      // their constructor values.
      if(obj == null){
        global::Lorsalio.Server.Sfx created = new global::Lorsalio.Server.Sfx();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      return obj;
    }
    /// <summary>
    /// Writes a SimpleStatus: the status code always, the message and header as nested
    /// OptionallyLocalisedString sub-items when non-null, and debugInfo only when non-empty.
    /// </summary>
    private static void Write(global::Lorsalio.Server.SimpleStatus obj, ProtoWriter writer){
      if((obj.GetType() != typeof(global::Lorsalio.Server.SimpleStatus))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SimpleStatus), obj.GetType());

      {
        global::Lorsalio.Server.StatusCode statusCode = obj.statusCode;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Wire numbers are fixed here per member, not taken from the enum's numeric values, so
        // reordering or renumbering StatusCode leaves the format unchanged. For example, InvalidRequest
        // always travels as 401.
        switch(statusCode){
          case global::Lorsalio.Server.StatusCode.Ok: ProtoWriter.WriteInt32(1, writer); break;
          case global::Lorsalio.Server.StatusCode.InvalidRequest: ProtoWriter.WriteInt32(401, writer); break;
          case global::Lorsalio.Server.StatusCode.DbConnection: ProtoWriter.WriteInt32(501, writer); break;
          case global::Lorsalio.Server.StatusCode.MapLoad: ProtoWriter.WriteInt32(502, writer); break;
          case global::Lorsalio.Server.StatusCode.AssetListError: ProtoWriter.WriteInt32(503, writer); break;
          case global::Lorsalio.Server.StatusCode.FullConnect: ProtoWriter.WriteInt32(504, writer); break;
          case global::Lorsalio.Server.StatusCode.QuickReconnect: ProtoWriter.WriteInt32(505, writer); break;
          // Any value outside the seven listed members, such as an integer cast to StatusCode,
          // throws here instead of writing a number the Read switch would reject.
          default: ProtoWriter.ThrowEnumException(writer, statusCode); break;
        }
      }
      {
        global::Lorsalio.Server.OptionallyLocalisedString message = obj.message;
        // A null message writes no field 2 at all; when present it is length-prefixed and encoded
        // by the OptionallyLocalisedString Write overload.
        if(message != null){
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(message, writer);
          Write(message, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      {
        global::Lorsalio.Server.OptionallyLocalisedString header = obj.header;
        // Field 3 is written the same way as field 2, using the same overload.
        if(header != null){
          ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(header, writer);
          Write(header, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      {
        string debugInfo = obj.debugInfo;
        if(debugInfo != null){
          // Both null and empty skip field 4, so a reader cannot tell them apart; in either case
          // debugInfo stays as the receiving object already holds it.
          if(debugInfo != ""){
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(debugInfo, writer);
          }
        }
      }
      // Unknown fields kept from an earlier read are appended after the four known ones.
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a SimpleStatus; the status code is mapped back from fixed wire numbers, and the two
    /// nested strings go through the OptionallyLocalisedString Read overload.
    /// </summary>
    private static global::Lorsalio.Server.SimpleStatus Read(global::Lorsalio.Server.SimpleStatus obj, ProtoReader reader){
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber){
        case 1: {
          if(obj == null){
            global::Lorsalio.Server.SimpleStatus created = new global::Lorsalio.Server.SimpleStatus();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          {
            // No hint is given, so the value is read as the plain varint Write produced; the
            // switch below reverses the mapping in Write, for example 502 becomes MapLoad and 1
            // becomes Ok.
            int e = reader.ReadInt32();
            global::Lorsalio.Server.StatusCode statusCode = default(global::Lorsalio.Server.StatusCode);
            switch(e){
              case 1: statusCode = global::Lorsalio.Server.StatusCode.Ok; break;
              case 401: statusCode = global::Lorsalio.Server.StatusCode.InvalidRequest; break;
              case 501: statusCode = global::Lorsalio.Server.StatusCode.DbConnection; break;
              case 502: statusCode = global::Lorsalio.Server.StatusCode.MapLoad; break;
              case 503: statusCode = global::Lorsalio.Server.StatusCode.AssetListError; break;
              case 504: statusCode = global::Lorsalio.Server.StatusCode.FullConnect; break;
              case 505: statusCode = global::Lorsalio.Server.StatusCode.QuickReconnect; break;
              // Any other wire number throws, including 0, so an unlisted StatusCode value is
              // never stored.
              default: reader.ThrowEnumException(typeof(global::Lorsalio.Server.StatusCode), e); break;
            }
            obj.statusCode = statusCode;
            break;
          }
        }
        case 2: {
          if(obj == null){
            global::Lorsalio.Server.SimpleStatus created = new global::Lorsalio.Server.SimpleStatus();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          {
            // The current message, possibly null, is handed to the Read overload, and obj.message
            // is replaced only when the result is non-null.
            global::Lorsalio.Server.OptionallyLocalisedString message = obj.message;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            global::Lorsalio.Server.OptionallyLocalisedString k = Read(message, reader);
            global::Lorsalio.Server.OptionallyLocalisedString l = k;
            // EndSubItem must follow the nested Read so that the reader leaves the length-prefixed
            // body before the outer loop reads the next header.
            ProtoReader.EndSubItem(token, reader);
            if(l != null){
              obj.message = l;
            }
            break;
          }
        }
        case 3: {
          if(obj == null){
            global::Lorsalio.Server.SimpleStatus created = new global::Lorsalio.Server.SimpleStatus();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          {
            // Field 3 follows the same path as field 2, passing the current header into the nested
            // Read.
            global::Lorsalio.Server.OptionallyLocalisedString header = obj.header;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            global::Lorsalio.Server.OptionallyLocalisedString p = Read(header, reader);
            global::Lorsalio.Server.OptionallyLocalisedString q = p;
            ProtoReader.EndSubItem(token, reader);
            if(q != null){
              obj.header = q;
            }
            break;
          }
        }
        case 4: {
          if(obj == null){
            global::Lorsalio.Server.SimpleStatus created = new global::Lorsalio.Server.SimpleStatus();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          {
            string debugInfo = reader.ReadString();
            // Assigned only when non-null; since Write never sends an empty debugInfo, a present
            // field 4 normally carries text.
            if(debugInfo != null){
              obj.debugInfo = debugInfo;
            }
            break;
          }
        }
        default: {
          if(obj == null){
            global::Lorsalio.Server.SimpleStatus created = new global::Lorsalio.Server.SimpleStatus();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.AppendExtensionData(obj);
          break;
        }
      }
      // A null obj with no fields yields a fresh SimpleStatus, whose statusCode is then the enum's
      // default rather than a value decoded from the wire.
      if(obj == null){
        global::Lorsalio.Server.SimpleStatus created = new global::Lorsalio.Server.SimpleStatus();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      return obj;
    }
    /// <summary>
    /// Writes a Skill: id when non-null, then activeSlot as a zigzag varint only when nonzero.
    /// </summary>
    private static void Write(global::Lorsalio.Server.Skill obj, ProtoWriter writer){
      if((obj.GetType() != typeof(global::Lorsalio.Server.Skill))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Skill), obj.GetType());

      {
        string id = obj.id;
        if(id != null){
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          ProtoWriter.WriteString(id, writer);
        }
      }
      {
        int activeSlot = obj.activeSlot;
        // For example, an activeSlot of -1 is written as zigzag 1 in one byte, while 0 writes
        // nothing, so the reader keeps the object's existing value.
        if(activeSlot != default(int)){
          ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
          ProtoWriter.WriteInt32(activeSlot, writer);
        }
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a Skill; the id is a string, and activeSlot is decoded as zigzag to match Write.
    /// </summary>
    private static global::Lorsalio.Server.Skill Read(global::Lorsalio.Server.Skill obj, ProtoReader reader){
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber){
        case 1: {
          if(obj == null){
            global::Lorsalio.Server.Skill created = new global::Lorsalio.Server.Skill();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          {
            string id = reader.ReadString();
            // A null id is not assigned, so a passed-in obj keeps its current id.
            if(id != null){
              obj.id = id;
            }
            break;
          }
        }
        case 2: {
          if(obj == null){
            global::Lorsalio.Server.Skill created = new global::Lorsalio.Server.Skill();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          // Without this hint, an activeSlot of -1 sent as wire value 1 would be read as 1.
          reader.Hint(WireType.SignedVariant);
          {
            int activeSlot = reader.ReadInt32();
            obj.activeSlot = activeSlot;
            break;
          }
        }
        default: {
          if(obj == null){
            global::Lorsalio.Server.Skill created = new global::Lorsalio.Server.Skill();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.AppendExtensionData(obj);
          break;
        }
      }
      if(obj == null){
        global::Lorsalio.Server.Skill created = new global::Lorsalio.Server.Skill();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      return obj;
    }
    /// <summary>
    /// Writes a SkillInfo: level and the four chance fields are always written as plain varints,
    /// and nameCrc as a zigzag varint, so a negative chance takes ten bytes while a negative
    /// nameCrc stays short.
    /// </summary>
    private static void Write(global::Lorsalio.Server.SkillInfo obj, ProtoWriter writer){
      if((obj.GetType() != typeof(global::Lorsalio.Server.SkillInfo))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SkillInfo), obj.GetType());

      {
        int level = obj.level;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(level, writer);
      }
      {
        int nameCrc = obj.nameCrc;
        ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(nameCrc, writer);
      }
      {
        string databaseId = obj.databaseId;
        // databaseId is the only optional field here; when it is null, field 3 is simply absent.
        if(databaseId != null){
          ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
          ProtoWriter.WriteString(databaseId, writer);
        }
      }
      {
        int baseChance = obj.baseChance;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(baseChance, writer);
      }
      {
        int maxChance = obj.maxChance;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(maxChance, writer);
      }
      {
        int chance = obj.chance;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(chance, writer);
      }
      {
        int nextLevelChance = obj.nextLevelChance;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(nextLevelChance, writer);
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a SkillInfo; field 2 alone is zigzag and needs a hint, while the other ints are read
    /// as the plain varints Write produced.
    /// </summary>
    private static global::Lorsalio.Server.SkillInfo Read(global::Lorsalio.Server.SkillInfo obj, ProtoReader reader){
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber){
        case 1: {
          if(obj == null){
            global::Lorsalio.Server.SkillInfo created = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          {
            // No hint is needed: level was written as a plain Variant, so ReadInt32 returns the
            // value as stored.
            int level = reader.ReadInt32();
            obj.level = level;
            break;
          }
        }
        case 2: {
          if(obj == null){
            global::Lorsalio.Server.SkillInfo created = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          // nameCrc was zigzag-encoded by Write; without this hint, a stored -2, sent as 3, would
          // come back as 3.
          reader.Hint(WireType.SignedVariant);
          {
            int nameCrc = reader.ReadInt32();
            obj.nameCrc = nameCrc;
            break;
          }
        }
        case 3: {
          if(obj == null){
            global::Lorsalio.Server.SkillInfo created = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          {
            string databaseId = reader.ReadString();
            if(databaseId != null){
              obj.databaseId = databaseId;
            }
            break;
          }
        }
        case 4: {
          if(obj == null){
            global::Lorsalio.Server.SkillInfo created = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          {
            // Fields 4 to 7 use plain varints in Write, so, like level, they are read without a
            // hint.
            int baseChance = reader.ReadInt32();
            obj.baseChance = baseChance;
            break;
          }
        }
        case 5: {
          if(obj == null){
            global::Lorsalio.Server.SkillInfo created = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          {
            int maxChance = reader.ReadInt32();
            obj.maxChance = maxChance;
            break;
          }
        }
        case 6: {
          if(obj == null){
            global::Lorsalio.Server.SkillInfo created = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          {
            int chance = reader.ReadInt32();
            obj.chance = chance;
            break;
          }
        }
        case 7: {
          if(obj == null){
            global::Lorsalio.Server.SkillInfo created = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          {
            int nextLevelChance = reader.ReadInt32();
            obj.nextLevelChance = nextLevelChance;
            break;
          }
        }
        default: {
          if(obj == null){
            global::Lorsalio.Server.SkillInfo created = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.AppendExtensionData(obj);
          break;
        }
      }
      // A SkillInfo is returned even for an empty message, so callers never receive null.
      if(obj == null){
        global::Lorsalio.Server.SkillInfo created = new global::Lorsalio.Server.SkillInfo();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      return obj;
    }
    /// <summary>
    /// Writes a SkillLevelEffectDefinition: five ints always written as zigzag varints under fields
    /// 1 to 5, even when zero, then each Label as its own field-6 entry.
    /// </summary>
    private static void Write(global::Lorsalio.Server.SkillLevelEffectDefinition obj, ProtoWriter writer){
      if((obj.GetType() != typeof(global::Lorsalio.Server.SkillLevelEffectDefinition))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SkillLevelEffectDefinition), obj.GetType());

      {
        int rarity = obj.rarity;
        // Zigzag maps n to 2n for non-negative n and to -2n-1 for negative n: rarity 2 is sent as
        // 4 and -3 as 5.
        ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(rarity, writer);
      }
      {
        int slot = obj.slot;
        ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(slot, writer);
      }
      {
        int level = obj.level;
        ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(level, writer);
      }
      {
        int type = obj.type;
        ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(type, writer);
      }
      {
        int amount = obj.amount;
        ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(amount, writer);
      }
      {
        // A null or empty label list writes no field 6; otherwise each element gets its own header
        // and length-prefixed body.
        global::System.Collections.Generic.List<global::Lorsalio.Server.Label> labels = obj.label;
        if(labels != null){
          foreach(global::Lorsalio.Server.Label h in labels){
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(h, writer);
            Write(h, writer);
            ProtoWriter.EndSubItem(token, writer);
          }
        }
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a SkillLevelEffectDefinition; every scalar field needs the SignedVariant hint to match
    /// the zigzag used by Write.
    /// </summary>
    private static global::Lorsalio.Server.SkillLevelEffectDefinition Read(global::Lorsalio.Server.SkillLevelEffectDefinition obj, ProtoReader reader){
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber){
        case 1: {
          if(obj == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition created = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          // Dropping any of these hints would change negative values: a stored -3, sent as 5,
          // would be read back as 5.
          reader.Hint(WireType.SignedVariant);
          {
            int rarity = reader.ReadInt32();
            obj.rarity = rarity;
            break;
          }
        }
        case 2: {
          if(obj == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition created = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.Hint(WireType.SignedVariant);
          {
            int slot = reader.ReadInt32();
            obj.slot = slot;
            break;
          }
        }
        case 3: {
          if(obj == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition created = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.Hint(WireType.SignedVariant);
          {
            int level = reader.ReadInt32();
            obj.level = level;
            break;
          }
        }
        case 4: {
          if(obj == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition created = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.Hint(WireType.SignedVariant);
          {
            int type = reader.ReadInt32();
            obj.type = type;
            break;
          }
        }
        case 5: {
          if(obj == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition created = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.Hint(WireType.SignedVariant);
          {
            int amount = reader.ReadInt32();
            obj.amount = amount;
            break;
          }
        }
        case 6: {
          if(obj == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition created = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          {
            // Labels are added to the list found on obj; a new list is created only when that
            // member is null.
            global::System.Collections.Generic.List<global::Lorsalio.Server.Label> label = obj.label;
            if(label == null){
              label = new global::System.Collections.Generic.List<global::Lorsalio.Server.Label>();
            }
            // p is the current field number, 6, so adjacent field-6 entries are all read in this
            // one pass.
            int p = reader.FieldNumber;
            do{
              global::System.Collections.Generic.List<global::Lorsalio.Server.Label> q = label;
              SubItemToken token = ProtoReader.StartSubItem(reader);
              // Each entry is read into a new Label, because null is passed in.
              global::Lorsalio.Server.Label s = Read(((global::Lorsalio.Server.Label)null), reader);
              ProtoReader.EndSubItem(token, reader);
              q.Add(s);
            } while(reader.TryReadFieldHeader(p));
            break;
          }
        }
        default: {
          if(obj == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition created = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.AppendExtensionData(obj);
          break;
        }
      }
      // An empty message with a null obj still produces a new instance, which is registered
      // through NoteObject like the others.
      if(obj == null){
        global::Lorsalio.Server.SkillLevelEffectDefinition created = new global::Lorsalio.Server.SkillLevelEffectDefinition();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      return obj;
    }
    /// <summary>
    /// Writes a SkillTypeDefinition: type always, as a zigzag varint under field 1, then each Image
    /// as a separate length-prefixed field-2 entry.
    /// </summary>
    private static void Write(global::Lorsalio.Server.SkillTypeDefinition obj, ProtoWriter writer){
      if((obj.GetType() != typeof(global::Lorsalio.Server.SkillTypeDefinition))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SkillTypeDefinition), obj.GetType());

      {
        int type = obj.type;
        ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(type, writer);
      }
      {
        global::System.Collections.Generic.List<global::Lorsalio.Server.Image> images = obj.image;
        // A null image list writes no field 2, and neither does an empty one, since the loop body
        // never runs.
        if(images != null){
          foreach(global::Lorsalio.Server.Image d in images){
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            // The StartSubItem/EndSubItem pair frames the nested Image write, the same as for
            // images in Settings.
            SubItemToken token = ProtoWriter.StartSubItem(d, writer);
            Write(d, writer);
            ProtoWriter.EndSubItem(token, writer);
          }
        }
      }
      // Unknown fields kept on the object are written last, after fields 1 and 2.
      ProtoWriter.AppendExtensionData(obj, writer);
    }
  }

  #pragma warning restore
}
