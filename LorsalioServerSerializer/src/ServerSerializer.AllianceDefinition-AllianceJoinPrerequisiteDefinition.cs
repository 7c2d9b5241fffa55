/*
 * Converts alliance-related server objects to and from the protobuf wire format through
 * protobuf-net's ProtoReader and ProtoWriter, as part of the ServerSerializer type model. Each
 * Read overload loops over field headers, switches on the field number, creates the target object
 * the first time it is needed and registers it with NoteObject, and passes nested messages to the
 * matching Read overload between StartSubItem and EndSubItem. Each Write overload rejects
 * subclasses, writes its known fields in ascending field-number order, and ends by appending any
 * stored unknown fields. The Read overloads collect those unknown fields in their default branch,
 * so they survive a read-then-write cycle. Field numbers and wire types must agree on both sides:
 * a field written as SignedVariant has to be read after a SignedVariant hint.
 */
using System;

namespace Lorsalio
{
    public sealed partial class ServerSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills an AllianceDefinition from the current message in source. If obj is non-null,
        /// incoming fields are merged into it; otherwise a new instance is created. The result is
        /// never null, even for an empty message.
        /// </summary>
        private static global::Lorsalio.Server.AllianceDefinition Read(global::Lorsalio.Server.AllianceDefinition obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns zero or less at the end of the current message or sub-item,
            // so the loop reads exactly one message. Fields may arrive in any order, and a field
            // number may repeat.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Shared by all string cases; each case overwrites it before use.
                string s;
                switch (num)
                {
                    case 1:
                        // Every case first makes sure obj exists. NoteObject registers the new
                        // instance with the reader, so any reference tracking sees it before its
                        // fields are filled. A null string from the reader leaves the existing
                        // allianceId unchanged.
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                        s = source.ReadString();
                        if (s != null) {obj.allianceId = s;}
                        continue;
                    case 2:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                        s = source.ReadString();
                        // As with field 1, a null read keeps the previous allianceName.
                        if (s != null) {obj.allianceName = s;}
                        continue;
                    case 3:
                        {
                            // Repeated message field: the local list starts as the object's
                            // current members list, so on a merge the new elements are added after
                            // any existing ones.
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                            System.Collections.Generic.List<global::Lorsalio.Server.AllianceMemberDefinition> members = obj.members;
                            // When the object has no list yet, a new one is created here to hold
                            // the elements that follow.
                            if (members == null) {members = new System.Collections.Generic.List<global::Lorsalio.Server.AllianceMemberDefinition>();}
                            // Saves the field number of the header just read, so the loop below
                            // keeps going only while the next header repeats that same number.
                            int fieldNumber_members = source.FieldNumber;
                            do
                            {
                                // Each element is a length-delimited nested message. StartSubItem
                                // limits reading to that element's bytes, and EndSubItem checks
                                // that they were all consumed and moves past them.
                                global::ProtoBuf.SubItemToken token_members = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // Passing null makes the element Read create a new instance for
                                // every entry instead of merging entries into one another.
                                global::Lorsalio.Server.AllianceMemberDefinition item_members = ServerSerializer.Read((global::Lorsalio.Server.AllianceMemberDefinition) null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token_members, source);
                                members.Add(item_members);
                            } while (source.TryReadFieldHeader(fieldNumber_members));
                            continue;
                        }
                    case 4:
                        {
                            // Field 4 follows the same list pattern as field 3, with
                            // AllianceMemberRequestDefinition elements.
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                            System.Collections.Generic.List<global::Lorsalio.Server.AllianceMemberRequestDefinition> requests = obj.requests;
                            if (requests == null) {requests = new System.Collections.Generic.List<global::Lorsalio.Server.AllianceMemberRequestDefinition>();}
                            int fieldNumber_requests = source.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token_requests = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                global::Lorsalio.Server.AllianceMemberRequestDefinition item_requests = ServerSerializer.Read((global::Lorsalio.Server.AllianceMemberRequestDefinition) null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token_requests, source);
                                requests.Add(item_requests);
                            } while (source.TryReadFieldHeader(fieldNumber_requests));
                            continue;
                        }
                    case 5:
                        // The hint tells the reader that the int was zigzag-encoded, so small
                        // negative values decode correctly. For example, the wire value 1 becomes
                        // -1 and 2 becomes 1. Without the hint, the raw varint would be taken
                        // as-is.
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        obj.recruitStatus = source.ReadInt32();
                        continue;
                    case 6:
                        {
                            // Field 6 uses the same adjacent-run list reading, with Label
                            // elements.
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                            System.Collections.Generic.List<global::Lorsalio.Server.Label> labels = obj.labels;
                            if (labels == null) {labels = new System.Collections.Generic.List<global::Lorsalio.Server.Label>();}
                            int fieldNumber_labels = source.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token_labels = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                global::Lorsalio.Server.Label item_labels = ServerSerializer.Read((global::Lorsalio.Server.Label) null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token_labels, source);
                                labels.Add(item_labels);
                            } while (source.TryReadFieldHeader(fieldNumber_labels));
                            continue;
                        }
                    case 7:
                        {
                            // Field 7 uses the same pattern, with Stat elements.
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                            System.Collections.Generic.List<global::Lorsalio.Server.Stat> stats = obj.stats;
                            if (stats == null) {stats = new System.Collections.Generic.List<global::Lorsalio.Server.Stat>();}
                            int fieldNumber_stats = source.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token_stats = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                global::Lorsalio.Server.Stat item_stats = ServerSerializer.Read((global::Lorsalio.Server.Stat) null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token_stats, source);
                                stats.Add(item_stats);
                            } while (source.TryReadFieldHeader(fieldNumber_stats));
                            continue;
                        }
                    case 8:
                        {
                            // Single nested message: the current subjugator is passed to the Read
                            // overload so incoming fields merge into it instead of replacing it.
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                            global::Lorsalio.Server.Subjugator subjugator = obj.subjugator;
                            global::ProtoBuf.SubItemToken token_subjugator = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Lorsalio.Server.Subjugator tmp_subjugator = ServerSerializer.Read(subjugator, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token_subjugator, source);
                            global::Lorsalio.Server.Subjugator tmp2_subjugator = tmp_subjugator;
                            // Replaces the field only when a non-null result came back; otherwise
                            // the previous subjugator is kept.
                            if (tmp2_subjugator != null) {obj.subjugator = tmp2_subjugator;}
                            continue;
                        }
                    case 9:
                        {
                            // Field 9 reads Vassal elements with the same list pattern.
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                            System.Collections.Generic.List<global::Lorsalio.Server.Vassal> vassals = obj.vassals;
                            if (vassals == null) {vassals = new System.Collections.Generic.List<global::Lorsalio.Server.Vassal>();}
                            int fieldNumber_vassals = source.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token_vassals = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                global::Lorsalio.Server.Vassal item_vassals = ServerSerializer.Read((global::Lorsalio.Server.Vassal) null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token_vassals, source);
                                vassals.Add(item_vassals);
                            } while (source.TryReadFieldHeader(fieldNumber_vassals));
                            continue;
                        }
                    case 10:
                        {
                            // Field 10 reads AllianceMergeRequestDefinition elements with the same
                            // list pattern.
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                            System.Collections.Generic.List<global::Lorsalio.Server.AllianceMergeRequestDefinition> mergeInRequests = obj.mergeInRequests;
                            if (mergeInRequests == null) {mergeInRequests = new System.Collections.Generic.List<global::Lorsalio.Server.AllianceMergeRequestDefinition>();}
                            int fieldNumber_mergeInRequests = source.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token_mergeInRequests = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                global::Lorsalio.Server.AllianceMergeRequestDefinition item_mergeInRequests = ServerSerializer.Read((global::Lorsalio.Server.AllianceMergeRequestDefinition) null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token_mergeInRequests, source);
                                mergeInRequests.Add(item_mergeInRequests);
                            } while (source.TryReadFieldHeader(fieldNumber_mergeInRequests));
                            continue;
                        }
                    case 11:
                        {
                            // Field 11 holds nested AllianceDefinition elements, so each element
                            // below is decoded by a recursive call to this same method.
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                            System.Collections.Generic.List<global::Lorsalio.Server.AllianceDefinition> mergeOutRequests = obj.mergeOutRequests;
                            if (mergeOutRequests == null) {mergeOutRequests = new System.Collections.Generic.List<global::Lorsalio.Server.AllianceDefinition>();}
                            int fieldNumber_mergeOutRequests = source.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token_mergeOutRequests = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // Recursion depth follows how deeply the message nests alliance
                                // definitions inside one another.
                                global::Lorsalio.Server.AllianceDefinition item_mergeOutRequests = ServerSerializer.Read((global::Lorsalio.Server.AllianceDefinition) null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token_mergeOutRequests, source);
                                mergeOutRequests.Add(item_mergeOutRequests);
                            } while (source.TryReadFieldHeader(fieldNumber_mergeOutRequests));
                            continue;
                        }
                    case 12:
                        {
                            // Field 12 reads Prerequisite elements with the same list pattern.
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                            System.Collections.Generic.List<global::Lorsalio.Server.Prerequisite> joinPrerequisites = obj.joinPrerequisites;
                            if (joinPrerequisites == null) {joinPrerequisites = new System.Collections.Generic.List<global::Lorsalio.Server.Prerequisite>();}
                            int fieldNumber_joinPrerequisites = source.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token_joinPrerequisites = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                global::Lorsalio.Server.Prerequisite item_joinPrerequisites = ServerSerializer.Read((global::Lorsalio.Server.Prerequisite) null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token_joinPrerequisites, source);
                                joinPrerequisites.Add(item_joinPrerequisites);
                            } while (source.TryReadFieldHeader(fieldNumber_joinPrerequisites));
                            continue;
                        }
                    case 13:
                        {
                            // Field 13 reads BaseCaptureTask elements with the same list pattern.
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                            System.Collections.Generic.List<global::Lorsalio.Server.BaseCaptureTask> baseCaptureTimers = obj.baseCaptureTimers;
                            if (baseCaptureTimers == null) {baseCaptureTimers = new System.Collections.Generic.List<global::Lorsalio.Server.BaseCaptureTask>();}
                            int fieldNumber_baseCaptureTimers = source.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token_baseCaptureTimers = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                global::Lorsalio.Server.BaseCaptureTask item_baseCaptureTimers = ServerSerializer.Read((global::Lorsalio.Server.BaseCaptureTask) null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token_baseCaptureTimers, source);
                                baseCaptureTimers.Add(item_baseCaptureTimers);
                            } while (source.TryReadFieldHeader(fieldNumber_baseCaptureTimers));
                            continue;
                        }
                    case 14:
                        {
                            // Field 14 reads AllianceHelpRequest elements. Each is decoded by the
                            // AllianceHelpRequest Read further down.
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                            System.Collections.Generic.List<global::Lorsalio.Server.AllianceHelpRequest> helpRequests = obj.helpRequests;
                            if (helpRequests == null) {helpRequests = new System.Collections.Generic.List<global::Lorsalio.Server.AllianceHelpRequest>();}
                            int fieldNumber_helpRequests = source.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token_helpRequests = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                global::Lorsalio.Server.AllianceHelpRequest item_helpRequests = ServerSerializer.Read((global::Lorsalio.Server.AllianceHelpRequest) null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token_helpRequests, source);
                                helpRequests.Add(item_helpRequests);
                            } while (source.TryReadFieldHeader(fieldNumber_helpRequests));
                            continue;
                        }
                    case 15:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                        s = source.ReadString();
                        if (s != null) {obj.tagLine = s;}
                        continue;
                    case 16:
                        // Like recruitStatus, language is read with the zigzag hint.
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        obj.language = source.ReadInt32();
                        continue;
                    case 17:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                        s = source.ReadString();
                        if (s != null) {obj.bio = s;}
                        continue;
                    case 18:
                        {
                            // Single-precision float. Unlike the string fields, it is assigned
                            // unconditionally, so a later occurrence of field 18 overwrites an
                            // earlier one.
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                            float tradeEfficiencyBonus = source.ReadSingle();
                            obj.tradeEfficiencyBonus = tradeEfficiencyBonus;
                            continue;
                        }
                    case 19:
                        {
                            // Field 19 reads AllianceRoleTransferDefinition elements with the same
                            // list pattern.
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                            System.Collections.Generic.List<global::Lorsalio.Server.AllianceRoleTransferDefinition> transfers = obj.transfers;
                            if (transfers == null) {transfers = new System.Collections.Generic.List<global::Lorsalio.Server.AllianceRoleTransferDefinition>();}
                            int fieldNumber_transfers = source.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token_transfers = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                global::Lorsalio.Server.AllianceRoleTransferDefinition item_transfers = ServerSerializer.Read((global::Lorsalio.Server.AllianceRoleTransferDefinition) null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token_transfers, source);
                                transfers.Add(item_transfers);
                            } while (source.TryReadFieldHeader(fieldNumber_transfers));
                            continue;
                        }
                    case 20:
                        {
                            // Field 20 reads HarvestEfficiencyBonus elements with the same list
                            // pattern.
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                            System.Collections.Generic.List<global::Lorsalio.Server.HarvestEfficiencyBonus> harvestEfficiencyBonuses = obj.harvestEfficiencyBonuses;
                            if (harvestEfficiencyBonuses == null) {harvestEfficiencyBonuses = new System.Collections.Generic.List<global::Lorsalio.Server.HarvestEfficiencyBonus>();}
                            int fieldNumber_harvestEfficiencyBonuses = source.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token_harvestEfficiencyBonuses = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                global::Lorsalio.Server.HarvestEfficiencyBonus item_harvestEfficiencyBonuses = ServerSerializer.Read((global::Lorsalio.Server.HarvestEfficiencyBonus) null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token_harvestEfficiencyBonuses, source);
                                harvestEfficiencyBonuses.Add(item_harvestEfficiencyBonuses);
                            } while (source.TryReadFieldHeader(fieldNumber_harvestEfficiencyBonuses));
                            continue;
                        }
                    case 21:
                        {
                            // Assigned unconditionally like field 18; the last occurrence wins.
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                            float alchemyEfficiencyBonus = source.ReadSingle();
                            obj.alchemyEfficiencyBonus = alchemyEfficiencyBonus;
                            continue;
                        }
                    case 22:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                        s = source.ReadString();
                        if (s != null) {obj.allianceSlug = s;}
                        continue;
                    default:
                        // Any field number this method does not know is kept on obj as extension
                        // data, not dropped. A Write overload can then emit it again through
                        // AppendExtensionData.
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);                        source.AppendExtensionData(obj);
                        // break only leaves the switch; the while loop then reads the next header,
                        // as continue does in the other cases.
                        break;
                }
            }
            
            // Reached for an empty message when no obj was passed in: a blank instance is still
            // created and registered, so callers never receive null.
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceDefinition(), source);            return obj;
        }

        /// <summary>
        /// Writes an AllianceEmblem. obj must be non-null, because obj.GetType() is called on it
        /// first.
        /// </summary>
        private static void Write(global::Lorsalio.Server.AllianceEmblem obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact AllianceEmblem type is accepted. A derived instance throws here
            // rather than being written with a partial set of fields.
            if (obj.GetType() != typeof(global::Lorsalio.Server.AllianceEmblem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AllianceEmblem), obj.GetType());
            bool testData = obj.testData;
            // A false value is not written at all. When such a message is read, the target keeps
            // whatever testData value it already holds.
            if (testData)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(testData, dest);
            }
            // Re-emits any unknown fields that were captured when the object was read.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Mirror of the AllianceEmblem Write: field 1 is a bool, and everything else becomes
        /// extension data.
        /// </summary>
        private static global::Lorsalio.Server.AllianceEmblem Read(global::Lorsalio.Server.AllianceEmblem obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // The bool is assigned directly, so a repeated field 1 leaves the last
                        // value.
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceEmblem(), source);                        bool testData = source.ReadBoolean();
                        obj.testData = testData;
                        continue;
                    default:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceEmblem(), source);                        source.AppendExtensionData(obj);
                        break;
                }
            }
            
            // An empty message still yields a new AllianceEmblem instead of null.
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceEmblem(), source);            return obj;
        }

        /// <summary>
        /// Writes an AllianceHelpRequest in field order 1 to 10, then appends its unknown fields.
        /// obj must be non-null.
        /// </summary>
        private static void Write(global::Lorsalio.Server.AllianceHelpRequest obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Rejects subclasses, as in the other Write overloads.
            if (obj.GetType() != typeof(global::Lorsalio.Server.AllianceHelpRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AllianceHelpRequest), obj.GetType());
            
			string id = obj.id;
            // Null strings are skipped, so on reading the target keeps its previous value for that
            // field.
            if (id != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(id, dest);
            }
			string playerId = obj.playerId;
            if (playerId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(playerId, dest);
            }
			string playerName = obj.playerName;
            if (playerName != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(playerName, dest);
            }
			global::System.Collections.Generic.List<string> _contributors = obj.contributors;
            // A null contributors list writes nothing, so it reads back the same as an empty list.
            if (_contributors != null)
            {
                // Each contributor is written as its own field-4 entry with its own header, not as
                // one packed block. This matches the reader's loop over adjacent field-4 headers.
                foreach (string tmp4 in _contributors)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp4, dest);
                }
            }
			// contributionLimit and level are always written, even when zero. As plain Variant, a
			// negative int32 takes ten bytes on the wire.
			int contributionLimit = obj.contributionLimit;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(contributionLimit, dest);
			int level = obj.level;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(level, dest);
			// The three time values are always written as plain varint int64s, so a reader always
			// overwrites all of them.
			long startTime = obj.startTime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(startTime, dest);
			long endTime = obj.endTime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(endTime, dest);
			long requestTime = obj.requestTime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(requestTime, dest);
			int type = obj.type;
            // type uses zigzag encoding, so -1 is written as 1 and 1 as 2. The reader must apply
            // the matching SignedVariant hint.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(type, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Fills an AllianceHelpRequest field by field with the same lazy-create and merge rules as
        /// the AllianceDefinition Read.
        /// </summary>
        private static global::Lorsalio.Server.AllianceHelpRequest Read(global::Lorsalio.Server.AllianceHelpRequest obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                string s;
                switch (num)
                {
                    case 1:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceHelpRequest(), source);                        s = source.ReadString();
                        if (s != null) {obj.id = s;}
                        continue;
                    case 2:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceHelpRequest(), source);                        s = source.ReadString();
                        if (s != null) {obj.playerId = s;}
                        continue;
                    case 3:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceHelpRequest(), source);                        s = source.ReadString();
                        if (s != null) {obj.playerName = s;}
                        continue;
                    case 4:
                        {
                            // Takes the current contributors list, so on a merge the new names are
                            // appended after the existing ones.
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceHelpRequest(), source);                            System.Collections.Generic.List<string> contributors = obj.contributors;
                            // When the object has no list yet, a new one is created for the names
                            // read below.
                            if (contributors == null) {contributors = new System.Collections.Generic.List<string>();}
                            int fieldNumber_contributors = source.FieldNumber;
                            // Contributor strings are plain length-delimited values, not
                            // sub-messages, so no StartSubItem is needed. Adjacent field-4 headers
                            // are consumed in one pass.
                            do {contributors.Add(source.ReadString());} while (source.TryReadFieldHeader(fieldNumber_contributors));
                            continue;
                        }
                    case 5:
                        {
                            // Read without a hint, matching the plain Variant encoding used on the
                            // write side.
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceHelpRequest(), source);                            int contributionLimit = source.ReadInt32();
                            obj.contributionLimit = contributionLimit;
                            continue;
                        }
                    case 6:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceHelpRequest(), source);                            int level = source.ReadInt32();
                            obj.level = level;
                            continue;
                        }
                    case 7:
                        {
                            // The three int64 time fields are read as plain varints, matching
                            // their writes.
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceHelpRequest(), source);                            long startTime = source.ReadInt64();
                            obj.startTime = startTime;
                            continue;
                        }
                    case 8:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceHelpRequest(), source);                            long endTime = source.ReadInt64();
                            obj.endTime = endTime;
                            continue;
                        }
                    case 9:
                        {
                            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceHelpRequest(), source);                            long requestTime = source.ReadInt64();
                            obj.requestTime = requestTime;
                            continue;
                        }
                    case 10:
                        // The hint matches the SignedVariant header written for field 10, so a
                        // zigzag-encoded value such as 1 decodes back to -1.
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceHelpRequest(), source);                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        {int tmp = source.ReadInt32(); obj.type = tmp;}
                        continue;
                    default:
                        // Unknown field numbers are stored as extension data on the object.
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceHelpRequest(), source);                        source.AppendExtensionData(obj);
                        break;
                }
            }
            
            // Guarantees a non-null result for an empty message.
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceHelpRequest(), source);            return obj;
        }

        /// <summary>
        /// Writes an AllianceInterstitialData whose only known field is a nested
        /// AllianceDefinition.
        /// </summary>
        private static void Write(global::Lorsalio.Server.AllianceInterstitialData obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Lorsalio.Server.AllianceInterstitialData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AllianceInterstitialData), obj.GetType());
            // A null allianceInfo writes nothing for field 1.
            global::Lorsalio.Server.AllianceDefinition allianceInfo = obj.allianceInfo;
            if (allianceInfo != null)
            {
                // WireType.String marks the length-delimited form that protobuf uses for nested
                // messages as well as for text.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // StartSubItem reserves the length prefix and EndSubItem fills it in once the
                // nested Write has finished, so both calls must bracket the nested write.
                global::ProtoBuf.SubItemToken token_tmp1 = global::ProtoBuf.ProtoWriter.StartSubItem(allianceInfo, dest);
                Write(allianceInfo, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_tmp1, dest);
            }
			
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads AllianceInterstitialData, merging a nested alliance definition into any one
        /// already present.
        /// </summary>
        private static global::Lorsalio.Server.AllianceInterstitialData Read(global::Lorsalio.Server.AllianceInterstitialData obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // The existing allianceInfo is passed down, so repeated field-1 entries
                        // merge into one definition instead of the last one replacing it.
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceInterstitialData(), source);                        global::Lorsalio.Server.AllianceDefinition allianceInfo = obj.allianceInfo;
                        global::ProtoBuf.SubItemToken token_allianceInfo = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.AllianceDefinition tmp_allianceInfo = ServerSerializer.Read(allianceInfo, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_allianceInfo, source);
                        global::Lorsalio.Server.AllianceDefinition tmp2_allianceInfo = tmp_allianceInfo;
                        // Stores the definition returned by the nested Read only if it is
                        // non-null.
                        if (tmp2_allianceInfo != null) {obj.allianceInfo = tmp2_allianceInfo;}
                        continue;
                    default:
                        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceInterstitialData(), source);                        source.AppendExtensionData(obj);
                        break;
                }
            }
            
            // Creates an empty instance when the message contained no fields.
            if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Lorsalio.Server.AllianceInterstitialData(), source);            return obj;
        }

        /// <summary>
        /// Writes an AllianceJoinPrerequisiteDefinition in field order 1 to 4. obj must be
        /// non-null.
        /// </summary>
        private static void Write(global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Exact-type check, as in the other Write overloads.
            if (obj.GetType() != typeof(global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AllianceJoinPrerequisiteDefinition), obj.GetType());
            
			int type = obj.type;
            // type is always written, using zigzag encoding, so a reader needs the SignedVariant
            // hint. For example, -2 is written as 3.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(type, dest);
			global::System.Collections.Generic.List<global::Lorsalio.Server.Label> _label = obj.label;
            // A null label list is skipped. Otherwise each Label is written as its own field-2
            // sub-message, in list order.
            if (_label != null)
            {
                foreach (global::Lorsalio.Server.Label tmp2 in _label)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    // Each label gets its own length prefix through the StartSubItem and
                    // EndSubItem pair around the Label Write.
                    global::ProtoBuf.SubItemToken token_tmp2 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp2, dest);
                    Write(tmp2, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_tmp2, dest);
                }
            }
			int sortOrder = obj.sortOrder;
            // sortOrder is always written as a plain varint, including zero.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(sortOrder, dest);
			int entityType = obj.entityType;
            // entityType is written only when non-zero. A zero value is left off the wire, and a
            // reader keeps whatever value its target already has.
            if (entityType != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.SignedVariant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(entityType, dest);
            }
            // Unknown fields captured at read time are written after all known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
    }
}
