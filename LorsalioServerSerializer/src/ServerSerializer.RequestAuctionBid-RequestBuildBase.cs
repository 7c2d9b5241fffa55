/*
 * Encodes and decodes a group of server request messages in protocol-buffer wire format, using
 * protobuf-net's ProtoWriter and ProtoReader. Each message type has a Write that emits its known
 * fields in field-number order and then any retained unknown fields. Each also has a Read that
 * loops over incoming field headers, creates the object on first use and merges every recognised
 * field into it. Unknown field numbers are kept as extension data on read and re-emitted by
 * AppendExtensionData on write, so they survive a round trip. Nested messages (BattleLog, Coord)
 * go through this class's own Write and Read overloads inside length-prefixed sub-items.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace Lorsalio {
    public sealed partial class ServerSerializer : TypeModel {
        /// <summary>
        /// Writes a bid request. auctionId goes out as field 1 only when non-null, bid always goes
        /// out as field 2, and any unknown fields captured earlier follow them.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestAuctionBid obj, ProtoBuf.ProtoWriter writer) {
            // The check compares exact runtime types, so an instance of any subclass is rejected
            // rather than written with only the base fields. The same guard opens every Write
            // overload below.
            if ((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestAuctionBid)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAuctionBid), obj.GetType());
            var auctionId = obj.auctionId;
            // A null string is omitted entirely. An empty string is still written as a zero-length
            // field 1: header 0x0A, then length 0x00.
            if (auctionId != default(string)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(auctionId, writer);
            }
            var bid = obj.bid;
            // bid is written even when zero, with plain varint encoding. For example, bid = 250
            // gives header 0x10 followed by 0xFA 0x01. A negative bid is sign-extended to 64 bits
            // and takes ten bytes, because Variant does not zigzag-encode.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(bid, writer);
            // Re-emits the fields this object stored as extension data during Read, placing them
            // after the known fields so unrecognised data round-trips.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Merges into obj when one is passed in, otherwise builds a new instance. The same
        /// merge-or-create pattern repeats in every Read overload below.
        /// </summary>
        private static global::Lorsalio.Server.RequestAuctionBid Read(global::Lorsalio.Server.RequestAuctionBid obj, ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. A scalar field that appears twice simply overwrites the earlier value.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
                    case 1:
                    // The instance is created on the first field seen and registered with the
                    // reader through NoteObject before any value is stored on it.
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionBid(), reader);
                    var auctionId = reader.ReadString();
                    // A null result leaves whatever auctionId obj already held.
                    if (auctionId != default(string)) obj.auctionId = auctionId;
                    break;
                    case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionBid(), reader);
                    // No Hint is given, so the value is decoded as a plain varint, matching the
                    // Variant encoding that Write uses for bid.
                    var bid = reader.ReadInt32();
                    obj.bid = bid;
                    break;
                    default:
                    // Unrecognised field numbers are not dropped. AppendExtensionData stores the
                    // raw field on obj so that the matching Write can emit it again.
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionBid(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                }
            // A message with no fields at all still yields a fresh instance, so a caller that
            // passed null never gets null back.
            if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionBid(), reader);
            return obj;
        }
        /// <summary>
        /// The buyout request carries only auctionId. With a null id and no extension data, the
        /// written message body is zero bytes long.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestAuctionBuyout obj, ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestAuctionBuyout)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAuctionBuyout), obj.GetType());
            var auctionId = obj.auctionId;
            if (auctionId != default(string)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(auctionId, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads field 1 into auctionId; every other field number falls through to extension data.
        /// </summary>
        private static global::Lorsalio.Server.RequestAuctionBuyout Read(global::Lorsalio.Server.RequestAuctionBuyout obj, ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
                    case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionBuyout(), reader);
                    var auctionId = reader.ReadString();
                    if (auctionId != default(string)) obj.auctionId = auctionId;
                    break;
                    default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionBuyout(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                }
            if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionBuyout(), reader);
            return obj;
        }
        /// <summary>
        /// Same single-field layout as the buyout request: auctionId as field 1, written only when
        /// non-null.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestAuctionRemove obj, ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestAuctionRemove)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAuctionRemove), obj.GetType());
            var auctionId = obj.auctionId;
            if (auctionId != default(string)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(auctionId, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mirrors the buyout Read: field 1 sets auctionId, and everything else is kept as
        /// extension data on the instance.
        /// </summary>
        private static global::Lorsalio.Server.RequestAuctionRemove Read(global::Lorsalio.Server.RequestAuctionRemove obj, ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
                    case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionRemove(), reader);
                    var auctionId = reader.ReadString();
                    if (auctionId != default(string)) obj.auctionId = auctionId;
                    break;
                    default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionRemove(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                }
            if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionRemove(), reader);
            return obj;
        }
        /// <summary>
        /// Writes the search filters. page is always emitted; the remaining scalar fields are
        /// emitted only when non-zero or true, so a reader that finds them absent gets their 0 or
        /// false defaults.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestAuctionSearch obj, ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestAuctionSearch)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAuctionSearch), obj.GetType());
            var page = obj.page;
            // page uses plain varint with no default check, so page 0 still costs two bytes: 0x08
            // 0x00.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(page, writer);
            var monsterTypeFilters = obj.monsterTypeFilters;
            // A null list writes nothing. An empty list also writes nothing because the loop body
            // never runs, so a reader cannot tell the two apart.
            if (monsterTypeFilters != default(List<int>)) {
                var e = monsterTypeFilters;
                foreach (var f in e) {
                    // Each element gets its own field header, making this an unpacked repeated
                    // field, and is zigzag-encoded. For example, filters [3, -1] produce 0x10 0x06
                    // 0x10 0x01.
                    ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
                    ProtoWriter.WriteInt32(f, writer);
                }
            }
            var skillTypeFilters = obj.skillTypeFilters;
            if (skillTypeFilters != default(List<int>)) {
                var e = skillTypeFilters;
                foreach (var f in e) {
                    // Same unpacked, zigzag layout as the monster filters, but under field 3, so
                    // each element's header byte is 0x18.
                    ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, writer);
                    ProtoWriter.WriteInt32(f, writer);
                }
            }
            var sortCategory = obj.sortCategory;
            // A sortCategory of 0 counts as unset and is omitted. Zigzag keeps small negatives
            // short: -2 is encoded as 3, a single byte.
            if (sortCategory != default(int)) {
                ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, writer);
                ProtoWriter.WriteInt32(sortCategory, writer);
            }
            var rarityFilter = obj.rarityFilter;
            if (rarityFilter != default(int)) {
                ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, writer);
                ProtoWriter.WriteInt32(rarityFilter, writer);
            }
            var raceFilter = obj.raceFilter;
            if (raceFilter != default(int)) {
                ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, writer);
                ProtoWriter.WriteInt32(raceFilter, writer);
            }
            var playersListings = obj.playersListings;
            // Booleans are written only when true, as a varint 1 after the header; false is
            // implied by absence.
            if (playersListings != default(bool)) {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(playersListings, writer);
            }
            var playersBids = obj.playersBids;
            if (playersBids != default(bool)) {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(playersBids, writer);
            }
            var specific = obj.specific;
            if (specific != default(bool)) {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(specific, writer);
            }
            // Unknown fields are appended after field 9, so they always follow the known filters
            // in the output.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads the search request. The two list fields accept both the packed and the unpacked
        /// repeated encodings, while the scalar fields overwrite on repeat.
        /// </summary>
        private static global::Lorsalio.Server.RequestAuctionSearch Read(global::Lorsalio.Server.RequestAuctionSearch obj, ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
                    case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionSearch(), reader);
                    int page = reader.ReadInt32();
                    obj.page = page;
                    break;
                    case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionSearch(), reader);
                    var e = obj.monsterTypeFilters ?? new List<int>();
                    // A length-delimited wire type means the sender used packed encoding. All
                    // values for field 2 then sit in one sub-item and are read until HasSubValue
                    // reports its end.
                    if (reader.WireType == WireType.String) {
                        var token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.SignedVariant, reader)) {
                            // Hint switches the reader to zigzag decoding for each element,
                            // matching the SignedVariant encoding used on write.
                            reader.Hint(WireType.SignedVariant);
                            e.Add(reader.ReadInt32());
                        }
                        // EndSubItem restores the outer message's limit so the main loop resumes
                        // with the next top-level field.
                        ProtoReader.EndSubItem(token, reader);
                    } else {
                        // Unpacked form: the first value follows the header that was already
                        // consumed. TryReadFieldHeader then takes further headers only while they
                        // carry the same field number, so a run of consecutive field-2 entries is
                        // read in one pass. A field-2 entry that appears later, after another
                        // field, enters this case again.
                        var f = reader.FieldNumber;
                        do {
                            reader.Hint(WireType.SignedVariant);
                            e.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(f));
                    }
                    break;
                    case 3:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionSearch(), reader);
                    var g = obj.skillTypeFilters ?? new List<int>();
                    // Same packed-or-unpacked handling as field 2, applied to the skill type
                    // filters under field 3.
                    if (reader.WireType == WireType.String) {
                        var token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.SignedVariant, reader)) {
                            reader.Hint(WireType.SignedVariant);
                            g.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, reader);
                    } else {
                        // h holds 3 here, so the do-while stops at the first header for any other
                        // field and leaves it for the outer loop.
                        var h = reader.FieldNumber;
                        do {
                            reader.Hint(WireType.SignedVariant);
                            g.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(h));
                    }
                    break;
                    case 4:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionSearch(), reader);
                    // Without this Hint the zigzag value would be read as a plain varint. An
                    // encoded 3 would then come back as 3 instead of -2.
                    reader.Hint(WireType.SignedVariant);
                    int sortCategory = reader.ReadInt32();
                    obj.sortCategory = sortCategory;
                    break;
                    case 5:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionSearch(), reader);
                    reader.Hint(WireType.SignedVariant);
                    int rarityFilter = reader.ReadInt32();
                    obj.rarityFilter = rarityFilter;
                    break;
                    case 6:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionSearch(), reader);
                    // raceFilter gets the same zigzag Hint as the other SignedVariant scalars,
                    // since Write encodes it with SignedVariant.
                    reader.Hint(WireType.SignedVariant);
                    int raceFilter = reader.ReadInt32();
                    obj.raceFilter = raceFilter;
                    break;
                    case 7:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionSearch(), reader);
                    // Booleans are read without a Hint because Write uses plain Variant for fields
                    // 7 to 9.
                    bool playersListings = reader.ReadBoolean();
                    obj.playersListings = playersListings;
                    break;
                    case 8:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionSearch(), reader);
                    bool playersBids = reader.ReadBoolean();
                    obj.playersBids = playersBids;
                    break;
                    case 9:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionSearch(), reader);
                    bool specific = reader.ReadBoolean();
                    obj.specific = specific;
                    break;
                    default:
                    // Any field number above 9, or an unused one, is kept as extension data rather
                    // than skipped.
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionSearch(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                }
            if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestAuctionSearch(), reader);
            return obj;
        }
        /// <summary>
        /// Writes playerId as field 1 when non-null, and page as field 2 unconditionally.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestBaseReports obj, ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestBaseReports)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestBaseReports), obj.GetType());
            var playerId = obj.playerId;
            if (playerId != default(string)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(playerId, writer);
            }
            var page = obj.page;
            // page 0 is still written, as 0x10 0x00, so a reader always sees field 2 from this
            // writer.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(page, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads playerId and page; page is decoded as a plain varint, matching the Variant write.
        /// </summary>
        private static global::Lorsalio.Server.RequestBaseReports Read(global::Lorsalio.Server.RequestBaseReports obj, ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
                    case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBaseReports(), reader);
                    var playerId = reader.ReadString();
                    if (playerId != default(string)) obj.playerId = playerId;
                    break;
                    case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBaseReports(), reader);
                    var page = reader.ReadInt32();
                    obj.page = page;
                    break;
                    default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBaseReports(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                }
            if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBaseReports(), reader);
            return obj;
        }
        /// <summary>
        /// RequestBases has no known fields. Write emits only the retained extension data, which
        /// may be nothing at all.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestBases obj, ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestBases)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestBases), obj.GetType());
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static global::Lorsalio.Server.RequestBases Read(global::Lorsalio.Server.RequestBases obj, ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            // With no case labels, every incoming field goes to extension data, and the instance
            // is created on the first one.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
                    default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBases(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                }
            // An empty RequestBases message is the normal case, and it produces a new instance
            // here.
            if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBases(), reader);
            return obj;
        }
        private static void Write(global::Lorsalio.Server.RequestBattleLog obj, ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestBattleLog)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestBattleLog), obj.GetType());
            // Writes battleLogId as field 1 when non-null, then language as field 2.
            var battleLogId = obj.battleLogId;
            if (battleLogId != default(string)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(battleLogId, writer);
            }
            var language = obj.language;
            // A language of 0 is omitted and reads back as the default. Non-zero values are
            // zigzag-encoded, so language 1 is written as 0x10 0x02.
            if (language != default(int)) {
                ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
                ProtoWriter.WriteInt32(language, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static global::Lorsalio.Server.RequestBattleLog Read(global::Lorsalio.Server.RequestBattleLog obj, ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
                    case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBattleLog(), reader);
                    var battleLogId = reader.ReadString();
                    if (battleLogId != default(string)) obj.battleLogId = battleLogId;
                    break;
                    case 2:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBattleLog(), reader);
                    // This Hint pairs with the SignedVariant write, so a stored 0x02 decodes back
                    // to 1.
                    reader.Hint(WireType.SignedVariant);
                    var language = reader.ReadInt32();
                    obj.language = language;
                    break;
                    default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBattleLog(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                }
            if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBattleLog(), reader);
            return obj;
        }
        /// <summary>
        /// The snapshot request carries a single string, snapshotHash, as field 1.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestBattleLogSnapshot obj, ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestBattleLogSnapshot)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestBattleLogSnapshot), obj.GetType());
            var snapshotHash = obj.snapshotHash;
            if (snapshotHash != default(string)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(snapshotHash, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static global::Lorsalio.Server.RequestBattleLogSnapshot Read(global::Lorsalio.Server.RequestBattleLogSnapshot obj, ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
                    case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBattleLogSnapshot(), reader);
                    // Field 1 is read as a string; a null result keeps the existing snapshotHash.
                    var snapshotHash = reader.ReadString();
                    if (snapshotHash != default(string)) obj.snapshotHash = snapshotHash;
                    break;
                    default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBattleLogSnapshot(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                }
            if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBattleLogSnapshot(), reader);
            return obj;
        }
        /// <summary>
        /// Writes the result that wraps a nested BattleLog message as field 1.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestBattleLogSnapshotResult obj, ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestBattleLogSnapshotResult)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestBattleLogSnapshotResult), obj.GetType());
            var battleLog = obj.battleLog;
            if (battleLog != default(global::Lorsalio.Server.BattleLog)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem and EndSubItem frame the nested BattleLog as a length-prefixed
                // sub-message, which is why field 1 uses the String wire type.
                var token = ProtoWriter.StartSubItem(battleLog, writer);
                // This calls the BattleLog overload of Write in this class. EndSubItem must follow
                // it even when the nested write emits no fields, or the writer's nesting falls out
                // of step.
                ServerSerializer.Write(battleLog, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static global::Lorsalio.Server.RequestBattleLogSnapshotResult Read(global::Lorsalio.Server.RequestBattleLogSnapshotResult obj, ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
                    case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBattleLogSnapshotResult(), reader);
                    // The existing battleLog is handed to the nested Read so that it can merge
                    // into it rather than always starting fresh.
                    var battleLog = obj.battleLog;
                    // StartSubItem limits the reader to the nested message's length prefix, so the
                    // nested Read's loop stops at the BattleLog's end instead of consuming the
                    // parent's remaining fields.
                    var token = ProtoReader.StartSubItem(reader);
                    var f = ServerSerializer.Read(battleLog, reader);
                    ProtoReader.EndSubItem(token, reader);
                    var g = f;
                    // The nested result is stored only when non-null.
                    if (g != default(global::Lorsalio.Server.BattleLog)) obj.battleLog = g;
                    break;
                    default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBattleLogSnapshotResult(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                }
            if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBattleLogSnapshotResult(), reader);
            return obj;
        }
        /// <summary>
        /// Writes playerId as field 1 only when non-null; nothing else is emitted apart from
        /// extension data.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestBio obj, ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestBio)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestBio), obj.GetType());
            var playerId = obj.playerId;
            if (playerId != default(string)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(playerId, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static global::Lorsalio.Server.RequestBio Read(global::Lorsalio.Server.RequestBio obj, ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
                    case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBio(), reader);
                    var playerId = reader.ReadString();
                    if (playerId != default(string)) obj.playerId = playerId;
                    break;
                    default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBio(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                }
            if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBio(), reader);
            return obj;
        }
        private static void Write(global::Lorsalio.Server.RequestBookmarks obj, ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestBookmarks)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestBookmarks), obj.GetType());
            // temp is always written, as a plain varint under field 1, even when zero, so the
            // message body is never empty.
            var temp = obj.temp;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(temp, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static global::Lorsalio.Server.RequestBookmarks Read(global::Lorsalio.Server.RequestBookmarks obj, ProtoBuf.ProtoReader reader) {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber) {
                    case 1:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBookmarks(), reader);
                    // Read back as a plain varint, matching the Variant write; a repeated field 1
                    // overwrites the earlier value.
                    var temp = reader.ReadInt32();
                    obj.temp = temp;
                    break;
                    default:
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBookmarks(), reader);
                    reader.AppendExtensionData(obj);
                    break;
                }
            if (obj == null) ProtoReader.NoteObject(obj = new global::Lorsalio.Server.RequestBookmarks(), reader);
            return obj;
        }
        /// <summary>
        /// Writes a build request. position is a nested Coord, written as a length-prefixed
        /// sub-message under field 1 only when it differs from default(Coord), and baseType is
        /// always written as field 2.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestBuildBase obj, ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != typeof(global::Lorsalio.Server.RequestBuildBase)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestBuildBase), obj.GetType());
            var position = obj.position;
            if (position != default(global::Lorsalio.Server.Coord)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // The Coord goes through this class's Coord overload of Write inside the sub-item,
                // so its layout is defined by that overload and not here.
                var token = ProtoWriter.StartSubItem(position, writer);
                ServerSerializer.Write(position, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            var baseType = obj.baseType;
            // baseType is zigzag-encoded even when zero: 0 becomes 0x10 0x00 and -1 becomes 0x10
            // 0x01.
            ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(baseType, writer);
            // Extension data follows field 2, preserving unknown fields captured when this request
            // was read.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
