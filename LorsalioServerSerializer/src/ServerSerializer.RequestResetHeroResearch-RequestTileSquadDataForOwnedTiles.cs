/*
 * Converts a set of server request messages to and from the protocol buffer wire format, with a
 * Write overload and a Read overload per message type, chosen by the static type of the argument.
 * Each Write rejects subclasses, writes the declared fields by number, then replays any unknown
 * fields stored on the object. Each Read walks field headers until the message ends, creates its
 * target only when needed, and stores unrecognised fields in that same extension store, so unknown
 * data survives a read followed by a write. Nested messages and list items are framed as
 * length-delimited sub-items and handed to the overload for their own type. The field numbers and
 * wire types in a type's Write and Read must match for values to decode correctly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Lorsalio.Server;
namespace Lorsalio
{
    public sealed partial class ServerSerializer : TypeModel 
    { 
        #region Read/Write methods 

        /// <summary>
        /// Reads a message that declares no fields of its own, so every field it meets becomes
        /// extension data. A caller that passes an existing instance has the new data merged into
        /// it, and a caller that passes null gets a new object, even from an empty payload.
        /// </summary>
        private static Lorsalio.Server.RequestResetHeroResearch Read(Lorsalio.Server.RequestResetHeroResearch instance, ProtoBuf.ProtoReader source)
        {
            // Holds the current field number; the loop only tests it against zero because no field
            // is known here.
            int fieldNumber;
            // ReadFieldHeader returns zero at the end of the message or of the current sub-item,
            // which is what ends the loop.
            while((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                // The object is created on the first header rather than up front, so a non-null
                // argument is kept and filled in place instead of being replaced.
                if(instance == null) {
                    global::Lorsalio.Server.RequestResetHeroResearch newinstance = new global::Lorsalio.Server.RequestResetHeroResearch();
                    // The new object is registered with the reader before any data goes into it,
                    // so the reader's object tracking sees the same reference the caller will
                    // receive.
                    ProtoReader.NoteObject(newinstance, source);
                    instance = newinstance;
                }
                // Consumes the field's payload and stores its raw bytes on the instance; without
                // this call the reader would still be on the payload and the next header read
                // would misread it.
                source.AppendExtensionData(instance);
            }
            // Reached with null only when the caller passed null and the message had no fields at
            // all, for example a zero-length payload.
            if(instance == null)
            {
                global::Lorsalio.Server.RequestResetHeroResearch newinstance = new global::Lorsalio.Server.RequestResetHeroResearch();
                ProtoReader.NoteObject(newinstance, source);
                instance = newinstance;
            }
            return instance;
        }
        /// <summary>
        /// Writes resourceType as field 1 and quantity as field 2, both on every call with no
        /// default-value check, followed by any stored unknown fields.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestResourcePurchase instance, ProtoWriter dest)
        {
            // Only the exact type is accepted; a derived instance throws here rather than being
            // written without the members its subclass adds.
            if(instance.GetType() != typeof(global::Lorsalio.Server.RequestResourcePurchase)) { ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestResourcePurchase), instance.GetType()); }
            // SignedVariant applies zigzag encoding, so small negatives stay short: -3 becomes 5
            // and 2 becomes 4, and each fits in one byte.
            int num = instance.resourceType;
                ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(num, dest);
            // Plain varint with no zigzag step; a zero quantity is still written as a header byte
            // followed by a zero byte.
            int quantity = instance.quantity;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(quantity, dest);
            // Unknown fields kept from an earlier Read go after the known ones, so a message read
            // and written again keeps them.
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Fields can arrive in any order and can repeat; each case overwrites the member, so the
        /// last occurrence of field 1 or field 2 wins.
        /// </summary>
        private static global::Lorsalio.Server.RequestResourcePurchase Read(global::Lorsalio.Server.RequestResourcePurchase instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // The switch runs once per header; ReadFieldHeader returning zero ends both the switch
            // loop and the message.
            while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
            {
                case 1:
                    // Each case repeats the lazy creation because any field number may be the
                    // first one in the stream.
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestResourcePurchase newinstance = new global::Lorsalio.Server.RequestResourcePurchase();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    // Switches the reader to zigzag decoding so it matches the SignedVariant used
                    // by Write; without the hint, a written -3 would come back as 5.
                    source.Hint(WireType.SignedVariant);
                    instance.resourceType = source.ReadInt32();
                    break;
                case 2:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestResourcePurchase newinstance = new global::Lorsalio.Server.RequestResourcePurchase();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    // Read as a plain varint, matching the Variant header used for field 2 on the
                    // write side.
                    instance.quantity = source.ReadInt32();
                    break;
                // Field numbers other than 1 and 2 are kept as extension data rather than skipped,
                // so a later Write emits them again.
                default:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestResourcePurchase newinstance = new global::Lorsalio.Server.RequestResourcePurchase();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
            // An empty message still yields an object with its members left at their constructor
            // defaults.
            if(instance == null)
            {
                global::Lorsalio.Server.RequestResourcePurchase newinstance = new global::Lorsalio.Server.RequestResourcePurchase();
                ProtoReader.NoteObject(newinstance, source); instance = newinstance;
            }
            return instance;
        }
        /// <summary>
        /// This message has no declared fields, so the output consists only of the extension data
        /// stored on the instance, which can be nothing at all.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestResurrectHero instance, ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Lorsalio.Server.RequestResurrectHero)) { ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestResurrectHero), instance.GetType()); }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Like the other field-less types, every header goes to extension data, and a fresh object
        /// is returned for an empty payload.
        /// </summary>
        private static global::Lorsalio.Server.RequestResurrectHero Read(global::Lorsalio.Server.RequestResurrectHero instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // Each pass handles exactly one field, because AppendExtensionData consumes that
            // field's whole payload.
            while((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                if(instance == null) {
                    global::Lorsalio.Server.RequestResurrectHero newinstance = new global::Lorsalio.Server.RequestResurrectHero();
                    ProtoReader.NoteObject(newinstance, source);
                    instance = newinstance;
                }
                source.AppendExtensionData(instance);
            }
            if(instance == null)
            {
                global::Lorsalio.Server.RequestResurrectHero newinstance = new global::Lorsalio.Server.RequestResurrectHero();
                ProtoReader.NoteObject(newinstance, source);
                instance = newinstance;
            }
            return instance;
        }
        /// <summary>
        /// playerId is written as field 1 only when it is non-null; an empty string is still
        /// written, as a header followed by a zero length.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestSacrificeHero instance, ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Lorsalio.Server.RequestSacrificeHero)) { ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestSacrificeHero), instance.GetType()); }
            if(instance.playerId != null)
            {
                string str = instance.playerId;
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(str, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Restores playerId from field 1 and sends any other field to extension data.
        /// </summary>
        private static global::Lorsalio.Server.RequestSacrificeHero Read(global::Lorsalio.Server.RequestSacrificeHero instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
            {
                case 1:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestSacrificeHero newinstance = new global::Lorsalio.Server.RequestSacrificeHero();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    // A string field that is present always has a value, so the null check below
                    // does not skip real data.
                    string str = source.ReadString();
                    // Assigning only non-null results leaves any playerId already on a reused
                    // instance unchanged when no string is produced.
                    if(str != null)
                    {
                        instance.playerId = str;
                    }
                    break;
                default:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestSacrificeHero newinstance = new global::Lorsalio.Server.RequestSacrificeHero();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
            if(instance == null)
            {
                global::Lorsalio.Server.RequestSacrificeHero newinstance = new global::Lorsalio.Server.RequestSacrificeHero();
                ProtoReader.NoteObject(newinstance, source); instance = newinstance;
            }
            return instance;
        }
        /// <summary>
        /// startTime is written as a 64-bit varint on every call, so a zero value is still sent as
        /// a header byte followed by a zero byte.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestScheduledDailyEntrenchment instance, ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Lorsalio.Server.RequestScheduledDailyEntrenchment)) { ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestScheduledDailyEntrenchment), instance.GetType()); }
            long num = instance.startTime;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                // Without zigzag, a negative startTime would take the full ten varint bytes;
                // non-negative values take one byte per seven bits.
                ProtoWriter.WriteInt64(num, dest);
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads field 1 into startTime as a plain 64-bit varint, matching the Variant header from
        /// Write.
        /// </summary>
        private static global::Lorsalio.Server.RequestScheduledDailyEntrenchment Read(global::Lorsalio.Server.RequestScheduledDailyEntrenchment instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
            {
                case 1:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestScheduledDailyEntrenchment newinstance = new global::Lorsalio.Server.RequestScheduledDailyEntrenchment();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    // A repeated field 1 simply overwrites the previous value.
                    instance.startTime = source.ReadInt64();
                    break;
                default:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestScheduledDailyEntrenchment newinstance = new global::Lorsalio.Server.RequestScheduledDailyEntrenchment();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
            if(instance == null)
            {
                global::Lorsalio.Server.RequestScheduledDailyEntrenchment newinstance = new global::Lorsalio.Server.RequestScheduledDailyEntrenchment();
                ProtoReader.NoteObject(newinstance, source); instance = newinstance;
            }
            return instance;
        }
        /// <summary>
        /// Writes startTime as field 1 and a zigzag resourceType as field 2 every time, and
        /// completesTutorial as field 3 only when it is true.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestScheduledHolidayShield instance, ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Lorsalio.Server.RequestScheduledHolidayShield)) { ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestScheduledHolidayShield), instance.GetType()); }
            long num = instance.startTime;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt64(num, dest);
            // Uses the same SignedVariant encoding as resourceType in the resource purchase
            // message, so Read has to apply the same hint.
            int resourceType = instance.resourceType;
                ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(resourceType, dest);
            // A false flag is left off the wire entirely; on read, a missing field 3 leaves the
            // member as it was, which is false on a newly built object.
            if(instance.completesTutorial != false)
            {
                bool completesTutorial = instance.completesTutorial;
                    // A boolean goes out as a varint of 0 or 1, so true costs two bytes including
                    // the header.
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(completesTutorial, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Mirrors the write layout: field 1 is a plain 64-bit value, field 2 is zigzag-decoded,
        /// and field 3 is a boolean.
        /// </summary>
        private static global::Lorsalio.Server.RequestScheduledHolidayShield Read(global::Lorsalio.Server.RequestScheduledHolidayShield instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
            {
                case 1:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestScheduledHolidayShield newinstance = new global::Lorsalio.Server.RequestScheduledHolidayShield();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    instance.startTime = source.ReadInt64();
                    break;
                case 2:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestScheduledHolidayShield newinstance = new global::Lorsalio.Server.RequestScheduledHolidayShield();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    // Needed because field 2 was written with SignedVariant; with the hint, a
                    // stored -1, sent as 1, reads back as -1.
                    source.Hint(WireType.SignedVariant);
                    instance.resourceType = source.ReadInt32();
                    break;
                case 3:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestScheduledHolidayShield newinstance = new global::Lorsalio.Server.RequestScheduledHolidayShield();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    // Only runs when field 3 is present, which after this class's Write means the
                    // flag was true.
                    instance.completesTutorial = source.ReadBoolean();
                    break;
                default:
                    // Any field other than 1, 2 or 3 is kept for the next Write.
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestScheduledHolidayShield newinstance = new global::Lorsalio.Server.RequestScheduledHolidayShield();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
            if(instance == null)
            {
                global::Lorsalio.Server.RequestScheduledHolidayShield newinstance = new global::Lorsalio.Server.RequestScheduledHolidayShield();
                ProtoReader.NoteObject(newinstance, source); instance = newinstance;
            }
            return instance;
        }
        /// <summary>
        /// avatarId is written as a plain varint on every call, including zero.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestSelectAvatar instance, ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Lorsalio.Server.RequestSelectAvatar)) { ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestSelectAvatar), instance.GetType()); }
            int num = instance.avatarId;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num, dest);
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads field 1 into avatarId without a zigzag hint, matching the Variant header used by
        /// Write.
        /// </summary>
        private static global::Lorsalio.Server.RequestSelectAvatar Read(global::Lorsalio.Server.RequestSelectAvatar instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
            {
                case 1:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestSelectAvatar newinstance = new global::Lorsalio.Server.RequestSelectAvatar();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    // Read as a plain varint; a later field 1 overwrites an earlier one.
                    instance.avatarId = source.ReadInt32();
                    break;
                // Unrecognised fields are stored on the instance so they round-trip.
                default:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestSelectAvatar newinstance = new global::Lorsalio.Server.RequestSelectAvatar();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
            if(instance == null)
            {
                global::Lorsalio.Server.RequestSelectAvatar newinstance = new global::Lorsalio.Server.RequestSelectAvatar();
                ProtoReader.NoteObject(newinstance, source); instance = newinstance;
            }
            return instance;
        }
        /// <summary>
        /// Writes playerId as field 1 and newName as field 2, each only when non-null, so either
        /// string can be absent while the other is present.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestShameHero instance, ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Lorsalio.Server.RequestShameHero)) { ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestShameHero), instance.GetType()); }
            if(instance.playerId != null)
            {
                string str = instance.playerId;
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(str, dest);
            }
            // Checked separately from playerId; a null newName with a set playerId produces a
            // message containing field 1 only.
            if(instance.newName != null)
            {
                string newName = instance.newName;
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(newName, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads fields 1 and 2 as strings into playerId and newName; fields that are absent leave
        /// those members as they were.
        /// </summary>
        private static global::Lorsalio.Server.RequestShameHero Read(global::Lorsalio.Server.RequestShameHero instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
            {
                case 1:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestShameHero newinstance = new global::Lorsalio.Server.RequestShameHero();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    string str = source.ReadString();
                    // Assigning only non-null results keeps any value already on a reused
                    // instance.
                    if(str != null)
                    {
                        instance.playerId = str;
                    }
                    break;
                case 2:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestShameHero newinstance = new global::Lorsalio.Server.RequestShameHero();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    // Handled the same way as field 1, under its own number.
                    string newName = source.ReadString();
                    if(newName != null)
                    {
                        instance.newName = newName;
                    }
                    break;
                default:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestShameHero newinstance = new global::Lorsalio.Server.RequestShameHero();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    // Unknown field numbers go to extension data, and a later Write replays them
                    // after field 2.
                    source.AppendExtensionData(instance);
                    break;
            }
            if(instance == null)
            {
                global::Lorsalio.Server.RequestShameHero newinstance = new global::Lorsalio.Server.RequestShameHero();
                ProtoReader.NoteObject(newinstance, source); instance = newinstance;
            }
            return instance;
        }
        /// <summary>
        /// No declared fields; only the stored extension data reaches the writer.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestSquadMovements instance, ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Lorsalio.Server.RequestSquadMovements)) { ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestSquadMovements), instance.GetType()); }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Every header found becomes extension data, and an empty payload still returns a new
        /// object.
        /// </summary>
        private static global::Lorsalio.Server.RequestSquadMovements Read(global::Lorsalio.Server.RequestSquadMovements instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                if(instance == null) {
                    global::Lorsalio.Server.RequestSquadMovements newinstance = new global::Lorsalio.Server.RequestSquadMovements();
                    ProtoReader.NoteObject(newinstance, source);
                    instance = newinstance;
                }
                // Stores the field's raw bytes, and they come back out through the matching Write.
                source.AppendExtensionData(instance);
            }
            if(instance == null)
            {
                global::Lorsalio.Server.RequestSquadMovements newinstance = new global::Lorsalio.Server.RequestSquadMovements();
                ProtoReader.NoteObject(newinstance, source);
                instance = newinstance;
            }
            return instance;
        }
        /// <summary>
        /// Writes only the extension data because this request has no fields of its own.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestSquads instance, ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Lorsalio.Server.RequestSquads)) { ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestSquads), instance.GetType()); }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Same pattern as the other field-less requests: create lazily, keep every field as
        /// extension data, and return an object even for no input.
        /// </summary>
        private static global::Lorsalio.Server.RequestSquads Read(global::Lorsalio.Server.RequestSquads instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                if(instance == null) {
                    global::Lorsalio.Server.RequestSquads newinstance = new global::Lorsalio.Server.RequestSquads();
                    ProtoReader.NoteObject(newinstance, source);
                    instance = newinstance;
                }
                source.AppendExtensionData(instance);
            }
            if(instance == null)
            {
                global::Lorsalio.Server.RequestSquads newinstance = new global::Lorsalio.Server.RequestSquads();
                ProtoReader.NoteObject(newinstance, source);
                instance = newinstance;
            }
            return instance;
        }
        /// <summary>
        /// snapshotHash is written as field 1 only when it is non-null, followed by any stored
        /// unknown fields.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestSquadSnapshot instance, ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Lorsalio.Server.RequestSquadSnapshot)) { ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestSquadSnapshot), instance.GetType()); }
            if(instance.snapshotHash != null)
            {
                string str = instance.snapshotHash;
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(str, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads field 1 into snapshotHash and sends everything else to extension data.
        /// </summary>
        private static global::Lorsalio.Server.RequestSquadSnapshot Read(global::Lorsalio.Server.RequestSquadSnapshot instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
            {
                case 1:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestSquadSnapshot newinstance = new global::Lorsalio.Server.RequestSquadSnapshot();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    string str = source.ReadString();
                    // Assigning only non-null results keeps any hash already on a reused instance.
                    if(str != null)
                    {
                        instance.snapshotHash = str;
                    }
                    break;
                default:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestSquadSnapshot newinstance = new global::Lorsalio.Server.RequestSquadSnapshot();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
            if(instance == null)
            {
                global::Lorsalio.Server.RequestSquadSnapshot newinstance = new global::Lorsalio.Server.RequestSquadSnapshot();
                ProtoReader.NoteObject(newinstance, source); instance = newinstance;
            }
            return instance;
        }
        /// <summary>
        /// Writes battleSquad as a nested message in field 1 when it is set, and skips the field
        /// entirely when it is null.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestSquadSnapshotResult instance, ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Lorsalio.Server.RequestSquadSnapshotResult)) { ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestSquadSnapshotResult), instance.GetType()); }
            if(instance.battleSquad != null)
            {
                global::Lorsalio.Server.BattleSquad obj = instance.battleSquad;
                // The String wire type means length-delimited, which protocol buffers uses for
                // nested messages as well as for text.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // StartSubItem opens a length-prefixed block; the nested Write fills it, and
                // EndSubItem closes it by recording the final length, so the three calls must stay
                // paired and in this order.
                SubItemToken val = ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                ProtoWriter.EndSubItem(val, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads field 1 as a nested message; the reader is limited to the sub-item's length while
        /// the nested Read runs.
        /// </summary>
        private static global::Lorsalio.Server.RequestSquadSnapshotResult Read(global::Lorsalio.Server.RequestSquadSnapshotResult instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
            {
                case 1:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestSquadSnapshotResult newinstance = new global::Lorsalio.Server.RequestSquadSnapshotResult();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    // The current battleSquad is passed into the nested Read, so a repeated field
                    // 1, or a reused instance, merges into the existing squad instead of replacing
                    // it.
                    object obj = instance.battleSquad;
                    // Sets the reader's end point to the sub-item's length, so the nested Read's
                    // header loop stops at the end of the squad and not at the end of the outer
                    // message.
                    SubItemToken val = ProtoReader.StartSubItem(source);
                    global::Lorsalio.Server.BattleSquad obj2 = Read((global::Lorsalio.Server.BattleSquad)obj, source);
                    // Returns the reader to the outer message; the outer loop then goes on with
                    // the header after the nested block.
                    ProtoReader.EndSubItem(val, source);
                    obj = obj2;
                    // The cast back from object and the non-null check mean only a real squad ever
                    // replaces the member.
                    if(obj != null)
                    {
                        instance.battleSquad = (global::Lorsalio.Server.BattleSquad)obj;
                    }
                    break;
                default:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestSquadSnapshotResult newinstance = new global::Lorsalio.Server.RequestSquadSnapshotResult();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
            if(instance == null)
            {
                global::Lorsalio.Server.RequestSquadSnapshotResult newinstance = new global::Lorsalio.Server.RequestSquadSnapshotResult();
                ProtoReader.NoteObject(newinstance, source); instance = newinstance;
            }
            return instance;
        }
        /// <summary>
        /// Writes storeBundleId with zigzag as field 1, quantity as a plain varint in field 2, each
        /// spendResources entry as its own nested field 3, and spendHardCurrency as field 4 only
        /// when it is true.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestStoreBundlePurchase instance, ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Lorsalio.Server.RequestStoreBundlePurchase)) { ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestStoreBundlePurchase), instance.GetType()); }
            int num = instance.storeBundleId;
                // Zigzag encoding, so Read must apply the SignedVariant hint to field 1; a bundle
                // id of 7 goes out as 14.
                ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(num, dest);
            int quantity = instance.quantity;
                // Written even when it is zero, since there is no default-value check.
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(quantity, dest);
            // A null list writes nothing, and so does an empty list; neither case puts any field 3
            // on the wire.
            if(instance.spendResources != null)
            {
                // Lists that support indexing are walked by position; the foreach branch covers
                // any other enumerable that the member might hold.
                IList<global::Lorsalio.Server.ResourceAmount> spendResources2 = instance.spendResources as IList<global::Lorsalio.Server.ResourceAmount>;
                if(spendResources2 != null)
                {
                    for(int j = 0; j < spendResources2.Count; j++)
                    {
                        global::Lorsalio.Server.ResourceAmount obj = spendResources2[j];
                        // Each entry gets its own field-3 header instead of one packed block, so a
                        // list of two entries produces two consecutive length-delimited field-3
                        // records.
                        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                        // Every element is framed separately, with its own length prefix written
                        // by the StartSubItem and EndSubItem pair.
                        SubItemToken val = ProtoWriter.StartSubItem(obj, dest);
                            Write(obj, dest);
                        ProtoWriter.EndSubItem(val, dest);
                    }
                }
                else
                {
                    // Writes the same bytes as the indexed loop, one field-3 sub-item per element,
                    // in enumeration order.
                    foreach(global::Lorsalio.Server.ResourceAmount item in instance.spendResources)
                    {
                        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                        SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                            Write(item, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
            // Only a true flag is written; false is represented by leaving field 4 out.
            if(instance.spendHardCurrency != false)
            {
                bool spendHardCurrency = instance.spendHardCurrency;
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(spendHardCurrency, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads the zigzag bundle id, the quantity, a run of field-3 resource entries and the
        /// hard-currency flag, sending any other field to extension data.
        /// </summary>
        private static global::Lorsalio.Server.RequestStoreBundlePurchase Read(global::Lorsalio.Server.RequestStoreBundlePurchase instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
            {
                case 1:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestStoreBundlePurchase newinstance = new global::Lorsalio.Server.RequestStoreBundlePurchase();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    // Matches the SignedVariant header used for field 1 in Write; a wire value of
                    // 14 decodes to 7.
                    source.Hint(WireType.SignedVariant);
                    instance.storeBundleId = source.ReadInt32();
                    break;
                case 2:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestStoreBundlePurchase newinstance = new global::Lorsalio.Server.RequestStoreBundlePurchase();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    // Plain varint with no hint, as written for field 2.
                    instance.quantity = source.ReadInt32();
                    break;
                case 3:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestStoreBundlePurchase newinstance = new global::Lorsalio.Server.RequestStoreBundlePurchase();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    // An existing list is reused, so entries read here are added after whatever it
                    // already holds rather than replacing its contents.
                    List<global::Lorsalio.Server.ResourceAmount> spendResources = instance.spendResources;
                    if(spendResources == null)
                    {
                        spendResources = new List<global::Lorsalio.Server.ResourceAmount>();
                    }
                    // Keeps the number of the field just read, so the loop below can recognise
                    // further headers for the same field.
                    fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::Lorsalio.Server.ResourceAmount> obj = spendResources;
                        SubItemToken val = ProtoReader.StartSubItem(source);
                        // Passing null makes each element a fresh ResourceAmount, so entries never
                        // merge into one another.
                        global::Lorsalio.Server.ResourceAmount obj2 = Read((global::Lorsalio.Server.ResourceAmount)null, source);
                        ProtoReader.EndSubItem(val, source);
                        // Items are added in wire order, which is the order in which Write emitted
                        // them.
                        obj.Add(obj2);
                    }
                    while(source.TryReadFieldHeader(fieldNumber));
                    break;
                case 4:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestStoreBundlePurchase newinstance = new global::Lorsalio.Server.RequestStoreBundlePurchase();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    // Present only when Write saw true; its absence leaves the member unchanged.
                    instance.spendHardCurrency = source.ReadBoolean();
                    break;
                default:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestStoreBundlePurchase newinstance = new global::Lorsalio.Server.RequestStoreBundlePurchase();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
            if(instance == null)
            {
                global::Lorsalio.Server.RequestStoreBundlePurchase newinstance = new global::Lorsalio.Server.RequestStoreBundlePurchase();
                ProtoReader.NoteObject(newinstance, source); instance = newinstance;
            }
            return instance;
        }
        /// <summary>
        /// Writes the two squad ids as strings in fields 1 and 2, each only when non-null.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestSwapSquads instance, ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Lorsalio.Server.RequestSwapSquads)) { ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestSwapSquads), instance.GetType()); }
            if(instance.firstSquadId != null)
            {
                string str = instance.firstSquadId;
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(str, dest);
            }
            // Checked independently of firstSquadId, so a message may carry just one of the two
            // ids.
            if(instance.secondSquadId != null)
            {
                string secondSquadId = instance.secondSquadId;
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(secondSquadId, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads the two ids by field number, so their order on the wire does not matter; anything
        /// else becomes extension data.
        /// </summary>
        private static global::Lorsalio.Server.RequestSwapSquads Read(global::Lorsalio.Server.RequestSwapSquads instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
            {
                case 1:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestSwapSquads newinstance = new global::Lorsalio.Server.RequestSwapSquads();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    string str = source.ReadString();
                    // Assigning only non-null results keeps an id that is already on a reused
                    // instance.
                    if(str != null)
                    {
                        instance.firstSquadId = str;
                    }
                    break;
                case 2:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestSwapSquads newinstance = new global::Lorsalio.Server.RequestSwapSquads();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    string secondSquadId = source.ReadString();
                    // Same handling as field 1, applied to secondSquadId.
                    if(secondSquadId != null)
                    {
                        instance.secondSquadId = secondSquadId;
                    }
                    break;
                default:
                    if(instance == null)
                    {
                        global::Lorsalio.Server.RequestSwapSquads newinstance = new global::Lorsalio.Server.RequestSwapSquads();
                        ProtoReader.NoteObject(newinstance, source); instance = newinstance;
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
            if(instance == null)
            {
                global::Lorsalio.Server.RequestSwapSquads newinstance = new global::Lorsalio.Server.RequestSwapSquads();
                ProtoReader.NoteObject(newinstance, source); instance = newinstance;
            }
            return instance;
        }
        /// <summary>
        /// No declared fields, so only the extension data stored on the instance is written, after
        /// the exact-type check.
        /// </summary>
        private static void Write(global::Lorsalio.Server.RequestTileSquadDataForOwnedTiles instance, ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Lorsalio.Server.RequestTileSquadDataForOwnedTiles)) { ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestTileSquadDataForOwnedTiles), instance.GetType()); }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        #endregion 
    }
}
