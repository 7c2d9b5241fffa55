/*
 * Encodes and decodes several alliance message types in the protocol-buffer format, as
 * hand-written static Read and Write overloads on the serializer partial class. Each Read loops
 * over field headers until the reader reports none left. It creates its object on the first field,
 * and returns a fresh instance for an empty message, so it never returns null. Each Write first
 * checks the exact runtime type, then emits fields in ascending number order and puts each nested
 * message in a length-prefixed sub-item. It ends by replaying the unknown fields that a Read kept
 * as extension data. A nested type is handled by calling that type's own Read or Write overload,
 * so the wire type a Write picks for a field must agree with the hint the matching Read gives it.
 */
using System;

namespace Lorsalio {
	public sealed partial class ServerSerializer : ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Decodes an AllianceJoinPrerequisiteDefinition, merging into obj when one is passed in.
		/// Fields 1 (type) and 4 (entityType) are read as zigzag, field 3 (sortOrder) as a plain
		/// varint and field 2 as repeated Label messages. Any other field number goes to extension
		/// data.
		/// </summary>
		private static global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition Read(global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition obj, ProtoBuf.ProtoReader reader)
		{
			int num;
			// ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, and
			// that ends the loop. Fields may arrive in any order, and a repeated scalar field
			// simply overwrites the earlier value.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								if (obj == null)
								{
									// The object is only built once a field actually arrives.
									// NoteObject registers the new instance with the reader before
									// any field value is stored into it.
									global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition created = new global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition();
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								// An unrecognised field number is kept in obj's extension data
								// rather than skipped, so it can be written back out later by
								// AppendExtensionData on the writer side.
								reader.AppendExtensionData(obj);
							}
							else
							{
								if (obj == null)
								{
									global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition created = new global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition();
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								// Hint turns the next varint read into zigzag decoding, so a
								// stored 3 becomes -2 and a stored 4 becomes 2. Without it, the
								// same bytes would decode as 3 and 4.
								reader.Hint(ProtoBuf.WireType.SignedVariant);
								int value = reader.ReadInt32();
								obj.entityType = value;
							}
						}
						else
						{
							if (obj == null)
							{
								global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition created = new global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition();
								ProtoBuf.ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							// No hint is given here, so this is a plain two's-complement varint.
							// It matches the Variant header its Write uses for sortOrder. A
							// negative sortOrder still round-trips, but it takes ten bytes.
							int value = reader.ReadInt32();
							obj.sortOrder = value;
						}
					}
					else
					{
						if (obj == null)
						{
							global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition created = new global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						var list = obj.label ?? (new System.Collections.Generic.List<global::Lorsalio.Server.Label>());
						// The do-while loop takes consecutive field-2 headers in one pass.
						// TryReadFieldHeader only consumes the next header when it carries the
						// same number. Otherwise it leaves that header for the outer loop, and a
						// later field 2 re-enters this branch.
						int fieldNumber = reader.FieldNumber;
						do
						{
							// Each Label is length-prefixed. StartSubItem limits reading to that
							// length, so the nested Read's header loop stops at the Label's end.
							// EndSubItem then returns the reader to the parent message's scope.
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null makes the nested Read build a new Label for each
                            // element instead of merging into an earlier one.
                            list.Add(Read((global::Lorsalio.Server.Label)null, reader));
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
				}
				else
				{
					if (obj == null)
					{
						global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition created = new global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					// type is zigzag-decoded here like entityType: a stored 1 becomes -1.
					reader.Hint(ProtoBuf.WireType.SignedVariant);
					int value = reader.ReadInt32();
					obj.type = value;
				}
			}
			// An empty message, such as a zero-length sub-item, never enters the loop. This block
			// still creates and registers an instance, so the caller always receives an object.
			if(obj == null) {
				global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition created = new global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			return obj;
		}
		/// <summary>
		/// Encodes an AllianceMemberDefinition. player, labels and stats are nested messages.
		/// memberLevel is always written, even at zero, while canTrade is written only when true.
		/// requestedResources goes out as one zigzag entry per element.
		/// </summary>
		private static void Write(global::Lorsalio.Server.AllianceMemberDefinition obj, ProtoBuf.ProtoWriter writer)
		{
			// Only the exact type is accepted. An instance of a derived type makes
			// ThrowUnexpectedSubtype throw before any byte is written.
			if (obj.GetType() != typeof(global::Lorsalio.Server.AllianceMemberDefinition)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AllianceMemberDefinition), obj.GetType());
	        global::Lorsalio.Server.Player player = obj.player;

	        if (player != null) {

		        // Field 1 with wire type String produces the tag byte 0x0A, from (1 << 3) | 2. The
		        // player's encoded length follows it.
		        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                
		        
                
		        // StartSubItem and EndSubItem must stay paired around the nested Write. The token
		        // ties them together, so the writer can fill in the length prefix once the
		        // player's bytes are known.
		        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(player, writer);
		        Write(player, writer);
		        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
	        }
                
	        int memberLevel = obj.memberLevel;
	        
	        // memberLevel is written with no zero check, so 0 still costs two bytes: tag 0x10,
	        // then 0x00. A negative level is a plain varint and takes ten bytes.
	        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
	        ProtoBuf.ProtoWriter.WriteInt32(memberLevel, writer);
	

	        System.Collections.Generic.List<global::Lorsalio.Server.Label> labels = obj.labels;
            if (labels != null) {
		        System.Collections.Generic.List<global::Lorsalio.Server.Label> list = labels;
		        // A null list and an empty list both write nothing, so neither produces a field 3.
		        // Each element gets its own field-3 header and sub-item.
		        foreach (global::Lorsalio.Server.Label label in list) {
			        
			        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(label, writer);
			        Write(label, writer);
			        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		        }
	        }

	        System.Collections.Generic.List<global::Lorsalio.Server.Stat> stats = obj.stats;

	        if (stats != null) {
		        System.Collections.Generic.List<global::Lorsalio.Server.Stat> list = stats;

		        // Stats are written one field-4 sub-item per element, in list order, through the
		        // Stat overload of Write.
		        foreach (global::Lorsalio.Server.Stat stat in list) {
			        
			        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(stat, writer);
			        Write(stat, writer);
			        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		        }
	        }
	        bool canTrade = obj.canTrade;

            // A false canTrade is left out entirely. When such a message is read, canTrade keeps
            // whatever value the object being filled already has.
            if (canTrade) {
		        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteBoolean(canTrade, writer);
            }

            System.Collections.Generic.List<int> requestedResources = obj.requestedResources;

            if (requestedResources != null) {
		        System.Collections.Generic.List<int> list = requestedResources;

		        foreach (int resource in list) {
			        // Values are written unpacked, each with its own header, in zigzag form: 3
			        // goes out as 6 and -1 as 1, so small negatives stay one byte. Field 6 with
			        // wire type 0 gives the tag byte 0x30.
			        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.SignedVariant, writer);
			        ProtoBuf.ProtoWriter.WriteInt32(resource, writer);
		        }
	        }
		        
		 



	        // Unknown fields kept by an earlier Read are appended after the known ones, so they
	        // survive a round trip.
	        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Decodes an AllianceMemberDefinition, merging into obj when one is given. The branches
		/// mirror the Write above: field 2 is a plain varint, field 6 zigzag, fields 1, 3 and 4
		/// nested messages and field 5 a boolean.
		/// </summary>
		private static global::Lorsalio.Server.AllianceMemberDefinition Read(global::Lorsalio.Server.AllianceMemberDefinition obj, ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								if (num != 5)
								{
									if (num != 6)
									{
										if (obj == null)
										{
											global::Lorsalio.Server.AllianceMemberDefinition created = new global::Lorsalio.Server.AllianceMemberDefinition();
											ProtoBuf.ProtoReader.NoteObject(created, reader);
											obj = created;
										}
										reader.AppendExtensionData(obj);
									}
									else
									{
										if (obj == null)
										{
											global::Lorsalio.Server.AllianceMemberDefinition created = new global::Lorsalio.Server.AllianceMemberDefinition();
											ProtoBuf.ProtoReader.NoteObject(created, reader);
											obj = created;
										}
										var resourceList = obj.requestedResources ?? (new System.Collections.Generic.List<int>());
										// requestedResources accepts two layouts: separate
										// varints, as the Write above produces, or one packed
										// block with wire type String that holds all the values
										// back to back.
										if (reader.WireType != ProtoBuf.WireType.String)
										{
											int fieldNumber = reader.FieldNumber;
											do
											{
												// The hint is set again on each pass, because
												// reading a new header resets the wire type the hint
												// changes.
												reader.Hint(ProtoBuf.WireType.SignedVariant);
												resourceList.Add(reader.ReadInt32());
											} while (reader.TryReadFieldHeader(fieldNumber));
										}
										else { 
											ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
			                                // HasSubValue reports whether bytes remain before the
			                                // block's end, so a packed block of length 0 adds
			                                // nothing. For example, a block of length 2 holding 06
			                                // 01 adds 3 and then -1.
			                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.SignedVariant, reader))
			                                {
				                                reader.Hint(ProtoBuf.WireType.SignedVariant);
                                                resourceList.Add(reader.ReadInt32());
			                                }
			                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                        }
									}
								}
								else
								{
									if (obj == null)
									{
										global::Lorsalio.Server.AllianceMemberDefinition created = new global::Lorsalio.Server.AllianceMemberDefinition();
										ProtoBuf.ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									bool value = reader.ReadBoolean();
									obj.canTrade = value;
								}
							}
							else
							{
								if (obj == null)
								{
									global::Lorsalio.Server.AllianceMemberDefinition created = new global::Lorsalio.Server.AllianceMemberDefinition();
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								// Stats are read like labels: consecutive field-4 headers are
								// taken in one pass, each through its own sub-item.
								var list = obj.stats ?? (new System.Collections.Generic.List<global::Lorsalio.Server.Stat>());
								int fieldNumber = reader.FieldNumber;

								do {
									ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                    list.Add(Read((global::Lorsalio.Server.Stat)null, reader));
                                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
						}
						else
						{
							if (obj == null)
							{
								global::Lorsalio.Server.AllianceMemberDefinition created = new global::Lorsalio.Server.AllianceMemberDefinition();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							var list = obj.labels ?? (new System.Collections.Generic.List<global::Lorsalio.Server.Label>());
							int fieldNumber = reader.FieldNumber;
							do
							{
								ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                list.Add(Read((global::Lorsalio.Server.Label)null, reader));
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
							} while (reader.TryReadFieldHeader(fieldNumber));
						}
					}
					else
					{
						if (obj == null)
						{
							global::Lorsalio.Server.AllianceMemberDefinition created = new global::Lorsalio.Server.AllianceMemberDefinition();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						// No hint is given here, so this decodes the plain varint that the Write
						// above uses for field 2.
						int value = reader.ReadInt32();
						obj.memberLevel = value;
					}
				}
				else
				{
					if (obj == null)
					{
						global::Lorsalio.Server.AllianceMemberDefinition created = new global::Lorsalio.Server.AllianceMemberDefinition();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					// The current player is passed into the nested Read, so the sub-item's fields
					// merge into that existing instance. A second field 1 in the same message
					// merges into the first rather than replacing it.
					var existing = obj.player;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					global::Lorsalio.Server.Player value = Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (value != null)
					{
						obj.player = value;
					}
				}
			}
			// An empty message still produces a registered default instance instead of null.
			if(obj == null) {
				global::Lorsalio.Server.AllianceMemberDefinition created = new global::Lorsalio.Server.AllianceMemberDefinition();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			return obj;
		}
		/// <summary>
		/// Writes an AllianceMemberLevelDefinition. type is a plain varint, and sortOrder and
		/// allianceLevelReq are zigzag. Zero and false scalars are left out.
		/// </summary>
		private static void Write(global::Lorsalio.Server.AllianceMemberLevelDefinition obj, ProtoBuf.ProtoWriter writer)
		{
			// The exact-type check throws for a derived type before any field is written.
			if (obj.GetType() != typeof(global::Lorsalio.Server.AllianceMemberLevelDefinition)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AllianceMemberLevelDefinition), obj.GetType());
	        int type = obj.type;
            // A positive type below 128 takes one byte after its tag, while a negative type takes
            // ten, because plain varints sign-extend to 64 bits.
            if (type != 0) {
                

		        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            }

	        System.Collections.Generic.List<global::Lorsalio.Server.Label> labels = obj.label;

	        if (labels != null) {
		        System.Collections.Generic.List<global::Lorsalio.Server.Label> list = labels;

		        // Each label gets its own field-2 header and length-prefixed sub-item. A null or
		        // empty list writes nothing.
		        foreach (global::Lorsalio.Server.Label label in list) {

			        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(label, writer);
			        Write(label, writer);
			        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		        }
	        }


            int sortOrder = obj.sortOrder;
            if (sortOrder != 0) { 
		        // The zigzag header has to agree with the SignedVariant hint that this type's Read
		        // uses for field 3. A sortOrder of -2 travels as 3.
		        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(sortOrder, writer);
            }

            System.Collections.Generic.List<global::Lorsalio.Server.Flag> flags = obj.flag;

            if (flags != null) {
		        System.Collections.Generic.List<global::Lorsalio.Server.Flag> list = flags;

		        // Flags are written one field-4 sub-item per element through the Flag overload of
		        // Write.
		        foreach (global::Lorsalio.Server.Flag flag in list) {

			        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(flag, writer);
			        Write(flag, writer);
			        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		        }
	        }

	        int allianceLevelReq = obj.allianceLevelReq;

	        if (allianceLevelReq != 0) {
		        // As an example, an allianceLevelReq of 5 goes out as tag 0x28 followed by the
		        // zigzag value 10.
		        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.SignedVariant, writer);
		        ProtoBuf.ProtoWriter.WriteInt32(allianceLevelReq, writer);
            }

            bool isUnique = obj.isUnique;

            if (isUnique) { 
		        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
		        ProtoBuf.ProtoWriter.WriteBoolean(isUnique, writer);
            }

            System.Collections.Generic.List<global::Lorsalio.Server.Image> images = obj.image;

	        if (images != null) {
		        System.Collections.Generic.List<global::Lorsalio.Server.Image> list = images;

		        // Images become field-7 sub-items, one per element, in list order.
		        foreach (global::Lorsalio.Server.Image image in list) {

			        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
			        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(image, writer);
			        Write(image, writer);
			        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		        }
	        }

	        // Unknown fields are replayed last, after field 7.
	        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Decodes an AllianceMemberLevelDefinition. Fields 3 and 5 take the zigzag hint and field
		/// 1 the plain one, matching the wire types chosen in the Write above. Fields 2, 4 and 7
		/// are repeated nested messages and field 6 is a boolean.
		/// </summary>
		private static global::Lorsalio.Server.AllianceMemberLevelDefinition Read(global::Lorsalio.Server.AllianceMemberLevelDefinition obj, ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								if (num != 5)
								{
									if (num != 6)
									{
										if (num != 7)
										{
											if (obj == null)
											{
												global::Lorsalio.Server.AllianceMemberLevelDefinition created = new global::Lorsalio.Server.AllianceMemberLevelDefinition();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											reader.AppendExtensionData(obj);
										}
										else
										{
											if (obj == null)
											{
												global::Lorsalio.Server.AllianceMemberLevelDefinition created = new global::Lorsalio.Server.AllianceMemberLevelDefinition();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											var list = obj.image ?? (new System.Collections.Generic.List<global::Lorsalio.Server.Image>());
											// The current field number is saved so that
											// TryReadFieldHeader only keeps taking consecutive
											// image entries.
											int fieldNumber = reader.FieldNumber;
											do
											{
												ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                                list.Add(Read((global::Lorsalio.Server.Image)null, reader));
                                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
											} while (reader.TryReadFieldHeader(fieldNumber));
										}
									}
									else
									{
										if (obj == null)
										{
											global::Lorsalio.Server.AllianceMemberLevelDefinition created = new global::Lorsalio.Server.AllianceMemberLevelDefinition();
											ProtoBuf.ProtoReader.NoteObject(created, reader);
											obj = created;
										}
										// isUnique is set from whatever boolean value arrives, so
										// a false value written explicitly by another encoder
										// still overwrites an earlier true.
										bool value = reader.ReadBoolean();
										obj.isUnique = value;
									}
								}
								else
								{
									if (obj == null)
									{
										global::Lorsalio.Server.AllianceMemberLevelDefinition created = new global::Lorsalio.Server.AllianceMemberLevelDefinition();
										ProtoBuf.ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									// allianceLevelReq is zigzag-decoded: a stored 10 reads back
									// as 5.
									reader.Hint(ProtoBuf.WireType.SignedVariant);
									int value = reader.ReadInt32();
									obj.allianceLevelReq = value;
								}
							}
							else
							{
								if (obj == null)
								{
									global::Lorsalio.Server.AllianceMemberLevelDefinition created = new global::Lorsalio.Server.AllianceMemberLevelDefinition();
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								var list = obj.flag ?? (new System.Collections.Generic.List<global::Lorsalio.Server.Flag>());
								// Flags are collected the same way as images: consecutive field-4
								// headers are read in one pass, each as its own sub-item.
								int fieldNumber = reader.FieldNumber;

								do { 

									ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
									list.Add(Read((global::Lorsalio.Server.Flag)null, reader));
									ProtoBuf.ProtoReader.EndSubItem(token, reader);
								} while (reader.TryReadFieldHeader(fieldNumber));
							}
						}
						else
						{
							if (obj == null)
							{
								global::Lorsalio.Server.AllianceMemberLevelDefinition created = new global::Lorsalio.Server.AllianceMemberLevelDefinition();
								ProtoBuf.ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							// sortOrder is zigzag-decoded here, matching the SignedVariant header
							// in the Write above.
							reader.Hint(ProtoBuf.WireType.SignedVariant);
							int value = reader.ReadInt32();
							obj.sortOrder = value;
						}
					}
					else
					{
						if (obj == null)
						{
							global::Lorsalio.Server.AllianceMemberLevelDefinition created = new global::Lorsalio.Server.AllianceMemberLevelDefinition();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						var list = obj.label ?? (new System.Collections.Generic.List<global::Lorsalio.Server.Label>());
						int fieldNumber = reader.FieldNumber;
						do
						{
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            list.Add(Read((global::Lorsalio.Server.Label)null, reader));
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
				}
				else
				{
					if (obj == null)
					{
						global::Lorsalio.Server.AllianceMemberLevelDefinition created = new global::Lorsalio.Server.AllianceMemberLevelDefinition();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					// This matches the plain Variant header in the Write for this type. A zigzag
					// hint would turn a stored type of -3 into another number.
					reader.Hint(ProtoBuf.WireType.Variant);
					int value = reader.ReadInt32();
					obj.type = value;
				}
			}
			if(obj == null) {
				global::Lorsalio.Server.AllianceMemberLevelDefinition created = new global::Lorsalio.Server.AllianceMemberLevelDefinition();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			return obj;
		}
		private static void Write(global::Lorsalio.Server.AllianceMemberRanking obj, ProtoBuf.ProtoWriter writer)
		{
			// Encodes an AllianceMemberRanking. Every int field and the long lastUpdated are plain
			// varints written without a zero check, so they are always present. specificPlayerId
			// is skipped only when null, and each ranking entry becomes its own field-7 sub-item.
			if (obj.GetType() != typeof(global::Lorsalio.Server.AllianceMemberRanking)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AllianceMemberRanking), obj.GetType());
			int countTotal = obj.countTotal;

            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // countTotal is always written, so even an empty ranking costs two bytes here: tag
            // 0x08, then 0x00.
            ProtoBuf.ProtoWriter.WriteInt32(countTotal, writer);
			
            string specificPlayerId = obj.specificPlayerId;

            // An empty string is not null, so it is still written as a tag plus a zero length
            // byte. Only null leaves field 2 out.
            if (specificPlayerId != null) { 
		        

		        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
		        ProtoBuf.ProtoWriter.WriteString(specificPlayerId, writer);
            }

            int specificPlayerRank = obj.specificPlayerRank;
			
            // specificPlayerRank is written even at 0. A negative rank such as -1 takes ten bytes
            // as a plain varint.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(specificPlayerRank, writer);

	        int rankStart = obj.rankStart;
	        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
	        ProtoBuf.ProtoWriter.WriteInt32(rankStart, writer);
	
	        int rankCount = obj.rankCount;
	        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
	        ProtoBuf.ProtoWriter.WriteInt32(rankCount, writer);

	        int sortCriterion = obj.sortCriterion;
	        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
	        ProtoBuf.ProtoWriter.WriteInt32(sortCriterion, writer);
	

	        System.Collections.Generic.List<global::Lorsalio.Server.AllianceMemberRankingEntry> entries = obj.entries;
            if (entries != null) { 

		        System.Collections.Generic.List<global::Lorsalio.Server.AllianceMemberRankingEntry> list = entries;


		        // Entries are written in list order, and the Read below appends them in that same
		        // order.
		        foreach (global::Lorsalio.Server.AllianceMemberRankingEntry entry in list) {

			        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
			        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
			        Write(entry, writer);
			        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		        }
	        }

	        long lastUpdated = obj.lastUpdated;

	        // lastUpdated is a plain varint, so 300 becomes AC 02. The Read below decodes it with
	        // ReadInt64 and no hint.
	        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
	        ProtoBuf.ProtoWriter.WriteInt64(lastUpdated, writer);
	        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Decodes an AllianceMemberRanking. No field takes a zigzag hint, matching the plain
		/// Variant headers in the Write above. Field 2 is a string and field 7 holds repeated
		/// AllianceMemberRankingEntry messages.
		/// </summary>
		private static global::Lorsalio.Server.AllianceMemberRanking Read(global::Lorsalio.Server.AllianceMemberRanking obj, ProtoBuf.ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								if (num != 5)
								{
									if (num != 6)
									{
										if (num != 7)
										{
											if (num != 8)
											{
												if (obj == null)
												{
													global::Lorsalio.Server.AllianceMemberRanking created = new global::Lorsalio.Server.AllianceMemberRanking();
													ProtoBuf.ProtoReader.NoteObject(created, reader);
													obj = created;
												}
												reader.AppendExtensionData(obj);
											}
											else
											{
												if (obj == null)
												{
													global::Lorsalio.Server.AllianceMemberRanking created = new global::Lorsalio.Server.AllianceMemberRanking();
													ProtoBuf.ProtoReader.NoteObject(created, reader);
													obj = created;
												}
												// ReadInt64 with no hint decodes the plain varint
												// that the Write above produced for field 8.
												long value = reader.ReadInt64();
												obj.lastUpdated = value;
											}
										}
										else
										{
											if (obj == null)
											{
												global::Lorsalio.Server.AllianceMemberRanking created = new global::Lorsalio.Server.AllianceMemberRanking();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											var list = obj.entries ?? (new System.Collections.Generic.List<global::Lorsalio.Server.AllianceMemberRankingEntry>());
											// Consecutive field-7 headers are read in one pass,
											// and each entry is decoded into a new instance
											// through its own sub-item.
											int fieldNumber = reader.FieldNumber;
											do
											{
												ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                                list.Add(Read((global::Lorsalio.Server.AllianceMemberRankingEntry)null, reader));
                                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
											} while (reader.TryReadFieldHeader(fieldNumber));
										}
									}
									else
									{
										if (obj == null)
										{
											global::Lorsalio.Server.AllianceMemberRanking created = new global::Lorsalio.Server.AllianceMemberRanking();
											ProtoBuf.ProtoReader.NoteObject(created, reader);
											obj = created;
										}
										// Fields 3 to 6 are all plain varints, so each branch
										// reads them with no hint.
										int value = reader.ReadInt32();
										obj.sortCriterion = value;
									}
								}
								else
								{
									if (obj == null)
									{
										global::Lorsalio.Server.AllianceMemberRanking created = new global::Lorsalio.Server.AllianceMemberRanking();
										ProtoBuf.ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									int value = reader.ReadInt32();
									obj.rankCount = value;
								}
							}
							else
							{
								if (obj == null)
								{
									global::Lorsalio.Server.AllianceMemberRanking created = new global::Lorsalio.Server.AllianceMemberRanking();
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								int value = reader.ReadInt32();
								obj.rankStart = value;
							}
						}
						else
						{
							if (obj == null)
							{
								global::Lorsalio.Server.AllianceMemberRanking created = new global::Lorsalio.Server.AllianceMemberRanking();
								ProtoBuf.ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							int value = reader.ReadInt32();
							obj.specificPlayerRank = value;
						}
					}
					else
					{
						if (obj == null)
						{
							global::Lorsalio.Server.AllianceMemberRanking created = new global::Lorsalio.Server.AllianceMemberRanking();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						// ReadString decodes the length-prefixed UTF-8 bytes. Only a non-null
						// result replaces specificPlayerId.
						string value = reader.ReadString();
						if (value != null)
						{
							obj.specificPlayerId = value;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						global::Lorsalio.Server.AllianceMemberRanking created = new global::Lorsalio.Server.AllianceMemberRanking();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					// countTotal is read as a plain varint, the counterpart of the always-written
					// field 1.
					int value = reader.ReadInt32();
					obj.countTotal = value;
				}
			}
			if(obj == null) {
				global::Lorsalio.Server.AllianceMemberRanking created = new global::Lorsalio.Server.AllianceMemberRanking();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			return obj;
		}
		private static void Write(global::Lorsalio.Server.AllianceMemberRankingEntry obj, ProtoBuf.ProtoWriter writer)
		{
			// Encodes an AllianceMemberRankingEntry in nine fields, in number order. rank,
			// playerOnline, the three point totals and rankTotal are always written, even at zero
			// or false. playerId, playerName and power are left out when null.
			if (obj.GetType() != typeof(global::Lorsalio.Server.AllianceMemberRankingEntry)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AllianceMemberRankingEntry), obj.GetType());
	        int rank = obj.rank;

            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(rank, writer);

	        string playerId = obj.playerId;

	        if (playerId != null) {
		        // As with specificPlayerId, only null is skipped. An empty playerId still produces
		        // field 2 with a zero length.
		        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
		        ProtoBuf.ProtoWriter.WriteString(playerId, writer);
            }

            string playerName = obj.playerName;

            if (playerName != null) { 
		        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
		        ProtoBuf.ProtoWriter.WriteString(playerName, writer);
            }

            bool playerOnline = obj.playerOnline;

			
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            // A false playerOnline is still written, as tag 0x20 followed by 0x00.
            ProtoBuf.ProtoWriter.WriteBoolean(playerOnline, writer);
			
            global::Lorsalio.Server.PlayerPower power = obj.power;

            if (power != null) {
		        

		        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
		        // power is nested as a length-prefixed sub-item and encoded by the PlayerPower
		        // overload of Write.
		        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(power, writer);
		        Write(power, writer);
		        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            long pointsWar = obj.pointsWar;

			
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            // The point totals are long values sent as plain varints. 1000 becomes E8 07, while a
            // negative total takes ten bytes.
            ProtoBuf.ProtoWriter.WriteInt64(pointsWar, writer);
			
            long pointsConquest = obj.pointsConquest;
			
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(pointsConquest, writer);
			
            long pointsSupport = obj.pointsSupport;
			
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(pointsSupport, writer);
			
            int rankTotal = obj.rankTotal;
			
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            // rankTotal is the last known field. Like rank, it is written even when it is 0.
            ProtoBuf.ProtoWriter.WriteInt32(rankTotal, writer);
			
            // Unknown fields kept by an earlier Read are replayed after field 9.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
	}
}
