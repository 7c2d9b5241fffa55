/*
 * Serializes a group of server message types to and from the protocol buffers wire format through
 * protobuf-net's ProtoWriter and ProtoReader, as static overloads on the ServerSerializer type
 * model. Write overloads emit fields by number. Each nested message becomes a length-delimited
 * sub-item filled by a recursive call to the matching Write overload, and any unknown fields kept
 * on the object are appended at the end. Read overloads loop over field headers until the reader
 * reports the end of the current message, create the target on the first field, and recurse into
 * the nested type's Read overload between StartSubItem and EndSubItem. Unrecognized field numbers
 * are stored as extension data, so a Read followed by a Write carries them through.
 */
#pragma warning disable CS 1591
#pragma warning disable CS 0693
#pragma warning disable SA1403
#pragma warning disable SA1649
#pragma warning disable SA1600
#pragma warning disable SA1202
#pragma warning disable SA1516
#pragma warning disable SA1201
#pragma warning disable SA1000
#pragma warning disable SA1028
#pragma warning disable SA1502
#pragma warning disable SA1649
#pragma warning disable SA1505
#pragma warning disable SA1121

using System;

namespace Lorsalio
{
	public sealed partial class ServerSerializer : ProtoBuf.Meta.TypeModel
	{
		private static void Write(global::Lorsalio.Server.ToastLogRequest obj, ProtoBuf.ProtoWriter writer)
		{
			// The check compares exact runtime types, so an instance of a class derived from
			// ToastLogRequest is rejected with an exception instead of being written with this
			// field layout.
			if (obj.GetType() != typeof(global::Lorsalio.Server.ToastLogRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ToastLogRequest), obj.GetType());
			// start and count are written with their headers even when zero, so they always appear
			// on the wire; for example start 0 becomes header byte 0x08, which is (1 << 3) | 0,
			// followed by 0x00.
			var __field__start = obj.start;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(__field__start, writer);
			var __field__count = obj.count;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(__field__count, writer);
			var __field__category = obj.category;
			// category is skipped when it is zero, so a reader sees no field 3 and keeps whatever
			// value its object already holds.
			if(__field__category != default)
			{
				// SignedVariant uses zigzag encoding, which keeps small negative numbers short: -1
				// is sent as 1 and 1 as 2, where a plain varint would spend ten bytes on -1.
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(__field__category, writer);
			}
			// Unknown fields captured during an earlier Read are written back after the known
			// ones.
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// obj may be null or an existing instance to merge into; fields present on the wire
		/// overwrite the matching members, and absent ones are left untouched.
		/// </summary>
		private static global::Lorsalio.Server.ToastLogRequest Read(global::Lorsalio.Server.ToastLogRequest obj, ProtoBuf.ProtoReader reader)
		{
			int num;
			// ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item,
			// which ends the loop; each header selects a case by its field number.
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
				// The object is created on the first field seen and registered with the reader
				// through NoteObject, so an incoming null becomes an instance only once data
				// arrives.
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ToastLogRequest(), reader);
				obj.start = reader.ReadInt32();
				break;
				case 2:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ToastLogRequest(), reader);
				obj.count = reader.ReadInt32();
				break;
				case 3:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ToastLogRequest(), reader);
				// Hint switches the reader to zigzag decoding for this field, matching the
				// SignedVariant header the Write side uses for category.
				reader.Hint(ProtoBuf.WireType.SignedVariant);
				obj.category = reader.ReadInt32();
				break;
				default:
				// Any field number other than 1 to 3 is kept as extension data on the object
				// instead of being dropped, so a later Write can emit it again.
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ToastLogRequest(), reader);
				reader.AppendExtensionData(obj);
				break;
			}
			// A message with no fields still returns a fresh instance rather than null.
			if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ToastLogRequest(), reader);
			return obj;
		}
		/// <summary>
		/// Uses the same start and count layout as ToastLogRequest, but field 3 here is a repeated
		/// list written as one plain varint per element.
		/// </summary>
		private static void Write(global::Lorsalio.Server.ToastLogRequestFiltered obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(global::Lorsalio.Server.ToastLogRequestFiltered)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ToastLogRequestFiltered), obj.GetType());
			var __field__start = obj.start;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(__field__start, writer);
			var __field__count = obj.count;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(__field__count, writer);
			var list = obj.filterCategory;
			// A null list writes nothing for field 3; a list holding 4 and 7 writes two entries,
			// each with header byte 0x18 followed by its own value.
			if(list != null)
			foreach(var item in list)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(item, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Fields 1 and 2 follow the ToastLogRequest Read pattern; only the repeated field 3
		/// differs.
		/// </summary>
		private static global::Lorsalio.Server.ToastLogRequestFiltered Read(global::Lorsalio.Server.ToastLogRequestFiltered obj, ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ToastLogRequestFiltered(), reader);
				obj.start = reader.ReadInt32();
				break;
				case 2:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ToastLogRequestFiltered(), reader);
				obj.count = reader.ReadInt32();
				break;
				case 3:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ToastLogRequestFiltered(), reader);
				// Elements are appended to an existing filterCategory list when the object already
				// has one, so a merge read adds to earlier entries rather than replacing them.
				var list = obj.filterCategory ?? new System.Collections.Generic.List<int>();
				// Both repeated encodings are accepted: a varint wire type means one header per
				// element, while the String wire type means a packed block of varints inside a
				// single length prefix.
				if (reader.WireType != ProtoBuf.WireType.String)
				{
					// TryReadFieldHeader consumes the next header only when it carries the same
					// field number, so a run of consecutive field 3 entries is read in this one
					// pass; an entry that appears later, after other fields, comes back through
					// case 3.
					var fieldNumber = reader.FieldNumber;
					do { list.Add(reader.ReadInt32()); }
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					// In the packed form HasSubValue keeps returning true until the block's length
					// prefix is used up, and EndSubItem then returns the reader to the enclosing
					// message.
					var token = ProtoBuf.ProtoReader.StartSubItem(reader);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) { list.Add(reader.ReadInt32()); }
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
				}
				break;
				default:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ToastLogRequestFiltered(), reader);
				reader.AppendExtensionData(obj);
				break;
			}
			if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ToastLogRequestFiltered(), reader);
			return obj;
		}
		/// <summary>
		/// totalRecords is written alongside start and count even when zero, followed by one
		/// length-delimited field 4 entry per record.
		/// </summary>
		private static void Write(global::Lorsalio.Server.ToastLogResult obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(global::Lorsalio.Server.ToastLogResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ToastLogResult), obj.GetType());
			var __field__start = obj.start;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(__field__start, writer);
			var __field__count = obj.count;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(__field__count, writer);
			var __field__totalRecords = obj.totalRecords;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			// The field 3 varint header is byte 0x18, then the value; a totalRecords of 300
			// follows as the two bytes 0xAC 0x02.
			ProtoBuf.ProtoWriter.WriteInt32(__field__totalRecords, writer);
			var list = obj.records;
			if(list != null)
			foreach(var item in list)
			{
				// The header byte for field 4 with the String wire type is 0x22, which is (4 << 3)
				// | 2.
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				// StartSubItem and EndSubItem frame the nested record with its length prefix, and
				// the recursive Write resolves to the ToastRecord overload by the item's static
				// type.
				var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Reads start, count and totalRecords as plain varints and collects records from field 4.
		/// </summary>
		private static global::Lorsalio.Server.ToastLogResult Read(global::Lorsalio.Server.ToastLogResult obj, ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ToastLogResult(), reader);
				obj.start = reader.ReadInt32();
				break;
				case 2:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ToastLogResult(), reader);
				obj.count = reader.ReadInt32();
				break;
				case 3:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ToastLogResult(), reader);
				obj.totalRecords = reader.ReadInt32();
				break;
				case 4:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ToastLogResult(), reader);
				var list = obj.records ?? new System.Collections.Generic.List<global::Lorsalio.Server.ToastRecord>();
				{
					var fieldNumber = reader.FieldNumber;
					// Each record is read inside its own sub-item, starting from null so the
					// ToastRecord overload builds a new instance; consecutive field 4 headers are
					// consumed in the same loop, as with the integer list above.
					do { var token = ProtoBuf.ProtoReader.StartSubItem(reader);
						list.Add(Read((global::Lorsalio.Server.ToastRecord) null, reader));
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				break;
				default:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ToastLogResult(), reader);
				reader.AppendExtensionData(obj);
				break;
			}
			if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ToastLogResult(), reader);
			return obj;
		}
		private static void Write(global::Lorsalio.Server.ToastRecord obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(global::Lorsalio.Server.ToastRecord)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ToastRecord), obj.GetType());
			var __field__toast = obj.toast;
			// A null toast writes no field 1, while timestamp is always written.
			if(__field__toast != null)
			{
				// Header 0x0A is (1 << 3) | 2 and marks a length-delimited nested toast.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				var token = ProtoBuf.ProtoWriter.StartSubItem(__field__toast, writer);
				Write(__field__toast, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			var __field__timestamp = obj.timestamp;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			// The field 2 varint header is 0x10, and the value is encoded as a 64-bit varint.
			ProtoBuf.ProtoWriter.WriteInt64(__field__timestamp, writer);
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		private static global::Lorsalio.Server.ToastRecord Read(global::Lorsalio.Server.ToastRecord obj, ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ToastRecord(), reader);
				// The existing toast, if any, is passed in so the nested message merges into it;
				// the member is reassigned only when the nested Read returns a non-null object.
				var _toast = obj.toast;
				var token = ProtoBuf.ProtoReader.StartSubItem(reader);
				var __read_toast = Read(_toast, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				if(__read_toast != null) obj.toast = __read_toast;
				break;
				case 2:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ToastRecord(), reader);
				// Reads timestamp as Int64, matching the WriteInt64 on the Write side.
				obj.timestamp = reader.ReadInt64();
				break;
				default:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ToastRecord(), reader);
				reader.AppendExtensionData(obj);
				break;
			}
			if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.ToastRecord(), reader);
			return obj;
		}
		private static void Write(global::Lorsalio.Server.TopAlliancesRequest obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(global::Lorsalio.Server.TopAlliancesRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.TopAlliancesRequest), obj.GetType());
			// filterRecommended is written only when true, as field 1 with value 1, so false and
			// absent look the same to a reader.
			var __field__filterRecommended = obj.filterRecommended;
			if(__field__filterRecommended != default)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteBoolean(__field__filterRecommended, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		private static global::Lorsalio.Server.TopAlliancesRequest Read(global::Lorsalio.Server.TopAlliancesRequest obj, ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.TopAlliancesRequest(), reader);
				obj.filterRecommended = reader.ReadBoolean();
				break;
				default:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.TopAlliancesRequest(), reader);
				reader.AppendExtensionData(obj);
				break;
			}
			if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.TopAlliancesRequest(), reader);
			return obj;
		}
		private static void Write(global::Lorsalio.Server.TopAlliancesResult obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(global::Lorsalio.Server.TopAlliancesResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.TopAlliancesResult), obj.GetType());
			// Each alliance is written as its own field 1 sub-item through the nested type's Write
			// overload.
			var list = obj.alliances;
			if(list != null)
			foreach(var item in list)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			var __field__filtered = obj.filtered;
			// filtered follows the same rule: false is left off the wire.
			if(__field__filtered != default)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteBoolean(__field__filtered, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		private static global::Lorsalio.Server.TopAlliancesResult Read(global::Lorsalio.Server.TopAlliancesResult obj, ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.TopAlliancesResult(), reader);
				// Alliance entries are read one sub-item at a time through the AllianceDefinition
				// overload, with the same pattern as records in ToastLogResult.
				var list = obj.alliances ?? new System.Collections.Generic.List<global::Lorsalio.Server.AllianceDefinition>();
				{
					var fieldNumber = reader.FieldNumber;
					do { var token = ProtoBuf.ProtoReader.StartSubItem(reader);
						list.Add(Read((global::Lorsalio.Server.AllianceDefinition) null, reader));
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				break;
				case 2:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.TopAlliancesResult(), reader);
				obj.filtered = reader.ReadBoolean();
				break;
				default:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.TopAlliancesResult(), reader);
				reader.AppendExtensionData(obj);
				break;
			}
			if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.TopAlliancesResult(), reader);
			return obj;
		}
		private static void Write(global::Lorsalio.Server.TroopProductionCost obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(global::Lorsalio.Server.TroopProductionCost)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.TroopProductionCost), obj.GetType());
			var __field__race = obj.race;
			// race is always written, zigzag-encoded, even when zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(__field__race, writer);
			var list = obj.cost;
			if(list != null)
			foreach(var item in list)
			{
				// The cost entries are written between race and maxTroops, keeping field-number
				// order 1, 2, 5.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			var __field__maxTroops = obj.maxTroops;
			// maxTroops uses field number 5; no case reads 3 or 4, so fields with those numbers
			// fall to the default branch and are kept as extension data.
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(__field__maxTroops, writer);
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		private static global::Lorsalio.Server.TroopProductionCost Read(global::Lorsalio.Server.TroopProductionCost obj, ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.TroopProductionCost(), reader);
				// This must stay paired with the SignedVariant header on the write side; without
				// the hint, a race of -1, sent as zigzag 1, would come back as 1.
				reader.Hint(ProtoBuf.WireType.SignedVariant);
				obj.race = reader.ReadInt32();
				break;
				case 2:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.TroopProductionCost(), reader);
				var list = obj.cost ?? new System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount>();
				{
					var fieldNumber = reader.FieldNumber;
					do { var token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// Each ResourceAmount is built fresh inside its own sub-item before being
						// added.
						list.Add(Read((global::Lorsalio.Server.ResourceAmount) null, reader));
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				break;
				case 5:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.TroopProductionCost(), reader);
				obj.maxTroops = reader.ReadInt32();
				break;
				default:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.TroopProductionCost(), reader);
				reader.AppendExtensionData(obj);
				break;
			}
			if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.TroopProductionCost(), reader);
			return obj;
		}
		private static void Write(global::Lorsalio.Server.UpdateArkDeployment obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(global::Lorsalio.Server.UpdateArkDeployment)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.UpdateArkDeployment), obj.GetType());
			// Each deployment is written as its own field 1 sub-item; a null or empty list writes
			// no field 1 at all, and Read then leaves deployments as it found it.
			var list = obj.deployments;
			if(list != null)
			foreach(var item in list)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Collects ArkDeploymentInfo entries from consecutive field 1 sub-items and preserves
		/// everything else as extension data.
		/// </summary>
		private static global::Lorsalio.Server.UpdateArkDeployment Read(global::Lorsalio.Server.UpdateArkDeployment obj, ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.UpdateArkDeployment(), reader);
				var list = obj.deployments ?? new System.Collections.Generic.List<global::Lorsalio.Server.ArkDeploymentInfo>();
				{
					var fieldNumber = reader.FieldNumber;
					do { var token = ProtoBuf.ProtoReader.StartSubItem(reader);
						list.Add(Read((global::Lorsalio.Server.ArkDeploymentInfo) null, reader));
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				break;
				default:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.UpdateArkDeployment(), reader);
				reader.AppendExtensionData(obj);
				break;
			}
			if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.UpdateArkDeployment(), reader);
			return obj;
		}
		private static void Write(global::Lorsalio.Server.UpdateBaseStates obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(global::Lorsalio.Server.UpdateBaseStates)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.UpdateBaseStates), obj.GetType());
			var list = obj.bases;
			if(list != null)
			foreach(var item in list)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			// refreshAll is written even when false, unlike the conditional booleans above, so the
			// field is present in every encoded UpdateBaseStates.
			var __field__refreshAll = obj.refreshAll;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(__field__refreshAll, writer);
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		private static global::Lorsalio.Server.UpdateBaseStates Read(global::Lorsalio.Server.UpdateBaseStates obj, ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			switch (num)
			{
				case 1:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.UpdateBaseStates(), reader);
				// Bases are read one Base sub-item at a time, with consecutive field 1 headers
				// taken in a single pass.
				var list = obj.bases ?? new System.Collections.Generic.List<global::Lorsalio.Server.Base>();
				{
					var fieldNumber = reader.FieldNumber;
					do { var token = ProtoBuf.ProtoReader.StartSubItem(reader);
						list.Add(Read((global::Lorsalio.Server.Base) null, reader));
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				break;
				case 2:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.UpdateBaseStates(), reader);
				// Field 2 may arrive before or after the bases, since the loop dispatches on field
				// number rather than position.
				obj.refreshAll = reader.ReadBoolean();
				break;
				default:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.UpdateBaseStates(), reader);
				reader.AppendExtensionData(obj);
				break;
			}
			if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.UpdateBaseStates(), reader);
			return obj;
		}
		private static void Write(global::Lorsalio.Server.UpdateBookmarkState obj, ProtoBuf.ProtoWriter writer)
		{
			if (obj.GetType() != typeof(global::Lorsalio.Server.UpdateBookmarkState)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.UpdateBookmarkState), obj.GetType());
			// bookmarks go out as nested sub-items under field 1 and removedBookmarks as plain
			// strings under field 2, both repeated with one header per element.
			var list = obj.bookmarks;
			if(list != null)
			foreach(var item in list)
			{
				// Header byte 0x0A comes first, then each bookmark's own fields inside its length
				// prefix.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			var list_removedBookmarks = obj.removedBookmarks;
			if(list_removedBookmarks != null)
			foreach(var item in list_removedBookmarks)
			{
				// Header byte 0x12 marks field 2 as length-delimited, and WriteString writes the
				// text UTF-8 encoded after its byte length.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(item, writer);
			}
			// Unknown fields kept on the object follow the bookmark data, as in the other Write
			// overloads.
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

	}
}
#pragma warning restore CS 1591
#pragma warning restore CS 0693
#pragma warning restore SA1403
#pragma warning restore SA1649
#pragma warning restore SA1600
#pragma warning restore SA1516
#pragma warning restore SA1201
#pragma warning restore SA1000
#pragma warning restore SA1028
#pragma warning restore SA1502
#pragma warning restore SA1649
#pragma warning restore SA1505
#pragma warning restore SA1121
