/*
 * Converts several server message types to and from the protobuf wire format through
 * protobuf-net's ProtoReader and ProtoWriter, as overloads of Read and Write on one partial
 * TypeModel. Each Write emits its fields in number order with a fixed wire type, and the matching
 * Read switches on the field number and decodes with the same wire type, so the two halves of a
 * pair must change together. Nested messages recurse into the overload for their own type between
 * StartSubItem and EndSubItem, which frame the inner bytes. Unknown fields are stored as extension
 * data on read and emitted again on write, so messages keep fields this code does not handle.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace Lorsalio 
{
public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
{
/// <summary>
/// Reads fields until ReadFieldHeader returns 0, which happens at the end of the stream or of the
/// enclosing sub-item. The object is created only when the first field arrives, and is registered
/// with NoteObject before any member is set. A message with no fields still yields a new empty
/// object at the end, so the result is never null. When an existing obj is passed in, scalar fields
/// that appear overwrite its values and absent ones are left as they were.
/// </summary>
private static global::Lorsalio.Server.CraftingRecipeDefinition Read(global::Lorsalio.Server.CraftingRecipeDefinition obj, ProtoReader reader)
		{
			
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch (fieldNumber) {
					case 1: {
						// Every case repeats this lazy creation because fields may arrive in any
						// order, and any of them can be the first one read.
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CraftingRecipeDefinition();
							// Registers the new instance with the reader as soon as it exists,
							// before any field is read into it.
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						// Variant makes the following ReadInt32 take the plain varint as it is.
						// A zigzag hint would decode the same bytes to a different number.
						reader.Hint(global::ProtoBuf.WireType.Variant);
						var val = reader.ReadInt32();
						obj.resourceType = val;
						break;
					}
					case 2: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CraftingRecipeDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						// A repeated int field that accepts two encodings: a run of separate
						// varint entries, each with its own header, or one length-delimited packed
						// block.
						var instVal = obj.output;
						if (instVal == null) instVal = new System.Collections.Generic.List<int>();
						// A String wire type on a repeated scalar marks the packed form; any other
						// wire type means the header just read belongs to the first single
						// element.
						if (reader.WireType != global::ProtoBuf.WireType.String) {
							// TryReadFieldHeader consumes the next header only while it carries
							// this same field number. A different header is left for the outer
							// loop, so fields that come between runs of this one still reach their
							// own case.
							int repeatedField = reader.FieldNumber;
							do  {
								reader.Hint(global::ProtoBuf.WireType.Variant);
								instVal.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(repeatedField));
						}
						else
						{
							// StartSubItem reads the length prefix and limits the reader to that
							// many bytes until EndSubItem is called with the returned token.
							var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// The wire type given here must match how each element in the block is
							// encoded. Here it is a plain varint, like the unpacked branch of this field.
							while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
								reader.Hint(global::ProtoBuf.WireType.Variant);
								instVal.Add(reader.ReadInt32());
							}
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}
						break;
					}
					case 3: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CraftingRecipeDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						// Elements are zigzag varints: a stored 5 decodes to -3, and a stored 4
						// decodes to 2. Any writer for this field must therefore use SignedVariant
						// as well.
						var instVal = obj.amount;
						if (instVal == null) instVal = new System.Collections.Generic.List<int>();
						if (reader.WireType != global::ProtoBuf.WireType.String) {
							int repeatedField = reader.FieldNumber;
							do  {
								reader.Hint(global::ProtoBuf.WireType.SignedVariant);
								instVal.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(repeatedField));
						}
						else
						{
							var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// Unlike fields 2 and 5, this field reads zigzag varints, in both the
							// packed and unpacked branches.
							while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.SignedVariant, reader)) {
								// No Hint is set here because HasSubValue was given SignedVariant,
								// and that is the wire type this ReadInt32 decodes with.
								instVal.Add(reader.ReadInt32());
							}
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}
						break;
					}
					case 4: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CraftingRecipeDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						// Duration is zigzag like field 3 and unlike field 1: a stored 1 reads as
						// -1 and a stored 2 reads as 1.
						reader.Hint(global::ProtoBuf.WireType.SignedVariant);
						var val = reader.ReadInt32();
						obj.duration = val;
						break;
					}
					case 5: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CraftingRecipeDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						// Decoded as plain varints, the same as field 2, in both the unpacked and
						// the packed branch.
						var instVal = obj.material;
						if (instVal == null) instVal = new System.Collections.Generic.List<int>();
						if (reader.WireType != global::ProtoBuf.WireType.String) {
							int repeatedField = reader.FieldNumber;
							do  {
								reader.Hint(global::ProtoBuf.WireType.Variant);
								instVal.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(repeatedField));
						}
						else
						{
							var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
								reader.Hint(global::ProtoBuf.WireType.Variant);
								instVal.Add(reader.ReadInt32());
							}
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}
						break;
					}
					// Unknown field numbers are not dropped but stored on obj as extension data,
					// so a later Write can emit them again.
					default: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CraftingRecipeDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						reader.AppendExtensionData(obj);
						break;
					}
				}
			}
			// Reached when no field at all was read, for example for a zero-length sub-item; an
			// empty object is returned instead of null.
			if (obj == null) {
				var val = new global::Lorsalio.Server.CraftingRecipeDefinition();
				global::ProtoBuf.ProtoReader.NoteObject(val, reader);
				obj = val;
			}
			return obj;
		}
		
/// <summary>
/// Writes the level fields in number order. Callers must pass a non-null obj, since GetType is
/// called on it. Only the exact type is accepted: a subclass is rejected by ThrowUnexpectedSubtype
/// rather than being written as the base type.
/// </summary>
private static void Write(global::Lorsalio.Server.CraftingRecipeLevelDefinition obj, ProtoWriter writer)
		{
			
			if (obj.GetType() != typeof(global::Lorsalio.Server.CraftingRecipeLevelDefinition))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.CraftingRecipeLevelDefinition), obj.GetType());
			}
			
			{
				// level is written even when it is zero, while fields 2 and 3 are skipped at zero.
				// A reader that sees no field 2 leaves materialMin untouched on the object it
				// fills.
				var val = obj.level;
				// SignedVariant writes zigzag: a level of -2 goes out as 3 and a level of 2 as 4,
				// matching the SignedVariant hint used when field 1 is read.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
			}
			if (obj.materialMin != default(int))
			{
				var val = obj.materialMin;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
			}
			if (obj.materialMax != default(int))
			{
				var val = obj.materialMax;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
			}
			// Each float goes out unpacked, as its own field-4 header followed by four Fixed32
			// bytes, so a list of three chances writes three headers. Both a null list and an
			// empty list write nothing for this field.
			if (obj.outputChance != null)
			{
				var inst = obj.outputChance;
				foreach (var val in inst)
				{
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
						global::ProtoBuf.ProtoWriter.WriteSingle(val, writer);
					}
				}
			}
			// Emits any unknown fields kept from an earlier Read, after the known fields.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Mirrors the Write above: fields 1 to 3 are zigzag ints, field 4 is a list of floats, and
		/// any other field number goes to extension data. As in every Read here, the object is
		/// created on the first field, and an empty one is returned when there are no fields.
		/// </summary>
		private static global::Lorsalio.Server.CraftingRecipeLevelDefinition Read(global::Lorsalio.Server.CraftingRecipeLevelDefinition obj, ProtoReader reader)
		{
			
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch (fieldNumber) {
					case 1: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CraftingRecipeLevelDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						reader.Hint(global::ProtoBuf.WireType.SignedVariant);
						var val = reader.ReadInt32();
						obj.level = val;
						break;
					}
					case 2: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CraftingRecipeLevelDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						reader.Hint(global::ProtoBuf.WireType.SignedVariant);
						var val = reader.ReadInt32();
						obj.materialMin = val;
						break;
					}
					case 3: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CraftingRecipeLevelDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						reader.Hint(global::ProtoBuf.WireType.SignedVariant);
						var val = reader.ReadInt32();
						obj.materialMax = val;
						break;
					}
					case 4: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CraftingRecipeLevelDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						var instVal = obj.outputChance;
						if (instVal == null) instVal = new System.Collections.Generic.List<float>();
						// The Write above only produces the unpacked form, but a packed block of
						// Fixed32 values is accepted as well.
						if (reader.WireType != global::ProtoBuf.WireType.String) {
							int repeatedField = reader.FieldNumber;
							do  {
								// ReadSingle decodes with the wire type of the header just read,
								// so no Hint comes before it.
								instVal.Add(reader.ReadSingle());
							}
							while (reader.TryReadFieldHeader(repeatedField));
						}
						else
						{
							var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// Passing Fixed32 makes each packed element read as four bytes. The
							// loop ends when the length set by StartSubItem is used up.
							while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, reader)) {
								instVal.Add(reader.ReadSingle());
							}
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}
						break;
					}
					default: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CraftingRecipeLevelDefinition();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						reader.AppendExtensionData(obj);
						break;
					}
				}
			}
			if (obj == null) {
				var val = new global::Lorsalio.Server.CraftingRecipeLevelDefinition();
				global::ProtoBuf.ProtoReader.NoteObject(val, reader);
				obj = val;
			}
			return obj;
		}
		
/// <summary>
/// Writes two repeated fields, each element under its own header: newItems as nested messages
/// through the ResourceAmount overload of Write, and uniqueIds as strings.
/// </summary>
private static void Write(global::Lorsalio.Server.CraftingResult obj, ProtoWriter writer)
		{
			
			if (obj.GetType() != typeof(global::Lorsalio.Server.CraftingResult))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.CraftingResult), obj.GetType());
			}
			
			if (obj.newItems != null)
			{
				var inst = obj.newItems;
				foreach (var val in inst)
				{
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
						// StartSubItem and EndSubItem wrap the nested Write so its bytes get a
						// length prefix. Without the pair, a reader could not tell where one item
						// ends and the next field begins.
						var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
						Write(val, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
					}
				}
			}
			if (obj.uniqueIds != null)
			{
				var inst = obj.uniqueIds;
				foreach (var val in inst)
				{
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
						global::ProtoBuf.ProtoWriter.WriteString(val, writer);
					}
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		private static global::Lorsalio.Server.CraftingResult Read(global::Lorsalio.Server.CraftingResult obj, ProtoReader reader)
		{
			
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch (fieldNumber) {
					case 1: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CraftingResult();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						var instVal = obj.newItems;
						if (instVal == null) instVal = new System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount>();
						// Repeated message fields have no packed form here, so the loop reads one
						// length-delimited item per header.
						int repeatedField = reader.FieldNumber;
						do  {
							var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// Each element is read into a fresh ResourceAmount by passing null, so
							// consecutive items are never merged into one object.
							var val = Read((global::Lorsalio.Server.ResourceAmount)null, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							instVal.Add(val);
						}
						while (reader.TryReadFieldHeader(repeatedField));
						break;
					}
					case 2: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CraftingResult();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						var instVal = obj.uniqueIds;
						if (instVal == null) instVal = new System.Collections.Generic.List<string>();
						int repeatedField = reader.FieldNumber;
						do  {
							// Strings also come one per header; TryReadFieldHeader ends the run at
							// the first header of a different field.
							instVal.Add(reader.ReadString());
						}
						while (reader.TryReadFieldHeader(repeatedField));
						break;
					}
					default: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CraftingResult();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						reader.AppendExtensionData(obj);
						break;
					}
				}
			}
			if (obj == null) {
				var val = new global::Lorsalio.Server.CraftingResult();
				global::ProtoBuf.ProtoReader.NoteObject(val, reader);
				obj = val;
			}
			return obj;
		}
		
/// <summary>
/// currentJob is written as a nested message only when it is set, and each of the three long fields
/// only when it is non-zero. Fields left out are simply absent on the wire, and the reader keeps
/// whatever the target object already holds for them.
/// </summary>
private static void Write(global::Lorsalio.Server.CraftingState obj, ProtoWriter writer)
		{
			
			if (obj.GetType() != typeof(global::Lorsalio.Server.CraftingState))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.CraftingState), obj.GetType());
			}
			
			if (obj.currentJob != null)
			{
				var val = obj.currentJob;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
				Write(val, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
			}
			if (obj.startDate != default(long))
			{
				var val = obj.startDate;
				// Longs use plain Variant, not zigzag: 300 goes out as the two bytes 0xAC 0x02,
				// and any negative value takes ten bytes.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
			}
			if (obj.endDate != default(long))
			{
				var val = obj.endDate;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
			}
			if (obj.duration != default(long))
			{
				var val = obj.duration;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		private static global::Lorsalio.Server.CraftingState Read(global::Lorsalio.Server.CraftingState obj, ProtoReader reader)
		{
			
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch (fieldNumber) {
					case 1: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CraftingState();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// The current value of currentJob is handed to the nested Read, which
						// receives it as its obj instead of null.
						var val = Read(obj.currentJob, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						var result = val;
						// A null result leaves the previous currentJob in place.
						if (result != null) obj.currentJob = result;
						break;
					}
					case 2: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CraftingState();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						// No Hint comes before ReadInt64, so it decodes with the wire type from
						// the header, which Write sets to Variant.
						var val = reader.ReadInt64();
						obj.startDate = val;
						break;
					}
					case 3: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CraftingState();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						var val = reader.ReadInt64();
						obj.endDate = val;
						break;
					}
					case 4: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CraftingState();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						var val = reader.ReadInt64();
						obj.duration = val;
						break;
					}
					default: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CraftingState();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						reader.AppendExtensionData(obj);
						break;
					}
				}
			}
			if (obj == null) {
				var val = new global::Lorsalio.Server.CraftingState();
				global::ProtoBuf.ProtoReader.NoteObject(val, reader);
				obj = val;
			}
			return obj;
		}
		
/// <summary>
/// A null allianceName writes no field at all, while an empty string still gets a header and a zero
/// length. The two cases therefore stay distinct on the wire.
/// </summary>
private static void Write(global::Lorsalio.Server.CreateAllianceRequest obj, ProtoWriter writer)
		{
			
			if (obj.GetType() != typeof(global::Lorsalio.Server.CreateAllianceRequest))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.CreateAllianceRequest), obj.GetType());
			}
			
			if (obj.allianceName != null)
			{
				var val = obj.allianceName;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val, writer);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		private static global::Lorsalio.Server.CreateAllianceRequest Read(global::Lorsalio.Server.CreateAllianceRequest obj, ProtoReader reader)
		{
			
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch (fieldNumber) {
					case 1: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CreateAllianceRequest();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						var val = reader.ReadString();
						// A string read from the wire replaces allianceName; the null check only
						// guards the assignment.
						if (val != null) obj.allianceName = val;
						break;
					}
					default: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CreateAllianceRequest();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						reader.AppendExtensionData(obj);
						break;
					}
				}
			}
			if (obj == null) {
				var val = new global::Lorsalio.Server.CreateAllianceRequest();
				global::ProtoBuf.ProtoReader.NoteObject(val, reader);
				obj = val;
			}
			return obj;
		}
		
/// <summary>
/// alliance is omitted when null and otherwise written as a single length-prefixed nested message.
/// </summary>
private static void Write(global::Lorsalio.Server.CreateAllianceResult obj, ProtoWriter writer)
		{
			
			if (obj.GetType() != typeof(global::Lorsalio.Server.CreateAllianceResult))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.CreateAllianceResult), obj.GetType());
			}
			
			if (obj.alliance != null)
			{
				var val = obj.alliance;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
				Write(val, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		private static global::Lorsalio.Server.CreateAllianceResult Read(global::Lorsalio.Server.CreateAllianceResult obj, ProtoReader reader)
		{
			
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch (fieldNumber) {
					case 1: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CreateAllianceResult();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// Same pattern as currentJob in CraftingState: the existing alliance is
						// passed in, and a null result keeps the old value.
						var val = Read(obj.alliance, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						var result = val;
						if (result != null) obj.alliance = result;
						break;
					}
					default: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.CreateAllianceResult();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						reader.AppendExtensionData(obj);
						break;
					}
				}
			}
			if (obj == null) {
				var val = new global::Lorsalio.Server.CreateAllianceResult();
				global::ProtoBuf.ProtoReader.NoteObject(val, reader);
				obj = val;
			}
			return obj;
		}
		
/// <summary>
/// rewardType and canBeCollected are written on every call, even at 0 and false. endTime is skipped
/// when it is zero, and the two lists are skipped when null. label and image are repeated nested
/// messages, written with one header per element.
/// </summary>
private static void Write(global::Lorsalio.Server.DailyReward obj, ProtoWriter writer)
		{
			
			if (obj.GetType() != typeof(global::Lorsalio.Server.DailyReward))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.DailyReward), obj.GetType());
			}
			
			{
				var val = obj.rewardType;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
			}
			if (obj.label != null)
			{
				var inst = obj.label;
				foreach (var val in inst)
				{
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
						var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
						Write(val, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
					}
				}
			}
			if (obj.image != null)
			{
				var inst = obj.image;
				foreach (var val in inst)
				{
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
						var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
						Write(val, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
					}
				}
			}
			if (obj.endTime != default(long))
			{
				var val = obj.endTime;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
			}
			{
				var val = obj.canBeCollected;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				// A bool goes out as a single varint byte: 1 for true and 0 for false.
				global::ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		private static global::Lorsalio.Server.DailyReward Read(global::Lorsalio.Server.DailyReward obj, ProtoReader reader)
		{
			
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch (fieldNumber) {
					case 1: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.DailyReward();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						reader.Hint(global::ProtoBuf.WireType.SignedVariant);
						var val = reader.ReadInt32();
						obj.rewardType = val;
						break;
					}
					case 2: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.DailyReward();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						var instVal = obj.label;
						if (instVal == null) instVal = new System.Collections.Generic.List<global::Lorsalio.Server.Label>();
						int repeatedField = reader.FieldNumber;
						do  {
							var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// Each label is read into a new object by passing null, so the list
							// gets one independent instance per wire entry.
							var val = Read((global::Lorsalio.Server.Label)null, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							instVal.Add(val);
						}
						while (reader.TryReadFieldHeader(repeatedField));
						break;
					}
					case 3: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.DailyReward();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						var instVal = obj.image;
						if (instVal == null) instVal = new System.Collections.Generic.List<global::Lorsalio.Server.Image>();
						int repeatedField = reader.FieldNumber;
						do  {
							var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							var val = Read((global::Lorsalio.Server.Image)null, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							instVal.Add(val);
						}
						while (reader.TryReadFieldHeader(repeatedField));
						break;
					}
					case 4: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.DailyReward();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						var val = reader.ReadInt64();
						obj.endTime = val;
						break;
					}
					case 5: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.DailyReward();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						// Decodes the Variant that WriteBoolean produced for field 5.
						var val = reader.ReadBoolean();
						obj.canBeCollected = val;
						break;
					}
					default: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.DailyReward();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						reader.AppendExtensionData(obj);
						break;
					}
				}
			}
			if (obj == null) {
				var val = new global::Lorsalio.Server.DailyReward();
				global::ProtoBuf.ProtoReader.NoteObject(val, reader);
				obj = val;
			}
			return obj;
		}
		
/// <summary>
/// location is written only when set, as a length-prefixed nested message through the overload for
/// its own type.
/// </summary>
private static void Write(global::Lorsalio.Server.DebrisTowerSpawnInterstitialData obj, ProtoWriter writer)
		{
			
			if (obj.GetType() != typeof(global::Lorsalio.Server.DebrisTowerSpawnInterstitialData))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.DebrisTowerSpawnInterstitialData), obj.GetType());
			}
			
			if (obj.location != null)
			{
				var val = obj.location;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				var tok = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
				Write(val, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(tok, writer);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		private static global::Lorsalio.Server.DebrisTowerSpawnInterstitialData Read(global::Lorsalio.Server.DebrisTowerSpawnInterstitialData obj, ProtoReader reader)
		{
			
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch (fieldNumber) {
					case 1: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.DebrisTowerSpawnInterstitialData();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						var val = Read(obj.location, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						var result = val;
						if (result != null) obj.location = result;
						break;
					}
					default: {
						if (obj == null) {
							var newobj = new global::Lorsalio.Server.DebrisTowerSpawnInterstitialData();
							global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
							obj = newobj;
						}
						reader.AppendExtensionData(obj);
						break;
					}
				}
			}
			if (obj == null) {
				var val = new global::Lorsalio.Server.DebrisTowerSpawnInterstitialData();
				global::ProtoBuf.ProtoReader.NoteObject(val, reader);
				obj = val;
			}
			return obj;
		}
		
/// <summary>
/// Writes each base id as a separate field-1 string, in list order. Duplicate ids are written as
/// many times as they appear, and a null list writes only the extension data.
/// </summary>
private static void Write(global::Lorsalio.Server.DeleteBases obj, ProtoWriter writer)
		{
			
			if (obj.GetType() != typeof(global::Lorsalio.Server.DeleteBases))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.DeleteBases), obj.GetType());
			}
			
			if (obj.baseIds != null)
			{
				var inst = obj.baseIds;
				foreach (var val in inst)
				{
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
						global::ProtoBuf.ProtoWriter.WriteString(val, writer);
					}
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
}
}
