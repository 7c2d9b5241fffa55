/*
 * Converts two server update messages to and from protobuf-net's wire format by hand:
 * UpdateEventParticipation is only read here, while UpdateEvents is both written and read. Each
 * message has one repeated field 1 of nested messages. The readers decode each element with that
 * element type's own Read inside a sub-item, and the writer encodes each element with its own
 * Write the same way. Fields other than 1 are carried as extension data on the instance.
 */
namespace Lorsalio
{
	using System;
	using System.Collections.Generic;
	#pragma warning disable CS0108
	using pb = global::ProtoBuf;
	using pbc = global::ProtoBuf.Meta;
	using pbm = global::ProtoBuf.Meta;

	public sealed partial class ServerSerializer : pb::Meta.TypeModel
	{
		// UpdateEventParticipation
		private static global::Lorsalio.Server.UpdateEventParticipation Read(global::Lorsalio.Server.UpdateEventParticipation instance, pb::ProtoReader reader)
		{
			#region reader
			int num;
			// ReadFieldHeader returns zero at the end of the current message, which ends the loop.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						// The instance is created lazily and registered with NoteObject before its
						// fields are filled, so the reader's reference tracking can resolve it.
						if (instance == null) { var created = new global::Lorsalio.Server.UpdateEventParticipation(); pb::ProtoReader.NoteObject(created, reader); instance = created; };
						List<global::Lorsalio.Server.EventParticipation> list_participations = instance.participations ?? new List<global::Lorsalio.Server.EventParticipation>();
						int field = reader.FieldNumber;
						// Consecutive entries of field 1 are consumed in one pass, because
						// TryReadFieldHeader only advances when the next header has the same
						// number. For example, three back-to-back entries give three turns of this
						// loop.
						do
						{
							pb::SubItemToken tok = pb::ProtoReader.StartSubItem(reader);
							global::Lorsalio.Server.EventParticipation item = Read(default(global::Lorsalio.Server.EventParticipation), reader);
							pb::ProtoReader.EndSubItem(tok, reader);
							list_participations.Add(item);
						} while (reader.TryReadFieldHeader(field));
						break;

					// Unknown field numbers are kept as extension data rather than dropped.
					default:
						if (instance == null) { var created = new global::Lorsalio.Server.UpdateEventParticipation(); pb::ProtoReader.NoteObject(created, reader); instance = created; }
						reader.AppendExtensionData(instance);
						break;
				}
			}
			// Empty input still yields a fresh, registered instance, never null.
			if (instance == null) { var created = new global::Lorsalio.Server.UpdateEventParticipation(); pb::ProtoReader.NoteObject(created, reader); instance = created; }
			return instance;
			#endregion
		}

		// UpdateEvents
		private static void Write(global::Lorsalio.Server.UpdateEvents instance, pb::ProtoWriter writer)
		{
			#region writer
			// Only the exact type is accepted; an instance of a subclass throws here.
			if (instance.GetType() != typeof(global::Lorsalio.Server.UpdateEvents))
			{
				pbm::TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.UpdateEvents), instance.GetType());
			}
			List<global::Lorsalio.Server.Event> list_events = instance.events;
			// A null list writes nothing. Each element becomes its own field 1 entry with wire
			// type String, meaning length-delimited, not a packed array.
			if (list_events != null)
			{
				List<global::Lorsalio.Server.Event>.Enumerator enum_events = list_events.GetEnumerator();
				while (enum_events.MoveNext())
				{
					pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
					pb::SubItemToken tok = pb::ProtoWriter.StartSubItem(enum_events.Current, writer);
					Write(enum_events.Current, writer);
					pb::ProtoWriter.EndSubItem(tok, writer);
				}
			}
			// Stored extension data is written after the known field, so unknown fields read
			// earlier survive a round trip.
			pb::ProtoWriter.AppendExtensionData(instance, writer);
			#endregion
		}

		// UpdateEvents
		private static global::Lorsalio.Server.UpdateEvents Read(global::Lorsalio.Server.UpdateEvents instance, pb::ProtoReader reader)
		{
			#region reader
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
					case 1:
						if (instance == null) { var created = new global::Lorsalio.Server.UpdateEvents(); pb::ProtoReader.NoteObject(created, reader); instance = created; };
						List<global::Lorsalio.Server.Event> list_events = instance.events ?? new List<global::Lorsalio.Server.Event>();
						int field = reader.FieldNumber;
						do
						{
							pb::SubItemToken tok = pb::ProtoReader.StartSubItem(reader);
							global::Lorsalio.Server.Event item = Read(default(global::Lorsalio.Server.Event), reader);
							pb::ProtoReader.EndSubItem(tok, reader);
							list_events.Add(item);
						} while (reader.TryReadFieldHeader(field));
						break;

					default:
						if (instance == null) { var created = new global::Lorsalio.Server.UpdateEvents(); pb::ProtoReader.NoteObject(created, reader); instance = created; }
						reader.AppendExtensionData(instance);
						break;
				}
			}
			if (instance == null) { var created = new global::Lorsalio.Server.UpdateEvents(); pb::ProtoReader.NoteObject(created, reader); instance = created; }
			return instance;
			#endregion
		}
	}
}
#pragma warning restore CS0108
