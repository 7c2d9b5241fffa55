/*
 * Hand-written protobuf-net routines that read and write several server message types. Each Write
 * emits its known fields in ascending field-number order and ends by appending any stored
 * extension data. Each Read loops over field headers until the reader reports zero. Nested
 * messages such as coordinates, squads and resource amounts are framed between StartSubItem and
 * EndSubItem as length-delimited fields, and overload resolution on the argument type picks the
 * matching routine for each. Every Read creates its target lazily when the first field arrives,
 * registers it with NoteObject, and still creates one at the end if no field arrived, so an empty
 * message returns an instance.
 */
using System;
using System.Collections.Generic;

namespace Lorsalio {
    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Reads a DeleteBases message whose only known field is 1, a repeated string; obj may be
        /// null, and then an instance is built when the first field arrives or at the end.
        /// </summary>
        private static global::Lorsalio.Server.DeleteBases Read(global::Lorsalio.Server.DeleteBases obj, global::ProtoBuf.ProtoReader reader) {
            int num;
            // ReadFieldHeader returns the next field number, or 0 once the current message or
            // sub-item is used up, which ends the loop; each case ends with continue, so control
            // comes back here for the next header.
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1: {
                    // The object is built only when a field actually arrives, and NoteObject
                    // registers it with the reader before any of its data is read.
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DeleteBases z;
                        z = new global::Lorsalio.Server.DeleteBases();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    global::System.Collections.Generic.List<string> baseIds;
                    // When obj already carries a list, new ids are added after its existing
                    // entries, so reading into a populated instance appends rather than replaces.
                    baseIds = obj.baseIds;
                    if (((object)baseIds) == null) {
                        baseIds = new global::System.Collections.Generic.List<string>();
                    }
                    int fieldNumber;
                    // The outer loop has already consumed the header of the first entry, so the
                    // number is kept here and the do-while reads that entry before it looks for
                    // more.
                    fieldNumber = reader.FieldNumber;
                    do {
                        // Each id is its own length-prefixed string under header 0x0A. Two ids in
                        // a row are both read in this pass, because TryReadFieldHeader consumes
                        // the following header only when it repeats field 1 and otherwise leaves
                        // it for the outer loop.
                        baseIds.Add(reader.ReadString());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                // Any other field number is stored as extension data on obj instead of being
                // dropped, so it can be written out again later.
                default: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DeleteBases z;
                        z = new global::Lorsalio.Server.DeleteBases();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
            // This is reached when the stream held no fields at all, for example a zero-length
            // sub-item, and it still gives the caller a non-null, registered instance.
            if (((object)obj) == null) {
                global::Lorsalio.Server.DeleteBases z;
                z = new global::Lorsalio.Server.DeleteBases();
                global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                obj = z;
            }
            return obj;
        }
        /// <summary>
        /// Writes fields 1, 2, 3 and 5 to 11 in ascending order, with no field 4. The exact-type
        /// check first rejects any subclass instance, because this writer knows only the declared
        /// members.
        /// </summary>
        private static void Write(global::Lorsalio.Server.DetailedTileData obj, global::ProtoBuf.ProtoWriter writer) {
            if(obj.GetType() != typeof(global::Lorsalio.Server.DetailedTileData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.DetailedTileData), obj.GetType());
            global::Lorsalio.Server.Coord position;
            position = obj.position;
            // A null position is left out. Otherwise header 0x0A (field 1, wire type 2) comes
            // first, then a length prefix that StartSubItem reserves and EndSubItem fills in once
            // the Coord bytes are known.
            if (((object)position) != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token;
                token = global::ProtoBuf.ProtoWriter.StartSubItem(position, writer);
                // Overload resolution on the Coord type selects the Coord writer, and the token
                // must be closed by EndSubItem before any further field is written.
                Write(position, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            int fieldHP;
            fieldHP = obj.fieldHP;
            // Unlike the squad and donation writers, the numeric fields here are written without a
            // default check, so fieldHP is sent even when it is 0. Header 0x10 is followed by a
            // varint; for example, 300 encodes as 0xAC 0x02.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(fieldHP, writer);
            long lastBattleTime;
            lastBattleTime = obj.lastBattleTime;
            // WriteInt64 writes a plain varint rather than zigzag, so a negative time takes ten
            // bytes, while a positive value takes more bytes as it grows.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(lastBattleTime, writer);
            global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> reinforcements;
            reinforcements = obj.reinforcements;
            // A null list and an empty list both write nothing for field 5, so the reader cannot
            // tell the two apart.
            if (((object)reinforcements) != null) {
                foreach (global::Lorsalio.Server.DetailedTileSquad entry in reinforcements)
                {
                    // Each squad gets its own header 0x2A (field 5, wire type 2) and its own
                    // length prefix. A list of three squads therefore produces three separate
                    // field 5 entries, not one packed block.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token;
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
                    Write(entry, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> incomingAttacks;
            incomingAttacks = obj.incomingAttacks;
            if (((object)incomingAttacks) != null) {
                foreach (global::Lorsalio.Server.DetailedTileSquad entry in incomingAttacks)
                {
                    // Same framing as reinforcements but under field 6, header 0x32; only the
                    // field number tells the reader which list an entry belongs to.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token;
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
                    Write(entry, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> incomingReinforcements;
            incomingReinforcements = obj.incomingReinforcements;
            if (((object)incomingReinforcements) != null) {
                foreach (global::Lorsalio.Server.DetailedTileSquad entry in incomingReinforcements)
                {
                    // Field 7, header 0x3A. Because every entry carries its own field number, a
                    // reader can sort entries from the three squad lists into the right lists
                    // whatever order they arrive in.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token;
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
                    Write(entry, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            int reignCost;
            reignCost = obj.reignCost;
            // Field 8 follows field 7 directly, because number 4 is not used by this writer.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(reignCost, writer);
            long protectionTimeEnd;
            protectionTimeEnd = obj.protectionTimeEnd;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(protectionTimeEnd, writer);
            long lastHPUpdateTime;
            lastHPUpdateTime = obj.lastHPUpdateTime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(lastHPUpdateTime, writer);
            long degradationTimeEnd;
            degradationTimeEnd = obj.degradationTimeEnd;
            // Field 11's header is (11 << 3) | 0 = 88, or 0x58, which still fits in a single
            // varint byte; headers stay one byte up to field 15.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(degradationTimeEnd, writer);
            // Unknown fields kept from an earlier read are written last, after field 11, so they
            // follow all known fields in the output.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mirrors the writer case by case. A field 4 in the input has no case of its own, so it
        /// falls to default and is kept as extension data.
        /// </summary>
        private static global::Lorsalio.Server.DetailedTileData Read(global::Lorsalio.Server.DetailedTileData obj, global::ProtoBuf.ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DetailedTileData z;
                        z = new global::Lorsalio.Server.DetailedTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    global::Lorsalio.Server.Coord position;
                    // The current position is passed in so the Coord reader receives the existing
                    // instance, and the result replaces obj.position only when it is non-null.
                    position = obj.position;
                    global::ProtoBuf.SubItemToken token;
                    // StartSubItem reads the length prefix and limits the nested read to those
                    // bytes, which is what makes the inner ReadFieldHeader return 0 at the end of
                    // the Coord.
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::Lorsalio.Server.Coord outValue;
                    outValue = Read(position, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (((object)outValue) != null) {
                        obj.position = outValue;
                    }
                    continue;
                }
                case 2: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DetailedTileData z;
                        z = new global::Lorsalio.Server.DetailedTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    int fieldHP;
                    // A later field 2 in the same stream overwrites this value, so the last
                    // occurrence wins, as protobuf expects for scalar fields.
                    fieldHP = reader.ReadInt32();
                    obj.fieldHP = fieldHP;
                    continue;
                }
                case 3: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DetailedTileData z;
                        z = new global::Lorsalio.Server.DetailedTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    long lastBattleTime;
                    lastBattleTime = reader.ReadInt64();
                    obj.lastBattleTime = lastBattleTime;
                    continue;
                }
                case 5: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DetailedTileData z;
                        z = new global::Lorsalio.Server.DetailedTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> reinforcements;
                    // An existing list on obj gets the new squads after its current entries.
                    reinforcements = obj.reinforcements;
                    if (((object)reinforcements) == null) {
                        reinforcements = new global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad>();
                    }
                    int fieldNumber;
                    fieldNumber = reader.FieldNumber;
                    do {
                        global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> z;
                        z = reinforcements;
                        global::Lorsalio.Server.DetailedTileSquad x;
                        // x starts as null on each pass, so the squad reader builds a fresh
                        // instance for every element. Its final block returns an object even for
                        // an empty sub-message, so no null is added to the list.
                        x = null;
                        global::ProtoBuf.SubItemToken token;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        x = Read(x, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // Entries are added in stream order, so their order in the list matches
                        // the order the writer emitted them.
                        z.Add(x);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 6: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DetailedTileData z;
                        z = new global::Lorsalio.Server.DetailedTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> incomingAttacks;
                    // Field 6 follows the same pattern as field 5 but collects incoming attacks.
                    incomingAttacks = obj.incomingAttacks;
                    if (((object)incomingAttacks) == null) {
                        incomingAttacks = new global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad>();
                    }
                    int fieldNumber;
                    fieldNumber = reader.FieldNumber;
                    do {
                        global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> z;
                        z = incomingAttacks;
                        global::Lorsalio.Server.DetailedTileSquad x;
                        x = null;
                        global::ProtoBuf.SubItemToken token;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        x = Read(x, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        z.Add(x);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 7: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DetailedTileData z;
                        z = new global::Lorsalio.Server.DetailedTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> incomingReinforcements;
                    // If field 7 headers are split up by other fields, this case runs again for
                    // each run and the later entries are appended after the earlier ones.
                    incomingReinforcements = obj.incomingReinforcements;
                    if (((object)incomingReinforcements) == null) {
                        incomingReinforcements = new global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad>();
                    }
                    int fieldNumber;
                    fieldNumber = reader.FieldNumber;
                    do {
                        global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> z;
                        z = incomingReinforcements;
                        global::Lorsalio.Server.DetailedTileSquad x;
                        x = null;
                        global::ProtoBuf.SubItemToken token;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        x = Read(x, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        z.Add(x);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 8: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DetailedTileData z;
                        z = new global::Lorsalio.Server.DetailedTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    int reignCost;
                    // Fields 8 to 11 are plain scalar varints, assigned directly with no null
                    // handling.
                    reignCost = reader.ReadInt32();
                    obj.reignCost = reignCost;
                    continue;
                }
                case 9: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DetailedTileData z;
                        z = new global::Lorsalio.Server.DetailedTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    long protectionTimeEnd;
                    protectionTimeEnd = reader.ReadInt64();
                    obj.protectionTimeEnd = protectionTimeEnd;
                    continue;
                }
                case 10: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DetailedTileData z;
                        z = new global::Lorsalio.Server.DetailedTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    long lastHPUpdateTime;
                    lastHPUpdateTime = reader.ReadInt64();
                    obj.lastHPUpdateTime = lastHPUpdateTime;
                    continue;
                }
                case 11: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DetailedTileData z;
                        z = new global::Lorsalio.Server.DetailedTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    long degradationTimeEnd;
                    degradationTimeEnd = reader.ReadInt64();
                    obj.degradationTimeEnd = degradationTimeEnd;
                    continue;
                }
                // Reached for field 4 and for any number above 11.
                default: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DetailedTileData z;
                        z = new global::Lorsalio.Server.DetailedTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
            // An empty tile sub-message produces a tile here with no field assigned, so every
            // member keeps the value its constructor gives it.
            if (((object)obj) == null) {
                global::Lorsalio.Server.DetailedTileData z;
                z = new global::Lorsalio.Server.DetailedTileData();
                global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                obj = z;
            }
            return obj;
        }
        /// <summary>
        /// Unlike the tile writer, this one skips every member that is null or 0, so an all-default
        /// squad writes no known-field bytes at all.
        /// </summary>
        private static void Write(global::Lorsalio.Server.DetailedTileSquad obj, global::ProtoBuf.ProtoWriter writer) {
            if(obj.GetType() != typeof(global::Lorsalio.Server.DetailedTileSquad)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.DetailedTileSquad), obj.GetType());
            string squadId;
            squadId = obj.squadId;
            // A null string is omitted, but an empty string is still written as header 0x0A
            // followed by length 0.
            if (squadId != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(squadId, writer);
            }
            long arrivalTime;
            arrivalTime = obj.arrivalTime;
            // An arrivalTime of 0 is skipped, and the reader then leaves the member at its
            // constructed value, so 0 comes back as 0 only if that constructed value is 0.
            if (arrivalTime != default(long)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(arrivalTime, writer);
            }
            string playerId;
            playerId = obj.playerId;
            if (playerId != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(playerId, writer);
            }
            string playerName;
            playerName = obj.playerName;
            if (playerName != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(playerName, writer);
            }
            global::Lorsalio.Server.Coord fromTile;
            fromTile = obj.fromTile;
            // fromTile and toTile use fields 5 and 6, each framed as its own sub-item; a null one
            // just leaves its field out.
            if (((object)fromTile) != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token;
                token = global::ProtoBuf.ProtoWriter.StartSubItem(fromTile, writer);
                Write(fromTile, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            global::Lorsalio.Server.Coord toTile;
            toTile = obj.toTile;
            if (((object)toTile) != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token;
                token = global::ProtoBuf.ProtoWriter.StartSubItem(toTile, writer);
                Write(toTile, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            string allianceId;
            allianceId = obj.allianceId;
            if (allianceId != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(allianceId, writer);
            }
            // Extension data goes after field 7, as in the tile writer.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads fields 1 to 7. Strings from ReadString are assigned only when non-null, so a field
        /// that decodes to null leaves the existing member as it was.
        /// </summary>
        private static global::Lorsalio.Server.DetailedTileSquad Read(global::Lorsalio.Server.DetailedTileSquad obj, global::ProtoBuf.ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DetailedTileSquad z;
                        z = new global::Lorsalio.Server.DetailedTileSquad();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    string squadId;
                    squadId = reader.ReadString();
                    if (squadId != null) {
                        obj.squadId = squadId;
                    }
                    continue;
                }
                case 2: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DetailedTileSquad z;
                        z = new global::Lorsalio.Server.DetailedTileSquad();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    long arrivalTime;
                    arrivalTime = reader.ReadInt64();
                    // The value is assigned unconditionally, so an explicit 0 on the wire reaches
                    // the member even though this file's writer does not send one.
                    obj.arrivalTime = arrivalTime;
                    continue;
                }
                case 3: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DetailedTileSquad z;
                        z = new global::Lorsalio.Server.DetailedTileSquad();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    string playerId;
                    playerId = reader.ReadString();
                    if (playerId != null) {
                        obj.playerId = playerId;
                    }
                    continue;
                }
                case 4: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DetailedTileSquad z;
                        z = new global::Lorsalio.Server.DetailedTileSquad();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    string playerName;
                    playerName = reader.ReadString();
                    if (playerName != null) {
                        obj.playerName = playerName;
                    }
                    continue;
                }
                case 5: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DetailedTileSquad z;
                        z = new global::Lorsalio.Server.DetailedTileSquad();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    global::Lorsalio.Server.Coord fromTile;
                    fromTile = obj.fromTile;
                    global::ProtoBuf.SubItemToken token;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::Lorsalio.Server.Coord outValue;
                    // As with the tile position, the existing fromTile is handed to the Coord
                    // reader and replaced only by a non-null result.
                    outValue = Read(fromTile, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (((object)outValue) != null) {
                        obj.fromTile = outValue;
                    }
                    continue;
                }
                case 6: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DetailedTileSquad z;
                        z = new global::Lorsalio.Server.DetailedTileSquad();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    global::Lorsalio.Server.Coord toTile;
                    toTile = obj.toTile;
                    global::ProtoBuf.SubItemToken token;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::Lorsalio.Server.Coord outValue;
                    // toTile follows the same pattern under field 6.
                    outValue = Read(toTile, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (((object)outValue) != null) {
                        obj.toTile = outValue;
                    }
                    continue;
                }
                case 7: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DetailedTileSquad z;
                        z = new global::Lorsalio.Server.DetailedTileSquad();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    string allianceId;
                    allianceId = reader.ReadString();
                    if (allianceId != null) {
                        obj.allianceId = allianceId;
                    }
                    continue;
                }
                default: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DetailedTileSquad z;
                        z = new global::Lorsalio.Server.DetailedTileSquad();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
            // Makes sure an empty squad sub-item still yields an object, which keeps the list
            // readers in the tile reader from adding null entries.
            if (((object)obj) == null) {
                global::Lorsalio.Server.DetailedTileSquad z;
                z = new global::Lorsalio.Server.DetailedTileSquad();
                global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                obj = z;
            }
            return obj;
        }
        /// <summary>
        /// Writes inventoryIds as repeated field 1, one 0x0A header per id, followed by any
        /// extension data.
        /// </summary>
        private static void Write(global::Lorsalio.Server.DiscardCards obj, global::ProtoBuf.ProtoWriter writer) {
            if(obj.GetType() != typeof(global::Lorsalio.Server.DiscardCards)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.DiscardCards), obj.GetType());
            global::System.Collections.Generic.List<string> inventoryIds;
            inventoryIds = obj.inventoryIds;
            if (((object)inventoryIds) != null) {
                foreach (string entry in inventoryIds)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // Strings are written length-prefixed in UTF-8, so an id "abc" becomes 0x0A
                    // 0x03 followed by its three bytes.
                    global::ProtoBuf.ProtoWriter.WriteString(entry, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reader for DiscardCards; a run of consecutive field 1 headers is drained in one pass by
        /// the do-while below.
        /// </summary>
        private static global::Lorsalio.Server.DiscardCards Read(global::Lorsalio.Server.DiscardCards obj, global::ProtoBuf.ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DiscardCards z;
                        z = new global::Lorsalio.Server.DiscardCards();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    global::System.Collections.Generic.List<string> inventoryIds;
                    // New ids are appended to any list obj already holds.
                    inventoryIds = obj.inventoryIds;
                    if (((object)inventoryIds) == null) {
                        inventoryIds = new global::System.Collections.Generic.List<string>();
                    }
                    int fieldNumber;
                    fieldNumber = reader.FieldNumber;
                    do {
                        // The first string is read without a check because the outer loop has
                        // already consumed its header.
                        inventoryIds.Add(reader.ReadString());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                default: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DiscardCards z;
                        z = new global::Lorsalio.Server.DiscardCards();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
            // An empty message still returns a DiscardCards instance.
            if (((object)obj) == null) {
                global::Lorsalio.Server.DiscardCards z;
                z = new global::Lorsalio.Server.DiscardCards();
                global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                obj = z;
            }
            return obj;
        }
        /// <summary>
        /// Writes each ResourceAmount as its own field 1 sub-item under header 0x0A, with
        /// StartSubItem reserving the length prefix for it.
        /// </summary>
        private static void Write(global::Lorsalio.Server.DonateToMonument obj, global::ProtoBuf.ProtoWriter writer) {
            if(obj.GetType() != typeof(global::Lorsalio.Server.DonateToMonument)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.DonateToMonument), obj.GetType());
            global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> resources;
            resources = obj.resources;
            if (((object)resources) != null) {
                foreach (global::Lorsalio.Server.ResourceAmount entry in resources)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token;
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
                    // The ResourceAmount writer is chosen by the static type of entry.
                    Write(entry, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads repeated field 1 into ResourceAmount elements; every other field number goes to
        /// extension data.
        /// </summary>
        private static global::Lorsalio.Server.DonateToMonument Read(global::Lorsalio.Server.DonateToMonument obj, global::ProtoBuf.ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DonateToMonument z;
                        z = new global::Lorsalio.Server.DonateToMonument();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> resources;
                    resources = obj.resources;
                    if (((object)resources) == null) {
                        resources = new global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount>();
                    }
                    int fieldNumber;
                    fieldNumber = reader.FieldNumber;
                    do {
                        global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> z;
                        z = resources;
                        global::Lorsalio.Server.ResourceAmount x;
                        // Starting from null makes the ResourceAmount reader supply a new instance
                        // for each element.
                        x = null;
                        global::ProtoBuf.SubItemToken token;
                        // The sub-item token limits each element's read to its own length prefix,
                        // so one element cannot run into the next.
                        token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        x = Read(x, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        z.Add(x);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                default: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DonateToMonument z;
                        z = new global::Lorsalio.Server.DonateToMonument();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
            if (((object)obj) == null) {
                global::Lorsalio.Server.DonateToMonument z;
                z = new global::Lorsalio.Server.DonateToMonument();
                global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                obj = z;
            }
            return obj;
        }
        /// <summary>
        /// Writes the target playerId as field 1, skipped when null, then the resources as repeated
        /// field 2 sub-items under header 0x12.
        /// </summary>
        private static void Write(global::Lorsalio.Server.DonateToPlayer obj, global::ProtoBuf.ProtoWriter writer) {
            if(obj.GetType() != typeof(global::Lorsalio.Server.DonateToPlayer)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.DonateToPlayer), obj.GetType());
            string playerId;
            playerId = obj.playerId;
            if (playerId != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(playerId, writer);
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> resources;
            resources = obj.resources;
            if (((object)resources) != null) {
                foreach (global::Lorsalio.Server.ResourceAmount entry in resources)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token;
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
                    Write(entry, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Field 1 sets playerId and field 2 appends ResourceAmount elements; the two may arrive in
        /// either order.
        /// </summary>
        private static global::Lorsalio.Server.DonateToPlayer Read(global::Lorsalio.Server.DonateToPlayer obj, global::ProtoBuf.ProtoReader reader) {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DonateToPlayer z;
                        z = new global::Lorsalio.Server.DonateToPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    string playerId;
                    // A second field 1 in the stream overwrites the earlier id.
                    playerId = reader.ReadString();
                    if (playerId != null) {
                        obj.playerId = playerId;
                    }
                    continue;
                }
                case 2: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DonateToPlayer z;
                        z = new global::Lorsalio.Server.DonateToPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> resources;
                    // Resources are appended to any list obj already holds.
                    resources = obj.resources;
                    if (((object)resources) == null) {
                        resources = new global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount>();
                    }
                    int fieldNumber;
                    fieldNumber = reader.FieldNumber;
                    do {
                        global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> z;
                        z = resources;
                        global::Lorsalio.Server.ResourceAmount x;
                        x = null;
                        global::ProtoBuf.SubItemToken token;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each element is read within its own sub-item bounds, starting from null.
                        x = Read(x, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        z.Add(x);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                default: {
                    if (((object)obj) == null) {
                        global::Lorsalio.Server.DonateToPlayer z;
                        z = new global::Lorsalio.Server.DonateToPlayer();
                        global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                        obj = z;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
            // An empty message still returns a DonateToPlayer instance.
            if (((object)obj) == null) {
                global::Lorsalio.Server.DonateToPlayer z;
                z = new global::Lorsalio.Server.DonateToPlayer();
                global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                obj = z;
            }
            return obj;
        }
        /// <summary>
        /// Writes fields 1 to 7 in order using three different omission rules: fields 1 and 2 are
        /// skipped only when null, fields 3 and 7 are also skipped when empty, and the two long
        /// fields are skipped when 0.
        /// </summary>
        private static void Write(global::Lorsalio.Server.DonationRecord obj, global::ProtoBuf.ProtoWriter writer) {
            if(obj.GetType() != typeof(global::Lorsalio.Server.DonationRecord)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.DonationRecord), obj.GetType());
            string recordId;
            recordId = obj.recordId;
            if (recordId != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(recordId, writer);
            }
            string playerId;
            playerId = obj.playerId;
            if (playerId != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(playerId, writer);
            }
            string monumentId;
            monumentId = obj.monumentId;
            // Since default(string) is null, the id is sent only when it is non-null and its
            // UTF-16 byte count is nonzero: "" counts 0 and is left out, while "m1" counts 4 and
            // is written as field 3.
            if ((((monumentId != null) && (monumentId != default(string))) && (global::System.Text.Encoding.Unicode.GetByteCount(monumentId) != default(int)))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(monumentId, writer);
            }
            long time;
            time = obj.time;
            // A time of 0 is not written, so a reader sees the field as absent.
            if (time != default(long)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(time, writer);
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> resources;
            resources = obj.resources;
            // Resources are field 5 sub-items under header 0x2A, one for each entry, in list
            // order.
            if (((object)resources) != null) {
                foreach (global::Lorsalio.Server.ResourceAmount entry in resources)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token;
                    token = global::ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
                    Write(entry, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            long resourceTotal;
            resourceTotal = obj.resourceTotal;
            // resourceTotal is written separately from the resources list and is not computed
            // here; like time, a value of 0 is omitted.
            if (resourceTotal != default(long)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(resourceTotal, writer);
            }
            string playerName;
            playerName = obj.playerName;
            // Same rule as monumentId: a playerName of "" is dropped, whereas playerId in field 2
            // is written even when empty.
            if ((((playerName != null) && (playerName != default(string))) && (global::System.Text.Encoding.Unicode.GetByteCount(playerName) != default(int)))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(playerName, writer);
            }
            // Extension data is appended after field 7.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
