/*
 * Reads and writes protobuf wire data for a set of server message types as static Read and Write
 * overloads on the partial ServerSerializer model, with at most one of each per type. Each Write
 * rejects subclasses and emits its declared fields in ascending field-number order. It then
 * replays any unknown fields that were kept as extension data. Each Read loops over field headers
 * until the reader returns 0, creates its target object on the first field and registers it with
 * NoteObject. It dispatches on the field number and stores unrecognised fields as extension data.
 * Nested messages and repeated elements are bracketed by StartSubItem/EndSubItem and handed to the
 * overload for their type, so these methods call one another and other overloads of the class.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Lorsalio {
	public sealed partial class ServerSerializer : ProtoBuf.Meta.TypeModel {
		/// <summary>
		/// Fills value, or a new MonumentTierDefinition when value is null, from the current
		/// message. Fields 1, 3 and 7 are plain varint ints, and field 2 is a repeated
		/// ResourceAmount. Any other number, such as 4, 5 or 6, is kept as extension data. The
		/// result is never null, because a message with no fields still yields a new, registered
		/// object.
		/// </summary>
		static global::Lorsalio.Server.MonumentTierDefinition Read(global::Lorsalio.Server.MonumentTierDefinition value, ProtoBuf.ProtoReader reader)
		{
			int field;
			// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
			// the loop. A positive result is the field number of the next field.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				int number;
				List<global::Lorsalio.Server.ResourceAmount> list;
				if (field == 1)
				{
					// The object is created only once a field is seen, so a caller-supplied
					// instance is reused. NoteObject registers a new object with the reader
					// immediately after construction. The same guard repeats in every branch
					// because any field may arrive first.
					if (value is null)
					{
						value = new global::Lorsalio.Server.MonumentTierDefinition();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// No SignedVariant hint is given, so fields 1, 3 and 7 must be written as
					// plain Variant for their values, negative ones included, to read back
					// unchanged.
					number = reader.ReadInt32();
					value.level = number;
				}
				else if (field == 2)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.MonumentTierDefinition();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					list = value.cost;
					if (list is null)
						list = new List<global::Lorsalio.Server.ResourceAmount>();
					// Keeps the current field number so TryReadFieldHeader goes on consuming
					// elements only while the next header is field 2 again. For example, three
					// consecutive field-2 entries give three items in one pass. A different header
					// ends the do loop and is left for the outer while.
					number = reader.FieldNumber;
					do
					{
						var target = list;
						// Each element is a length-prefixed sub-message. The token from
						// StartSubItem must go to EndSubItem after the element is read so the
						// reader returns to the outer message's bounds.
						var token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// Passing default hands the element overload no existing object, so no
						// earlier element is given to it for reuse.
						var item = Read(default(global::Lorsalio.Server.ResourceAmount), reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					} while (reader.TryReadFieldHeader(number));
				}
				else if (field == 3)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.MonumentTierDefinition();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					number = reader.ReadInt32();
					value.guardians = number;
				}
				else if (field == 7)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.MonumentTierDefinition();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					number = reader.ReadInt32();
					value.monumentTokens = number;
				}
				else
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.MonumentTierDefinition();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// Unknown field numbers are copied into the object's extension data, which the
					// matching Write emits again through AppendExtensionData.
					reader.AppendExtensionData(value);
				}
			}
			// Covers a message with no fields, where the loop never ran, so the caller still
			// receives a non-null, registered instance.
			if (value is null)
			{
				value = new global::Lorsalio.Server.MonumentTierDefinition();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
		}

		/// <summary>
		/// Serialises only field 1, the nested event, and only when it is not null, followed by any
		/// stored extension data.
		/// </summary>
		static void Write(global::Lorsalio.Server.NewEventStartedInterstitialData value, ProtoBuf.ProtoWriter writer)
		{
			// The exact-type check makes ThrowUnexpectedSubtype raise an error for a derived
			// instance instead of writing only the fields this overload knows.
			if (value.GetType() != typeof(global::Lorsalio.Server.NewEventStartedInterstitialData))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.NewEventStartedInterstitialData), value.GetType());
			var eventData = value.eventData;
			if (!(eventData is null))
			{
				// WireType.String marks a length-delimited payload. StartSubItem and EndSubItem
				// wrap the nested Write so that the length prefix covers exactly the event's
				// bytes.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				var token = ProtoBuf.ProtoWriter.StartSubItem(eventData, writer);
				Write(eventData, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			// Re-emits fields kept by an earlier Read, so unknown data survives a read-then-write
			// round trip.
			ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// Reads field 1 into eventData and sends every other field to extension data. An empty
		/// message yields a new registered instance.
		/// </summary>
		static global::Lorsalio.Server.NewEventStartedInterstitialData Read(global::Lorsalio.Server.NewEventStartedInterstitialData value, ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				global::Lorsalio.Server.Event existing;
				if (field == 1)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NewEventStartedInterstitialData();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// The current eventData is handed to the Event overload as its starting value.
					// The result is stored only when it is non-null, so an existing event is never
					// replaced with null.
					existing = value.eventData;
					var token = ProtoBuf.ProtoReader.StartSubItem(reader);
					var read = Read(existing, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					var eventData = read;
					if (!(eventData is null))
						value.eventData = eventData;
				}
				else
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NewEventStartedInterstitialData();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.AppendExtensionData(value);
				}
			}
			if (value is null)
			{
				value = new global::Lorsalio.Server.NewEventStartedInterstitialData();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
		}

		/// <summary>
		/// Writes category as field 1, each image as a field-2 sub-message, each label as a field-3
		/// sub-message, then the two booleans as fields 4 and 5. The integer and booleans are
		/// written even when zero or false. A null or empty list writes no entries for its field.
		/// </summary>
		static void Write(global::Lorsalio.Server.NotificationCategory value, ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(global::Lorsalio.Server.NotificationCategory))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.NotificationCategory), value.GetType());
			int category = value.category;
			// SignedVariant selects protobuf zigzag encoding, so small negative values stay short:
			// -1 goes on the wire as 1 and 1 as 2. The reader must apply the same hint to decode
			// it.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(category, writer);
			List<global::Lorsalio.Server.Image> images = value.image;
			if (!(images is null))
			{
				List<global::Lorsalio.Server.Image>.Enumerator imageEnumerator;
				// Every element gets its own field-2 header, so the list is sent as repeated
				// length-delimited entries rather than packed. The reader gathers consecutive
				// entries with TryReadFieldHeader.
				imageEnumerator = images.GetEnumerator();
				while (imageEnumerator.MoveNext())
				{
					global::Lorsalio.Server.Image image = imageEnumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					var token = ProtoBuf.ProtoWriter.StartSubItem(image, writer);
					Write(image, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			List<global::Lorsalio.Server.Label> labels = value.label;
			if (!(labels is null))
			{
				List<global::Lorsalio.Server.Label>.Enumerator labelEnumerator;
				labelEnumerator = labels.GetEnumerator();
				while (labelEnumerator.MoveNext())
				{
					global::Lorsalio.Server.Label label = labelEnumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
					var token = ProtoBuf.ProtoWriter.StartSubItem(label, writer);
					Write(label, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			bool defaultSendOnline = value.defaultSendOnline;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			// Booleans are sent as Variant 0 or 1.
			ProtoBuf.ProtoWriter.WriteBoolean(defaultSendOnline, writer);
			bool defaultSendOffline = value.defaultSendOffline;
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(defaultSendOffline, writer);
			ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// Mirrors the Write above: fields 1 to 5 are decoded into the matching members, and any
		/// other field number becomes extension data.
		/// </summary>
		static global::Lorsalio.Server.NotificationCategory Read(global::Lorsalio.Server.NotificationCategory value, ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				int number;
				List<global::Lorsalio.Server.Image> images;
				ProtoBuf.SubItemToken token;
				List<global::Lorsalio.Server.Label> labels;
				bool flag;
				if (field == 1)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationCategory();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// Without this hint the zigzag value would be read as a plain varint, so a
					// written -1 would come back as 1 and a written 1 as 2.
					reader.Hint(ProtoBuf.WireType.SignedVariant);
					number = reader.ReadInt32();
					value.category = number;
				}
				else if (field == 2)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationCategory();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					images = value.image;
					if (images is null)
						images = new List<global::Lorsalio.Server.Image>();
					// Images are collected while headers keep repeating field 2. Each one is read
					// starting from default, so no earlier entry is passed in.
					number = reader.FieldNumber;
					do
					{
						var target = images;
						token = ProtoBuf.ProtoReader.StartSubItem(reader);
						var image = Read(default(global::Lorsalio.Server.Image), reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(image);
					} while (reader.TryReadFieldHeader(number));
				}
				else if (field == 3)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationCategory();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					labels = value.label;
					if (labels is null)
						labels = new List<global::Lorsalio.Server.Label>();
					// Labels follow the same consecutive-entry loop as images, but under field 3.
					number = reader.FieldNumber;
					do
					{
						var target = labels;
						token = ProtoBuf.ProtoReader.StartSubItem(reader);
						var label = Read(default(global::Lorsalio.Server.Label), reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(label);
					} while (reader.TryReadFieldHeader(number));
				}
				else if (field == 4)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationCategory();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// ReadBoolean decodes the 0/1 varint written by WriteBoolean, and field 5
					// below is handled the same way.
					flag = reader.ReadBoolean();
					value.defaultSendOnline = flag;
				}
				else if (field == 5)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationCategory();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					flag = reader.ReadBoolean();
					value.defaultSendOffline = flag;
				}
				else
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationCategory();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.AppendExtensionData(value);
				}
			}
			if (value is null)
			{
				value = new global::Lorsalio.Server.NotificationCategory();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
		}

		/// <summary>
		/// Writes fields 1 to 9 in order. type and category (fields 1 and 7) are zigzag-encoded,
		/// and pushCooldownMins (field 8) is a plain varint. title and message (fields 2 and 3) are
		/// written only when not null, while the four booleans are always written.
		/// </summary>
		static void Write(global::Lorsalio.Server.NotificationDefinition value, ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(global::Lorsalio.Server.NotificationDefinition))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.NotificationDefinition), value.GetType());
			int type = value.type;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(type, writer);
			string title = value.title;
			// A null title is skipped, so field 2 is absent from the output and the reader leaves
			// title as it was.
			if (!(title is null))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(title, writer);
			}
			string message = value.message;
			if (!(message is null))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(message, writer);
			}
			bool sendOnline = value.sendOnline;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(sendOnline, writer);
			bool sendOffline = value.sendOffline;
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(sendOffline, writer);
			bool persistent = value.persistent;
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(persistent, writer);
			int category = value.category;
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.SignedVariant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(category, writer);
			int pushCooldownMins = value.pushCooldownMins;
			// Variant, not SignedVariant, is used here, so a negative pushCooldownMins becomes a
			// ten-byte two's-complement varint rather than a short zigzag value. The reader
			// decodes it without a hint to match.
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(pushCooldownMins, writer);
			bool smallToast = value.smallToast;
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(smallToast, writer);
			ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// Decodes the fields written above, and only fields 1 and 7 get the zigzag hint, matching
		/// their SignedVariant headers.
		/// </summary>
		static global::Lorsalio.Server.NotificationDefinition Read(global::Lorsalio.Server.NotificationDefinition value, ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				int number;
				string text;
				bool flag;
				if (field == 1)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationDefinition();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.Hint(ProtoBuf.WireType.SignedVariant);
					number = reader.ReadInt32();
					value.type = number;
				}
				else if (field == 2)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationDefinition();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					text = reader.ReadString();
					// Only a non-null result replaces title, so a title already set on a
					// caller-supplied object is kept if the reader yields null. message below
					// follows the same rule.
					if (!(text is null))
						value.title = text;
				}
				else if (field == 3)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationDefinition();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					text = reader.ReadString();
					if (!(text is null))
						value.message = text;
				}
				else if (field == 4)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationDefinition();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					flag = reader.ReadBoolean();
					value.sendOnline = flag;
				}
				else if (field == 5)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationDefinition();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					flag = reader.ReadBoolean();
					value.sendOffline = flag;
				}
				else if (field == 6)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationDefinition();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					flag = reader.ReadBoolean();
					value.persistent = flag;
				}
				else if (field == 7)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationDefinition();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.Hint(ProtoBuf.WireType.SignedVariant);
					number = reader.ReadInt32();
					value.category = number;
				}
				else if (field == 8)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationDefinition();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// No hint is given here, matching the plain Variant that Write uses for field
					// 8.
					number = reader.ReadInt32();
					value.pushCooldownMins = number;
				}
				else if (field == 9)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationDefinition();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					flag = reader.ReadBoolean();
					value.smallToast = flag;
				}
				else
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationDefinition();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.AppendExtensionData(value);
				}
			}
			if (value is null)
			{
				value = new global::Lorsalio.Server.NotificationDefinition();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
		}

		/// <summary>
		/// Writes category as zigzag field 1 and the two receive flags as fields 2 and 3, always,
		/// even when false.
		/// </summary>
		static void Write(global::Lorsalio.Server.NotificationSetting value, ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(global::Lorsalio.Server.NotificationSetting))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.NotificationSetting), value.GetType());
			int category = value.category;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(category, writer);
			bool receiveOnline = value.receiveOnline;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(receiveOnline, writer);
			bool receiveOffline = value.receiveOffline;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(receiveOffline, writer);
			ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// Reads the three NotificationSetting fields and keeps others as extension data. The
		/// NotificationSettingResult reader calls it once per element.
		/// </summary>
		static global::Lorsalio.Server.NotificationSetting Read(global::Lorsalio.Server.NotificationSetting value, ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				int number;
				bool flag;
				if (field == 1)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationSetting();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// The hint matches the SignedVariant header used for category in Write.
					reader.Hint(ProtoBuf.WireType.SignedVariant);
					number = reader.ReadInt32();
					value.category = number;
				}
				else if (field == 2)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationSetting();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					flag = reader.ReadBoolean();
					value.receiveOnline = flag;
				}
				else if (field == 3)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationSetting();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					flag = reader.ReadBoolean();
					value.receiveOffline = flag;
				}
				else
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationSetting();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.AppendExtensionData(value);
				}
			}
			if (value is null)
			{
				value = new global::Lorsalio.Server.NotificationSetting();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
		}

		/// <summary>
		/// NotificationSettingRequest has no declared fields, so its output consists only of the
		/// extension data it carries.
		/// </summary>
		static void Write(global::Lorsalio.Server.NotificationSettingRequest value, ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(global::Lorsalio.Server.NotificationSettingRequest))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.NotificationSettingRequest), value.GetType());
			ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// No field number is recognised, so every field goes to extension data. An empty message
		/// still returns a new registered instance.
		/// </summary>
		static global::Lorsalio.Server.NotificationSettingRequest Read(global::Lorsalio.Server.NotificationSettingRequest value, ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				// The object is created on the first field, even an unknown one, so the extension
				// data has an object to attach to.
				if (value is null)
				{
					value = new global::Lorsalio.Server.NotificationSettingRequest();
					ProtoBuf.ProtoReader.NoteObject(value, reader);
				}
				reader.AppendExtensionData(value);
			}
			if (value is null)
			{
				value = new global::Lorsalio.Server.NotificationSettingRequest();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
		}

		/// <summary>
		/// Writes each setting as its own field-1 sub-message in list order. A null or empty list
		/// writes no field-1 entries.
		/// </summary>
		static void Write(global::Lorsalio.Server.NotificationSettingResult value, ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(global::Lorsalio.Server.NotificationSettingResult))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.NotificationSettingResult), value.GetType());
			List<global::Lorsalio.Server.NotificationSetting> settings = value.setting;
			if (!(settings is null))
			{
				List<global::Lorsalio.Server.NotificationSetting>.Enumerator settingEnumerator;
				settingEnumerator = settings.GetEnumerator();
				while (settingEnumerator.MoveNext())
				{
					global::Lorsalio.Server.NotificationSetting setting = settingEnumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					var token = ProtoBuf.ProtoWriter.StartSubItem(setting, writer);
					Write(setting, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// Collects consecutive field-1 entries through the NotificationSetting reader above, each
		/// one starting from default, and keeps other fields as extension data.
		/// </summary>
		static global::Lorsalio.Server.NotificationSettingResult Read(global::Lorsalio.Server.NotificationSettingResult value, ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				int number;
				List<global::Lorsalio.Server.NotificationSetting> settings;
				if (field == 1)
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationSettingResult();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					settings = value.setting;
					if (settings is null)
						settings = new List<global::Lorsalio.Server.NotificationSetting>();
					number = reader.FieldNumber;
					do
					{
						var target = settings;
						var token = ProtoBuf.ProtoReader.StartSubItem(reader);
						var setting = Read(default(global::Lorsalio.Server.NotificationSetting), reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(setting);
					} while (reader.TryReadFieldHeader(number));
				}
				else
				{
					if (value is null)
					{
						value = new global::Lorsalio.Server.NotificationSettingResult();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.AppendExtensionData(value);
				}
			}
			if (value is null)
			{
				value = new global::Lorsalio.Server.NotificationSettingResult();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
		}

		/// <summary>
		/// Like the other field-less notify messages that follow, it writes only extension data
		/// after the subtype check.
		/// </summary>
		static void Write(global::Lorsalio.Server.NotifyAllianceHelpRequestsChecked value, ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(global::Lorsalio.Server.NotifyAllianceHelpRequestsChecked))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.NotifyAllianceHelpRequestsChecked), value.GetType());
			ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// Has the same shape as the NotificationSettingRequest reader, storing every field as
		/// extension data and never returning null.
		/// </summary>
		static global::Lorsalio.Server.NotifyAllianceHelpRequestsChecked Read(global::Lorsalio.Server.NotifyAllianceHelpRequestsChecked value, ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (value is null)
				{
					value = new global::Lorsalio.Server.NotifyAllianceHelpRequestsChecked();
					ProtoBuf.ProtoReader.NoteObject(value, reader);
				}
				reader.AppendExtensionData(value);
			}
			if (value is null)
			{
				value = new global::Lorsalio.Server.NotifyAllianceHelpRequestsChecked();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
		}

		static void Write(global::Lorsalio.Server.NotifyAllianceRequestsChecked value, ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(global::Lorsalio.Server.NotifyAllianceRequestsChecked))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.NotifyAllianceRequestsChecked), value.GetType());
			ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// Every field is kept as extension data, as in the other field-less readers.
		/// </summary>
		static global::Lorsalio.Server.NotifyAllianceRequestsChecked Read(global::Lorsalio.Server.NotifyAllianceRequestsChecked value, ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (value is null)
				{
					value = new global::Lorsalio.Server.NotifyAllianceRequestsChecked();
					ProtoBuf.ProtoReader.NoteObject(value, reader);
				}
				reader.AppendExtensionData(value);
			}
			if (value is null)
			{
				value = new global::Lorsalio.Server.NotifyAllianceRequestsChecked();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
		}

		static void Write(global::Lorsalio.Server.NotifyGameDefinitionsReloaded value, ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(global::Lorsalio.Server.NotifyGameDefinitionsReloaded))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.NotifyGameDefinitionsReloaded), value.GetType());
			ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// Every field is kept as extension data, and an empty message still produces a registered
		/// instance.
		/// </summary>
		static global::Lorsalio.Server.NotifyGameDefinitionsReloaded Read(global::Lorsalio.Server.NotifyGameDefinitionsReloaded value, ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (value is null)
				{
					value = new global::Lorsalio.Server.NotifyGameDefinitionsReloaded();
					ProtoBuf.ProtoReader.NoteObject(value, reader);
				}
				reader.AppendExtensionData(value);
			}
			if (value is null)
			{
				value = new global::Lorsalio.Server.NotifyGameDefinitionsReloaded();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
		}

		static void Write(global::Lorsalio.Server.NotifyPlayerReportsChecked value, ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(global::Lorsalio.Server.NotifyPlayerReportsChecked))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.NotifyPlayerReportsChecked), value.GetType());
			ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// Every field is kept as extension data, as in the other field-less readers.
		/// </summary>
		static global::Lorsalio.Server.NotifyPlayerReportsChecked Read(global::Lorsalio.Server.NotifyPlayerReportsChecked value, ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (value is null)
				{
					value = new global::Lorsalio.Server.NotifyPlayerReportsChecked();
					ProtoBuf.ProtoReader.NoteObject(value, reader);
				}
				reader.AppendExtensionData(value);
			}
			if (value is null)
			{
				value = new global::Lorsalio.Server.NotifyPlayerReportsChecked();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
		}

		/// <summary>
		/// Writes id as zigzag field 1, always. It then writes position as a length-delimited Coord
		/// sub-message in field 2 only when position is not null, followed by extension data.
		/// </summary>
		static void Write(global::Lorsalio.Server.ObjectLocation value, ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(global::Lorsalio.Server.ObjectLocation))
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ObjectLocation), value.GetType());
			int id = value.id;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(id, writer);
			global::Lorsalio.Server.Coord position = value.position;
			if (!(position is null))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				var token = ProtoBuf.ProtoWriter.StartSubItem(position, writer);
				// The static type of position selects the Coord overload of Write, which writes
				// inside the sub-item opened just above.
				Write(position, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
		}
	}
}
