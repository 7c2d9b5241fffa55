using System;
using ProtoBuf.Meta;
using ProtoBuf;

namespace Lorsalio {
  #pragma warning disable
  public sealed partial class ServerSerializer : TypeModel {
    private static void Write(global::Lorsalio.Server.Settings a, ProtoWriter b){
      // The exact type is required because the wire format carries no subtype marker, so a derived
      // instance would lose its extra state on the way out.
      if((((object)a).GetType() != typeof(global::Lorsalio.Server.Settings))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Settings), ((object)a).GetType());

      {
        int c = a.type;
        // Variant is a plain varint: a negative type takes ten bytes.
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, b);
        ProtoWriter.WriteInt32(c, b);
      }
      {
        string d = a.value;
        if(d != null){
          ProtoWriter.WriteFieldHeader((int)2, WireType.String, b);
          ProtoWriter.WriteString(d, b);
        }
      }
      {
        global::System.Collections.Generic.List<global::Lorsalio.Server.Image> images = a.image;
        if(images != null){
          foreach(global::Lorsalio.Server.Image e in images){
            ProtoWriter.WriteFieldHeader((int)3, WireType.String, b);
            SubItemToken f = ProtoWriter.StartSubItem(e, b);
            Write(e, b);
            ProtoWriter.EndSubItem(f, b);
          }
        }
      }
      {
        global::System.Collections.Generic.List<global::Lorsalio.Server.Label> labels = a.label;
        if(labels != null){
          foreach(global::Lorsalio.Server.Label g in labels){
            ProtoWriter.WriteFieldHeader((int)4, WireType.String, b);
            SubItemToken h = ProtoWriter.StartSubItem(g, b);
            Write(g, b);
            ProtoWriter.EndSubItem(h, b);
          }
        }
      }
      {
        int i = a.valueType;
        // A zero valueType is not written. The reader then leaves the field at its initial value,
        // so zero survives only if that value is zero.
        if(i != default(int)){
          ProtoWriter.WriteFieldHeader((int)5, WireType.Variant, b);
          ProtoWriter.WriteInt32(i, b);
        }
      }
      // Extension data is appended after all known fields, so fields kept from a read reappear
      // with their original numbers.
      ProtoWriter.AppendExtensionData(a, b);
    }
    private static global::Lorsalio.Server.Settings Read(global::Lorsalio.Server.Settings a, ProtoReader b){
      int c;
      // A header of zero means the current message or sub-item has ended, which stops the loop.
      while((c = b.ReadFieldHeader()) > 0) switch(c){
        case 1: {
          // The target is created only when the first field arrives. NoteObject registers it with
          // the reader before its fields are filled.
          if(a == null){
            global::Lorsalio.Server.Settings d = new global::Lorsalio.Server.Settings();
            ProtoReader.NoteObject(d, b);
            a = d;
          }
          // The hint must match the writer's plain Variant. A zigzag hint would read a stored -1
          // back as another number.
          b.Hint(WireType.Variant);
          {
            int e = b.ReadInt32();
            a.type = e;
            break;
          }
        }
        case 2: {
          if(a == null){
            global::Lorsalio.Server.Settings f = new global::Lorsalio.Server.Settings();
            ProtoReader.NoteObject(f, b);
            a = f;
          }
          {
            string g = b.ReadString();
            if(g != null){
              a.value = g;
            }
            break;
          }
        }
        case 3: {
          if(a == null){
            global::Lorsalio.Server.Settings h = new global::Lorsalio.Server.Settings();
            ProtoReader.NoteObject(h, b);
            a = h;
          }
          {
            global::System.Collections.Generic.List<global::Lorsalio.Server.Image> i = a.image;
            if(i == null){
              i = new global::System.Collections.Generic.List<global::Lorsalio.Server.Image>();
            }
            // The field number is kept so the loop below gathers every consecutive item of this
            // same repeated field.
            int j = b.FieldNumber;
            do{
              global::System.Collections.Generic.List<global::Lorsalio.Server.Image> k = i;
              SubItemToken l = ProtoReader.StartSubItem(b);
              // Each item is read from null, so every entry is a fresh Image rather than a merge
              // into an existing one.
              global::Lorsalio.Server.Image m = Read(((global::Lorsalio.Server.Image)null), b);
              ProtoReader.EndSubItem(l, b);
              k.Add(m);
            } while(b.TryReadFieldHeader(j));
            break;
          }
        }
        case 4: {
          if(a == null){
            global::Lorsalio.Server.Settings n = new global::Lorsalio.Server.Settings();
            ProtoReader.NoteObject(n, b);
            a = n;
          }
          {
            global::System.Collections.Generic.List<global::Lorsalio.Server.Label> o = a.label;
            if(o == null){
              o = new global::System.Collections.Generic.List<global::Lorsalio.Server.Label>();
            }
            int p = b.FieldNumber;
            do{
              global::System.Collections.Generic.List<global::Lorsalio.Server.Label> q = o;
              SubItemToken r = ProtoReader.StartSubItem(b);
              global::Lorsalio.Server.Label s = Read(((global::Lorsalio.Server.Label)null), b);
              ProtoReader.EndSubItem(r, b);
              q.Add(s);
            } while(b.TryReadFieldHeader(p));
            break;
          }
        }
        case 5: {
          if(a == null){
            global::Lorsalio.Server.Settings t = new global::Lorsalio.Server.Settings();
            ProtoReader.NoteObject(t, b);
            a = t;
          }
          b.Hint(WireType.Variant);
          {
            int u = b.ReadInt32();
            a.valueType = u;
            break;
          }
        }
        // Unrecognised field numbers are stored as extension data rather than dropped, so a later
        // Write passes them through.
        default: {
          if(a == null){
            global::Lorsalio.Server.Settings v = new global::Lorsalio.Server.Settings();
            ProtoReader.NoteObject(v, b);
            a = v;
          }
          b.AppendExtensionData(a);
          break;
        }
      }
      // A message with no fields, or an empty sub-item, still yields a new instance, so the result
      // is never null.
      if(a == null){
        global::Lorsalio.Server.Settings w = new global::Lorsalio.Server.Settings();
        ProtoReader.NoteObject(w, b);
        a = w;
      }
      return a;
    }
    /// <summary>
    /// Both Sfx fields are always written, even when zero, so a reader always receives type and
    /// crc.
    /// </summary>
    private static void Write(global::Lorsalio.Server.Sfx a, ProtoWriter b){
      if((((object)a).GetType() != typeof(global::Lorsalio.Server.Sfx))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Sfx), ((object)a).GetType());

      {
        int c = a.type;
        ProtoWriter.WriteFieldHeader((int)1, WireType.SignedVariant, b);
        ProtoWriter.WriteInt32(c, b);
      }
      {
        int d = a.crc;
        // crc goes out as zigzag, like type. A negative checksum such as -2 is written as 3.
        ProtoWriter.WriteFieldHeader((int)2, WireType.SignedVariant, b);
        ProtoWriter.WriteInt32(d, b);
      }
      ProtoWriter.AppendExtensionData(a, b);
    }
    private static global::Lorsalio.Server.Sfx Read(global::Lorsalio.Server.Sfx a, ProtoReader b){
      int c;
      while((c = b.ReadFieldHeader()) > 0) switch(c){
        case 1: {
          if(a == null){
            global::Lorsalio.Server.Sfx d = new global::Lorsalio.Server.Sfx();
            ProtoReader.NoteObject(d, b);
            a = d;
          }
          b.Hint(WireType.SignedVariant);
          {
            int e = b.ReadInt32();
            a.type = e;
            break;
          }
        }
        case 2: {
          if(a == null){
            global::Lorsalio.Server.Sfx f = new global::Lorsalio.Server.Sfx();
            ProtoReader.NoteObject(f, b);
            a = f;
          }
          // This hint must stay in step with the SignedVariant used for crc when writing.
          b.Hint(WireType.SignedVariant);
          {
            int g = b.ReadInt32();
            a.crc = g;
            break;
          }
        }
        default: {
          if(a == null){
            global::Lorsalio.Server.Sfx h = new global::Lorsalio.Server.Sfx();
            ProtoReader.NoteObject(h, b);
            a = h;
          }
          b.AppendExtensionData(a);
          break;
        }
      }
      if(a == null){
        global::Lorsalio.Server.Sfx i = new global::Lorsalio.Server.Sfx();
        ProtoReader.NoteObject(i, b);
        a = i;
      }
      return a;
    }
    private static void Write(global::Lorsalio.Server.SimpleStatus a, ProtoWriter b){
      if((((object)a).GetType() != typeof(global::Lorsalio.Server.SimpleStatus))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SimpleStatus), ((object)a).GetType());

      {
        global::Lorsalio.Server.StatusCode c = a.statusCode;
        // The status code uses plain Variant, not zigzag, because every mapped wire number is
        // positive.
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, b);
        // Wire numbers are fixed here per member, not taken from the enum's numeric values, so
        // reordering or renumbering StatusCode leaves the format unchanged. For example, InvalidRequest
        // always travels as 401.
        switch(c){
          case global::Lorsalio.Server.StatusCode.Ok: ProtoWriter.WriteInt32(((int)1), b); break;
          case global::Lorsalio.Server.StatusCode.InvalidRequest: ProtoWriter.WriteInt32(((int)401), b); break;
          case global::Lorsalio.Server.StatusCode.DbConnection: ProtoWriter.WriteInt32(((int)501), b); break;
          case global::Lorsalio.Server.StatusCode.MapLoad: ProtoWriter.WriteInt32(((int)502), b); break;
          case global::Lorsalio.Server.StatusCode.AssetListError: ProtoWriter.WriteInt32(((int)503), b); break;
          case global::Lorsalio.Server.StatusCode.FullConnect: ProtoWriter.WriteInt32(((int)504), b); break;
          case global::Lorsalio.Server.StatusCode.QuickReconnect: ProtoWriter.WriteInt32(((int)505), b); break;
          // A StatusCode value without a mapping throws instead of writing an unreadable number.
          default: ProtoWriter.ThrowEnumException(b, c); break;
        }
      }
      {
        global::Lorsalio.Server.OptionallyLocalisedString d = a.message;
        if(d != null){
          ProtoWriter.WriteFieldHeader((int)2, WireType.String, b);
          SubItemToken e = ProtoWriter.StartSubItem(d, b);
          Write(d, b);
          ProtoWriter.EndSubItem(e, b);
        }
      }
      {
        global::Lorsalio.Server.OptionallyLocalisedString f = a.header;
        if(f != null){
          ProtoWriter.WriteFieldHeader((int)3, WireType.String, b);
          SubItemToken g = ProtoWriter.StartSubItem(f, b);
          Write(f, b);
          ProtoWriter.EndSubItem(g, b);
        }
      }
      {
        // A null debugInfo is not written.
        string h = a.debugInfo;
        if(h != null){
          // An empty debugInfo is also skipped, so it reads back as whatever the field starts as,
          // not as an empty string.
          if(h != ""){
            ProtoWriter.WriteFieldHeader((int)4, WireType.String, b);
            ProtoWriter.WriteString(h, b);
          }
        }
      }
      ProtoWriter.AppendExtensionData(a, b);
    }
    private static global::Lorsalio.Server.SimpleStatus Read(global::Lorsalio.Server.SimpleStatus a, ProtoReader b){
      int c;
      while((c = b.ReadFieldHeader()) > 0) switch(c){
        case 1: {
          if(a == null){
            global::Lorsalio.Server.SimpleStatus d = new global::Lorsalio.Server.SimpleStatus();
            ProtoReader.NoteObject(d, b);
            a = d;
          }
          {
            int e = b.ReadInt32();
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
              default: b.ThrowEnumException(typeof(global::Lorsalio.Server.StatusCode), e); break;
            }
            a.statusCode = f;
            break;
          }
        }
        case 2: {
          if(a == null){
            global::Lorsalio.Server.SimpleStatus h = new global::Lorsalio.Server.SimpleStatus();
            ProtoReader.NoteObject(h, b);
            a = h;
          }
          {
            // The existing message is passed in, so a repeated field 2 merges into it instead of
            // replacing it.
            global::Lorsalio.Server.OptionallyLocalisedString i = a.message;
            SubItemToken j = ProtoReader.StartSubItem(b);
            global::Lorsalio.Server.OptionallyLocalisedString k = Read(i, b);
            global::Lorsalio.Server.OptionallyLocalisedString l = ((global::Lorsalio.Server.OptionallyLocalisedString)k);
            ProtoReader.EndSubItem(j, b);
            // The existing message is overwritten only when the nested read produced an object.
            if(l != null){
              a.message = l;
            }
            break;
          }
        }
        case 3: {
          if(a == null){
            global::Lorsalio.Server.SimpleStatus m = new global::Lorsalio.Server.SimpleStatus();
            ProtoReader.NoteObject(m, b);
            a = m;
          }
          {
            global::Lorsalio.Server.OptionallyLocalisedString n = a.header;
            SubItemToken o = ProtoReader.StartSubItem(b);
            global::Lorsalio.Server.OptionallyLocalisedString p = Read(n, b);
            global::Lorsalio.Server.OptionallyLocalisedString q = ((global::Lorsalio.Server.OptionallyLocalisedString)p);
            ProtoReader.EndSubItem(o, b);
            if(q != null){
              a.header = q;
            }
            break;
          }
        }
        case 4: {
          if(a == null){
            global::Lorsalio.Server.SimpleStatus r = new global::Lorsalio.Server.SimpleStatus();
            ProtoReader.NoteObject(r, b);
            a = r;
          }
          {
            // ReadString reads one length-prefixed value. A later occurrence of field 4 replaces
            // an earlier one.
            string s = b.ReadString();
            if(s != null){
              a.debugInfo = s;
            }
            break;
          }
        }
        default: {
          if(a == null){
            global::Lorsalio.Server.SimpleStatus t = new global::Lorsalio.Server.SimpleStatus();
            ProtoReader.NoteObject(t, b);
            a = t;
          }
          b.AppendExtensionData(a);
          break;
        }
      }
      if(a == null){
        global::Lorsalio.Server.SimpleStatus u = new global::Lorsalio.Server.SimpleStatus();
        ProtoReader.NoteObject(u, b);
        a = u;
      }
      return a;
    }
    private static void Write(global::Lorsalio.Server.Skill a, ProtoWriter b){
      if((((object)a).GetType() != typeof(global::Lorsalio.Server.Skill))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Skill), ((object)a).GetType());

      {
        // A null id is omitted and leaves the reader's id untouched.
        string c = a.id;
        if(c != null){
          ProtoWriter.WriteFieldHeader((int)1, WireType.String, b);
          ProtoWriter.WriteString(c, b);
        }
      }
      {
        int d = a.activeSlot;
        // A zero activeSlot is omitted, like valueType in Settings.
        if(d != default(int)){
          ProtoWriter.WriteFieldHeader((int)2, WireType.SignedVariant, b);
          ProtoWriter.WriteInt32(d, b);
        }
      }
      ProtoWriter.AppendExtensionData(a, b);
    }
    private static global::Lorsalio.Server.Skill Read(global::Lorsalio.Server.Skill a, ProtoReader b){
      int c;
      while((c = b.ReadFieldHeader()) > 0) switch(c){
        case 1: {
          if(a == null){
            global::Lorsalio.Server.Skill d = new global::Lorsalio.Server.Skill();
            ProtoReader.NoteObject(d, b);
            a = d;
          }
          {
            string e = b.ReadString();
            if(e != null){
              a.id = e;
            }
            break;
          }
        }
        case 2: {
          if(a == null){
            global::Lorsalio.Server.Skill f = new global::Lorsalio.Server.Skill();
            ProtoReader.NoteObject(f, b);
            a = f;
          }
          b.Hint(WireType.SignedVariant);
          {
            int g = b.ReadInt32();
            a.activeSlot = g;
            break;
          }
        }
        default: {
          if(a == null){
            global::Lorsalio.Server.Skill h = new global::Lorsalio.Server.Skill();
            ProtoReader.NoteObject(h, b);
            a = h;
          }
          b.AppendExtensionData(a);
          break;
        }
      }
      if(a == null){
        global::Lorsalio.Server.Skill i = new global::Lorsalio.Server.Skill();
        ProtoReader.NoteObject(i, b);
        a = i;
      }
      return a;
    }
    private static void Write(global::Lorsalio.Server.SkillInfo a, ProtoWriter b){
      if((((object)a).GetType() != typeof(global::Lorsalio.Server.SkillInfo))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SkillInfo), ((object)a).GetType());

      {
        int c = a.level;
        // level, baseChance, maxChance, chance and nextLevelChance use plain Variant. A negative
        // value there costs ten bytes (for example, -1), while zero or 100 costs one.
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, b);
        ProtoWriter.WriteInt32(c, b);
      }
      {
        // nameCrc alone among the SkillInfo ints is zigzag encoded, so it must be read with the
        // SignedVariant hint.
        int d = a.nameCrc;
        ProtoWriter.WriteFieldHeader((int)2, WireType.SignedVariant, b);
        ProtoWriter.WriteInt32(d, b);
      }
      {
        string e = a.databaseId;
        if(e != null){
          ProtoWriter.WriteFieldHeader((int)3, WireType.String, b);
          ProtoWriter.WriteString(e, b);
        }
      }
      {
        int f = a.baseChance;
        ProtoWriter.WriteFieldHeader((int)4, WireType.Variant, b);
        ProtoWriter.WriteInt32(f, b);
      }
      {
        int g = a.maxChance;
        ProtoWriter.WriteFieldHeader((int)5, WireType.Variant, b);
        ProtoWriter.WriteInt32(g, b);
      }
      {
        int h = a.chance;
        ProtoWriter.WriteFieldHeader((int)6, WireType.Variant, b);
        ProtoWriter.WriteInt32(h, b);
      }
      {
        int i = a.nextLevelChance;
        ProtoWriter.WriteFieldHeader((int)7, WireType.Variant, b);
        ProtoWriter.WriteInt32(i, b);
      }
      ProtoWriter.AppendExtensionData(a, b);
    }
    private static global::Lorsalio.Server.SkillInfo Read(global::Lorsalio.Server.SkillInfo a, ProtoReader b){
      int c;
      while((c = b.ReadFieldHeader()) > 0) switch(c){
        case 1: {
          if(a == null){
            global::Lorsalio.Server.SkillInfo d = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(d, b);
            a = d;
          }
          {
            // No hint is given, so the value is read as a plain varint, matching the Variant used
            // when writing level.
            int e = b.ReadInt32();
            a.level = e;
            break;
          }
        }
        case 2: {
          if(a == null){
            global::Lorsalio.Server.SkillInfo f = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(f, b);
            a = f;
          }
          // This hint must agree with the SignedVariant header written for nameCrc.
          b.Hint(WireType.SignedVariant);
          {
            int g = b.ReadInt32();
            a.nameCrc = g;
            break;
          }
        }
        case 3: {
          if(a == null){
            global::Lorsalio.Server.SkillInfo h = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(h, b);
            a = h;
          }
          {
            string i = b.ReadString();
            if(i != null){
              a.databaseId = i;
            }
            break;
          }
        }
        case 4: {
          if(a == null){
            global::Lorsalio.Server.SkillInfo j = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(j, b);
            a = j;
          }
          {
            // The chance fields are read as plain varints, mirroring their Variant headers on
            // write.
            int k = b.ReadInt32();
            a.baseChance = k;
            break;
          }
        }
        case 5: {
          if(a == null){
            global::Lorsalio.Server.SkillInfo l = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(l, b);
            a = l;
          }
          {
            int m = b.ReadInt32();
            a.maxChance = m;
            break;
          }
        }
        case 6: {
          if(a == null){
            global::Lorsalio.Server.SkillInfo n = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(n, b);
            a = n;
          }
          {
            int o = b.ReadInt32();
            a.chance = o;
            break;
          }
        }
        case 7: {
          if(a == null){
            global::Lorsalio.Server.SkillInfo p = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(p, b);
            a = p;
          }
          {
            int q = b.ReadInt32();
            a.nextLevelChance = q;
            break;
          }
        }
        default: {
          if(a == null){
            global::Lorsalio.Server.SkillInfo r = new global::Lorsalio.Server.SkillInfo();
            ProtoReader.NoteObject(r, b);
            a = r;
          }
          b.AppendExtensionData(a);
          break;
        }
      }
      if(a == null){
        global::Lorsalio.Server.SkillInfo s = new global::Lorsalio.Server.SkillInfo();
        ProtoReader.NoteObject(s, b);
        a = s;
      }
      return a;
    }
    private static void Write(global::Lorsalio.Server.SkillLevelEffectDefinition a, ProtoWriter b){
      if((((object)a).GetType() != typeof(global::Lorsalio.Server.SkillLevelEffectDefinition))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SkillLevelEffectDefinition), ((object)a).GetType());

      {
        // All five SkillLevelEffectDefinition ints are always written as zigzag, including zeros,
        // so each appears on the wire exactly once per object.
        int c = a.rarity;
        ProtoWriter.WriteFieldHeader((int)1, WireType.SignedVariant, b);
        ProtoWriter.WriteInt32(c, b);
      }
      {
        int d = a.slot;
        ProtoWriter.WriteFieldHeader((int)2, WireType.SignedVariant, b);
        ProtoWriter.WriteInt32(d, b);
      }
      {
        int e = a.level;
        ProtoWriter.WriteFieldHeader((int)3, WireType.SignedVariant, b);
        ProtoWriter.WriteInt32(e, b);
      }
      {
        int f = a.type;
        ProtoWriter.WriteFieldHeader((int)4, WireType.SignedVariant, b);
        ProtoWriter.WriteInt32(f, b);
      }
      {
        int g = a.amount;
        ProtoWriter.WriteFieldHeader((int)5, WireType.SignedVariant, b);
        ProtoWriter.WriteInt32(g, b);
      }
      {
        // Each Label goes out as its own length-prefixed field 6 entry, in list order. A null or
        // empty list writes nothing.
        global::System.Collections.Generic.List<global::Lorsalio.Server.Label> labels = a.label;
        if(labels != null){
          foreach(global::Lorsalio.Server.Label h in labels){
            ProtoWriter.WriteFieldHeader((int)6, WireType.String, b);
            SubItemToken i = ProtoWriter.StartSubItem(h, b);
            Write(h, b);
            ProtoWriter.EndSubItem(i, b);
          }
        }
      }
      ProtoWriter.AppendExtensionData(a, b);
    }
    private static global::Lorsalio.Server.SkillLevelEffectDefinition Read(global::Lorsalio.Server.SkillLevelEffectDefinition a, ProtoReader b){
      int c;
      while((c = b.ReadFieldHeader()) > 0) switch(c){
        case 1: {
          if(a == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition d = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(d, b);
            a = d;
          }
          b.Hint(WireType.SignedVariant);
          {
            int e = b.ReadInt32();
            a.rarity = e;
            break;
          }
        }
        case 2: {
          if(a == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition f = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(f, b);
            a = f;
          }
          b.Hint(WireType.SignedVariant);
          {
            int g = b.ReadInt32();
            a.slot = g;
            break;
          }
        }
        case 3: {
          if(a == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition h = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(h, b);
            a = h;
          }
          b.Hint(WireType.SignedVariant);
          {
            int i = b.ReadInt32();
            a.level = i;
            break;
          }
        }
        case 4: {
          if(a == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition j = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(j, b);
            a = j;
          }
          b.Hint(WireType.SignedVariant);
          {
            int k = b.ReadInt32();
            a.type = k;
            break;
          }
        }
        case 5: {
          if(a == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition l = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(l, b);
            a = l;
          }
          b.Hint(WireType.SignedVariant);
          {
            int m = b.ReadInt32();
            a.amount = m;
            break;
          }
        }
        // Consecutive field 6 entries are read in one pass, preserving the order in which they
        // were written.
        case 6: {
          if(a == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition n = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(n, b);
            a = n;
          }
          {
            global::System.Collections.Generic.List<global::Lorsalio.Server.Label> o = a.label;
            if(o == null){
              o = new global::System.Collections.Generic.List<global::Lorsalio.Server.Label>();
            }
            int p = b.FieldNumber;
            do{
              global::System.Collections.Generic.List<global::Lorsalio.Server.Label> q = o;
              SubItemToken r = ProtoReader.StartSubItem(b);
              global::Lorsalio.Server.Label s = Read(((global::Lorsalio.Server.Label)null), b);
              ProtoReader.EndSubItem(r, b);
              q.Add(s);
            } while(b.TryReadFieldHeader(p));
            break;
          }
        }
        default: {
          if(a == null){
            global::Lorsalio.Server.SkillLevelEffectDefinition t = new global::Lorsalio.Server.SkillLevelEffectDefinition();
            ProtoReader.NoteObject(t, b);
            a = t;
          }
          b.AppendExtensionData(a);
          break;
        }
      }
      if(a == null){
        global::Lorsalio.Server.SkillLevelEffectDefinition u = new global::Lorsalio.Server.SkillLevelEffectDefinition();
        ProtoReader.NoteObject(u, b);
        a = u;
      }
      return a;
    }
    private static void Write(global::Lorsalio.Server.SkillTypeDefinition a, ProtoWriter b){
      if((((object)a).GetType() != typeof(global::Lorsalio.Server.SkillTypeDefinition))) ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SkillTypeDefinition), ((object)a).GetType());

      {
        // type is always written. Images follow as repeated field 2, one length-delimited entry
        // per list item.
        int c = a.type;
        ProtoWriter.WriteFieldHeader((int)1, WireType.SignedVariant, b);
        ProtoWriter.WriteInt32(c, b);
      }
      {
        global::System.Collections.Generic.List<global::Lorsalio.Server.Image> images = a.image;
        if(images != null){
          // A null list writes nothing, which the reader cannot tell apart from an empty list.
          foreach(global::Lorsalio.Server.Image d in images){
            ProtoWriter.WriteFieldHeader((int)2, WireType.String, b);
            SubItemToken e = ProtoWriter.StartSubItem(d, b);
            Write(d, b);
            ProtoWriter.EndSubItem(e, b);
          }
        }
      }
      ProtoWriter.AppendExtensionData(a, b);
    }
  }

  #pragma warning restore
}
