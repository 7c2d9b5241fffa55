/*
 * Converts several server record and command types to and from the Protocol Buffers wire format
 * through protobuf-net's ProtoReader and ProtoWriter, as part of the ServerSerializer type model.
 * Each Read overload loops over field headers, creates its target object on first need, sends
 * known field numbers to typed reads and keeps unknown fields as extension data. Each Write
 * overload emits its fields in ascending field-number order and often skips default values so they
 * cost no bytes. Nested and repeated messages are framed by StartSubItem/EndSubItem token pairs
 * and handled by other Read/Write overloads in the same partial class, chosen by the static type
 * of the argument. A type's Read and Write must agree on field numbers and wire types (zigzag
 * SignedVariant versus plain Variant), or values decode wrongly.
 */
using System;
using System.Collections.Generic;
namespace Lorsalio
{
    public sealed partial class ServerSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills obj from the reader, or creates a new DonationRecord when obj is null. Fields 1,
        /// 2, 3 and 7 are strings, 4 and 6 are 64-bit integers and 5 is a repeated ResourceAmount
        /// sub-message; any other field number becomes extension data. The same object is returned,
        /// or the newly created one.
        /// </summary>
        private static global::Lorsalio.Server.DonationRecord Read(global::Lorsalio.Server.DonationRecord obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns the next field number, or zero at the end of the current
            // message or sub-item, which ends the loop. Each handled case ends with continue, so
            // only field numbers without a case reach the extension-data step below the switch.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                ProtoBuf.SubItemToken subItemToken;
                switch (num)
                {
                    case 1:
                        {
                            // The object is created only when the first field arrives, and
                            // NoteObject registers it with the reader before any nested reads that
                            // might refer back to it.
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.DonationRecord(), reader);
                            string text = reader.ReadString();
                            // A null from ReadString leaves the existing value in place instead of
                            // clearing it, so a caller-supplied obj keeps its earlier recordId.
                            if (text != null) obj.recordId = text;
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.DonationRecord(), reader);
                            string text2 = reader.ReadString();
                            if (text2 != null) obj.playerId = text2;
                            continue;
                        }
                    case 3:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.DonationRecord(), reader);
                            string text3 = reader.ReadString();
                            if (text3 != null) obj.monumentId = text3;
                            continue;
                        }
                    case 4:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.DonationRecord(), reader);
                            // Read as a plain varint with no zigzag hint, which matches a writer
                            // that uses WireType.Variant for this field.
                            obj.time = reader.ReadInt64();
                            continue;
                        }
                    case 5:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.DonationRecord(), reader);
                            List<global::Lorsalio.Server.ResourceAmount> list = obj.resources;
                            if (list == null) list = new List<global::Lorsalio.Server.ResourceAmount>();
                            // Keeps the number of the field that started the run (5 here), so the
                            // loop below can consume back-to-back elements of the same repeated
                            // field in one go.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                List<global::Lorsalio.Server.ResourceAmount> list2 = list;
                                // Each ResourceAmount is a length-delimited sub-message. The token
                                // marks where it ends so the nested Read stops at its boundary and
                                // does not run into the outer record's fields.
                                subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Casting null to ResourceAmount picks the ResourceAmount overload
                                // of Read and makes it create a fresh element instead of filling
                                // an existing one.
                                global::Lorsalio.Server.ResourceAmount item = Read((global::Lorsalio.Server.ResourceAmount)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                                list2.Add(item);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                    case 6:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.DonationRecord(), reader);
                            obj.resourceTotal = reader.ReadInt64();
                            continue;
                        }
                    case 7:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.DonationRecord(), reader);
                            string text4 = reader.ReadString();
                            if (text4 != null) obj.playerName = text4;
                            continue;
                        }
                }
                // Reached only for field numbers with no case. The object is still created so that
                // an otherwise empty message with unknown fields yields an instance that can hold
                // them.
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.DonationRecord(), reader);
                // Keeps the unrecognised field's bytes on the object so a later Write can emit
                // them again through AppendExtensionData.
                reader.AppendExtensionData(obj);
            }
            // An empty message (no field headers at all) still returns a default-constructed
            // DonationRecord and never null.
            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.DonationRecord(), reader);
            return obj;
        }
        /// <summary>
        /// Writes an EffectDefinition. type and delta are always written, even when zero. Fields 3
        /// to 7 are written only when non-zero, and the label and image lists are written one
        /// element per entry, each as a length-delimited sub-message.
        /// </summary>
        private static void Write(global::Lorsalio.Server.EffectDefinition obj, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact EffectDefinition type is accepted. A derived instance throws, because
            // this writer knows only the base type's fields and would silently drop the rest.
            if (obj.GetType() != typeof(global::Lorsalio.Server.EffectDefinition))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EffectDefinition), obj.GetType());
            }
            int num = obj.type;
            // SignedVariant means zigzag encoding, so small negative values stay short: -1 becomes
            // 1 and takes one byte. Read hints the same wire type for field 1 to decode it.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            int num2 = obj.delta;
            // Plain Variant for delta: a negative delta is written as a sign-extended 10-byte
            // varint instead of a zigzag value. The matching Read case reads it without a
            // SignedVariant hint, so both sides agree.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
            int num3 = obj.resourceType;
            // Zero is the implied default for fields 3 to 7. Skipping it saves bytes, and a reader
            // that never sees the field keeps whatever value its freshly constructed object has.
            if (num3 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
            }
            int num4 = obj.monsterType;
            if (num4 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
            }
            int num5 = obj.entityType;
            if (num5 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.SignedVariant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
            }
            int num6 = obj.settingType;
            if (num6 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.SignedVariant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(num6, writer);
            }
            int num7 = obj.monsterRace;
            if (num7 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.SignedVariant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(num7, writer);
            }
            // A null list writes nothing, and so does an empty one. On the wire the two look the
            // same, so a reader cannot tell them apart.
            List<global::Lorsalio.Server.Label> list = obj.label;
            if (list != null)
            {
                List<global::Lorsalio.Server.Label> list2 = list;
                for (int i = 0; i < list2.Count; i++)
                {
                    global::Lorsalio.Server.Label obj2 = list2[i];
                    // Each element gets its own field-8 header with the String (length-delimited)
                    // wire type. The list is therefore sent as repeated, not packed, and its order
                    // is kept.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj2, writer);
                    Write(obj2, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            List<global::Lorsalio.Server.Image> list3 = obj.image;
            if (list3 != null)
            {
                List<global::Lorsalio.Server.Image> list4 = list3;
                for (int j = 0; j < list4.Count; j++)
                {
                    global::Lorsalio.Server.Image obj3 = list4[j];
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(obj3, writer);
                    Write(obj3, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
                }
            }
            // Writes back any unknown fields that Read saved on this object, so data from newer
            // field numbers survives a read-then-write round trip.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mirror of the EffectDefinition writer. Every integer field except delta is
        /// zigzag-decoded through Hint, and labels (8) and images (9) are read as runs of
        /// sub-messages with the same number.
        /// </summary>
        private static global::Lorsalio.Server.EffectDefinition Read(global::Lorsalio.Server.EffectDefinition obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int num2;
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EffectDefinition(), reader);
                            // Hint tells the reader to zigzag-decode the following varint. Without
                            // it a written -1 (zigzag 1) would come back as 1.
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            num2 = reader.ReadInt32();
                            obj.type = num2;
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EffectDefinition(), reader);
                            // No Hint here because delta is written as a plain varint. Adding one
                            // would misread every value, for example 2 would decode as 1.
                            num2 = reader.ReadInt32();
                            obj.delta = num2;
                            continue;
                        }
                    case 3:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EffectDefinition(), reader);
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            num2 = reader.ReadInt32();
                            obj.resourceType = num2;
                            continue;
                        }
                    case 4:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EffectDefinition(), reader);
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            num2 = reader.ReadInt32();
                            obj.monsterType = num2;
                            continue;
                        }
                    case 5:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EffectDefinition(), reader);
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            num2 = reader.ReadInt32();
                            obj.entityType = num2;
                            continue;
                        }
                    case 6:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EffectDefinition(), reader);
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            num2 = reader.ReadInt32();
                            obj.settingType = num2;
                            continue;
                        }
                    case 7:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EffectDefinition(), reader);
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            num2 = reader.ReadInt32();
                            obj.monsterRace = num2;
                            continue;
                        }
                    case 8:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EffectDefinition(), reader);
                            List<global::Lorsalio.Server.Label> list = obj.label;
                            if (list == null) list = new List<global::Lorsalio.Server.Label>();
                            // num2 is reused to hold the current field number (8) for the run
                            // check in TryReadFieldHeader below.
                            num2 = reader.FieldNumber;
                            do
                            {
                                List<global::Lorsalio.Server.Label> list2 = list;
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::Lorsalio.Server.Label item = Read((global::Lorsalio.Server.Label)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list2.Add(item);
                            }
                            while (reader.TryReadFieldHeader(num2));
                            continue;
                        }
                    case 9:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EffectDefinition(), reader);
                            List<global::Lorsalio.Server.Image> list3 = obj.image;
                            if (list3 == null) list3 = new List<global::Lorsalio.Server.Image>();
                            num2 = reader.FieldNumber;
                            do
                            {
                                List<global::Lorsalio.Server.Image> list4 = list3;
                                ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::Lorsalio.Server.Image item2 = Read((global::Lorsalio.Server.Image)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                                list4.Add(item2);
                            }
                            while (reader.TryReadFieldHeader(num2));
                            continue;
                        }
                }
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EffectDefinition(), reader);
                reader.AppendExtensionData(obj);
            }
            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EffectDefinition(), reader);
            return obj;
        }
        /// <summary>
        /// Writes the two optional nested messages, movement as field 1 and squad as field 2, each
        /// framed as a length-delimited sub-item. A null reference omits its field entirely.
        /// </summary>
        private static void Write(global::Lorsalio.Server.EnemySquadDetails obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.EnemySquadDetails))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EnemySquadDetails), obj.GetType());
            }
            // The static type SquadMovement picks the matching Write overload, and the sub-item
            // token wraps its output with a length prefix.
            global::Lorsalio.Server.SquadMovement squadMovement = obj.movement;
            if (squadMovement != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(squadMovement, writer);
                Write(squadMovement, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            global::Lorsalio.Server.BattleSquad battleSquad = obj.squad;
            if (battleSquad != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(battleSquad, writer);
                Write(battleSquad, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads EnemySquadDetails, merging into any movement and squad objects already on obj
        /// instead of always replacing them.
        /// </summary>
        private static global::Lorsalio.Server.EnemySquadDetails Read(global::Lorsalio.Server.EnemySquadDetails obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EnemySquadDetails(), reader);
                            // The current value is handed to the nested Read, so when obj already
                            // has a movement, the incoming fields are merged into that instance.
                            global::Lorsalio.Server.SquadMovement squadMovement = obj.movement;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // The overload is chosen by the static type SquadMovement.
                            // StartSubItem must come before and EndSubItem after, so the nested
                            // read is bounded by the sub-message length.
                            var result = Read(squadMovement, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            global::Lorsalio.Server.SquadMovement squadMovement2 = result;
                            // The field is assigned only when the nested Read returns an object,
                            // so a null result does not wipe an existing movement.
                            if (squadMovement2 != null) obj.movement = squadMovement2;
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EnemySquadDetails(), reader);
                            global::Lorsalio.Server.BattleSquad battleSquad = obj.squad;
                            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var result2 = Read(battleSquad, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                            global::Lorsalio.Server.BattleSquad battleSquad2 = result2;
                            if (battleSquad2 != null) obj.squad = battleSquad2;
                            continue;
                        }
                }
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EnemySquadDetails(), reader);
                reader.AppendExtensionData(obj);
            }
            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EnemySquadDetails(), reader);
            return obj;
        }
        /// <summary>
        /// Writes EnterArenaCampaign. The three ID strings are written only when not null (an empty
        /// string is still written), and runNow is always written, even when false.
        /// </summary>
        private static void Write(global::Lorsalio.Server.EnterArenaCampaign obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.EnterArenaCampaign))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EnterArenaCampaign), obj.GetType());
            }
            // Unlike Entity.id, only null is skipped here. An empty squadId is written as a
            // zero-length string, which makes the field present on the wire.
            string text = obj.squadId;
            if (text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
            string text2 = obj.arenaCampaignId;
            if (text2 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text2, writer);
            }
            string text3 = obj.arenaContestId;
            if (text3 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text3, writer);
            }
            // runNow has no default check, so false costs two bytes (the header and a zero varint)
            // on every message.
            bool flag = obj.runNow;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads EnterArenaCampaign fields 1 to 4. A missing string field leaves that property at
        /// whatever the constructor or the caller's obj holds.
        /// </summary>
        private static global::Lorsalio.Server.EnterArenaCampaign Read(global::Lorsalio.Server.EnterArenaCampaign obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EnterArenaCampaign(), reader);
                            string text = reader.ReadString();
                            if (text != null) obj.squadId = text;
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EnterArenaCampaign(), reader);
                            string text2 = reader.ReadString();
                            if (text2 != null) obj.arenaCampaignId = text2;
                            continue;
                        }
                    case 3:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EnterArenaCampaign(), reader);
                            string text3 = reader.ReadString();
                            if (text3 != null) obj.arenaContestId = text3;
                            continue;
                        }
                    case 4:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EnterArenaCampaign(), reader);
                            // ReadBoolean takes the boolean from the field's varint, matching the
                            // Variant wire type the writer uses for field 4.
                            obj.runNow = reader.ReadBoolean();
                            continue;
                        }
                }
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EnterArenaCampaign(), reader);
                reader.AppendExtensionData(obj);
            }
            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EnterArenaCampaign(), reader);
            return obj;
        }
        /// <summary>
        /// Writes EnterArenaContest. squadId and arenaContestId are skipped when null. team and
        /// runNow are always written, so a zero team is still sent explicitly.
        /// </summary>
        private static void Write(global::Lorsalio.Server.EnterArenaContest obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.EnterArenaContest))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EnterArenaContest), obj.GetType());
            }
            string text = obj.squadId;
            if (text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
            string text2 = obj.arenaContestId;
            if (text2 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text2, writer);
            }
            // team is zigzag-encoded: -3 becomes 5 and fits in one byte. The reader must use the
            // SignedVariant hint to get -3 back.
            int num = obj.team;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            // Always written, like EnterArenaCampaign.runNow, so false is sent explicitly and not
            // left to the default.
            bool flag = obj.runNow;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads EnterArenaContest fields 1 to 4. Strings are assigned only when not null, and team
        /// is zigzag-decoded.
        /// </summary>
        private static global::Lorsalio.Server.EnterArenaContest Read(global::Lorsalio.Server.EnterArenaContest obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EnterArenaContest(), reader);
                            string text = reader.ReadString();
                            if (text != null) obj.squadId = text;
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EnterArenaContest(), reader);
                            string text2 = reader.ReadString();
                            if (text2 != null) obj.arenaContestId = text2;
                            continue;
                        }
                    case 3:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EnterArenaContest(), reader);
                            // Matches the SignedVariant used when writing field 3. Without the
                            // hint a written team of -3 (wire value 5) would read back as 5.
                            reader.Hint(ProtoBuf.WireType.SignedVariant);
                            obj.team = reader.ReadInt32();
                            continue;
                        }
                    case 4:
                        {
                            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EnterArenaContest(), reader);
                            obj.runNow = reader.ReadBoolean();
                            continue;
                        }
                }
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EnterArenaContest(), reader);
                reader.AppendExtensionData(obj);
            }
            if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.EnterArenaContest(), reader);
            return obj;
        }
        /// <summary>
        /// Writes an Entity, skipping each field that holds its default: empty or null id, zero
        /// type, squadType and lastClearTime, level -1, false closed, and null or empty lists and
        /// sub-messages.
        /// </summary>
        private static void Write(global::Lorsalio.Server.Entity obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.Entity))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Entity), obj.GetType());
            }
            // The id is skipped when it is either null or empty, so both cases look the same on
            // the wire.
            string text = obj.id;
            if (text != null)
            {
                // Comparing with the empty string literal checks for a zero-length id, which would
                // otherwise be written as a header followed by a zero length.
                if (text != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(text, writer);
                }
            }
            int num = obj.type;
            if (num != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            }
            // The default for level is -1, not 0. Level 0 is written and -1 is omitted. It uses
            // plain Variant, so any other negative level would take 10 bytes.
            int num2 = obj.level;
            if (num2 != -1)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
            }
            // The location values are written as separate field-4 entries, one header each, and
            // not as a packed block. A list of three coordinates produces three headers and three
            // zigzag varints.
            List<int> list = obj.location;
            if (list != null)
            {
                List<int> list2 = list;
                for (int i = 0; i < list2.Count; i++)
                {
                    int num3 = list2[i];
                    // Zigzag keeps negative coordinates short: -2 is written as 3 in one byte.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
                }
            }
            List<global::Lorsalio.Server.EntityUpgrade> list3 = obj.upgrades;
            if (list3 != null)
            {
                List<global::Lorsalio.Server.EntityUpgrade> list4 = list3;
                for (int j = 0; j < list4.Count; j++)
                {
                    global::Lorsalio.Server.EntityUpgrade obj2 = list4[j];
                    // Each upgrade is its own length-delimited field-5 entry, written by the
                    // EntityUpgrade overload of Write inside a sub-item.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj2, writer);
                    Write(obj2, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            int num4 = obj.squadType;
            if (num4 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.SignedVariant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
            }
            // The optional timers sub-message is written as field 7 only when present. A null
            // value omits the field entirely.
            global::Lorsalio.Server.InterceptionTimers interceptionTimers = obj.interceptionTimers;
            if (interceptionTimers != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(interceptionTimers, writer);
                Write(interceptionTimers, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
            }
            // A 64-bit plain varint. Zero is treated as unset and omitted.
            long num5 = obj.lastClearTime;
            if (num5 != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(num5, writer);
            }
            // Only true is written, so a reader that never sees field 9 keeps closed at its
            // default.
            bool flag = obj.closed;
            if (flag)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            }
            global::Lorsalio.Server.EntityOversight entityOversight = obj.oversight;
            if (entityOversight != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(entityOversight, writer);
                Write(entityOversight, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
            }
            // Appends the unknown fields saved on this Entity after all known fields, so they come
            // last in the serialized output.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
