using System;
using ProtoBuf.Meta;
using ProtoBuf;

namespace Lorsalio {
  #pragma warning disable
  public sealed partial class ServerSerializer : TypeModel {
    private static void Write(global::Lorsalio.Server.Settings obj, ProtoWriter writer){
      // The exact type is required because the wire format carries no subtype marker, so a derived
      // instance would lose its extra state on the way out.
      if((((object)obj).GetType() != typeof(global::Lorsalio.Server.Settings))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Settings), ((object)obj).GetType());

      {
        int c = obj.type;
        // Variant is a plain varint: a negative type takes ten bytes.
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(c, writer);
      }
      {
        string d = obj.value;
        if(d != null){
          ProtoWriter.WriteFieldHeader((int)2, WireType.String, writer);
          ProtoWriter.WriteString(d, writer);
        }
      }
      {
        global::System.Collections.Generic.List<global::Lorsalio.Server.Image> images = obj.image;
        if(images != null){
          foreach(global::Lorsalio.Server.Image e in images){
            ProtoWriter.WriteFieldHeader((int)3, WireType.String, writer);
            SubItemToken f = ProtoWriter.StartSubItem(e, writer);
            Write(e, writer);
            ProtoWriter.EndSubItem(f, writer);
          }
        }
      }
      {
        global::System.Collections.Generic.List<global::Lorsalio.Server.Label> labels = obj.label;
        if(labels != null){
          foreach(global::Lorsalio.Server.Label g in labels){
            ProtoWriter.WriteFieldHeader((int)4, WireType.String, writer);
            SubItemToken h = ProtoWriter.StartSubItem(g, writer);
            Write(g, writer);
            ProtoWriter.EndSubItem(h, writer);
          }
        }
      }
      {
        int i = obj.valueType;
        // A zero valueType is not written. The reader then leaves the field at its initial value,
        // so zero survives only if that value is zero.
        if(i != default(int)){
          ProtoWriter.WriteFieldHeader((int)5, WireType.Variant, writer);
          ProtoWriter.WriteInt32(i, writer);
        }
      }
      // Extension data is appended after all known fields, so fields kept from a read reappear
      // with their original numbers.
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::Lorsalio.Server.Settings Read(global::Lorsalio.Server.Settings obj, ProtoReader reader){
      int c;
      // A header of zero means the current message or sub-item has ended, which stops the loop.
      while((c = reader.ReadFieldHeader()) > 0) switch(c){
        case 1: {
          // The target is created only when the first field arrives. NoteObject registers it with
          // the reader before its fields are filled.
          if(obj == null){
            global::Lorsalio.Server.Settings d = new global::Lorsalio.Server.Settings();
            ProtoReader.NoteObject(d, reader);
            obj = d;
          }
          // The hint must match the writer's plain Variant. A zigzag hint would read a stored -1
          // back as another number.
          reader.Hint(WireType.Variant);
          {
            int e = reader.ReadInt32();
            obj.type = e;
            break;
          }
        }
        case 2: {
          if(obj == null){
            global::Lorsalio.Server.Settings f = new global::Lorsalio.Server.Settings();
            ProtoReader.NoteObject(f, reader);
            obj = f;
          }
          {
            string g = reader.ReadString();
            if(g != null){
              obj.value = g;
            }
            break;
          }
        }
        case 3: {
          if(obj == null){
            global::Lorsalio.Server.Settings h = new global::Lorsalio.Server.Settings();
            ProtoReader.NoteObject(h, reader);
            obj = h;
          }
          {
            global::System.Collections.Generic.List<global::Lorsalio.Server.Image> i = obj.image;
            if(i == null){
              i = new global::System.Collections.Generic.List<global::Lorsalio.Server.Image>();
            }
            // The field number is kept so the loop below gathers every consecutive item of this
            // same repeated field.
            int j = reader.FieldNumber;
            do{
              global::System.Collections.Generic.List<global::Lorsalio.Server.Image> k = i;
              SubItemToken l = ProtoReader.StartSubItem(reader);
              // Each item is read from null, so every entry is a fresh Image rather than a merge
              // into an existing one.
              global::Lorsalio.Server.Image m = Read(((global::Lorsalio.Server.Image)null), reader);
              ProtoReader.EndSubItem(l, reader);
              k.Add(m);
            } while(reader.TryReadFieldHeader(j));
            break;
          }
        }
        case 4: {
          if(obj == null){
            global::Lorsalio.Server.Settings n = new global::Lorsalio.Server.Settings();
            ProtoReader.NoteObject(n, reader);
            obj = n;
          }
          {
            global::System.Collections.Generic.List<global::Lorsalio.Server.Label> o = obj.label;
            if(o == null){
              o = new global::System.Collections.Generic.List<global::Lorsalio.Server.Label>();
            }
            int p = reader.FieldNumber;
            do{
              global::System.Collections.Generic.List<global::Lorsalio.Server.Label> q = o;
              SubItemToken r = ProtoReader.StartSubItem(reader);
              global::Lorsalio.Server.Label s = Read(((global::Lorsalio.Server.Label)null), reader);
              ProtoReader.EndSubItem(r, reader);
              q.Add(s);
            } while(reader.TryReadFieldHeader(p));
            break;
          }
        }
        case 5: {
          if(obj == null){
            global::Lorsalio.Server.Settings t = new global::Lorsalio.Server.Settings();
            ProtoReader.NoteObject(t, reader);
            obj = t;
          }
          reader.Hint(WireType.Variant);
          {
            int u = reader.ReadInt32();
            obj.valueType = u;
            break;
          }
        }
        // Unrecognised field numbers are stored as extension data rather than dropped, so a later
        // Write passes them through.
        default: {
          if(obj == null){
            global::Lorsalio.Server.Settings v = new global::Lorsalio.Server.Settings();
            ProtoReader.NoteObject(v, reader);
            obj = v;
          }
          reader.AppendExtensionData(obj);
          break;
        }
      }
      // A message with no fields, or an empty sub-item, still yields a new instance, so the result
      // is never null.
      if(obj == null){
        global::Lorsalio.Server.Settings w = new global::Lorsalio.Server.Settings();
        ProtoReader.NoteObject(w, reader);
        obj = w;
      }
      return obj;
    }
    /// <summary>
    /// Both Sfx fields are always written, even when zero, so a reader always receives type and
    /// crc.
    /// </summary>
    private static void Write(global::Lorsalio.Server.Sfx obj, ProtoWriter writer){
      if((((object)obj).GetType() != typeof(global::Lorsalio.Server.Sfx))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Sfx), ((object)obj).GetType());

      {
        int c = obj.type;
        ProtoWriter.WriteFieldHeader((int)1, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(c, writer);
      }
      {
        int d = obj.crc;
        // crc goes out as zigzag, like type. A negative checksum such as -2 is written as 3.
        ProtoWriter.WriteFieldHeader((int)2, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(d, writer);
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::Lorsalio.Server.Sfx Read(global::Lorsalio.Server.Sfx obj, ProtoReader reader){
      int c;
      while((c = reader.ReadFieldHeader()) > 0) switch(c){
        case 1: {
          if(obj == null){
            global::Lorsalio.Server.Sfx d = new global::Lorsalio.Server.Sfx();
            ProtoReader.NoteObject(d, reader);
            obj = d;
          }
          reader.Hint(WireType.SignedVariant);
          {
            int e = reader.ReadInt32();
            obj.type = e;
            break;
          }
        }
        case 2: {
          if(obj == null){
            global::Lorsalio.Server.Sfx f = new global::Lorsalio.Server.Sfx();
            ProtoReader.NoteObject(f, reader);
            obj = f;
          }
          // This hint must stay in step with the SignedVariant used for crc when writing.
          reader.Hint(WireType.SignedVariant);
          {
            int g = reader.ReadInt32();
            obj.crc = g;
            break;
          }
        }
        default: {
          if(obj == null){
            global::Lorsalio.Server.Sfx h = new global::Lorsalio.Server.Sfx();
            ProtoReader.NoteObject(h, reader);
            obj = h;
          }
          reader.AppendExtensionData(obj);
          break;
        }
      }
      if(obj == null){
        global::Lorsalio.Server.Sfx i = new global::Lorsalio.Server.Sfx();
        ProtoReader.NoteObject(i, reader);
        obj = i;
      }
      return obj;
    }
    private static void Write(global::Lorsalio.Server.SimpleStatus obj, ProtoWriter writer){
      if((((object)obj).GetType() != typeof(global::Lorsalio.Server.SimpleStatus))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SimpleStatus), ((object)obj).GetType());

      {
        global::Lorsalio.Server.StatusCode c = obj.statusCode;
        // The status code uses plain Variant, not zigzag, because every mapped wire number is
        // positive.
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, writer);
        // Wire numbers are fixed here per member, not taken from the enum's numeric values, so
        // reordering or renumbering StatusCode leaves the format unchanged. For example, InvalidRequest
        // always travels as 401.
        switch(c){
          case global::Lorsalio.Server.StatusCode.Ok: ProtoWriter.WriteInt32(((int)1), writer); break;
          case global::Lorsalio.Server.StatusCode.InvalidRequest: ProtoWriter.WriteInt32(((int)401), writer); break;
          case global::Lorsalio.Server.StatusCode.DbConnection: ProtoWriter.WriteInt32(((int)501), writer); break;
          case global::Lorsalio.Server.StatusCode.MapLoad: ProtoWriter.WriteInt32(((int)502), writer); break;
          case global::Lorsalio.Server.StatusCode.AssetListError: ProtoWriter.WriteInt32(((int)503), writer); break;
          case global::Lorsalio.Server.StatusCode.FullConnect: ProtoWriter.WriteInt32(((int)504), writer); break;
          case global::Lorsalio.Server.StatusCode.QuickReconnect: ProtoWriter.WriteInt32(((int)505), writer); break;
          // A StatusCode value without a mapping throws instead of writing an unreadable number.
          default: ProtoWriter.ThrowEnumException(writer, c); break;
        }
      }
      {
        global::Lorsalio.Server.OptionallyLocalisedString d = obj.message;
        if(d != null){
          ProtoWriter.WriteFieldHeader((int)2, WireType.String, writer);
          SubItemToken e = ProtoWriter.StartSubItem(d, writer);
          Write(d, writer);
          ProtoWriter.EndSubItem(e, writer);
        }
      }
      {
        global::Lorsalio.Server.OptionallyLocalisedString f = obj.header;
        if(f != null){
          ProtoWriter.WriteFieldHeader((int)3, WireType.String, writer);
          SubItemToken g = ProtoWriter.StartSubItem(f, writer);
          Write(f, writer);
          ProtoWriter.EndSubItem(g, writer);
        }
      }
      {
        // A null debugInfo is not written.
        string h = obj.debugInfo;
        if(h != null){
          // An empty debugInfo is also skipped, so it reads back as whatever the field starts as,
          // not as an empty string.
          if(h != ""){
            ProtoWriter.WriteFieldHeader((int)4, WireType.String, writer);
            ProtoWriter.WriteString(h, writer);
          }
        }
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::Lorsalio.Server.SimpleStatus Read(global::Lorsalio.Server.SimpleStatus obj, ProtoReader reader){
      int c;
      while((c = reader.ReadFieldHeader()) > 0) switch(c){
        case 1: {
          if(obj == null){
            global::Lorsalio.Server.SimpleStatus d = new global::Lorsalio.Server.SimpleStatus();
            ProtoReader.NoteObject(d, reader);
            obj = d;
          }
          {
            int e = reader.ReadInt32();
            // This value is overwritten by every mapped case. The default case throws before it
            // could be assigned.
            global::Lorsalio.Server.StatusCode f = default(global::Lorsalio.Server.StatusCode);
            switch(e){
              case ((int)1): f = global::Lorsalio.Server.StatusCode.Ok; break;
              case ((int)401): f = global::Lorsalio.Server.StatusCode.InvalidRequest; break;
              case ((int)501): f = global::Lorsalio.Server.StatusCode.DbConnection; break;
              case ((int)502): f = global::Lorsalio.Server.StatusCode.MapLoad; break;
              case ((int)503): f = global::Lorsalio.Server.StatusCode.AssetListError; break;
              case ((int)504): f = global::Lorsalio.Server.StatusCode.FullConnect; break;
              case ((int)505): f = global::Lorsalio.Server.StatusCode.QuickReconnect; break;
              // Any wire number outside the seven mapped values throws, so an unexpected status
              // fails the read rather than becoming a default code.
              default: reader.ThrowEnumException(typeof(global::Lorsalio.Server.StatusCode), e); break;
            }
            obj.statusCode = f;
            break;
          }
        }
        case 2: {
          if(obj == null){
            global::Lorsalio.Server.SimpleStatus h = new global::Lorsalio.Server.SimpleStatus();
            ProtoReader.NoteObject(h, reader);
            obj = h;
          }
          {
            // The existing message is passed in, so a repeated field 2 merges into it instead of
            // replacing it.
            global::Lorsalio.Server.OptionallyLocalisedString i = obj.message;
            SubItemToken j = ProtoReader.StartSubItem(reader);
            global::Lorsalio.Server.OptionallyLocalisedString k = Read(i, reader);
            global::Lorsalio.Server.OptionallyLocalisedString l = ((global::Lorsalio.Server.OptionallyLocalisedString)k);
            ProtoReader.EndSubItem(j, reader);
            // The existing message is overwritten only when the nested read produced an object.
            if(l != null){
              obj.message = l;
            }
            break;
          }
        }
        case 3: {
          if(obj == null){
            global::Lorsalio.Server.SimpleStatus m = new global::Lorsalio.Server.SimpleStatus();
            ProtoReader.NoteObject(m, reader);
            obj = m;
          }
          {
            global::Lorsalio.Server.OptionallyLocalisedString n = obj.header;
            SubItemToken o = ProtoReader.StartSubItem(reader);
            global::Lorsalio.Server.OptionallyLocalisedString p = Read(n, reader);
            global::Lorsalio.Server.OptionallyLocalisedString q = ((global::Lorsalio.Server.OptionallyLocalisedString)p);
            ProtoReader.EndSubItem(o, reader);
            if(q != null){
              obj.header = q;
            }
            break;
          }
        }
        case 4: {
          if(obj == null){
            global::Lorsalio.Server.SimpleStatus r = new global::Lorsalio.Server.SimpleStatus();
            ProtoReader.NoteObject(r, reader);
            obj = r;
          }
          {
            // ReadString reads one length-prefixed value. A later occurrence of field 4 replaces
            // an earlier one.
            string s = reader.ReadString();
            if(s != null){
              obj.debugInfo = s;
            }
            break;
          }
        }
        default: {
          if(obj == null){
            global::Lorsalio.Server.SimpleStatus t = new global::Lorsalio.Server.SimpleStatus();
            ProtoReader.NoteObject(t, reader);
            obj = t;
          }
          reader.AppendExtensionData(obj);
          break;
        }
      }
      if(obj == null){
        global::Lorsalio.Server.SimpleStatus u = new global::Lorsalio.Server.SimpleStatus();
        ProtoReader.NoteObject(u, reader);
        obj = u;
      }
      return obj;
    }
    private static void Write(global::Lorsalio.Server.Skill obj, ProtoWriter writer){
      if((((object)obj).GetType() != typeof(global::Lorsalio.Server.Skill))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Skill), ((object)obj).GetType());

      {
        // A null id is omitted and leaves the reader's id untouched.
        string c = obj.id;
        if(c != null){
          ProtoWriter.WriteFieldHeader((int)1, WireType.String, writer);
          ProtoWriter.WriteString(c, writer);
        }
      }
      {
        int d = obj.activeSlot;
        // A zero activeSlot is omitted, like valueType in Settings.
        if(d != default(int)){
          ProtoWriter.WriteFieldHeader((int)2, WireType.SignedVariant, writer);
          ProtoWriter.WriteInt32(d, writer);
        }
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::Lorsalio.Server.Skill Read(global::Lorsalio.Server.Skill obj, ProtoReader reader){
      int c;
      while((c = reader.ReadFieldHeader()) > 0) switch(c){
        case 1: {
          if(obj == null){
            global::Lorsalio.Server.Skill d = new global::Lorsalio.Server.Skill();
            ProtoReader.NoteObject(d, reader);
            obj = d;
          }
          {
            string e = reader.ReadString();
            if(e != null){
              obj.id = e;
            }
            break;
          }
        }
        case 2: {
          if(obj == null){
            global::Lorsalio.Server.Skill f = new global::Lorsalio.Server.Skill();
            ProtoReader.NoteObject(f, reader);
            obj = f;
          }
          reader.Hint(WireType.SignedVariant);
          {
            int g = reader.ReadInt32();
            obj.activeSlot = g;
            break;
          }
        }
        default: {
          if(obj == null){
            global::Lorsalio.Server.Skill h = new global::Lorsalio.Server.Skill();
            ProtoReader.NoteObject(h, reader);
            obj = h;
          }
          reader.AppendExtensionData(obj);
          break;
        }
      }
      if(obj == null){
        global::Lorsalio.Server.Skill i = new global::Lorsalio.Server.Skill();
        ProtoReader.NoteObject(i, reader);
        obj = i;
      }
      return obj;
    }
    private static void Write(global::Lorsalio.Server.SkillInfo obj, ProtoWriter writer){
      if((((object)obj).GetType() != typeof(global::Lorsalio.Server.SkillInfo))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SkillInfo), ((object)obj).GetType());

      {
        int c = obj.level;
        // level, baseChance, maxChance, chance and nextLevelChance use plain Variant. A negative
        // value there costs ten bytes (for example, -1), while zero or 100 costs one.
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(c, writer);
      }
      {
        // nameCrc alone among the SkillInfo ints is zigzag encoded, so it must be read with the
        // SignedVariant hint.
        int d = obj.nameCrc;
        ProtoWriter.WriteFieldHeader((int)2, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(d, writer);
      }
      {
        string e = obj.databaseId;
        if(e != null){
          ProtoWriter.WriteFieldHeader((int)3, WireType.String, writer);
          ProtoWriter.WriteString(e, writer);
        }
      }
      {
        int f = obj.baseChance;
        ProtoWriter.WriteFieldHeader((int)4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(f, writer);
      }
      {
        int g = obj.maxChance;
        ProtoWriter.WriteFieldHeader((int)5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(g, writer);
      }
      {
        int h = obj.chance;
        ProtoWriter.WriteFieldHeader((int)6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(h, writer);
      }
      {
        int i = obj.nextLevelChance;
        ProtoWriter.WriteFieldHeader((int)7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(i, writer);
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::Lorsalio.Server.SkillInfo Read(global::Lorsalio.Server.SkillInfo obj, ProtoReader reader){
      int c;
      while((c = reader.ReadFieldHeader()) > 0) switch(c){
        case 1: {
          if(obj == null){
            global::Lorsalio.Server.SkillInfo d = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(d, reader);
            obj = d;
          }
          {
            // No hint is given, so the value is read as a plain varint, matching the Variant used
            // when writing level.
            int e = reader.ReadInt32();
            obj.level = e;
            break;
          }
        }
        case 2: {
          if(obj == null){
            global::Lorsalio.Server.SkillInfo f = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(f, reader);
            obj = f;
          }
          // This hint must agree with the SignedVariant header written for nameCrc.
          reader.Hint(WireType.SignedVariant);
          {
            int g = reader.ReadInt32();
            obj.nameCrc = g;
            break;
          }
        }
        case 3: {
          if(obj == null){
            global::Lorsalio.Server.SkillInfo h = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(h, reader);
            obj = h;
          }
          {
            string i = reader.ReadString();
            if(i != null){
              obj.databaseId = i;
            }
            break;
          }
        }
        case 4: {
          if(obj == null){
            global::Lorsalio.Server.SkillInfo j = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(j, reader);
            obj = j;
          }
          {
            // The chance fields are read as plain varints, mirroring their Variant headers on
            // write.
            int k = reader.ReadInt32();
            obj.baseChance = k;
            break;
          }
        }
        case 5: {
          if(obj == null){
            global::Lorsalio.Server.SkillInfo l = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(l, reader);
            obj = l;
          }
          {
            int m = reader.ReadInt32();
            obj.maxChance = m;
            break;
          }
        }
        case 6: {
          if(obj == null){
            global::Lorsalio.Server.SkillInfo n = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(n, reader);
            obj = n;
          }
          {
            int o = reader.ReadInt32();
            obj.chance = o;
            break;
          }
        }
        case 7: {
          if(obj == null){
            global::Lorsalio.Server.SkillInfo p = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(p, reader);
            obj = p;
          }
          {
            int q = reader.ReadInt32();
            obj.nextLevelChance = q;
            break;
          }
        }
        default: {
          if(obj == null){
            global::Lorsalio.Server.SkillInfo r = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(r, reader);
            obj = r;
          }
          reader.AppendExtensionData(obj);
          break;
        }
      }
      if(obj == null){
        global::Lorsalio.Server.SkillInfo s = new global::Lorsalio.Server.SkillInfo();
        ProtoReader.NoteObject(s, reader);
        obj = s;
      }
      return obj;
    }
    private static void Write(global::Lorsalio.Server.SkillLevelEffectDefinition obj, ProtoWriter writer){
      if((((object)obj).GetType() != typeof(global::Lorsalio.Server.SkillLevelEffectDefinition))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SkillLevelEffectDefinition), ((object)obj).GetType());

      {
        // All five SkillLevelEffectDefinition ints are always written as zigzag, including zeros,
        // so each appears on the wire exactly once per object.
        int c = obj.rarity;
        ProtoWriter.WriteFieldHeader((int)1, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(c, writer);
      }
      {
        int d = obj.slot;
        ProtoWriter.WriteFieldHeader((int)2, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(d, writer);
      }
      {
        int e = obj.level;
        ProtoWriter.WriteFieldHeader((int)3, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(e, writer);
      }
      {
        int f = obj.type;
        ProtoWriter.WriteFieldHeader((int)4, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(f, writer);
      }
      {
        int g = obj.amount;
        ProtoWriter.WriteFieldHeader((int)5, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(g, writer);
      }
      {
        // Each Label goes out as its own length-prefixed field 6 entry, in list order. A null or
        // empty list writes nothing.
        global::System.Collections.Generic.List<global::Lorsalio.Server.Label> labels = obj.label;
        if(labels != null){
          foreach(global::Lorsalio.Server.Label h in labels){
            ProtoWriter.WriteFieldHeader((int)6, WireType.String, writer);
            SubItemToken i = ProtoWriter.StartSubItem(h, writer);
            Write(h, writer);
            ProtoWriter.EndSubItem(i, writer);
          }
        }
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::Lorsalio.Server.SkillLevelEffectDefinition Read(global::Lorsalio.Server.SkillLevelEffectDefinition obj, ProtoReader reader){
      int c;
      while((c = reader.ReadFieldHeader()) > 0) switch(c){
        case 1: {
          if(obj == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition d = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(d, reader);
            obj = d;
          }
          reader.Hint(WireType.SignedVariant);
          {
            int e = reader.ReadInt32();
            obj.rarity = e;
            break;
          }
        }
        case 2: {
          if(obj == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition f = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(f, reader);
            obj = f;
          }
          reader.Hint(WireType.SignedVariant);
          {
            int g = reader.ReadInt32();
            obj.slot = g;
            break;
          }
        }
        case 3: {
          if(obj == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition h = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(h, reader);
            obj = h;
          }
          reader.Hint(WireType.SignedVariant);
          {
            int i = reader.ReadInt32();
            obj.level = i;
            break;
          }
        }
        case 4: {
          if(obj == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition j = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(j, reader);
            obj = j;
          }
          reader.Hint(WireType.SignedVariant);
          {
            int k = reader.ReadInt32();
            obj.type = k;
            break;
          }
        }
        case 5: {
          if(obj == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition l = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(l, reader);
            obj = l;
          }
          reader.Hint(WireType.SignedVariant);
          {
            int m = reader.ReadInt32();
            obj.amount = m;
            break;
          }
        }
        // Consecutive field 6 entries are read in one pass, preserving the order in which they
        // were written.
        case 6: {
          if(obj == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition n = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(n, reader);
            obj = n;
          }
          {
            global::System.Collections.Generic.List<global::Lorsalio.Server.Label> o = obj.label;
            if(o == null){
              o = new global::System.Collections.Generic.List<global::Lorsalio.Server.Label>();
            }
            int p = reader.FieldNumber;
            do{
              global::System.Collections.Generic.List<global::Lorsalio.Server.Label> q = o;
              SubItemToken r = ProtoReader.StartSubItem(reader);
              global::Lorsalio.Server.Label s = Read(((global::Lorsalio.Server.Label)null), reader);
              ProtoReader.EndSubItem(r, reader);
              q.Add(s);
            } while(reader.TryReadFieldHeader(p));
            break;
          }
        }
        default: {
          if(obj == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition t = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(t, reader);
            obj = t;
          }
          reader.AppendExtensionData(obj);
          break;
        }
      }
      if(obj == null){
        global::Lorsalio.Server.SkillLevelEffectDefinition u = new global::Lorsalio.Server.SkillLevelEffectDefinition();
        ProtoReader.NoteObject(u, reader);
        obj = u;
      }
      return obj;
    }
    private static void Write(global::Lorsalio.Server.SkillTypeDefinition obj, ProtoWriter writer){
      if((((object)obj).GetType() != typeof(global::Lorsalio.Server.SkillTypeDefinition))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SkillTypeDefinition), ((object)obj).GetType());

      {
        // type is always written. Images follow as repeated field 2, one length-delimited entry
        // per list item.
        int c = obj.type;
        ProtoWriter.WriteFieldHeader((int)1, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(c, writer);
      }
      {
        global::System.Collections.Generic.List<global::Lorsalio.Server.Image> images = obj.image;
        if(images != null){
          // A null list writes nothing, which the reader cannot tell apart from an empty list.
          foreach(global::Lorsalio.Server.Image d in images){
            ProtoWriter.WriteFieldHeader((int)2, WireType.String, writer);
            SubItemToken e = ProtoWriter.StartSubItem(d, writer);
            Write(d, writer);
            ProtoWriter.EndSubItem(e, writer);
          }
        }
      }
      ProtoWriter.AppendExtensionData(obj, writer);
    }
  }

  #pragma warning restore
}
