/*
 * Converts a set of server message classes and one enum to and from the protocol buffer wire
 * format, using protobuf-net's ProtoWriter and ProtoReader inside a TypeModel subclass. Write
 * overloads first check the object's exact type, then emit each non-default field with its field
 * number and wire type, and finish by appending extension data. Read overloads loop over field
 * headers until the reader returns 0. They create the target object when the first field arrives
 * if none was passed in, and keep unrecognised fields as extension data so a later Write sends
 * them back out. Nested messages and lists are written by calling the matching Write overload
 * between StartSubItem and EndSubItem, so one message's bytes sit length-prefixed inside another.
 * AccountType is handled separately as a varint whose wire numbers are chosen explicitly in switch
 * statements.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;

namespace Lorsalio
{
    public sealed partial class ServerSerializer : TypeModel
    {
        /// <summary>
        /// Associates each listed type with a distinct integer key, 0 through 7, in the same
        /// alphabetical order as the overloads below. The collection initializer calls Add, so
        /// listing the same type twice throws while the class is being initialized, and no
        /// ServerSerializer member can then be used.
        /// </summary>
        static readonly Dictionary<System.Type, int> knownTypes = new Dictionary<System.Type, int>()
        {
            { typeof(Lorsalio.Server.AcceptInviteToAlliance), 0 },
            { typeof(Lorsalio.Server.AcceptRequestJoinAlliance), 1 },
            { typeof(Lorsalio.Server.AcceptRequestMergeAlliance), 2 },
            { typeof(Lorsalio.Server.AccountType), 3 },
            { typeof(Lorsalio.Server.AccountVerified), 4 },
            { typeof(Lorsalio.Server.ActivateSkill), 5 },
            { typeof(Lorsalio.Server.ActiveBuff), 6 },
            { typeof(Lorsalio.Server.AllianceDefinition), 7 }
        };
        /// <summary>
        /// Writes the single string field allianceId as field 1, followed by any extension data the
        /// instance holds.
        /// </summary>
        static void Write(Lorsalio.Server.AcceptInviteToAlliance obj, ProtoWriter writer)
        {
            // Compares exact runtime types, so an instance of a class derived from
            // AcceptInviteToAlliance is rejected rather than written in its base shape; only
            // fields declared here would reach the wire.
            if (obj.GetType() != typeof(Lorsalio.Server.AcceptInviteToAlliance))
            {
                ThrowUnexpectedSubtype(typeof(Lorsalio.Server.AcceptInviteToAlliance), obj.GetType());
            }
            string __allianceId = obj.allianceId;
            // Only null is skipped, so an empty allianceId is still written as field 1 with length
            // 0 and reads back as "", not as absent.
            if (__allianceId != default(string))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(__allianceId, writer);
            }
            // Writes back the unknown fields that Read stored on this object, after the known
            // fields, so a message passing through this code keeps field numbers it does not
            // recognise.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Passing an existing instance in obj merges the incoming fields into it; passing null
        /// makes Read build a new one. The loop ends when ReadFieldHeader returns 0 or less,
        /// meaning the message or sub-message has no more fields.
        /// </summary>
        static Lorsalio.Server.AcceptInviteToAlliance Read(Lorsalio.Server.AcceptInviteToAlliance obj, ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        // The object is created only when a field actually arrives, and NoteObject
                        // registers that new instance with the reader as soon as it exists.
                        if (obj is null)
                        {
                            obj = new Lorsalio.Server.AcceptInviteToAlliance();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        string __allianceId = reader.ReadString();
                        // A null result leaves the current value in place, which matters when
                        // merging into an existing object.
                        if (__allianceId != default(string))
                        {
                            obj.allianceId = __allianceId;
                        }
                    }
                    break;
                    // Any field number other than 1 is consumed and stored in the object's
                    // extension data. Without this the reader would not advance past the unknown
                    // field's bytes.
                    default:
                    {
                        if (obj is null)
                        {
                            obj = new Lorsalio.Server.AcceptInviteToAlliance();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);        
                    }
                    break;
                }
            }
            // A message with no fields at all still produces a fresh, registered instance, so Read
            // never returns null.
            if (obj is null)
            {
                obj = new Lorsalio.Server.AcceptInviteToAlliance();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Same layout as the AcceptInviteToAlliance pair, with requestPlayerId as string field 1
        /// and the same exact-type check and extension-data handling.
        /// </summary>
        static void Write(Lorsalio.Server.AcceptRequestJoinAlliance obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.AcceptRequestJoinAlliance))
            {
                ThrowUnexpectedSubtype(typeof(Lorsalio.Server.AcceptRequestJoinAlliance), obj.GetType());
            }
            string __requestPlayerId = obj.requestPlayerId;
            if (__requestPlayerId != default(string))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(__requestPlayerId, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mirrors the AcceptInviteToAlliance reader. Field 1 fills requestPlayerId, and every
        /// other field number goes to extension data.
        /// </summary>
        static Lorsalio.Server.AcceptRequestJoinAlliance Read(Lorsalio.Server.AcceptRequestJoinAlliance obj, ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (obj is null)
                        {
                            obj = new Lorsalio.Server.AcceptRequestJoinAlliance();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        string __requestPlayerId = reader.ReadString();
                        if (__requestPlayerId != default(string))
                        {
                            obj.requestPlayerId = __requestPlayerId;
                        }
                    }
                    break;
                    default:
                    {
                        if (obj is null)
                        {
                            obj = new Lorsalio.Server.AcceptRequestJoinAlliance();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);        
                    }
                    break;
                }
            }
            if (obj is null)
            {
                obj = new Lorsalio.Server.AcceptRequestJoinAlliance();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Identical wire shape to AcceptInviteToAlliance: allianceId as field 1. The two types
        /// differ only in the runtime type that the check accepts.
        /// </summary>
        static void Write(Lorsalio.Server.AcceptRequestMergeAlliance obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.AcceptRequestMergeAlliance))
            {
                ThrowUnexpectedSubtype(typeof(Lorsalio.Server.AcceptRequestMergeAlliance), obj.GetType());
            }
            string __allianceId = obj.allianceId;
            if (__allianceId != default(string))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(__allianceId, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads allianceId from field 1 and routes all other fields to extension data, creating
        /// the object on first use.
        /// </summary>
        static Lorsalio.Server.AcceptRequestMergeAlliance Read(Lorsalio.Server.AcceptRequestMergeAlliance obj, ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (obj is null)
                        {
                            obj = new Lorsalio.Server.AcceptRequestMergeAlliance();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        string __allianceId = reader.ReadString();
                        if (__allianceId != default(string))
                        {
                            obj.allianceId = __allianceId;
                        }
                    }
                    break;
                    default:
                    {
                        if (obj is null)
                        {
                            obj = new Lorsalio.Server.AcceptRequestMergeAlliance();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);        
                    }
                    break;
                }
            }
            if (obj is null)
            {
                obj = new Lorsalio.Server.AcceptRequestMergeAlliance();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes the field header before the switch, so if the value is rejected the header has
        /// already reached the writer. The wire numbers come from the case labels, not from casting
        /// the enum, so reordering or renumbering the enum members leaves the encoding unchanged.
        /// </summary>
        static void Write(Lorsalio.Server.AccountType obj, ProtoWriter writer)

        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (obj)
            {
                case Lorsalio.Server.AccountType.Guest :
                {
                    ProtoWriter.WriteInt32(1, writer);
                }
                break;
                case Lorsalio.Server.AccountType.GuestPendingVerfication :
                {
                    ProtoWriter.WriteInt32(2, writer);
                }
                break;
                case Lorsalio.Server.AccountType.Full :
                {
                    ProtoWriter.WriteInt32(3, writer);
                }
                break;
                // Any value outside Guest, GuestPendingVerfication and Full throws, including the enum's zero
                // value if it is not one of those three.
                default :
                {
                    ProtoWriter.ThrowEnumException(writer, obj);
                }
                break;
            }
        }
        /// <summary>
        /// The obj argument is not used. A single varint is read at the current position and mapped
        /// back through the same 1, 2, 3 table Write uses. For example, wire value 2 yields
        /// GuestPendingVerfication, and 0 or 4 goes to ThrowEnumException.
        /// </summary>
        static Lorsalio.Server.AccountType Read(Lorsalio.Server.AccountType obj, ProtoReader reader)
        {
            Lorsalio.Server.AccountType result = default(Lorsalio.Server.AccountType);

            int num = reader.ReadInt32();
            switch (num)
            {
                case 1:
                {
                    result = Lorsalio.Server.AccountType.Guest;
                }
                break;
                case 2:
                {
                    result = Lorsalio.Server.AccountType.GuestPendingVerfication;
                }
                break;
                case 3:
                {
                    result = Lorsalio.Server.AccountType.Full;
                }
                break;
                default:
                {
                    reader.ThrowEnumException(typeof(Lorsalio.Server.AccountType), num);
                }
                break;
            }
            return result;
        }
        /// <summary>
        /// Emits email as string field 1 when it is not null, then extension data. Empty strings
        /// are written, as in the other single-string messages.
        /// </summary>
        static void Write(Lorsalio.Server.AccountVerified obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.AccountVerified))
            {
                ThrowUnexpectedSubtype(typeof(Lorsalio.Server.AccountVerified), obj.GetType());
            }
            string __email = obj.email;
            if (__email != default(string))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(__email, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Field 1 sets email; every other field number is kept as extension data. An empty message
        /// still returns a new AccountVerified.
        /// </summary>
        static Lorsalio.Server.AccountVerified Read(Lorsalio.Server.AccountVerified obj, ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (obj is null)
                        {
                            obj = new Lorsalio.Server.AccountVerified();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        string __email = reader.ReadString();
                        if (__email != default(string))
                        {
                            obj.email = __email;
                        }
                    }
                    break;
                    default:
                    {
                        if (obj is null)
                        {
                            obj = new Lorsalio.Server.AccountVerified();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);        
                    }
                    break;
                }
            }
            if (obj is null)
            {
                obj = new Lorsalio.Server.AccountVerified();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes cardId and skillId as string fields 1 and 2 when they are not null.
        /// activationSlot goes out as field 3 every time, even when it is 0.
        /// </summary>
        static void Write(Lorsalio.Server.ActivateSkill obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.ActivateSkill))
            {
                ThrowUnexpectedSubtype(typeof(Lorsalio.Server.ActivateSkill), obj.GetType());
            }
            string __cardId = obj.cardId;
            if (__cardId != default(string))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(__cardId, writer);
            }
            string __skillId = obj.skillId;
            if (__skillId != default(string))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(__skillId, writer);
            }
            int __activationSlot = obj.activationSlot;
            // SignedVariant uses zigzag encoding, so small negative slots stay short. For example,
            // -1 becomes 1 and takes one byte, where a plain varint of -1 would take ten.
            ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(__activationSlot, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Fields may arrive in any order or repeat, and a later occurrence of the same field
        /// overwrites the earlier value.
        /// </summary>
        static Lorsalio.Server.ActivateSkill Read(Lorsalio.Server.ActivateSkill obj, ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (obj is null)
                        {
                            obj = new Lorsalio.Server.ActivateSkill();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        string __cardId = reader.ReadString();
                        if (__cardId != default(string))
                        {
                            obj.cardId = __cardId;
                        }
                    }
                    break;
                    case 2:
                    {
                        if (obj is null)
                        {
                            obj = new Lorsalio.Server.ActivateSkill();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        string __skillId = reader.ReadString();
                        if (__skillId != default(string))
                        {
                            obj.skillId = __skillId;
                        }
                    }
                    break;
                    case 3:
                    {
                        if (obj is null)
                        {
                            obj = new Lorsalio.Server.ActivateSkill();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // The hint must match Write's SignedVariant, or the zigzag value is
                        // decoded as a plain number. For example, a slot of -1 arrives as raw 1
                        // and decodes back to -1 only with this hint.
                        reader.Hint(WireType.SignedVariant);
                        int __activationSlot = reader.ReadInt32();
                        // Unlike the strings, the int is assigned unconditionally, so a
                        // transmitted 0 overwrites any slot already set on a merged object.
                        obj.activationSlot = __activationSlot;
                    }
                    break;
                    default:
                    {
                        if (obj is null)
                        {
                            obj = new Lorsalio.Server.ActivateSkill();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);        
                    }
                    break;
                }
            }
            if (obj is null)
            {
                obj = new Lorsalio.Server.ActivateSkill();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Both fields are always written, even at 0: type as zigzag field 1 and endTime as plain
        /// varint field 2.
        /// </summary>
        static void Write(Lorsalio.Server.ActiveBuff obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.ActiveBuff))
            {
                ThrowUnexpectedSubtype(typeof(Lorsalio.Server.ActiveBuff), obj.GetType());
            }
            int __type = obj.type;
            ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(__type, writer);
            long __endTime = obj.endTime;
            // endTime uses a plain varint rather than zigzag. Non-negative values encode
            // compactly, but a negative value always takes ten bytes.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(__endTime, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads type with a SignedVariant hint and endTime as a plain varint, matching the
        /// encodings in Write. All other fields are stored as extension data.
        /// </summary>
        static Lorsalio.Server.ActiveBuff Read(Lorsalio.Server.ActiveBuff obj, ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (obj is null)
                        {
                            obj = new Lorsalio.Server.ActiveBuff();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // Without this hint, a zigzag-written type of -2 would arrive as raw 3 and
                        // be read as 3.
                        reader.Hint(WireType.SignedVariant);
                        int __type = reader.ReadInt32();
                        obj.type = __type;
                    }
                    break;
                    case 2:
                    {
                        if (obj is null)
                        {
                            obj = new Lorsalio.Server.ActiveBuff();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // No hint is needed because field 2 was written as a plain Variant, which
                        // is the reader's default for Int64.
                        long __endTime = reader.ReadInt64();
                        obj.endTime = __endTime;
                    }
                    break;
                    default:
                    {
                        if (obj is null)
                        {
                            obj = new Lorsalio.Server.ActiveBuff();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);        
                    }
                    break;
                }
            }
            if (obj is null)
            {
                obj = new Lorsalio.Server.ActiveBuff();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes the alliance fields in ascending number order, 1 to 22, then extension data. Null
        /// strings, null lists, null subjugator and zero numbers are left out.
        /// </summary>
        static void Write(Lorsalio.Server.AllianceDefinition obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(Lorsalio.Server.AllianceDefinition))
            {
                ThrowUnexpectedSubtype(typeof(Lorsalio.Server.AllianceDefinition), obj.GetType());
            }
            string __allianceId = obj.allianceId;
            if (__allianceId != default(string))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(__allianceId, writer);
            }
            string __allianceName = obj.allianceName;
            if (__allianceName != default(string))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(__allianceName, writer);
            }
            // A null list writes nothing, and so does an empty list, so the two look the same on
            // the wire.
            List<Lorsalio.Server.AllianceMemberDefinition> __membersList = obj.members;
            if (__membersList != default(List<Lorsalio.Server.AllianceMemberDefinition>))
            {
                foreach (var __item in __membersList)
                {
                    // Each list element gets its own header and a length-delimited body rather
                    // than one packed block. WireType.String marks the body as length-delimited,
                    // not as text.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    // The token from StartSubItem must be passed to EndSubItem after the element's
                    // fields are written, so the writer can close that element's length-delimited
                    // section. Every Start in this method is paired with exactly one End.
                    SubItemToken __token = ProtoWriter.StartSubItem(__item, writer);
                    Write(__item, writer);
                    ProtoWriter.EndSubItem(__token, writer);
                }
            }
            List<Lorsalio.Server.AllianceMemberRequestDefinition> __requestsList = obj.requests;
            if (__requestsList != default(List<Lorsalio.Server.AllianceMemberRequestDefinition>))
            {
                foreach (var __item in __requestsList)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    SubItemToken __token = ProtoWriter.StartSubItem(__item, writer);
                    Write(__item, writer);
                    ProtoWriter.EndSubItem(__token, writer);
                }
            }
            int __recruitStatus = obj.recruitStatus;
            // recruitStatus is skipped when it is 0, unlike ActivateSkill.activationSlot, so a
            // reader that never sees field 5 leaves recruitStatus at its default.
            if (__recruitStatus != default(int))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, writer);
                ProtoWriter.WriteInt32(__recruitStatus, writer);
            }
            List<Lorsalio.Server.Label> __labelsList = obj.labels;
            if (__labelsList != default(List<Lorsalio.Server.Label>))
            {
                foreach (var __item in __labelsList)
                {
                    ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                    SubItemToken __token = ProtoWriter.StartSubItem(__item, writer);
                    Write(__item, writer);
                    ProtoWriter.EndSubItem(__token, writer);
                }
            }
            List<Lorsalio.Server.Stat> __statsList = obj.stats;
            if (__statsList != default(List<Lorsalio.Server.Stat>))
            {
                foreach (var __item in __statsList)
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                    SubItemToken __token = ProtoWriter.StartSubItem(__item, writer);
                    Write(__item, writer);
                    ProtoWriter.EndSubItem(__token, writer);
                }
            }
            // subjugator is a single nested message rather than a list: at most one field 8 is
            // written, and none when it is null.
            Lorsalio.Server.Subjugator __subjugator = obj.subjugator;
            if (__subjugator != default(Lorsalio.Server.Subjugator))
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                SubItemToken __token = ProtoWriter.StartSubItem(__subjugator, writer);
                Write(__subjugator, writer);
                ProtoWriter.EndSubItem(__token, writer);
            }
            List<Lorsalio.Server.Vassal> __vassalsList = obj.vassals;
            if (__vassalsList != default(List<Lorsalio.Server.Vassal>))
            {
                foreach (var __item in __vassalsList)
                {
                    ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                    SubItemToken __token = ProtoWriter.StartSubItem(__item, writer);
                    Write(__item, writer);
                    ProtoWriter.EndSubItem(__token, writer);
                }
            }
            List<Lorsalio.Server.AllianceMergeRequestDefinition> __mergeInRequestsList = obj.mergeInRequests;
            if (__mergeInRequestsList != default(List<Lorsalio.Server.AllianceMergeRequestDefinition>))
            {
                foreach (var __item in __mergeInRequestsList)
                {
                    ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                    SubItemToken __token = ProtoWriter.StartSubItem(__item, writer);
                    Write(__item, writer);
                    ProtoWriter.EndSubItem(__token, writer);
                }
            }
            // The elements are AllianceDefinition, so this loop calls this same method for each
            // one, and every level of nesting gets its own sub-item on the wire.
            List<Lorsalio.Server.AllianceDefinition> __mergeOutRequestsList = obj.mergeOutRequests;
            if (__mergeOutRequestsList != default(List<Lorsalio.Server.AllianceDefinition>))
            {
                foreach (var __item in __mergeOutRequestsList)
                {
                    ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                    SubItemToken __token = ProtoWriter.StartSubItem(__item, writer);
                    Write(__item, writer);
                    ProtoWriter.EndSubItem(__token, writer);
                }
            }
            List<Lorsalio.Server.Prerequisite> __joinPrerequisitesList = obj.joinPrerequisites;
            if (__joinPrerequisitesList != default(List<Lorsalio.Server.Prerequisite>))
            {
                foreach (var __item in __joinPrerequisitesList)
                {
                    ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                    SubItemToken __token = ProtoWriter.StartSubItem(__item, writer);
                    Write(__item, writer);
                    ProtoWriter.EndSubItem(__token, writer);
                }
            }
            List<Lorsalio.Server.BaseCaptureTask> __baseCaptureTimersList = obj.baseCaptureTimers;
            if (__baseCaptureTimersList != default(List<Lorsalio.Server.BaseCaptureTask>))
            {
                foreach (var __item in __baseCaptureTimersList)
                {
                    ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                    SubItemToken __token = ProtoWriter.StartSubItem(__item, writer);
                    Write(__item, writer);
                    ProtoWriter.EndSubItem(__token, writer);
                }
            }
            List<Lorsalio.Server.AllianceHelpRequest> __helpRequestsList = obj.helpRequests;
            if (__helpRequestsList != default(List<Lorsalio.Server.AllianceHelpRequest>))
            {
                foreach (var __item in __helpRequestsList)
                {
                    ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                    SubItemToken __token = ProtoWriter.StartSubItem(__item, writer);
                    Write(__item, writer);
                    ProtoWriter.EndSubItem(__token, writer);
                }
            }
            string __tagLine = obj.tagLine;
            // Unlike allianceId and allianceName, an empty tagLine is skipped as well as a null
            // one, so "" and null both arrive as an absent field 15.
            if (__tagLine != default(string) && __tagLine != "")
            {
                ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
                ProtoWriter.WriteString(__tagLine, writer);
            }
            int __language = obj.language;
            // The field is skipped only when language is exactly 0. Negative values are written,
            // and zigzag keeps them short: -1 takes one byte.
            if (__language != default(int))
            {
                ProtoWriter.WriteFieldHeader(16, WireType.SignedVariant, writer);
                ProtoWriter.WriteInt32(__language, writer);
            }
            string __bio = obj.bio;
            // bio follows the tagLine rule: null and "" are both left out.
            if (__bio != default(string) && __bio != "")
            {
                ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
                ProtoWriter.WriteString(__bio, writer);
            }
            float __tradeEfficiencyBonus = obj.tradeEfficiencyBonus;
            // The float comparison treats -0.0f as equal to 0, so negative zero is skipped too.
            // NaN compares unequal and is written, and a written value always takes 4 bytes under
            // Fixed32.
            if (__tradeEfficiencyBonus != default(float))
            {
                ProtoWriter.WriteFieldHeader(18,WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(__tradeEfficiencyBonus, writer);
            }
            List<Lorsalio.Server.AllianceRoleTransferDefinition> __transfersList = obj.transfers;
            if (__transfersList != default(List<Lorsalio.Server.AllianceRoleTransferDefinition>))
            {
                foreach (var __item in __transfersList)
                {
                    ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                    SubItemToken __token = ProtoWriter.StartSubItem(__item, writer);
                    Write(__item, writer);
                    ProtoWriter.EndSubItem(__token, writer);
                }
            }
            // Each bonus entry becomes its own field 20 sub-message, written by the overload for
            // HarvestEfficiencyBonus.
            List<Lorsalio.Server.HarvestEfficiencyBonus> __harvestEfficiencyBonusesList = obj.harvestEfficiencyBonuses;
            if (__harvestEfficiencyBonusesList != default(List<Lorsalio.Server.HarvestEfficiencyBonus>))
            {
                foreach (var __item in __harvestEfficiencyBonusesList)
                {
                    ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
                    SubItemToken __token = ProtoWriter.StartSubItem(__item, writer);
                    Write(__item, writer);
                    ProtoWriter.EndSubItem(__token, writer);
                }
            }
            float __alchemyEfficiencyBonus = obj.alchemyEfficiencyBonus;
            // Same rule as tradeEfficiencyBonus: a zero or negative-zero value is omitted, and any
            // other value takes a fixed 4 bytes as field 21.
            if (__alchemyEfficiencyBonus != default(float))
            {
                ProtoWriter.WriteFieldHeader(21,WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(__alchemyEfficiencyBonus, writer);
            }
            string __allianceSlug = obj.allianceSlug;
            // allianceSlug uses the same empty-or-null skip as tagLine and bio, so it is absent
            // unless it holds at least one character.
            if (__allianceSlug != default(string) && __allianceSlug != "")
            {
                ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
                ProtoWriter.WriteString(__allianceSlug, writer);
            }
            // Extension data is appended after field 22, so any unknown fields kept from an
            // earlier read come after all the known ones.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
