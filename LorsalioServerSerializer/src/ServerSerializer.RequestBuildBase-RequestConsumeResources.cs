/*
 * Converts a set of server request messages to and from the protobuf wire format through one Read
 * or Write overload per type on the shared serializer model. Each Write overload first insists the
 * object is exactly its declared type, then emits each field under a fixed field number, and ends
 * by replaying any unknown fields kept on the object. Each Read overload loops over field headers
 * until the current message or sub-item ends, creates its target lazily, and files unrecognised
 * fields as extension data. Nested messages are handled by calling the matching overload between
 * StartSubItem and EndSubItem, so field numbers must agree between the Write and Read of a type.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace Lorsalio
{
    public sealed partial class ServerSerializer : TypeModel
    {
        /// <summary>
        /// Decodes a RequestBuildBase, merging into obj when one is passed and otherwise building a
        /// new instance. Field 1 carries the position as a nested Coord and field 2 carries the
        /// base type as a zigzag varint. The result is non-null in every path, including an empty
        /// message.
        /// </summary>
        private static Lorsalio.Server.RequestBuildBase Read(Lorsalio.Server.RequestBuildBase obj, ProtoReader reader)
        {
            int num;
            // ReadFieldHeader yields the next field number, or zero once the enclosing message or
            // sub-item is exhausted, which ends the loop; fields may arrive in any order and may
            // repeat.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // obj may be null on entry, so whichever field comes first creates the
                            // instance; the same guard sits in every case so that the order of
                            // fields on the wire does not matter.
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestBuildBase();
                                // NoteObject records the new instance with the reader at once,
                                // before any of its fields are filled, so the reader knows which
                                // object is being built.
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            // The current position is handed to the Coord reader so that a
                            // repeated field 1, or a call with an already filled obj, is merged
                            // into the existing Coord rather than discarding it.
                            Lorsalio.Server.Coord tmp0 = obj.position;
                            // StartSubItem reads the length prefix and confines the nested read to
                            // those bytes; EndSubItem must then be called with the same token to
                            // close that range and return to the outer message.
                            SubItemToken key0 = ProtoReader.StartSubItem(reader);
                            Lorsalio.Server.Coord tmp1 = Read(tmp0, reader);
                            ProtoReader.EndSubItem(key0, reader);
                            Lorsalio.Server.Coord tmp2 = tmp1;
                            // Only a non-null result replaces position, so a nested read that
                            // yields nothing leaves the prior value untouched.
                            if (tmp2 != null)
                            {
                                obj.position = tmp2;
                            }
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestBuildBase();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            // The hint tells the reader to zigzag-decode the varint, matching how
                            // the writer encodes signed ints: a raw varint of 5 decodes to -3 and
                            // a raw 6 decodes to 3.
                            reader.Hint(WireType.SignedVariant);
                            int tmp3 = reader.ReadInt32();
                            // Scalars simply overwrite, so if field 2 appears twice the last value
                            // in the stream wins.
                            obj.baseType = tmp3;
                            continue;
                        }
                    // Unknown field numbers are not dropped; AppendExtensionData stores their raw
                    // bytes on obj so a later Write can emit them again.
                    default:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestBuildBase();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }

            // Reached once the loop ends; for an empty message with no obj passed in, no case ran,
            // so a default-constructed instance is created here.
            if (obj == null)
            {
                var tmp = new Lorsalio.Server.RequestBuildBase();
                ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }

            return obj;
        }

        /// <summary>
        /// Encodes a RequestCancelArkDeployment as a single optional string under field 1, followed
        /// by any extension data retained from an earlier read.
        /// </summary>
        private static void Write(Lorsalio.Server.RequestCancelArkDeployment obj, ProtoWriter writer)
        {
            // Only the exact type is accepted; an instance of a derived class makes
            // ThrowUnexpectedSubtype throw instead of being written with just the fields of this
            // layout.
            if (obj.GetType() != typeof(Lorsalio.Server.RequestCancelArkDeployment))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.RequestCancelArkDeployment), obj.GetType());
            }

            string tmp1 = obj.arkId;
            // A null arkId writes nothing at all, so a reader leaves arkId at its default; an
            // empty string, by contrast, is written as key byte 10 (field 1 shifted left three
            // bits, plus wire type 2) followed by a length of zero.
            if (tmp1 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(tmp1, writer);
            }

            // Replays unknown fields captured by the matching Read after the known ones, so a
            // message received with extra fields keeps them when it is written back out.
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Decodes a RequestCancelArkDeployment, taking field 1 as the arkId string and keeping
        /// every other field as extension data; returns obj, or a new instance when none was
        /// passed.
        /// </summary>
        private static Lorsalio.Server.RequestCancelArkDeployment Read(Lorsalio.Server.RequestCancelArkDeployment obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestCancelArkDeployment();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            // ReadString consumes the length-prefixed UTF-8 bytes of the field; a
                            // field of length zero gives an empty string, which is assigned like
                            // any other.
                            string tmp4 = reader.ReadString();
                            // The null check keeps any existing arkId when the reader gives back
                            // no string.
                            if (tmp4 != null)
                            {
                                obj.arkId = tmp4;
                            }
                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestCancelArkDeployment();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }

            if (obj == null)
            {
                var tmp = new Lorsalio.Server.RequestCancelArkDeployment();
                ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }

            return obj;
        }

        /// <summary>
        /// Encodes the position of a RequestCancelBuildBase as a nested Coord message under field
        /// 1, omitted entirely when position is null.
        /// </summary>
        private static void Write(Lorsalio.Server.RequestCancelBuildBase obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.RequestCancelBuildBase))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.RequestCancelBuildBase), obj.GetType());
            }

            Lorsalio.Server.Coord tmp1 = obj.position;
            if (tmp1 != null)
            {
                // Nested messages use the length-delimited wire type, so field 1 begins with key
                // byte 10, the same as a string field would.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // The length of the nested bytes is settled at EndSubItem once the Coord overload
                // has written them, so the two calls must stay paired around that Write.
                SubItemToken token0 = ProtoWriter.StartSubItem(tmp1, writer);
                Write(tmp1, writer);
                ProtoWriter.EndSubItem(token0, writer);
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Counterpart of the Write above: field 1 is read as a nested Coord and merged into any
        /// existing position, and other fields become extension data.
        /// </summary>
        private static Lorsalio.Server.RequestCancelBuildBase Read(Lorsalio.Server.RequestCancelBuildBase obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestCancelBuildBase();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            // As in the RequestBuildBase reader, the existing Coord is passed in
                            // so repeated occurrences of field 1 merge instead of replacing.
                            Lorsalio.Server.Coord tmp0 = obj.position;
                            SubItemToken key0 = ProtoReader.StartSubItem(reader);
                            Lorsalio.Server.Coord tmp1 = Read(tmp0, reader);
                            ProtoReader.EndSubItem(key0, reader);
                            Lorsalio.Server.Coord tmp2 = tmp1;
                            if (tmp2 != null)
                            {
                                obj.position = tmp2;
                            }
                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestCancelBuildBase();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }

            if (obj == null)
            {
                var tmp = new Lorsalio.Server.RequestCancelBuildBase();
                ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }

            return obj;
        }

        /// <summary>
        /// Same layout as RequestCancelBuildBase, a single optional Coord under field 1 and then
        /// extension data; for equal positions the bytes of the two types are identical, so the
        /// receiver must know the type from context.
        /// </summary>
        private static void Write(Lorsalio.Server.RequestCancelDemolishBase obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.RequestCancelDemolishBase))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.RequestCancelDemolishBase), obj.GetType());
            }

            Lorsalio.Server.Coord tmp1 = obj.position;
            if (tmp1 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token0 = ProtoWriter.StartSubItem(tmp1, writer);
                Write(tmp1, writer);
                ProtoWriter.EndSubItem(token0, writer);
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads field 1 into position through the Coord reader between StartSubItem and
        /// EndSubItem; unknown fields go to extension data.
        /// </summary>
        private static Lorsalio.Server.RequestCancelDemolishBase Read(Lorsalio.Server.RequestCancelDemolishBase obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestCancelDemolishBase();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            Lorsalio.Server.Coord tmp0 = obj.position;
                            SubItemToken key0 = ProtoReader.StartSubItem(reader);
                            Lorsalio.Server.Coord tmp1 = Read(tmp0, reader);
                            ProtoReader.EndSubItem(key0, reader);
                            Lorsalio.Server.Coord tmp2 = tmp1;
                            if (tmp2 != null)
                            {
                                obj.position = tmp2;
                            }
                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestCancelDemolishBase();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }

            if (obj == null)
            {
                var tmp = new Lorsalio.Server.RequestCancelDemolishBase();
                ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }

            return obj;
        }

        /// <summary>
        /// RequestCancelEntrenchment has no known fields, so the only output after the type check
        /// is whatever extension data the object carries; with none, the message is zero bytes
        /// long.
        /// </summary>
        private static void Write(Lorsalio.Server.RequestCancelEntrenchment obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.RequestCancelEntrenchment))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.RequestCancelEntrenchment), obj.GetType());
            }


            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// With no known fields there is no switch: every field header read, whatever its number,
        /// goes to AppendExtensionData, which consumes that field's value so the loop can advance.
        /// </summary>
        private static Lorsalio.Server.RequestCancelEntrenchment Read(Lorsalio.Server.RequestCancelEntrenchment obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (obj == null)
                {
                    var tmp = new Lorsalio.Server.RequestCancelEntrenchment();
                    ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }

                reader.AppendExtensionData(obj);
            }

            if (obj == null)
            {
                var tmp = new Lorsalio.Server.RequestCancelEntrenchment();
                ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }

            return obj;
        }

        /// <summary>
        /// Like RequestCancelEntrenchment, this type writes no fields of its own; an instance
        /// without extension data encodes to an empty message.
        /// </summary>
        private static void Write(Lorsalio.Server.RequestCancelHolidayShield obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.RequestCancelHolidayShield))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.RequestCancelHolidayShield), obj.GetType());
            }


            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Every field is kept as extension data; an empty input still yields a new instance, so
        /// callers get a non-null object even for a zero-length message.
        /// </summary>
        private static Lorsalio.Server.RequestCancelHolidayShield Read(Lorsalio.Server.RequestCancelHolidayShield obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (obj == null)
                {
                    var tmp = new Lorsalio.Server.RequestCancelHolidayShield();
                    ProtoReader.NoteObject(tmp, reader);
                    obj = tmp;
                }

                reader.AppendExtensionData(obj);
            }

            if (obj == null)
            {
                var tmp = new Lorsalio.Server.RequestCancelHolidayShield();
                ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }

            return obj;
        }

        /// <summary>
        /// Writes location, not position, as the nested Coord under field 1; a null location leaves
        /// field 1 out.
        /// </summary>
        private static void Write(Lorsalio.Server.RequestCancelReleaseLand obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.RequestCancelReleaseLand))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.RequestCancelReleaseLand), obj.GetType());
            }

            Lorsalio.Server.Coord tmp1 = obj.location;
            if (tmp1 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token0 = ProtoWriter.StartSubItem(tmp1, writer);
                Write(tmp1, writer);
                ProtoWriter.EndSubItem(token0, writer);
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads field 1 as a nested Coord into location, passing the current location in so it is
        /// merged into.
        /// </summary>
        private static Lorsalio.Server.RequestCancelReleaseLand Read(Lorsalio.Server.RequestCancelReleaseLand obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestCancelReleaseLand();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            Lorsalio.Server.Coord tmp0 = obj.location;
                            SubItemToken key0 = ProtoReader.StartSubItem(reader);
                            Lorsalio.Server.Coord tmp1 = Read(tmp0, reader);
                            ProtoReader.EndSubItem(key0, reader);
                            Lorsalio.Server.Coord tmp2 = tmp1;
                            if (tmp2 != null)
                            {
                                obj.location = tmp2;
                            }
                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestCancelReleaseLand();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }

            if (obj == null)
            {
                var tmp = new Lorsalio.Server.RequestCancelReleaseLand();
                ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }

            return obj;
        }

        /// <summary>
        /// Writes teleportType under field 1 unconditionally, even when it is zero, since an int
        /// field has no null to skip on.
        /// </summary>
        private static void Write(Lorsalio.Server.RequestCancelTeleport obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.RequestCancelTeleport))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.RequestCancelTeleport), obj.GetType());
            }

            int tmp0 = obj.teleportType;
            // SignedVariant means a zigzag varint: teleportType 0 writes bytes 08 00 and -1 writes
            // 08 01, one byte of value instead of the ten that a plain varint takes for a negative
            // int.
            ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(tmp0, writer);

            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Field 1 is read back as a zigzag varint into teleportType; because the Write overload
        /// always emits it, the value is present in any message that overload produced.
        /// </summary>
        private static Lorsalio.Server.RequestCancelTeleport Read(Lorsalio.Server.RequestCancelTeleport obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestCancelTeleport();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            // The hint must match the SignedVariant used by the writer; without it
                            // the raw varint would be taken as is, so a written -1 would come back
                            // as 1.
                            reader.Hint(WireType.SignedVariant);
                            int tmp0 = reader.ReadInt32();
                            obj.teleportType = tmp0;
                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestCancelTeleport();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }

            if (obj == null)
            {
                var tmp = new Lorsalio.Server.RequestCancelTeleport();
                ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }

            return obj;
        }

        /// <summary>
        /// Encodes the playerId of a RequestCaptureHero as an optional string under field 1.
        /// </summary>
        private static void Write(Lorsalio.Server.RequestCaptureHero obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.RequestCaptureHero))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.RequestCaptureHero), obj.GetType());
            }

            string tmp1 = obj.playerId;
            if (tmp1 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(tmp1, writer);
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads field 1 as the playerId string; other fields are held as extension data for later
        /// re-emission.
        /// </summary>
        private static Lorsalio.Server.RequestCaptureHero Read(Lorsalio.Server.RequestCaptureHero obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestCaptureHero();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            string tmp4 = reader.ReadString();
                            if (tmp4 != null)
                            {
                                obj.playerId = tmp4;
                            }
                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestCaptureHero();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }

            if (obj == null)
            {
                var tmp = new Lorsalio.Server.RequestCaptureHero();
                ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }

            return obj;
        }

        /// <summary>
        /// Writes storeBundleId as a zigzag varint under field 1, always present, including when it
        /// is zero.
        /// </summary>
        private static void Write(Lorsalio.Server.RequestCardBundlePreview obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.RequestCardBundlePreview))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.RequestCardBundlePreview), obj.GetType());
            }

            int tmp0 = obj.storeBundleId;
            ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(tmp0, writer);

            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads storeBundleId from field 1 with the zigzag hint; if field 1 is absent,
        /// storeBundleId keeps whatever value the constructor or the passed obj gave it.
        /// </summary>
        private static Lorsalio.Server.RequestCardBundlePreview Read(Lorsalio.Server.RequestCardBundlePreview obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestCardBundlePreview();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            reader.Hint(WireType.SignedVariant);
                            int tmp0 = reader.ReadInt32();
                            obj.storeBundleId = tmp0;
                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestCardBundlePreview();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }

            if (obj == null)
            {
                var tmp = new Lorsalio.Server.RequestCardBundlePreview();
                ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }

            return obj;
        }

        /// <summary>
        /// Writes snapshotHash under field 1 and then cardType under field 2, in ascending field
        /// order; the hash is skipped when null while cardType is always written.
        /// </summary>
        private static void Write(Lorsalio.Server.RequestCardSnapshot obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.RequestCardSnapshot))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.RequestCardSnapshot), obj.GetType());
            }

            string tmp1 = obj.snapshotHash;
            if (tmp1 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(tmp1, writer);
            }

            // With an empty hash and cardType 2 the full message is 0A 00 10 04: a zero-length
            // string for field 1, then key 16 for field 2 as a varint, then the zigzag value 4.
            int tmp2 = obj.cardType;
            ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(tmp2, writer);

            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Accepts fields 1 and 2 in either order, since each case creates obj if needed and sets
        /// only its own member; a repeated field keeps the last value seen.
        /// </summary>
        private static Lorsalio.Server.RequestCardSnapshot Read(Lorsalio.Server.RequestCardSnapshot obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestCardSnapshot();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            string tmp4 = reader.ReadString();
                            if (tmp4 != null)
                            {
                                obj.snapshotHash = tmp4;
                            }
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestCardSnapshot();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            reader.Hint(WireType.SignedVariant);
                            int tmp0 = reader.ReadInt32();
                            obj.cardType = tmp0;
                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestCardSnapshot();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }

            if (obj == null)
            {
                var tmp = new Lorsalio.Server.RequestCardSnapshot();
                ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }

            return obj;
        }

        /// <summary>
        /// Encodes a nested BattleSquadSlot under field 1 when present and cardType as a zigzag
        /// varint under field 2; cardType uses the same field number and wire type as in
        /// RequestCardSnapshot.
        /// </summary>
        private static void Write(Lorsalio.Server.RequestCardSnapshotResult obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.RequestCardSnapshotResult))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.RequestCardSnapshotResult), obj.GetType());
            }

            // The BattleSquadSlot overload writes the nested fields; this method only frames them
            // with the field 1 header and the sub-item length.
            Lorsalio.Server.BattleSquadSlot tmp1 = obj.battleCard;
            if (tmp1 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token0 = ProtoWriter.StartSubItem(tmp1, writer);
                Write(tmp1, writer);
                ProtoWriter.EndSubItem(token0, writer);
            }

            int tmp2 = obj.cardType;
            ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(tmp2, writer);

            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads the nested battleCard from field 1 and cardType from field 2, merging into an
        /// existing battleCard when obj already has one.
        /// </summary>
        private static Lorsalio.Server.RequestCardSnapshotResult Read(Lorsalio.Server.RequestCardSnapshotResult obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestCardSnapshotResult();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            // The current battleCard goes into the nested reader so it can be
                            // filled in or merged with; a null result leaves battleCard as it was.
                            Lorsalio.Server.BattleSquadSlot tmp0 = obj.battleCard;
                            SubItemToken key0 = ProtoReader.StartSubItem(reader);
                            Lorsalio.Server.BattleSquadSlot tmp1 = Read(tmp0, reader);
                            ProtoReader.EndSubItem(key0, reader);
                            Lorsalio.Server.BattleSquadSlot tmp2 = tmp1;
                            if (tmp2 != null)
                            {
                                obj.battleCard = tmp2;
                            }
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestCardSnapshotResult();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            reader.Hint(WireType.SignedVariant);
                            int tmp3 = reader.ReadInt32();
                            obj.cardType = tmp3;
                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestCardSnapshotResult();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }

            if (obj == null)
            {
                var tmp = new Lorsalio.Server.RequestCardSnapshotResult();
                ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }

            return obj;
        }

        /// <summary>
        /// Encodes bio as an optional string under field 1; a null bio produces a message with no
        /// field 1.
        /// </summary>
        private static void Write(Lorsalio.Server.RequestChangeBio obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.RequestChangeBio))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.RequestChangeBio), obj.GetType());
            }

            string tmp1 = obj.bio;
            if (tmp1 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(tmp1, writer);
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads bio from field 1 with the same null guard as the other string readers, so a
        /// missing field keeps any prior value.
        /// </summary>
        private static Lorsalio.Server.RequestChangeBio Read(Lorsalio.Server.RequestChangeBio obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestChangeBio();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            string tmp4 = reader.ReadString();
                            if (tmp4 != null)
                            {
                                obj.bio = tmp4;
                            }
                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestChangeBio();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }

            if (obj == null)
            {
                var tmp = new Lorsalio.Server.RequestChangeBio();
                ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }

            return obj;
        }

        /// <summary>
        /// Encodes the quest as a nested Quest message under field 1, using the Quest overload for
        /// its contents.
        /// </summary>
        private static void Write(Lorsalio.Server.RequestClaimQuest obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.RequestClaimQuest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.RequestClaimQuest), obj.GetType());
            }

            Lorsalio.Server.Quest tmp1 = obj.quest;
            if (tmp1 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token0 = ProtoWriter.StartSubItem(tmp1, writer);
                Write(tmp1, writer);
                ProtoWriter.EndSubItem(token0, writer);
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads field 1 as a nested Quest through StartSubItem, the Quest reader and EndSubItem,
        /// merging into any quest already set.
        /// </summary>
        private static Lorsalio.Server.RequestClaimQuest Read(Lorsalio.Server.RequestClaimQuest obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestClaimQuest();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            // Passing the existing quest lets a second field 1 in the same stream
                            // add to the first instead of replacing it.
                            Lorsalio.Server.Quest tmp0 = obj.quest;
                            SubItemToken key0 = ProtoReader.StartSubItem(reader);
                            Lorsalio.Server.Quest tmp1 = Read(tmp0, reader);
                            ProtoReader.EndSubItem(key0, reader);
                            Lorsalio.Server.Quest tmp2 = tmp1;
                            if (tmp2 != null)
                            {
                                obj.quest = tmp2;
                            }
                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                var tmp = new Lorsalio.Server.RequestClaimQuest();
                                ProtoReader.NoteObject(tmp, reader);
                                obj = tmp;
                            }

                            reader.AppendExtensionData(obj);
                            continue;
                        }
                }
            }

            if (obj == null)
            {
                var tmp = new Lorsalio.Server.RequestClaimQuest();
                ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }

            return obj;
        }

        /// <summary>
        /// Encodes the resources list as a repeated field 1 with one nested ResourceAmount message
        /// per element, in list order.
        /// </summary>
        private static void Write(Lorsalio.Server.RequestConsumeResources obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.RequestConsumeResources))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.RequestConsumeResources), obj.GetType());
            }

            System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> tmp1 = obj.resources;
            // A null list and an empty list both write nothing for field 1, so a reader cannot
            // tell them apart.
            if (tmp1 != null)
            {
                System.Collections.Generic.List<Lorsalio.Server.ResourceAmount> l0 = tmp1;
                // Each element gets its own field 1 header and length prefix instead of one packed
                // block: a list of three items yields three length-delimited entries, each
                // beginning with key byte 10.
                foreach (Lorsalio.Server.ResourceAmount item2 in l0)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // StartSubItem and EndSubItem bracket every element separately, so each
                    // entry's length covers just that one ResourceAmount.
                    SubItemToken token2 = ProtoWriter.StartSubItem(item2, writer);
                    Write(item2, writer);
                    ProtoWriter.EndSubItem(token2, writer);
                }
            }

            // Unknown fields kept on the object are written after all resource entries.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
    }

}
