namespace Lorsalio {
    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Reads a TileData from the current message, merging into instancevalue when one is given
        /// and creating it only when the first field arrives. Field 1 is not handled here, so if it
        /// appears it is kept as extension data. Absent fields keep their existing values, because
        /// only fields present in the stream are assigned.
        /// </summary>
        private static global::Lorsalio.Server.TileData Read(global::Lorsalio.Server.TileData instancevalue, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0) {
                global::Lorsalio.Server.Coord @coord;
                switch(num) {
                    case 2: {
                        // Every case creates the instance lazily and registers it with NoteObject
                        // before reading. This keeps the reader's object tracking in step with the
                        // object the caller gets back.
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        // The current position is passed as the base, so a nested Coord merges
                        // into the existing one rather than replacing it.
                        global::Lorsalio.Server.Coord newBaseValue = instancevalue.position;
                        // StartSubItem limits reading to this length-prefixed sub-message.
                        // EndSubItem then checks that the nested Read stopped exactly at its end.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.Coord baseValue = Read(newBaseValue, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        @coord = baseValue;
                        // A null result leaves the existing position untouched. A nested Read
                        // shown here never returns null.
                        if((object)@coord != null) instancevalue.position = @coord;
                        continue;
                    }
                    case 3: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        // The SignedVariant hint makes this read as a zigzag varint, matching a
                        // writer that uses SignedVariant. Without the hint, a plain varint read
                        // would decode the zigzag value wrongly. For example, -1 is sent as the
                        // zigzag value 1.
                        int tmp_terrainType = source.ReadInt32();
                        instancevalue.terrainType = tmp_terrainType;
                        continue;
                    }
                    case 4: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        // No SignedVariant hint is given here, so this field is read with the
                        // encoding given by the wire type of its header.
                        int tmp_playerIdIndex = source.ReadInt32();
                        instancevalue.playerIdIndex = tmp_playerIdIndex;
                        continue;
                    }
                    case 5: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        global::System.Collections.Generic.List<global::Lorsalio.Server.BaseTileData> newBaseValue = instancevalue.bases;
                        if(newBaseValue == null) newBaseValue = new global::System.Collections.Generic.List<global::Lorsalio.Server.BaseTileData>();
                        // The field number is captured before the loop so that TryReadFieldHeader
                        // keeps reading only while the next header repeats this same field. Each
                        // repeat of field 5 is one BaseTileData element.
                        int field = source.FieldNumber;
                        // The loop is a do-while because the header for the first element has
                        // already been consumed by ReadFieldHeader. The first element must be read
                        // before checking for more.
                        do {
                            global::System.Collections.Generic.List<global::Lorsalio.Server.BaseTileData> list = newBaseValue;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each element is read into a fresh instance (null base), so elements
                            // never merge with one another. Only the outer list is reused across
                            // repeated runs of the field.
                            global::Lorsalio.Server.BaseTileData baseValue = Read((global::Lorsalio.Server.BaseTileData)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(baseValue);
                        } while(source.TryReadFieldHeader(field));
                        continue;
                    }
                    case 6: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        string tmp_extra = source.ReadString();
                        // A null string never overwrites an existing value. An empty string is
                        // still assigned.
                        if(tmp_extra != null) instancevalue.extra = tmp_extra;
                        continue;
                    }
                    case 7: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        bool tmp_isProtected = source.ReadBoolean();
                        instancevalue.isProtected = tmp_isProtected;
                        continue;
                    }
                    case 8: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        int tmp_degradationLevel = source.ReadInt32();
                        instancevalue.degradationLevel = tmp_degradationLevel;
                        continue;
                    }
                    case 9: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        long tmp_buildingTimeEnd = source.ReadInt64();
                        instancevalue.buildingTimeEnd = tmp_buildingTimeEnd;
                        continue;
                    }
                    case 10: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        bool tmp_teleportingTo = source.ReadBoolean();
                        instancevalue.teleportingTo = tmp_teleportingTo;
                        continue;
                    }
                    case 11: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        bool tmp_teleportingFrom = source.ReadBoolean();
                        instancevalue.teleportingFrom = tmp_teleportingFrom;
                        continue;
                    }
                    case 12: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        bool tmp_isLargeBuilding = source.ReadBoolean();
                        instancevalue.isLargeBuilding = tmp_isLargeBuilding;
                        continue;
                    }
                    case 13: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        long tmp_teleportTimeEnd = source.ReadInt64();
                        instancevalue.teleportTimeEnd = tmp_teleportTimeEnd;
                        continue;
                    }
                    case 14: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        global::Lorsalio.Server.Coord newBaseValue = instancevalue.largeBuildingPosition;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.Coord baseValue = Read(newBaseValue, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // The @coord local declared at the top of the loop is reused here for the
                        // second Coord field, largeBuildingPosition.
                        @coord = baseValue;
                        if((object)@coord != null) instancevalue.largeBuildingPosition = @coord;
                        continue;
                    }
                    case 15: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        long tmp_releaseTimerEnd = source.ReadInt64();
                        instancevalue.releaseTimerEnd = tmp_releaseTimerEnd;
                        continue;
                    }
                    case 16: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        bool tmp_isBeingReleased = source.ReadBoolean();
                        instancevalue.isBeingReleased = tmp_isBeingReleased;
                        continue;
                    }
                    case 17: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        bool tmp_isDemolishingBuilding = source.ReadBoolean();
                        instancevalue.isDemolishingBuilding = tmp_isDemolishingBuilding;
                        continue;
                    }
                    case 18: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        int tmp_fieldHP = source.ReadInt32();
                        instancevalue.fieldHP = tmp_fieldHP;
                        continue;
                    }
                    case 19: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        long tmp_lastHPUpdateTime = source.ReadInt64();
                        instancevalue.lastHPUpdateTime = tmp_lastHPUpdateTime;
                        continue;
                    }
                    case 20: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        long tmp_captureDate = source.ReadInt64();
                        instancevalue.captureDate = tmp_captureDate;
                        continue;
                    }
                    case 21: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        string tmp_protectionPrivacyId = source.ReadString();
                        if(tmp_protectionPrivacyId != null) instancevalue.protectionPrivacyId = tmp_protectionPrivacyId;
                        continue;
                    }
                    case 22: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        bool tmp_canTeleportTo = source.ReadBoolean();
                        instancevalue.canTeleportTo = tmp_canTeleportTo;
                        continue;
                    }
                }
                // Field numbers with no case land here. The object is created first if needed, so
                // an unknown field alone still produces an instance that can hold it.
                if((object)instancevalue == null) {
                    instancevalue = new global::Lorsalio.Server.TileData();
                    global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                }
                // Unknown fields are kept as extension data instead of being dropped. This lets a
                // message pass through this code and be written out again with those fields
                // intact.
                source.AppendExtensionData(instancevalue);
            }
            // An empty payload, or one with no fields at all, still returns a new TileData and
            // never null. The same holds for every Read method here.
            if((object)instancevalue == null) {
                instancevalue = new global::Lorsalio.Server.TileData();
                global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
            }
            return instancevalue;
        }

        /// <summary>
        /// Writes a TileListRequest. Each flag is written only when it is true, so false flags take
        /// no bytes, and a reader that sees no field leaves its own default in place.
        /// </summary>
        private static void Write(global::Lorsalio.Server.TileListRequest instancevalue, global::ProtoBuf.ProtoWriter dest) {
            // Only the exact type is accepted. A subclass would carry fields that this writer
            // cannot encode, so it throws instead of writing a partial message.
            if(instancevalue.GetType() != typeof(global::Lorsalio.Server.TileListRequest)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.TileListRequest), instancevalue.GetType());
            }
            bool tmp_city = instancevalue.city;
            if(tmp_city) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmp_city, dest);
            }
            bool tmp_ownedTiles = instancevalue.ownedTiles;
            if(tmp_ownedTiles) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmp_ownedTiles, dest);
            }
            bool tmp_objectives = instancevalue.objectives;
            if(tmp_objectives) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmp_objectives, dest);
            }
            // Unknown fields kept from an earlier Read are written after the known ones, so a
            // value that was read and then written again keeps them.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instancevalue, dest);
        }
        /// <summary>
        /// Reads a TileListRequest. Fields 1 to 3 are booleans, and a later duplicate of a field
        /// overwrites the earlier value.
        /// </summary>
        private static global::Lorsalio.Server.TileListRequest Read(global::Lorsalio.Server.TileListRequest instancevalue, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileListRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        bool tmp_city = source.ReadBoolean();
                        instancevalue.city = tmp_city;
                        continue;
                    }
                    case 2: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileListRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        bool tmp_ownedTiles = source.ReadBoolean();
                        instancevalue.ownedTiles = tmp_ownedTiles;
                        continue;
                    }
                    case 3: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileListRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        bool tmp_objectives = source.ReadBoolean();
                        instancevalue.objectives = tmp_objectives;
                        continue;
                    }
                }
                if((object)instancevalue == null) {
                    instancevalue = new global::Lorsalio.Server.TileListRequest();
                    global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                }
                source.AppendExtensionData(instancevalue);
            }
            if((object)instancevalue == null) {
                instancevalue = new global::Lorsalio.Server.TileListRequest();
                global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
            }
            return instancevalue;
        }

        /// <summary>
        /// Writes a TileListResponse. The field numbers are shifted compared with TileListRequest:
        /// city is field 2 here but field 1 in the request. The two types cannot be read as each
        /// other.
        /// </summary>
        private static void Write(global::Lorsalio.Server.TileListResponse instancevalue, global::ProtoBuf.ProtoWriter dest) {
            if(instancevalue.GetType() != typeof(global::Lorsalio.Server.TileListResponse)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.TileListResponse), instancevalue.GetType());
            }
            global::Lorsalio.Server.MapDataRegion tmp_mapRegion = instancevalue.mapRegion;
            // A null mapRegion is left out entirely. The reader then keeps whatever mapRegion the
            // target object already had.
            if((object)tmp_mapRegion != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // StartSubItem reserves the length prefix for the nested message, and EndSubItem
                // fills it in. The two calls must stay paired around the nested Write.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp_mapRegion, dest);
                Write(tmp_mapRegion, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            bool tmp_city = instancevalue.city;
            if(tmp_city) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmp_city, dest);
            }
            bool tmp_ownedTiles = instancevalue.ownedTiles;
            if(tmp_ownedTiles) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmp_ownedTiles, dest);
            }
            bool tmp_objectives = instancevalue.objectives;
            if(tmp_objectives) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmp_objectives, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instancevalue, dest);
        }
        /// <summary>
        /// Reads a TileListResponse. A repeated field 1 merges into the same MapDataRegion, because
        /// the existing region is passed as the base.
        /// </summary>
        private static global::Lorsalio.Server.TileListResponse Read(global::Lorsalio.Server.TileListResponse instancevalue, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileListResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        global::Lorsalio.Server.MapDataRegion newBaseValue = instancevalue.mapRegion;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.MapDataRegion baseValue = Read(newBaseValue, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        global::Lorsalio.Server.MapDataRegion region = baseValue;
                        if((object)region != null) instancevalue.mapRegion = region;
                        continue;
                    }
                    case 2: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileListResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        bool tmp_city = source.ReadBoolean();
                        instancevalue.city = tmp_city;
                        continue;
                    }
                    case 3: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileListResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        bool tmp_ownedTiles = source.ReadBoolean();
                        instancevalue.ownedTiles = tmp_ownedTiles;
                        continue;
                    }
                    case 4: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileListResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        bool tmp_objectives = source.ReadBoolean();
                        instancevalue.objectives = tmp_objectives;
                        continue;
                    }
                }
                if((object)instancevalue == null) {
                    instancevalue = new global::Lorsalio.Server.TileListResponse();
                    global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                }
                source.AppendExtensionData(instancevalue);
            }
            if((object)instancevalue == null) {
                instancevalue = new global::Lorsalio.Server.TileListResponse();
                global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
            }
            return instancevalue;
        }

        /// <summary>
        /// Writes three lists of DetailedTileSquad as repeated fields 1, 2 and 3. Each element gets
        /// its own header. A null list and an empty list both write nothing, so a reader cannot
        /// tell them apart.
        /// </summary>
        private static void Write(global::Lorsalio.Server.TileSquadDataForOwnedTiles instancevalue, global::ProtoBuf.ProtoWriter dest) {
            if(instancevalue.GetType() != typeof(global::Lorsalio.Server.TileSquadDataForOwnedTiles)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.TileSquadDataForOwnedTiles), instancevalue.GetType());
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> tmp_reinforcements = instancevalue.reinforcements;
            if(tmp_reinforcements != null) {
                // The list's struct enumerator is used directly and disposed in finally, so the
                // enumerator is released even when a nested Write throws.
                global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad>.Enumerator en = tmp_reinforcements.GetEnumerator();
try {
                while(en.MoveNext()) {
                    global::Lorsalio.Server.DetailedTileSquad obj = en.Current;
                    // Each element is wrapped in its own length-delimited field, so the elements
                    // are not packed. The reader gets one header per element.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            } finally {
                en.Dispose();
            }
        }
            global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> tmp_incomingAttacks = instancevalue.incomingAttacks;
            if(tmp_incomingAttacks != null) {
                global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad>.Enumerator en = tmp_incomingAttacks.GetEnumerator();
try {
                while(en.MoveNext()) {
                    global::Lorsalio.Server.DetailedTileSquad obj = en.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            } finally {
                en.Dispose();
            }
        }
            global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> tmp_incomingReinforcements = instancevalue.incomingReinforcements;
            if(tmp_incomingReinforcements != null) {
                global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad>.Enumerator en = tmp_incomingReinforcements.GetEnumerator();
try {
                while(en.MoveNext()) {
                    global::Lorsalio.Server.DetailedTileSquad obj = en.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            } finally {
                en.Dispose();
            }
        }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instancevalue, dest);
        }
        /// <summary>
        /// Reads the three squad lists. Elements of the same field that arrive in separate runs are
        /// appended in the order received.
        /// </summary>
        private static global::Lorsalio.Server.TileSquadDataForOwnedTiles Read(global::Lorsalio.Server.TileSquadDataForOwnedTiles instancevalue, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileSquadDataForOwnedTiles();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> newBaseValue = instancevalue.reinforcements;
                        if(newBaseValue == null) newBaseValue = new global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad>();
                        // As in TileData field 5, the captured field number keeps the inner loop
                        // on one list. A header for another list ends the run and returns to the
                        // switch.
                        int field = source.FieldNumber;
                        do {
                            global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> list = newBaseValue;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Lorsalio.Server.DetailedTileSquad baseValue = Read((global::Lorsalio.Server.DetailedTileSquad)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(baseValue);
                        } while(source.TryReadFieldHeader(field));
                        continue;
                    }
                    case 2: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileSquadDataForOwnedTiles();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> newBaseValue = instancevalue.incomingAttacks;
                        if(newBaseValue == null) newBaseValue = new global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad>();
                        int field = source.FieldNumber;
                        do {
                            global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> list = newBaseValue;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Lorsalio.Server.DetailedTileSquad baseValue = Read((global::Lorsalio.Server.DetailedTileSquad)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(baseValue);
                        } while(source.TryReadFieldHeader(field));
                        continue;
                    }
                    case 3: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileSquadDataForOwnedTiles();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> newBaseValue = instancevalue.incomingReinforcements;
                        if(newBaseValue == null) newBaseValue = new global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad>();
                        int field = source.FieldNumber;
                        do {
                            global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> list = newBaseValue;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Lorsalio.Server.DetailedTileSquad baseValue = Read((global::Lorsalio.Server.DetailedTileSquad)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(baseValue);
                        } while(source.TryReadFieldHeader(field));
                        continue;
                    }
                }
                if((object)instancevalue == null) {
                    instancevalue = new global::Lorsalio.Server.TileSquadDataForOwnedTiles();
                    global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                }
                source.AppendExtensionData(instancevalue);
            }
            if((object)instancevalue == null) {
                instancevalue = new global::Lorsalio.Server.TileSquadDataForOwnedTiles();
                global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
            }
            return instancevalue;
        }

        /// <summary>
        /// Writes a TileStates message. tileState is always written, even when it is zero, while
        /// rgb is written only when it is not null.
        /// </summary>
        private static void Write(global::Lorsalio.Server.TileStates instancevalue, global::ProtoBuf.ProtoWriter dest) {
            if(instancevalue.GetType() != typeof(global::Lorsalio.Server.TileStates)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.TileStates), instancevalue.GetType());
            }
            int tmp_tileState = instancevalue.tileState;
            {
                // Variant writes tileState as a plain varint, so a negative value takes ten
                // bytes. The reader must give the matching hint.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp_tileState, dest);
            }
            global::Lorsalio.Server.Color tmp_rgb = instancevalue.rgb;
            if((object)tmp_rgb != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp_rgb, dest);
                Write(tmp_rgb, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instancevalue, dest);
        }
        /// <summary>
        /// Reads a TileStates message. An absent rgb keeps the target's existing colour, and a
        /// repeated rgb merges into it.
        /// </summary>
        private static global::Lorsalio.Server.TileStates Read(global::Lorsalio.Server.TileStates instancevalue, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileStates();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        // This hint matches the plain Variant header used when writing. A zigzag
                        // hint would misread the tile states.
                        source.Hint(global::ProtoBuf.WireType.Variant);
                        int tmp_tileState = source.ReadInt32();
                        instancevalue.tileState = tmp_tileState;
                        continue;
                    }
                    case 2: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.TileStates();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        global::Lorsalio.Server.Color newBaseValue = instancevalue.rgb;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.Color baseValue = Read(newBaseValue, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        global::Lorsalio.Server.Color color = baseValue;
                        if((object)color != null) instancevalue.rgb = color;
                        continue;
                    }
                }
                if((object)instancevalue == null) {
                    instancevalue = new global::Lorsalio.Server.TileStates();
                    global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                }
                source.AppendExtensionData(instancevalue);
            }
            if((object)instancevalue == null) {
                instancevalue = new global::Lorsalio.Server.TileStates();
                global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
            }
            return instancevalue;
        }

        /// <summary>
        /// Writes a Toast message. type is always written, as a zigzag varint. title, message and
        /// bookmark are written only when they are not null. resources is written as one repeated
        /// field 4 entry per element.
        /// </summary>
        private static void Write(global::Lorsalio.Server.Toast instancevalue, global::ProtoBuf.ProtoWriter dest) {
            if(instancevalue.GetType() != typeof(global::Lorsalio.Server.Toast)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Toast), instancevalue.GetType());
            }
            int tmp_type = instancevalue.type;
            {
                // Because type is written even when it is zero, a reader always receives an
                // explicit type value.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp_type, dest);
            }
            global::Lorsalio.Server.OptionallyLocalisedString tmp_title = instancevalue.title;
            if((object)tmp_title != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp_title, dest);
                Write(tmp_title, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            global::Lorsalio.Server.OptionallyLocalisedString tmp_message = instancevalue.message;
            if((object)tmp_message != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp_message, dest);
                Write(tmp_message, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            // The order of the resources is kept on the wire. A null list and an empty list both
            // produce no field 4.
            global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> tmp_resources = instancevalue.resources;
            if(tmp_resources != null) {
                global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount>.Enumerator en = tmp_resources.GetEnumerator();
try {
                while(en.MoveNext()) {
                    global::Lorsalio.Server.ResourceAmount obj = en.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            } finally {
                en.Dispose();
            }
        }
            global::Lorsalio.Server.Bookmark tmp_bookmark = instancevalue.bookmark;
            if((object)tmp_bookmark != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp_bookmark, dest);
                Write(tmp_bookmark, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            // Extension data goes last, after field 5. Unknown fields therefore come after the
            // known ones in the output.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instancevalue, dest);
        }
        /// <summary>
        /// Reads a Toast message. title and message merge into the existing
        /// OptionallyLocalisedString objects when those are present. Each resources element is read
        /// into a fresh instance.
        /// </summary>
        private static global::Lorsalio.Server.Toast Read(global::Lorsalio.Server.Toast instancevalue, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.Toast();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        // This hint must match the SignedVariant used by the Toast writer for
                        // field 1.
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        int tmp_type = source.ReadInt32();
                        instancevalue.type = tmp_type;
                        continue;
                    }
                    case 2: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.Toast();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        global::Lorsalio.Server.OptionallyLocalisedString newBaseValue = instancevalue.title;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.OptionallyLocalisedString baseValue = Read(newBaseValue, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        global::Lorsalio.Server.OptionallyLocalisedString optionallyLocalisedString = baseValue;
                        // title is assigned only when the nested read gives a non-null value, so
                        // the existing title is never cleared to null.
                        if((object)optionallyLocalisedString != null) instancevalue.title = optionallyLocalisedString;
                        continue;
                    }
                    case 3: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.Toast();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        global::Lorsalio.Server.OptionallyLocalisedString newBaseValue = instancevalue.message;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.OptionallyLocalisedString baseValue = Read(newBaseValue, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        global::Lorsalio.Server.OptionallyLocalisedString optionallyLocalisedString = baseValue;
                        if((object)optionallyLocalisedString != null) instancevalue.message = optionallyLocalisedString;
                        continue;
                    }
                    case 4: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.Toast();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> newBaseValue = instancevalue.resources;
                        if(newBaseValue == null) newBaseValue = new global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount>();
                        // The field number is held so that only consecutive field 4 headers keep
                        // being appended as ResourceAmount entries.
                        int field = source.FieldNumber;
                        do {
                            global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> list = newBaseValue;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Lorsalio.Server.ResourceAmount baseValue = Read((global::Lorsalio.Server.ResourceAmount)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(baseValue);
                        } while(source.TryReadFieldHeader(field));
                        continue;
                    }
                    case 5: {
                        if((object)instancevalue == null) {
                            instancevalue = new global::Lorsalio.Server.Toast();
                            global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                        }
                        global::Lorsalio.Server.Bookmark newBaseValue = instancevalue.bookmark;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.Bookmark baseValue = Read(newBaseValue, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        global::Lorsalio.Server.Bookmark bookmark = baseValue;
                        // The bookmark is replaced only by a non-null result. With the base passed
                        // in, a repeated field 5 merges into the earlier bookmark.
                        if((object)bookmark != null) instancevalue.bookmark = bookmark;
                        continue;
                    }
                }
                if((object)instancevalue == null) {
                    instancevalue = new global::Lorsalio.Server.Toast();
                    global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
                }
                source.AppendExtensionData(instancevalue);
            }
            if((object)instancevalue == null) {
                instancevalue = new global::Lorsalio.Server.Toast();
                global::ProtoBuf.ProtoReader.NoteObject(instancevalue, source);
            }
            return instancevalue;
        }

    }

}
