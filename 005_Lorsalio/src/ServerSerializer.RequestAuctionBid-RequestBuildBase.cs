using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace Lorsalio {
    public sealed partial class ServerSerializer : TypeModel {
        private static void Write(global::Lorsalio.Server.RequestAuctionBid a, ProtoBuf.ProtoWriter b) {
            // Only the exact type is accepted; a derived instance would lose its extra members, so
            // it throws instead of writing a partial message.
            if ((object)a.GetType() != typeof(global::Lorsalio.Server.RequestAuctionBid)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAuctionBid), a.GetType());
            var c = a.auctionId;
            // A null id writes no field 1; an empty string is still written because only null is
            // compared.
            if (c != default(string)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
            var d = a.bid;
            // The bid is always written, even when zero, so a zero bid is distinguishable from a
            // missing field only by the reader's default.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(d, b);
            // Unknown fields kept from an earlier read are written after the known ones, so a
            // message passed through this server keeps fields it does not understand.
            ProtoWriter.AppendExtensionData(a, b);
        }
        private static global::Lorsalio.Server.RequestAuctionBid Read(global::Lorsalio.Server.RequestAuctionBid a, ProtoBuf.ProtoReader b) {
            int c;
            // Reads until ReadFieldHeader returns zero, which marks the end of the message or
            // sub-item.
            while ((c = b.ReadFieldHeader()) > 0) switch (c) {
                    case 1:
                    // The instance is created lazily and registered with NoteObject before any
                    // member is set, so reference tracking sees the same object that gets filled
                    // in.
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionBid(), b);
                    var d = b.ReadString();
                    // A null string leaves any existing id in place rather than clearing it.
                    if (d != default(string)) a.auctionId = d;
                    break;
                    case 2:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionBid(), b);
                    var e = b.ReadInt32();
                    a.bid = e;
                    break;
                    default:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionBid(), b);
                    // Fields with unrecognised numbers are stored on the instance instead of being
                    // skipped, so Write can emit them again.
                    b.AppendExtensionData(a);
                    break;
                }
            // An empty message still yields a new, registered instance rather than null.
            if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionBid(), b);
            return a;
        }
        private static void Write(global::Lorsalio.Server.RequestAuctionBuyout a, ProtoBuf.ProtoWriter b) {
            if ((object)a.GetType() != typeof(global::Lorsalio.Server.RequestAuctionBuyout)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAuctionBuyout), a.GetType());
            var c = a.auctionId;
            if (c != default(string)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
            ProtoWriter.AppendExtensionData(a, b);
        }
        private static global::Lorsalio.Server.RequestAuctionBuyout Read(global::Lorsalio.Server.RequestAuctionBuyout a, ProtoBuf.ProtoReader b) {
            int c;
            while ((c = b.ReadFieldHeader()) > 0) switch (c) {
                    case 1:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionBuyout(), b);
                    var d = b.ReadString();
                    if (d != default(string)) a.auctionId = d;
                    break;
                    default:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionBuyout(), b);
                    b.AppendExtensionData(a);
                    break;
                }
            if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionBuyout(), b);
            return a;
        }
        private static void Write(global::Lorsalio.Server.RequestAuctionRemove a, ProtoBuf.ProtoWriter b) {
            if ((object)a.GetType() != typeof(global::Lorsalio.Server.RequestAuctionRemove)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAuctionRemove), a.GetType());
            var c = a.auctionId;
            if (c != default(string)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
            ProtoWriter.AppendExtensionData(a, b);
        }
        private static global::Lorsalio.Server.RequestAuctionRemove Read(global::Lorsalio.Server.RequestAuctionRemove a, ProtoBuf.ProtoReader b) {
            int c;
            while ((c = b.ReadFieldHeader()) > 0) switch (c) {
                    case 1:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionRemove(), b);
                    var d = b.ReadString();
                    if (d != default(string)) a.auctionId = d;
                    break;
                    default:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionRemove(), b);
                    b.AppendExtensionData(a);
                    break;
                }
            if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionRemove(), b);
            return a;
        }
        private static void Write(global::Lorsalio.Server.RequestAuctionSearch a, ProtoBuf.ProtoWriter b) {
            if ((object)a.GetType() != typeof(global::Lorsalio.Server.RequestAuctionSearch)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAuctionSearch), a.GetType());
            var c = a.page;
            // Page is always written, zero included, as a plain varint with no zigzag; a negative
            // page costs ten bytes on the wire.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(c, b);
            var d = a.monsterTypeFilters;
            // A null list writes nothing, and an empty list also writes nothing, so on read both
            // come back as whatever list the target held, or null on a new instance.
            if (d != default(List<int>)) {
                var e = (List<int>)d;
                foreach (var f in e) {
                    // Each element gets its own header with zigzag encoding; the reader's
                    // SignedVariant hint for field 2 must stay in step with this wire type.
                    ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, b);
                    ProtoWriter.WriteInt32(f, b);
                }
            }
            var g = a.skillTypeFilters;
            if (g != default(List<int>)) {
                var e = (List<int>)g;
                foreach (var f in e) {
                    ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, b);
                    ProtoWriter.WriteInt32(f, b);
                }
            }
            var h = a.sortCategory;
            // Zero is skipped, so a reader keeps the field's initial value when zero was sent;
            // this only round-trips if that initial value is zero.
            if (h != default(int)) {
                ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, b);
                ProtoWriter.WriteInt32(h, b);
            }
            var i = a.rarityFilter;
            if (i != default(int)) {
                ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, b);
                ProtoWriter.WriteInt32(i, b);
            }
            var j = a.raceFilter;
            if (j != default(int)) {
                ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, b);
                ProtoWriter.WriteInt32(j, b);
            }
            var k = a.playersListings;
            // False is left out, so a reader sees false only if the member starts false.
            if (k != default(bool)) {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
                ProtoWriter.WriteBoolean(k, b);
            }
            var l = a.playersBids;
            if (l != default(bool)) {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
                ProtoWriter.WriteBoolean(l, b);
            }
            var m = a.specific;
            if (m != default(bool)) {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
                ProtoWriter.WriteBoolean(m, b);
            }
            ProtoWriter.AppendExtensionData(a, b);
        }
        private static global::Lorsalio.Server.RequestAuctionSearch Read(global::Lorsalio.Server.RequestAuctionSearch a, ProtoBuf.ProtoReader b) {
            int c;
            while ((c = b.ReadFieldHeader()) > 0) switch (c) {
                    case 1:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionSearch(), b);
                    int d = b.ReadInt32();
                    a.page = d;
                    break;
                    case 2:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionSearch(), b);
                    // Elements are appended to any list already on the instance, so reading into
                    // an existing object merges rather than replaces; a null list gets a fresh
                    // one.
                    var e = (List<int>)a.monsterTypeFilters ?? new List<int>();
                    // Accepts both encodings of the repeated field: a packed block
                    // (length-delimited) and one header per element. This writer emits the
                    // unpacked form, but a packed sender must still round-trip.
                    if (b.WireType == WireType.String) {
                        var f = ProtoReader.StartSubItem(b);
                        while (ProtoReader.HasSubValue(WireType.SignedVariant, b)) {
                            // The hint switches the reader to zigzag decoding, so a negative
                            // filter written by the SignedVariant header above decodes back to the
                            // same value; dropping it would read a zigzag value as a plain varint.
                            b.Hint(WireType.SignedVariant);
                            e.Add(b.ReadInt32());
                        }
                        ProtoReader.EndSubItem(f, b);
                    } else {
                        var f = b.FieldNumber;
                        // The first element's header has already been consumed by the outer loop,
                        // so the body runs before the next header is tried.
                        do {
                            b.Hint(WireType.SignedVariant);
                            e.Add(b.ReadInt32());
                        } while (b.TryReadFieldHeader(f));
                    }
                    break;
                    case 3:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionSearch(), b);
                    var g = (List<int>)a.skillTypeFilters ?? new List<int>();
                    if (b.WireType == WireType.String) {
                        var h = ProtoReader.StartSubItem(b);
                        while (ProtoReader.HasSubValue(WireType.SignedVariant, b)) {
                            b.Hint(WireType.SignedVariant);
                            g.Add(b.ReadInt32());
                        }
                        ProtoReader.EndSubItem(h, b);
                    } else {
                        var h = b.FieldNumber;
                        do {
                            b.Hint(WireType.SignedVariant);
                            g.Add(b.ReadInt32());
                        } while (b.TryReadFieldHeader(h));
                    }
                    break;
                    case 4:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionSearch(), b);
                    // Field 4 was written as SignedVariant, so the hint is needed before ReadInt32
                    // or a value of -1 would decode as a large number.
                    b.Hint(WireType.SignedVariant);
                    int i = b.ReadInt32();
                    a.sortCategory = i;
                    break;
                    case 5:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionSearch(), b);
                    b.Hint(WireType.SignedVariant);
                    int j = b.ReadInt32();
                    a.rarityFilter = j;
                    break;
                    case 6:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionSearch(), b);
                    b.Hint(WireType.SignedVariant);
                    int k = b.ReadInt32();
                    a.raceFilter = k;
                    break;
                    case 7:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionSearch(), b);
                    bool l = b.ReadBoolean();
                    a.playersListings = l;
                    break;
                    case 8:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionSearch(), b);
                    bool m = b.ReadBoolean();
                    a.playersBids = m;
                    break;
                    case 9:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionSearch(), b);
                    bool n = b.ReadBoolean();
                    a.specific = n;
                    break;
                    default:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionSearch(), b);
                    b.AppendExtensionData(a);
                    break;
                }
            if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestAuctionSearch(), b);
            return a;
        }
        private static void Write(global::Lorsalio.Server.RequestBaseReports a, ProtoBuf.ProtoWriter b) {
            if ((object)a.GetType() != typeof(global::Lorsalio.Server.RequestBaseReports)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestBaseReports), a.GetType());
            var c = a.playerId;
            if (c != default(string)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
            var d = a.page;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(d, b);
            ProtoWriter.AppendExtensionData(a, b);
        }
        private static global::Lorsalio.Server.RequestBaseReports Read(global::Lorsalio.Server.RequestBaseReports a, ProtoBuf.ProtoReader b) {
            int c;
            while ((c = b.ReadFieldHeader()) > 0) switch (c) {
                    case 1:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBaseReports(), b);
                    var d = b.ReadString();
                    if (d != default(string)) a.playerId = d;
                    break;
                    case 2:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBaseReports(), b);
                    var e = b.ReadInt32();
                    a.page = e;
                    break;
                    default:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBaseReports(), b);
                    b.AppendExtensionData(a);
                    break;
                }
            if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBaseReports(), b);
            return a;
        }
        private static void Write(global::Lorsalio.Server.RequestBases a, ProtoBuf.ProtoWriter b) {
            if ((object)a.GetType() != typeof(global::Lorsalio.Server.RequestBases)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestBases), a.GetType());
            // This message has no known fields; only the preserved unknown fields are written.
            ProtoWriter.AppendExtensionData(a, b);
        }
        private static global::Lorsalio.Server.RequestBases Read(global::Lorsalio.Server.RequestBases a, ProtoBuf.ProtoReader b) {
            int c;
            while ((c = b.ReadFieldHeader()) > 0) switch (c) {
                    // Every field is unknown here, so all of them land in extension data.
                    default:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBases(), b);
                    b.AppendExtensionData(a);
                    break;
                }
            if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBases(), b);
            return a;
        }
        private static void Write(global::Lorsalio.Server.RequestBattleLog a, ProtoBuf.ProtoWriter b) {
            if ((object)a.GetType() != typeof(global::Lorsalio.Server.RequestBattleLog)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestBattleLog), a.GetType());
            var c = a.battleLogId;
            if (c != default(string)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
            var d = a.language;
            // A language of zero is not sent, so the reader keeps its own initial value for it.
            if (d != default(int)) {
                ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, b);
                ProtoWriter.WriteInt32(d, b);
            }
            ProtoWriter.AppendExtensionData(a, b);
        }
        private static global::Lorsalio.Server.RequestBattleLog Read(global::Lorsalio.Server.RequestBattleLog a, ProtoBuf.ProtoReader b) {
            int c;
            while ((c = b.ReadFieldHeader()) > 0) switch (c) {
                    case 1:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBattleLog(), b);
                    var d = b.ReadString();
                    if (d != default(string)) a.battleLogId = d;
                    break;
                    case 2:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBattleLog(), b);
                    // Must match the SignedVariant used by Write for field 2, or negative values
                    // decode wrongly.
                    b.Hint(WireType.SignedVariant);
                    var e = b.ReadInt32();
                    a.language = e;
                    break;
                    default:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBattleLog(), b);
                    b.AppendExtensionData(a);
                    break;
                }
            if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBattleLog(), b);
            return a;
        }
        private static void Write(global::Lorsalio.Server.RequestBattleLogSnapshot a, ProtoBuf.ProtoWriter b) {
            if ((object)a.GetType() != typeof(global::Lorsalio.Server.RequestBattleLogSnapshot)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestBattleLogSnapshot), a.GetType());
            var c = a.snapshotHash;
            if (c != default(string)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
            ProtoWriter.AppendExtensionData(a, b);
        }
        private static global::Lorsalio.Server.RequestBattleLogSnapshot Read(global::Lorsalio.Server.RequestBattleLogSnapshot a, ProtoBuf.ProtoReader b) {
            int c;
            while ((c = b.ReadFieldHeader()) > 0) switch (c) {
                    case 1:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBattleLogSnapshot(), b);
                    var d = b.ReadString();
                    if (d != default(string)) a.snapshotHash = d;
                    break;
                    default:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBattleLogSnapshot(), b);
                    b.AppendExtensionData(a);
                    break;
                }
            if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBattleLogSnapshot(), b);
            return a;
        }
        private static void Write(global::Lorsalio.Server.RequestBattleLogSnapshotResult a, ProtoBuf.ProtoWriter b) {
            if ((object)a.GetType() != typeof(global::Lorsalio.Server.RequestBattleLogSnapshotResult)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestBattleLogSnapshotResult), a.GetType());
            var c = a.battleLog;
            // A null battle log writes no field; otherwise the nested message is length-prefixed
            // between StartSubItem and EndSubItem.
            if (c != default(global::Lorsalio.Server.BattleLog)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                var d = ProtoWriter.StartSubItem(c, b);
                ServerSerializer.Write(c, b);
                ProtoWriter.EndSubItem(d, b);
            }
            ProtoWriter.AppendExtensionData(a, b);
        }
        private static global::Lorsalio.Server.RequestBattleLogSnapshotResult Read(global::Lorsalio.Server.RequestBattleLogSnapshotResult a, ProtoBuf.ProtoReader b) {
            int c;
            while ((c = b.ReadFieldHeader()) > 0) switch (c) {
                    case 1:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBattleLogSnapshotResult(), b);
                    // The existing battle log is passed in, so a second field 1 merges into the
                    // same object instead of replacing it.
                    var d = a.battleLog;
                    // The sub-item token bounds the nested read; EndSubItem checks the nested
                    // reader consumed exactly the prefixed length.
                    var e = ProtoReader.StartSubItem(b);
                    var f = ServerSerializer.Read(d, b);
                    ProtoReader.EndSubItem(e, b);
                    var g = f;
                    // A null result leaves the previous battle log in place.
                    if (g != default(global::Lorsalio.Server.BattleLog)) a.battleLog = g;
                    break;
                    default:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBattleLogSnapshotResult(), b);
                    b.AppendExtensionData(a);
                    break;
                }
            if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBattleLogSnapshotResult(), b);
            return a;
        }
        private static void Write(global::Lorsalio.Server.RequestBio a, ProtoBuf.ProtoWriter b) {
            if ((object)a.GetType() != typeof(global::Lorsalio.Server.RequestBio)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestBio), a.GetType());
            var c = a.playerId;
            if (c != default(string)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                ProtoWriter.WriteString(c, b);
            }
            ProtoWriter.AppendExtensionData(a, b);
        }
        private static global::Lorsalio.Server.RequestBio Read(global::Lorsalio.Server.RequestBio a, ProtoBuf.ProtoReader b) {
            int c;
            while ((c = b.ReadFieldHeader()) > 0) switch (c) {
                    case 1:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBio(), b);
                    var d = b.ReadString();
                    if (d != default(string)) a.playerId = d;
                    break;
                    default:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBio(), b);
                    b.AppendExtensionData(a);
                    break;
                }
            if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBio(), b);
            return a;
        }
        private static void Write(global::Lorsalio.Server.RequestBookmarks a, ProtoBuf.ProtoWriter b) {
            if ((object)a.GetType() != typeof(global::Lorsalio.Server.RequestBookmarks)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestBookmarks), a.GetType());
            var c = a.temp;
            // The member is always written, zero included, as a plain varint.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(c, b);
            ProtoWriter.AppendExtensionData(a, b);
        }
        private static global::Lorsalio.Server.RequestBookmarks Read(global::Lorsalio.Server.RequestBookmarks a, ProtoBuf.ProtoReader b) {
            int c;
            while ((c = b.ReadFieldHeader()) > 0) switch (c) {
                    case 1:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBookmarks(), b);
                    var d = b.ReadInt32();
                    a.temp = d;
                    break;
                    default:
                    if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBookmarks(), b);
                    b.AppendExtensionData(a);
                    break;
                }
            if (a == null) ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestBookmarks(), b);
            return a;
        }
        private static void Write(global::Lorsalio.Server.RequestBuildBase a, ProtoBuf.ProtoWriter b) {
            if ((object)a.GetType() != typeof(global::Lorsalio.Server.RequestBuildBase)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestBuildBase), a.GetType());
            var c = a.position;
            // A null position writes no field 1, and the nested coordinate is framed as a
            // length-prefixed sub-message.
            if (c != default(global::Lorsalio.Server.Coord)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                var d = ProtoWriter.StartSubItem(c, b);
                ServerSerializer.Write(c, b);
                ProtoWriter.EndSubItem(d, b);
            }
            var e = a.baseType;
            // The base type is always written, with zigzag encoding, so a negative value stays
            // short on the wire.
            ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, b);
            ProtoWriter.WriteInt32(e, b);
            ProtoWriter.AppendExtensionData(a, b);
        }
    }
}
