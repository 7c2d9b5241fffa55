/*
 * Converts five game-server message types to and from the protocol buffer wire format, using
 * protobuf-net's ProtoReader and ProtoWriter. Each Read overload pulls field headers until the
 * reader reports zero and dispatches on the field number. It creates the target object the first
 * time it is needed and routes unknown field numbers into that object's extension data. Each Write
 * overload rejects derived runtime types and emits the known fields in ascending field-number
 * order. It then appends any stored extension data, so unknown fields survive a read-then-write
 * round trip. The skill-cast and outcome records nest participants, effects and other records as
 * length-prefixed sub-items, calling the matching overload between StartSubItem and EndSubItem.
 */
namespace Lorsalio
{
    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills a BaseTileData from the current message or sub-item. A caller-supplied instance is
        /// merged into, so fields absent from the input keep their current values. A null instance
        /// is replaced by a fresh object on the first field or, for an empty message, after the
        /// loop, so the method never returns null.
        /// </summary>
        static global::Lorsalio.Server.BaseTileData Read(global::Lorsalio.Server.BaseTileData instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader yields the next field number, or zero once the message or the
            // enclosing sub-item's length limit is used up, which is what ends the loop.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    // The object is created lazily inside every case rather than before the loop,
                    // so an instance passed in by the caller is kept. NoteObject registers the new
                    // object with the reader before any field is stored on it.
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BaseTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // A null result from ReadString leaves baseId as it was instead of clearing
                    // it.
                    string basestr_baseId = source.ReadString();
                    if (basestr_baseId != null)
                    {
                        instance.baseId = basestr_baseId;
                    }
                    break;
                case 2:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BaseTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // Hint switches a plain varint to zigzag decoding, so field 2 is read as a
                    // signed zigzag value: a wire varint of 3 becomes -2 and 4 becomes 2. Without
                    // the hint, the same bytes would read as 3 and 4, so it has to match how the
                    // sender encoded the field.
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int enum_baseType = source.ReadInt32();
                    instance.baseType = enum_baseType;
                    break;
                case 3:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BaseTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // Same null rule as baseId: a null string from the reader does not overwrite
                    // privacyId.
                    string basestr_privacyId = source.ReadString();
                    if (basestr_privacyId != null)
                    {
                        instance.privacyId = basestr_privacyId;
                    }
                    break;
                case 4:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BaseTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // Unlike baseType, privacyType is read with no Hint, so it is decoded as an
                    // ordinary varint and a wire value of 3 stays 3.
                    int enum_privacyType = source.ReadInt32();
                    instance.privacyType = enum_privacyType;
                    break;
                case 5:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BaseTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // baseLevel is also a plain varint with no zigzag step.
                    int enum_baseLevel = source.ReadInt32();
                    instance.baseLevel = enum_baseLevel;
                    break;
                case 6:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BaseTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    bool bool_alternateVersion = source.ReadBoolean();
                    instance.alternateVersion = bool_alternateVersion;
                    break;
                case 7:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BaseTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // Booleans arrive as varints and are stored directly, replacing any earlier
                    // value on a merged instance.
                    bool bool_isBuilding = source.ReadBoolean();
                    instance.isBuilding = bool_isBuilding;
                    break;
                case 8:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BaseTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // fieldHPBoost is read as a plain varint, unlike the hit-point fields further
                    // down, which are zigzag-decoded.
                    int enum_fieldHPBoost = source.ReadInt32();
                    instance.fieldHPBoost = enum_fieldHPBoost;
                    break;
                case 9:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BaseTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // despawnTime is the only 64-bit field in this record and is read as a plain
                    // varint, with no zigzag hint.
                    long i64_despawnTime = source.ReadInt64();
                    instance.despawnTime = i64_despawnTime;
                    break;
                case 10:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BaseTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // baseSubType has no Hint, so it is read as an unsigned-style varint like
                    // baseLevel.
                    int enum_baseSubType = source.ReadInt32();
                    instance.baseSubType = enum_baseSubType;
                    break;
                // No case exists for field number 11, so a field 11 in the input falls to the
                // default branch and is kept as extension data.
                case 12:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BaseTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // Fields 12, 13 and 15 are zigzag-decoded like field 2; for example, a wire
                    // varint of 199 reads as -100 and 200 reads as 100.
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int enum_baseHitPoints = source.ReadInt32();
                    instance.baseHitPoints = enum_baseHitPoints;
                    break;
                case 13:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BaseTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int enum_maxBaseHitPoints = source.ReadInt32();
                    instance.maxBaseHitPoints = enum_maxBaseHitPoints;
                    break;
                case 14:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BaseTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // As with the other strings, a null read leaves playerId unchanged.
                    string basestr_playerId = source.ReadString();
                    if (basestr_playerId != null)
                    {
                        instance.playerId = basestr_playerId;
                    }
                    break;
                case 15:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BaseTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int enum_raceRestriction = source.ReadInt32();
                    instance.raceRestriction = enum_raceRestriction;
                    break;
                default:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BaseTileData();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // AppendExtensionData buffers the unrecognised field on the instance instead
                    // of discarding it, which is why the instance must exist before this call.
                    source.AppendExtensionData(instance);
                    break;
                }
            }
            // Reached only when the input held no fields at all (for example, a zero-length
            // sub-item) and the caller passed null. The fresh object is still registered with
            // NoteObject.
            if (instance == null)
            {
                var __newinst = new global::Lorsalio.Server.BaseTileData();
                global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                instance = __newinst;
            }
            return instance;
        }
        /// <summary>
        /// Serialises a BattleAnimationEffect as two fields. Both id and type are written even when
        /// zero, so a zero still costs a header and a value byte each. The participant writer below
        /// instead skips zeros.
        /// </summary>
        static void Write(global::Lorsalio.Server.BattleAnimationEffect instance, global::ProtoBuf.ProtoWriter dest)
        {
            // An instance whose runtime type is a subclass is rejected through
            // ThrowUnexpectedSubtype rather than being written as the base type.
            if (instance.GetType() != typeof(global::Lorsalio.Server.BattleAnimationEffect)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.BattleAnimationEffect), instance.GetType());
            int id = instance.id;
            // id uses plain varint encoding while type uses zigzag; the reader's Hint on field 2
            // must match this choice, or negative types would decode to the wrong numbers.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
            int enum_type = instance.type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(enum_type, dest);
            // Unknown fields captured by an earlier Read are written after the known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Mirror of the effect writer: field 1 is read as a plain varint and field 2 as zigzag,
        /// and any other field goes to extension data.
        /// </summary>
        static global::Lorsalio.Server.BattleAnimationEffect Read(global::Lorsalio.Server.BattleAnimationEffect instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationEffect();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    int i32_id = source.ReadInt32();
                    instance.id = i32_id;
                    break;
                case 2:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationEffect();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // Matches the SignedVariant wire type the writer uses for field 2; a wire
                    // varint of 5 decodes to -3.
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int enum_type = source.ReadInt32();
                    instance.type = enum_type;
                    break;
                default:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationEffect();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
            if (instance == null)
            {
                var __newinst = new global::Lorsalio.Server.BattleAnimationEffect();
                global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                instance = __newinst;
            }
            return instance;
        }
        /// <summary>
        /// Writes the attacker and defender grid types as zigzag varints in fields 1 and 2, but
        /// only when they are nonzero.
        /// </summary>
        static void Write(global::Lorsalio.Server.BattleAnimationParticipant instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Lorsalio.Server.BattleAnimationParticipant)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.BattleAnimationParticipant), instance.GetType());
            int enum_attackerSquadGridType = instance.attackerSquadGridType;
            // A zero value produces no bytes, so a reader sees no header and leaves its field
            // untouched. A value of -1 is written as zigzag 1, and 1 as zigzag 2.
            if (enum_attackerSquadGridType != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(enum_attackerSquadGridType, dest);
            }
            else
            {
            }
            // The same zero-skip applies to the defender grid type in field 2.
            int enum_defenderSquadGridType = instance.defenderSquadGridType;
            if (enum_defenderSquadGridType != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(enum_defenderSquadGridType, dest);
            }
            else
            {
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Both fields are zigzag-decoded to match the writer. An empty participant sub-item yields
        /// a new object whose grid types were never assigned here.
        /// </summary>
        static global::Lorsalio.Server.BattleAnimationParticipant Read(global::Lorsalio.Server.BattleAnimationParticipant instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationParticipant();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int enum_attackerSquadGridType = source.ReadInt32();
                    instance.attackerSquadGridType = enum_attackerSquadGridType;
                    break;
                case 2:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationParticipant();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    int enum_defenderSquadGridType = source.ReadInt32();
                    instance.defenderSquadGridType = enum_defenderSquadGridType;
                    break;
                default:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationParticipant();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
            if (instance == null)
            {
                var __newinst = new global::Lorsalio.Server.BattleAnimationParticipant();
                global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                instance = __newinst;
            }
            return instance;
        }
        /// <summary>
        /// Serialises a skill cast in field order 1 to 9: two nested records, two repeated integer
        /// lists, a repeated list of outcome records and four flags.
        /// </summary>
        static void Write(global::Lorsalio.Server.BattleAnimationSkillCast instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Lorsalio.Server.BattleAnimationSkillCast)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.BattleAnimationSkillCast), instance.GetType());
            global::ProtoBuf.SubItemToken tok_skillInfo;
            global::Lorsalio.Server.BattleSkillInfo val_skillInfo = instance.skillInfo;
            // A null skillInfo writes nothing, so a reader merging into an existing object keeps
            // the skillInfo it already has.
            if (val_skillInfo != null)
            {
                // A nested record uses the length-delimited String wire type. StartSubItem opens
                // the length-prefixed block, the BattleSkillInfo overload writes the body, and
                // EndSubItem with the same token closes it. Tokens are closed in the reverse order
                // they were opened.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                tok_skillInfo = global::ProtoBuf.ProtoWriter.StartSubItem(val_skillInfo, dest);
                Write(val_skillInfo, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok_skillInfo, dest);
            }
            else
            {
            }
            global::ProtoBuf.SubItemToken tok_caster;
            global::Lorsalio.Server.BattleAnimationParticipant val_caster = instance.caster;
            // The caster participant follows the same pattern as field 2, and is omitted entirely
            // when null.
            if (val_caster != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                tok_caster = global::ProtoBuf.ProtoWriter.StartSubItem(val_caster, dest);
                Write(val_caster, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok_caster, dest);
            }
            else
            {
            }
            // The integer lists are written unpacked, with each element getting its own field-3
            // header. For example, [2, -1] becomes header, zigzag 4, header, zigzag 1. A null list
            // and an empty list both write nothing, and a reader cannot tell them apart.
            global::System.Collections.Generic.List<int> lst_attackerReceiverSquadGridTypes = instance.attackerReceiverSquadGridTypes;
            if (lst_attackerReceiverSquadGridTypes != null)
            {
                global::System.Collections.Generic.List<int> lst = lst_attackerReceiverSquadGridTypes;
                // Elements are written in list order with no deduplication, so a repeated value
                // appears repeatedly on the wire.
                foreach (int value in lst)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
                }
            }
            else
            {
            }
            // Field 4 uses the same unpacked zigzag encoding for the defender receivers.
            global::System.Collections.Generic.List<int> lst_defenderReceiverSquadGridTypes = instance.defenderReceiverSquadGridTypes;
            if (lst_defenderReceiverSquadGridTypes != null)
            {
                global::System.Collections.Generic.List<int> lst = lst_defenderReceiverSquadGridTypes;
                foreach (int value in lst)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.SignedVariant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
                }
            }
            else
            {
            }
            // Each outcome becomes its own length-prefixed field-5 entry written by the outcome
            // overload. List order is kept on the wire and restored by the reader's Add calls.
            global::System.Collections.Generic.List<global::Lorsalio.Server.BattleAnimationSkillCastOutcome> lst_outcomes = instance.outcomes;
            global::Lorsalio.Server.BattleAnimationSkillCastOutcome _outcomes;
            global::ProtoBuf.SubItemToken tok_outcomes;
            if (lst_outcomes != null)
            {
                global::System.Collections.Generic.List<global::Lorsalio.Server.BattleAnimationSkillCastOutcome> lst = lst_outcomes;
                foreach (global::Lorsalio.Server.BattleAnimationSkillCastOutcome obj in lst)
                {
                    _outcomes = obj;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                    tok_outcomes = global::ProtoBuf.ProtoWriter.StartSubItem(_outcomes, dest);
                    Write(_outcomes, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok_outcomes, dest);
                }
            }
            else
            {
            }
            // Each flag is written only when true, so false costs no bytes. A reader merging into
            // an object whose flag is already true cannot be switched back to false by this
            // message.
            bool val_hideCasterActions = instance.hideCasterActions;
            if (val_hideCasterActions)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(val_hideCasterActions, dest);
            }
            else
            {
            }
            // hideReceiverActions, hideDescription and applyImmediately follow the same true-only
            // rule in fields 7, 8 and 9.
            bool val_hideReceiverActions = instance.hideReceiverActions;
            if (val_hideReceiverActions)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(val_hideReceiverActions, dest);
            }
            else
            {
            }
            bool val_hideDescription = instance.hideDescription;
            if (val_hideDescription)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(val_hideDescription, dest);
            }
            else
            {
            }
            bool val_applyImmediately = instance.applyImmediately;
            if (val_applyImmediately)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(val_applyImmediately, dest);
            }
            else
            {
            }
            // Extension data retained from an earlier Read goes after field 9.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a skill cast. Nested records are merged into objects the instance already holds,
        /// and list entries are appended rather than replacing lists.
        /// </summary>
        static global::Lorsalio.Server.BattleAnimationSkillCast Read(global::Lorsalio.Server.BattleAnimationSkillCast instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationSkillCast();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // The current skillInfo is passed to the nested Read so an existing object is
                    // filled in place; if there is none, the nested Read builds one. StartSubItem
                    // limits reading to the length prefix, so the nested loop's ReadFieldHeader
                    // returns zero at the sub-record's end, and EndSubItem restores the outer
                    // limit.
                    global::Lorsalio.Server.BattleSkillInfo val_skillInfo = instance.skillInfo;
                    global::ProtoBuf.SubItemToken tok_skillInfo = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var ret_skillInfo = Read(val_skillInfo, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok_skillInfo, source);
                    global::Lorsalio.Server.BattleSkillInfo val_skillInfo__out = ret_skillInfo;
                    // Assigned only when the nested Read returned an object, so a null result does
                    // not clear an existing value.
                    if (val_skillInfo__out != null)
                    {
                        instance.skillInfo = val_skillInfo__out;
                    }
                    break;
                case 2:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationSkillCast();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // The caster is merged the same way, into the participant the instance already
                    // holds if any.
                    global::Lorsalio.Server.BattleAnimationParticipant val_caster = instance.caster;
                    global::ProtoBuf.SubItemToken tok_caster = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var ret_caster = Read(val_caster, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok_caster, source);
                    global::Lorsalio.Server.BattleAnimationParticipant val_caster__out = ret_caster;
                    if (val_caster__out != null)
                    {
                        instance.caster = val_caster__out;
                    }
                    break;
                case 3:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationSkillCast();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // When instance already holds a list, elements are appended to it, so entries
                    // from several occurrences of field 3 accumulate.
                    global::System.Collections.Generic.List<int> lstarr_attackerReceiverSquadGridTypes = instance.attackerReceiverSquadGridTypes;
                    if (lstarr_attackerReceiverSquadGridTypes == null)
                    {
                        lstarr_attackerReceiverSquadGridTypes = new global::System.Collections.Generic.List<int>();
                    }
                    // Two encodings are accepted: single varints, which is the unpacked form this
                    // writer produces, or a length-delimited packed block.
                    if (source.WireType != global::ProtoBuf.WireType.String)
                    {
                        // In the unpacked form, field keeps the current number. After each
                        // element, TryReadFieldHeader consumes the next header only if it carries
                        // the same number. A run of field 3, field 3, field 4 therefore reads two
                        // elements here and leaves field 4 for the outer loop.
                        int field = source.FieldNumber;
                        do
                        {
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            lstarr_attackerReceiverSquadGridTypes.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(field));
                    }
                    else
                    {
                        // In the packed form, the whole run is one length-prefixed block, and
                        // HasSubValue returns true until its bytes are used up. Each value is
                        // still zigzag-decoded, so packed bytes 4, 1 give 2 and -1.
                        global::ProtoBuf.SubItemToken token_attackerReceiverSquadGridTypes = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.SignedVariant, source))
                        {
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            lstarr_attackerReceiverSquadGridTypes.Add(source.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token_attackerReceiverSquadGridTypes, source);
                    }
                    break;
                case 4:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationSkillCast();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // Field 4 gets the same two-form handling as field 3, appending to the
                    // defender receiver list.
                    global::System.Collections.Generic.List<int> lstval_defenderReceiverSquadGridTypes = instance.defenderReceiverSquadGridTypes;
                    if (lstval_defenderReceiverSquadGridTypes == null)
                    {
                        lstval_defenderReceiverSquadGridTypes = new global::System.Collections.Generic.List<int>();
                    }
                    if (source.WireType != global::ProtoBuf.WireType.String)
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            lstval_defenderReceiverSquadGridTypes.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(field));
                    }
                    else
                    {
                        global::ProtoBuf.SubItemToken token_defenderReceiverSquadGridTypes = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.SignedVariant, source))
                        {
                            source.Hint(global::ProtoBuf.WireType.SignedVariant);
                            lstval_defenderReceiverSquadGridTypes.Add(source.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token_defenderReceiverSquadGridTypes, source);
                    }
                    break;
                case 5:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationSkillCast();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    global::System.Collections.Generic.List<global::Lorsalio.Server.BattleAnimationSkillCastOutcome> lstval_outcomes = instance.outcomes;
                    if (lstval_outcomes == null)
                    {
                        lstval_outcomes = new global::System.Collections.Generic.List<global::Lorsalio.Server.BattleAnimationSkillCastOutcome>();
                    }
                    // Consecutive field-5 entries are read in one pass using the same
                    // TryReadFieldHeader run check as the integer lists.
                    int field_outcomes = source.FieldNumber;
                    do
                    {
                        // Each element starts from null, so the outcome Read builds a new object
                        // instead of merging into an earlier element. Because that Read never
                        // returns null, no null entry is added to the list.
                        global::Lorsalio.Server.BattleAnimationSkillCastOutcome lstval_outcomes__item = (global::Lorsalio.Server.BattleAnimationSkillCastOutcome)null;
                        global::ProtoBuf.SubItemToken tok_outcomes = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var ret_outcomes = Read(lstval_outcomes__item, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tok_outcomes, source);
                        lstval_outcomes__item = ret_outcomes;
                        lstval_outcomes.Add(lstval_outcomes__item);
                    } while (source.TryReadFieldHeader(field_outcomes));
                    break;
                case 6:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationSkillCast();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // The flag is stored as read. Since the writer sends only true values, a
                    // present field in practice sets the flag.
                    bool bool_hideCasterActions = source.ReadBoolean();
                    instance.hideCasterActions = bool_hideCasterActions;
                    break;
                case 7:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationSkillCast();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    bool bool_hideReceiverActions = source.ReadBoolean();
                    instance.hideReceiverActions = bool_hideReceiverActions;
                    break;
                case 8:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationSkillCast();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    bool bool_hideDescription = source.ReadBoolean();
                    instance.hideDescription = bool_hideDescription;
                    break;
                case 9:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationSkillCast();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    bool bool_applyImmediately = source.ReadBoolean();
                    instance.applyImmediately = bool_applyImmediately;
                    break;
                default:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationSkillCast();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
            if (instance == null)
            {
                var __newinst = new global::Lorsalio.Server.BattleAnimationSkillCast();
                global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                instance = __newinst;
            }
            return instance;
        }
        /// <summary>
        /// Writes up to six nested records, each only if non-null. An outcome whose members are all
        /// null serialises to just its extension data, and the reader turns that back into an empty
        /// outcome.
        /// </summary>
        static void Write(global::Lorsalio.Server.BattleAnimationSkillCastOutcome instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Lorsalio.Server.BattleAnimationSkillCastOutcome)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.BattleAnimationSkillCastOutcome), instance.GetType());
            global::ProtoBuf.SubItemToken tok_stat;
            global::Lorsalio.Server.BattleAnimationStatChange val_stat = instance.stat;
            // stat goes in field 1 as a length-prefixed BattleAnimationStatChange written by its
            // own overload.
            if (val_stat != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                tok_stat = global::ProtoBuf.ProtoWriter.StartSubItem(val_stat, dest);
                Write(val_stat, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok_stat, dest);
            }
            else
            {
            }
            global::ProtoBuf.SubItemToken tok_target;
            global::Lorsalio.Server.BattleAnimationParticipant val_target = instance.target;
            // target reuses the participant overload, so its zero grid types are skipped inside
            // the sub-item as well.
            if (val_target != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                tok_target = global::ProtoBuf.ProtoWriter.StartSubItem(val_target, dest);
                Write(val_target, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok_target, dest);
            }
            else
            {
            }
            global::ProtoBuf.SubItemToken tok_skillInfo;
            global::Lorsalio.Server.BattleSkillInfo val_skillInfo = instance.skillInfo;
            // skillInfo sits in field 3 here, whereas the skill-cast record carries it in field 1;
            // each reader must use its own numbering.
            if (val_skillInfo != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                tok_skillInfo = global::ProtoBuf.ProtoWriter.StartSubItem(val_skillInfo, dest);
                Write(val_skillInfo, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok_skillInfo, dest);
            }
            else
            {
            }
            global::ProtoBuf.SubItemToken tok_message;
            global::Lorsalio.Server.OptionallyLocalisedString val_message = instance.message;
            // message is a nested OptionallyLocalisedString in field 4, omitted when null.
            if (val_message != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                tok_message = global::ProtoBuf.ProtoWriter.StartSubItem(val_message, dest);
                Write(val_message, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok_message, dest);
            }
            else
            {
            }
            global::ProtoBuf.SubItemToken tok_effectAdded;
            global::Lorsalio.Server.BattleAnimationEffect val_effectAdded = instance.effectAdded;
            // effectAdded and effectRemoved share the BattleAnimationEffect overload and differ
            // only in field numbers 5 and 6, so those numbers must stay aligned with the reader's
            // cases.
            if (val_effectAdded != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                tok_effectAdded = global::ProtoBuf.ProtoWriter.StartSubItem(val_effectAdded, dest);
                Write(val_effectAdded, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok_effectAdded, dest);
            }
            else
            {
            }
            global::ProtoBuf.SubItemToken tok_effectRemoved;
            global::Lorsalio.Server.BattleAnimationEffect val_effectRemoved = instance.effectRemoved;
            if (val_effectRemoved != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                tok_effectRemoved = global::ProtoBuf.ProtoWriter.StartSubItem(val_effectRemoved, dest);
                Write(val_effectRemoved, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok_effectRemoved, dest);
            }
            else
            {
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads an outcome, merging each nested record into the member the instance already holds,
        /// and keeping the old member when the nested Read yields null.
        /// </summary>
        static global::Lorsalio.Server.BattleAnimationSkillCastOutcome Read(global::Lorsalio.Server.BattleAnimationSkillCastOutcome instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationSkillCastOutcome();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // The existing stat object, if any, is handed to the nested Read and filled in
                    // place within the sub-item's length limit.
                    global::Lorsalio.Server.BattleAnimationStatChange val_stat = instance.stat;
                    global::ProtoBuf.SubItemToken tok_stat = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var ret_stat = Read(val_stat, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok_stat, source);
                    global::Lorsalio.Server.BattleAnimationStatChange val_stat__out = ret_stat;
                    if (val_stat__out != null)
                    {
                        instance.stat = val_stat__out;
                    }
                    break;
                case 2:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationSkillCastOutcome();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // target is merged through the participant reader, which zigzag-decodes both
                    // grid types.
                    global::Lorsalio.Server.BattleAnimationParticipant val_target = instance.target;
                    global::ProtoBuf.SubItemToken tok_target = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var ret_target = Read(val_target, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok_target, source);
                    global::Lorsalio.Server.BattleAnimationParticipant val_target__out = ret_target;
                    if (val_target__out != null)
                    {
                        instance.target = val_target__out;
                    }
                    break;
                case 3:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationSkillCastOutcome();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // Field 3 here carries skillInfo, matching the outcome writer rather than the
                    // skill-cast writer's field 1.
                    global::Lorsalio.Server.BattleSkillInfo val_skillInfo = instance.skillInfo;
                    global::ProtoBuf.SubItemToken tok_skillInfo = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var ret_skillInfo = Read(val_skillInfo, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok_skillInfo, source);
                    global::Lorsalio.Server.BattleSkillInfo val_skillInfo__out = ret_skillInfo;
                    if (val_skillInfo__out != null)
                    {
                        instance.skillInfo = val_skillInfo__out;
                    }
                    break;
                case 4:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationSkillCastOutcome();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // message is read as a nested OptionallyLocalisedString and replaces the
                    // member only on a non-null result.
                    global::Lorsalio.Server.OptionallyLocalisedString val_message = instance.message;
                    global::ProtoBuf.SubItemToken tok_message = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var ret_message = Read(val_message, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok_message, source);
                    global::Lorsalio.Server.OptionallyLocalisedString val_message__out = ret_message;
                    if (val_message__out != null)
                    {
                        instance.message = val_message__out;
                    }
                    break;
                case 5:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationSkillCastOutcome();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    // Field 5 fills effectAdded and field 6 fills effectRemoved through the same
                    // effect reader, so these two case numbers decide which effect is which.
                    global::Lorsalio.Server.BattleAnimationEffect val_effectAdded = instance.effectAdded;
                    global::ProtoBuf.SubItemToken tok_effectAdded = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var ret_effectAdded = Read(val_effectAdded, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok_effectAdded, source);
                    global::Lorsalio.Server.BattleAnimationEffect val_effectAdded__out = ret_effectAdded;
                    if (val_effectAdded__out != null)
                    {
                        instance.effectAdded = val_effectAdded__out;
                    }
                    break;
                case 6:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationSkillCastOutcome();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    global::Lorsalio.Server.BattleAnimationEffect val_effectRemoved = instance.effectRemoved;
                    global::ProtoBuf.SubItemToken tok_effectRemoved = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var ret_effectRemoved = Read(val_effectRemoved, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok_effectRemoved, source);
                    global::Lorsalio.Server.BattleAnimationEffect val_effectRemoved__out = ret_effectRemoved;
                    if (val_effectRemoved__out != null)
                    {
                        instance.effectRemoved = val_effectRemoved__out;
                    }
                    break;
                default:
                    if (instance == null)
                    {
                        var __newinst = new global::Lorsalio.Server.BattleAnimationSkillCastOutcome();
                        global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                        instance = __newinst;
                    }
                    source.AppendExtensionData(instance);
                    break;
                }
            }
            // An empty outcome sub-item still yields a new object here, which is why the
            // skill-cast reader can add each result without a null check.
            if (instance == null)
            {
                var __newinst = new global::Lorsalio.Server.BattleAnimationSkillCastOutcome();
                global::ProtoBuf.ProtoReader.NoteObject(__newinst, source);
                instance = __newinst;
            }
            return instance;
        }
    }
}
