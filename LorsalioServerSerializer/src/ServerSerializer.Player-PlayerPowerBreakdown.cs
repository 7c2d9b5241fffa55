/*
 * Converts between protobuf wire data and the Player, PlayerAllianceRequest, PlayerAllianceResult,
 * PlayerPower and PlayerPowerBreakdown objects, using protobuf-net's low-level ProtoReader and
 * ProtoWriter. Each Read loops over field headers and dispatches on the field number, filling an
 * instance that it creates on first need or receives from the caller. Nested messages are handed
 * to the matching Read or Write overload between StartSubItem and EndSubItem, which bound the
 * length-prefixed region. Field numbers with no case are kept as extension data on the object, and
 * each Write appends that data after its known fields, so unknown fields survive a read-then-write
 * round trip.
 */
using System.Collections.Generic;
using Lorsalio.Server;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Lorsalio
{
    public sealed partial class ServerSerializer : TypeModel
    {
        /// <summary>
        /// Fills a Player from the current message or sub-message and returns it. When a non-null
        /// value is passed in, fields are merged into that instance: scalars are overwritten,
        /// nested messages are merged into the existing child, and repeated items are appended. The
        /// result is never null, even for an empty message.
        /// </summary>
        private static Player Read(Player value, ProtoReader source) {
            // ReadFieldHeader returns 0 at the end of the stream or at the end of the enclosing
            // sub-item, so the loop stops at the right boundary when Player is nested in another
            // message.
            while (source.ReadFieldHeader() > 0) {
                switch (source.FieldNumber){
                    case 1:
                        // The instance is created only when the first field arrives. NoteObject
                        // registers it with the reader before any nested content is read. This
                        // same guard repeats in every case and again after the loop.
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        bool value_isMe = source.ReadBoolean();
                        // A scalar field that appears more than once ends with the last value on
                        // the wire, because each occurrence overwrites the property.
                        value.isMe = value_isMe;
                        break;
                    case 2:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        string value_name = source.ReadString();
                        // The property is only assigned when the read yields a non-null string, so
                        // a null result keeps whatever string the property already held.
                        if (value_name != null) value.name = value_name;
                        break;
                    case 3:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        string value_playerId = source.ReadString();
                        if (value_playerId != null) value.playerId = value_playerId;
                        break;
                    case 4:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        int value__version = source.ReadInt32();
                        value._version = value__version;
                        break;
                    case 5:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        // The current child object is passed to the nested Read so incoming fields
                        // merge into it rather than replace it. When it is null, the nested Read
                        // decides what to build.
                        AllianceDefinition prop_alliance = value.alliance;
                        // StartSubItem reads the length prefix and limits the nested Read to that
                        // many bytes. EndSubItem then checks that the region was fully consumed
                        // and restores the outer limit, so the two calls must always be paired.
                        SubItemToken token_alliance = ProtoReader.StartSubItem(source);
                        AllianceDefinition value_alliance = Read(prop_alliance, source);
                        ProtoReader.EndSubItem(token_alliance, source);
                        // Only a non-null result replaces the property, so a null return leaves
                        // the previous child in place.
                        if (value_alliance != null){
                            value.alliance = value_alliance;
                        }
                        break;
                    case 6:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        long value_lastReportCheckTime = source.ReadInt64();
                        value.lastReportCheckTime = value_lastReportCheckTime;
                        break;
                    case 7:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        Subjugator prop_subjugator = value.subjugator;
                        SubItemToken token_subjugator = ProtoReader.StartSubItem(source);
                        Subjugator value_subjugator = Read(prop_subjugator, source);
                        ProtoReader.EndSubItem(token_subjugator, source);
                        if (value_subjugator != null){
                            value.subjugator = value_subjugator;
                        }
                        break;
                    // Field number 8 has no case here, so if it appears it falls to the default
                    // branch and is stored as extension data.
                    case 9:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        // Items are appended to the list already on the object, so reading into an
                        // existing Player adds to its vassals instead of replacing them.
                        List<Vassal> prop_vassals = value.vassals;
                        if (prop_vassals == null) prop_vassals = new List<Vassal>();
                        // Repeated sub-messages arrive as one header per element. The field number
                        // is saved so the loop can recognise the next element of the same field.
                        int field_vassals = source.FieldNumber;
                        do {
                            SubItemToken token_vassals = ProtoReader.StartSubItem(source);
                            // Each element is read with a null seed, so every vassal is a new
                            // object rather than a merge into an earlier one.
                            Vassal value_vassals = Read((Vassal)null, source);
                            ProtoReader.EndSubItem(token_vassals, source);
                            prop_vassals.Add(value_vassals);
                        } while (source.TryReadFieldHeader(field_vassals));
                        break;
                    case 10:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        string value_forumUid = source.ReadString();
                        if (value_forumUid != null) value.forumUid = value_forumUid;
                        break;
                    case 11:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        PlayerTeleport prop_teleporting = value.teleporting;
                        SubItemToken token_teleporting = ProtoReader.StartSubItem(source);
                        PlayerTeleport value_teleporting = Read(prop_teleporting, source);
                        ProtoReader.EndSubItem(token_teleporting, source);
                        if (value_teleporting != null){
                            value.teleporting = value_teleporting;
                        }
                        break;
                    case 12:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        List<BaseCaptureTask> prop_baseCaptureTimers = value.baseCaptureTimers;
                        if (prop_baseCaptureTimers == null) prop_baseCaptureTimers = new List<BaseCaptureTask>();
                        int field_baseCaptureTimers = source.FieldNumber;
                        do {
                            SubItemToken token_baseCaptureTimers = ProtoReader.StartSubItem(source);
                            BaseCaptureTask value_baseCaptureTimers = Read((BaseCaptureTask)null, source);
                            ProtoReader.EndSubItem(token_baseCaptureTimers, source);
                            prop_baseCaptureTimers.Add(value_baseCaptureTimers);
                        } while (source.TryReadFieldHeader(field_baseCaptureTimers));
                        break;
                    case 13:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        bool value_limitedData = source.ReadBoolean();
                        value.limitedData = value_limitedData;
                        break;
                    case 14:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        List<Entrenchment> prop_entrenchments = value.entrenchments;
                        if (prop_entrenchments == null) prop_entrenchments = new List<Entrenchment>();
                        int field_entrenchments = source.FieldNumber;
                        do {
                            SubItemToken token_entrenchments = ProtoReader.StartSubItem(source);
                            Entrenchment value_entrenchments = Read((Entrenchment)null, source);
                            ProtoReader.EndSubItem(token_entrenchments, source);
                            prop_entrenchments.Add(value_entrenchments);
                        } while (source.TryReadFieldHeader(field_entrenchments));
                        break;
                    case 15:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        List<string> prop_helpedEntities = value.helpedEntities;
                        if (prop_helpedEntities == null) prop_helpedEntities = new List<string>();
                        int field_helpedEntities = source.FieldNumber;
                        do {
                            // Strings are length-delimited on their own, so no sub-item bracketing
                            // is needed. Each header in the run adds one string, duplicates
                            // included.
                            prop_helpedEntities.Add(source.ReadString());
                        } while (source.TryReadFieldHeader(field_helpedEntities));
                        break;
                    case 16:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        long value_lastHelpRequestCheckTime = source.ReadInt64();
                        value.lastHelpRequestCheckTime = value_lastHelpRequestCheckTime;
                        break;
                    case 17:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        VipState prop_vipState = value.vipState;
                        SubItemToken token_vipState = ProtoReader.StartSubItem(source);
                        VipState value_vipState = Read(prop_vipState, source);
                        ProtoReader.EndSubItem(token_vipState, source);
                        if (value_vipState != null){
                            value.vipState = value_vipState;
                        }
                        break;
                    case 18:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        bool value_isVip = source.ReadBoolean();
                        value.isVip = value_isVip;
                        break;
                    case 19:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        // The hint makes the next ReadInt32 decode a zigzag varint. A raw varint
                        // of 1 becomes -1, 2 becomes 1, and 3 becomes -2, so small negative values
                        // stay short on the wire.
                        source.Hint(WireType.SignedVariant);
                        int value_vipLevel = source.ReadInt32();
                        value.vipLevel = value_vipLevel;
                        break;
                    case 20:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        string value_arenaSquadId = source.ReadString();
                        if (value_arenaSquadId != null) value.arenaSquadId = value_arenaSquadId;
                        break;
                    case 21:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        HeroInfo prop_heroInfo = value.heroInfo;
                        SubItemToken token_heroInfo = ProtoReader.StartSubItem(source);
                        HeroInfo value_heroInfo = Read(prop_heroInfo, source);
                        ProtoReader.EndSubItem(token_heroInfo, source);
                        if (value_heroInfo != null){
                            value.heroInfo = value_heroInfo;
                        }
                        break;
                    // There is no case for field 22 either, so that number also goes through the
                    // default branch into extension data.
                    case 23:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        // Without a hint, ReadInt32 on a varint reads the plain two's-complement
                        // value. A negative power therefore arrives as a long varint rather than a
                        // zigzag value.
                        int value_power = source.ReadInt32();
                        value.power = value_power;
                        break;
                    case 24:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        Coord prop_cityLocation = value.cityLocation;
                        SubItemToken token_cityLocation = ProtoReader.StartSubItem(source);
                        Coord value_cityLocation = Read(prop_cityLocation, source);
                        ProtoReader.EndSubItem(token_cityLocation, source);
                        if (value_cityLocation != null){
                            value.cityLocation = value_cityLocation;
                        }
                        break;
                    case 25:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        string value_overrideName = source.ReadString();
                        if (value_overrideName != null) value.overrideName = value_overrideName;
                        break;
                    case 26:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        long value_lastShameTime = source.ReadInt64();
                        value.lastShameTime = value_lastShameTime;
                        break;
                    case 27:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        bool value_hasChosenName = source.ReadBoolean();
                        value.hasChosenName = value_hasChosenName;
                        break;
                    case 28:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        long value_lastAllianceRequestCheckTime = source.ReadInt64();
                        value.lastAllianceRequestCheckTime = value_lastAllianceRequestCheckTime;
                        break;
                    case 29:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        int value_rank = source.ReadInt32();
                        value.rank = value_rank;
                        break;
                    case 30:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        long value_lastAllianceJoinTime = source.ReadInt64();
                        value.lastAllianceJoinTime = value_lastAllianceJoinTime;
                        break;
                    case 31:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        Region prop_mapBounds = value.mapBounds;
                        SubItemToken token_mapBounds = ProtoReader.StartSubItem(source);
                        Region value_mapBounds = Read(prop_mapBounds, source);
                        ProtoReader.EndSubItem(token_mapBounds, source);
                        if (value_mapBounds != null){
                            value.mapBounds = value_mapBounds;
                        }
                        break;
                    case 32:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        // This field uses zigzag decoding like vipLevel. A writer that sends a
                        // plain varint here would have its values misread, for example a raw 4
                        // decoding as 2.
                        source.Hint(WireType.SignedVariant);
                        int value_ftuePhaseType = source.ReadInt32();
                        value.ftuePhaseType = value_ftuePhaseType;
                        break;
                    case 33:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        List<int> value_ftueTypesCompleted_ = value.ftueTypesCompleted;
                        if (value_ftueTypesCompleted_ == null) value_ftueTypesCompleted_ = new List<int>();
                        // A length-delimited wire type means the list was written packed. All the
                        // integers sit in one block under a single header, instead of one header
                        // per value.
                        if (source.WireType == WireType.String){
                            SubItemToken token_ftueTypesCompleted_range = ProtoReader.StartSubItem(source);
                            // HasSubValue reports whether bytes remain inside the packed block.
                            // Each remaining varint is zigzag-decoded and appended, so an empty
                            // block adds nothing.
                            while (ProtoReader.HasSubValue(WireType.SignedVariant, source)){
                                source.Hint(WireType.SignedVariant);
                                value_ftueTypesCompleted_.Add(source.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token_ftueTypesCompleted_range, source);
                        }else{
                            // The unpacked form has one header per integer. The same-field loop
                            // gathers the consecutive entries, and both branches append to the
                            // same existing list.
                            int field_ftueTypesCompleted_member = source.FieldNumber;
                            do{
                                source.Hint(WireType.SignedVariant);
                                value_ftueTypesCompleted_.Add(source.ReadInt32());
                            }while (source.TryReadFieldHeader(field_ftueTypesCompleted_member));
                        }
                        break;
                    case 34:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        List<Coord> prop_mapTargetHighlights = value.mapTargetHighlights;
                        if (prop_mapTargetHighlights == null) prop_mapTargetHighlights = new List<Coord>();
                        int field_mapTargetHighlights = source.FieldNumber;
                        do {
                            SubItemToken token_mapTargetHighlights = ProtoReader.StartSubItem(source);
                            Coord value_mapTargetHighlights = Read((Coord)null, source);
                            ProtoReader.EndSubItem(token_mapTargetHighlights, source);
                            prop_mapTargetHighlights.Add(value_mapTargetHighlights);
                        } while (source.TryReadFieldHeader(field_mapTargetHighlights));
                        break;
                    case 35:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        int value_hordeLevel = source.ReadInt32();
                        value.hordeLevel = value_hordeLevel;
                        break;
                    case 36:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        bool value_underNewPlayerProtection = source.ReadBoolean();
                        value.underNewPlayerProtection = value_underNewPlayerProtection;
                        break;
                    case 37:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        string value_bio = source.ReadString();
                        if (value_bio != null) value.bio = value_bio;
                        break;
                    case 38:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        bool value_hasBio = source.ReadBoolean();
                        value.hasBio = value_hasBio;
                        break;
                    case 39:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        // Zigzag decoding lets negative offsets stay compact. An offset of -330
                        // minutes arrives as the varint 659, and 330 arrives as 660.
                        source.Hint(WireType.SignedVariant);
                        int value_timezoneOffsetMinutes = source.ReadInt32();
                        value.timezoneOffsetMinutes = value_timezoneOffsetMinutes;
                        break;
                    case 40:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        List<ActiveBuff> prop_activeBuffs = value.activeBuffs;
                        if (prop_activeBuffs == null) prop_activeBuffs = new List<ActiveBuff>();
                        int field_activeBuffs = source.FieldNumber;
                        do {
                            SubItemToken token_activeBuffs = ProtoReader.StartSubItem(source);
                            ActiveBuff value_activeBuffs = Read((ActiveBuff)null, source);
                            ProtoReader.EndSubItem(token_activeBuffs, source);
                            prop_activeBuffs.Add(value_activeBuffs);
                        } while (source.TryReadFieldHeader(field_activeBuffs));
                        break;
                    case 41:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        List<EquippedHeroEquipment> prop_equipment = value.equipment;
                        if (prop_equipment == null) prop_equipment = new List<EquippedHeroEquipment>();
                        int field_equipment = source.FieldNumber;
                        do {
                            SubItemToken token_equipment = ProtoReader.StartSubItem(source);
                            EquippedHeroEquipment value_equipment = Read((EquippedHeroEquipment)null, source);
                            ProtoReader.EndSubItem(token_equipment, source);
                            prop_equipment.Add(value_equipment);
                        } while (source.TryReadFieldHeader(field_equipment));
                        break;
                    case 42:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        CraftingState prop_craftingState = value.craftingState;
                        SubItemToken token_craftingState = ProtoReader.StartSubItem(source);
                        CraftingState value_craftingState = Read(prop_craftingState, source);
                        ProtoReader.EndSubItem(token_craftingState, source);
                        if (value_craftingState != null){
                            value.craftingState = value_craftingState;
                        }
                        break;
                    // Any field number without a case, including the unused 8 and 22, is buffered
                    // on the object through AppendExtensionData, so a later Write can emit it
                    // again.
                    default:
                        if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }

            // An empty message never enters the switch, so this guard ensures callers still
            // receive a registered, non-null Player.
            if (value == null) { value = new Player(); ProtoReader.NoteObject(value, source); }
            return value;
        }
        /// <summary>
        /// Writes a PlayerAllianceRequest, which has no mapped fields, so only the extension data
        /// captured on an earlier read is emitted.
        /// </summary>
        private static void Write(PlayerAllianceRequest obj, ProtoWriter dest){
            // Only the exact type is accepted. A derived instance throws here rather than being
            // written as its base type and losing its extra fields.
            if (obj.GetType() != typeof(PlayerAllianceRequest)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(PlayerAllianceRequest), obj.GetType());
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Every field number falls to the default branch, so all incoming content is kept as
        /// extension data on the request.
        /// </summary>
        private static PlayerAllianceRequest Read(PlayerAllianceRequest value, ProtoReader source) {
            while (source.ReadFieldHeader() > 0) {
                switch (source.FieldNumber){
                    default:
                        if (value == null) { value = new PlayerAllianceRequest(); ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }

            if (value == null) { value = new PlayerAllianceRequest(); ProtoReader.NoteObject(value, source); }
            return value;
        }
        /// <summary>
        /// Writes each alliance as a separate field-1 entry. A null list and an empty list both
        /// produce no alliance bytes.
        /// </summary>
        private static void Write(PlayerAllianceResult obj, ProtoWriter dest){
            if (obj.GetType() != typeof(PlayerAllianceResult)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(PlayerAllianceResult), obj.GetType());
            }
            List<AllianceDefinition> value_alliances = obj.alliances;
            if (value_alliances != null){
                // The concrete List enumerator is used directly, and items are written in list
                // order, which is the order Read appends them back.
                List<AllianceDefinition>.Enumerator en_alliances = value_alliances.GetEnumerator();
                while (en_alliances.MoveNext()){
                    AllianceDefinition item_alliances = en_alliances.Current;
                    // Each element gets its own header with the length-delimited wire type, which
                    // matches the one-header-per-item loop in the Read overload for this type.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    // StartSubItem opens a length-prefixed region that the nested Write fills.
                    // EndSubItem closes it and sets the final length, so the pair must bracket the
                    // nested call exactly.
                    SubItemToken token_alliances = ProtoWriter.StartSubItem(item_alliances, dest);
                    // Overload resolution on the element type sends this call to the
                    // AllianceDefinition writer.
                    Write(item_alliances, dest);
                    ProtoWriter.EndSubItem(token_alliances, dest);
                }
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Fills a PlayerAllianceResult and appends decoded alliances to any list it already holds.
        /// Unknown fields are kept as extension data.
        /// </summary>
        private static PlayerAllianceResult Read(PlayerAllianceResult value, ProtoReader source) {
            while (source.ReadFieldHeader() > 0) {
                switch (source.FieldNumber){
                    case 1:
                        if (value == null) { value = new PlayerAllianceResult(); ProtoReader.NoteObject(value, source); }
                        List<AllianceDefinition> prop_alliances = value.alliances;
                        if (prop_alliances == null) prop_alliances = new List<AllianceDefinition>();
                        int field_alliances = source.FieldNumber;
                        do {
                            SubItemToken token_alliances = ProtoReader.StartSubItem(source);
                            // Each alliance is read with a null seed, so every entry is a new
                            // AllianceDefinition and duplicates on the wire become separate list
                            // items.
                            AllianceDefinition value_alliances = Read((AllianceDefinition)null, source);
                            ProtoReader.EndSubItem(token_alliances, source);
                            prop_alliances.Add(value_alliances);
                        } while (source.TryReadFieldHeader(field_alliances));
                        break;
                    default:
                        if (value == null) { value = new PlayerAllianceResult(); ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }

            if (value == null) { value = new PlayerAllianceResult(); ProtoReader.NoteObject(value, source); }
            return value;
        }
        /// <summary>
        /// Writes all three counters unconditionally, with no check for zero. A PlayerPower
        /// therefore always carries fields 1 to 3 on the wire, unlike PlayerPowerBreakdown below.
        /// </summary>
        private static void Write(PlayerPower obj, ProtoWriter dest){
            if (obj.GetType() != typeof(PlayerPower)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(PlayerPower), obj.GetType());
            }
            int value = obj.total;
            // With total equal to 0, this still emits the header byte 8 (field 1 shifted left by
            // 3, wire type 0) followed by a zero varint, so two bytes are written for a zero
            // value.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // WriteInt32 writes a plain varint with no zigzag, which matches the unhinted
            // ReadInt32 used in the Read overload for this type.
            ProtoWriter.WriteInt32(value, dest);
            int value1 = obj.military;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(value1, dest);
            int value2 = obj.hero;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(value2, dest);
            // Unknown fields from an earlier read are appended after the three known ones. Their
            // order relative to those fields therefore does not depend on where they first
            // appeared.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads the three counters by field number, overwriting any earlier value. Anything else
        /// becomes extension data, and an empty message still yields a new PlayerPower.
        /// </summary>
        private static PlayerPower Read(PlayerPower value, ProtoReader source) {
            while (source.ReadFieldHeader() > 0) {
                switch (source.FieldNumber){
                    case 1:
                        if (value == null) { value = new PlayerPower(); ProtoReader.NoteObject(value, source); }
                        int value_total = source.ReadInt32();
                        value.total = value_total;
                        break;
                    case 2:
                        if (value == null) { value = new PlayerPower(); ProtoReader.NoteObject(value, source); }
                        int value_military = source.ReadInt32();
                        value.military = value_military;
                        break;
                    case 3:
                        if (value == null) { value = new PlayerPower(); ProtoReader.NoteObject(value, source); }
                        int value_hero = source.ReadInt32();
                        value.hero = value_hero;
                        break;
                    default:
                        if (value == null) { value = new PlayerPower(); ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }

            if (value == null) { value = new PlayerPower(); ProtoReader.NoteObject(value, source); }
            return value;
        }
        /// <summary>
        /// Writes the five 64-bit counters as plain varints and omits any that equal zero.
        /// </summary>
        private static void Write(PlayerPowerBreakdown obj, ProtoWriter dest){
            if (obj.GetType() != typeof(PlayerPowerBreakdown)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(PlayerPowerBreakdown), obj.GetType());
            }
            long value = obj.city;
            // A zero counter writes nothing. For example, city 0 with map 5 emits only field 2, so
            // a reader sees no field 1 at all and a zero is never stored explicitly.
            if (value != default(long)){
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                // WriteInt64 uses a plain varint, so a negative counter costs the full ten-byte
                // varint length rather than a zigzag encoding.
                ProtoWriter.WriteInt64(value, dest);
            }
            long value1 = obj.map;
            if (value1 != default(long)){
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt64(value1, dest);
            }
            long value2 = obj.monsters;
            if (value2 != default(long)){
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt64(value2, dest);
            }
            long value3 = obj.research;
            if (value3 != default(long)){
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt64(value3, dest);
            }
            long value4 = obj.hero;
            if (value4 != default(long)){
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt64(value4, dest);
            }
            // Extension data is appended last, after whichever of the five fields were non-zero,
            // so unknown fields read earlier for this object are written again.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
    }
}
