/*
 * Binary protocol-buffer encoding and decoding for several chat-server message types, written as
 * static Write and Read overloads on a TypeModel subclass that drive ProtoWriter and ProtoReader
 * directly. Each message Write first checks the exact runtime type, then emits its fields by
 * number, skipping most that are at their null, zero or false default, wraps nested messages in
 * StartSubItem/EndSubItem, and ends by re-emitting unknown fields kept on the instance. Each
 * message Read loops over field headers until the reader reports 0, creates its target lazily on
 * the first field, and dispatches by field number, sending unrecognised numbers to the instance's
 * extension data. Nested and repeated messages are chosen by overload on the static argument type,
 * so Read((Player)null, source) builds a fresh Player for each element. Enum values are mapped
 * member by member, and any unlisted integer goes to ThrowEnumException.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Lorsalio.ChatServer;
namespace Lorsalio {
  public sealed partial class ChatServerSerializer : TypeModel {
    /// <summary>
    /// Decodes a role-change notification: fields 1, 2 and 5 are strings and fields 3 and 4 are
    /// PlayerRole varints. A non-null instance is filled in place with what the stream carries; a
    /// null one is replaced by a new object.
    /// </summary>
    private static global::Lorsalio.ChatServer.NotifyPlayerRole Read(global::Lorsalio.ChatServer.NotifyPlayerRole instance, ProtoReader source) {
      // Cases 3 and 4 both decode into this single local and then copy it to the instance: field 3
      // goes to newRole and field 4 goes to oldRole. It starts at the enum default.
      global::Lorsalio.ChatServer.PlayerRole oldRole = default(global::Lorsalio.ChatServer.PlayerRole);
      int fieldNumber;
      // ReadFieldHeader yields the next field number, or 0 at the end of this message or of the
      // enclosing sub-item, which ends the loop.
      while((fieldNumber = source.ReadFieldHeader()) > 0)
        switch(fieldNumber) {
          case 1: {
            // The object is created on the first field rather than up front, so an instance passed
            // in by the caller is kept and updated. Every case below repeats this lazy create.
            if(instance==null) instance = new global::Lorsalio.ChatServer.NotifyPlayerRole();
            // Registers the instance with the reader as soon as it exists and before its field
            // value is read. Every branch repeats this step after its lazy create.
            ProtoReader.NoteObject(instance, source);
            string playerId = source.ReadString();
            // A null from ReadString leaves the current value in place instead of overwriting it.
            if(playerId != null) instance.playerId = playerId;
            break;
          }
          case 2: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.NotifyPlayerRole();
            ProtoReader.NoteObject(instance, source);
            string roomId = source.ReadString();
            if(roomId != null) instance.roomId = roomId;
            break;
          }
          case 3: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.NotifyPlayerRole();
            ProtoReader.NoteObject(instance, source);
            // The role arrives as a plain varint, and the switch maps it to a named PlayerRole
            // member. For example, if the number equals (int)PlayerRole.USER, the local becomes
            // USER and newRole is then set to USER.
            int roleValue = source.ReadInt32();
            switch(roleValue) {
              case (int)global::Lorsalio.ChatServer.PlayerRole.BANNED: oldRole = global::Lorsalio.ChatServer.PlayerRole.BANNED; break;
              case (int)global::Lorsalio.ChatServer.PlayerRole.VIEWER: oldRole = global::Lorsalio.ChatServer.PlayerRole.VIEWER; break;
              case (int)global::Lorsalio.ChatServer.PlayerRole.REQUESTED: oldRole = global::Lorsalio.ChatServer.PlayerRole.REQUESTED; break;
              case (int)global::Lorsalio.ChatServer.PlayerRole.USER: oldRole = global::Lorsalio.ChatServer.PlayerRole.USER; break;
              case (int)global::Lorsalio.ChatServer.PlayerRole.MODERATOR: oldRole = global::Lorsalio.ChatServer.PlayerRole.MODERATOR; break;
              case (int)global::Lorsalio.ChatServer.PlayerRole.ADMINISTRATOR: oldRole = global::Lorsalio.ChatServer.PlayerRole.ADMINISTRATOR; break;
              case (int)global::Lorsalio.ChatServer.PlayerRole.OWNER: oldRole = global::Lorsalio.ChatServer.PlayerRole.OWNER; break;
              case (int)global::Lorsalio.ChatServer.PlayerRole.SUPERUSER: oldRole = global::Lorsalio.ChatServer.PlayerRole.SUPERUSER; break;
              // An integer that matches none of the eight listed members is passed to
              // ThrowEnumException instead of being cast directly.
              default: source.ThrowEnumException(typeof(global::Lorsalio.ChatServer.PlayerRole), roleValue); break;
            }
            instance.newRole = oldRole;
            break;
          }
          case 4: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.NotifyPlayerRole();
            ProtoReader.NoteObject(instance, source);
            // This is the same decode as field 3, but the result is stored in oldRole instead of
            // newRole.
            int roleValue = source.ReadInt32();
            switch(roleValue) {
              case (int)global::Lorsalio.ChatServer.PlayerRole.BANNED: oldRole = global::Lorsalio.ChatServer.PlayerRole.BANNED; break;
              case (int)global::Lorsalio.ChatServer.PlayerRole.VIEWER: oldRole = global::Lorsalio.ChatServer.PlayerRole.VIEWER; break;
              case (int)global::Lorsalio.ChatServer.PlayerRole.REQUESTED: oldRole = global::Lorsalio.ChatServer.PlayerRole.REQUESTED; break;
              case (int)global::Lorsalio.ChatServer.PlayerRole.USER: oldRole = global::Lorsalio.ChatServer.PlayerRole.USER; break;
              case (int)global::Lorsalio.ChatServer.PlayerRole.MODERATOR: oldRole = global::Lorsalio.ChatServer.PlayerRole.MODERATOR; break;
              case (int)global::Lorsalio.ChatServer.PlayerRole.ADMINISTRATOR: oldRole = global::Lorsalio.ChatServer.PlayerRole.ADMINISTRATOR; break;
              case (int)global::Lorsalio.ChatServer.PlayerRole.OWNER: oldRole = global::Lorsalio.ChatServer.PlayerRole.OWNER; break;
              case (int)global::Lorsalio.ChatServer.PlayerRole.SUPERUSER: oldRole = global::Lorsalio.ChatServer.PlayerRole.SUPERUSER; break;
              default: source.ThrowEnumException(typeof(global::Lorsalio.ChatServer.PlayerRole), roleValue); break;
            }
            instance.oldRole = oldRole;
            break;
          }
          case 5: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.NotifyPlayerRole();
            ProtoReader.NoteObject(instance, source);
            string actingPlayerId = source.ReadString();
            if(actingPlayerId != null) instance.actingPlayerId = actingPlayerId;
            break;
          }
          default: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.NotifyPlayerRole();
            ProtoReader.NoteObject(instance, source);
            // Fields with unknown numbers are stored on the instance as extension data. The
            // matching Write sends them out again through ProtoWriter.AppendExtensionData.
            source.AppendExtensionData(instance);
            break;
          }
        }
      // A zero-length payload never enters the switch, so the object is created here instead. As a
      // result the method never returns null.
      if(instance == null) {
        instance = new global::Lorsalio.ChatServer.NotifyPlayerRole();
        ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Encodes a player-status notification. Each Player in the list becomes its own
    /// length-delimited entry under field 1.
    /// </summary>
    private static void Write(global::Lorsalio.ChatServer.NotifyPlayerStatus instance, ProtoWriter dest) {
      // Only the exact type is accepted. A subclass instance goes to ThrowUnexpectedSubtype,
      // because this writer covers only the listed fields.
      if(instance.GetType() != typeof(global::Lorsalio.ChatServer.NotifyPlayerStatus)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.NotifyPlayerStatus), instance.GetType());
      // A null list and an empty list both produce no field 1 at all.
      if(instance.player != null) {
        List<global::Lorsalio.ChatServer.Player> __player_list = instance.player;
        if(__player_list != null)
        foreach(global::Lorsalio.ChatServer.Player player in __player_list) {
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          // StartSubItem and EndSubItem bracket the nested Player so its bytes form one
          // length-delimited value. Each token must be closed by its own EndSubItem before the
          // next element starts.
          SubItemToken __token_player = ProtoWriter.StartSubItem(player, dest);
          // This call resolves to the Write(Player, ProtoWriter) overload further down.
          Write(player, dest);
          ProtoWriter.EndSubItem(__token_player, dest);
        }
      }
      // Re-emits any unknown fields captured when this instance was read, after all of the known
      // fields.
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes a player-status notification whose only known field is the repeated Player under
    /// field 1.
    /// </summary>
    private static global::Lorsalio.ChatServer.NotifyPlayerStatus Read(global::Lorsalio.ChatServer.NotifyPlayerStatus instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
        switch(fieldNumber) {
          case 1: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.NotifyPlayerStatus();
            ProtoReader.NoteObject(instance, source);
            // The list starts from whatever is already on the instance, so when reading into an
            // existing object the items found are added to that list's contents.
            List<global::Lorsalio.ChatServer.Player> player = instance.player;
            if(player == null) player = new List<global::Lorsalio.ChatServer.Player>();
            // Remembers the current field number so the loop below keeps consuming entries only
            // while the next header repeats it.
            int num = source.FieldNumber;
            // TryReadFieldHeader consumes the next header only when it carries the same number;
            // otherwise the loop stops and the outer loop reads that header. For example, field
            // numbers 1, 1, 7, 1 give two items here, send 7 to extension data, and the last 1
            // enters this case again.
            do {
              SubItemToken __token_player = ProtoReader.StartSubItem(source);
              // Passing a typed null selects the Player overload and makes it build a new Player
              // for each element.
              global::Lorsalio.ChatServer.Player item = Read((global::Lorsalio.ChatServer.Player)null, source);
              ProtoReader.EndSubItem(__token_player, source);
              player.Add(item);
            }
            while(source.TryReadFieldHeader(num));
            break;
          }
          default: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.NotifyPlayerStatus();
            ProtoReader.NoteObject(instance, source);
            source.AppendExtensionData(instance);
            break;
          }
        }
      if(instance == null) {
        instance = new global::Lorsalio.ChatServer.NotifyPlayerStatus();
        ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Encodes a possibly localised text. Content is field 1, inStringTable is field 2, and each
    /// parameter is a nested message under field 3 that can hold parameters of its own.
    /// </summary>
    private static void Write(global::Lorsalio.ChatServer.OptionallyLocalisedString instance, ProtoWriter dest) {
      if(instance.GetType() != typeof(global::Lorsalio.ChatServer.OptionallyLocalisedString)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.OptionallyLocalisedString), instance.GetType());
      if(instance.content != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(instance.content, dest);
      }
      // False is the default and is never written. A reader that gets no field 2 leaves
      // inStringTable as it was.
      bool __flag_inStringTable = instance.inStringTable;
      if(__flag_inStringTable) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(__flag_inStringTable, dest);
      }
      // Each parameter is written as its own field 3 entry, in list order. A null or empty list
      // produces no field 3.
      if(instance.parameters != null) {
        List<global::Lorsalio.ChatServer.OptionallyLocalisedString> __parameters_list = instance.parameters;
        if(__parameters_list != null)
        foreach(global::Lorsalio.ChatServer.OptionallyLocalisedString parameters in __parameters_list) {
          ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
          SubItemToken __token_parameters = ProtoWriter.StartSubItem(parameters, dest);
          // This recursive call goes to the same overload, so the nesting depth on the wire
          // follows the parameter tree, with each level in its own sub-item.
          Write(parameters, dest);
          ProtoWriter.EndSubItem(__token_parameters, dest);
        }
      }
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes the layout the writer above produces. Parameters are read recursively, one nested
    /// message per field 3 entry.
    /// </summary>
    private static global::Lorsalio.ChatServer.OptionallyLocalisedString Read(global::Lorsalio.ChatServer.OptionallyLocalisedString instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
        switch(fieldNumber) {
          case 1: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.OptionallyLocalisedString();
            ProtoReader.NoteObject(instance, source);
            string content = source.ReadString();
            if(content != null) instance.content = content;
            break;
          }
          case 2: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.OptionallyLocalisedString();
            ProtoReader.NoteObject(instance, source);
            // The boolean is assigned directly, without the null guard used for strings, so an
            // explicit false on the wire overwrites an existing true.
            instance.inStringTable = source.ReadBoolean();
            break;
          }
          case 3: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.OptionallyLocalisedString();
            ProtoReader.NoteObject(instance, source);
            List<global::Lorsalio.ChatServer.OptionallyLocalisedString> parameters = instance.parameters;
            if(parameters == null) parameters = new List<global::Lorsalio.ChatServer.OptionallyLocalisedString>();
            int num = source.FieldNumber;
            do {
              SubItemToken __token_parameters = ProtoReader.StartSubItem(source);
              // Mirrors the writer's recursion: each parameter is a new OptionallyLocalisedString
              // read from its own sub-item.
              global::Lorsalio.ChatServer.OptionallyLocalisedString item = Read((global::Lorsalio.ChatServer.OptionallyLocalisedString)null, source);
              ProtoReader.EndSubItem(__token_parameters, source);
              parameters.Add(item);
            }
            while(source.TryReadFieldHeader(num));
            break;
          }
          default: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.OptionallyLocalisedString();
            ProtoReader.NoteObject(instance, source);
            source.AppendExtensionData(instance);
            break;
          }
        }
      if(instance == null) {
        instance = new global::Lorsalio.ChatServer.OptionallyLocalisedString();
        ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Encodes a pin request. roomId is field 1 unless null, and unPin is field 2 only when true,
    /// so a plain pin carries just the room.
    /// </summary>
    private static void Write(global::Lorsalio.ChatServer.PinRoom instance, ProtoWriter dest) {
      if(instance.GetType() != typeof(global::Lorsalio.ChatServer.PinRoom)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.PinRoom), instance.GetType());
      if(instance.roomId != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(instance.roomId, dest);
      }
      // For example, unPin true with roomId set writes both fields; unPin false writes field 1
      // only.
      bool __flag_unPin = instance.unPin;
      if(__flag_unPin) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(__flag_unPin, dest);
      }
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes the pin request. When field 2 is missing, unPin keeps the value the instance already
    /// had.
    /// </summary>
    private static global::Lorsalio.ChatServer.PinRoom Read(global::Lorsalio.ChatServer.PinRoom instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
        switch(fieldNumber) {
          case 1: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.PinRoom();
            ProtoReader.NoteObject(instance, source);
            string roomId = source.ReadString();
            if(roomId != null) instance.roomId = roomId;
            break;
          }
          case 2: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.PinRoom();
            ProtoReader.NoteObject(instance, source);
            instance.unPin = source.ReadBoolean();
            break;
          }
          default: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.PinRoom();
            ProtoReader.NoteObject(instance, source);
            source.AppendExtensionData(instance);
            break;
          }
        }
      if(instance == null) {
        instance = new global::Lorsalio.ChatServer.PinRoom();
        ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Writes a player record. Defaults are omitted: UNKNOWN status, zero lastOnlineTime, false
    /// isMuted, and null or empty kingdomId and kingdomPlayerId. playerId and playerName are
    /// skipped only when null, so an empty string for them is still sent.
    /// </summary>
    private static void Write(global::Lorsalio.ChatServer.Player instance, ProtoWriter dest) {
      // Only an exact Player is accepted; any subclass goes to ThrowUnexpectedSubtype.
      if(instance.GetType() != typeof(global::Lorsalio.ChatServer.Player)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.Player), instance.GetType());
      if(instance.playerId != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(instance.playerId, dest);
      }
      if(instance.playerName != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(instance.playerName, dest);
      }
      global::Lorsalio.ChatServer.PlayerStatus __enum_playerIsOnline = instance.playerIsOnline;
      // UNKNOWN is never written. A reader that gets no field 3 keeps whatever status its instance
      // already had.
      if(__enum_playerIsOnline != global::Lorsalio.ChatServer.PlayerStatus.UNKNOWN) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        // The value written is the enum member's own integer. A value outside the named members is
        // passed to ThrowEnumException.
        switch(__enum_playerIsOnline) {
          case global::Lorsalio.ChatServer.PlayerStatus.UNKNOWN: ProtoWriter.WriteInt32((int)global::Lorsalio.ChatServer.PlayerStatus.UNKNOWN, dest); break;
          case global::Lorsalio.ChatServer.PlayerStatus.ONLINE: ProtoWriter.WriteInt32((int)global::Lorsalio.ChatServer.PlayerStatus.ONLINE, dest); break;
          case global::Lorsalio.ChatServer.PlayerStatus.OFFLINE: ProtoWriter.WriteInt32((int)global::Lorsalio.ChatServer.PlayerStatus.OFFLINE, dest); break;
          default: ProtoWriter.ThrowEnumException(dest, __enum_playerIsOnline); break;
        }
      }
      // Zero counts as unset and is left out, so a reader sees the same result as when the field
      // was never set.
      long __i64_lastOnlineTime = instance.lastOnlineTime;
      if(__i64_lastOnlineTime != (long)0) {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt64(__i64_lastOnlineTime, dest);
      }
      if(instance.kingdomId != null
      && instance.kingdomId != "") {
        ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
        ProtoWriter.WriteString(instance.kingdomId, dest);
      }
      // Each room id goes out as a separate field 6 entry rather than one packed block, and list
      // order is kept on the wire. A null or empty list writes nothing.
      if(instance.roomIds != null) {
        List<string> __roomIds_list = instance.roomIds;
        if(__roomIds_list != null)
        foreach(string roomIds in __roomIds_list) {
          ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
          ProtoWriter.WriteString(roomIds, dest);
        }
      }
      // Same scheme as roomIds, under field 7.
      if(instance.pinnedRoomIds != null) {
        List<string> __pinnedRoomIds_list = instance.pinnedRoomIds;
        if(__pinnedRoomIds_list != null)
        foreach(string pinnedRoomIds in __pinnedRoomIds_list) {
          ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
          ProtoWriter.WriteString(pinnedRoomIds, dest);
        }
      }
      if(instance.kingdomPlayerId != null
      && instance.kingdomPlayerId != "") {
        ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
        ProtoWriter.WriteString(instance.kingdomPlayerId, dest);
      }
      // Only true is sent; false relies on the reader's existing value or default.
      bool __flag_isMuted = instance.isMuted;
      if(__flag_isMuted) {
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(__flag_isMuted, dest);
      }
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes a Player. Scalar fields overwrite the instance's values, and the two room-id lists
    /// take the strings read onto whatever list the instance already holds.
    /// </summary>
    private static global::Lorsalio.ChatServer.Player Read(global::Lorsalio.ChatServer.Player instance, ProtoReader source) {
      // Holds the decoded status between the enum switch and the assignment. Unlike the writer, an
      // explicit UNKNOWN on the wire is accepted and stored.
      global::Lorsalio.ChatServer.PlayerStatus playerIsOnline = default(global::Lorsalio.ChatServer.PlayerStatus);
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
        switch(fieldNumber) {
          case 1: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.Player();
            ProtoReader.NoteObject(instance, source);
            string playerId = source.ReadString();
            if(playerId != null) instance.playerId = playerId;
            break;
          }
          case 2: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.Player();
            ProtoReader.NoteObject(instance, source);
            string playerName = source.ReadString();
            if(playerName != null) instance.playerName = playerName;
            break;
          }
          case 3: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.Player();
            ProtoReader.NoteObject(instance, source);
            // For example, a varint equal to (int)PlayerStatus.OFFLINE sets playerIsOnline to
            // OFFLINE; any value outside the three members goes to ThrowEnumException.
            int statusValue = source.ReadInt32();
            switch(statusValue) {
              case (int)global::Lorsalio.ChatServer.PlayerStatus.UNKNOWN: playerIsOnline = global::Lorsalio.ChatServer.PlayerStatus.UNKNOWN; break;
              case (int)global::Lorsalio.ChatServer.PlayerStatus.ONLINE: playerIsOnline = global::Lorsalio.ChatServer.PlayerStatus.ONLINE; break;
              case (int)global::Lorsalio.ChatServer.PlayerStatus.OFFLINE: playerIsOnline = global::Lorsalio.ChatServer.PlayerStatus.OFFLINE; break;
              default: source.ThrowEnumException(typeof(global::Lorsalio.ChatServer.PlayerStatus), statusValue); break;
            }
            instance.playerIsOnline = playerIsOnline;
            break;
          }
          case 4: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.Player();
            ProtoReader.NoteObject(instance, source);
            // Read as a 64-bit varint, matching the WriteInt64 in the writer.
            instance.lastOnlineTime = source.ReadInt64();
            break;
          }
          case 5: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.Player();
            ProtoReader.NoteObject(instance, source);
            string kingdomId = source.ReadString();
            if(kingdomId != null) instance.kingdomId = kingdomId;
            break;
          }
          case 6: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.Player();
            ProtoReader.NoteObject(instance, source);
            List<string> roomIds = instance.roomIds;
            if(roomIds == null) roomIds = new List<string>();
            // Consecutive field 6 entries are consumed in one pass; every string read is added,
            // including empty ones.
            int num = source.FieldNumber;
            do roomIds.Add(source.ReadString());
            while(source.TryReadFieldHeader(num));
            break;
          }
          case 7: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.Player();
            ProtoReader.NoteObject(instance, source);
            List<string> pinnedRoomIds = instance.pinnedRoomIds;
            if(pinnedRoomIds == null) pinnedRoomIds = new List<string>();
            // Same scheme as field 6, for the pinned room ids.
            int num = source.FieldNumber;
            do pinnedRoomIds.Add(source.ReadString());
            while(source.TryReadFieldHeader(num));
            break;
          }
          case 8: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.Player();
            ProtoReader.NoteObject(instance, source);
            string kingdomPlayerId = source.ReadString();
            if(kingdomPlayerId != null) instance.kingdomPlayerId = kingdomPlayerId;
            break;
          }
          case 9: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.Player();
            ProtoReader.NoteObject(instance, source);
            // The boolean is taken from the stream as is, so false overwrites an existing true.
            instance.isMuted = source.ReadBoolean();
            break;
          }
          default: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.Player();
            ProtoReader.NoteObject(instance, source);
            // Fields beyond 9 are kept as extension data and re-emitted by the Player writer.
            source.AppendExtensionData(instance);
            break;
          }
        }
      if(instance == null) {
        instance = new global::Lorsalio.ChatServer.Player();
        ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Writes a bare PlayerRole as field 1 every time, even for BANNED. Unlike the status inside
    /// Player, no default value is skipped here.
    /// </summary>
    private static void Write(global::Lorsalio.ChatServer.PlayerRole value, ProtoWriter dest) {
      // The header is written unconditionally, before the value is checked.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch(value) {
        case global::Lorsalio.ChatServer.PlayerRole.BANNED: ProtoWriter.WriteInt32((int)global::Lorsalio.ChatServer.PlayerRole.BANNED, dest); break;
        case global::Lorsalio.ChatServer.PlayerRole.VIEWER: ProtoWriter.WriteInt32((int)global::Lorsalio.ChatServer.PlayerRole.VIEWER, dest); break;
        case global::Lorsalio.ChatServer.PlayerRole.REQUESTED: ProtoWriter.WriteInt32((int)global::Lorsalio.ChatServer.PlayerRole.REQUESTED, dest); break;
        case global::Lorsalio.ChatServer.PlayerRole.USER: ProtoWriter.WriteInt32((int)global::Lorsalio.ChatServer.PlayerRole.USER, dest); break;
        case global::Lorsalio.ChatServer.PlayerRole.MODERATOR: ProtoWriter.WriteInt32((int)global::Lorsalio.ChatServer.PlayerRole.MODERATOR, dest); break;
        case global::Lorsalio.ChatServer.PlayerRole.ADMINISTRATOR: ProtoWriter.WriteInt32((int)global::Lorsalio.ChatServer.PlayerRole.ADMINISTRATOR, dest); break;
        case global::Lorsalio.ChatServer.PlayerRole.OWNER: ProtoWriter.WriteInt32((int)global::Lorsalio.ChatServer.PlayerRole.OWNER, dest); break;
        case global::Lorsalio.ChatServer.PlayerRole.SUPERUSER: ProtoWriter.WriteInt32((int)global::Lorsalio.ChatServer.PlayerRole.SUPERUSER, dest); break;
        // Integers outside the eight named members are passed to ThrowEnumException.
        default: ProtoWriter.ThrowEnumException(dest, value); break;
      }
    }
    /// <summary>
    /// Reads a bare role value. The value parameter is not used; the result comes only from the
    /// stream. It reads no field header itself, so the reader must already be positioned on the
    /// varint.
    /// </summary>
    private static global::Lorsalio.ChatServer.PlayerRole Read(global::Lorsalio.ChatServer.PlayerRole value, ProtoReader source) {
      // Starts at the enum default, and each listed case overwrites it with the matching member.
      global::Lorsalio.ChatServer.PlayerRole result = default(global::Lorsalio.ChatServer.PlayerRole);
      int readValue = source.ReadInt32();
      switch(readValue) {
        case (int)global::Lorsalio.ChatServer.PlayerRole.BANNED: result = global::Lorsalio.ChatServer.PlayerRole.BANNED; break;
        case (int)global::Lorsalio.ChatServer.PlayerRole.VIEWER: result = global::Lorsalio.ChatServer.PlayerRole.VIEWER; break;
        case (int)global::Lorsalio.ChatServer.PlayerRole.REQUESTED: result = global::Lorsalio.ChatServer.PlayerRole.REQUESTED; break;
        case (int)global::Lorsalio.ChatServer.PlayerRole.USER: result = global::Lorsalio.ChatServer.PlayerRole.USER; break;
        case (int)global::Lorsalio.ChatServer.PlayerRole.MODERATOR: result = global::Lorsalio.ChatServer.PlayerRole.MODERATOR; break;
        case (int)global::Lorsalio.ChatServer.PlayerRole.ADMINISTRATOR: result = global::Lorsalio.ChatServer.PlayerRole.ADMINISTRATOR; break;
        case (int)global::Lorsalio.ChatServer.PlayerRole.OWNER: result = global::Lorsalio.ChatServer.PlayerRole.OWNER; break;
        case (int)global::Lorsalio.ChatServer.PlayerRole.SUPERUSER: result = global::Lorsalio.ChatServer.PlayerRole.SUPERUSER; break;
        default: source.ThrowEnumException(typeof(global::Lorsalio.ChatServer.PlayerRole), readValue); break;
      }
      return result;
    }
    /// <summary>
    /// Writes a bare PlayerStatus as field 1, including UNKNOWN, which Player's writer leaves out.
    /// </summary>
    private static void Write(global::Lorsalio.ChatServer.PlayerStatus value, ProtoWriter dest) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch(value) {
        case global::Lorsalio.ChatServer.PlayerStatus.UNKNOWN: ProtoWriter.WriteInt32((int)global::Lorsalio.ChatServer.PlayerStatus.UNKNOWN, dest); break;
        case global::Lorsalio.ChatServer.PlayerStatus.ONLINE: ProtoWriter.WriteInt32((int)global::Lorsalio.ChatServer.PlayerStatus.ONLINE, dest); break;
        case global::Lorsalio.ChatServer.PlayerStatus.OFFLINE: ProtoWriter.WriteInt32((int)global::Lorsalio.ChatServer.PlayerStatus.OFFLINE, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, value); break;
      }
    }
    /// <summary>
    /// Reads a bare PlayerStatus the same way as the PlayerRole reader, with three members. The
    /// incoming value parameter is ignored.
    /// </summary>
    private static global::Lorsalio.ChatServer.PlayerStatus Read(global::Lorsalio.ChatServer.PlayerStatus value, ProtoReader source) {
      global::Lorsalio.ChatServer.PlayerStatus result = default(global::Lorsalio.ChatServer.PlayerStatus);
      int readValue = source.ReadInt32();
      switch(readValue) {
        case (int)global::Lorsalio.ChatServer.PlayerStatus.UNKNOWN: result = global::Lorsalio.ChatServer.PlayerStatus.UNKNOWN; break;
        case (int)global::Lorsalio.ChatServer.PlayerStatus.ONLINE: result = global::Lorsalio.ChatServer.PlayerStatus.ONLINE; break;
        case (int)global::Lorsalio.ChatServer.PlayerStatus.OFFLINE: result = global::Lorsalio.ChatServer.PlayerStatus.OFFLINE; break;
        default: source.ThrowEnumException(typeof(global::Lorsalio.ChatServer.PlayerStatus), readValue); break;
      }
      return result;
    }
    /// <summary>
    /// Encodes a removal request whose only field is savedMessageId under field 1, left out when
    /// null.
    /// </summary>
    private static void Write(global::Lorsalio.ChatServer.RemoveSavedMessage instance, ProtoWriter dest) {
      if(instance.GetType() != typeof(global::Lorsalio.ChatServer.RemoveSavedMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.RemoveSavedMessage), instance.GetType());
      if(instance.savedMessageId != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(instance.savedMessageId, dest);
      }
      ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Decodes the removal request; any field number other than 1 goes to extension data.
    /// </summary>
    private static global::Lorsalio.ChatServer.RemoveSavedMessage Read(global::Lorsalio.ChatServer.RemoveSavedMessage instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
        switch(fieldNumber) {
          case 1: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.RemoveSavedMessage();
            ProtoReader.NoteObject(instance, source);
            string savedMessageId = source.ReadString();
            if(savedMessageId != null) instance.savedMessageId = savedMessageId;
            break;
          }
          default: {
            if(instance==null) instance = new global::Lorsalio.ChatServer.RemoveSavedMessage();
            ProtoReader.NoteObject(instance, source);
            source.AppendExtensionData(instance);
            break;
          }
        }
      if(instance == null) {
        instance = new global::Lorsalio.ChatServer.RemoveSavedMessage();
        ProtoReader.NoteObject(instance, source);
      }
      return instance;
    }
    /// <summary>
    /// Encodes a message-history request: roomId as field 1 unless null, and beforeTime as field 2.
    /// </summary>
    private static void Write(global::Lorsalio.ChatServer.RequestMessages instance, ProtoWriter dest) {
      if(instance.GetType() != typeof(global::Lorsalio.ChatServer.RequestMessages)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.RequestMessages), instance.GetType());
      if(instance.roomId != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        ProtoWriter.WriteString(instance.roomId, dest);
      }
      // A beforeTime of 0 is left out. For example, 0 produces only field 1 on the wire, while 5
      // adds a field 2 header followed by the varint 5.
      long __i64_beforeTime = instance.beforeTime;
      if(__i64_beforeTime != (long)0) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt64(__i64_beforeTime, dest);
      }
      // Unknown fields captured on the instance are emitted after both known fields.
      ProtoWriter.AppendExtensionData(instance, dest);
    }
  }
}
