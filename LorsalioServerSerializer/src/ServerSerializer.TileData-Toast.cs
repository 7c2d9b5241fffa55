/*
 * Converts several server message types between objects and protocol-buffer bytes through
 * protobuf-net's ProtoReader and ProtoWriter, with a static Write and Read overload per type
 * inside the ServerSerializer type model. Each Write first checks the exact runtime type, then
 * emits its known fields in ascending field-number order, writes nested messages as
 * length-prefixed sub-items through the matching Write overload, and finishes with any stored
 * extension data. Each Read loops over field headers until the current message ends, creates its
 * object only when the first field arrives, and merges nested messages into existing values
 * through the matching Read overload. Unrecognised field numbers are kept as extension data, so a
 * read followed by a write carries them through.
 */
namespace Lorsalio {
    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Reads a TileData from the current message, merging into instance when one is given
        /// and creating it only when the first field arrives. Field 1 is not handled here, so if it
        /// appears it is kept as extension data. Absent fields keep their existing values, because
        /// only fields present in the stream are assigned.
        /// </summary>
        private static global::Lorsalio.Server.TileData Read(global::Lorsalio.Server.TileData instance, global::ProtoBuf.ProtoReader source) {
            int num;
            // ReadFieldHeader returns zero at the end of the current message, or at the end of the
            // enclosing sub-item's length, which ends the loop. Every handled case ends in
            // continue, so only unmatched field numbers fall through to the extension-data code
            // after the switch.
            while((num = source.ReadFieldHeader()) > 0) {
                // Shared temporary for the two Coord fields, position (field 2) and
                // largeBuildingPosition (field 14); each case assigns it before use, so no value
                // leaks from one case into the other.
                global::Lorsalio.Server.Coord @coord;
                switch(num) {
                    case 2: {
                        // Every case repeats this lazy creation so the object exists before its
                        // first assignment. NoteObject registers the new object with the reader
                        // right after construction, before any nested reads, so the reader knows
                        // the object from its first field on.
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The current position is passed into the nested Read so an existing Coord
                        // is merged into rather than replaced; when it is null the nested Read
                        // creates one.
                        global::Lorsalio.Server.Coord newBaseValue = instance.position;
                        // StartSubItem reads the length prefix and bounds the reader to that many
                        // bytes, so the nested Read stops at the sub-message's end instead of
                        // running into TileData's remaining fields.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.Coord baseValue = Read(newBaseValue, source);
                        // EndSubItem must be called with the token from StartSubItem, in this
                        // nesting order; it restores the outer bounds so the outer loop resumes
                        // after the sub-message.
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        @coord = baseValue;
                        // A null result leaves the existing position untouched, so a missing value
                        // never clears a field that was already set.
                        if((object)@coord != null) instance.position = @coord;
                        continue;
                    }
                    case 3: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The hint switches this field to zigzag decoding, matching a writer that
                        // uses SignedVariant. Example: a wire varint of 3 decodes to -2 and a wire
                        // varint of 2 decodes to 1; without the hint the same bytes would give 3
                        // and 2.
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        int tmp_terrainType = source.ReadInt32();
                        instance.terrainType = tmp_terrainType;
                        continue;
                    }
                    case 4: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // No hint is given, so playerIdIndex is read as a plain two's-complement
                        // varint. The writer must use the plain encoding for this field; a
                        // zigzag-written -2 (wire 3) would come back as 3.
                        int tmp_playerIdIndex = source.ReadInt32();
                        instance.playerIdIndex = tmp_playerIdIndex;
                        continue;
                    }
                    case 5: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Repeated field: each entry arrives as its own field-5 sub-message.
                        // Elements are appended, so entries already in an existing bases list stay
                        // in front of the newly read ones.
                        global::System.Collections.Generic.List<global::Lorsalio.Server.BaseTileData> newBaseValue = instance.bases;
                        if(newBaseValue == null) newBaseValue = new global::System.Collections.Generic.List<global::Lorsalio.Server.BaseTileData>();
                        // The field number is captured so the do-while below can keep consuming
                        // consecutive entries with the same number in one pass, without going back
                        // through the switch.
                        int field = source.FieldNumber;
                        do {
                            global::System.Collections.Generic.List<global::Lorsalio.Server.BaseTileData> list = newBaseValue;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each element is read starting from null, so every entry produces a
                            // fresh BaseTileData rather than merging into an earlier one.
                            global::Lorsalio.Server.BaseTileData baseValue = Read((global::Lorsalio.Server.BaseTileData)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(baseValue);
                        } while(source.TryReadFieldHeader(field));
                        continue;
                    }
                    case 6: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // A null from ReadString leaves any existing extra value in place rather
                        // than clearing it.
                        string tmp_extra = source.ReadString();
                        if(tmp_extra != null) instance.extra = tmp_extra;
                        continue;
                    }
                    case 7: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Booleans are read as varints, where zero means false and any other value
                        // means true.
                        bool tmp_isProtected = source.ReadBoolean();
                        instance.isProtected = tmp_isProtected;
                        continue;
                    }
                    case 8: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // degradationLevel, like playerIdIndex and fieldHP, has no hint, so it
                        // uses plain varint decoding.
                        int tmp_degradationLevel = source.ReadInt32();
                        instance.degradationLevel = tmp_degradationLevel;
                        continue;
                    }
                    case 9: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Time values such as buildingTimeEnd are plain 64-bit varints with no
                        // zigzag hint, so the writer must use the same plain encoding for the
                        // value to come back unchanged.
                        long tmp_buildingTimeEnd = source.ReadInt64();
                        instance.buildingTimeEnd = tmp_buildingTimeEnd;
                        continue;
                    }
                    case 10: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // teleportingTo and teleportingFrom are separate fields (10 and 11), and
                        // each is assigned on its own from the stream.
                        bool tmp_teleportingTo = source.ReadBoolean();
                        instance.teleportingTo = tmp_teleportingTo;
                        continue;
                    }
                    case 11: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        bool tmp_teleportingFrom = source.ReadBoolean();
                        instance.teleportingFrom = tmp_teleportingFrom;
                        continue;
                    }
                    case 12: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        bool tmp_isLargeBuilding = source.ReadBoolean();
                        instance.isLargeBuilding = tmp_isLargeBuilding;
                        continue;
                    }
                    case 13: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        long tmp_teleportTimeEnd = source.ReadInt64();
                        instance.teleportTimeEnd = tmp_teleportTimeEnd;
                        continue;
                    }
                    case 14: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Same merge-then-assign pattern as position, applied to
                        // largeBuildingPosition at field 14.
                        global::Lorsalio.Server.Coord newBaseValue = instance.largeBuildingPosition;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.Coord baseValue = Read(newBaseValue, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        @coord = baseValue;
                        // As with position, a null nested result keeps the existing
                        // largeBuildingPosition.
                        if((object)@coord != null) instance.largeBuildingPosition = @coord;
                        continue;
                    }
                    case 15: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        long tmp_releaseTimerEnd = source.ReadInt64();
                        instance.releaseTimerEnd = tmp_releaseTimerEnd;
                        continue;
                    }
                    case 16: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        bool tmp_isBeingReleased = source.ReadBoolean();
                        instance.isBeingReleased = tmp_isBeingReleased;
                        continue;
                    }
                    case 17: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        bool tmp_isDemolishingBuilding = source.ReadBoolean();
                        instance.isDemolishingBuilding = tmp_isDemolishingBuilding;
                        continue;
                    }
                    case 18: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // fieldHP is read with plain varint decoding; a later field-19 value in
                        // the same stream is stored separately in lastHPUpdateTime.
                        int tmp_fieldHP = source.ReadInt32();
                        instance.fieldHP = tmp_fieldHP;
                        continue;
                    }
                    case 19: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        long tmp_lastHPUpdateTime = source.ReadInt64();
                        instance.lastHPUpdateTime = tmp_lastHPUpdateTime;
                        continue;
                    }
                    case 20: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // captureDate is read the same way as the other Int64 time fields, as a
                        // plain varint.
                        long tmp_captureDate = source.ReadInt64();
                        instance.captureDate = tmp_captureDate;
                        continue;
                    }
                    case 21: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string tmp_protectionPrivacyId = source.ReadString();
                        // As with extra, a null read keeps the previous protectionPrivacyId.
                        if(tmp_protectionPrivacyId != null) instance.protectionPrivacyId = tmp_protectionPrivacyId;
                        continue;
                    }
                    case 22: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        bool tmp_canTeleportTo = source.ReadBoolean();
                        instance.canTeleportTo = tmp_canTeleportTo;
                        continue;
                    }
                }
                // Reached for field 1 and for any number above 22. The object is still created, so
                // a message containing only unknown fields yields a TileData that holds them.
                if((object)instance == null) {
                    instance = new global::Lorsalio.Server.TileData();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // AppendExtensionData copies the raw field, header and body, onto the instance so
                // a later Write with ProtoWriter.AppendExtensionData can emit it again.
                source.AppendExtensionData(instance);
            }
            // An empty message, or one with zero length, never enters the loop; this creates a
            // default TileData so the method does not return null when no instance was passed in.
            if((object)instance == null) {
                instance = new global::Lorsalio.Server.TileData();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Serialises the three boolean flags of a TileListRequest as fields 1 to 3, followed by
        /// any extension data.
        /// </summary>
        private static void Write(global::Lorsalio.Server.TileListRequest instance, global::ProtoBuf.ProtoWriter dest) {
            // The check is exact: a subclass instance throws here, before any bytes are written
            // for it.
            if(instance.GetType() != typeof(global::Lorsalio.Server.TileListRequest)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.TileListRequest), instance.GetType());
            }
            bool tmp_city = instance.city;
            // Only true values are written. For example, city=true, ownedTiles=false,
            // objectives=true produces fields 1 and 3 only; the reader then leaves ownedTiles at
            // its default false.
            if(tmp_city) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmp_city, dest);
            }
            bool tmp_ownedTiles = instance.ownedTiles;
            if(tmp_ownedTiles) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmp_ownedTiles, dest);
            }
            bool tmp_objectives = instance.objectives;
            if(tmp_objectives) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmp_objectives, dest);
            }
            // Extension data collected during an earlier Read is written after the known fields,
            // which preserves fields this code does not recognise.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads the fields numbered 1 to 3 written by the Write above. Absent flags keep their
        /// current values, which is false on a new object.
        /// </summary>
        private static global::Lorsalio.Server.TileListRequest Read(global::Lorsalio.Server.TileListRequest instance, global::ProtoBuf.ProtoReader source) {
            int num;
            // Field numbers outside 1 to 3 skip the switch and are stored as extension data.
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileListRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // A repeated field 1 in the stream overwrites the earlier value, so the
                        // last occurrence wins.
                        bool tmp_city = source.ReadBoolean();
                        instance.city = tmp_city;
                        continue;
                    }
                    case 2: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileListRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        bool tmp_ownedTiles = source.ReadBoolean();
                        instance.ownedTiles = tmp_ownedTiles;
                        continue;
                    }
                    case 3: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileListRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        bool tmp_objectives = source.ReadBoolean();
                        instance.objectives = tmp_objectives;
                        continue;
                    }
                }
                // Here the object is also created lazily, so an input consisting only of unknown
                // fields still produces an instance that carries them.
                if((object)instance == null) {
                    instance = new global::Lorsalio.Server.TileListRequest();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
            }
            // Empty input yields a new TileListRequest with every flag false.
            if((object)instance == null) {
                instance = new global::Lorsalio.Server.TileListRequest();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// The response numbers its flags one higher than the request: mapRegion is 1, then city 2,
        /// ownedTiles 3 and objectives 4. Request bytes therefore cannot be read as a response, or
        /// the other way round.
        /// </summary>
        private static void Write(global::Lorsalio.Server.TileListResponse instance, global::ProtoBuf.ProtoWriter dest) {
            // Exact type check, the same as the request: subclasses are rejected before output.
            if(instance.GetType() != typeof(global::Lorsalio.Server.TileListResponse)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.TileListResponse), instance.GetType());
            }
            global::Lorsalio.Server.MapDataRegion tmp_mapRegion = instance.mapRegion;
            // A null mapRegion writes nothing for field 1, and the reader then leaves its own
            // mapRegion as it was.
            if((object)tmp_mapRegion != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // StartSubItem opens a length-prefixed item so the MapDataRegion bytes nest inside
                // field 1; EndSubItem closes it and must follow the nested Write.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp_mapRegion, dest);
                Write(tmp_mapRegion, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            bool tmp_city = instance.city;
            // As in the request, false flags are omitted, so an all-false response with no region
            // writes only its extension data.
            if(tmp_city) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmp_city, dest);
            }
            bool tmp_ownedTiles = instance.ownedTiles;
            if(tmp_ownedTiles) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmp_ownedTiles, dest);
            }
            bool tmp_objectives = instance.objectives;
            if(tmp_objectives) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmp_objectives, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads the response fields 1 to 4, merging mapRegion into any existing region and
        /// overwriting each flag that appears.
        /// </summary>
        private static global::Lorsalio.Server.TileListResponse Read(global::Lorsalio.Server.TileListResponse instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileListResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The existing region is passed into the nested Read, so a second field-1
                        // entry in one stream merges into the first rather than replacing it.
                        global::Lorsalio.Server.MapDataRegion newBaseValue = instance.mapRegion;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.MapDataRegion baseValue = Read(newBaseValue, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        global::Lorsalio.Server.MapDataRegion region = baseValue;
                        // A null nested result keeps the current mapRegion.
                        if((object)region != null) instance.mapRegion = region;
                        continue;
                    }
                    case 2: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileListResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The last occurrence wins when field 2 appears more than once.
                        bool tmp_city = source.ReadBoolean();
                        instance.city = tmp_city;
                        continue;
                    }
                    case 3: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileListResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        bool tmp_ownedTiles = source.ReadBoolean();
                        instance.ownedTiles = tmp_ownedTiles;
                        continue;
                    }
                    case 4: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileListResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        bool tmp_objectives = source.ReadBoolean();
                        instance.objectives = tmp_objectives;
                        continue;
                    }
                }
                // Unknown numbers, including anything above 4, are kept on the created instance as
                // extension data.
                if((object)instance == null) {
                    instance = new global::Lorsalio.Server.TileListResponse();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
            }
            // Empty input returns a new response with no region and all flags false.
            if((object)instance == null) {
                instance = new global::Lorsalio.Server.TileListResponse();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes three lists of DetailedTileSquad as repeated fields 1, 2 and 3, each element as
        /// its own length-prefixed sub-message, then the extension data.
        /// </summary>
        private static void Write(global::Lorsalio.Server.TileSquadDataForOwnedTiles instance, global::ProtoBuf.ProtoWriter dest) {
            if(instance.GetType() != typeof(global::Lorsalio.Server.TileSquadDataForOwnedTiles)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.TileSquadDataForOwnedTiles), instance.GetType());
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> tmp_reinforcements = instance.reinforcements;
            // Both a null list and an empty list produce no bytes, so after a round trip a reader
            // cannot tell these two cases apart.
            if(tmp_reinforcements != null) {
                // The List enumerator is disposed in finally even when a nested Write throws.
                // Changing the list while it is being written makes MoveNext throw
                // InvalidOperationException.
                global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad>.Enumerator en = tmp_reinforcements.GetEnumerator();
try {
                while(en.MoveNext()) {
                    global::Lorsalio.Server.DetailedTileSquad obj = en.Current;
                    // Each element gets its own field-1 header, not a packed block; for example,
                    // two reinforcements produce two separate field-1 entries in list order.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            } finally {
                en.Dispose();
            }
        }
            // incomingAttacks follows the same pattern under field 2.
            global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> tmp_incomingAttacks = instance.incomingAttacks;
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
            // incomingReinforcements follows the same pattern under field 3.
            global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> tmp_incomingReinforcements = instance.incomingReinforcements;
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
            // Extension data goes after all three lists.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads the three repeated DetailedTileSquad fields; consecutive entries of one field are
        /// read in a single pass of its case.
        /// </summary>
        private static global::Lorsalio.Server.TileSquadDataForOwnedTiles Read(global::Lorsalio.Server.TileSquadDataForOwnedTiles instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileSquadDataForOwnedTiles();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Elements are appended to the list already on the object when there is
                        // one, keeping its existing entries first.
                        global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> newBaseValue = instance.reinforcements;
                        if(newBaseValue == null) newBaseValue = new global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad>();
                        // The captured field number limits the do-while to consecutive entries of
                        // field 1; a different number ends the run and goes back to the outer
                        // loop.
                        int field = source.FieldNumber;
                        do {
                            global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> list = newBaseValue;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each entry starts from null, so every element is a newly created
                            // DetailedTileSquad.
                            global::Lorsalio.Server.DetailedTileSquad baseValue = Read((global::Lorsalio.Server.DetailedTileSquad)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(baseValue);
                        } while(source.TryReadFieldHeader(field));
                        continue;
                    }
                    case 2: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileSquadDataForOwnedTiles();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Same list mechanics for incomingAttacks under field 2.
                        global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> newBaseValue = instance.incomingAttacks;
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
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileSquadDataForOwnedTiles();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Same list mechanics for incomingReinforcements under field 3.
                        global::System.Collections.Generic.List<global::Lorsalio.Server.DetailedTileSquad> newBaseValue = instance.incomingReinforcements;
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
                // Unknown fields are stored on the instance, which is created first if needed.
                if((object)instance == null) {
                    instance = new global::Lorsalio.Server.TileSquadDataForOwnedTiles();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
            }
            // Empty input yields a new object without any list entries read.
            if((object)instance == null) {
                instance = new global::Lorsalio.Server.TileSquadDataForOwnedTiles();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes tileState as field 1 and the optional rgb colour as a nested field 2.
        /// </summary>
        private static void Write(global::Lorsalio.Server.TileStates instance, global::ProtoBuf.ProtoWriter dest) {
            if(instance.GetType() != typeof(global::Lorsalio.Server.TileStates)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.TileStates), instance.GetType());
            }
            // tileState has no default-value check, so field 1 is always written, even when it is
            // zero; a reader therefore always receives it.
            int tmp_tileState = instance.tileState;
            {
                // Variant writes tileState as a plain varint, so a negative value takes ten
                // bytes. The reader must give the matching hint.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp_tileState, dest);
            }
            global::Lorsalio.Server.Color tmp_rgb = instance.rgb;
            // A null rgb omits field 2 entirely.
            if((object)tmp_rgb != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                // The colour is nested as a length-prefixed sub-item through the Color Write
                // overload.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp_rgb, dest);
                Write(tmp_rgb, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads tileState and merges rgb into any existing colour.
        /// </summary>
        private static global::Lorsalio.Server.TileStates Read(global::Lorsalio.Server.TileStates instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileStates();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // This hint matches the plain Variant header used when writing. A zigzag
                        // hint would misread the tile states.
                        source.Hint(global::ProtoBuf.WireType.Variant);
                        int tmp_tileState = source.ReadInt32();
                        instance.tileState = tmp_tileState;
                        continue;
                    }
                    case 2: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.TileStates();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The existing rgb is passed in so the nested Read merges into it.
                        global::Lorsalio.Server.Color newBaseValue = instance.rgb;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.Color baseValue = Read(newBaseValue, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        global::Lorsalio.Server.Color color = baseValue;
                        // A null result keeps the previous colour.
                        if((object)color != null) instance.rgb = color;
                        continue;
                    }
                }
                // Field numbers other than 1 and 2 are kept as extension data.
                if((object)instance == null) {
                    instance = new global::Lorsalio.Server.TileStates();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
            }
            // Empty input returns a new TileStates with default values.
            if((object)instance == null) {
                instance = new global::Lorsalio.Server.TileStates();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes a Toast as a zigzag type code, two optional localised strings, a repeated
        /// resource list and an optional bookmark, in field order 1 to 5.
        /// </summary>
        private static void Write(global::Lorsalio.Server.Toast instance, global::ProtoBuf.ProtoWriter dest) {
            if(instance.GetType() != typeof(global::Lorsalio.Server.Toast)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Toast), instance.GetType());
            }
            // type has no default-value check, so field 1 is written every time, including when it
            // is zero.
            int tmp_type = instance.type;
            {
                // SignedVariant zigzag-encodes the value: -1 is sent as 1 and 1 as 2, so small
                // negative codes take one byte instead of ten. The reader must hint SignedVariant
                // to decode it.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp_type, dest);
            }
            global::Lorsalio.Server.OptionallyLocalisedString tmp_title = instance.title;
            // Title and message are each skipped when null and otherwise nested through the
            // OptionallyLocalisedString Write overload.
            if((object)tmp_title != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp_title, dest);
                Write(tmp_title, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            global::Lorsalio.Server.OptionallyLocalisedString tmp_message = instance.message;
            if((object)tmp_message != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp_message, dest);
                Write(tmp_message, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> tmp_resources = instance.resources;
            // A null or empty resources list writes nothing; otherwise each ResourceAmount is
            // written under its own field-4 header in list order.
            if(tmp_resources != null) {
                // Disposed in finally so the enumerator is released even if writing an element
                // throws.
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
            global::Lorsalio.Server.Bookmark tmp_bookmark = instance.bookmark;
            // A null bookmark omits field 5.
            if((object)tmp_bookmark != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp_bookmark, dest);
                Write(tmp_bookmark, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            // Extension data is written last, after field 5.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads the five Toast fields, merging nested values into existing ones and appending
        /// resource entries.
        /// </summary>
        private static global::Lorsalio.Server.Toast Read(global::Lorsalio.Server.Toast instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.Toast();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Must match the writer's SignedVariant; for example, a wire varint of 1
                        // decodes to -1 only because of this hint.
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        int tmp_type = source.ReadInt32();
                        instance.type = tmp_type;
                        continue;
                    }
                    case 2: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.Toast();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The current title is passed into the nested Read so an existing value is
                        // merged into rather than replaced.
                        global::Lorsalio.Server.OptionallyLocalisedString newBaseValue = instance.title;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.OptionallyLocalisedString baseValue = Read(newBaseValue, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        global::Lorsalio.Server.OptionallyLocalisedString optionallyLocalisedString = baseValue;
                        // A null nested result keeps the current title.
                        if((object)optionallyLocalisedString != null) instance.title = optionallyLocalisedString;
                        continue;
                    }
                    case 3: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.Toast();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // message uses the same merge-then-assign pattern under field 3.
                        global::Lorsalio.Server.OptionallyLocalisedString newBaseValue = instance.message;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.OptionallyLocalisedString baseValue = Read(newBaseValue, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        global::Lorsalio.Server.OptionallyLocalisedString optionallyLocalisedString = baseValue;
                        if((object)optionallyLocalisedString != null) instance.message = optionallyLocalisedString;
                        continue;
                    }
                    case 4: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.Toast();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Resources are appended after any entries already in an existing list.
                        global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> newBaseValue = instance.resources;
                        if(newBaseValue == null) newBaseValue = new global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount>();
                        // The captured field number lets the do-while read consecutive field-4
                        // entries in one pass.
                        int field = source.FieldNumber;
                        do {
                            global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount> list = newBaseValue;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each entry is read from null, so every resource is a new
                            // ResourceAmount.
                            global::Lorsalio.Server.ResourceAmount baseValue = Read((global::Lorsalio.Server.ResourceAmount)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(baseValue);
                        } while(source.TryReadFieldHeader(field));
                        continue;
                    }
                    case 5: {
                        if((object)instance == null) {
                            instance = new global::Lorsalio.Server.Toast();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The existing bookmark is merged into by the nested Read.
                        global::Lorsalio.Server.Bookmark newBaseValue = instance.bookmark;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.Bookmark baseValue = Read(newBaseValue, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        global::Lorsalio.Server.Bookmark bookmark = baseValue;
                        // A null result keeps the current bookmark.
                        if((object)bookmark != null) instance.bookmark = bookmark;
                        continue;
                    }
                }
                // Unrecognised field numbers are kept on the instance as extension data.
                if((object)instance == null) {
                    instance = new global::Lorsalio.Server.Toast();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
            }
            // Empty input returns a new Toast with default values.
            if((object)instance == null) {
                instance = new global::Lorsalio.Server.Toast();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

    }

}
