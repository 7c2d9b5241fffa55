/*
 * Reads and writes several server message types in protobuf wire format, as methods of the
 * ServerSerializer type model. Each Read loops over field headers from a ProtoReader and
 * dispatches on the field number. It creates the target object lazily on the first field it sees
 * and keeps unknown fields as extension data. Nested messages are framed by StartSubItem and
 * EndSubItem around a call to the matching Read or Write overload. Each Write rejects subtypes
 * first, then emits known fields in ascending field number with explicit wire types and finishes
 * by appending stored extension data. A round trip only returns the same values if Read and Write
 * agree on each field's number and its Variant or SignedVariant encoding.
 */
namespace Lorsalio
{
    using Lorsalio.Server;
    using pb = global::ProtoBuf;
    using pbd = global::ProtoBuf.DataFormat;
    using pbm = global::ProtoBuf.Meta;
    
    
    public sealed partial class ServerSerializer : ProtoBuf.Meta.TypeModel {
        
#pragma warning disable CS0169, CS0649, CS1591, RCS1036, RCS1057, RCS1085, RCS1102, RCS1156, RCS1163, RCS1170, RCS1175
        
        /// <summary>
        /// Decodes a BattleLogReport from the current message or sub-item, merging into obj when
        /// the caller passes one and otherwise building a new one. The loop ends when
        /// ReadFieldHeader returns 0, which marks the end of the enclosing message or sub-item. A
        /// field that appears more than once is applied each time, so for scalar fields the last
        /// occurrence wins.
        /// </summary>
        private static Lorsalio.Server.BattleLogReport Read(Lorsalio.Server.BattleLogReport obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    // Every case builds obj only while it is still null and registers the new
                    // instance with the reader before any value is read. A caller passing an
                    // existing object therefore gets it updated in place, and the instance the
                    // reader knows about is the one returned.
                    case 1:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            
                            string battleLogId = reader.ReadString();
                            // A null result from ReadString leaves the existing battleLogId as it
                            // was rather than clearing it. The same null guard appears on every
                            // string field below.
                            if (battleLogId is not null) obj.battleLogId = battleLogId;
                            continue;
                        }
                    case 2:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            
                            // The current mapLocation is handed to the nested Read so that a Coord
                            // already on obj is merged with the incoming data; when obj has none,
                            // null is passed and the nested Read decides what to build.
                            Lorsalio.Server.Coord mapLocation = obj.mapLocation;
                            // StartSubItem confines the reader to the length-prefixed Coord bytes.
                            // EndSubItem must be called with the same token after the nested Read,
                            // so that the outer loop resumes at the next BattleLogReport field.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Lorsalio.Server.Coord tmp16 = Lorsalio.ServerSerializer.Read(mapLocation, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);

                            Lorsalio.Server.Coord tmp15 = tmp16;
                            // tmp15 and tmp16 hold the same reference, and the check only assigns
                            // a non-null result, so mapLocation is never overwritten with null.
                            if (tmp15 is not null) obj.mapLocation = tmp15;
                            continue;
                        }
                    case 3:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            // The value is read as an int32 after hinting the SignedVariant (zigzag) wire type.
                            // It is stored as it comes, with no range check against any enum.
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            int cityEntity = reader.ReadInt32();
                            obj.cityEntity = cityEntity;
                            continue;
                        }
                    case 4:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            
                            string deploymentId = reader.ReadString();
                            if (deploymentId is not null) obj.deploymentId = deploymentId;
                            continue;
                        }
                    case 5:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            
                            string attackerPlayerId = reader.ReadString();
                            if (attackerPlayerId is not null) obj.attackerPlayerId = attackerPlayerId;
                            continue;
                        }
                    case 6:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            
                            string attackerSquadId = reader.ReadString();
                            if (attackerSquadId is not null) obj.attackerSquadId = attackerSquadId;
                            continue;
                        }
                    case 7:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            
                            string attackerName = reader.ReadString();
                            if (attackerName is not null) obj.attackerName = attackerName;
                            continue;
                        }
                    case 8:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            
                            string defenderPlayerId = reader.ReadString();
                            if (defenderPlayerId is not null) obj.defenderPlayerId = defenderPlayerId;
                            continue;
                        }
                    case 9:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            
                            string defenderSquadId = reader.ReadString();
                            if (defenderSquadId is not null) obj.defenderSquadId = defenderSquadId;
                            continue;
                        }
                    case 10:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            
                            string defenderName = reader.ReadString();
                            if (defenderName is not null) obj.defenderName = defenderName;
                            continue;
                        }
                    case 11:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            
                            string victorId = reader.ReadString();
                            if (victorId is not null) obj.victorId = victorId;
                            continue;
                        }
                    case 12:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            // Commander image values are zigzag-decoded: a raw varint of 1 yields
                            // -1, 2 yields 1 and 3 yields -2. Small negative numbers therefore
                            // stay short on the wire.
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            int attackerCommanderImage = reader.ReadInt32();
                            obj.attackerCommanderImage = attackerCommanderImage;
                            continue;
                        }
                    case 13:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            int defenderCommanderImage = reader.ReadInt32();
                            obj.defenderCommanderImage = defenderCommanderImage;
                            continue;
                        }
                    case 14:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            // No hint here, unlike the SignedVariant-hinted integers, so the int32 is
                            // read in whatever wire type the field header carried. Both writer and
                            // reader must agree on that encoding.
                            int battleNumber = reader.ReadInt32();
                            obj.battleNumber = battleNumber;
                            continue;
                        }
                    case 15:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            // Read without a hint, like battleNumber. The count is stored as the
                            // raw int32 with no check that it is zero or positive.
                            int numBattlesThatHappened = reader.ReadInt32();
                            obj.numBattlesThatHappened = numBattlesThatHappened;
                            continue;
                        }
                    // Field 16 has no case of its own. If it arrives, it drops to the default
                    // branch and is kept as extension data.
                    case 17:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            int mapLocationTerrainType = reader.ReadInt32();
                            // Terrain type, entity type and entity level (fields 17 to 19) are all
                            // zigzag-hinted int32 values assigned straight to obj without
                            // validation.
                            obj.mapLocationTerrainType = mapLocationTerrainType;
                            continue;
                        }
                    case 18:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            int mapLocationEntityType = reader.ReadInt32();
                            obj.mapLocationEntityType = mapLocationEntityType;
                            continue;
                        }
                    case 19:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            int mapLocationEntityLevel = reader.ReadInt32();
                            obj.mapLocationEntityLevel = mapLocationEntityLevel;
                            continue;
                        }
                    case 20:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            // Fields 20 to 31 are boolean flags assigned exactly as ReadBoolean
                            // returns them. A flag absent from the input keeps whatever value obj
                            // already held, which for a newly built object is the value it starts
                            // with.
                            bool defenderEntrenched = reader.ReadBoolean();
                            obj.defenderEntrenched = defenderEntrenched;
                            continue;
                        }
                    case 21:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            bool defenderSubjugated = reader.ReadBoolean();
                            obj.defenderSubjugated = defenderSubjugated;
                            continue;
                        }
                    case 22:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            bool defenderProtected = reader.ReadBoolean();
                            obj.defenderProtected = defenderProtected;
                            continue;
                        }
                    case 23:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            bool defenderAllied = reader.ReadBoolean();
                            obj.defenderAllied = defenderAllied;
                            continue;
                        }
                    case 24:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            bool defenderConqueror = reader.ReadBoolean();
                            obj.defenderConqueror = defenderConqueror;
                            continue;
                        }
                    case 25:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            bool defenderMonstersDefeated = reader.ReadBoolean();
                            obj.defenderMonstersDefeated = defenderMonstersDefeated;
                            continue;
                        }
                    case 26:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            bool attackerExceedsCost = reader.ReadBoolean();
                            obj.attackerExceedsCost = attackerExceedsCost;
                            continue;
                        }
                    case 27:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            bool attackerReignInsufficient = reader.ReadBoolean();
                            obj.attackerReignInsufficient = attackerReignInsufficient;
                            continue;
                        }
                    case 28:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            bool linkedLand = reader.ReadBoolean();
                            obj.linkedLand = linkedLand;
                            continue;
                        }
                    case 29:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            bool nonTraversableLand = reader.ReadBoolean();
                            obj.nonTraversableLand = nonTraversableLand;
                            continue;
                        }
                    case 30:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            bool guardianAbsent = reader.ReadBoolean();
                            obj.guardianAbsent = guardianAbsent;
                            continue;
                        }
                    case 31:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            // unexpectedError is stored as a plain flag. Reading it here does not
                            // stop decoding, and the remaining fields are still applied.
                            bool unexpectedError = reader.ReadBoolean();
                            obj.unexpectedError = unexpectedError;
                            continue;
                        }
                    case 32:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            // battleObjectiveType is zigzag-hinted like the other type fields,
                            // while the damage and HP numbers in fields 34 to 36 are read without
                            // a hint.
                            int battleObjectiveType = reader.ReadInt32();
                            obj.battleObjectiveType = battleObjectiveType;
                            continue;
                        }
                    case 33:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            bool battleObjectiveDamaged = reader.ReadBoolean();
                            obj.battleObjectiveDamaged = battleObjectiveDamaged;
                            continue;
                        }
                    case 34:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            // The three objective numbers are independent fields. Nothing here
                            // checks that remaining HP is at most total HP, or that any of them is
                            // non-negative.
                            int battleObjectiveDamageReceived = reader.ReadInt32();
                            obj.battleObjectiveDamageReceived = battleObjectiveDamageReceived;
                            continue;
                        }
                    case 35:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            int battleObjectiveRemainingHP = reader.ReadInt32();
                            obj.battleObjectiveRemainingHP = battleObjectiveRemainingHP;
                            continue;
                        }
                    case 36:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            int battleObjectiveTotalHP = reader.ReadInt32();
                            obj.battleObjectiveTotalHP = battleObjectiveTotalHP;
                            continue;
                        }
                    case 37:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            // Hero avatar and hero state types for both sides (fields 37 to 40)
                            // use the same SignedVariant hint as the commander images, so their
                            // writer must emit zigzag values for them.
                            int attackerHeroAvatarType = reader.ReadInt32();
                            obj.attackerHeroAvatarType = attackerHeroAvatarType;
                            continue;
                        }
                    case 38:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            int defenderHeroAvatarType = reader.ReadInt32();
                            obj.defenderHeroAvatarType = defenderHeroAvatarType;
                            continue;
                        }
                    case 39:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            int attackerHeroStateType = reader.ReadInt32();
                            obj.attackerHeroStateType = attackerHeroStateType;
                            continue;
                        }
                    case 40:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            int defenderHeroStateType = reader.ReadInt32();
                            obj.defenderHeroStateType = defenderHeroStateType;
                            continue;
                        }
                    case 41:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            
                            // Alliance names carry the same null guard as the other strings, so a
                            // null read keeps any earlier value.
                            string attackerAllianceName = reader.ReadString();
                            if (attackerAllianceName is not null) obj.attackerAllianceName = attackerAllianceName;
                            continue;
                        }
                    case 42:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            
                            string defenderAllianceName = reader.ReadString();
                            if (defenderAllianceName is not null) obj.defenderAllianceName = defenderAllianceName;
                            continue;
                        }
                    case 43:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            // defenderNPC and darkShrineOwned are plain booleans handled like the
                            // flags in fields 20 to 31.
                            bool defenderNPC = reader.ReadBoolean();
                            obj.defenderNPC = defenderNPC;
                            continue;
                        }
                    case 44:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            bool darkShrineOwned = reader.ReadBoolean();
                            obj.darkShrineOwned = darkShrineOwned;
                            continue;
                        }
                    case 45:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            // battleType and the battle terrain type in field 46 are separate
                            // values from mapLocationTerrainType in field 17, though all three are
                            // zigzag int32 values.
                            int battleType = reader.ReadInt32();
                            obj.battleType = battleType;
                            continue;
                        }
                    case 46:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            int mapLocationBattleTerrainType = reader.ReadInt32();
                            obj.mapLocationBattleTerrainType = mapLocationBattleTerrainType;
                            continue;
                        }
                    case 47:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            
                            // The title is a nested OptionallyLocalisedString, read between
                            // StartSubItem and EndSubItem and merged into obj.title when one is
                            // already present. Its colour is carried separately as the zigzag int
                            // in field 48.
                            Lorsalio.Server.OptionallyLocalisedString title = obj.title;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Lorsalio.Server.OptionallyLocalisedString tmp64 = Lorsalio.ServerSerializer.Read(title, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);

                            Lorsalio.Server.OptionallyLocalisedString tmp63 = tmp64;
                            if (tmp63 is not null) obj.title = tmp63;
                            continue;
                        }
                    case 48:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            int titleColourType = reader.ReadInt32();
                            obj.titleColourType = titleColourType;
                            continue;
                        }
                    case 49:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            
                            // subTitle and its colour in field 50 mirror the title pair in fields
                            // 47 and 48, including the merge into any existing value and the null
                            // guard on assignment.
                            Lorsalio.Server.OptionallyLocalisedString subTitle = obj.subTitle;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Lorsalio.Server.OptionallyLocalisedString tmp69 = Lorsalio.ServerSerializer.Read(subTitle, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);

                            Lorsalio.Server.OptionallyLocalisedString tmp68 = tmp69;
                            if (tmp68 is not null) obj.subTitle = tmp68;
                            continue;
                        }
                    case 50:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            int subTitleColourType = reader.ReadInt32();
                            obj.subTitleColourType = subTitleColourType;
                            continue;
                        }
                    case 51:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            bool defenderVassal = reader.ReadBoolean();
                            obj.defenderVassal = defenderVassal;
                            continue;
                        }
                    case 52:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            // attackersPerspective is only a flag on the report. Nothing in this
                            // method swaps or reorders attacker and defender fields based on it.
                            bool attackersPerspective = reader.ReadBoolean();
                            obj.attackersPerspective = attackersPerspective;
                            continue;
                        }
                    case 53:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            bool expectedError = reader.ReadBoolean();
                            obj.expectedError = expectedError;
                            continue;
                        }
                    case 54:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            
                            // mapStartLocation is decoded exactly like mapLocation in field 2:
                            // through the Coord Read overload, with the existing value passed in
                            // for merging.
                            Lorsalio.Server.Coord mapStartLocation = obj.mapStartLocation;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Lorsalio.Server.Coord tmp77 = Lorsalio.ServerSerializer.Read(mapStartLocation, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);

                            Lorsalio.Server.Coord tmp76 = tmp77;
                            if (tmp76 is not null) obj.mapStartLocation = tmp76;
                            continue;
                        }
                    // Any field number without a case, such as 16 or numbers above 54, goes to
                    // AppendExtensionData, which stores the field's data on obj instead of
                    // dropping it. obj must exist before that call, hence the lazy creation here
                    // as well.
                    default:
                        if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        reader.AppendExtensionData(obj);
                        continue;
                }
            
            // Reached with obj still null only when the input held no fields at all, for example a
            // zero-length sub-item. The caller still receives a non-null, newly constructed
            // report.
            if (obj is null) { obj = new Lorsalio.Server.BattleLogReport(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Encodes a BattleMonsterNestSquad as field 1 (string) and field 2 (zigzag int32), then
        /// replays stored extension data. obj must be non-null, since GetType is called on it
        /// before anything is written.
        /// </summary>
        private static void Write(Lorsalio.Server.BattleMonsterNestSquad obj, ProtoBuf.ProtoWriter writer)
        {
            // The exact-type comparison rejects an instance of any subclass through
            // ThrowUnexpectedSubtype, rather than writing it as the base type. The cast to object
            // makes this a plain reference comparison of the two Type values.
            if ((object) obj.GetType() != typeof(Lorsalio.Server.BattleMonsterNestSquad)) {
                pbm::TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.BattleMonsterNestSquad), obj.GetType());
            }
            
            string squadId = obj.squadId;
            // A null squadId writes no field 1 at all, so a later Read leaves squadId at its prior
            // value. An empty string is still written, as field 1 with length zero.
            if (squadId is not null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(squadId, writer);
            }

            int monsterNestCityTile = obj.monsterNestCityTile;
                // Field 2 is written even when it is 0, since there is no default-value skip.
                // SignedVariant uses zigzag, so -1 goes out as the single byte 1 and 1 as 2.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(monsterNestCityTile, writer);
            // Unknown fields captured by Read's default branch are written after the known ones,
            // so a Read followed by Write carries them through.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Decodes a BattleMonsterNestSquad with the same lazy creation, null guards and
        /// extension-data handling as the BattleLogReport Read. The returned object is never null.
        /// </summary>
        private static Lorsalio.Server.BattleMonsterNestSquad Read(Lorsalio.Server.BattleMonsterNestSquad obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleMonsterNestSquad(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            
                            string squadId = reader.ReadString();
                            // A null from ReadString keeps the current squadId.
                            if (squadId is not null) obj.squadId = squadId;
                            continue;
                        }
                    case 2:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleMonsterNestSquad(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            // Read as a SignedVariant-hinted int32, matching the SignedVariant
                            // header the writer uses for field 2.
                            int monsterNestCityTile = reader.ReadInt32();
                            obj.monsterNestCityTile = monsterNestCityTile;
                            continue;
                        }
                    default:
                        // Fields other than 1 and 2 are stored as extension data, which Write
                        // appends again after field 2.
                        if (obj is null) { obj = new Lorsalio.Server.BattleMonsterNestSquad(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        reader.AppendExtensionData(obj);
                        continue;
                }
            
            // An input with no fields still yields a new, non-null instance.
            if (obj is null) { obj = new Lorsalio.Server.BattleMonsterNestSquad(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Writes field 1 as a plain Variant int32. Each Label in the list then follows as its own
        /// length-delimited field 2 entry, one header per item, and stored extension data comes
        /// last.
        /// </summary>
        private static void Write(Lorsalio.Server.BattleReportContextTypeDefinition obj, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact BattleReportContextTypeDefinition type is accepted; a subclass
            // instance throws before any byte is written.
            if ((object) obj.GetType() != typeof(Lorsalio.Server.BattleReportContextTypeDefinition)) {
                pbm::TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.BattleReportContextTypeDefinition), obj.GetType());
            }
            
            int type = obj.type;
                // type is written unconditionally with Variant, not SignedVariant, so a negative
                // value is sign-extended to a ten-byte varint. For example, 3 takes one byte but
                // -1 takes ten. Read decodes field 1 as Variant to match.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            System.Collections.Generic.List<Lorsalio.Server.Label> label = obj.label;
            // A null list and an empty list both write no field 2 entries, so a reader cannot tell
            // the two apart.
            if (label is not null)
            {
                // The list's own enumerator is used directly. Changing label while the loop runs
                // makes MoveNext throw.
                System.Collections.Generic.List<Lorsalio.Server.Label>.Enumerator enumerator = label.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Lorsalio.Server.Label tmp2 = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem frame the nested Label so its length prefix
                    // covers exactly the bytes that Write(Label) emits. The token from
                    // StartSubItem must be the one passed to EndSubItem.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp2, writer);
                    Lorsalio.ServerSerializer.Write(tmp2, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }

            // Extension data captured by the matching Read is appended after all labels.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Decodes a BattleReportContextTypeDefinition, creating it on the first field. Runs of
        /// field 2 Labels are collected through an inner loop rather than one switch pass per item.
        /// </summary>
        private static Lorsalio.Server.BattleReportContextTypeDefinition Read(Lorsalio.Server.BattleReportContextTypeDefinition obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleReportContextTypeDefinition(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            // Field 1 is a plain, non-zigzag varint, matching the Variant header
                            // the writer emits for type.
                            reader.Hint(ProtoBuf.WireType.Variant);
                            int type = reader.ReadInt32();
                            obj.type = type;
                            continue;
                        }
                    case 2:
                        {
                            if (obj is null) { obj = new Lorsalio.Server.BattleReportContextTypeDefinition(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                            
                            System.Collections.Generic.List<Lorsalio.Server.Label> label = obj.label;
                            if (label is null) label = new System.Collections.Generic.List<Lorsalio.Server.Label>();
                            
                            // next records the current field number, which is 2, so the inner loop
                            // can keep taking consecutive Label entries with the same number.
                            int next = reader.FieldNumber;
                            // Each pass reads one length-delimited Label into a fresh instance,
                            // since null is passed and nothing is merged. TryReadFieldHeader then
                            // consumes the next header only if it is also field 2. With three
                            // labels in a row, the do loop runs three times before control returns
                            // to the switch.
                            do {
                                System.Collections.Generic.List<Lorsalio.Server.Label> tmp3 = label;
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                Lorsalio.Server.Label tmp5 = Lorsalio.ServerSerializer.Read((Lorsalio.Server.Label)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                // Labels are added in the order they appear on the wire, the same
                                // order in which Write enumerates them.
                                tmp3.Add(tmp5);
                                
                            } while (reader.TryReadFieldHeader(next));
                            continue;
                        }
                    default:
                        // Unknown fields are kept as extension data on obj, which is created first
                        // if still null.
                        if (obj is null) { obj = new Lorsalio.Server.BattleReportContextTypeDefinition(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
                        reader.AppendExtensionData(obj);
                        continue;
                }
            
            // Returns a new, non-null instance even when the input held no fields.
            if (obj is null) { obj = new Lorsalio.Server.BattleReportContextTypeDefinition(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Encodes a BattleReportTypeDefinition with the same layout as
        /// BattleReportContextTypeDefinition: field 1 as a Variant int32 written even when 0, then
        /// one length-delimited field 2 entry per Label, then extension data.
        /// </summary>
        private static void Write(Lorsalio.Server.BattleReportTypeDefinition obj, ProtoBuf.ProtoWriter writer)
        {
            // The exact-type check rejects subclass instances through ThrowUnexpectedSubtype
            // before anything is written.
            if ((object) obj.GetType() != typeof(Lorsalio.Server.BattleReportTypeDefinition)) {
                pbm::TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.BattleReportTypeDefinition), obj.GetType());
            }
            
            int type = obj.type;
                // Variant encoding again, so a reader must decode field 1 without zigzag, or a
                // value such as -1 would come back wrong.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            System.Collections.Generic.List<Lorsalio.Server.Label> label = obj.label;
            // Labels are written in list order. A null or empty list produces no field 2 output.
            if (label is not null)
            {
                System.Collections.Generic.List<Lorsalio.Server.Label>.Enumerator enumerator = label.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Lorsalio.Server.Label tmp2 = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    // Each Label is framed as its own sub-item with a length prefix, so the items
                    // can be read one at a time by a loop like the one in the context-definition
                    // Read.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp2, writer);
                    Lorsalio.ServerSerializer.Write(tmp2, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }

            // Any extension data stored on obj goes out after the labels.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
