/*
 * Encodes and decodes seven message types of the Lorsalio.Server namespace to and from the
 * protobuf wire format, using protobuf-net's ProtoWriter and ProtoReader. Each type has a Write
 * overload that emits its fields in ascending field number and then appends stored unknown fields,
 * calling the overload for any nested message between StartSubItem and EndSubItem. Each matching
 * Read overload loops over field headers until the reader reports none left, fills the passed
 * object or creates one on the first field, and stores unrecognised fields as extension data so a
 * later Write can emit them again. A type's Write and Read must agree on field numbers and wire
 * types, because Read dispatches on the field number alone and relies on Hint to undo zigzag
 * encoding.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Lorsalio;
using Lorsalio.Server;


namespace Lorsalio
{
    public sealed partial class ServerSerializer : ProtoBuf.Meta.TypeModel
    {
        #pragma warning disable CS1591

        /// <summary>
        /// Writes a StringTable as field 1 (language), repeated field 2 (one nested message per
        /// list element) and field 3 (hash), then any unknown fields kept from an earlier Read.
        /// </summary>
        private static void Write(Lorsalio.Server.StringTable obj, ProtoWriter dest)
        {
            // Only the exact type is accepted; an instance of a derived class makes
            // ThrowUnexpectedSubtype throw instead of being written as its base type.
            if (obj.GetType() != typeof(global::Lorsalio.Server.StringTable)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.StringTable), obj.GetType());
            { int val = obj.language;
                // language is always written, even when 0, and SignedVariant zigzag-encodes it so
                // small negatives stay short: -1 becomes varint 1 and the bytes are 0x08 0x01,
                // where plain Variant would spend ten bytes on a negative int32. Read must Hint
                // the same wire type to decode it.
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
            {
                List<Lorsalio.Server.LocalisedString> val = obj.strings;
                // A null list writes nothing, and an empty list writes nothing either because the
                // loop never runs, so a reader cannot tell the two apart.
                if (val != null)
                {
                    foreach (Lorsalio.Server.LocalisedString x in val)
                    {
                        // Each element is its own field-2 record with header byte 0x12, not one
                        // packed block; the reader collects such runs with its TryReadFieldHeader
                        // loop.
                        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                        // StartSubItem and EndSubItem bracket the nested Write so the element is
                        // emitted with its byte length in front, as a length-delimited field
                        // requires; the token must go back to the matching EndSubItem.
                        SubItemToken token = ProtoWriter.StartSubItem(x, dest);
                        Write(x, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
            {
                string val = obj.hash;
                // Null and empty hash are both skipped, so on read an empty hash is
                // indistinguishable from a missing one and the target keeps whatever hash it had.
                if (val != null && val != "")
                {
                    ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            // Unknown fields captured by Read's default case are written after the known ones, so
            // fields this code does not handle survive a read-then-write cycle.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// This merges into obj when one is given. Otherwise the object is created lazily on the
        /// first field, so that NoteObject registers it before any nested read.
        /// </summary>
        private static global::Lorsalio.Server.StringTable Read(global::Lorsalio.Server.StringTable obj, ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the message or of the current sub-item,
            // which ends the loop; fields may arrive in any order, and a repeated scalar field
            // simply overwrites the earlier value.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.StringTable(); ProtoReader.NoteObject(obj, source); }
                            // The Hint undoes the zigzag encoding used by Write; without it a
                            // language of -1, sent as varint 1, would read back as 1.
                            source.Hint(WireType.SignedVariant);
                            obj.language = source.ReadInt32();
                            break;
                        }
                    case 2:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.StringTable(); ProtoReader.NoteObject(obj, source); }
                            List<Lorsalio.Server.LocalisedString> __tmp = obj.strings ?? new System.Collections.Generic.List<Lorsalio.Server.LocalisedString>();
                            // The field number is kept so the loop below can go on consuming
                            // consecutive headers of that same number without returning to the
                            // switch.
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                { SubItemToken token = ProtoReader.StartSubItem(source);
                                    // StartSubItem limits the reader to the nested message's
                                    // length, so the inner loop's ReadFieldHeader returns 0 at its
                                    // end; EndSubItem then restores the outer limit. No existing
                                    // element is passed, so each entry is read on its own.
                                    Lorsalio.Server.LocalisedString tmp = Read((Lorsalio.Server.LocalisedString) null, source);
                                    ProtoReader.EndSubItem(token, source);
                                    __tmp.Add(tmp);
                                }
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                            break;
                        }
                    case 3:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.StringTable(); ProtoReader.NoteObject(obj, source); }
                            var tmp = source.ReadString();
                            // A null result leaves the earlier hash in place instead of clearing
                            // it.
                            if (tmp != null) obj.hash = tmp;
                            break;
                        }
                    // Any other field number is stored in the object's extension data rather than
                    // dropped, so Write's AppendExtensionData can emit it again.
                    default:
                        {
                            {
                                if (obj == null) { obj = new Lorsalio.Server.StringTable(); ProtoReader.NoteObject(obj, source); }
                                source.AppendExtensionData(obj);
                            }
                            break;
                        }
                }
            }
            // Input with no fields still yields an object: a new empty one when obj was null, or
            // the passed obj unchanged.
            if (obj == null) { obj = new Lorsalio.Server.StringTable(); ProtoReader.NoteObject(obj, source); }
            return obj;
        }
        
        /// <summary>
        /// Serializer the SubjugationInterstitialData message
        /// </summary>
        private static void Write(Lorsalio.Server.SubjugationInterstitialData obj, ProtoWriter dest)
        {
            // Same exact-type rule as for StringTable: a derived instance throws rather than being
            // written.
            if (obj.GetType() != typeof(global::Lorsalio.Server.SubjugationInterstitialData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SubjugationInterstitialData), obj.GetType());
            {
                string val = obj.subjugatorName;
                // Only null is skipped here, unlike StringTable's hash: an empty subjugatorName is
                // still written as a zero-length field, so a reader receives the empty string.
                if (val != null)
                {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            {
                string val = obj.subjugatorId;
                if (val != null)
                {
                    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            {
                // isPlayer is written even when false, as header 0x18 followed by 0x00, so every
                // encoding carries field 3.
                bool val = obj.isPlayer;
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val, dest);
            }
            {
                // heroInfo goes out as length-delimited field 4 (header 0x22) through the HeroInfo
                // overload; a null heroInfo writes no header at all.
                Lorsalio.Server.HeroInfo val = obj.heroInfo;
                if (val != null)
                {
                    ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            {
                // allianceInfo is field 5 (header 0x2A), written through the AllianceDefinition
                // overload.
                Lorsalio.Server.AllianceDefinition val = obj.allianceInfo;
                if (val != null)
                {
                    ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        
        /// <summary>
        /// Reads the message into obj when one is given, otherwise creates it on the first field
        /// and registers it with NoteObject, as StringTable's Read does.
        /// </summary>
        private static global::Lorsalio.Server.SubjugationInterstitialData Read(global::Lorsalio.Server.SubjugationInterstitialData obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.SubjugationInterstitialData(); ProtoReader.NoteObject(obj, source); }
                            var tmp = source.ReadString();
                            if (tmp != null) obj.subjugatorName = tmp;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.SubjugationInterstitialData(); ProtoReader.NoteObject(obj, source); }
                            var tmp = source.ReadString();
                            if (tmp != null) obj.subjugatorId = tmp;
                            break;
                        }
                    case 3:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.SubjugationInterstitialData(); ProtoReader.NoteObject(obj, source); }
                            // Field 3 is always present in output from the Write above, so this
                            // case runs for every such message.
                            bool val = source.ReadBoolean();
                            obj.isPlayer = val;
                            break;
                        }
                    case 4:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.SubjugationInterstitialData(); ProtoReader.NoteObject(obj, source); }
                            // The current heroInfo, possibly null, becomes the target object of
                            // the HeroInfo Read overload; the value that overload returns replaces
                            // heroInfo only when it is not null.
                            var tmp = obj.heroInfo;
                            { SubItemToken token = ProtoReader.StartSubItem(source);
                                // The sub-item bounds keep the HeroInfo read from running past
                                // field 4's length into the fields that follow it.
                                tmp = Read(tmp, source);
                                ProtoReader.EndSubItem(token, source);
                            };
                            if (tmp != null) obj.heroInfo = tmp;
                            break;
                        }
                    case 5:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.SubjugationInterstitialData(); ProtoReader.NoteObject(obj, source); }
                            // allianceInfo follows the same pattern as heroInfo, through the
                            // AllianceDefinition overload.
                            var tmp = obj.allianceInfo;
                            { SubItemToken token = ProtoReader.StartSubItem(source);
                                tmp = Read(tmp, source);
                                ProtoReader.EndSubItem(token, source);
                            };
                            if (tmp != null) obj.allianceInfo = tmp;
                            break;
                        }
                    default:
                        {
                            {
                                if (obj == null) { obj = new Lorsalio.Server.SubjugationInterstitialData(); ProtoReader.NoteObject(obj, source); }
                                source.AppendExtensionData(obj);
                            }
                            break;
                        }
                }
            }
            // No fields at all still returns an object, a fresh one when obj was null.
            if (obj == null) { obj = new Lorsalio.Server.SubjugationInterstitialData(); ProtoReader.NoteObject(obj, source); }
            return obj;
        }
        
        /// <summary>
        /// Serializer the Subjugator message
        /// </summary>
        private static void Write(Lorsalio.Server.Subjugator obj, ProtoWriter dest)
        {
            // Same exact-type rule: a derived Subjugator throws.
            if (obj.GetType() != typeof(global::Lorsalio.Server.Subjugator)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Subjugator), obj.GetType());
            {
                string val = obj.subjugatorId;
                // subjugatorId is skipped only when null, so an empty id is still sent;
                // subjugatorName below is skipped when empty too.
                if (val != null)
                {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            {
                string val = obj.subjugatorName;
                // Both null and empty names write nothing, so a reader keeps its previous
                // subjugatorName in either case.
                if (val != null && val != "")
                {
                    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            {
                bool val = obj.isPlayer;
                // false is the default and is skipped, so a reader that sees no field 3 leaves
                // isPlayer as it was; this differs from SubjugationInterstitialData, which always
                // writes its isPlayer.
                if (val != default(global::System.Boolean))
                {
                    ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(val, dest);
                }
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads a Subjugator into obj or a new object created on the first field; fields 1 and 2
        /// keep their earlier value when ReadString gives null.
        /// </summary>
        private static global::Lorsalio.Server.Subjugator Read(global::Lorsalio.Server.Subjugator obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.Subjugator(); ProtoReader.NoteObject(obj, source); }
                            var tmp = source.ReadString();
                            if (tmp != null) obj.subjugatorId = tmp;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.Subjugator(); ProtoReader.NoteObject(obj, source); }
                            var tmp = source.ReadString();
                            if (tmp != null) obj.subjugatorName = tmp;
                            break;
                        }
                    case 3:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.Subjugator(); ProtoReader.NoteObject(obj, source); }
                            // A true isPlayer arrives as varint 1; since false is never written,
                            // this case normally only sets true.
                            bool val = source.ReadBoolean();
                            obj.isPlayer = val;
                            break;
                        }
                    default:
                        {
                            {
                                if (obj == null) { obj = new Lorsalio.Server.Subjugator(); ProtoReader.NoteObject(obj, source); }
                                source.AppendExtensionData(obj);
                            }
                            break;
                        }
                }
            }
            if (obj == null) { obj = new Lorsalio.Server.Subjugator(); ProtoReader.NoteObject(obj, source); }
            return obj;
        }
        
        /// <summary>
        /// Serializer the SyncClocks message
        /// </summary>
        private static void Write(Lorsalio.Server.SyncClocks obj, ProtoWriter dest)
        {
            // Same exact-type rule: a derived SyncClocks throws.
            if (obj.GetType() != typeof(global::Lorsalio.Server.SyncClocks)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SyncClocks), obj.GetType());
            {
                // Both times are always written, even when zero, as plain Variant rather than
                // zigzag, so a negative value takes ten bytes; clientTime 300 is written as 0x08
                // 0xAC 0x02.
                long val = obj.clientTime;
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt64(val, dest);
            }
            {
                // serverTime is field 2 with header 0x10; for example 1 is written as 0x10 0x01.
                long val = obj.serverTime;
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt64(val, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads both times into obj or a new object; a missing field leaves that member as it was.
        /// </summary>
        private static global::Lorsalio.Server.SyncClocks Read(global::Lorsalio.Server.SyncClocks obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.SyncClocks(); ProtoReader.NoteObject(obj, source); }
                            // No Hint here, matching Write's plain Variant, so the raw varint is
                            // taken as the value.
                            long val = source.ReadInt64();
                            obj.clientTime = val;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.SyncClocks(); ProtoReader.NoteObject(obj, source); }
                            long val = source.ReadInt64();
                            obj.serverTime = val;
                            break;
                        }
                    default:
                        {
                            {
                                if (obj == null) { obj = new Lorsalio.Server.SyncClocks(); ProtoReader.NoteObject(obj, source); }
                                source.AppendExtensionData(obj);
                            }
                            break;
                        }
                }
            }
            if (obj == null) { obj = new Lorsalio.Server.SyncClocks(); ProtoReader.NoteObject(obj, source); }
            return obj;
        }
        
        /// <summary>
        /// Serializer the Synthesis message
        /// </summary>
        private static void Write(Lorsalio.Server.Synthesis obj, ProtoWriter dest)
        {
            // Same exact-type rule: a derived Synthesis throws.
            if (obj.GetType() != typeof(global::Lorsalio.Server.Synthesis)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Synthesis), obj.GetType());
            {
                // The three id strings skip only null, so empty ids are still sent as zero-length
                // fields.
                string val = obj.enhanceCardId;
                if (val != null)
                {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            {
                string val = obj.sacrificeCardId;
                if (val != null)
                {
                    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            {
                string val = obj.skillId;
                if (val != null)
                {
                    ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            {
                // acquire, spendPremium and retryAttempt are always written: with all ids null,
                // both flags false and retryAttempt 0 the known fields take six bytes, 0x20 0x00
                // 0x28 0x00 0x30 0x00.
                bool val = obj.acquire;
                ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val, dest);
            }
            {
                bool val = obj.spendPremium;
                ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val, dest);
            }
            {
                int val = obj.retryAttempt;
                // retryAttempt uses plain Variant, so a negative count costs ten bytes;
                // retryAttempt 3 is written as 0x30 0x03.
                ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads a Synthesis into obj or a new object created on the first field; string fields
        /// keep their earlier value when ReadString gives null.
        /// </summary>
        private static global::Lorsalio.Server.Synthesis Read(global::Lorsalio.Server.Synthesis obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.Synthesis(); ProtoReader.NoteObject(obj, source); }
                            var tmp = source.ReadString();
                            if (tmp != null) obj.enhanceCardId = tmp;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.Synthesis(); ProtoReader.NoteObject(obj, source); }
                            var tmp = source.ReadString();
                            if (tmp != null) obj.sacrificeCardId = tmp;
                            break;
                        }
                    case 3:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.Synthesis(); ProtoReader.NoteObject(obj, source); }
                            var tmp = source.ReadString();
                            if (tmp != null) obj.skillId = tmp;
                            break;
                        }
                    case 4:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.Synthesis(); ProtoReader.NoteObject(obj, source); }
                            bool val = source.ReadBoolean();
                            obj.acquire = val;
                            break;
                        }
                    case 5:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.Synthesis(); ProtoReader.NoteObject(obj, source); }
                            bool tmp = source.ReadBoolean();
                            obj.spendPremium = tmp;
                            break;
                        }
                    case 6:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.Synthesis(); ProtoReader.NoteObject(obj, source); }
                            // Read without a Hint, matching the plain Variant written for field 6.
                            int tmp = source.ReadInt32();
                            obj.retryAttempt = tmp;
                            break;
                        }
                    default:
                        {
                            {
                                if (obj == null) { obj = new Lorsalio.Server.Synthesis(); ProtoReader.NoteObject(obj, source); }
                                source.AppendExtensionData(obj);
                            }
                            break;
                        }
                }
            }
            if (obj == null) { obj = new Lorsalio.Server.Synthesis(); ProtoReader.NoteObject(obj, source); }
            return obj;
        }
        
        /// <summary>
        /// Serializer the SynthesisResult message
        /// </summary>
        private static void Write(Lorsalio.Server.SynthesisResult obj, ProtoWriter dest)
        {
            // Same exact-type rule: a derived SynthesisResult throws.
            if (obj.GetType() != typeof(global::Lorsalio.Server.SynthesisResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.SynthesisResult), obj.GetType());
            {
                // result is always written, as plain Variant at field 1; result 2 becomes 0x08
                // 0x02, while a negative result takes ten bytes.
                int val = obj.result;
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32(val, dest);
            }
            {
                string val = obj.destinationCardId;
                // destinationCardId, sourceCardId and skillId skip only null, so empty strings are
                // still sent.
                if (val != null)
                {
                    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            {
                string val = obj.sourceCardId;
                if (val != null)
                {
                    ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            {
                string val = obj.skillId;
                if (val != null)
                {
                    ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads a SynthesisResult into obj or a new object; a field absent from the input leaves
        /// that member unchanged.
        /// </summary>
        private static global::Lorsalio.Server.SynthesisResult Read(global::Lorsalio.Server.SynthesisResult obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.SynthesisResult(); ProtoReader.NoteObject(obj, source); }
                            // No Hint, matching the plain Variant used by Write for field 1.
                            int val = source.ReadInt32();
                            obj.result = val;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.SynthesisResult(); ProtoReader.NoteObject(obj, source); }
                            var tmp = source.ReadString();
                            if (tmp != null) obj.destinationCardId = tmp;
                            break;
                        }
                    case 3:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.SynthesisResult(); ProtoReader.NoteObject(obj, source); }
                            var tmp = source.ReadString();
                            if (tmp != null) obj.sourceCardId = tmp;
                            break;
                        }
                    case 4:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.SynthesisResult(); ProtoReader.NoteObject(obj, source); }
                            var tmp = source.ReadString();
                            if (tmp != null) obj.skillId = tmp;
                            break;
                        }
                    default:
                        {
                            {
                                if (obj == null) { obj = new Lorsalio.Server.SynthesisResult(); ProtoReader.NoteObject(obj, source); }
                                source.AppendExtensionData(obj);
                            }
                            break;
                        }
                }
            }
            if (obj == null) { obj = new Lorsalio.Server.SynthesisResult(); ProtoReader.NoteObject(obj, source); }
            return obj;
        }
        
        /// <summary>
        /// Serializer the Task message
        /// </summary>
        private static void Write(Lorsalio.Server.Task obj, ProtoWriter dest)
        {
            // Same exact-type rule: a derived Task throws.
            if (obj.GetType() != typeof(global::Lorsalio.Server.Task)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Task), obj.GetType());
            {
                int val = obj.type;
                // type is skipped when 0 and otherwise zigzag-encoded: type 1 writes 0x08 0x02 and
                // type -1 writes 0x08 0x01.
                if (val != default(global::System.Int32))
                {
                    ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);
                    ProtoWriter.WriteInt32(val, dest);
                }
            }
            {
                // startLocation goes through the FloatCoord overload and endLocation through the
                // Coord overload, so fields 2 and 3 carry different nested messages.
                Lorsalio.Server.FloatCoord val = obj.startLocation;
                if (val != null)
                {
                    ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            {
                Lorsalio.Server.Coord val = obj.endLocation;
                if (val != null)
                {
                    ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            {
                long val = obj.startTime;
                // Zero times are skipped; other values are plain varints, so startTime 1 gives
                // 0x20 0x01 and endTime 1 gives 0x28 0x01, and negative times take ten bytes.
                if (val != default(global::System.Int64))
                {
                    ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt64(val, dest);
                }
            }
            {
                long val = obj.endTime;
                if (val != default(global::System.Int64))
                {
                    ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt64(val, dest);
                }
            }
            {
                string val = obj.taskId;
                // taskId skips both null and empty, as header 0x32 would otherwise precede a zero
                // length.
                if (val != null && val != "")
                {
                    ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads a Task into obj or a new object created on the first field; nested locations are
        /// read into their current values through the FloatCoord and Coord overloads.
        /// </summary>
        private static global::Lorsalio.Server.Task Read(global::Lorsalio.Server.Task obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.Task(); ProtoReader.NoteObject(obj, source); }
                            // The Hint matches Write's zigzag encoding; without it type 1, sent as
                            // varint 2, would read back as 2.
                            source.Hint(WireType.SignedVariant);
                            int val = source.ReadInt32();
                            obj.type = val;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.Task(); ProtoReader.NoteObject(obj, source); }
                            // The existing startLocation, possibly null, is the target of the
                            // FloatCoord Read overload and is replaced only by a non-null result.
                            var tmp = obj.startLocation;
                            { SubItemToken token = ProtoReader.StartSubItem(source);
                                tmp = Read(tmp, source);
                                ProtoReader.EndSubItem(token, source);
                            };
                            if (tmp != null) obj.startLocation = tmp;
                            break;
                        }
                    case 3:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.Task(); ProtoReader.NoteObject(obj, source); }
                            // endLocation follows the same pattern through the Coord overload.
                            var tmp = obj.endLocation;
                            { SubItemToken token = ProtoReader.StartSubItem(source);
                                tmp = Read(tmp, source);
                                ProtoReader.EndSubItem(token, source);
                            };
                            if (tmp != null) obj.endLocation = tmp;
                            break;
                        }
                    case 4:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.Task(); ProtoReader.NoteObject(obj, source); }
                            // No Hint, matching the plain Variant used by Write for the times.
                            long val = source.ReadInt64();
                            obj.startTime = val;
                            break;
                        }
                    case 5:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.Task(); ProtoReader.NoteObject(obj, source); }
                            long val = source.ReadInt64();
                            obj.endTime = val;
                            break;
                        }
                    case 6:
                        {
                            if (obj == null) { obj = new Lorsalio.Server.Task(); ProtoReader.NoteObject(obj, source); }
                            var tmp = source.ReadString();
                            if (tmp != null) obj.taskId = tmp;
                            break;
                        }
                    default:
                        {
                            {
                                if (obj == null) { obj = new Lorsalio.Server.Task(); ProtoReader.NoteObject(obj, source); }
                                source.AppendExtensionData(obj);
                            }
                            break;
                        }
                }
            }
            // Because Write omits a zero type, zero times and an empty taskId, reading such output
            // never sets those members, so they keep the value they already had, or the
            // constructor's value on a new object.
            if (obj == null) { obj = new Lorsalio.Server.Task(); ProtoReader.NoteObject(obj, source); }
            return obj;
        }
        #pragma warning restore CS1591
    }
}
