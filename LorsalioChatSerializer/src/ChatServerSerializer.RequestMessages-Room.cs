/*
 * Reads and writes chat-server request and room objects as protobuf messages on protobuf-net's
 * ProtoReader and ProtoWriter, as static overloads on one partial TypeModel class. Each Read loops
 * over field headers until the reader reports zero, maps known field numbers to members, and
 * stores any other field as extension data, creating the target object on demand when null was
 * passed in. Each Write first rejects subtypes, then emits members in ascending field-number
 * order, skipping nulls and most zero values, and ends by writing stored extension data back out.
 * Nested messages are framed with StartSubItem and EndSubItem around a call to the overload that
 * matches the member's static type.
 */
#pragma warning disable CS1591

namespace Lorsalio;
using Lorsalio.ChatServer;
using ProtoBuf.Meta;
using ProtoBuf;
public sealed partial class ChatServerSerializer : TypeModel
{

  /// <summary>
  /// Merges fields into instance, or into a new RequestMessages when instance is null, and returns
  /// it. Field 1 is roomId, field 2 is beforeTime, and anything else goes to extension data.
  /// </summary>
  static global::Lorsalio.ChatServer.RequestMessages Read(global::Lorsalio.ChatServer.RequestMessages instance, ProtoReader source)
  {
    int num;
    // ReadFieldHeader yields the next field number, and 0 at the end of the stream or of the
    // enclosing sub-item, which ends the loop.
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          {
            // The object is created only when the first field arrives, so a caller-supplied
            // instance is filled in place; NoteObject registers the new object with the reader,
            // which protobuf-net uses for reference tracking.
            if (instance == null)
              ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.RequestMessages(), source);
            var val = source.ReadString();
            // A null read leaves any existing roomId in place rather than clearing it.
            if (val != null)
              instance.roomId = val;
            continue;
          }
        case 2:
          {
            if (instance == null)
              ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.RequestMessages(), source);
            var val = source.ReadInt64();
            // beforeTime is a 64-bit varint and is assigned even when zero, so an explicit 0 on
            // the wire overwrites an earlier value.
            instance.beforeTime = val;
            continue;
          }
      }
      // Reached only for field numbers with no case above: the unknown field is stored on the
      // instance so that Write can emit it again.
      if (instance == null)
        ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.RequestMessages(), source);
      source.AppendExtensionData(instance);
    }
    // Guarantees a non-null result even when the input held no fields at all.
    if (instance == null)
      ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.RequestMessages(), source);
    return instance;
  }
  /// <summary>
  /// Same loop shape as the RequestMessages reader, with count as field 1 and from as field 2, both
  /// read as 32-bit varints.
  /// </summary>
  static global::Lorsalio.ChatServer.RequestMutedPlayers Read(global::Lorsalio.ChatServer.RequestMutedPlayers instance, ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          {
            if (instance == null)
              ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.RequestMutedPlayers(), source);
            int val;
            val = source.ReadInt32();
            instance.count = val;
            continue;
          }
        case 2:
          {
            if (instance == null)
              ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.RequestMutedPlayers(), source);
            int val;
            val = source.ReadInt32();
            instance.from = val;
            continue;
          }
      }
      if (instance == null)
        ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.RequestMutedPlayers(), source);
      source.AppendExtensionData(instance);
    }
    if (instance == null)
      ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.RequestMutedPlayers(), source);
    return instance;
  }
  static void Write(global::Lorsalio.ChatServer.RequestMutedPlayers instance, ProtoWriter dest)
  {
    // An exact type match is required, so a subclass instance throws here instead of being written
    // without its extra members. instance must be non-null, because GetType is called on it.
    if (instance.GetType() != typeof(global::Lorsalio.ChatServer.RequestMutedPlayers))
      TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.RequestMutedPlayers)
        , instance.GetType());
    var obj_count = instance.count;
    // Zero is left off the wire, and a reader that sees no field 1 keeps count at its initial
    // value. Example: count 0 and from 5 produce only the bytes 0x10 0x05, which are the header (2
    // << 3 | 0) followed by the value.
    if (obj_count != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(obj_count, dest);
    }

    var obj_from = instance.from;
    if (obj_from != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(obj_from, dest);
    }

    // Writes back the unknown fields captured by Read, so fields this code does not handle survive
    // a read-write round trip.
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads playerId as field 1 and roomId as field 2 as strings, and newRole as field 3 as a
  /// PlayerRole checked against an explicit list of accepted numbers.
  /// </summary>
  static global::Lorsalio.ChatServer.RequestPlayerRoleChange Read(global::Lorsalio.ChatServer.RequestPlayerRoleChange instance, ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          {
            if (instance == null)
              ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.RequestPlayerRoleChange(), source);
            var val = source.ReadString();
            if (val != null)
              instance.playerId = val;
            continue;
          }
        case 2:
          {
            if (instance == null)
              ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.RequestPlayerRoleChange(), source);
            var val = source.ReadString();
            if (val != null)
              instance.roomId = val;
            continue;
          }
        case 3:
          {
            if (instance == null)
              ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.RequestPlayerRoleChange(), source);
            global::Lorsalio.ChatServer.PlayerRole val;
            int raw = source.ReadInt32();
            // Only the listed numbers are accepted; any other value, such as 30, goes to
            // ThrowEnumException. The default assignment after that call only keeps val definitely
            // assigned.
            switch (raw)
            {
              case 0: val = (global::Lorsalio.ChatServer.PlayerRole)0; break;
              case 10: val = (global::Lorsalio.ChatServer.PlayerRole)10; break;
              case 20: val = (global::Lorsalio.ChatServer.PlayerRole)20; break;
              case 40: val = (global::Lorsalio.ChatServer.PlayerRole)40; break;
              case 50: val = (global::Lorsalio.ChatServer.PlayerRole)50; break;
              case 60: val = (global::Lorsalio.ChatServer.PlayerRole)60; break;
              case 70: val = (global::Lorsalio.ChatServer.PlayerRole)70; break;
              case 1000: val = (global::Lorsalio.ChatServer.PlayerRole)1000; break;
              default:
                source.ThrowEnumException(typeof(global::Lorsalio.ChatServer.PlayerRole)
                  , raw);
                val = default(global::Lorsalio.ChatServer.PlayerRole);
                break;
            }
            instance.newRole = val;
            continue;
          }
      }
      if (instance == null)
        ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.RequestPlayerRoleChange(), source);
      source.AppendExtensionData(instance);
    }
    if (instance == null)
      ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.RequestPlayerRoleChange(), source);
    return instance;
  }
  static void Write(global::Lorsalio.ChatServer.RequestPlayerRoleChange instance, ProtoWriter dest)
  {
    if (instance.GetType() != typeof(global::Lorsalio.ChatServer.RequestPlayerRoleChange))
      TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.RequestPlayerRoleChange)
        , instance.GetType());
    var obj_playerId = instance.playerId;
    // Null strings are skipped, but an empty string is written as header 0x0A followed by length
    // 0. Room's allianceId and kingdomId differ because they also skip empty strings.
    if (obj_playerId != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(obj_playerId, dest);
    }

    var obj_roomId = instance.roomId;
    if (obj_roomId != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteString(obj_roomId, dest);
    }

    var obj_newRole = instance.newRole;
    // The header is written with no zero test, so newRole is always present on the wire, even as
    // role 0. An unlisted role throws after its header has already been emitted.
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    switch (obj_newRole)
    {
      case (global::Lorsalio.ChatServer.PlayerRole)0:
        ProtoWriter.WriteInt32(0, dest);
        break;
      case (global::Lorsalio.ChatServer.PlayerRole)10:
        ProtoWriter.WriteInt32(10, dest);
        break;
      case (global::Lorsalio.ChatServer.PlayerRole)20:
        ProtoWriter.WriteInt32(20, dest);
        break;
      case (global::Lorsalio.ChatServer.PlayerRole)40:
        ProtoWriter.WriteInt32(40, dest);
        break;
      case (global::Lorsalio.ChatServer.PlayerRole)50:
        ProtoWriter.WriteInt32(50, dest);
        break;
      case (global::Lorsalio.ChatServer.PlayerRole)60:
        ProtoWriter.WriteInt32(60, dest);
        break;
      case (global::Lorsalio.ChatServer.PlayerRole)70:
        ProtoWriter.WriteInt32(70, dest);
        break;
      case (global::Lorsalio.ChatServer.PlayerRole)1000:
        ProtoWriter.WriteInt32(1000, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, obj_newRole);
        break;
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Field 1 is a repeated nested Message; every other field number goes to extension data.
  /// </summary>
  static global::Lorsalio.ChatServer.RequestSavedMessageResult Read(global::Lorsalio.ChatServer.RequestSavedMessageResult instance, ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          {
            if (instance == null)
              ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.RequestSavedMessageResult(), source);
            // When the instance already has a messages list, items are appended to that same list
            // after its current entries.
            var tmp = instance.messages ?? new System.Collections.Generic.List<global::Lorsalio.ChatServer.Message>();
            // The field number is kept so the loop below consumes back-to-back entries of this
            // field in one pass.
            num = source.FieldNumber;
            do
            {
              // StartSubItem reads the length prefix and bounds the reader to that many bytes, so
              // the nested Read sees a field header of 0 at the end of the item. EndSubItem then
              // restores the outer limit.
              var token = ProtoReader.StartSubItem(source);
              // Passing null makes the Message reader build a separate object for each item
              // instead of merging consecutive items into one.
              var item = Read((global::Lorsalio.ChatServer.Message)null, source);
              ProtoReader.EndSubItem(token, source);
              tmp.Add(item);
            } while (source.TryReadFieldHeader(num));
            continue;
          }
      }
      if (instance == null)
        ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.RequestSavedMessageResult(), source);
      source.AppendExtensionData(instance);
    }
    if (instance == null)
      ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.RequestSavedMessageResult(), source);
    return instance;
  }
  static void Write(global::Lorsalio.ChatServer.RequestSavedMessageResult instance, ProtoWriter dest)
  {
    if (instance.GetType() != typeof(global::Lorsalio.ChatServer.RequestSavedMessageResult))
      TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.RequestSavedMessageResult)
        , instance.GetType());
    var obj_messages = instance.messages;
    if (obj_messages != null)
      foreach (var val in obj_messages)
      {
        // Each list entry gets its own field-1 header with the length-delimited wire type. An
        // empty list writes nothing, the same as a null one.
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        // StartSubItem reserves space for the length prefix, and EndSubItem fills it in once the
        // nested Write has produced the item's bytes.
        var token = ProtoWriter.StartSubItem(val, dest);
        Write(val, dest);
        ProtoWriter.EndSubItem(token, dest);
      }

    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Same layout as RequestMutedPlayers: count is field 1 and from is field 2.
  /// </summary>
  static global::Lorsalio.ChatServer.RequestSavedMessages Read(global::Lorsalio.ChatServer.RequestSavedMessages instance, ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          {
            if (instance == null)
              ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.RequestSavedMessages(), source);
            int val;
            val = source.ReadInt32();
            instance.count = val;
            continue;
          }
        case 2:
          {
            if (instance == null)
              ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.RequestSavedMessages(), source);
            int val;
            val = source.ReadInt32();
            instance.from = val;
            continue;
          }
      }
      if (instance == null)
        ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.RequestSavedMessages(), source);
      source.AppendExtensionData(instance);
    }
    if (instance == null)
      ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.RequestSavedMessages(), source);
    return instance;
  }
  /// <summary>
  /// Mirrors the RequestMutedPlayers writer. Zeros are omitted, so an object with both fields at 0
  /// and no extension data produces an empty message.
  /// </summary>
  static void Write(global::Lorsalio.ChatServer.RequestSavedMessages instance, ProtoWriter dest)
  {
    if (instance.GetType() != typeof(global::Lorsalio.ChatServer.RequestSavedMessages))
      TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.RequestSavedMessages)
        , instance.GetType());
    var obj_count = instance.count;
    if (obj_count != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(obj_count, dest);
    }

    var obj_from = instance.from;
    if (obj_from != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(obj_from, dest);
    }

    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads playerId as field 1 and playerRole as field 2, checking the role number against the same
  /// accepted set used for newRole in RequestPlayerRoleChange.
  /// </summary>
  static global::Lorsalio.ChatServer.Role Read(global::Lorsalio.ChatServer.Role instance, ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          {
            if (instance == null)
              ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.Role(), source);
            var val = source.ReadString();
            if (val != null)
              instance.playerId = val;
            continue;
          }
        case 2:
          {
            if (instance == null)
              ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.Role(), source);
            global::Lorsalio.ChatServer.PlayerRole val;
            int raw = source.ReadInt32();
            switch (raw)
            {
              case 0: val = (global::Lorsalio.ChatServer.PlayerRole)0; break;
              case 10: val = (global::Lorsalio.ChatServer.PlayerRole)10; break;
              case 20: val = (global::Lorsalio.ChatServer.PlayerRole)20; break;
              case 40: val = (global::Lorsalio.ChatServer.PlayerRole)40; break;
              case 50: val = (global::Lorsalio.ChatServer.PlayerRole)50; break;
              case 60: val = (global::Lorsalio.ChatServer.PlayerRole)60; break;
              case 70: val = (global::Lorsalio.ChatServer.PlayerRole)70; break;
              case 1000: val = (global::Lorsalio.ChatServer.PlayerRole)1000; break;
              default:
                source.ThrowEnumException(typeof(global::Lorsalio.ChatServer.PlayerRole)
                  , raw);
                val = default(global::Lorsalio.ChatServer.PlayerRole);
                break;
            }
            instance.playerRole = val;
            continue;
          }
      }
      if (instance == null)
        ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.Role(), source);
      source.AppendExtensionData(instance);
    }
    if (instance == null)
      ProtoReader.NoteObject(instance = new global::Lorsalio.ChatServer.Role(), source);
    return instance;
  }
  static void Write(global::Lorsalio.ChatServer.Role instance, ProtoWriter dest)
  {
    if (instance.GetType() != typeof(global::Lorsalio.ChatServer.Role))
      TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.Role)
        , instance.GetType());
    var obj_playerId = instance.playerId;
    if (obj_playerId != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(obj_playerId, dest);
    }

    var obj_playerRole = instance.playerRole;
    // As with newRole, the role is always written, so even role 0 costs two bytes: header 0x10 and
    // value 0x00.
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    switch (obj_playerRole)
    {
      case (global::Lorsalio.ChatServer.PlayerRole)0:
        ProtoWriter.WriteInt32(0, dest);
        break;
      case (global::Lorsalio.ChatServer.PlayerRole)10:
        ProtoWriter.WriteInt32(10, dest);
        break;
      case (global::Lorsalio.ChatServer.PlayerRole)20:
        ProtoWriter.WriteInt32(20, dest);
        break;
      case (global::Lorsalio.ChatServer.PlayerRole)40:
        ProtoWriter.WriteInt32(40, dest);
        break;
      case (global::Lorsalio.ChatServer.PlayerRole)50:
        ProtoWriter.WriteInt32(50, dest);
        break;
      case (global::Lorsalio.ChatServer.PlayerRole)60:
        ProtoWriter.WriteInt32(60, dest);
        break;
      case (global::Lorsalio.ChatServer.PlayerRole)70:
        ProtoWriter.WriteInt32(70, dest);
        break;
      case (global::Lorsalio.ChatServer.PlayerRole)1000:
        ProtoWriter.WriteInt32(1000, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, obj_playerRole);
        break;
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Writes a Room as up to eleven fields in ascending order. Message entries, player entries and
  /// the welcome message are nested as length-delimited sub-items.
  /// </summary>
  static void Write(global::Lorsalio.ChatServer.Room instance, ProtoWriter dest)
  {
    if (instance.GetType() != typeof(global::Lorsalio.ChatServer.Room))
      TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.Room)
        , instance.GetType());
    var obj_roomId = instance.roomId;
    if (obj_roomId != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      ProtoWriter.WriteString(obj_roomId, dest);
    }

    var obj_roomName = instance.roomName;
    if (obj_roomName != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      ProtoWriter.WriteString(obj_roomName, dest);
    }

    var obj_roomType = instance.roomType;
    // roomType has no zero test, so it is always emitted; values other than 0, 1 and 2 throw.
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    switch (obj_roomType)
    {
      case (global::Lorsalio.ChatServer.RoomType)0:
        ProtoWriter.WriteInt32(0, dest);
        break;
      case (global::Lorsalio.ChatServer.RoomType)1:
        ProtoWriter.WriteInt32(1, dest);
        break;
      case (global::Lorsalio.ChatServer.RoomType)2:
        ProtoWriter.WriteInt32(2, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, obj_roomType);
        break;
    }

    var obj_roomScope = instance.roomScope;
    // Unlike roomType, roomScope is omitted when 0, so a reader sees 0 only as its default. Of the
    // other values, 1 and 2 are written and anything else throws.
    if (obj_roomScope != (global::Lorsalio.ChatServer.RoomScope)0)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      switch (obj_roomScope)
      {
        case (global::Lorsalio.ChatServer.RoomScope)0:
          ProtoWriter.WriteInt32(0, dest);
          break;
        case (global::Lorsalio.ChatServer.RoomScope)1:
          ProtoWriter.WriteInt32(1, dest);
          break;
        case (global::Lorsalio.ChatServer.RoomScope)2:
          ProtoWriter.WriteInt32(2, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, obj_roomScope);
          break;
      }
    }

    var obj_roomAccess = instance.roomAccess;
    // roomAccess follows the same rule as roomScope: it is omitted at 0, written for 1 and 2, and
    // throws otherwise.
    if (obj_roomAccess != (global::Lorsalio.ChatServer.RoomAccess)0)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      switch (obj_roomAccess)
      {
        case (global::Lorsalio.ChatServer.RoomAccess)0:
          ProtoWriter.WriteInt32(0, dest);
          break;
        case (global::Lorsalio.ChatServer.RoomAccess)1:
          ProtoWriter.WriteInt32(1, dest);
          break;
        case (global::Lorsalio.ChatServer.RoomAccess)2:
          ProtoWriter.WriteInt32(2, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, obj_roomAccess);
          break;
      }
    }

    var obj_allianceId = instance.allianceId;
    // Both null and the empty string are skipped, so an empty allianceId looks the same on the
    // wire as an absent one.
    if (obj_allianceId != null && obj_allianceId != "")
    {
      ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
      ProtoWriter.WriteString(obj_allianceId, dest);
    }

    var obj_kingdomId = instance.kingdomId;
    if (obj_kingdomId != null && obj_kingdomId != "")
    {
      ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
      ProtoWriter.WriteString(obj_kingdomId, dest);
    }

    // Each message entry is written as its own field-8 sub-item through the overload for its
    // static type. A null list and an empty list both write nothing.
    var obj_messages = instance.messages;
    if (obj_messages != null)
      foreach (var val in obj_messages)
      {
        ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
        var token = ProtoWriter.StartSubItem(val, dest);
        Write(val, dest);
        ProtoWriter.EndSubItem(token, dest);
      }

    // players repeats field 9 in the same way, with each entry nested through the Write overload
    // for its element type.
    var obj_players = instance.players;
    if (obj_players != null)
      foreach (var val in obj_players)
      {
        ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
        var token = ProtoWriter.StartSubItem(val, dest);
        Write(val, dest);
        ProtoWriter.EndSubItem(token, dest);
      }

    var obj_welcomeMessage = instance.welcomeMessage;
    // A single nested welcome message under field 10, omitted when null.
    if (obj_welcomeMessage != null)
    {
      ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
      var token = ProtoWriter.StartSubItem(obj_welcomeMessage, dest);
      Write(obj_welcomeMessage, dest);
      ProtoWriter.EndSubItem(token, dest);
    }

    var obj_unreadMessageCount = instance.unreadMessageCount;
    // Omitted only when zero. A negative count is still written, and as an Int32 varint a negative
    // value takes ten bytes.
    if (obj_unreadMessageCount != 0)
    {
      ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
      ProtoWriter.WriteInt32(obj_unreadMessageCount, dest);
    }

    // Runs last, so stored unknown fields follow all the known ones in the output.
    ProtoWriter.AppendExtensionData(instance, dest);
  }
}
#pragma warning restore CS1591
