/*
 * Encodes and decodes chat-server messages for protobuf-net, with one static Write and one static
 * Read per type. Each Write first rejects derived instances. It then emits every populated field
 * as a field header followed by its value. Nested messages are wrapped in a
 * StartSubItem/EndSubItem pair and written through the overload matching the field's type. Any
 * stored extension data is appended last. Each Read loops over field headers until the reader
 * reports 0, creates the target object the first time a field arrives and registers it with
 * NoteObject, then dispatches on the field number. Enums are mapped explicitly to small integers,
 * and any other value throws.
 */
#pragma warning disable 1591

using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;


namespace Lorsalio
{
	public sealed partial class ChatServerSerializer : TypeModel
	{
		#region Type metadata

		/// <summary>
		/// Maps a type to an integer key. It is static, so one table is shared by every instance of
		/// this model.
		/// </summary>
		private static readonly Dictionary<Type, int> knownTypes = new Dictionary<Type, int>();
		#endregion
		/// <summary>
		/// Writes the three known fields of a join request in field-number order, then appends any
		/// extension data. A null or empty field simply produces no bytes.
		/// </summary>
		static void Write(global::Lorsalio.ChatServer.ActJoinRoomRequest obj, ProtoWriter dest)
		 {
			// Only the exact type is accepted. A derived instance throws here instead of being
			// written as its base type and losing its extra data.
			if (obj.GetType() != typeof(global::Lorsalio.ChatServer.ActJoinRoomRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.ActJoinRoomRequest), obj.GetType());
			{
				var tmp = obj.roomId;
				if(tmp!=null)
				{
					// Field 1 is length-delimited. A null roomId writes nothing at all, so a
					// reader leaves its own default in place.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			{
				var tmp = obj.playerIds;
				if (tmp != null)
				{
					var tmpArray = tmp;
					// A repeated string is written as one header-plus-value pair per item, with no
					// count or wrapper. An empty list therefore produces the same bytes as a null
					// list.
					foreach(var tmpItem in tmpArray)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
						global::ProtoBuf.ProtoWriter.WriteString(tmpItem, dest);
					}
				}
			}
			{
				var tmp = obj.reject;
				// The flag is written only when true. False is omitted and decodes as the bool
				// default, so both cases round-trip.
				if(tmp)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteBoolean(tmp, dest);
				}
			}
			// Re-emits unknown fields that an earlier Read stored on the object, so data from
			// newer senders survives a read-then-write pass.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Decodes into obj when a caller passes an existing instance, which merges over it. When
		/// obj is null, the object is created on demand. The loop ends when the reader reports no
		/// further header.
		/// </summary>
		static global::Lorsalio.ChatServer.ActJoinRoomRequest Read(global::Lorsalio.ChatServer.ActJoinRoomRequest obj, ProtoReader source)
		 {
			int num;
			// ReadFieldHeader returns 0 at the end of the stream or the end of the current
			// sub-item. That return value is the only exit from the loop.
			for(;(num = source.ReadFieldHeader()) > 0;)
			{
				switch(num)
				{
					case 1:
					{
						// The object is created lazily, then registered with the reader before any
						// field is assigned, as protobuf-net's reference tracking expects.
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.ActJoinRoomRequest();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						var tmp = source.ReadString();
						// Only a non-null string replaces the current value, so a missing field
						// keeps whatever the object already held.
						if(tmp != null)
						{
							obj.roomId = tmp;
						}
						break;
					}
					case 2:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.ActJoinRoomRequest();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						// The values are collected into the existing playerIds list when there is
						// one, and into a fresh list otherwise.
						var tmp = obj.playerIds;
						if(tmp == null) 
							tmp = new global::System.Collections.Generic.List<System.String>();
						var tmpFld = source.FieldNumber;
						// TryReadFieldHeader consumes the next header only when it carries the
						// same field number. For bytes holding field 2 "a", field 2 "b", field 3,
						// this loop reads "a" and "b". It then stops, and the outer loop handles
						// field 3.
						do{tmp.Add(source.ReadString());}while(source.TryReadFieldHeader(tmpFld));
						break;
					}
					case 3:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.ActJoinRoomRequest();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						// Any decoded value overwrites the flag, including false sent by another
						// writer.
						var tmp = source.ReadBoolean();
						obj.reject = tmp;
						break;
					}
					default:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.ActJoinRoomRequest();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						// Field numbers not listed above are kept as extension data on the object
						// instead of being dropped or causing a failure.
						source.AppendExtensionData(obj);
						break;
					}
				}
			}
			// A zero-length message never enters the switch. It still yields a new, registered
			// instance holding defaults, never null.
			if(obj == null)
			{
				obj = new global::Lorsalio.ChatServer.ActJoinRoomRequest();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}
		/// <summary>
		/// Writes a bookmark's two strings and its integer type. The integer is always written.
		/// </summary>
		static void Write(global::Lorsalio.ChatServer.ChatBookmark obj, ProtoWriter dest)
		 {
			if (obj.GetType() != typeof(global::Lorsalio.ChatServer.ChatBookmark)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.ChatBookmark), obj.GetType());
			{
				var tmp = obj.name;
				if(tmp!=null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			{
				var tmp = obj.data;
				if(tmp!=null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			{
				// No default check is made here, so dataType is emitted even when it is 0.
				var tmp = obj.dataType;
				{
					// SignedVariant uses zigzag encoding, so small negative numbers stay short.
					// For example, -1 becomes 1, -2 becomes 3 and 2 becomes 4. The reader must
					// decode with the same wire type.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		static global::Lorsalio.ChatServer.ChatBookmark Read(global::Lorsalio.ChatServer.ChatBookmark obj, ProtoReader source)
		 {
			int num;
			for(;(num = source.ReadFieldHeader()) > 0;)
			{
				switch(num)
				{
					case 1:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.ChatBookmark();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						var tmp = source.ReadString();
						if(tmp != null)
						{
							obj.name = tmp;
						}
						break;
					}
					case 2:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.ChatBookmark();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						var tmp = source.ReadString();
						if(tmp != null)
						{
							obj.data = tmp;
						}
						break;
					}
					case 3:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.ChatBookmark();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						// The hint tells the reader the varint is zigzag-encoded. Without it, a
						// written -1 would come back as 1-based raw bits instead of -1.
						source.Hint(ProtoBuf.WireType.SignedVariant);
						var tmp = ((int)source.ReadInt32());
						obj.dataType = tmp;
						break;
					}
					default:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.ChatBookmark();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						source.AppendExtensionData(obj);
						break;
					}
				}
			}
			if(obj == null)
			{
				obj = new global::Lorsalio.ChatServer.ChatBookmark();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}
		/// <summary>
		/// Writes three nested messages. Each one is length-prefixed so the reader can bound it.
		/// </summary>
		static void Write(global::Lorsalio.ChatServer.ChatSettings obj, ProtoWriter dest)
		 {
			if (obj.GetType() != typeof(global::Lorsalio.ChatServer.ChatSettings)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.ChatSettings), obj.GetType());
			{
				var tmp = obj.roomName;
				if(tmp!=null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					// StartSubItem returns a token that the matching EndSubItem uses to close the
					// length-prefixed block. The pairs must nest strictly and must not be
					// reordered.
					var token = global::ProtoBuf.ProtoWriter.StartSubItem((object)tmp, dest);
					// Overload resolution picks the Write for roomName's declared type, so the
					// nested encoding is done by that type's own method.
					Write(tmp, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			{
				var tmp = obj.message;
				if(tmp!=null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
					var token = global::ProtoBuf.ProtoWriter.StartSubItem((object)tmp, dest);
					Write(tmp, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			{
				var tmp = obj.playerSearch;
				if(tmp!=null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
					var token = global::ProtoBuf.ProtoWriter.StartSubItem((object)tmp, dest);
					Write(tmp, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		static global::Lorsalio.ChatServer.ChatSettings Read(global::Lorsalio.ChatServer.ChatSettings obj, ProtoReader source)
		 {
			int num;
			for(;(num = source.ReadFieldHeader()) > 0;)
			{
				switch(num)
				{
					case 1:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.ChatSettings();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						// The current nested value is passed in, so incoming fields merge into it
						// instead of replacing it wholesale.
						var tmpOriginalValue11 = obj.roomName;
						// Between StartSubItem and EndSubItem, the nested Read sees only this
						// sub-message's bytes. Its header loop ends at the sub-item's length, not
						// at the end of the outer message.
						var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
						var tmp = Read(tmpOriginalValue11, source);
						global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
						var tmpValue11 = tmp;
						// A nested Read always returns an instance, so this check does not fire in
						// practice. The assignment installs the merged or new object.
						if(tmpValue11 !=null)
						{
							obj.roomName = tmpValue11;
						}
						break;
					}
					case 2:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.ChatSettings();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						var tmpOriginalValue12 = obj.message;
						var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
						var tmp = Read(tmpOriginalValue12, source);
						global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
						var tmpValue12 = tmp;
						if(tmpValue12 !=null)
						{
							obj.message = tmpValue12;
						}
						break;
					}
					case 3:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.ChatSettings();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						var tmpOriginalValue13 = obj.playerSearch;
						var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
						var tmp = Read(tmpOriginalValue13, source);
						global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
						var tmpValue13 = tmp;
						if(tmpValue13 !=null)
						{
							obj.playerSearch = tmpValue13;
						}
						break;
					}
					default:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.ChatSettings();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						source.AppendExtensionData(obj);
						break;
					}
				}
			}
			if(obj == null)
			{
				obj = new global::Lorsalio.ChatServer.ChatSettings();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}
		/// <summary>
		/// Encodes the error enum as field 1 with explicit numbers: NONE 0, ACCOUNT_NOT_FOUND 1,
		/// INVALID_AUTH 2, BAD_VERSION 3, SERVER_ERROR 4. For example, INVALID_AUTH writes a
		/// field-1 header and then the varint 2. An enum value cannot be a subtype, so no type
		/// check is needed.
		/// </summary>
		static void Write(global::Lorsalio.ChatServer.ConnectionError obj, ProtoWriter dest)
		 {
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				var evt = global::Lorsalio.ChatServer.ConnectionError.NONE;
				if (obj == evt)
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				}
				else
				{
					evt = global::Lorsalio.ChatServer.ConnectionError.ACCOUNT_NOT_FOUND;
					if (obj == evt)
					{
						global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
					}
					else
					{
						evt = global::Lorsalio.ChatServer.ConnectionError.INVALID_AUTH;
						if (obj == evt)
						{
							global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
						}
						else
						{
							evt = global::Lorsalio.ChatServer.ConnectionError.BAD_VERSION;
							if (obj == evt)
							{
								global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
							}
							else
							{
								evt = global::Lorsalio.ChatServer.ConnectionError.SERVER_ERROR;
								if (obj == evt)
								{
									global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
								}
								else
								{
									// Any value outside the five listed names aborts the write
									// with an enum exception, even if it is a valid integer.
									global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Reads a single varint and maps it back to the enum. No header is consumed here, so the
		/// caller must already be positioned on the value.
		/// </summary>
		static global::Lorsalio.ChatServer.ConnectionError Read(global::Lorsalio.ChatServer.ConnectionError obj, ProtoReader source)
		 {
			var rawValue = source.ReadInt32();
			switch (rawValue)
			{
				case 0:
				{
					return global::Lorsalio.ChatServer.ConnectionError.NONE;
				}
				case 1:
				{
					return global::Lorsalio.ChatServer.ConnectionError.ACCOUNT_NOT_FOUND;
				}
				case 2:
				{
					return global::Lorsalio.ChatServer.ConnectionError.INVALID_AUTH;
				}
				case 3:
				{
					return global::Lorsalio.ChatServer.ConnectionError.BAD_VERSION;
				}
				case 4:
				{
					return global::Lorsalio.ChatServer.ConnectionError.SERVER_ERROR;
				}
				default:
				{
					// A raw value such as 5 has no mapping and throws. The default return exists
					// only so every path yields a value.
					source.ThrowEnumException(typeof(global::Lorsalio.ChatServer.ConnectionError), rawValue);
					return default(global::Lorsalio.ChatServer.ConnectionError);
				}
			}
		}
		/// <summary>
		/// Writes a room creation request: the name, the invited ids, scope and access as mapped
		/// enum numbers, and two optional texts.
		/// </summary>
		static void Write(global::Lorsalio.ChatServer.CreateRoomRequest obj, ProtoWriter dest)
		 {
			if (obj.GetType() != typeof(global::Lorsalio.ChatServer.CreateRoomRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.CreateRoomRequest), obj.GetType());
			{
				var tmp = obj.roomName;
				if(tmp!=null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			{
				var tmp = obj.playerIds;
				if (tmp != null)
				{
					var tmpArray = tmp;
					foreach(var tmpItem in tmpArray)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
						global::ProtoBuf.ProtoWriter.WriteString(tmpItem, dest);
					}
				}
			}
			{
				// Unlike the strings, roomScope and roomAccess are always written, even when they
				// hold the default GLOBAL or OPEN, which encode as 0.
				var tmp = obj.roomScope;
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
					{
						var obj1 = tmp;
						{
							global::Lorsalio.ChatServer.RoomScope evt = global::Lorsalio.ChatServer.RoomScope.GLOBAL;
							if (obj1 == evt)
							{
								global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
							}
							else
							{
								evt = global::Lorsalio.ChatServer.RoomScope.KINGDOM;
								if (obj1 == evt)
								{
									global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
								}
								else
								{
									evt = global::Lorsalio.ChatServer.RoomScope.ALLIANCE;
									if (obj1 == evt)
									{
										global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
									}
									else
									{
										// A RoomScope value outside GLOBAL, KINGDOM and ALLIANCE
										// aborts the write.
										global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj1);
									}
								}
							}
						}
					}
				}
			}
			{
				var tmp = obj.roomAccess;
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
					{
						var obj2 = tmp;
						{
							global::Lorsalio.ChatServer.RoomAccess evt = global::Lorsalio.ChatServer.RoomAccess.OPEN;
							if (obj2 == evt)
							{
								global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
							}
							else
							{
								evt = global::Lorsalio.ChatServer.RoomAccess.REQUEST;
								if (obj2 == evt)
								{
									global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
								}
								else
								{
									evt = global::Lorsalio.ChatServer.RoomAccess.INVITE;
									if (obj2 == evt)
									{
										global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
									}
									else
									{
										// A RoomAccess value outside OPEN, REQUEST and
										// INVITE aborts the write.
										global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj2);
									}
								}
							}
						}
					}
				}
			}
			{
				var tmp = obj.message;
				// Here an empty string is also skipped, while roomName writes a zero-length
				// string. After a round trip, an empty message reads back as whatever default the
				// object had.
				if(tmp!=null && tmp!="")
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			{
				var tmp = obj.welcomeMessage;
				if(tmp!=null && tmp!="")
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		static global::Lorsalio.ChatServer.CreateRoomRequest Read(global::Lorsalio.ChatServer.CreateRoomRequest obj, ProtoReader source)
		 {
			// These locals start at the values that 0 encodes, so they mirror the writer's mapping
			// when the fields are absent.
			global::Lorsalio.ChatServer.RoomScope @roomScope = global::Lorsalio.ChatServer.RoomScope.GLOBAL;
			global::Lorsalio.ChatServer.RoomAccess @roomAccess = global::Lorsalio.ChatServer.RoomAccess.OPEN;

			int num;
			for(;(num = source.ReadFieldHeader()) > 0;)
			{
				switch(num)
				{
					case 1:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.CreateRoomRequest();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						var tmp = source.ReadString();
						if(tmp != null)
						{
							obj.roomName = tmp;
						}
						break;
					}
					case 2:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.CreateRoomRequest();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						var tmp = obj.playerIds;
						if(tmp == null) 
							tmp = new global::System.Collections.Generic.List<System.String>();
						// Like the join request, this collects a run of field-2 strings in one
						// pass. A different field number ends the run.
						var tmpFld = source.FieldNumber;
						do{tmp.Add(source.ReadString());}while(source.TryReadFieldHeader(tmpFld));
						break;
					}
					case 3:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.CreateRoomRequest();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						{
							var tmpValue31 = default(global::Lorsalio.ChatServer.RoomScope);
							var tmpRaw31 = source.ReadInt32();
							// The numbers are mapped back by hand (0 GLOBAL, 1 KINGDOM, 2
							// ALLIANCE). Any other number throws instead of producing an
							// undeclared enum value.
							switch (tmpRaw31)
							{
								case 0:
								{
									tmpValue31 = global::Lorsalio.ChatServer.RoomScope.GLOBAL;
									break;
								}
								case 1:
								{
									tmpValue31 = global::Lorsalio.ChatServer.RoomScope.KINGDOM;
									break;
								}
								case 2:
								{
									tmpValue31 = global::Lorsalio.ChatServer.RoomScope.ALLIANCE;
									break;
								}
								default:
								{
									source.ThrowEnumException(typeof(global::Lorsalio.ChatServer.RoomScope), tmpRaw31);
									break;
								}
							}
							@roomScope = tmpValue31;
						}
						// The last scope read wins if field 3 appears more than once.
						obj.roomScope = @roomScope;
						break;
					}
					case 4:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.CreateRoomRequest();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						{
							var tmpValue32 = default(global::Lorsalio.ChatServer.RoomAccess);
							var tmpRaw32 = source.ReadInt32();
							// The inverse of the writer's mapping: 0 OPEN, 1 REQUEST, 2 INVITE.
							// Anything else throws.
							switch (tmpRaw32)
							{
								case 0:
								{
									tmpValue32 = global::Lorsalio.ChatServer.RoomAccess.OPEN;
									break;
								}
								case 1:
								{
									tmpValue32 = global::Lorsalio.ChatServer.RoomAccess.REQUEST;
									break;
								}
								case 2:
								{
									tmpValue32 = global::Lorsalio.ChatServer.RoomAccess.INVITE;
									break;
								}
								default:
								{
									source.ThrowEnumException(typeof(global::Lorsalio.ChatServer.RoomAccess), tmpRaw32);
									break;
								}
							}
							@roomAccess = tmpValue32;
						}
						obj.roomAccess = @roomAccess;
						break;
					}
					case 5:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.CreateRoomRequest();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						var tmp = source.ReadString();
						if(tmp != null)
						{
							obj.message = tmp;
						}
						break;
					}
					case 6:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.CreateRoomRequest();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						var tmp = source.ReadString();
						if(tmp != null)
						{
							obj.welcomeMessage = tmp;
						}
						break;
					}
					default:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.CreateRoomRequest();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						source.AppendExtensionData(obj);
						break;
					}
				}
			}
			if(obj == null)
			{
				obj = new global::Lorsalio.ChatServer.CreateRoomRequest();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}
		/// <summary>
		/// Writes only the room id, as field 1, followed by any extension data.
		/// </summary>
		static void Write(global::Lorsalio.ChatServer.DeleteRoomRequest obj, ProtoWriter dest)
		 {
			if (obj.GetType() != typeof(global::Lorsalio.ChatServer.DeleteRoomRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.DeleteRoomRequest), obj.GetType());
			{
				var tmp = obj.roomId;
				if(tmp!=null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Decodes field 1 into roomId. Other fields become extension data, and an empty payload
		/// still returns a new instance.
		/// </summary>
		static global::Lorsalio.ChatServer.DeleteRoomRequest Read(global::Lorsalio.ChatServer.DeleteRoomRequest obj, ProtoReader source)
		 {
			int num;
			for(;(num = source.ReadFieldHeader()) > 0;)
			{
				switch(num)
				{
					case 1:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.DeleteRoomRequest();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						var tmp = source.ReadString();
						if(tmp != null)
						{
							obj.roomId = tmp;
						}
						break;
					}
					default:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.DeleteRoomRequest();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						source.AppendExtensionData(obj);
						break;
					}
				}
			}
			if(obj == null)
			{
				obj = new global::Lorsalio.ChatServer.DeleteRoomRequest();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}
		/// <summary>
		/// Writes the init request. The access token and proto hash are skipped only when null, and
		/// the language code also when empty.
		/// </summary>
		static void Write(global::Lorsalio.ChatServer.InitRequest obj, ProtoWriter dest)
		 {
			if (obj.GetType() != typeof(global::Lorsalio.ChatServer.InitRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.InitRequest), obj.GetType());
			{
				var tmp = obj.accessToken;
				if(tmp!=null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			{
				var tmp = obj.protoHash;
				if(tmp!=null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			{
				var tmp = obj.languageCode;
				// An empty language code is omitted, so the receiver sees the field as absent
				// instead of as an empty string.
				if(tmp!=null && tmp!="")
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Decodes the three strings by field number, keeping the existing value whenever a string
		/// reads as null.
		/// </summary>
		static global::Lorsalio.ChatServer.InitRequest Read(global::Lorsalio.ChatServer.InitRequest obj, ProtoReader source)
		 {
			int num;
			for(;(num = source.ReadFieldHeader()) > 0;)
			{
				switch(num)
				{
					case 1:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.InitRequest();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						var tmp = source.ReadString();
						if(tmp != null)
						{
							obj.accessToken = tmp;
						}
						break;
					}
					case 2:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.InitRequest();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						var tmp = source.ReadString();
						if(tmp != null)
						{
							obj.protoHash = tmp;
						}
						break;
					}
					case 3:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.InitRequest();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						var tmp = source.ReadString();
						if(tmp != null)
						{
							obj.languageCode = tmp;
						}
						break;
					}
					default:
					{
						if(obj==null)
						{
							obj = new global::Lorsalio.ChatServer.InitRequest();
							global::ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						source.AppendExtensionData(obj);
						break;
					}
				}
			}
			if(obj == null)
			{
				obj = new global::Lorsalio.ChatServer.InitRequest();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}
		/// <summary>
		/// Writes the init response: two nested messages, an optional error, two repeated nested
		/// lists and two repeated string lists.
		/// </summary>
		static void Write(global::Lorsalio.ChatServer.InitResponse obj, ProtoWriter dest)
		 {
			if (obj.GetType() != typeof(global::Lorsalio.ChatServer.InitResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.ChatServer.InitResponse), obj.GetType());
			{
				var tmp = obj.player;
				if(tmp!=null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					var token = global::ProtoBuf.ProtoWriter.StartSubItem((object)tmp, dest);
					Write(tmp, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			{
				var tmp = obj.chatSettings;
				if(tmp!=null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
					var token = global::ProtoBuf.ProtoWriter.StartSubItem((object)tmp, dest);
					Write(tmp, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			{
				var tmp = obj.error;
				// The error is written only when it is not NONE. An error-free response carries no
				// field 3, and a reader keeps its default.
				if(tmp != global::Lorsalio.ChatServer.ConnectionError.NONE)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
					{
						var evt = global::Lorsalio.ChatServer.ConnectionError.NONE;
						if (tmp == evt)
						{
							global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
						}
						else
						{
							evt = global::Lorsalio.ChatServer.ConnectionError.ACCOUNT_NOT_FOUND;
							if (tmp == evt)
							{
								global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
							}
							else
							{
								evt = global::Lorsalio.ChatServer.ConnectionError.INVALID_AUTH;
								if (tmp == evt)
								{
									global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
								}
								else
								{
									evt = global::Lorsalio.ChatServer.ConnectionError.BAD_VERSION;
									if (tmp == evt)
									{
										global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
									}
									else
									{
										evt = global::Lorsalio.ChatServer.ConnectionError.SERVER_ERROR;
										if (tmp == evt)
										{
											global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
										}
										else
										{
											global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp);
										}
									}
								}
							}
						}
					}
				}
			}
			{
				var tmp = obj.rooms;
				if(tmp != null)
				{
					var arr = tmp;
					// Each room is written as its own field-4 entry with a separate length prefix,
					// so the list length is implied by the count of entries.
					foreach(var item in arr)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
						var token = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, dest);
						Write(item, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			{
				var tmp = obj.players;
				if(tmp != null)
				{
					var arr = tmp;
					// Players follow the same pattern as field 5: one header and one
					// length-prefixed sub-item per element.
					foreach(var item in arr)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
						var token = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, dest);
						Write(item, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			{
				var tmp = obj.mutedPlayerIds;
				if (tmp != null)
				{
					var tmpArray = tmp;
					// Muted ids are repeated field 6, written one string per entry. A null list
					// and an empty list encode identically.
					foreach(var tmpItem in tmpArray)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
						global::ProtoBuf.ProtoWriter.WriteString(tmpItem, dest);
					}
				}
			}
			{
				var tmp = obj.savedMessageIds;
				if (tmp != null)
				{
					var tmpArray = tmp;
					// Saved message ids use field 7 in the same repeated-string form.
					foreach(var tmpItem in tmpArray)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
						global::ProtoBuf.ProtoWriter.WriteString(tmpItem, dest);
					}
				}
			}
			// Extension data goes after all known fields, keeping any unknown fields from an
			// earlier read in the output.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
	}
}
