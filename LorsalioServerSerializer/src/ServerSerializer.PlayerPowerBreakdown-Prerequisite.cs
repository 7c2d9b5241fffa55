/*
 * Hand-written protobuf-net read and write routines for several server message classes, inside a
 * TypeModel subclass. Each Write emits a type's members as numbered fields. Each Read walks field
 * headers until the reader signals the end of the current message. Nested messages are handled by
 * calling the matching overload between StartSubItem and EndSubItem, so the child is
 * length-prefixed on write and bounded on read. Each Read shown creates its target lazily, so it
 * never returns null, and when given an existing object it overwrites only the fields that appear
 * in the stream. Unrecognized fields are kept as extension data on read and appended after the
 * known fields on write.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace Lorsalio
{
    public sealed partial class ServerSerializer : TypeModel
    {

        /// <summary>
        /// Fills a PlayerPowerBreakdown from five 64-bit fields, merging into instance when one is
        /// passed in. ReadFieldHeader returns 0 at the end of the stream or of the enclosing
        /// sub-item, so the caller's sub-item bounds decide where this message stops. No wire-type
        /// hint is given, so each ReadInt64 decodes according to the wire type found in the field
        /// header.
        /// </summary>
        private static global::Lorsalio.Server.PlayerPowerBreakdown Read(global::Lorsalio.Server.PlayerPowerBreakdown instance, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            // The object is created only once a field actually arrives. NoteObject
                            // registers it with the reader immediately, before any member is set;
                            // every creation site in these readers keeps that order.
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerBreakdown();
                                ProtoReader.NoteObject(instance, source);
                            }
                            // A field missing from the stream leaves its member untouched, so a
                            // merged instance keeps its earlier value. If field 1 appears twice,
                            // the later value overwrites the earlier one.
                            instance.city = source.ReadInt64();
                            break;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerBreakdown();
                                ProtoReader.NoteObject(instance, source);
                            }
                            instance.map = source.ReadInt64();
                            break;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerBreakdown();
                                ProtoReader.NoteObject(instance, source);
                            }
                            instance.monsters = source.ReadInt64();
                            break;
                        }
                    case 4:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerBreakdown();
                                ProtoReader.NoteObject(instance, source);
                            }
                            instance.research = source.ReadInt64();
                            break;
                        }
                    case 5:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerBreakdown();
                                ProtoReader.NoteObject(instance, source);
                            }
                            instance.hero = source.ReadInt64();
                            break;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerBreakdown();
                                ProtoReader.NoteObject(instance, source);
                            }
                            // Unknown field numbers are stored on the instance as extension data
                            // instead of being dropped, so the matching writer can append them
                            // again and a round trip keeps them.
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            // Reached when no field header was read at all, for example for a zero-length message.
            // A default object is built here, so callers get a non-null result even for empty
            // input.
            if (instance == null)
            {
                instance = new global::Lorsalio.Server.PlayerPowerBreakdown();
                ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        /// <summary>
        /// Writes a PlayerPowerRanking in ascending field order 1 to 8. instance must be non-null
        /// because GetType is called on it first. It must also be exactly this class: a subclass is
        /// rejected through ThrowUnexpectedSubtype because this routine writes only the members
        /// declared here.
        /// </summary>
        private static void Write(global::Lorsalio.Server.PlayerPowerRanking instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Lorsalio.Server.PlayerPowerRanking))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.PlayerPowerRanking), instance.GetType());
            // The int fields of this message are written even when zero, so a zero countTotal
            // still appears on the wire as a header byte and a one-byte value. Negative ints under
            // plain Variant are sign-extended to 64 bits and take ten value bytes each.
            int countTotal = instance.countTotal;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(countTotal, dest);
            string specificPlayerId = instance.specificPlayerId;
            // A null id is left out entirely. A reader merging into an existing object then keeps
            // whatever specificPlayerId that object already held.
            if (specificPlayerId != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(specificPlayerId, dest);
            }
            int specificPlayerRank = instance.specificPlayerRank;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(specificPlayerRank, dest);
            int rankStart = instance.rankStart;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(rankStart, dest);
            int rankCount = instance.rankCount;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(rankCount, dest);
            int sortCriterion = instance.sortCriterion;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(sortCriterion, dest);
            List<global::Lorsalio.Server.PlayerPowerRankingEntry> entries = instance.entries;
            // Each entry becomes its own field-7 record rather than one packed block, because
            // sub-messages cannot be packed. A null list and an empty list both write nothing, so
            // a reader cannot tell them apart.
            if (entries != null)
            {
                foreach (global::Lorsalio.Server.PlayerPowerRankingEntry current in entries)
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                    // The token brackets the nested message so that its length prefix can be
                    // produced. StartSubItem and EndSubItem must stay paired and properly nested
                    // around the inner Write.
                    SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                    // Overload resolution picks Write(PlayerPowerRankingEntry), defined further
                    // down, which writes the entry's own fields 1 to 7 inside this sub-item.
                    Write(current, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            // The timestamp goes out as a plain varint. A typical positive value takes several
            // bytes; a negative one would take ten.
            long lastUpdated = instance.lastUpdated;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt64(lastUpdated, dest);
            // Extension data captured by an earlier Read is appended after every known field.
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a PlayerPowerRanking using the same field numbers that Write(PlayerPowerRanking)
        /// emits. The int fields use no hint and are decoded according to each header's wire type.
        /// </summary>
        private static global::Lorsalio.Server.PlayerPowerRanking Read(global::Lorsalio.Server.PlayerPowerRanking instance, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerRanking();
                                ProtoReader.NoteObject(instance, source);
                            }
                            instance.countTotal = source.ReadInt32();
                            break;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerRanking();
                                ProtoReader.NoteObject(instance, source);
                            }
                            // A null from ReadString does not clear the field; the previous
                            // specificPlayerId stays in place.
                            string specificPlayerId = source.ReadString();
                            if (specificPlayerId != null)
                            {
                                instance.specificPlayerId = specificPlayerId;
                            }
                            break;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerRanking();
                                ProtoReader.NoteObject(instance, source);
                            }
                            instance.specificPlayerRank = source.ReadInt32();
                            break;
                        }
                    case 4:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerRanking();
                                ProtoReader.NoteObject(instance, source);
                            }
                            instance.rankStart = source.ReadInt32();
                            break;
                        }
                    case 5:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerRanking();
                                ProtoReader.NoteObject(instance, source);
                            }
                            instance.rankCount = source.ReadInt32();
                            break;
                        }
                    case 6:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerRanking();
                                ProtoReader.NoteObject(instance, source);
                            }
                            instance.sortCriterion = source.ReadInt32();
                            break;
                        }
                    case 7:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerRanking();
                                ProtoReader.NoteObject(instance, source);
                            }
                            // When instance already has an entries list, new items are added to
                            // that same list, so reading into a populated object appends entries
                            // rather than replacing them.
                            List<global::Lorsalio.Server.PlayerPowerRankingEntry> list = instance.entries;
                            if (list == null)
                            {
                                list = new List<global::Lorsalio.Server.PlayerPowerRankingEntry>();
                            }
                            // Consecutive field-7 records are consumed here in one pass. After
                            // each entry, TryReadFieldHeader checks whether the next header has
                            // the same number and advances only if it does, so any other header is
                            // left for the outer loop. For example, headers 7, 7, 8 read two
                            // entries here, and case 8 then handles the last one.
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                List<global::Lorsalio.Server.PlayerPowerRankingEntry> target = list;
                                // StartSubItem reads the length prefix and limits the reader to
                                // this entry, so the nested Read's loop ends at the entry boundary
                                // instead of running into the sibling fields.
                                SubItemToken token = ProtoReader.StartSubItem(source);
                                // Passing null makes the nested Read build a fresh entry for every
                                // record, so no two records ever merge into one object.
                                global::Lorsalio.Server.PlayerPowerRankingEntry item = Read((global::Lorsalio.Server.PlayerPowerRankingEntry)null, source);
                                ProtoReader.EndSubItem(token, source);
                                // The item is added only after EndSubItem, so the reader is
                                // already back in the outer message when the list grows.
                                target.Add(item);
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                            break;
                        }
                    case 8:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerRanking();
                                ProtoReader.NoteObject(instance, source);
                            }
                            // Like the other plain readers, this applies no hint, so the value is
                            // taken as written by Write's plain Variant encoding.
                            instance.lastUpdated = source.ReadInt64();
                            break;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerRanking();
                                ProtoReader.NoteObject(instance, source);
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                instance = new global::Lorsalio.Server.PlayerPowerRanking();
                ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        /// <summary>
        /// Writes one ranking entry. Write(PlayerPowerRanking) calls it once per element between
        /// its own sub-item tokens. The same exact-type check applies: a subclass instance throws
        /// before anything is written.
        /// </summary>
        private static void Write(global::Lorsalio.Server.PlayerPowerRankingEntry instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Lorsalio.Server.PlayerPowerRankingEntry))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.PlayerPowerRankingEntry), instance.GetType());
            // rank and rankTotal are written even when zero, while the four string fields and
            // power are written only when non-null.
            int rank = instance.rank;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(rank, dest);
            string playerId = instance.playerId;
            // Each of the string fields 2 to 5 is skipped when null. The reader then keeps its
            // current value, so null and "unchanged" look the same on the wire.
            if (playerId != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(playerId, dest);
            }
            string playerName = instance.playerName;
            if (playerName != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(playerName, dest);
            }
            string allianceId = instance.allianceId;
            if (allianceId != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(allianceId, dest);
            }
            string allianceName = instance.allianceName;
            if (allianceName != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(allianceName, dest);
            }
            global::Lorsalio.Server.PlayerPower power = instance.power;
            // A null power writes nothing. Otherwise the PlayerPower overload writes inside its
            // own length-prefixed sub-item under field 6.
            if (power != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(power, dest);
                Write(power, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            // rankTotal comes after power, which keeps the field numbers ascending in the output.
            int rankTotal = instance.rankTotal;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(rankTotal, dest);
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads one ranking entry. Inside a ranking this always starts from null and stops at the
        /// sub-item end set by the caller.
        /// </summary>
        private static global::Lorsalio.Server.PlayerPowerRankingEntry Read(global::Lorsalio.Server.PlayerPowerRankingEntry instance, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerRankingEntry();
                                ProtoReader.NoteObject(instance, source);
                            }
                            instance.rank = source.ReadInt32();
                            break;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerRankingEntry();
                                ProtoReader.NoteObject(instance, source);
                            }
                            // As in the other readers, a null string result leaves the existing
                            // playerId in place. The same pattern repeats for fields 3 to 5.
                            string playerId = source.ReadString();
                            if (playerId != null)
                            {
                                instance.playerId = playerId;
                            }
                            break;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerRankingEntry();
                                ProtoReader.NoteObject(instance, source);
                            }
                            string playerName = source.ReadString();
                            if (playerName != null)
                            {
                                instance.playerName = playerName;
                            }
                            break;
                        }
                    case 4:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerRankingEntry();
                                ProtoReader.NoteObject(instance, source);
                            }
                            string allianceId = source.ReadString();
                            if (allianceId != null)
                            {
                                instance.allianceId = allianceId;
                            }
                            break;
                        }
                    case 5:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerRankingEntry();
                                ProtoReader.NoteObject(instance, source);
                            }
                            string allianceName = source.ReadString();
                            if (allianceName != null)
                            {
                                instance.allianceName = allianceName;
                            }
                            break;
                        }
                    case 6:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerRankingEntry();
                                ProtoReader.NoteObject(instance, source);
                            }
                            // The existing power object is passed in, so a second field-6 record
                            // merges into the first instead of replacing it. The result is
                            // assigned only when it is non-null.
                            global::Lorsalio.Server.PlayerPower existingPower = instance.power;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            global::Lorsalio.Server.PlayerPower readPower = Read(existingPower, source);
                            ProtoReader.EndSubItem(token, source);
                            if (readPower != null)
                            {
                                instance.power = readPower;
                            }
                            break;
                        }
                    case 7:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerRankingEntry();
                                ProtoReader.NoteObject(instance, source);
                            }
                            // rankTotal is overwritten on every occurrence of field 7, so the last
                            // value in the stream wins.
                            instance.rankTotal = source.ReadInt32();
                            break;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerPowerRankingEntry();
                                ProtoReader.NoteObject(instance, source);
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                instance = new global::Lorsalio.Server.PlayerPowerRankingEntry();
                ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        /// <summary>
        /// Both ints are always written as plain varints. With statType and value both below 128,
        /// the message is exactly four bytes: two one-byte headers and two one-byte values, before
        /// any extension data.
        /// </summary>
        private static void Write(global::Lorsalio.Server.PlayerStat instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Lorsalio.Server.PlayerStat))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.PlayerStat), instance.GetType());
            int statType = instance.statType;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(statType, dest);
            int value = instance.value;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(value, dest);
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a PlayerStat. A stream with only field 2 leaves statType at the object's default,
        /// or at its existing value when merging.
        /// </summary>
        private static global::Lorsalio.Server.PlayerStat Read(global::Lorsalio.Server.PlayerStat instance, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerStat();
                                ProtoReader.NoteObject(instance, source);
                            }
                            instance.statType = source.ReadInt32();
                            break;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerStat();
                                ProtoReader.NoteObject(instance, source);
                            }
                            instance.value = source.ReadInt32();
                            break;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerStat();
                                ProtoReader.NoteObject(instance, source);
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                instance = new global::Lorsalio.Server.PlayerStat();
                ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        /// <summary>
        /// Unlike the ranking writers, every member here is written only when it differs from its
        /// default (false, 0 or null). A fresh PlayerTeleport therefore produces no field bytes at
        /// all, only whatever extension data it carries.
        /// </summary>
        private static void Write(global::Lorsalio.Server.PlayerTeleport instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Lorsalio.Server.PlayerTeleport))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.PlayerTeleport), instance.GetType());
            bool teleporting = instance.teleporting;
            // false is never written, so a reader merging into an object whose teleporting is true
            // keeps true.
            if (teleporting)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(teleporting, dest);
            }
            int teleportType = instance.teleportType;
            if (teleportType != 0)
            {
                // Variant writes the value as a plain varint. Any reader of field 2 has to decode
                // it without zigzag, as Read(PlayerTeleport) does with its Hint call.
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(teleportType, dest);
            }
            long preparationStartTime = instance.preparationStartTime;
            // The time fields use SignedVariant, which is zigzag encoding: n becomes 2n and -n
            // becomes 2n-1. For example, -1 is stored as 1 in a single byte instead of ten, and
            // 1000 is stored as 2000. Read hints SignedVariant for fields 3 to 5 to undo this.
            if (preparationStartTime != 0L)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt64(preparationStartTime, dest);
            }
            long preparationEndTime = instance.preparationEndTime;
            if (preparationEndTime != 0L)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt64(preparationEndTime, dest);
            }
            long cooldownEndTime = instance.cooldownEndTime;
            if (cooldownEndTime != 0L)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt64(cooldownEndTime, dest);
            }
            // The destination is written only when it is set. Write(Coord) fills the field-6
            // sub-item between the paired tokens.
            global::Lorsalio.Server.Coord toLocation = instance.toLocation;
            if (toLocation != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(toLocation, dest);
                Write(toLocation, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a PlayerTeleport. Each numeric field is hinted to match the encoding its writer
        /// chose, so values round-trip unchanged.
        /// </summary>
        private static global::Lorsalio.Server.PlayerTeleport Read(global::Lorsalio.Server.PlayerTeleport instance, ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerTeleport();
                                ProtoReader.NoteObject(instance, source);
                            }
                            instance.teleporting = source.ReadBoolean();
                            break;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerTeleport();
                                ProtoReader.NoteObject(instance, source);
                            }
                            // Field 2 is written as a plain Variant. The hint keeps ReadInt32
                            // from undoing zigzag, so -1 comes back as -1 instead of a wrong
                            // value.
                            source.Hint(WireType.Variant);
                            instance.teleportType = source.ReadInt32();
                            break;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerTeleport();
                                ProtoReader.NoteObject(instance, source);
                            }
                            // Without this hint the zigzag form would be taken literally: a time
                            // written as 5 travels as 10 and would come back as 10.
                            source.Hint(WireType.SignedVariant);
                            instance.preparationStartTime = source.ReadInt64();
                            break;
                        }
                    case 4:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerTeleport();
                                ProtoReader.NoteObject(instance, source);
                            }
                            source.Hint(WireType.SignedVariant);
                            instance.preparationEndTime = source.ReadInt64();
                            break;
                        }
                    case 5:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerTeleport();
                                ProtoReader.NoteObject(instance, source);
                            }
                            source.Hint(WireType.SignedVariant);
                            instance.cooldownEndTime = source.ReadInt64();
                            break;
                        }
                    case 6:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerTeleport();
                                ProtoReader.NoteObject(instance, source);
                            }
                            // The current toLocation is handed to the nested Read so repeated
                            // field-6 records merge into one Coord. The result replaces the member
                            // only when non-null.
                            global::Lorsalio.Server.Coord existingLocation = instance.toLocation;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            global::Lorsalio.Server.Coord readLocation = Read(existingLocation, source);
                            ProtoReader.EndSubItem(token, source);
                            if (readLocation != null)
                            {
                                instance.toLocation = readLocation;
                            }
                            break;
                        }
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new global::Lorsalio.Server.PlayerTeleport();
                                ProtoReader.NoteObject(instance, source);
                            }
                            // Same extension handling as the other readers, so fields this reader
                            // does not know are written back by Write(PlayerTeleport).
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }
            if (instance == null)
            {
                instance = new global::Lorsalio.Server.PlayerTeleport();
                ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        /// <summary>
        /// Writes a Prerequisite. Field 1 is always present, and fields 2 to 12 appear only when
        /// non-default. The encoding varies by field: level and count use plain Variant, while the
        /// other int fields use SignedVariant. A reader must apply the same choice per field, or
        /// zigzag values come back roughly doubled.
        /// </summary>
        private static void Write(global::Lorsalio.Server.Prerequisite instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Lorsalio.Server.Prerequisite))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Prerequisite), instance.GetType());
            int prerequisiteType = instance.prerequisiteType;
            // Written even when zero. A zero prerequisiteType costs two bytes: the header and a
            // zigzag 0.
            ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(prerequisiteType, dest);
            int entityType = instance.entityType;
            if (entityType != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(entityType, dest);
            }
            int resource = instance.resource;
            if (resource != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(resource, dest);
            }
            int level = instance.level;
            if (level != 0)
            {
                // Plain varint: for example, a level of 300 becomes the two bytes AC 02. A
                // negative level would take ten value bytes here.
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(level, dest);
            }
            int count = instance.count;
            if (count != 0)
            {
                // count shares level's plain Variant encoding, unlike the neighbouring
                // SignedVariant fields.
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(count, dest);
            }
            int questId = instance.questId;
            if (questId != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(questId, dest);
            }
            int skillType = instance.skillType;
            if (skillType != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(skillType, dest);
            }
            int commanderId = instance.commanderId;
            if (commanderId != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(commanderId, dest);
            }
            int monsterId = instance.monsterId;
            if (monsterId != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(monsterId, dest);
            }
            string campaignId = instance.campaignId;
            // Both null and "" are omitted, so a reader sees the same bytes for either one and
            // keeps its own campaignId.
            if (campaignId != null && campaignId != "")
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
                ProtoWriter.WriteString(campaignId, dest);
            }
            int statType = instance.statType;
            if (statType != 0)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(statType, dest);
            }
            int entityTag = instance.entityTag;
            if (entityTag != 0)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(entityTag, dest);
            }
            // Any stored extension fields follow field 12 at the end of the message, as in every
            // writer here.
            ProtoWriter.AppendExtensionData(instance, dest);
        }

    }
}
