/*
 * Encodes and decodes several request and result messages in the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, with one Write and one Read overload per message
 * type. Each Write rejects subclasses, emits the type's fields in field-number order, and finishes
 * with any extension data. Each Read loops over field headers until the reader reports the end of
 * the message. It creates the target object when the first field arrives, dispatches on the field
 * number, and stores unknown fields as extension data so that a later Write emits them again.
 * Nested messages (Coord, MapDataRegion, PlayerPowerBreakdown) are framed with
 * StartSubItem/EndSubItem pairs around the matching overload, so every Read and Write pair must
 * agree on field numbers and wire types.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Lorsalio.Server;

namespace Lorsalio
{
  public sealed partial class ServerSerializer : TypeModel
  {
    /// <summary>
    /// The caller passes either null or an existing instance to merge into. Fields present in the
    /// stream overwrite that instance's fields, and fields that are absent leave it unchanged.
    /// </summary>
    private static RequestPlayerPowerBreakdownResult Read(RequestPlayerPowerBreakdownResult value, ProtoReader reader)
    {
      int field;
      // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
      // loop, so the loop reads only this message's own bytes.
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        // The object is created only once a field is actually present, and NoteObject registers it
        // with the reader before any nested read starts, so the registration always precedes the
        // object's children.
        if (value == null)
        {
          value = new RequestPlayerPowerBreakdownResult();
          ProtoReader.NoteObject(value, reader);
        }
        switch (field)
        {
          case 1:
          {
            // StartSubItem limits the reader to the length-prefixed nested message. Passing the
            // current value.power lets the nested Read merge into it. EndSubItem must follow the
            // nested read to return to the outer message.
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PlayerPowerBreakdown power = Read(value.power, reader);
            ProtoReader.EndSubItem(token, reader);
            // The field is assigned only when the nested read yields an object, so a null result
            // never clears a value already present.
            if (power != null)
            {
              value.power = power;
            }
            break;
          }
          case 2:
          {
            string playerId = reader.ReadString();
            // A null string does not overwrite a playerId that the instance already holds.
            if (playerId != null)
            {
              value.playerId = playerId;
            }
            break;
          }
          default:
            // Unrecognised field numbers are kept on the object rather than dropped, so they
            // survive a decode-then-encode round trip.
            reader.AppendExtensionData(value);
            break;
        }
      }
      // An empty message, for example a zero-length sub-item, never enters the loop, yet the
      // caller still gets a new, registered instance rather than null.
      if (value == null)
      {
        value = new RequestPlayerPowerBreakdownResult();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    private static void Write(RequestPlayerPowerRanking value, ProtoWriter writer)
    {
      // Only the exact type is accepted, because this method writes only the fields it knows and
      // would silently drop any fields a subclass adds.
      if (value.GetType() != typeof(RequestPlayerPowerRanking))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(RequestPlayerPowerRanking), value.GetType());
      }
      string specificPlayerId = value.specificPlayerId;
      // A null specificPlayerId omits field 1 entirely, and a reader then leaves the target's
      // existing value in place.
      if (specificPlayerId != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(specificPlayerId, writer);
      }
      // These three integers are always written, even when zero, as plain varints. Zero costs two
      // bytes (header 16, then 0), while any negative value takes ten value bytes because a plain
      // varint sign-extends it to 64 bits.
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(value.rankStart, writer);
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(value.rankCount, writer);
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteInt32(value.sortCriterion, writer);
      // Unknown fields captured by an earlier Read are emitted last, after the known fields.
      ProtoWriter.AppendExtensionData(value, writer);
    }

    private static RequestPlayerPowerRanking Read(RequestPlayerPowerRanking value, ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        if (value == null)
        {
          value = new RequestPlayerPowerRanking();
          ProtoReader.NoteObject(value, reader);
        }
        switch (field)
        {
          case 1:
          {
            string specificPlayerId = reader.ReadString();
            if (specificPlayerId != null)
            {
              value.specificPlayerId = specificPlayerId;
            }
            break;
          }
          // ReadInt32 decodes according to the wire type in the header that was just read, so
          // fixed-width encodings of these fields are also accepted.
          case 2:
            value.rankStart = reader.ReadInt32();
            break;
          case 3:
            value.rankCount = reader.ReadInt32();
            break;
          case 4:
            value.sortCriterion = reader.ReadInt32();
            break;
          default:
            reader.AppendExtensionData(value);
            break;
        }
      }
      if (value == null)
      {
        value = new RequestPlayerPowerRanking();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    private static void Write(RequestPlayerReports value, ProtoWriter writer)
    {
      if (value.GetType() != typeof(RequestPlayerReports))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(RequestPlayerReports), value.GetType());
      }
      // start and count are plain varints that are always written, whereas reportType is always
      // written in zigzag form.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(value.start, writer);
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(value.count, writer);
      // SignedVariant is zigzag encoding under wire type 0, which maps -1 to 1 and 1 to 2, so
      // small negative numbers stay one byte instead of ten.
      ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, writer);
      ProtoWriter.WriteInt32(value.reportType, writer);
      int battleReportType = value.battleReportType;
      // Fields 4 and 5 are skipped when zero, so a reader merging into an existing object keeps
      // its old value rather than receiving 0.
      if (battleReportType != 0)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(battleReportType, writer);
      }
      int battleReportContextType = value.battleReportContextType;
      if (battleReportContextType != 0)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, writer);
        ProtoWriter.WriteInt32(battleReportContextType, writer);
      }
      string battleReportPlayerName = value.battleReportPlayerName;
      // Both null and the empty string skip field 6, so after a round trip the two cases cannot be
      // told apart.
      if (battleReportPlayerName != null && battleReportPlayerName != "")
      {
        ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
        ProtoWriter.WriteString(battleReportPlayerName, writer);
      }
      Coord battleReportLocation = value.battleReportLocation;
      if (battleReportLocation != null)
      {
        ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
        // StartSubItem reserves room for the length prefix, and EndSubItem fills it in once the
        // Coord overload has written the nested fields.
        SubItemToken token = ProtoWriter.StartSubItem(battleReportLocation, writer);
        Write(battleReportLocation, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }

    private static RequestPlayerReports Read(RequestPlayerReports value, ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        if (value == null)
        {
          value = new RequestPlayerReports();
          ProtoReader.NoteObject(value, reader);
        }
        switch (field)
        {
          case 1:
            // Fields 1 and 2 need no hint, because the writer encodes them as plain varints.
            value.start = reader.ReadInt32();
            break;
          case 2:
            value.count = reader.ReadInt32();
            break;
          case 3:
            // Hint must come before ReadInt32 so that a field arriving as a plain varint is
            // decoded as zigzag. The byte 0x01 then reads as -1 rather than 1, matching how Write
            // encodes fields 3 to 5.
            reader.Hint(WireType.SignedVariant);
            value.reportType = reader.ReadInt32();
            break;
          case 4:
            reader.Hint(WireType.SignedVariant);
            value.battleReportType = reader.ReadInt32();
            break;
          case 5:
            reader.Hint(WireType.SignedVariant);
            value.battleReportContextType = reader.ReadInt32();
            break;
          case 6:
          {
            // The writer never emits an empty name, but an empty string arriving from elsewhere is
            // still stored here.
            string battleReportPlayerName = reader.ReadString();
            if (battleReportPlayerName != null)
            {
              value.battleReportPlayerName = battleReportPlayerName;
            }
            break;
          }
          case 7:
          {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            // The existing battleReportLocation is handed to the Coord overload, so a repeated
            // field 7 merges into the same Coord instead of replacing it.
            Coord battleReportLocation = Read(value.battleReportLocation, reader);
            ProtoReader.EndSubItem(token, reader);
            if (battleReportLocation != null)
            {
              value.battleReportLocation = battleReportLocation;
            }
            break;
          }
          default:
            reader.AppendExtensionData(value);
            break;
        }
      }
      if (value == null)
      {
        value = new RequestPlayerReports();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    private static void Write(RequestPlayerStats value, ProtoWriter writer)
    {
      if (value.GetType() != typeof(RequestPlayerStats))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(RequestPlayerStats), value.GetType());
      }
      string playerId = value.playerId;
      if (playerId != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(playerId, writer);
      }
      // The list is written unpacked, with a separate field-2 header before each element. A null
      // or empty list writes nothing, and list order and duplicates are preserved.
      List<int> statTypes = value.statTypes;
      if (statTypes != null)
      {
        foreach (int statType in statTypes)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
          ProtoWriter.WriteInt32(statType, writer);
        }
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }

    private static RequestPlayerStats Read(RequestPlayerStats value, ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        if (value == null)
        {
          value = new RequestPlayerStats();
          ProtoReader.NoteObject(value, reader);
        }
        switch (field)
        {
          case 1:
          {
            string playerId = reader.ReadString();
            if (playerId != null)
            {
              value.playerId = playerId;
            }
            break;
          }
          case 2:
          {
            List<int> statTypes = value.statTypes;
            if (statTypes == null)
            {
              statTypes = new List<int>();
            }
            // Both list encodings are accepted. In unpacked form, each element has its own header,
            // and TryReadFieldHeader consumes the next header only if it carries the same field
            // number. A stream of field 2 = 5 followed by field 2 = 7 is therefore read in one
            // pass, and any other header is left for the outer loop.
            if (reader.WireType != WireType.String)
            {
              int fieldNumber = reader.FieldNumber;
              do
              {
                statTypes.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
              // In packed form, one length-delimited block holds back-to-back varints, and
              // HasSubValue stays true until those bytes are used up. For example, the values 3
              // and 4 packed together arrive as length 2 followed by the bytes 3 and 4.
              SubItemToken token = ProtoReader.StartSubItem(reader);
              while (ProtoReader.HasSubValue(WireType.Variant, reader))
              {
                statTypes.Add(reader.ReadInt32());
              }
              ProtoReader.EndSubItem(token, reader);
            }
            break;
          }
          default:
            reader.AppendExtensionData(value);
            break;
        }
      }
      if (value == null)
      {
        value = new RequestPlayerStats();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    /// <summary>
    /// This type has no fields of its own, so its encoded body consists only of the extension data
    /// captured by an earlier Read.
    /// </summary>
    private static void Write(RequestQuestState value, ProtoWriter writer)
    {
      if (value.GetType() != typeof(RequestQuestState))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(RequestQuestState), value.GetType());
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }

    private static RequestQuestState Read(RequestQuestState value, ProtoReader reader)
    {
      // Every field goes to extension data, because no field number belongs to this type.
      while (reader.ReadFieldHeader() > 0)
      {
        if (value == null)
        {
          value = new RequestQuestState();
          ProtoReader.NoteObject(value, reader);
        }
        reader.AppendExtensionData(value);
      }
      if (value == null)
      {
        value = new RequestQuestState();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    private static void Write(RequestRegionSnapshot value, ProtoWriter writer)
    {
      if (value.GetType() != typeof(RequestRegionSnapshot))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(RequestRegionSnapshot), value.GetType());
      }
      // Unlike battleReportPlayerName, an empty snapshotHash is still written, and only null omits
      // field 1.
      string snapshotHash = value.snapshotHash;
      if (snapshotHash != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(snapshotHash, writer);
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }

    private static RequestRegionSnapshot Read(RequestRegionSnapshot value, ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        if (value == null)
        {
          value = new RequestRegionSnapshot();
          ProtoReader.NoteObject(value, reader);
        }
        // With a single known field, an if/else replaces the switch, and the behaviour is the
        // same: field 1 is the hash and everything else is kept as extension data.
        if (field == 1)
        {
          string snapshotHash = reader.ReadString();
          if (snapshotHash != null)
          {
            value.snapshotHash = snapshotHash;
          }
        }
        else
        {
          reader.AppendExtensionData(value);
        }
      }
      if (value == null)
      {
        value = new RequestRegionSnapshot();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    private static void Write(RequestRegionSnapshotResult value, ProtoWriter writer)
    {
      if (value.GetType() != typeof(RequestRegionSnapshotResult))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(RequestRegionSnapshotResult), value.GetType());
      }
      // A null mapRegion omits field 1. Otherwise the region is framed as a length-delimited
      // sub-item and written by the MapDataRegion overload.
      MapDataRegion mapRegion = value.mapRegion;
      if (mapRegion != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(mapRegion, writer);
        Write(mapRegion, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }

    private static RequestRegionSnapshotResult Read(RequestRegionSnapshotResult value, ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        if (value == null)
        {
          value = new RequestRegionSnapshotResult();
          ProtoReader.NoteObject(value, reader);
        }
        if (field == 1)
        {
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // The existing mapRegion is passed in for merging, and EndSubItem must run before the
          // result is stored so the outer reader is positioned after the nested block.
          MapDataRegion mapRegion = Read(value.mapRegion, reader);
          ProtoReader.EndSubItem(token, reader);
          if (mapRegion != null)
          {
            value.mapRegion = mapRegion;
          }
        }
        else
        {
          reader.AppendExtensionData(value);
        }
      }
      if (value == null)
      {
        value = new RequestRegionSnapshotResult();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    private static void Write(RequestReleaseHero value, ProtoWriter writer)
    {
      if (value.GetType() != typeof(RequestReleaseHero))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(RequestReleaseHero), value.GetType());
      }
      // Field 1 is written only when playerId is non-null, and an empty string is still written.
      string playerId = value.playerId;
      if (playerId != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(playerId, writer);
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }

    private static RequestReleaseHero Read(RequestReleaseHero value, ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        if (value == null)
        {
          value = new RequestReleaseHero();
          ProtoReader.NoteObject(value, reader);
        }
        if (field == 1)
        {
          // A null string from the reader does not clear a playerId already set on the instance.
          string playerId = reader.ReadString();
          if (playerId != null)
          {
            value.playerId = playerId;
          }
        }
        else
        {
          reader.AppendExtensionData(value);
        }
      }
      if (value == null)
      {
        value = new RequestReleaseHero();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    private static void Write(RequestRemoveBookmark value, ProtoWriter writer)
    {
      if (value.GetType() != typeof(RequestRemoveBookmark))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(RequestRemoveBookmark), value.GetType());
      }
      // bookmarkId follows the same null-only omission rule as the other single-string requests.
      string bookmarkId = value.bookmarkId;
      if (bookmarkId != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(bookmarkId, writer);
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }

    private static RequestRemoveBookmark Read(RequestRemoveBookmark value, ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        if (value == null)
        {
          value = new RequestRemoveBookmark();
          ProtoReader.NoteObject(value, reader);
        }
        if (field == 1)
        {
          string bookmarkId = reader.ReadString();
          if (bookmarkId != null)
          {
            value.bookmarkId = bookmarkId;
          }
        }
        else
        {
          reader.AppendExtensionData(value);
        }
      }
      if (value == null)
      {
        value = new RequestRemoveBookmark();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    private static void Write(RequestRemoveDailyEntrenchmentTime value, ProtoWriter writer)
    {
      // This request carries no fields of its own, and its encoding holds only round-tripped
      // extension data.
      if (value.GetType() != typeof(RequestRemoveDailyEntrenchmentTime))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(RequestRemoveDailyEntrenchmentTime), value.GetType());
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }

    private static RequestRemoveDailyEntrenchmentTime Read(RequestRemoveDailyEntrenchmentTime value, ProtoReader reader)
    {
      // Every field, whatever its number, is stored as extension data on the instance.
      while (reader.ReadFieldHeader() > 0)
      {
        if (value == null)
        {
          value = new RequestRemoveDailyEntrenchmentTime();
          ProtoReader.NoteObject(value, reader);
        }
        reader.AppendExtensionData(value);
      }
      if (value == null)
      {
        value = new RequestRemoveDailyEntrenchmentTime();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    private static void Write(RequestRenameBase value, ProtoWriter writer)
    {
      if (value.GetType() != typeof(RequestRenameBase))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(RequestRenameBase), value.GetType());
      }
      // baseId and name are omitted independently when null, so a message may carry either one,
      // both, or neither.
      string baseId = value.baseId;
      if (baseId != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(baseId, writer);
      }
      string name = value.name;
      if (name != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(name, writer);
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }

    private static RequestRenameBase Read(RequestRenameBase value, ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        if (value == null)
        {
          value = new RequestRenameBase();
          ProtoReader.NoteObject(value, reader);
        }
        // Because the fields are matched by number rather than position, field 2 arriving before
        // field 1 is decoded the same way.
        switch (field)
        {
          case 1:
          {
            string baseId = reader.ReadString();
            if (baseId != null)
            {
              value.baseId = baseId;
            }
            break;
          }
          case 2:
          {
            string name = reader.ReadString();
            if (name != null)
            {
              value.name = name;
            }
            break;
          }
          default:
            reader.AppendExtensionData(value);
            break;
        }
      }
      if (value == null)
      {
        value = new RequestRenameBase();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    private static void Write(RequestRenameHero value, ProtoWriter writer)
    {
      if (value.GetType() != typeof(RequestRenameHero))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(RequestRenameHero), value.GetType());
      }
      // A null newName omits field 1, and a reader merging into an existing object then keeps that
      // object's current name.
      string newName = value.newName;
      if (newName != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(newName, writer);
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }

    private static RequestRenameHero Read(RequestRenameHero value, ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        if (value == null)
        {
          value = new RequestRenameHero();
          ProtoReader.NoteObject(value, reader);
        }
        // Any field number other than 1 is kept as extension data, so unknown fields survive a
        // later Write.
        if (field == 1)
        {
          string newName = reader.ReadString();
          if (newName != null)
          {
            value.newName = newName;
          }
        }
        else
        {
          reader.AppendExtensionData(value);
        }
      }
      if (value == null)
      {
        value = new RequestRenameHero();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    private static void Write(RequestResetHeroResearch value, ProtoWriter writer)
    {
      // This request has no fields of its own, so after the exact-type check, only extension data
      // is written.
      if (value.GetType() != typeof(RequestResetHeroResearch))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(RequestResetHeroResearch), value.GetType());
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }
  }
}
