#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Lorsalio
{

    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes one UpdateGameDefinitions message as protobuf fields in ascending field-number
        /// order, 1 through 59. Each list becomes a repeated embedded-message field: every element
        /// gets its own header with the same field number. The numbers are the wire contract with
        /// clients, so renumbering or reusing one changes how existing readers decode the stream.
        /// Field 27 is never written by this method, so giving 27 to a new list would be read by
        /// clients as whatever they already map to 27.
        /// </summary>
        private static void Write(global::Lorsalio.Server.UpdateGameDefinitions obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is accepted. A subclass would carry members this writer never
            // emits, so ThrowUnexpectedSubtype raises instead of silently dropping them. Deriving
            // from UpdateGameDefinitions therefore breaks serialization unless the model registers
            // the subtype.
            if(obj.GetType() != typeof(global::Lorsalio.Server.UpdateGameDefinitions)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.UpdateGameDefinitions), obj.GetType());
            string val1 = obj.hash;
            // Both null and "" are skipped, so a reader sees no field 1 and falls back to its
            // default in either case. A client cannot tell an unset hash from an empty one. When
            // present, the hash goes first in the stream, ahead of all definition lists.
            if (val1 != default(string)) { if(val1 != "") { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.ProtoWriter.WriteString(val1, writer); } else {}  } else {}
            global::System.Collections.Generic.List<global::Lorsalio.Server.TerrainDefinition> rpt2 = obj.terrain;
            // A null list writes nothing, and an empty list also writes nothing because the loop
            // never runs. Readers get the same bytes for both, so "no terrain" and "terrain not
            // sent" look identical on the client. This null-then-loop pattern repeats for every
            // list below.
            if(rpt2 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.TerrainDefinition>) /* null reference check */)
            {
                // Elements go out in list order, one field-2 record each. Clients that build
                // lookups by position rely on the server's list order being kept.
                foreach(global::Lorsalio.Server.TerrainDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.TerrainDefinition>)rpt2)
                {
                    // WireType.String is the protobuf length-delimited type, which embedded
                    // messages use. The header announces field 2, and the body is framed by the
                    // sub-item calls that follow.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem opens a length-prefixed region for this element. The returned
                    // token must reach EndSubItem on the same writer, in strict nesting order, for
                    // the length to be completed. Any write placed between this line and the typed
                    // Write call ends up inside the element's bytes.
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    // Dispatches to the Write overload for the element's static type, which may
                    // itself open nested sub-items. Those must all be closed before control
                    // returns here, or the outer EndSubItem would close the wrong region.
                    Write(kvp, writer);
                    // Closes the element so its length is known. Skipping this leaves the frame
                    // open, and every following field would be counted as part of this terrain
                    // entry.
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.PartDefinition> rpt3 = obj.parts;
            if(rpt3 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.PartDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.PartDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.PartDefinition>)rpt3)
                {
                    // Parts use field 3. Each element is framed separately, so one part's bytes
                    // can never run into the next.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.CommanderDefinition> rpt4 = obj.commanders;
            if(rpt4 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.CommanderDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.CommanderDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.CommanderDefinition>)rpt4)
                {
                    // Commanders are field 4. The framing is the same as for terrain; only the
                    // number and the element type differ.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.MonsterDefinition> rpt5 = obj.monsters;
            if(rpt5 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.MonsterDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.MonsterDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.MonsterDefinition>)rpt5)
                {
                    // Monsters are field 5. Monster types are a separate list on field 25, so the
                    // two must not share a number.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.Rarity> rpt6 = obj.rarities;
            if(rpt6 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.Rarity>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.Rarity kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.Rarity>)rpt6)
                {
                    // Rarities are field 6.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.Settings> rpt7 = obj.globalSettings;
            if(rpt7 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.Settings>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.Settings kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.Settings>)rpt7)
                {
                    // Global settings are field 7. The same Settings type is also sent as alliance
                    // settings on field 15, so the field number alone tells a reader which list an
                    // entry belongs to. Swapping 7 and 15 would silently move entries between the
                    // two lists on the client.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.TileStates> rpt8 = obj.tileStates;
            if(rpt8 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.TileStates>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.TileStates kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.TileStates>)rpt8)
                {
                    // Tile states are field 8.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceDefinition> rpt9 = obj.resources;
            if(rpt9 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.ResourceDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceDefinition>)rpt9)
                {
                    // Resources are field 9. Resource speedups (10), effects (11) and classes (50)
                    // are separate lists with their own numbers, even though they are related by
                    // name.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceSpeedupDefinition> rpt10 = obj.resourceSpeedups;
            if(rpt10 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceSpeedupDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.ResourceSpeedupDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceSpeedupDefinition>)rpt10)
                {
                    // Resource speedups are field 10.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceEffectDefinition> rpt11 = obj.resourceEffects;
            if(rpt11 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceEffectDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.ResourceEffectDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceEffectDefinition>)rpt11)
                {
                    // Resource effects are field 11.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.ResearchCategoryDefinition> rpt12 = obj.researchCategories;
            if(rpt12 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.ResearchCategoryDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.ResearchCategoryDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.ResearchCategoryDefinition>)rpt12)
                {
                    // Research categories are field 12.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.AllianceMemberLevelDefinition> rpt13 = obj.allianceMemberLevels;
            if(rpt13 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.AllianceMemberLevelDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.AllianceMemberLevelDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.AllianceMemberLevelDefinition>)rpt13)
                {
                    // Alliance member levels are field 13.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.AllianceRecruitStatusDefinition> rpt14 = obj.allianceRecruitStatuses;
            if(rpt14 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.AllianceRecruitStatusDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.AllianceRecruitStatusDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.AllianceRecruitStatusDefinition>)rpt14)
                {
                    // Alliance recruit statuses are field 14.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.Settings> rpt15 = obj.allianceSettings;
            if(rpt15 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.Settings>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.Settings kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.Settings>)rpt15)
                {
                    // Alliance settings are field 15. They reuse the Settings element type from
                    // field 7, and only this number separates the two lists on the wire.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.ReportDefinition> rpt16 = obj.reports;
            if(rpt16 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.ReportDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.ReportDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.ReportDefinition>)rpt16)
                {
                    // Report definitions are field 16. Battle report types (44) and context types
                    // (45) are sent separately.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.StoreItem> rpt17 = obj.storeItems;
            if(rpt17 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.StoreItem>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.StoreItem kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.StoreItem>)rpt17)
                {
                    // Store items are field 17.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.TroopProductionCost> rpt18 = obj.troopProductionCosts;
            if(rpt18 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.TroopProductionCost>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.TroopProductionCost kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.TroopProductionCost>)rpt18)
                {
                    // Troop production costs are field 18.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.SquadStateDefinition> rpt19 = obj.squadStates;
            if(rpt19 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.SquadStateDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.SquadStateDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.SquadStateDefinition>)rpt19)
                {
                    // Squad states are field 19.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition> rpt20 = obj.allianceJoinPrerequisites;
            if(rpt20 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition>)rpt20)
                {
                    // Alliance join prerequisites are field 20.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.BattleSkillAnimationSettings> rpt21 = obj.battleSkillAnimationSettings;
            if(rpt21 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.BattleSkillAnimationSettings>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.BattleSkillAnimationSettings kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.BattleSkillAnimationSettings>)rpt21)
                {
                    // Battle skill animation settings are field 21.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.BookmarkDefinition> rpt22 = obj.bookmarkTypes;
            if(rpt22 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.BookmarkDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.BookmarkDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.BookmarkDefinition>)rpt22)
                {
                    // Bookmark types are field 22.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.ArkLevelDefinition> rpt23 = obj.arkLevels;
            if(rpt23 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.ArkLevelDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.ArkLevelDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.ArkLevelDefinition>)rpt23)
                {
                    // Ark levels are field 23. Ark states follow on 24.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.ArkStateDefinition> rpt24 = obj.arkStates;
            if(rpt24 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.ArkStateDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.ArkStateDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.ArkStateDefinition>)rpt24)
                {
                    // Ark states are field 24.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.MonsterTypeDefinition> rpt25 = obj.monsterTypes;
            if(rpt25 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.MonsterTypeDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.MonsterTypeDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.MonsterTypeDefinition>)rpt25)
                {
                    // Monster types are field 25, distinct from the monster list on field 5.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.LanguageDefinition> rpt26 = obj.languages;
            if(rpt26 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.LanguageDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.LanguageDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.LanguageDefinition>)rpt26)
                {
                    // Languages are field 26. The next field written is 28; 27 is not emitted by
                    // this method.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.MonumentTierDefinition> rpt28 = obj.monumentTiers;
            if(rpt28 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.MonumentTierDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.MonumentTierDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.MonumentTierDefinition>)rpt28)
                {
                    // Monument tiers are field 28.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.EntityClassDefinition> rpt29 = obj.entityClasses;
            if(rpt29 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.EntityClassDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.EntityClassDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.EntityClassDefinition>)rpt29)
                {
                    // Entity classes are field 29.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.QuestDefinition> rpt30 = obj.quests;
            if(rpt30 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.QuestDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.QuestDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.QuestDefinition>)rpt30)
                {
                    // Quests are field 30. Quest categories (31), sets (52) and reward tiers (53)
                    // are separate lists.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.QuestCategoryDefinition> rpt31 = obj.questCategories;
            if(rpt31 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.QuestCategoryDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.QuestCategoryDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.QuestCategoryDefinition>)rpt31)
                {
                    // Quest categories are field 31.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.EntityPreExistingDefinition> rpt32 = obj.entityPreExisting;
            if(rpt32 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.EntityPreExistingDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.EntityPreExistingDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.EntityPreExistingDefinition>)rpt32)
                {
                    // Pre-existing entity definitions are field 32.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.NotificationDefinition> rpt33 = obj.notificationTypes;
            if(rpt33 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.NotificationDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.NotificationDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.NotificationDefinition>)rpt33)
                {
                    // Notification types are field 33. Notification categories are sent on field
                    // 41.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.EntityDefinition> rpt34 = obj.entities;
            if(rpt34 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.EntityDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.EntityDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.EntityDefinition>)rpt34)
                {
                    // Entities are field 34.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.VipLevelDefinition> rpt35 = obj.vipLevels;
            if(rpt35 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.VipLevelDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.VipLevelDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.VipLevelDefinition>)rpt35)
                {
                    // VIP levels are field 35.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.HeroLevelDefinition> rpt36 = obj.heroLevels;
            if(rpt36 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.HeroLevelDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.HeroLevelDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.HeroLevelDefinition>)rpt36)
                {
                    // Hero levels are field 36. Avatars (37), states (38) and equipment (59)
                    // follow as separate fields.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.HeroAvatarDefinition> rpt37 = obj.heroAvatars;
            if(rpt37 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.HeroAvatarDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.HeroAvatarDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.HeroAvatarDefinition>)rpt37)
                {
                    // Hero avatars are field 37.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.HeroStateDefinition> rpt38 = obj.heroStates;
            if(rpt38 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.HeroStateDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.HeroStateDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.HeroStateDefinition>)rpt38)
                {
                    // Hero states are field 38.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.AuctionSortTypeDefinition> rpt39 = obj.auctionSortTypes;
            if(rpt39 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.AuctionSortTypeDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.AuctionSortTypeDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.AuctionSortTypeDefinition>)rpt39)
                {
                    // Auction sort types are field 39.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.EntityTagDefinition> rpt40 = obj.entityTags;
            if(rpt40 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.EntityTagDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.EntityTagDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.EntityTagDefinition>)rpt40)
                {
                    // Entity tags are field 40.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.NotificationCategory> rpt41 = obj.notificationCategories;
            if(rpt41 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.NotificationCategory>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.NotificationCategory kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.NotificationCategory>)rpt41)
                {
                    // Notification categories are field 41.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.EnumIndexRemap> rpt42 = obj.terrainIndexRemap;
            if(rpt42 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.EnumIndexRemap>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.EnumIndexRemap kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.EnumIndexRemap>)rpt42)
                {
                    // The terrain index remap is field 42. It is sent as a list of EnumIndexRemap
                    // elements, not as a map field, so element order is kept exactly as in the
                    // list.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.FTUETutorialDefinition> rpt43 = obj.ftueTutorials;
            if(rpt43 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.FTUETutorialDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.FTUETutorialDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.FTUETutorialDefinition>)rpt43)
                {
                    // FTUE tutorials are field 43.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(43, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.BattleReportTypeDefinition> rpt44 = obj.battleReportTypes;
            if(rpt44 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.BattleReportTypeDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.BattleReportTypeDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.BattleReportTypeDefinition>)rpt44)
                {
                    // Battle report types are field 44.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(44, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.BattleReportContextTypeDefinition> rpt45 = obj.battleReportContextTypes;
            if(rpt45 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.BattleReportContextTypeDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.BattleReportContextTypeDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.BattleReportContextTypeDefinition>)rpt45)
                {
                    // Battle report context types are field 45.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(45, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.BaseSubTypes> rpt46 = obj.baseSubTypes;
            if(rpt46 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.BaseSubTypes>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.BaseSubTypes kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.BaseSubTypes>)rpt46)
                {
                    // Base subtypes are field 46.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(46, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.SkillTypeDefinition> rpt47 = obj.skillTypes;
            if(rpt47 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.SkillTypeDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.SkillTypeDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.SkillTypeDefinition>)rpt47)
                {
                    // Skill types are field 47.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(47, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.ColourMap> rpt48 = obj.skillColourStates;
            if(rpt48 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.ColourMap>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.ColourMap kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.ColourMap>)rpt48)
                {
                    // Skill colour states are field 48, sent as ColourMap elements.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(48, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.StatDefinition> rpt49 = obj.stats;
            if(rpt49 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.StatDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.StatDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.StatDefinition>)rpt49)
                {
                    // Stat definitions are field 49.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(49, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceClassDefinition> rpt50 = obj.resourceClasses;
            if(rpt50 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceClassDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.ResourceClassDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceClassDefinition>)rpt50)
                {
                    // Resource classes are field 50.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.SkillLevelEffectDefinition> rpt51 = obj.skillLevelEffects;
            if(rpt51 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.SkillLevelEffectDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.SkillLevelEffectDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.SkillLevelEffectDefinition>)rpt51)
                {
                    // Skill level effects are field 51.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(51, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.QuestSetDefinition> rpt52 = obj.questSets;
            if(rpt52 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.QuestSetDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.QuestSetDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.QuestSetDefinition>)rpt52)
                {
                    // Quest sets are field 52.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(52, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.QuestRewardTierDefinition> rpt53 = obj.questRewardTiers;
            if(rpt53 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.QuestRewardTierDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.QuestRewardTierDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.QuestRewardTierDefinition>)rpt53)
                {
                    // Quest reward tiers are field 53.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(53, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.BuffLimitationDefinition> rpt54 = obj.buffLimitations;
            if(rpt54 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.BuffLimitationDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.BuffLimitationDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.BuffLimitationDefinition>)rpt54)
                {
                    // Buff limitations are field 54.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(54, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.EquipmentSlotDefinition> rpt55 = obj.equipmentSlots;
            if(rpt55 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.EquipmentSlotDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.EquipmentSlotDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.EquipmentSlotDefinition>)rpt55)
                {
                    // Equipment slots are field 55.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(55, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.CraftingRecipeDefinition> rpt56 = obj.craftingRecipes;
            if(rpt56 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.CraftingRecipeDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.CraftingRecipeDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.CraftingRecipeDefinition>)rpt56)
                {
                    // Crafting recipes are field 56. Their per-level data is sent separately on
                    // 57.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(56, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.CraftingRecipeLevelDefinition> rpt57 = obj.craftingRecipeLevels;
            if(rpt57 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.CraftingRecipeLevelDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.CraftingRecipeLevelDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.CraftingRecipeLevelDefinition>)rpt57)
                {
                    // Crafting recipe levels are field 57.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(57, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.InterstitialDefinition> rpt58 = obj.interstitialTypes;
            if(rpt58 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.InterstitialDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.InterstitialDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.InterstitialDefinition>)rpt58)
                {
                    // Interstitial types are field 58.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(58, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            global::System.Collections.Generic.List<global::Lorsalio.Server.HeroEquipmentDefinition> rpt59 = obj.heroEquipment;
            if(rpt59 != default(global::System.Collections.Generic.List<global::Lorsalio.Server.HeroEquipmentDefinition>) /* null reference check */)
            {
                foreach(global::Lorsalio.Server.HeroEquipmentDefinition kvp in (global::System.Collections.Generic.List<global::Lorsalio.Server.HeroEquipmentDefinition>)rpt59)
                {
                    // Hero equipment is field 59, the highest number this message writes. A new
                    // list should take an unused number and keep the blocks in ascending order.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(59, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoWriter.StartSubItem(kvp, writer);
                    Write(kvp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_1, writer);
                }
            }
            // Unknown fields kept from an earlier deserialization of this object are re-emitted
            // last, after every known field. A message read from a newer sender and passed on
            // therefore keeps fields this writer does not know about. It must stay the final
            // write, or later known fields would be interleaved with them.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
