/*
 * Converts several server message types to and from the protocol buffer wire format. Each type has
 * a Write overload that emits its fields through ProtoWriter and a Read overload that rebuilds an
 * instance from a ProtoReader. Write checks the exact runtime type, writes each field as a header
 * (field number plus wire type) followed by its value, and skips most fields that hold their
 * default. Read loops over field headers until the current message ends, switches on the field
 * number, creates and registers the instance when the first field arrives, and stores unknown
 * numbers as extension data. Nested messages and list elements are bracketed by
 * StartSubItem/EndSubItem and handed to their own type's overload, so each type's Write and Read
 * must agree on field numbers and wire types.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Lorsalio
{
    sealed public partial class ServerSerializer : TypeModel
    {
        /// <summary>
        /// Writes an ArkLevelDefinition as seven numbered fields. Field 1 is written
        /// unconditionally, so a level of 0 still costs two bytes: header 0x08 and value 0x00.
        /// Fields 2 to 7 are left out when they hold their type's default. A reader that finds no
        /// such field keeps whatever value the instance already had.
        /// </summary>
        private static void Write(global::Lorsalio.Server.ArkLevelDefinition obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is accepted. A subclass instance makes ThrowUnexpectedSubtype
            // raise an exception instead of being written with only this type's fields.
            if((object)obj.GetType() != (object)typeof(global::Lorsalio.Server.ArkLevelDefinition))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ArkLevelDefinition), obj.GetType());
            int level = obj.level;
            // Variant is plain base-128 encoding. A negative level is sign-extended to 64 bits and
            // takes ten bytes, so -1 goes out as nine 0xFF bytes followed by 0x01.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
            float maxHitPointsBonus = obj.maxHitPointsBonus;
            // The comparison with 0.0f treats -0.0f as equal and skips it, while NaN compares
            // unequal to everything and is therefore written.
            if(maxHitPointsBonus != default(float))
            {
                // Fixed32 stores the float as four little-endian bytes. With field number 2 the
                // header byte is (2 << 3) | 5 = 0x15, so a non-zero bonus costs five bytes in
                // total.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(maxHitPointsBonus, writer);
            }
            float speedMultiplier = obj.speedMultiplier;
            if(speedMultiplier != default(float))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(speedMultiplier, writer);
            }
            float maxTroopsBonus = obj.maxTroopsBonus;
            if(maxTroopsBonus != default(float))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(maxTroopsBonus, writer);
            }
            int size = obj.size;
            // size and maxUnits are skipped at zero, like the floats above, but unlike them they
            // use a zigzag integer encoding.
            if(size != default(int))
            {
                // SignedVariant zigzag-encodes before the varint, mapping 0, -1, 1, -2, 2 to 0, 1,
                // 2, 3, 4. A size of -3 goes out as 5 in one byte instead of ten. The Read case
                // for field 5 must ask for the same decoding through Hint.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.SignedVariant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(size, writer);
            }
            int maxUnits = obj.maxUnits;
            if(maxUnits != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.SignedVariant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(maxUnits, writer);
            }
            int redeployTime = obj.redeployTime;
            if(redeployTime != default(int))
            {
                // Unlike size and maxUnits, redeployTime uses plain Variant, so its Read case has
                // no Hint. Changing the wire type on one side only would make the other side
                // misread every negative value.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(redeployTime, writer);
            }
            // Unknown fields that an earlier Read kept in the object's extension storage are
            // written back after the known ones. A message passing through this model therefore
            // keeps fields that this model does not define.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads fields until ReadFieldHeader returns 0, which marks the end of the current message
        /// or sub-item. obj may be null, in which case an instance is created, or an existing
        /// instance whose fields are overwritten in place. Fields absent from the input leave
        /// existing values untouched. Fields may arrive in any order, and a repeated number
        /// overwrites the earlier value, so the last one wins.
        /// </summary>
        private static global::Lorsalio.Server.ArkLevelDefinition Read(global::Lorsalio.Server.ArkLevelDefinition obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                switch(field)
                {
                    case 1:
                        // The instance is created when the first field is seen rather than up
                        // front. NoteObject registers it with the reader before any value is
                        // stored. Every case repeats this block, so whichever field arrives first
                        // creates the object.
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkLevelDefinition arkLevelDefinition = new global::Lorsalio.Server.ArkLevelDefinition();
                            global::ProtoBuf.ProtoReader.NoteObject(arkLevelDefinition, reader);
                            obj = arkLevelDefinition;
                        }
                        // Field 1 is written as a plain varint, so ReadInt32 reads it without a
                        // Hint. A ten-byte negative value is truncated back to 32 bits.
                        int level = reader.ReadInt32();
                        obj.level = level;
                        break;
                    case 2:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkLevelDefinition arkLevelDefinition2 = new global::Lorsalio.Server.ArkLevelDefinition();
                            global::ProtoBuf.ProtoReader.NoteObject(arkLevelDefinition2, reader);
                            obj = arkLevelDefinition2;
                        }
                        // Fields 2 to 4 are fixed four-byte floats. ReadSingle consumes exactly
                        // those four bytes.
                        float maxHitPointsBonus = reader.ReadSingle();
                        obj.maxHitPointsBonus = maxHitPointsBonus;
                        break;
                    case 3:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkLevelDefinition arkLevelDefinition3 = new global::Lorsalio.Server.ArkLevelDefinition();
                            global::ProtoBuf.ProtoReader.NoteObject(arkLevelDefinition3, reader);
                            obj = arkLevelDefinition3;
                        }
                        float speedMultiplier = reader.ReadSingle();
                        obj.speedMultiplier = speedMultiplier;
                        break;
                    case 4:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkLevelDefinition arkLevelDefinition4 = new global::Lorsalio.Server.ArkLevelDefinition();
                            global::ProtoBuf.ProtoReader.NoteObject(arkLevelDefinition4, reader);
                            obj = arkLevelDefinition4;
                        }
                        float maxTroopsBonus = reader.ReadSingle();
                        obj.maxTroopsBonus = maxTroopsBonus;
                        break;
                    case 5:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkLevelDefinition arkLevelDefinition5 = new global::Lorsalio.Server.ArkLevelDefinition();
                            global::ProtoBuf.ProtoReader.NoteObject(arkLevelDefinition5, reader);
                            obj = arkLevelDefinition5;
                        }
                        // Field 5 was written zigzag-encoded, so Hint switches ReadInt32 to zigzag
                        // decoding. Without it, a stored 5 would come back as 5 instead of -3.
                        reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        int size = reader.ReadInt32();
                        obj.size = size;
                        break;
                    case 6:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkLevelDefinition arkLevelDefinition6 = new global::Lorsalio.Server.ArkLevelDefinition();
                            global::ProtoBuf.ProtoReader.NoteObject(arkLevelDefinition6, reader);
                            obj = arkLevelDefinition6;
                        }
                        // Same zigzag hint as field 5, matching the SignedVariant used when
                        // maxUnits is written.
                        reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        int maxUnits = reader.ReadInt32();
                        obj.maxUnits = maxUnits;
                        break;
                    case 7:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkLevelDefinition arkLevelDefinition7 = new global::Lorsalio.Server.ArkLevelDefinition();
                            global::ProtoBuf.ProtoReader.NoteObject(arkLevelDefinition7, reader);
                            obj = arkLevelDefinition7;
                        }
                        // Plain varint, matching the writer, so no Hint is given.
                        int redeployTime = reader.ReadInt32();
                        obj.redeployTime = redeployTime;
                        break;
                    default:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkLevelDefinition arkLevelDefinition8 = new global::Lorsalio.Server.ArkLevelDefinition();
                            global::ProtoBuf.ProtoReader.NoteObject(arkLevelDefinition8, reader);
                            obj = arkLevelDefinition8;
                        }
                        // A field number not handled above is not discarded. The raw field is
                        // stored in the object's extension data, which the Write overload appends
                        // back on output.
                        reader.AppendExtensionData(obj);
                        break;
                }
            // This is reached only when the message had no fields at all, for example a
            // zero-length sub-item. A fresh, registered instance is still returned, so callers
            // never receive null from this method.
            if((object)obj == null)
            {
                global::Lorsalio.Server.ArkLevelDefinition arkLevelDefinition9 = new global::Lorsalio.Server.ArkLevelDefinition();
                global::ProtoBuf.ProtoReader.NoteObject(arkLevelDefinition9, reader);
                obj = arkLevelDefinition9;
            }
            return obj;
        }
        /// <summary>
        /// Writes a movement record: two nested coordinate messages, two 64-bit times, two
        /// identifier strings, a level, a zigzag-encoded state and a flag. Each field here is
        /// optional on the wire: null references, empty strings, zeros and false produce no bytes.
        /// </summary>
        private static void Write(global::Lorsalio.Server.ArkMapMovement obj, global::ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::Lorsalio.Server.ArkMapMovement))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ArkMapMovement), obj.GetType());
            global::Lorsalio.Server.FloatCoord startLocation = obj.startLocation;
            // A null location is left out entirely rather than written as an empty sub-message.
            // The reader then leaves that location as it was.
            if(startLocation != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-delimited block for wire type String. The FloatCoord
                // Write fills it, and EndSubItem closes it, so all the nested fields count as one
                // value of field 1. The token from each StartSubItem must go to its own EndSubItem
                // before the next field is written.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(startLocation, writer);
                Write(startLocation, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            global::Lorsalio.Server.FloatCoord endLocation = obj.endLocation;
            if(endLocation != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                // Same framing as the start location, but under field 2 and with its own token.
                global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(endLocation, writer);
                Write(endLocation, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
            }
            long startTime = obj.startTime;
            // The start and end times are 64-bit and written with WriteInt64 as plain varints. A
            // zero time is skipped, and a negative time would take ten bytes.
            if(startTime != default(long))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(startTime, writer);
            }
            long endTime = obj.endTime;
            if(endTime != default(long))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(endTime, writer);
            }
            string playerId = obj.playerId;
            // Both null and the empty string are skipped. A reader therefore cannot tell an empty
            // playerId from one that was never set.
            if(playerId != null && playerId != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(playerId, writer);
            }
            string arkId = obj.arkId;
            // arkId follows the same rule as playerId: only a non-empty string reaches the wire.
            if(arkId != null && arkId != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(arkId, writer);
            }
            int level = obj.level;
            if(level != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
            }
            int state = obj.state;
            if(state != default(int))
            {
                // state uses zigzag, so small negative values stay at one byte. The Read case for
                // field 8 applies the matching Hint.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.SignedVariant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(state, writer);
            }
            bool clamped = obj.clamped;
            // Only true is written, as header 0x48 followed by 0x01. false produces no bytes.
            if(clamped != default(bool))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(clamped, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Uses the same loop as the other Read overloads: each header selects a case, and the
        /// instance is created when the first field arrives. Even for an empty message, a non-null
        /// ArkMapMovement is returned.
        /// </summary>
        private static global::Lorsalio.Server.ArkMapMovement Read(global::Lorsalio.Server.ArkMapMovement obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                switch(field)
                {
                    case 1:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkMapMovement arkMapMovement = new global::Lorsalio.Server.ArkMapMovement();
                            global::ProtoBuf.ProtoReader.NoteObject(arkMapMovement, reader);
                            obj = arkMapMovement;
                        }
                        // The current start location is passed to the FloatCoord Read overload
                        // along with the reader. StartSubItem limits that nested read to the
                        // block's length prefix, so the nested loop reaches its end at the block
                        // boundary instead of consuming the parent's remaining fields.
                        global::Lorsalio.Server.FloatCoord startLocation = obj.startLocation;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        startLocation = Read(startLocation, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        global::Lorsalio.Server.FloatCoord newStartLocation = startLocation;
                        // Only a non-null result replaces the stored location. A null result
                        // leaves the field as it was.
                        if(newStartLocation != null)
                            obj.startLocation = newStartLocation;
                        break;
                    case 2:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkMapMovement arkMapMovement2 = new global::Lorsalio.Server.ArkMapMovement();
                            global::ProtoBuf.ProtoReader.NoteObject(arkMapMovement2, reader);
                            obj = arkMapMovement2;
                        }
                        // Field 2 is read exactly like field 1, into the end location and under
                        // its own token.
                        global::Lorsalio.Server.FloatCoord endLocation = obj.endLocation;
                        global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        endLocation = Read(endLocation, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                        global::Lorsalio.Server.FloatCoord newEndLocation = endLocation;
                        if(newEndLocation != null)
                            obj.endLocation = newEndLocation;
                        break;
                    case 3:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkMapMovement arkMapMovement3 = new global::Lorsalio.Server.ArkMapMovement();
                            global::ProtoBuf.ProtoReader.NoteObject(arkMapMovement3, reader);
                            obj = arkMapMovement3;
                        }
                        // Plain varint, matching WriteInt64 on the writing side, so no Hint is
                        // given.
                        long startTime = reader.ReadInt64();
                        obj.startTime = startTime;
                        break;
                    case 4:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkMapMovement arkMapMovement4 = new global::Lorsalio.Server.ArkMapMovement();
                            global::ProtoBuf.ProtoReader.NoteObject(arkMapMovement4, reader);
                            obj = arkMapMovement4;
                        }
                        long endTime = reader.ReadInt64();
                        obj.endTime = endTime;
                        break;
                    case 5:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkMapMovement arkMapMovement5 = new global::Lorsalio.Server.ArkMapMovement();
                            global::ProtoBuf.ProtoReader.NoteObject(arkMapMovement5, reader);
                            obj = arkMapMovement5;
                        }
                        string playerId = reader.ReadString();
                        // The null check keeps an existing playerId if the reader yields no
                        // string. An empty string on the wire is assigned as empty.
                        if(playerId != null)
                            obj.playerId = playerId;
                        break;
                    case 6:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkMapMovement arkMapMovement6 = new global::Lorsalio.Server.ArkMapMovement();
                            global::ProtoBuf.ProtoReader.NoteObject(arkMapMovement6, reader);
                            obj = arkMapMovement6;
                        }
                        string arkId = reader.ReadString();
                        // Same null-guarded assignment as playerId.
                        if(arkId != null)
                            obj.arkId = arkId;
                        break;
                    case 7:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkMapMovement arkMapMovement7 = new global::Lorsalio.Server.ArkMapMovement();
                            global::ProtoBuf.ProtoReader.NoteObject(arkMapMovement7, reader);
                            obj = arkMapMovement7;
                        }
                        // Plain varint, matching the Variant used for field 7 when writing.
                        int level = reader.ReadInt32();
                        obj.level = level;
                        break;
                    case 8:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkMapMovement arkMapMovement8 = new global::Lorsalio.Server.ArkMapMovement();
                            global::ProtoBuf.ProtoReader.NoteObject(arkMapMovement8, reader);
                            obj = arkMapMovement8;
                        }
                        // Zigzag decoding, to match the SignedVariant encoding used for field 8
                        // when writing.
                        reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        int state = reader.ReadInt32();
                        obj.state = state;
                        break;
                    case 9:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkMapMovement arkMapMovement9 = new global::Lorsalio.Server.ArkMapMovement();
                            global::ProtoBuf.ProtoReader.NoteObject(arkMapMovement9, reader);
                            obj = arkMapMovement9;
                        }
                        // Field 9 only appears when the flag was true. An absent field leaves
                        // clamped at its current value.
                        bool clamped = reader.ReadBoolean();
                        obj.clamped = clamped;
                        break;
                    default:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkMapMovement arkMapMovement10 = new global::Lorsalio.Server.ArkMapMovement();
                            global::ProtoBuf.ProtoReader.NoteObject(arkMapMovement10, reader);
                            obj = arkMapMovement10;
                        }
                        // Unknown field numbers are kept in extension data so that the Write
                        // overload can send them again.
                        reader.AppendExtensionData(obj);
                        break;
                }
            if((object)obj == null)
            {
                global::Lorsalio.Server.ArkMapMovement arkMapMovement11 = new global::Lorsalio.Server.ArkMapMovement();
                global::ProtoBuf.ProtoReader.NoteObject(arkMapMovement11, reader);
                obj = arkMapMovement11;
            }
            return obj;
        }
        /// <summary>
        /// Writes a state definition: the state value, a repeated list of labels and a recovery
        /// multiplier. arkStates is always written and zigzag-encoded, so even 0 appears as header
        /// 0x08 and byte 0x00.
        /// </summary>
        private static void Write(global::Lorsalio.Server.ArkStateDefinition obj, global::ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::Lorsalio.Server.ArkStateDefinition))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ArkStateDefinition), obj.GetType());
            int arkStates = obj.arkStates;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(arkStates, writer);
            List<global::Lorsalio.Server.Label> list = obj.label;
            // This is a repeated field. Each label is written as its own field-2 entry with its
            // own length prefix, not as one packed block. A null list and an empty list both write
            // nothing, and the reader cannot tell them apart.
            if(list != null)
            {
                List<global::Lorsalio.Server.Label> list2 = list;
                foreach(global::Lorsalio.Server.Label label in list2)
                {
                    // The header is written once per element, so three labels produce three
                    // field-2 headers, each followed by a length-delimited Label.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(label, writer);
                    Write(label, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            float hitPointsRecoveryMultiplier = obj.hitPointsRecoveryMultiplier;
            // The multiplier is skipped at 0.0f and otherwise written as four fixed bytes.
            if(hitPointsRecoveryMultiplier != default(float))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(hitPointsRecoveryMultiplier, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a state definition with the same loop and lazy creation as the other Read
        /// overloads. Label entries are gathered as a run of consecutive field-2 items inside a
        /// single case.
        /// </summary>
        private static global::Lorsalio.Server.ArkStateDefinition Read(global::Lorsalio.Server.ArkStateDefinition obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                switch(field)
                {
                    case 1:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkStateDefinition arkStateDefinition = new global::Lorsalio.Server.ArkStateDefinition();
                            global::ProtoBuf.ProtoReader.NoteObject(arkStateDefinition, reader);
                            obj = arkStateDefinition;
                        }
                        // Zigzag hint, matching the SignedVariant used for field 1 when writing.
                        reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        int arkStates = reader.ReadInt32();
                        obj.arkStates = arkStates;
                        break;
                    case 2:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkStateDefinition arkStateDefinition2 = new global::Lorsalio.Server.ArkStateDefinition();
                            global::ProtoBuf.ProtoReader.NoteObject(arkStateDefinition2, reader);
                            obj = arkStateDefinition2;
                        }
                        List<global::Lorsalio.Server.Label> list = obj.label;
                        if(list == null)
                            list = new List<global::Lorsalio.Server.Label>();
                        // The current field number is remembered so the loop can keep consuming
                        // entries while the next header repeats it. TryReadFieldHeader consumes
                        // the next header only when it matches; otherwise it leaves it for the
                        // outer ReadFieldHeader. Entries arriving in the order 2, 3, 2 make this
                        // case run twice.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            List<global::Lorsalio.Server.Label> list2 = list;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null asks for a new Label for each element rather than an
                            // existing one to fill. The sub-item token bounds the element's
                            // fields.
                            global::Lorsalio.Server.Label label = Read((global::Lorsalio.Server.Label)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list2.Add(label);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    case 3:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkStateDefinition arkStateDefinition3 = new global::Lorsalio.Server.ArkStateDefinition();
                            global::ProtoBuf.ProtoReader.NoteObject(arkStateDefinition3, reader);
                            obj = arkStateDefinition3;
                        }
                        // Reads the four fixed bytes of the multiplier.
                        float hitPointsRecoveryMultiplier = reader.ReadSingle();
                        obj.hitPointsRecoveryMultiplier = hitPointsRecoveryMultiplier;
                        break;
                    default:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.ArkStateDefinition arkStateDefinition4 = new global::Lorsalio.Server.ArkStateDefinition();
                            global::ProtoBuf.ProtoReader.NoteObject(arkStateDefinition4, reader);
                            obj = arkStateDefinition4;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            if((object)obj == null)
            {
                global::Lorsalio.Server.ArkStateDefinition arkStateDefinition5 = new global::Lorsalio.Server.ArkStateDefinition();
                global::ProtoBuf.ProtoReader.NoteObject(arkStateDefinition5, reader);
                obj = arkStateDefinition5;
            }
            return obj;
        }
        /// <summary>
        /// bundleId is always written as a plain varint, so even 0 costs two bytes. assetName is
        /// written whenever it is non-null, including the empty string, unlike playerId or
        /// downloadPath, which also skip "".
        /// </summary>
        private static void Write(global::Lorsalio.Server.AssetInfo obj, global::ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::Lorsalio.Server.AssetInfo))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AssetInfo), obj.GetType());
            int bundleId = obj.bundleId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(bundleId, writer);
            string assetName = obj.assetName;
            // An empty assetName produces header 0x12 and length byte 0x00, so it comes back as
            // empty rather than absent.
            if(assetName != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(assetName, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads an AssetInfo. Field 1 is a plain varint and field 2 a string. Anything else goes
        /// to extension data, and an empty message still yields a new instance.
        /// </summary>
        private static global::Lorsalio.Server.AssetInfo Read(global::Lorsalio.Server.AssetInfo obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                switch(field)
                {
                    case 1:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.AssetInfo assetInfo = new global::Lorsalio.Server.AssetInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(assetInfo, reader);
                            obj = assetInfo;
                        }
                        int bundleId = reader.ReadInt32();
                        obj.bundleId = bundleId;
                        break;
                    case 2:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.AssetInfo assetInfo2 = new global::Lorsalio.Server.AssetInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(assetInfo2, reader);
                            obj = assetInfo2;
                        }
                        string assetName = reader.ReadString();
                        // Only a non-null string replaces the current assetName.
                        if(assetName != null)
                            obj.assetName = assetName;
                        break;
                    default:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.AssetInfo assetInfo3 = new global::Lorsalio.Server.AssetInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(assetInfo3, reader);
                            obj = assetInfo3;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            if((object)obj == null)
            {
                global::Lorsalio.Server.AssetInfo assetInfo4 = new global::Lorsalio.Server.AssetInfo();
                global::ProtoBuf.ProtoReader.NoteObject(assetInfo4, reader);
                obj = assetInfo4;
            }
            return obj;
        }
        /// <summary>
        /// Writes three repeated nested lists, bundles, assets and files as fields 1 to 3, followed
        /// by two optional strings. Each list's elements go out in list order, each in its own
        /// length-delimited sub-item. The reader adds them in the order received.
        /// </summary>
        private static void Write(global::Lorsalio.Server.AssetList obj, global::ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::Lorsalio.Server.AssetList))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AssetList), obj.GetType());
            List<global::Lorsalio.Server.BundleInfo> bundles = obj.bundles;
            if(bundles != null)
            {
                List<global::Lorsalio.Server.BundleInfo> list = bundles;
                foreach(global::Lorsalio.Server.BundleInfo bundleInfo in list)
                {
                    // Each bundle gets its own field-1 header and length prefix. A null or empty
                    // bundles list writes nothing.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(bundleInfo, writer);
                    Write(bundleInfo, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            List<global::Lorsalio.Server.AssetInfo> assets = obj.assets;
            if(assets != null)
            {
                List<global::Lorsalio.Server.AssetInfo> list2 = assets;
                foreach(global::Lorsalio.Server.AssetInfo assetInfo in list2)
                {
                    // Asset entries use field 2 with the same per-element framing as bundles.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(assetInfo, writer);
                    Write(assetInfo, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
                }
            }
            List<global::Lorsalio.Server.FileInfo> files = obj.files;
            if(files != null)
            {
                List<global::Lorsalio.Server.FileInfo> list3 = files;
                foreach(global::Lorsalio.Server.FileInfo fileInfo in list3)
                {
                    // File entries use field 3 with the same per-element framing.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(fileInfo, writer);
                    Write(fileInfo, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
                }
            }
            string downloadPath = obj.downloadPath;
            // downloadPath and hash are dropped when empty as well as when null.
            if(downloadPath != null && downloadPath != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(downloadPath, writer);
            }
            string hash = obj.hash;
            if(hash != null && hash != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(hash, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads an AssetList. Each list case consumes a run of consecutive entries sharing one
        /// field number. The string cases use the same null-guarded assignment as the other
        /// overloads.
        /// </summary>
        private static global::Lorsalio.Server.AssetList Read(global::Lorsalio.Server.AssetList obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                switch(field)
                {
                    case 1:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.AssetList assetList = new global::Lorsalio.Server.AssetList();
                            global::ProtoBuf.ProtoReader.NoteObject(assetList, reader);
                            obj = assetList;
                        }
                        List<global::Lorsalio.Server.BundleInfo> list = obj.bundles;
                        if(list == null)
                            list = new List<global::Lorsalio.Server.BundleInfo>();
                        // Captured so TryReadFieldHeader keeps the loop on bundle entries only. A
                        // following header with another number ends the run and returns control to
                        // the outer switch.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            List<global::Lorsalio.Server.BundleInfo> list2 = list;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Every bundle is read into a new BundleInfo, with its bounds set by
                            // the sub-item token.
                            global::Lorsalio.Server.BundleInfo bundleInfo = Read((global::Lorsalio.Server.BundleInfo)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list2.Add(bundleInfo);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    case 2:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.AssetList assetList2 = new global::Lorsalio.Server.AssetList();
                            global::ProtoBuf.ProtoReader.NoteObject(assetList2, reader);
                            obj = assetList2;
                        }
                        List<global::Lorsalio.Server.AssetInfo> list3 = obj.assets;
                        if(list3 == null)
                            list3 = new List<global::Lorsalio.Server.AssetInfo>();
                        // Same run-reading pattern as bundles, keyed on field 2 for assets.
                        int fieldNumber2 = reader.FieldNumber;
                        do
                        {
                            List<global::Lorsalio.Server.AssetInfo> list4 = list3;
                            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each asset is read into a new AssetInfo by the AssetInfo Read
                            // overload, which returns an instance even for an empty sub-item.
                            global::Lorsalio.Server.AssetInfo assetInfo = Read((global::Lorsalio.Server.AssetInfo)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                            list4.Add(assetInfo);
                        } while (reader.TryReadFieldHeader(fieldNumber2));
                        break;
                    case 3:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.AssetList assetList3 = new global::Lorsalio.Server.AssetList();
                            global::ProtoBuf.ProtoReader.NoteObject(assetList3, reader);
                            obj = assetList3;
                        }
                        List<global::Lorsalio.Server.FileInfo> list5 = obj.files;
                        if(list5 == null)
                            list5 = new List<global::Lorsalio.Server.FileInfo>();
                        // Same run-reading pattern, keyed on field 3 for files.
                        int fieldNumber3 = reader.FieldNumber;
                        do
                        {
                            List<global::Lorsalio.Server.FileInfo> list6 = list5;
                            global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::Lorsalio.Server.FileInfo fileInfo = Read((global::Lorsalio.Server.FileInfo)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
                            list6.Add(fileInfo);
                        } while (reader.TryReadFieldHeader(fieldNumber3));
                        break;
                    case 4:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.AssetList assetList4 = new global::Lorsalio.Server.AssetList();
                            global::ProtoBuf.ProtoReader.NoteObject(assetList4, reader);
                            obj = assetList4;
                        }
                        // Only a non-null string replaces downloadPath, and the hash case below
                        // follows the same rule.
                        string downloadPath = reader.ReadString();
                        if(downloadPath != null)
                            obj.downloadPath = downloadPath;
                        break;
                    case 5:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.AssetList assetList5 = new global::Lorsalio.Server.AssetList();
                            global::ProtoBuf.ProtoReader.NoteObject(assetList5, reader);
                            obj = assetList5;
                        }
                        string hash = reader.ReadString();
                        if(hash != null)
                            obj.hash = hash;
                        break;
                    default:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.AssetList assetList6 = new global::Lorsalio.Server.AssetList();
                            global::ProtoBuf.ProtoReader.NoteObject(assetList6, reader);
                            obj = assetList6;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            if((object)obj == null)
            {
                global::Lorsalio.Server.AssetList assetList7 = new global::Lorsalio.Server.AssetList();
                global::ProtoBuf.ProtoReader.NoteObject(assetList7, reader);
                obj = assetList7;
            }
            return obj;
        }
        /// <summary>
        /// Writes the request's three strings. platform is written whenever it is non-null, even
        /// when empty, while subPlatform and hash are left out when empty.
        /// </summary>
        private static void Write(global::Lorsalio.Server.AssetListRequest obj, global::ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::Lorsalio.Server.AssetListRequest))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AssetListRequest), obj.GetType());
            string platform = obj.platform;
            if(platform != null)
            {
                // Header 0x0A, then the UTF-8 length and bytes. An empty platform is sent as 0x0A
                // 0x00.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(platform, writer);
            }
            string subPlatform = obj.subPlatform;
            if(subPlatform != null && subPlatform != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(subPlatform, writer);
            }
            string hash = obj.hash;
            if(hash != null && hash != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(hash, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads an AssetListRequest. All three known fields are strings, each assigned only when
        /// the reader returns one, and unknown numbers go to extension data.
        /// </summary>
        private static global::Lorsalio.Server.AssetListRequest Read(global::Lorsalio.Server.AssetListRequest obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                switch(field)
                {
                    case 1:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.AssetListRequest assetListRequest = new global::Lorsalio.Server.AssetListRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(assetListRequest, reader);
                            obj = assetListRequest;
                        }
                        string platform = reader.ReadString();
                        if(platform != null)
                            obj.platform = platform;
                        break;
                    case 2:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.AssetListRequest assetListRequest2 = new global::Lorsalio.Server.AssetListRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(assetListRequest2, reader);
                            obj = assetListRequest2;
                        }
                        string subPlatform = reader.ReadString();
                        if(subPlatform != null)
                            obj.subPlatform = subPlatform;
                        break;
                    case 3:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.AssetListRequest assetListRequest3 = new global::Lorsalio.Server.AssetListRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(assetListRequest3, reader);
                            obj = assetListRequest3;
                        }
                        string hash = reader.ReadString();
                        if(hash != null)
                            obj.hash = hash;
                        break;
                    default:
                        if((object)obj == null)
                        {
                            global::Lorsalio.Server.AssetListRequest assetListRequest4 = new global::Lorsalio.Server.AssetListRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(assetListRequest4, reader);
                            obj = assetListRequest4;
                        }
                        // Unknown fields are kept in extension data so a later Write can reproduce
                        // them.
                        reader.AppendExtensionData(obj);
                        break;
                }
            if((object)obj == null)
            {
                global::Lorsalio.Server.AssetListRequest assetListRequest5 = new global::Lorsalio.Server.AssetListRequest();
                global::ProtoBuf.ProtoReader.NoteObject(assetListRequest5, reader);
                obj = assetListRequest5;
            }
            return obj;
        }
        /// <summary>
        /// Writes a squad order: the squad id string, a nested destination coordinate and a flag.
        /// attackLandOnly is written even when false, as header 0x18 and byte 0x00, so this message
        /// always carries at least those two bytes.
        /// </summary>
        private static void Write(global::Lorsalio.Server.AttackMoveSquad obj, global::ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(global::Lorsalio.Server.AttackMoveSquad))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AttackMoveSquad), obj.GetType());
            string squadId = obj.squadId;
            // A null squadId is left out, but an empty one is written as header 0x0A with length
            // 0.
            if(squadId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(squadId, writer);
            }
            global::Lorsalio.Server.Coord destination = obj.destination;
            if(destination != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                // The destination is framed as a length-delimited sub-item of field 2 and filled
                // by the Coord overload. The token must be passed back to EndSubItem before the
                // flag is written.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(destination, writer);
                Write(destination, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            bool attackLandOnly = obj.attackLandOnly;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(attackLandOnly, writer);
            // Extension data kept from an earlier read is appended after the three known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
