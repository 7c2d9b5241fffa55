/*
 * Decodes a protobuf-net wire stream into an UpdateGameDefinitions object through the ProtoReader
 * API, as part of the ServerSerializer type model. One header loop pulls field numbers until the
 * reader reports none left. A switch sends field 1 to a string and fields 2 through 59, except 27,
 * to repeated sub-messages. Each repeated entry is framed by StartSubItem and EndSubItem around a
 * call to the Read overload for its element type, so nested decoding shares this reader and its
 * position. The target object is created by whichever branch runs first, and numbers without a
 * case are kept as extension data instead of being skipped.
 */
using System.Collections.Generic;
using ProtoBuf;
using global::Lorsalio.Server;

namespace Lorsalio
{
	public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Reads fields until the current message ends and returns the filled object. A non-null
		/// item passed in is merged into, so fields absent from the stream keep their old values. A
		/// null item lets the first field seen create the object. The result is never null, even
		/// for a zero-length message.
		/// </summary>
		private static global::Lorsalio.Server.UpdateGameDefinitions Read(global::Lorsalio.Server.UpdateGameDefinitions item, ProtoReader source)
		{
			// Declared outside the loop so the while condition can both assign and test it.
			int fieldNumber;
			// A header of 0 ends the loop. protobuf-net returns it at the end of the data or at
			// the end of the enclosing length-limited sub-item, so the same loop works for a
			// top-level read and for a nested one.
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
				switch (fieldNumber)
				{
					// Field 1 arrives length-delimited with tag byte 0x0A, that is 1 << 3 | 2,
					// where 2 is the length-delimited wire type.
					case 1:
						// Every branch repeats this guard because any field may be the first one
						// on the wire. The new object goes to NoteObject before any of its
						// contents are read, so protobuf-net's reference tracking records it at
						// this point in the stream.
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						
							// ReadString consumes the length prefix and the UTF-8 bytes. If field
							// 1 appears twice, the later value overwrites the earlier one, so the
							// last occurrence wins.
							var hash = source.ReadString();
						// A null result leaves any hash already on a passed-in item untouched.
						if(hash != null) item.hash = hash;
					
						break;
					// From field 2 on, every case follows one pattern: take the target list, read
					// one length-prefixed entry, then keep reading while the next header has the
					// same field number.
					case 2:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						// Starting from the list the item already holds means that, when merging,
						// new entries are added after the existing ones instead of replacing them.
						List<global::Lorsalio.Server.TerrainDefinition> terrains = item.terrain;
						// Ensures the Add calls below have a list to work on when the property is
						// null.
						if(terrains == null) terrains = new List<global::Lorsalio.Server.TerrainDefinition>();
						// This declaration serves every later case, because all sections of a
						// switch share one C# scope. Cases 3 to 59 only assign it, so removing or
						// moving case 2 means this declaration must move too. It captures the
						// number just read, 2 here, for the repeat test at the bottom of the loop.
						var field = source.FieldNumber;
						// A do-while is used because the outer loop has already consumed the
						// header for the first entry, so the body must run once before any further
						// header is tested.
						do {
							// StartSubItem reads the entry's length prefix and limits the reader
							// to that many bytes. The nested Read therefore stops at the entry's
							// end when its own header loop sees 0.
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							// default(TerrainDefinition) hands the overload no existing instance,
							// so each entry is decoded as a new object instead of being merged
							// into an earlier one.
							var newItem = Read(default(TerrainDefinition), source);
							// EndSubItem lifts the limit set by StartSubItem and checks that the
							// nested read consumed exactly the declared length. Without it, the
							// reader would stay bounded to the finished entry.
							ProtoReader.EndSubItem(token, source);
							// Entries are appended in wire order, so list positions follow the
							// order in which the sender wrote them.
							terrains.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						// Example of the repeat test: the bytes 0x12 lenA A 0x12 lenB B 0x1A …
						// read two terrain entries in this one pass. TryReadFieldHeader(2) then
						// meets tag 0x1A (field 3), returns false without consuming it, and the
						// outer while condition reads it next.
						break;
					
					// Field 3 reads PartDefinition entries into parts, tag 0x1A. If field 2
					// entries appear again after this run, control returns to case 2 for a second
					// pass, so interleaved runs of one number are handled by separate passes
					// through the same case.
					case 3:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.PartDefinition> parts = item.parts;
						if(parts == null) parts = new List<global::Lorsalio.Server.PartDefinition>();
						// Only an assignment here, because field was declared in case 2 and its
						// scope covers the whole switch block. It now holds 3.
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(PartDefinition), source);
							ProtoReader.EndSubItem(token, source);
							parts.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 4 reads CommanderDefinition entries into commanders, with tag byte
					// 0x22 (4 << 3 | 2 = 34).
					case 4:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.CommanderDefinition> commanders = item.commanders;
						if(commanders == null) commanders = new List<global::Lorsalio.Server.CommanderDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(CommanderDefinition), source);
							ProtoReader.EndSubItem(token, source);
							commanders.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 5 reads MonsterDefinition entries into monsters, with tag byte 0x2A
					// (42). This list is separate from the field 25 monsterTypes list.
					case 5:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.MonsterDefinition> monsters = item.monsters;
						if(monsters == null) monsters = new List<global::Lorsalio.Server.MonsterDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(MonsterDefinition), source);
							ProtoReader.EndSubItem(token, source);
							monsters.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 6 reads Rarity entries into rarities, with tag byte 0x32 (50).
					case 6:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.Rarity> rarities = item.rarities;
						if(rarities == null) rarities = new List<global::Lorsalio.Server.Rarity>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(Rarity), source);
							ProtoReader.EndSubItem(token, source);
							rarities.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 7 reads Settings entries into globalSettings, tag byte 0x3A. Field 15
					// uses the same Settings element type but a different list, so only the field
					// number decides where an entry goes.
					case 7:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.Settings> globalSettings = item.globalSettings;
						if(globalSettings == null) globalSettings = new List<global::Lorsalio.Server.Settings>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(Settings), source);
							ProtoReader.EndSubItem(token, source);
							globalSettings.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 8 reads TileStates entries into tileStates, with tag byte 0x42 (66).
					case 8:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.TileStates> tileStates = item.tileStates;
						if(tileStates == null) tileStates = new List<global::Lorsalio.Server.TileStates>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(TileStates), source);
							ProtoReader.EndSubItem(token, source);
							tileStates.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 9 reads ResourceDefinition entries into resources, with tag byte 0x4A
					// (74). Fields 10, 11 and 50 carry other resource-named element types in their
					// own lists.
					case 9:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.ResourceDefinition> resources = item.resources;
						if(resources == null) resources = new List<global::Lorsalio.Server.ResourceDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(ResourceDefinition), source);
							ProtoReader.EndSubItem(token, source);
							resources.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 10 reads ResourceSpeedupDefinition entries into resourceSpeedups, with
					// tag byte 0x52 (82).
					case 10:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.ResourceSpeedupDefinition> resourceSpeedups = item.resourceSpeedups;
						if(resourceSpeedups == null) resourceSpeedups = new List<global::Lorsalio.Server.ResourceSpeedupDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(ResourceSpeedupDefinition), source);
							ProtoReader.EndSubItem(token, source);
							resourceSpeedups.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 11 reads ResourceEffectDefinition entries into resourceEffects, with
					// tag byte 0x5A (90).
					case 11:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.ResourceEffectDefinition> resourceEffects = item.resourceEffects;
						if(resourceEffects == null) resourceEffects = new List<global::Lorsalio.Server.ResourceEffectDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(ResourceEffectDefinition), source);
							ProtoReader.EndSubItem(token, source);
							resourceEffects.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 12 reads ResearchCategoryDefinition entries into researchCategories,
					// with tag byte 0x62 (98).
					case 12:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.ResearchCategoryDefinition> researchCategories = item.researchCategories;
						if(researchCategories == null) researchCategories = new List<global::Lorsalio.Server.ResearchCategoryDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(ResearchCategoryDefinition), source);
							ProtoReader.EndSubItem(token, source);
							researchCategories.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 13 reads AllianceMemberLevelDefinition entries into
					// allianceMemberLevels, with tag byte 0x6A (106).
					case 13:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.AllianceMemberLevelDefinition> allianceMemberLevels = item.allianceMemberLevels;
						if(allianceMemberLevels == null) allianceMemberLevels = new List<global::Lorsalio.Server.AllianceMemberLevelDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(AllianceMemberLevelDefinition), source);
							ProtoReader.EndSubItem(token, source);
							allianceMemberLevels.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 14 reads AllianceRecruitStatusDefinition entries into
					// allianceRecruitStatuses, with tag byte 0x72 (114).
					case 14:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.AllianceRecruitStatusDefinition> allianceRecruitStatuses = item.allianceRecruitStatuses;
						if(allianceRecruitStatuses == null) allianceRecruitStatuses = new List<global::Lorsalio.Server.AllianceRecruitStatusDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(AllianceRecruitStatusDefinition), source);
							ProtoReader.EndSubItem(token, source);
							allianceRecruitStatuses.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 15 is the highest number whose length-delimited tag fits in one byte:
					// 15 << 3 | 2 = 122 = 0x7A. Its entries use the same Settings type as field 7
					// but are sent to allianceSettings.
					case 15:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.Settings> allianceSettings = item.allianceSettings;
						if(allianceSettings == null) allianceSettings = new List<global::Lorsalio.Server.Settings>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(Settings), source);
							ProtoReader.EndSubItem(token, source);
							allianceSettings.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// From field 16 on, the tag takes two varint bytes: 16 << 3 | 2 = 130, written
					// 0x82 0x01. TryReadFieldHeader compares decoded field numbers, so the longer
					// tag needs no special handling. This case reads ReportDefinition entries into
					// reports.
					case 16:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.ReportDefinition> reports = item.reports;
						if(reports == null) reports = new List<global::Lorsalio.Server.ReportDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(ReportDefinition), source);
							ProtoReader.EndSubItem(token, source);
							reports.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 17 reads StoreItem entries into storeItems, with tag 138, written 0x8A
					// 0x01.
					case 17:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.StoreItem> storeItems = item.storeItems;
						if(storeItems == null) storeItems = new List<global::Lorsalio.Server.StoreItem>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(StoreItem), source);
							ProtoReader.EndSubItem(token, source);
							storeItems.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 18 reads TroopProductionCost entries into troopProductionCosts, with
					// tag 146, written 0x92 0x01.
					case 18:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.TroopProductionCost> troopProductionCosts = item.troopProductionCosts;
						if(troopProductionCosts == null) troopProductionCosts = new List<global::Lorsalio.Server.TroopProductionCost>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(TroopProductionCost), source);
							ProtoReader.EndSubItem(token, source);
							troopProductionCosts.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 19 reads SquadStateDefinition entries into squadStates. Each entry is
					// still bounded by its own length prefix, so a short or oversized entry is
					// caught by EndSubItem rather than spilling into the next field.
					case 19:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.SquadStateDefinition> squadStates = item.squadStates;
						if(squadStates == null) squadStates = new List<global::Lorsalio.Server.SquadStateDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(SquadStateDefinition), source);
							ProtoReader.EndSubItem(token, source);
							squadStates.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 20 reads AllianceJoinPrerequisiteDefinition entries into
					// allianceJoinPrerequisites, with tag 162, written 0xA2 0x01.
					case 20:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition> allianceJoinPrerequisites = item.allianceJoinPrerequisites;
						if(allianceJoinPrerequisites == null) allianceJoinPrerequisites = new List<global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(AllianceJoinPrerequisiteDefinition), source);
							ProtoReader.EndSubItem(token, source);
							allianceJoinPrerequisites.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 21 reads BattleSkillAnimationSettings entries. This is a different
					// element type from the Settings used by fields 7 and 15, so it calls a
					// different Read overload.
					case 21:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.BattleSkillAnimationSettings> battleSkillAnimationSettings = item.battleSkillAnimationSettings;
						if(battleSkillAnimationSettings == null) battleSkillAnimationSettings = new List<global::Lorsalio.Server.BattleSkillAnimationSettings>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(BattleSkillAnimationSettings), source);
							ProtoReader.EndSubItem(token, source);
							battleSkillAnimationSettings.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 22 reads BookmarkDefinition entries into the list named bookmarkTypes.
					// The list name and the element type name differ, so the code, not the name,
					// shows what is stored.
					case 22:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.BookmarkDefinition> bookmarkTypes = item.bookmarkTypes;
						if(bookmarkTypes == null) bookmarkTypes = new List<global::Lorsalio.Server.BookmarkDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(BookmarkDefinition), source);
							ProtoReader.EndSubItem(token, source);
							bookmarkTypes.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 23 reads ArkLevelDefinition entries into arkLevels.
					case 23:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.ArkLevelDefinition> arkLevels = item.arkLevels;
						if(arkLevels == null) arkLevels = new List<global::Lorsalio.Server.ArkLevelDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(ArkLevelDefinition), source);
							ProtoReader.EndSubItem(token, source);
							arkLevels.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 24 reads ArkStateDefinition entries into arkStates, a list kept apart
					// from field 23.
					case 24:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.ArkStateDefinition> arkStates = item.arkStates;
						if(arkStates == null) arkStates = new List<global::Lorsalio.Server.ArkStateDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(ArkStateDefinition), source);
							ProtoReader.EndSubItem(token, source);
							arkStates.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 25 reads MonsterTypeDefinition entries into monsterTypes, separate
					// from the MonsterDefinition list of field 5.
					case 25:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.MonsterTypeDefinition> monsterTypes = item.monsterTypes;
						if(monsterTypes == null) monsterTypes = new List<global::Lorsalio.Server.MonsterTypeDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(MonsterTypeDefinition), source);
							ProtoReader.EndSubItem(token, source);
							monsterTypes.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 26 reads LanguageDefinition entries into languages. The next case
					// handled is 28.
					case 26:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.LanguageDefinition> languages = item.languages;
						if(languages == null) languages = new List<global::Lorsalio.Server.LanguageDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(LanguageDefinition), source);
							ProtoReader.EndSubItem(token, source);
							languages.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 27 has no case, so an entry with that number falls to default and is
					// kept as extension data. This case reads field 28, MonumentTierDefinition
					// entries, into monumentTiers.
					case 28:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.MonumentTierDefinition> monumentTiers = item.monumentTiers;
						if(monumentTiers == null) monumentTiers = new List<global::Lorsalio.Server.MonumentTierDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(MonumentTierDefinition), source);
							ProtoReader.EndSubItem(token, source);
							monumentTiers.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 29 reads EntityClassDefinition entries into entityClasses. Fields 32,
					// 34 and 40 hold other entity-named types in their own lists.
					case 29:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.EntityClassDefinition> entityClasses = item.entityClasses;
						if(entityClasses == null) entityClasses = new List<global::Lorsalio.Server.EntityClassDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(EntityClassDefinition), source);
							ProtoReader.EndSubItem(token, source);
							entityClasses.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 30 reads QuestDefinition entries into quests. Fields 31, 52 and 53
					// hold related quest-named types separately.
					case 30:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.QuestDefinition> quests = item.quests;
						if(quests == null) quests = new List<global::Lorsalio.Server.QuestDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(QuestDefinition), source);
							ProtoReader.EndSubItem(token, source);
							quests.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 31 reads QuestCategoryDefinition entries into questCategories.
					case 31:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.QuestCategoryDefinition> questCategories = item.questCategories;
						if(questCategories == null) questCategories = new List<global::Lorsalio.Server.QuestCategoryDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(QuestCategoryDefinition), source);
							ProtoReader.EndSubItem(token, source);
							questCategories.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 32 reads EntityPreExistingDefinition entries into entityPreExisting,
					// with tag 258, written 0x82 0x02.
					case 32:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.EntityPreExistingDefinition> entityPreExisting = item.entityPreExisting;
						if(entityPreExisting == null) entityPreExisting = new List<global::Lorsalio.Server.EntityPreExistingDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(EntityPreExistingDefinition), source);
							ProtoReader.EndSubItem(token, source);
							entityPreExisting.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 33 reads NotificationDefinition entries into notificationTypes,
					// distinct from the NotificationCategory list of field 41.
					case 33:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.NotificationDefinition> notificationTypes = item.notificationTypes;
						if(notificationTypes == null) notificationTypes = new List<global::Lorsalio.Server.NotificationDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(NotificationDefinition), source);
							ProtoReader.EndSubItem(token, source);
							notificationTypes.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 34 reads EntityDefinition entries into entities.
					case 34:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.EntityDefinition> entities = item.entities;
						if(entities == null) entities = new List<global::Lorsalio.Server.EntityDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(EntityDefinition), source);
							ProtoReader.EndSubItem(token, source);
							entities.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 35 reads VipLevelDefinition entries into vipLevels.
					case 35:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.VipLevelDefinition> vipLevels = item.vipLevels;
						if(vipLevels == null) vipLevels = new List<global::Lorsalio.Server.VipLevelDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(VipLevelDefinition), source);
							ProtoReader.EndSubItem(token, source);
							vipLevels.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 36 reads HeroLevelDefinition entries into heroLevels. Fields 37, 38
					// and 59 hold other hero-named types in their own lists.
					case 36:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.HeroLevelDefinition> heroLevels = item.heroLevels;
						if(heroLevels == null) heroLevels = new List<global::Lorsalio.Server.HeroLevelDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(HeroLevelDefinition), source);
							ProtoReader.EndSubItem(token, source);
							heroLevels.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 37 reads HeroAvatarDefinition entries into heroAvatars.
					case 37:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.HeroAvatarDefinition> heroAvatars = item.heroAvatars;
						if(heroAvatars == null) heroAvatars = new List<global::Lorsalio.Server.HeroAvatarDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(HeroAvatarDefinition), source);
							ProtoReader.EndSubItem(token, source);
							heroAvatars.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 38 reads HeroStateDefinition entries into heroStates.
					case 38:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.HeroStateDefinition> heroStates = item.heroStates;
						if(heroStates == null) heroStates = new List<global::Lorsalio.Server.HeroStateDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(HeroStateDefinition), source);
							ProtoReader.EndSubItem(token, source);
							heroStates.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 39 reads AuctionSortTypeDefinition entries into auctionSortTypes.
					case 39:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.AuctionSortTypeDefinition> auctionSortTypes = item.auctionSortTypes;
						if(auctionSortTypes == null) auctionSortTypes = new List<global::Lorsalio.Server.AuctionSortTypeDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(AuctionSortTypeDefinition), source);
							ProtoReader.EndSubItem(token, source);
							auctionSortTypes.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 40 reads EntityTagDefinition entries into entityTags, with tag 322,
					// written 0xC2 0x02.
					case 40:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.EntityTagDefinition> entityTags = item.entityTags;
						if(entityTags == null) entityTags = new List<global::Lorsalio.Server.EntityTagDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(EntityTagDefinition), source);
							ProtoReader.EndSubItem(token, source);
							entityTags.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 41 reads NotificationCategory entries into notificationCategories.
					case 41:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.NotificationCategory> notificationCategories = item.notificationCategories;
						if(notificationCategories == null) notificationCategories = new List<global::Lorsalio.Server.NotificationCategory>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(NotificationCategory), source);
							ProtoReader.EndSubItem(token, source);
							notificationCategories.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 42 reads EnumIndexRemap entries into terrainIndexRemap, a list of a
					// different type from the field 2 terrain list.
					case 42:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.EnumIndexRemap> terrainIndexRemap = item.terrainIndexRemap;
						if(terrainIndexRemap == null) terrainIndexRemap = new List<global::Lorsalio.Server.EnumIndexRemap>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(EnumIndexRemap), source);
							ProtoReader.EndSubItem(token, source);
							terrainIndexRemap.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 43 reads FTUETutorialDefinition entries into ftueTutorials.
					case 43:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.FTUETutorialDefinition> ftueTutorials = item.ftueTutorials;
						if(ftueTutorials == null) ftueTutorials = new List<global::Lorsalio.Server.FTUETutorialDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(FTUETutorialDefinition), source);
							ProtoReader.EndSubItem(token, source);
							ftueTutorials.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 44 reads BattleReportTypeDefinition entries into battleReportTypes.
					case 44:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.BattleReportTypeDefinition> battleReportTypes = item.battleReportTypes;
						if(battleReportTypes == null) battleReportTypes = new List<global::Lorsalio.Server.BattleReportTypeDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(BattleReportTypeDefinition), source);
							ProtoReader.EndSubItem(token, source);
							battleReportTypes.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 45 reads BattleReportContextTypeDefinition entries into
					// battleReportContextTypes, kept apart from field 44.
					case 45:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.BattleReportContextTypeDefinition> battleReportContextTypes = item.battleReportContextTypes;
						if(battleReportContextTypes == null) battleReportContextTypes = new List<global::Lorsalio.Server.BattleReportContextTypeDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(BattleReportContextTypeDefinition), source);
							ProtoReader.EndSubItem(token, source);
							battleReportContextTypes.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 46 reads BaseSubTypes entries into baseSubTypes.
					case 46:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.BaseSubTypes> baseSubTypes = item.baseSubTypes;
						if(baseSubTypes == null) baseSubTypes = new List<global::Lorsalio.Server.BaseSubTypes>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(BaseSubTypes), source);
							ProtoReader.EndSubItem(token, source);
							baseSubTypes.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 47 reads SkillTypeDefinition entries into skillTypes.
					case 47:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.SkillTypeDefinition> skillTypes = item.skillTypes;
						if(skillTypes == null) skillTypes = new List<global::Lorsalio.Server.SkillTypeDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(SkillTypeDefinition), source);
							ProtoReader.EndSubItem(token, source);
							skillTypes.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 48 reads ColourMap entries into skillColourStates, with tag 386,
					// written 0x82 0x03.
					case 48:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.ColourMap> skillColourStates = item.skillColourStates;
						if(skillColourStates == null) skillColourStates = new List<global::Lorsalio.Server.ColourMap>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(ColourMap), source);
							ProtoReader.EndSubItem(token, source);
							skillColourStates.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 49 reads StatDefinition entries into stats.
					case 49:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.StatDefinition> stats = item.stats;
						if(stats == null) stats = new List<global::Lorsalio.Server.StatDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(StatDefinition), source);
							ProtoReader.EndSubItem(token, source);
							stats.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 50 reads ResourceClassDefinition entries into resourceClasses,
					// separate from the field 9 resources list.
					case 50:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.ResourceClassDefinition> resourceClasses = item.resourceClasses;
						if(resourceClasses == null) resourceClasses = new List<global::Lorsalio.Server.ResourceClassDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(ResourceClassDefinition), source);
							ProtoReader.EndSubItem(token, source);
							resourceClasses.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 51 reads SkillLevelEffectDefinition entries into skillLevelEffects.
					case 51:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.SkillLevelEffectDefinition> skillLevelEffects = item.skillLevelEffects;
						if(skillLevelEffects == null) skillLevelEffects = new List<global::Lorsalio.Server.SkillLevelEffectDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(SkillLevelEffectDefinition), source);
							ProtoReader.EndSubItem(token, source);
							skillLevelEffects.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 52 reads QuestSetDefinition entries into questSets.
					case 52:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.QuestSetDefinition> questSets = item.questSets;
						if(questSets == null) questSets = new List<global::Lorsalio.Server.QuestSetDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(QuestSetDefinition), source);
							ProtoReader.EndSubItem(token, source);
							questSets.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 53 reads QuestRewardTierDefinition entries into questRewardTiers.
					case 53:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.QuestRewardTierDefinition> questRewardTiers = item.questRewardTiers;
						if(questRewardTiers == null) questRewardTiers = new List<global::Lorsalio.Server.QuestRewardTierDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(QuestRewardTierDefinition), source);
							ProtoReader.EndSubItem(token, source);
							questRewardTiers.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 54 reads BuffLimitationDefinition entries into buffLimitations.
					case 54:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.BuffLimitationDefinition> buffLimitations = item.buffLimitations;
						if(buffLimitations == null) buffLimitations = new List<global::Lorsalio.Server.BuffLimitationDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(BuffLimitationDefinition), source);
							ProtoReader.EndSubItem(token, source);
							buffLimitations.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 55 reads EquipmentSlotDefinition entries into equipmentSlots.
					case 55:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.EquipmentSlotDefinition> equipmentSlots = item.equipmentSlots;
						if(equipmentSlots == null) equipmentSlots = new List<global::Lorsalio.Server.EquipmentSlotDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(EquipmentSlotDefinition), source);
							ProtoReader.EndSubItem(token, source);
							equipmentSlots.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 56 reads CraftingRecipeDefinition entries into craftingRecipes.
					case 56:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.CraftingRecipeDefinition> craftingRecipes = item.craftingRecipes;
						if(craftingRecipes == null) craftingRecipes = new List<global::Lorsalio.Server.CraftingRecipeDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(CraftingRecipeDefinition), source);
							ProtoReader.EndSubItem(token, source);
							craftingRecipes.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 57 reads CraftingRecipeLevelDefinition entries into
					// craftingRecipeLevels, a separate list from field 56.
					case 57:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.CraftingRecipeLevelDefinition> craftingRecipeLevels = item.craftingRecipeLevels;
						if(craftingRecipeLevels == null) craftingRecipeLevels = new List<global::Lorsalio.Server.CraftingRecipeLevelDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(CraftingRecipeLevelDefinition), source);
							ProtoReader.EndSubItem(token, source);
							craftingRecipeLevels.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 58 reads InterstitialDefinition entries into interstitialTypes.
					case 58:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.InterstitialDefinition> interstitialTypes = item.interstitialTypes;
						if(interstitialTypes == null) interstitialTypes = new List<global::Lorsalio.Server.InterstitialDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(InterstitialDefinition), source);
							ProtoReader.EndSubItem(token, source);
							interstitialTypes.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Field 59 is the highest number handled. It reads HeroEquipmentDefinition
					// entries into heroEquipment, with tag 59 << 3 | 2 = 474, written 0xDA 0x03.
					case 59:
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						List<global::Lorsalio.Server.HeroEquipmentDefinition> heroEquipment = item.heroEquipment;
						if(heroEquipment == null) heroEquipment = new List<global::Lorsalio.Server.HeroEquipmentDefinition>();
						field = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
							var newItem = Read(default(HeroEquipmentDefinition), source);
							ProtoReader.EndSubItem(token, source);
							heroEquipment.Add(newItem);
						} while(source.TryReadFieldHeader(field));
						break;
					
					// Any number without a case, such as 27 or anything above 59, lands here.
					default:
						// The object is created here too, because an unknown field can be the
						// first on the wire and its data needs an object to attach to.
						if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
						// AppendExtensionData keeps the raw field with the item through
						// protobuf-net's extension support instead of skipping past it. The outer
						// loop then continues with the next header.
						source.AppendExtensionData(item);
						break;
				}
			// Item is still null here only when no field was read, for example in a zero-length
			// sub-item where the header loop exits at once. Creating and noting an object here
			// makes an empty message decode to a default instance rather than null.
			if(item == null) ProtoReader.NoteObject(item = new UpdateGameDefinitions(), source);
			
			// When a non-null item was passed in, this is that same reference, since item is
			// reassigned only when null.
			return item;
		}
	}
}
