/*
 * Reads and writes Arena server messages in the protobuf wire format using protobuf-net's
 * ProtoReader and ProtoWriter: it reads ArenaBattleFinished, writes and reads
 * ArenaCampaignDefinition and ArenaCampaignsResult, and writes ArenaContestDefinition. The
 * overloads are picked by the static parameter type, so nested messages go to other Write and Read
 * overloads of this partial class, for example campaigns result to campaign definition to
 * Prerequisite, Label and Image. Each reader loops over field headers, switches on the field
 * number, creates its instance on first need and registers it with the reader. Each writer emits
 * fields in ascending number order and ends by appending any stored extension data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Lorsalio {
	public sealed partial class ServerSerializer : TypeModel {
		/// <summary>
		/// Fills the given instance, or a new one when null is passed, from the fields of the
		/// current message until ReadFieldHeader returns zero or less, which happens at the end of
		/// the stream or of the enclosing sub-item.
		/// </summary>
		private static Lorsalio.Server.ArenaBattleFinished Read(Lorsalio.Server.ArenaBattleFinished instance, ProtoBuf.ProtoReader source) {
			int num;
			// Each case ends with continue, so the switch never falls through and every header is
			// handled by exactly one branch before the next one is read.
			while ((num = source.ReadFieldHeader()) > 0) {
				switch (num) {
					// Field numbers other than 1 to 4 land here, so a newer sender's extra fields
					// are kept rather than rejected.
					default: {
						// Each branch repeats this null check because any field may arrive first,
						// and the object must exist before its first assignment.
						if (instance == null) {
							global::Lorsalio.Server.ArenaBattleFinished obj = new global::Lorsalio.Server.ArenaBattleFinished();
							// Registers the new object with the reader right after construction,
							// before any field is stored on it.
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
							instance = obj;
						}
						// Copies the raw bytes of the unrecognised field into the instance's
						// extension storage, so a later Write can emit them again through
						// AppendExtensionData.
						source.AppendExtensionData(instance);
					}
					continue;
					case 1: 
					{
						if (instance == null) {
							global::Lorsalio.Server.ArenaBattleFinished obj = new global::Lorsalio.Server.ArenaBattleFinished();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
							instance = obj;
						}
						// A null from ReadString leaves the field's current value in place instead
						// of overwriting it.
						string text = source.ReadString();
						if (text != null) {
							instance.arenaContestId = text;
						}
					}
					continue;
					case 2: 
					{
						if (instance == null) {
							global::Lorsalio.Server.ArenaBattleFinished obj = new global::Lorsalio.Server.ArenaBattleFinished();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
							instance = obj;
						}
						// A reused list already on the instance is appended to, not cleared, so
						// reading into an existing object adds to the entries it had.
						List<string> list = instance.battleLogIds;
						if (list == null) {
							list = new List<string>();
						}
						// Saves the field number so the loop below can tell whether the next
						// header repeats this same field.
						int num2 = source.FieldNumber;
						// TryReadFieldHeader consumes the next header only if it matches num2; for
						// field 2 "a", field 2 "b", then field 3, this loop reads two strings and
						// leaves the header of field 3 for the outer while.
						do {
							list.Add(source.ReadString());
						} while (source.TryReadFieldHeader(num2));
					}
					continue;
					case 3: 
					{
						if (instance == null) {
							global::Lorsalio.Server.ArenaBattleFinished arenaBattleFinished = new global::Lorsalio.Server.ArenaBattleFinished();
							global::ProtoBuf.ProtoReader.NoteObject(arenaBattleFinished, source);
							instance = arenaBattleFinished;
						}
						string text2 = source.ReadString();
						if (text2 != null) {
							instance.playerId = text2;
						}
					}
					continue;
					case 4: 
					{
						if (instance == null) {
							global::Lorsalio.Server.ArenaBattleFinished arenaBattleFinished = new global::Lorsalio.Server.ArenaBattleFinished();
							global::ProtoBuf.ProtoReader.NoteObject(arenaBattleFinished, source);
							instance = arenaBattleFinished;
						}
						// Unlike the string cases there is no null guard here, since ReadBoolean
						// returns a plain bool that is stored whatever its value.
						bool flag = source.ReadBoolean();
						instance.playerWon = flag;
					}
					continue;
				}
			}
			// An empty message never enters a case, so the instance is created here; the method
			// therefore does not return null, even for zero bytes of input.
			if (instance == null) {
				global::Lorsalio.Server.ArenaBattleFinished obj = new global::Lorsalio.Server.ArenaBattleFinished();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				instance = obj;
			}
			return instance;
		}
		/// <summary>
		/// Emits every field of a campaign definition in order 1 to 15; expects a non-null
		/// instance, since its type is checked before any field is read.
		/// </summary>
		private static void Write(Lorsalio.Server.ArenaCampaignDefinition instance, ProtoBuf.ProtoWriter dest) {
			// Only the exact type is accepted; a subclass instance throws here, because this
			// method knows only the fields of the base class and would drop the rest.
			if (instance.GetType() != typeof (global::Lorsalio.Server.ArenaCampaignDefinition)) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Lorsalio.Server.ArenaCampaignDefinition), instance.GetType());
			}
			string id = instance.id;
			// Both null and the empty string skip field 1 entirely, so a reader sees no id field
			// at all rather than an empty one.
			if (id != null) {
				if (!(id == "")) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(id, dest);
				}
			}
			List<string> stageIds = instance.stageIds;
			if (stageIds != null) {
				// Each string goes out as its own field 2 record with its own header, not as one
				// packed block, which is the form the reader's TryReadFieldHeader loop expects.
				List<string>.Enumerator enumerator = stageIds.GetEnumerator();
				try {
					while (enumerator.MoveNext()) {
						string current = enumerator.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.ProtoWriter.WriteString(current, dest);
					}
				}
				finally {
					((IDisposable) enumerator).Dispose();
				}
			}
			List<global::Lorsalio.Server.Prerequisite> prerequisites = instance.prerequisites;
			if (prerequisites != null) {
				List<global::Lorsalio.Server.Prerequisite>.Enumerator enumerator2 = prerequisites.GetEnumerator();
				try {
					while (enumerator2.MoveNext()) {
						global::Lorsalio.Server.Prerequisite current2 = enumerator2.Current;
						// Sub-messages use the length-delimited wire type; with field 3 and wire
						// type 2 the key is (3 << 3) | 2 = 26, one byte on the wire.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
						// StartSubItem opens a length-prefixed region for the nested message; the
						// token it returns must be handed back to EndSubItem to close the region.
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current2, dest);
						// Resolves to the Write overload for Prerequisite in this partial class,
						// so the nested fields are written inside the region just opened.
						Write(current2, dest);
						// Closes the region so that the length prefix covers exactly the bytes
						// written by the nested Write call.
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
				finally {
					((IDisposable) enumerator2).Dispose();
				}
			}
			List<global::Lorsalio.Server.Label> label = instance.label;
			if (label != null) {
				List<global::Lorsalio.Server.Label>.Enumerator enumerator3 = label.GetEnumerator();
				try {
					while (enumerator3.MoveNext()) {
						global::Lorsalio.Server.Label current3 = enumerator3.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(current3, dest);
						Write(current3, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
					}
				}
				finally {
					((IDisposable) enumerator3).Dispose();
				}
			}
			List<global::Lorsalio.Server.Image> image = instance.image;
			if (image != null) {
				List<global::Lorsalio.Server.Image>.Enumerator enumerator4 = image.GetEnumerator();
				try {
					while (enumerator4.MoveNext()) {
						global::Lorsalio.Server.Image current4 = enumerator4.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(current4, dest);
						Write(current4, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
					}
				}
				finally {
					((IDisposable) enumerator4).Dispose();
				}
			}
			// Fields 6 to 9 are written even when false or zero, so they occupy space on every
			// record unlike fields 10 to 12 below.
			bool spreadsheetData = instance.spreadsheetData;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(spreadsheetData, dest);
			int startTime = instance.startTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			// Written as a plain varint, so a negative startTime costs ten bytes, whereas the
			// SignedVariant fields in the contest writer zigzag-encode small negative values into
			// one byte.
			global::ProtoBuf.ProtoWriter.WriteInt32(startTime, dest);
			int endTime = instance.endTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(endTime, dest);
			bool active = instance.active;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(active, dest);
			// Fields 10 to 12 are written only when true; when one is false it is absent on the
			// wire, and the reader then leaves whatever value the new instance already holds.
			bool canEnter = instance.canEnter;
			if (canEnter) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteBoolean(canEnter, dest);
			}
			bool haveAttempted = instance.haveAttempted;
			if (haveAttempted) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteBoolean(haveAttempted, dest);
			}
			bool haveWon = instance.haveWon;
			if (haveWon) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteBoolean(haveWon, dest);
			}
			// sortOrder is written even when it is zero, so field 13 appears on every campaign
			// record.
			int sortOrder = instance.sortOrder;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(sortOrder, dest);
			List<global::Lorsalio.Server.ArenaModification> modifications = instance.modifications;
			if (modifications != null) {
				List<global::Lorsalio.Server.ArenaModification>.Enumerator enumerator5 = modifications.GetEnumerator();
				try {
					while (enumerator5.MoveNext()) {
						global::Lorsalio.Server.ArenaModification current5 = enumerator5.Current;
						// With field 14 the key is (14 << 3) | 2 = 114, still below 128 and so
						// still a single byte; field 15 gives 122.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem(current5, dest);
						Write(current5, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token4, dest);
					}
				}
				finally {
					((IDisposable) enumerator5).Dispose();
				}
			}
			List<global::Lorsalio.Server.ArenaRestriction> restrictions = instance.restrictions;
			if (restrictions != null) {
				List<global::Lorsalio.Server.ArenaRestriction>.Enumerator enumerator6 = restrictions.GetEnumerator();
				try {
					while (enumerator6.MoveNext()) {
						global::Lorsalio.Server.ArenaRestriction current6 = enumerator6.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoWriter.StartSubItem(current6, dest);
						Write(current6, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token5, dest);
					}
				}
				finally {
					((IDisposable) enumerator6).Dispose();
				}
			}
			// Unknown fields kept by an earlier Read are appended after all known fields, so a
			// message passed through unchanged keeps data this code does not understand.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
		}
		/// <summary>
		/// Mirrors the campaign definition writer: fields 1 to 15 each go to their own case, and a
		/// field that appears more than once is handled again by the same case.
		/// </summary>
		private static Lorsalio.Server.ArenaCampaignDefinition Read(Lorsalio.Server.ArenaCampaignDefinition instance, ProtoBuf.ProtoReader source) {
			int num;
			// Loops until the reader reports no further header in the current message or sub-item.
			while ((num = source.ReadFieldHeader()) > 0) {
				switch (num) {
					default: {
						if (instance == null) {
							global::Lorsalio.Server.ArenaCampaignDefinition obj = new global::Lorsalio.Server.ArenaCampaignDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
							instance = obj;
						}
						// Unknown field numbers here are kept as extension data, the same as in
						// the battle-finished reader.
						source.AppendExtensionData(instance);
					}
					continue;
					case 1: 
					{
						if (instance == null) {
							global::Lorsalio.Server.ArenaCampaignDefinition obj = new global::Lorsalio.Server.ArenaCampaignDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
							instance = obj;
						}
						// A repeated field 1 replaces the id read earlier, so the last non-null
						// value wins.
						string text = source.ReadString();
						if (text != null) {
							instance.id = text;
						}
					}
					continue;
					case 2: 
					{
						if (instance == null) {
							global::Lorsalio.Server.ArenaCampaignDefinition obj = new global::Lorsalio.Server.ArenaCampaignDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
							instance = obj;
						}
						List<string> list = instance.stageIds;
						if (list == null) {
							list = new List<string>();
						}
						// The loop below keeps reading while the next header is also field 2, so
						// consecutive stage ids are taken in one pass through this case.
						int num2 = source.FieldNumber;
						do {
							list.Add(source.ReadString());
						} while (source.TryReadFieldHeader(num2));
					}
					continue;
					case 3: 
					{
						if (instance == null) {
							global::Lorsalio.Server.ArenaCampaignDefinition arenaCampaignDefinition = new global::Lorsalio.Server.ArenaCampaignDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(arenaCampaignDefinition, source);
							instance = arenaCampaignDefinition;
						}
						List<global::Lorsalio.Server.Prerequisite> list2 = instance.prerequisites;
						if (list2 == null) {
							list2 = new List<global::Lorsalio.Server.Prerequisite>();
						}
						int num2 = source.FieldNumber;
						do {
							List<Lorsalio.Server.Prerequisite> list3 = list2;
							// Each element is read inside its own sub-item: StartSubItem limits
							// the reader to the element's length prefix, and EndSubItem returns to
							// the outer message.
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							// Passing null makes the nested reader build a fresh Prerequisite for
							// every element, so no element reuses a previous one.
							Lorsalio.Server.Prerequisite item = Read((Lorsalio.Server.Prerequisite) null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
							// The element is added only after EndSubItem, once the whole nested
							// message has been consumed.
							list3.Add(item);
						} while (source.TryReadFieldHeader(num2));
					}
					continue;
					case 4: 
					{
						if (instance == null) {
							global::Lorsalio.Server.ArenaCampaignDefinition arenaCampaignDefinition = new global::Lorsalio.Server.ArenaCampaignDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(arenaCampaignDefinition, source);
							instance = arenaCampaignDefinition;
						}
						List<global::Lorsalio.Server.Label> list4 = instance.label;
						if (list4 == null) {
							list4 = new List<global::Lorsalio.Server.Label>();
						}
						int num2 = source.FieldNumber;
						do {
							List<Lorsalio.Server.Label> list5 = list4;
							global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
							Lorsalio.Server.Label item2 = Read((Lorsalio.Server.Label) null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
							list5.Add(item2);
						} while (source.TryReadFieldHeader(num2));
					}
					continue;
					case 5: 
					{
						if (instance == null) {
							global::Lorsalio.Server.ArenaCampaignDefinition arenaCampaignDefinition = new global::Lorsalio.Server.ArenaCampaignDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(arenaCampaignDefinition, source);
							instance = arenaCampaignDefinition;
						}
						List<global::Lorsalio.Server.Image> list6 = instance.image;
						if (list6 == null) {
							list6 = new List<global::Lorsalio.Server.Image>();
						}
						int num2 = source.FieldNumber;
						do {
							List<Lorsalio.Server.Image> list7 = list6;
							global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
							Lorsalio.Server.Image item3 = Read((Lorsalio.Server.Image) null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token3, source);
							list7.Add(item3);
						} while (source.TryReadFieldHeader(num2));
					}
					continue;
					case 6: 
					{
						if (instance == null) {
							global::Lorsalio.Server.ArenaCampaignDefinition arenaCampaignDefinition = new global::Lorsalio.Server.ArenaCampaignDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(arenaCampaignDefinition, source);
							instance = arenaCampaignDefinition;
						}
						// A plain bool with no guard, so a repeated field 6 leaves the last value
						// read.
						bool spreadsheetData = source.ReadBoolean();
						instance.spreadsheetData = spreadsheetData;
					}
					continue;
					case 7: 
					{
						if (instance == null) {
							global::Lorsalio.Server.ArenaCampaignDefinition arenaCampaignDefinition = new global::Lorsalio.Server.ArenaCampaignDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(arenaCampaignDefinition, source);
							instance = arenaCampaignDefinition;
						}
						// Read as a plain varint, matching the Variant wire type the writer uses
						// for field 7.
						int startTime = source.ReadInt32();
						instance.startTime = startTime;
					}
					continue;
					case 8: 
					{
						if (instance == null) {
							global::Lorsalio.Server.ArenaCampaignDefinition arenaCampaignDefinition = new global::Lorsalio.Server.ArenaCampaignDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(arenaCampaignDefinition, source);
							instance = arenaCampaignDefinition;
						}
						int endTime = source.ReadInt32();
						instance.endTime = endTime;
					}
					continue;
					case 9: 
					{
						if (instance == null) {
							global::Lorsalio.Server.ArenaCampaignDefinition arenaCampaignDefinition = new global::Lorsalio.Server.ArenaCampaignDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(arenaCampaignDefinition, source);
							instance = arenaCampaignDefinition;
						}
						bool active = source.ReadBoolean();
						instance.active = active;
					}
					continue;
					case 10: 
					{
						if (instance == null) {
							global::Lorsalio.Server.ArenaCampaignDefinition arenaCampaignDefinition = new global::Lorsalio.Server.ArenaCampaignDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(arenaCampaignDefinition, source);
							instance = arenaCampaignDefinition;
						}
						// canEnter is written only when true, so this case runs only when the
						// sender's value was true.
						bool canEnter = source.ReadBoolean();
						instance.canEnter = canEnter;
					}
					continue;
					case 11: 
					{
						if (instance == null) {
							global::Lorsalio.Server.ArenaCampaignDefinition arenaCampaignDefinition = new global::Lorsalio.Server.ArenaCampaignDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(arenaCampaignDefinition, source);
							instance = arenaCampaignDefinition;
						}
						bool haveAttempted = source.ReadBoolean();
						instance.haveAttempted = haveAttempted;
					}
					continue;
					case 12: 
					{
						if (instance == null) {
							global::Lorsalio.Server.ArenaCampaignDefinition arenaCampaignDefinition = new global::Lorsalio.Server.ArenaCampaignDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(arenaCampaignDefinition, source);
							instance = arenaCampaignDefinition;
						}
						bool haveWon = source.ReadBoolean();
						instance.haveWon = haveWon;
					}
					continue;
					case 13: 
					{
						if (instance == null) {
							global::Lorsalio.Server.ArenaCampaignDefinition arenaCampaignDefinition = new global::Lorsalio.Server.ArenaCampaignDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(arenaCampaignDefinition, source);
							instance = arenaCampaignDefinition;
						}
						// sortOrder is read as a plain varint, the same form the writer uses for
						// field 13.
						int sortOrder = source.ReadInt32();
						instance.sortOrder = sortOrder;
					}
					continue;
					case 14: 
					{
						if (instance == null) {
							global::Lorsalio.Server.ArenaCampaignDefinition arenaCampaignDefinition = new global::Lorsalio.Server.ArenaCampaignDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(arenaCampaignDefinition, source);
							instance = arenaCampaignDefinition;
						}
						List<global::Lorsalio.Server.ArenaModification> list8 = instance.modifications;
						if (list8 == null) {
							list8 = new List<global::Lorsalio.Server.ArenaModification>();
						}
						int num2 = source.FieldNumber;
						do {
							List<Lorsalio.Server.ArenaModification> list9 = list8;
							global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
							// Dispatches to the ArenaModification reader with null, creating a new
							// element for each repeated field 14 record.
							Lorsalio.Server.ArenaModification item4 = Read((Lorsalio.Server.ArenaModification) null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token4, source);
							list9.Add(item4);
						} while (source.TryReadFieldHeader(num2));
					}
					continue;
					case 15: 
					{
						if (instance == null) {
							global::Lorsalio.Server.ArenaCampaignDefinition arenaCampaignDefinition = new global::Lorsalio.Server.ArenaCampaignDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(arenaCampaignDefinition, source);
							instance = arenaCampaignDefinition;
						}
						List<global::Lorsalio.Server.ArenaRestriction> list10 = instance.restrictions;
						if (list10 == null) {
							list10 = new List<global::Lorsalio.Server.ArenaRestriction>();
						}
						int num2 = source.FieldNumber;
						do {
							List<Lorsalio.Server.ArenaRestriction> list11 = list10;
							global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
							Lorsalio.Server.ArenaRestriction item5 = Read((Lorsalio.Server.ArenaRestriction) null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token5, source);
							list11.Add(item5);
						} while (source.TryReadFieldHeader(num2));
					}
					continue;
				}
			}
			// A message with no fields still yields a new, registered campaign definition rather
			// than null.
			if (instance == null) {
				global::Lorsalio.Server.ArenaCampaignDefinition obj = new global::Lorsalio.Server.ArenaCampaignDefinition();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				instance = obj;
			}
			return instance;
		}
		/// <summary>
		/// Writes the campaign list as repeated field 1, each campaign nested as a length-prefixed
		/// sub-message; the exact-type check below applies to the same rule as the other writers.
		/// </summary>
		private static void Write(Lorsalio.Server.ArenaCampaignsResult instance, ProtoBuf.ProtoWriter dest) {
			if (instance.GetType() != typeof (global::Lorsalio.Server.ArenaCampaignsResult)) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Lorsalio.Server.ArenaCampaignsResult), instance.GetType());
			}
			List<global::Lorsalio.Server.ArenaCampaignDefinition> arenaCampaigns = instance.arenaCampaigns;
			if (arenaCampaigns != null) {
				List<global::Lorsalio.Server.ArenaCampaignDefinition>.Enumerator enumerator = arenaCampaigns.GetEnumerator();
				try {
					while (enumerator.MoveNext()) {
						global::Lorsalio.Server.ArenaCampaignDefinition current = enumerator.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
						// Calls the campaign definition writer above, which performs its own
						// exact-type check on each element and throws if one fails it.
						Write(current, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
				finally {
					((IDisposable) enumerator).Dispose();
				}
			}
			// Extension data from an earlier Read goes out after the campaign list.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
		}
		/// <summary>
		/// Collects repeated field 1 into campaign definitions and keeps every other field number
		/// as extension data.
		/// </summary>
		private static Lorsalio.Server.ArenaCampaignsResult Read(Lorsalio.Server.ArenaCampaignsResult instance, ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0) {
				switch (num) {
					default: {
						if (instance == null) {
							global::Lorsalio.Server.ArenaCampaignsResult obj = new global::Lorsalio.Server.ArenaCampaignsResult();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
							instance = obj;
						}
						source.AppendExtensionData(instance);
					}
					continue;
					case 1: 
					{
						if (instance == null) {
							global::Lorsalio.Server.ArenaCampaignsResult arenaCampaignsResult = new global::Lorsalio.Server.ArenaCampaignsResult();
							global::ProtoBuf.ProtoReader.NoteObject(arenaCampaignsResult, source);
							instance = arenaCampaignsResult;
						}
						List<global::Lorsalio.Server.ArenaCampaignDefinition> list = instance.arenaCampaigns;
						if (list == null) {
							list = new List<global::Lorsalio.Server.ArenaCampaignDefinition>();
						}
						int num2 = source.FieldNumber;
						do {
							List<Lorsalio.Server.ArenaCampaignDefinition> list2 = list;
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							// Each nested campaign is read into a new object by the campaign
							// definition reader, limited to its sub-item length.
							Lorsalio.Server.ArenaCampaignDefinition item = Read((Lorsalio.Server.ArenaCampaignDefinition) null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
							list2.Add(item);
						} while (source.TryReadFieldHeader(num2));
					}
					continue;
				}
			}
			// Zero fields read still give a non-null result object.
			if (instance == null) {
				global::Lorsalio.Server.ArenaCampaignsResult obj = new global::Lorsalio.Server.ArenaCampaignsResult();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				instance = obj;
			}
			return instance;
		}
		/// <summary>
		/// Emits a contest definition in order 1 to 12; like the other writers it expects a
		/// non-null instance whose exact type matches.
		/// </summary>
		private static void Write(Lorsalio.Server.ArenaContestDefinition instance, ProtoBuf.ProtoWriter dest) {
			if (instance.GetType() != typeof (global::Lorsalio.Server.ArenaContestDefinition)) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Lorsalio.Server.ArenaContestDefinition), instance.GetType());
			}
			string id = instance.id;
			if (id != null) {
				// The id is skipped when null or empty, so field 1 may be absent on the wire.
				if (!(id == "")) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(id, dest);
				}
			}
			int option = instance.type;
			// SignedVariant applies zigzag encoding, which maps 0, -1, 1, -2 to 0, 1, 2, 3, so
			// small negative values stay one byte instead of ten.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(option, dest);
			int squadIds = instance.npcSquads;
			// Uses the same zigzag encoding as field 2 and is written even when zero.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(squadIds, dest);
			List<global::Lorsalio.Server.Label> label = instance.label;
			if (label != null) {
				List<global::Lorsalio.Server.Label>.Enumerator enumerator = label.GetEnumerator();
				try {
					while (enumerator.MoveNext()) {
						global::Lorsalio.Server.Label current = enumerator.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
						Write(current, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
				finally {
					((IDisposable) enumerator).Dispose();
				}
			}
			List<global::Lorsalio.Server.Image> image = instance.image;
			if (image != null) {
				List<global::Lorsalio.Server.Image>.Enumerator enumerator2 = image.GetEnumerator();
				try {
					while (enumerator2.MoveNext()) {
						global::Lorsalio.Server.Image current2 = enumerator2.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(current2, dest);
						Write(current2, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
					}
				}
				finally {
					((IDisposable) enumerator2).Dispose();
				}
			}
			// spreadsheetData is written even when false, unlike the three flags that follow.
			bool spreadsheetData = instance.spreadsheetData;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(spreadsheetData, dest);
			bool haveAttempted = instance.haveAttempted;
			// Fields 7 and 8 are written only when true, so a false value is absent from the
			// output.
			if (haveAttempted) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteBoolean(haveAttempted, dest);
			}
			bool haveWon = instance.haveWon;
			if (haveWon) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteBoolean(haveWon, dest);
			}
			// Each loot entry is written as its own length-delimited field 9 record through the
			// ArenaContestLoot writer.
			List<global::Lorsalio.Server.ArenaContestLoot> loot = instance.loot;
			if (loot != null) {
				List<global::Lorsalio.Server.ArenaContestLoot>.Enumerator enumerator3 = loot.GetEnumerator();
				try {
					while (enumerator3.MoveNext()) {
						global::Lorsalio.Server.ArenaContestLoot current3 = enumerator3.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(current3, dest);
						Write(current3, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
					}
				}
				finally {
					((IDisposable) enumerator3).Dispose();
				}
			}
			// Field 10 follows the same rule as 7 and 8: it is written only when true.
			bool haveClaimedLoot = instance.haveClaimedLoot;
			if (haveClaimedLoot) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteBoolean(haveClaimedLoot, dest);
			}
			List<string> battleLogIds = instance.battleLogIds;
			if (battleLogIds != null) {
				List<string>.Enumerator enumerator4 = battleLogIds.GetEnumerator();
				try {
					while (enumerator4.MoveNext()) {
						string current4 = enumerator4.Current;
						// Each battle log id is its own field 11 record, not a packed block.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.ProtoWriter.WriteString(current4, dest);
					}
				}
				finally {
					((IDisposable) enumerator4).Dispose();
				}
			}
			// sortOrder is a plain varint and is written even when zero.
			int sortOrder = instance.sortOrder;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(sortOrder, dest);
			// Any extension data stored on the instance is appended last, after field 12.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
		}
	}
}
