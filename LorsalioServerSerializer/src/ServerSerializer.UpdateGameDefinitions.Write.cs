#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Lorsalio
{

    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Static, so other Write methods can call it as a plain overload; the compiler picks it by
        /// the static type UpdateGameDefinitions. It writes no header or length for the message
        /// itself, so any framing is the caller's job when the message is nested. It returns
        /// nothing, and problems surface only as exceptions from ProtoWriter or from the element
        /// overloads it calls.
        /// </summary>
        private static void Write(global::Lorsalio.Server.UpdateGameDefinitions obj, global::ProtoBuf.ProtoWriter writer)
        {
            // An exact type match is required because this method only knows the fields declared
            // on UpdateGameDefinitions, and a derived instance would lose its extra members. Such
            // an instance is rejected through ThrowUnexpectedSubtype before any byte is written. A
            // null obj fails even earlier, with a NullReferenceException from GetType.
            if(obj.GetType() != typeof(global::Lorsalio.Server.UpdateGameDefinitions)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.UpdateGameDefinitions), obj.GetType());
            // Read once into a local, so the checks and the write below all see the same value.
            string hash = obj.hash;
            // Null and the empty string are both skipped, so the output cannot tell them apart and
            // field 1 is simply absent. A non-empty value goes out with wire type 2: the tag byte
            // (1 << 3) | 2 = 0x0A, then a varint length, then the UTF-8 bytes. A two-character
            // ASCII hash takes 1 + 1 + 2 = 4 bytes. The empty else branches do nothing.
            if (hash != default(string)) { if(hash != "") { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.ProtoWriter.WriteString(hash, writer); } else {}  } else {}
            // Repeated field 2. The list reference is taken once. The foreach below enumerates a
            // List<T>, which throws InvalidOperationException if the list is changed while it is
            // being written.
            global::System.Collections.Generic.List<global::Lorsalio.Server.TerrainDefinition> terrain = obj.terrain;
            // A null list writes nothing, and so does an empty one, because the loop body never
            // runs. In both cases field 2 is entirely absent from the output.
            if(terrain != default(global::System.Collections.Generic.List<global::Lorsalio.Server.TerrainDefinition>) /* null reference check */)
            {
                // Each element becomes its own field-2 entry rather than one packed block. Three
                // elements give three groups of header, length and body, in list order, and a
                // reader meets them in that same order.
                foreach(global::Lorsalio.Server.TerrainDefinition kvp in terrain)
                {
                    // The tag for field 2 with wire type 2 is (2 << 3) | 2 = 18, the single byte
                    // 0x12. The header must come before StartSubItem, because the length prefix
                    // that call opens belongs to this field.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    // Opens a length-delimited sub-message for the element. The token records
                    // where the body starts and must reach the matching EndSubItem exactly once.
                    // Tokens close in reverse order of opening, which holds here because each one
                    // is closed before the loop moves on.
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    // This is not recursion into this method: overload resolution picks the Write
                    // for TerrainDefinition from the element's static type. That overload writes
                    // the element's fields into the open sub-item. Nothing here checks the
                    // element, so a null element is passed on unchanged.
                    Write(kvp, writer);
                    // Closes the sub-message, so the writer knows the body size and fills in the
                    // length prefix. A 200-byte body gets the two-byte varint length 0xC8 0x01; a
                    // 100-byte body gets the single byte 0x64. Leaving out this call would
                    // unbalance the writer's nesting for every later field.
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 3 repeats the pattern for PartDefinition elements, with tag byte 0x1A (3 * 8 +
            // 2 = 26). Only the field number and element type differ between these blocks, and
            // each block needs all four steps in this order: header, StartSubItem, Write,
            // EndSubItem.
            global::System.Collections.Generic.List<global::Lorsalio.Server.PartDefinition> parts = obj.parts;
            if(parts != default(global::System.Collections.Generic.List<global::Lorsalio.Server.PartDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.PartDefinition kvp in parts)
                {
                    // Each pass writes its header again, so the tag 0x1A is repeated once per
                    // PartDefinition; ten parts cost ten tag bytes before their lengths and
                    // bodies.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 4, tag 0x22 (4 * 8 + 2 = 34), carries CommanderDefinition entries. As with
            // every list here, a null or empty commanders list writes no bytes at all.
            global::System.Collections.Generic.List<global::Lorsalio.Server.CommanderDefinition> commanders = obj.commanders;
            if(commanders != default(global::System.Collections.Generic.List<global::Lorsalio.Server.CommanderDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.CommanderDefinition kvp in commanders)
                {
                    // The field number 4 here must match the number the reading side expects for
                    // commanders; nothing in this method ties the two together except this
                    // literal.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 5 holds MonsterDefinition entries, with tag 0x2A. It is a separate field from
            // monsterTypes, which is written later as field 25 with its own element type.
            global::System.Collections.Generic.List<global::Lorsalio.Server.MonsterDefinition> monsters = obj.monsters;
            if(monsters != default(global::System.Collections.Generic.List<global::Lorsalio.Server.MonsterDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.MonsterDefinition kvp in monsters)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 6, tag 0x32 (6 * 8 + 2 = 50), writes each Rarity as its own length-delimited
            // sub-message through the Rarity overload of Write.
            global::System.Collections.Generic.List<global::Lorsalio.Server.Rarity> rarities = obj.rarities;
            if(rarities != default(global::System.Collections.Generic.List<global::Lorsalio.Server.Rarity>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.Rarity kvp in rarities)
                {
                    // Wire type String is used for every list entry in this method, since each
                    // element is a nested message; a scalar wire type here would not match the
                    // length prefix that StartSubItem adds.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 7 carries Settings elements. The same Settings type is written again as field
            // 15 from allianceSettings, and only the field number separates the two lists in the
            // output, so neither number may be reused for the other list.
            global::System.Collections.Generic.List<global::Lorsalio.Server.Settings> globalSettings = obj.globalSettings;
            if(globalSettings != default(global::System.Collections.Generic.List<global::Lorsalio.Server.Settings>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.Settings kvp in globalSettings)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 8, tag 0x42, writes TileStates elements. Entries go out in the list's current
            // order, and any order among equal items is whatever that list holds at write time.
            global::System.Collections.Generic.List<global::Lorsalio.Server.TileStates> tileStates = obj.tileStates;
            if(tileStates != default(global::System.Collections.Generic.List<global::Lorsalio.Server.TileStates>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.TileStates kvp in tileStates)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 9, header byte 0x4A (9 * 8 + 2 = 74), writes one ResourceDefinition
            // sub-message per list item.
            global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceDefinition> resources = obj.resources;
            if(resources != default(global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.ResourceDefinition kvp in resources)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                    // The token is scoped to this loop pass and is new on each iteration, so no
                    // token from an earlier element can be closed by mistake.
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 10, tag 0x52 (82), writes ResourceSpeedupDefinition entries by the same
            // header, open, write, close sequence.
            global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceSpeedupDefinition> resourceSpeedups = obj.resourceSpeedups;
            if(resourceSpeedups != default(global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceSpeedupDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.ResourceSpeedupDefinition kvp in resourceSpeedups)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 11, tag 0x5A (90), writes ResourceEffectDefinition entries. Its body length is
            // fixed only after the element's own Write returns.
            global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceEffectDefinition> resourceEffects = obj.resourceEffects;
            if(resourceEffects != default(global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceEffectDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.ResourceEffectDefinition kvp in resourceEffects)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 12, tag 0x62 (98), writes ResearchCategoryDefinition entries one after
            // another, with no count written ahead of them; a reader learns the count only by
            // reading them all.
            global::System.Collections.Generic.List<global::Lorsalio.Server.ResearchCategoryDefinition> researchCategories = obj.researchCategories;
            if(researchCategories != default(global::System.Collections.Generic.List<global::Lorsalio.Server.ResearchCategoryDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.ResearchCategoryDefinition kvp in researchCategories)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 13, tag 0x6A (106), writes AllianceMemberLevelDefinition entries as separate
            // framed sub-messages.
            global::System.Collections.Generic.List<global::Lorsalio.Server.AllianceMemberLevelDefinition> allianceMemberLevels = obj.allianceMemberLevels;
            if(allianceMemberLevels != default(global::System.Collections.Generic.List<global::Lorsalio.Server.AllianceMemberLevelDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.AllianceMemberLevelDefinition kvp in allianceMemberLevels)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 14, tag 0x72 (114), writes AllianceRecruitStatusDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.AllianceRecruitStatusDefinition> allianceRecruitStatuses = obj.allianceRecruitStatuses;
            if(allianceRecruitStatuses != default(global::System.Collections.Generic.List<global::Lorsalio.Server.AllianceRecruitStatusDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.AllianceRecruitStatusDefinition kvp in allianceRecruitStatuses)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 15, tag 122 (0x7A), is the last field whose header fits in one byte, since a
            // one-byte varint holds at most 127 and field 16 already needs 130. Its Settings
            // elements go through the same Write overload as field 7.
            global::System.Collections.Generic.List<global::Lorsalio.Server.Settings> allianceSettings = obj.allianceSettings;
            if(allianceSettings != default(global::System.Collections.Generic.List<global::Lorsalio.Server.Settings>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.Settings kvp in allianceSettings)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // From field 16 on, every header is a two-byte varint: (16 << 3) | 2 = 130 is written
            // as 0x82 0x01. Each ReportDefinition therefore costs one more framing byte than an
            // element of fields 2 to 15.
            global::System.Collections.Generic.List<global::Lorsalio.Server.ReportDefinition> reports = obj.reports;
            if(reports != default(global::System.Collections.Generic.List<global::Lorsalio.Server.ReportDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.ReportDefinition kvp in reports)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem receives the element itself as well as the writer, so the
                    // writer sees which object each nested block belongs to while the body is
                    // written.
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 17 has header 138, written as 0x8A 0x01 (low seven bits 10 with the
            // continuation bit set, then 1), for each StoreItem.
            global::System.Collections.Generic.List<global::Lorsalio.Server.StoreItem> storeItems = obj.storeItems;
            if(storeItems != default(global::System.Collections.Generic.List<global::Lorsalio.Server.StoreItem>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.StoreItem kvp in storeItems)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
                    // A length prefix that spans several bytes is handled entirely inside
                    // StartSubItem and EndSubItem; this code never computes a body size itself.
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 18, header 0x92 0x01 (146), writes TroopProductionCost entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.TroopProductionCost> troopProductionCosts = obj.troopProductionCosts;
            if(troopProductionCosts != default(global::System.Collections.Generic.List<global::Lorsalio.Server.TroopProductionCost>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.TroopProductionCost kvp in troopProductionCosts)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 19, header 154 (0x9A 0x01), writes SquadStateDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.SquadStateDefinition> squadStates = obj.squadStates;
            if(squadStates != default(global::System.Collections.Generic.List<global::Lorsalio.Server.SquadStateDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.SquadStateDefinition kvp in squadStates)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 20, header 0xA2 0x01 (162), writes AllianceJoinPrerequisiteDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition> allianceJoinPrerequisites = obj.allianceJoinPrerequisites;
            if(allianceJoinPrerequisites != default(global::System.Collections.Generic.List<global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition kvp in allianceJoinPrerequisites)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 21, header 170 (0xAA 0x01), writes BattleSkillAnimationSettings entries, each
            // closed before the next one opens.
            global::System.Collections.Generic.List<global::Lorsalio.Server.BattleSkillAnimationSettings> battleSkillAnimationSettings = obj.battleSkillAnimationSettings;
            if(battleSkillAnimationSettings != default(global::System.Collections.Generic.List<global::Lorsalio.Server.BattleSkillAnimationSettings>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.BattleSkillAnimationSettings kvp in battleSkillAnimationSettings)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 22 comes from the bookmarkTypes member, whose elements are BookmarkDefinition.
            // The output records only the number 22 (header 0xB2 0x01), not the member name, so
            // renaming the member leaves the bytes unchanged.
            global::System.Collections.Generic.List<global::Lorsalio.Server.BookmarkDefinition> bookmarkTypes = obj.bookmarkTypes;
            if(bookmarkTypes != default(global::System.Collections.Generic.List<global::Lorsalio.Server.BookmarkDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.BookmarkDefinition kvp in bookmarkTypes)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 23, header 186 (0xBA 0x01), writes ArkLevelDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.ArkLevelDefinition> arkLevels = obj.arkLevels;
            if(arkLevels != default(global::System.Collections.Generic.List<global::Lorsalio.Server.ArkLevelDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.ArkLevelDefinition kvp in arkLevels)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 24, header 0xC2 0x01 (194), writes ArkStateDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.ArkStateDefinition> arkStates = obj.arkStates;
            if(arkStates != default(global::System.Collections.Generic.List<global::Lorsalio.Server.ArkStateDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.ArkStateDefinition kvp in arkStates)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 25, header 202 (0xCA 0x01), writes MonsterTypeDefinition entries, kept apart
            // from the MonsterDefinition list in field 5 by number and element type.
            global::System.Collections.Generic.List<global::Lorsalio.Server.MonsterTypeDefinition> monsterTypes = obj.monsterTypes;
            if(monsterTypes != default(global::System.Collections.Generic.List<global::Lorsalio.Server.MonsterTypeDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.MonsterTypeDefinition kvp in monsterTypes)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 26, header 210 (0xD2 0x01), writes LanguageDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.LanguageDefinition> languages = obj.languages;
            if(languages != default(global::System.Collections.Generic.List<global::Lorsalio.Server.LanguageDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.LanguageDefinition kvp in languages)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field numbers go from 26 straight to 28 here, and this method writes no field 27.
            // Protobuf tags need not be contiguous, so the gap costs nothing on the wire.
            // MonumentTierDefinition entries get header (28 << 3) | 2 = 226, written as 0xE2 0x01.
            global::System.Collections.Generic.List<global::Lorsalio.Server.MonumentTierDefinition> monumentTiers = obj.monumentTiers;
            if(monumentTiers != default(global::System.Collections.Generic.List<global::Lorsalio.Server.MonumentTierDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.MonumentTierDefinition kvp in monumentTiers)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    // The element's own fields, written by its overload, are counted inside this
                    // field-28 length, so their numbers can reuse values from the outer message
                    // without clashing.
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 29, header 234 (0xEA 0x01), writes EntityClassDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.EntityClassDefinition> entityClasses = obj.entityClasses;
            if(entityClasses != default(global::System.Collections.Generic.List<global::Lorsalio.Server.EntityClassDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.EntityClassDefinition kvp in entityClasses)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 30, header 0xF2 0x01 (242), writes QuestDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.QuestDefinition> quests = obj.quests;
            if(quests != default(global::System.Collections.Generic.List<global::Lorsalio.Server.QuestDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.QuestDefinition kvp in quests)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 31, header 250 (0xFA 0x01), is the last field whose second header byte is
            // 0x01. QuestCategoryDefinition entries follow the usual framing.
            global::System.Collections.Generic.List<global::Lorsalio.Server.QuestCategoryDefinition> questCategories = obj.questCategories;
            if(questCategories != default(global::System.Collections.Generic.List<global::Lorsalio.Server.QuestCategoryDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.QuestCategoryDefinition kvp in questCategories)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // At field 32 the second header byte rolls over: (32 << 3) | 2 = 258, whose low seven
            // bits are 2 and whose remaining part is 2, giving 0x82 0x02.
            // EntityPreExistingDefinition entries go out here.
            global::System.Collections.Generic.List<global::Lorsalio.Server.EntityPreExistingDefinition> entityPreExisting = obj.entityPreExisting;
            if(entityPreExisting != default(global::System.Collections.Generic.List<global::Lorsalio.Server.EntityPreExistingDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.EntityPreExistingDefinition kvp in entityPreExisting)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 33 comes from the notificationTypes member, with NotificationDefinition
            // elements and header 266 (0x8A 0x02). It is separate from notificationCategories in
            // field 41.
            global::System.Collections.Generic.List<global::Lorsalio.Server.NotificationDefinition> notificationTypes = obj.notificationTypes;
            if(notificationTypes != default(global::System.Collections.Generic.List<global::Lorsalio.Server.NotificationDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.NotificationDefinition kvp in notificationTypes)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 34, header 0x92 0x02 (274), writes EntityDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.EntityDefinition> entities = obj.entities;
            if(entities != default(global::System.Collections.Generic.List<global::Lorsalio.Server.EntityDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.EntityDefinition kvp in entities)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 35, header 282 (0x9A 0x02), writes VipLevelDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.VipLevelDefinition> vipLevels = obj.vipLevels;
            if(vipLevels != default(global::System.Collections.Generic.List<global::Lorsalio.Server.VipLevelDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.VipLevelDefinition kvp in vipLevels)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 36, header 0xA2 0x02 (290), writes HeroLevelDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.HeroLevelDefinition> heroLevels = obj.heroLevels;
            if(heroLevels != default(global::System.Collections.Generic.List<global::Lorsalio.Server.HeroLevelDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.HeroLevelDefinition kvp in heroLevels)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 37, header 298 (0xAA 0x02), writes HeroAvatarDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.HeroAvatarDefinition> heroAvatars = obj.heroAvatars;
            if(heroAvatars != default(global::System.Collections.Generic.List<global::Lorsalio.Server.HeroAvatarDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.HeroAvatarDefinition kvp in heroAvatars)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 38, header 0xB2 0x02 (306), writes HeroStateDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.HeroStateDefinition> heroStates = obj.heroStates;
            if(heroStates != default(global::System.Collections.Generic.List<global::Lorsalio.Server.HeroStateDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.HeroStateDefinition kvp in heroStates)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 39, header 314 (0xBA 0x02), writes AuctionSortTypeDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.AuctionSortTypeDefinition> auctionSortTypes = obj.auctionSortTypes;
            if(auctionSortTypes != default(global::System.Collections.Generic.List<global::Lorsalio.Server.AuctionSortTypeDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.AuctionSortTypeDefinition kvp in auctionSortTypes)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 40, header 0xC2 0x02 (322), writes EntityTagDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.EntityTagDefinition> entityTags = obj.entityTags;
            if(entityTags != default(global::System.Collections.Generic.List<global::Lorsalio.Server.EntityTagDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.EntityTagDefinition kvp in entityTags)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 41, header 330 (0xCA 0x02), writes NotificationCategory elements, a different
            // element type from field 33.
            global::System.Collections.Generic.List<global::Lorsalio.Server.NotificationCategory> notificationCategories = obj.notificationCategories;
            if(notificationCategories != default(global::System.Collections.Generic.List<global::Lorsalio.Server.NotificationCategory>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.NotificationCategory kvp in notificationCategories)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 42 comes from terrainIndexRemap, whose elements are EnumIndexRemap, with
            // header 338 (0xD2 0x02). Like every list here, each element gets its own header and
            // length.
            global::System.Collections.Generic.List<global::Lorsalio.Server.EnumIndexRemap> terrainIndexRemap = obj.terrainIndexRemap;
            if(terrainIndexRemap != default(global::System.Collections.Generic.List<global::Lorsalio.Server.EnumIndexRemap>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.EnumIndexRemap kvp in terrainIndexRemap)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    // The EnumIndexRemap overload is chosen by the static element type, as with
                    // every other list here; a subclass element still reaches that same overload.
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 43, header 346 (0xDA 0x02), writes FTUETutorialDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.FTUETutorialDefinition> ftueTutorials = obj.ftueTutorials;
            if(ftueTutorials != default(global::System.Collections.Generic.List<global::Lorsalio.Server.FTUETutorialDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.FTUETutorialDefinition kvp in ftueTutorials)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(43, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 44, header 0xE2 0x02 (354), writes BattleReportTypeDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.BattleReportTypeDefinition> battleReportTypes = obj.battleReportTypes;
            if(battleReportTypes != default(global::System.Collections.Generic.List<global::Lorsalio.Server.BattleReportTypeDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.BattleReportTypeDefinition kvp in battleReportTypes)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(44, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 45, header 362 (0xEA 0x02), writes BattleReportContextTypeDefinition entries,
            // which are separate from field 44 even though the names are close.
            global::System.Collections.Generic.List<global::Lorsalio.Server.BattleReportContextTypeDefinition> battleReportContextTypes = obj.battleReportContextTypes;
            if(battleReportContextTypes != default(global::System.Collections.Generic.List<global::Lorsalio.Server.BattleReportContextTypeDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.BattleReportContextTypeDefinition kvp in battleReportContextTypes)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(45, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 46, header 0xF2 0x02 (370), writes BaseSubTypes elements.
            global::System.Collections.Generic.List<global::Lorsalio.Server.BaseSubTypes> baseSubTypes = obj.baseSubTypes;
            if(baseSubTypes != default(global::System.Collections.Generic.List<global::Lorsalio.Server.BaseSubTypes>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.BaseSubTypes kvp in baseSubTypes)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(46, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 47, header 378 (0xFA 0x02), writes SkillTypeDefinition entries; it is the last
            // field with second header byte 0x02.
            global::System.Collections.Generic.List<global::Lorsalio.Server.SkillTypeDefinition> skillTypes = obj.skillTypes;
            if(skillTypes != default(global::System.Collections.Generic.List<global::Lorsalio.Server.SkillTypeDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.SkillTypeDefinition kvp in skillTypes)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(47, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 48 starts the 0x03 range: (48 << 3) | 2 = 386, written as 0x82 0x03. The
            // skillColourStates list holds ColourMap elements.
            global::System.Collections.Generic.List<global::Lorsalio.Server.ColourMap> skillColourStates = obj.skillColourStates;
            if(skillColourStates != default(global::System.Collections.Generic.List<global::Lorsalio.Server.ColourMap>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.ColourMap kvp in skillColourStates)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(48, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 49, header 394 (0x8A 0x03), writes StatDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.StatDefinition> stats = obj.stats;
            if(stats != default(global::System.Collections.Generic.List<global::Lorsalio.Server.StatDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.StatDefinition kvp in stats)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(49, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 50, header 0x92 0x03 (402), writes ResourceClassDefinition entries, a separate
            // field from the ResourceDefinition list in field 9.
            global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceClassDefinition> resourceClasses = obj.resourceClasses;
            if(resourceClasses != default(global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceClassDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.ResourceClassDefinition kvp in resourceClasses)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 51, header 410 (0x9A 0x03), writes SkillLevelEffectDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.SkillLevelEffectDefinition> skillLevelEffects = obj.skillLevelEffects;
            if(skillLevelEffects != default(global::System.Collections.Generic.List<global::Lorsalio.Server.SkillLevelEffectDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.SkillLevelEffectDefinition kvp in skillLevelEffects)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(51, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 52, header 0xA2 0x03 (418), writes QuestSetDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.QuestSetDefinition> questSets = obj.questSets;
            if(questSets != default(global::System.Collections.Generic.List<global::Lorsalio.Server.QuestSetDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.QuestSetDefinition kvp in questSets)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(52, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 53, header 426 (0xAA 0x03), writes QuestRewardTierDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.QuestRewardTierDefinition> questRewardTiers = obj.questRewardTiers;
            if(questRewardTiers != default(global::System.Collections.Generic.List<global::Lorsalio.Server.QuestRewardTierDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.QuestRewardTierDefinition kvp in questRewardTiers)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(53, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 54, header 0xB2 0x03 (434), writes BuffLimitationDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.BuffLimitationDefinition> buffLimitations = obj.buffLimitations;
            if(buffLimitations != default(global::System.Collections.Generic.List<global::Lorsalio.Server.BuffLimitationDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.BuffLimitationDefinition kvp in buffLimitations)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(54, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 55, header 442 (0xBA 0x03), writes EquipmentSlotDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.EquipmentSlotDefinition> equipmentSlots = obj.equipmentSlots;
            if(equipmentSlots != default(global::System.Collections.Generic.List<global::Lorsalio.Server.EquipmentSlotDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.EquipmentSlotDefinition kvp in equipmentSlots)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(55, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 56, header 0xC2 0x03 (450), writes CraftingRecipeDefinition entries. Recipe
            // levels are written separately as field 57.
            global::System.Collections.Generic.List<global::Lorsalio.Server.CraftingRecipeDefinition> craftingRecipes = obj.craftingRecipes;
            if(craftingRecipes != default(global::System.Collections.Generic.List<global::Lorsalio.Server.CraftingRecipeDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.CraftingRecipeDefinition kvp in craftingRecipes)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(56, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 57, header 458 (0xCA 0x03), writes CraftingRecipeLevelDefinition entries.
            global::System.Collections.Generic.List<global::Lorsalio.Server.CraftingRecipeLevelDefinition> craftingRecipeLevels = obj.craftingRecipeLevels;
            if(craftingRecipeLevels != default(global::System.Collections.Generic.List<global::Lorsalio.Server.CraftingRecipeLevelDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.CraftingRecipeLevelDefinition kvp in craftingRecipeLevels)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(57, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 58, header 0xD2 0x03 (466), writes InterstitialDefinition entries from the
            // interstitialTypes member.
            global::System.Collections.Generic.List<global::Lorsalio.Server.InterstitialDefinition> interstitialTypes = obj.interstitialTypes;
            if(interstitialTypes != default(global::System.Collections.Generic.List<global::Lorsalio.Server.InterstitialDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.InterstitialDefinition kvp in interstitialTypes)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(58, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Field 59 is the highest number written here, with header 474 = 0xDA 0x03. Every
            // header in this method stays below 16384, the limit of a two-byte varint, so none
            // needs three bytes.
            global::System.Collections.Generic.List<global::Lorsalio.Server.HeroEquipmentDefinition> heroEquipment = obj.heroEquipment;
            if(heroEquipment != default(global::System.Collections.Generic.List<global::Lorsalio.Server.HeroEquipmentDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.HeroEquipmentDefinition kvp in heroEquipment)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(59, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    // This is the last list element written before the extension data, so the
                    // writer's nesting must be fully balanced once this EndSubItem returns.
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Runs after every known field, so any extension data held by obj is copied out behind
            // them. This includes fields kept from an earlier read that this type does not
            // declare. Without this call those retained fields would be lost whenever the object
            // is written again.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
