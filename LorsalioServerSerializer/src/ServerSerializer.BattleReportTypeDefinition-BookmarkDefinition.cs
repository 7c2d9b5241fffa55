/*
 * Converts several server message types to and from the protocol buffers wire format, using
 * protobuf-net's ProtoWriter and ProtoReader. Each Write first rejects subclasses, then emits
 * fields in ascending number order; it nests child messages by calling the matching Write overload
 * between StartSubItem and EndSubItem, and finally appends stored extension data. Each Read walks
 * field headers until the message ends, creates its target on the first field, and dispatches on
 * the field number. Nested children recurse into the Read overload for their type, and unknown
 * numbers are kept as extension data. A field's Write and Read must agree on encoding (zigzag
 * SignedVariant or plain Variant), so changing one side means changing the other.
 */
namespace Lorsalio 
{
    using global::System;
    using global::System.IO;
    using global::System.Collections;
    using global::System.Collections.Generic;

	using cdt = System.Collections.Generic.Dictionary<System.Type, int>;
    using mt = global::ProtoBuf.Meta.MetaType;
    using wt = global::ProtoBuf.WireType;
    using pr = global::ProtoBuf.ProtoReader;
    using pw = global::ProtoBuf.ProtoWriter;
    using sti = global::ProtoBuf.SubItemToken;
    using IExtensible = global::ProtoBuf.IExtensible;
	
	using global::Lorsalio.Server;
    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
    {
		/// <summary>
		/// Fills obj, or a new instance when obj is null, from the current message or sub-item.
		/// Passing an existing instance merges the incoming fields into it.
		/// </summary>
		static global::Lorsalio.Server.BattleReportTypeDefinition Read(global::Lorsalio.Server.BattleReportTypeDefinition obj, pr source)
		{
            int fieldNumber;
			// ReadFieldHeader returns the next field number, or 0 once the message or the current
			// sub-item is exhausted, which ends the loop.
			while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
			{
				case 1:
                    // The instance is created only when a field actually arrives, and NoteObject
                    // registers it with the reader before any field is assigned.
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleReportTypeDefinition(); pr.NoteObject(obj, source);}
                    // The hint has to match the plain Variant used when writing (see Write in
                    // Lorsalio.Server.Serializer.2.cs); a zigzag hint would read 1 back as -1.
                    source.Hint(wt.Variant);
                    var type = source.ReadInt32();
                    obj.type = type;
                    break;
				case 2:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleReportTypeDefinition(); pr.NoteObject(obj, source);}
                    var labelList = obj.label;
                    if (labelList == null) labelList = new List<global::Lorsalio.Server.Label>();
                    // The field number is kept so that the loop below goes on consuming only
                    // consecutive entries of this same repeated field.
                    int labelField = source.FieldNumber;
                    // TryReadFieldHeader consumes the next header only when it has the same
                    // number. A run of fields 2,2,2,1 therefore reads three labels here and leaves
                    // field 1 for the outer switch.
                    do
                    {
                        var labelTarget = labelList;
                        // StartSubItem reads the length prefix and limits the reader to this one
                        // element; EndSubItem returns the reader to the enclosing message.
                        sti labelToken = pr.StartSubItem(source);
                        // Passing null makes the Label reader build a fresh instance for every
                        // element instead of merging into a previous one.
                        var label = ServerSerializer.Read((global::Lorsalio.Server.Label)null, source);
                        pr.EndSubItem(labelToken, source);
                        labelTarget.Add(label);
                    } while (source.TryReadFieldHeader(labelField));
                    break;
				default:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleReportTypeDefinition(); pr.NoteObject(obj, source);}
					// Field numbers this reader does not know are stored on obj rather than
					// dropped, so a later Write can emit them again through AppendExtensionData.
					source.AppendExtensionData(obj);
					break;
			}
            // An empty message yields a default instance, never null.
            if(obj == null) {obj = new global::Lorsalio.Server.BattleReportTypeDefinition(); pr.NoteObject(obj, source);}
			return obj;
		}
		/// <summary>
		/// Writes all three integers even when they are zero. Fields 1 and 3 use zigzag encoding,
		/// while field 2 uses a plain varint.
		/// </summary>
		static void Write(BattleSkill obj, pw dest)
		{
            // Only the exact type is accepted, because this method knows only BattleSkill's own
            // fields. A subclass instance throws instead of being written partially.
            if(obj.GetType() != typeof(global::Lorsalio.Server.BattleSkill)) {ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.BattleSkill), obj.GetType());}
            int type = obj.type;
            // Zigzag maps 0,-1,1,-2,2 to 0,1,2,3,4, so small negative values still fit in one
            // byte.
            pw.WriteFieldHeader(1, wt.SignedVariant, dest);
            pw.WriteInt32(type, dest);
            int level = obj.level;
            // In a plain varint a negative level is sign-extended and takes ten bytes, as the
            // protobuf format does for negative int32 values.
            pw.WriteFieldHeader(2, wt.Variant, dest);
            pw.WriteInt32(level, dest);
            int activeSlot = obj.activeSlot;
            pw.WriteFieldHeader(3, wt.SignedVariant, dest);
            pw.WriteInt32(activeSlot, dest);
            // Extension data captured by an earlier Read is written after the known fields, so
            // unknown numbers survive a read-then-write round trip.
            pw.AppendExtensionData(obj, dest);
		}
		static global::Lorsalio.Server.BattleSkill Read(global::Lorsalio.Server.BattleSkill obj, pr source)
		{
            int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
			{
				case 1:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSkill(); pr.NoteObject(obj, source);}
                    // The hint must match the SignedVariant used by Write. Without it, the stored
                    // zigzag value 2 would come back as 2 rather than 1.
                    source.Hint(wt.SignedVariant);
                    var type = source.ReadInt32();
                    obj.type = type;
                    break;
				case 2:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSkill(); pr.NoteObject(obj, source);}
                    // Field 2 is written as a plain Variant, so it is read without a hint.
                    var level = source.ReadInt32();
                    obj.level = level;
                    break;
				case 3:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSkill(); pr.NoteObject(obj, source);}
                    // Field 3 uses the same zigzag hint as field 1 to match its SignedVariant
                    // header in Write.
                    source.Hint(wt.SignedVariant);
                    int activeSlot = source.ReadInt32();
                    obj.activeSlot = activeSlot;
                    break;
				default:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSkill(); pr.NoteObject(obj, source);}
					source.AppendExtensionData(obj);
					break;
			}
            if(obj == null) {obj = new global::Lorsalio.Server.BattleSkill(); pr.NoteObject(obj, source);}
			return obj;
		}
		/// <summary>
		/// Writes five scalar fields unconditionally, then one length-prefixed field 6 entry for
		/// each image.
		/// </summary>
		static void Write(BattleSkillAnimationSettings obj, pw dest)
		{
            if(obj.GetType() != typeof(global::Lorsalio.Server.BattleSkillAnimationSettings)) {ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.BattleSkillAnimationSettings), obj.GetType());}
            int skill = obj.skill;
            pw.WriteFieldHeader(1, wt.SignedVariant, dest);
            pw.WriteInt32(skill, dest);
            int animation = obj.animation;
            pw.WriteFieldHeader(2, wt.SignedVariant, dest);
            pw.WriteInt32(animation, dest);
            bool moveToTarget = obj.moveToTarget;
            pw.WriteFieldHeader(3, wt.Variant, dest);
            pw.WriteBoolean(moveToTarget, dest);
            bool orientationLocked = obj.orientationLocked;
            pw.WriteFieldHeader(4, wt.Variant, dest);
            pw.WriteBoolean(orientationLocked, dest);
            float impactDelay = obj.impactDelay;
            // A Fixed32 float always takes exactly four bytes holding its IEEE bits, so the value
            // round-trips bit for bit.
            pw.WriteFieldHeader(5, wt.Fixed32, dest);
            pw.WriteSingle(impactDelay, dest);
            var images = obj.image;
            // A null list writes nothing at all, and so does an empty list, so a reader cannot
            // tell the two apart.
            if (images != null) {
			List<global::Lorsalio.Server.Image> imageList = images;
			for (int i= 0, end=imageList.Count; i < end; i++)
			{
                // Message elements cannot be packed, so each image repeats the field 6 header with
                // its own length prefix.
                pw.WriteFieldHeader(6, wt.String, dest);
                // StartSubItem opens a length-delimited block for the nested message; EndSubItem
                // completes its length prefix once Write(Image) has produced the body.
                sti token = pw.StartSubItem(imageList[i], dest);
                ServerSerializer.Write(imageList[i], dest);
                pw.EndSubItem(token, dest);
			}
			}
            pw.AppendExtensionData(obj, dest);
		}
		static global::Lorsalio.Server.BattleSkillAnimationSettings Read(global::Lorsalio.Server.BattleSkillAnimationSettings obj, pr source)
		{
            int fieldNumber, imageField;
			while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
			{
				case 1:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSkillAnimationSettings(); pr.NoteObject(obj, source);}
                    // The zigzag hint matches the SignedVariant header that Write uses for skill.
                    source.Hint(wt.SignedVariant);
                    var skill = source.ReadInt32();
                    obj.skill = skill;
                    break;
				case 2:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSkillAnimationSettings(); pr.NoteObject(obj, source);}
                    // Field 2 is likewise zigzag-encoded on write, so it needs the same hint.
                    source.Hint(wt.SignedVariant);
                    var animation = source.ReadInt32();
                    obj.animation = animation;
                    break;
				case 3:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSkillAnimationSettings(); pr.NoteObject(obj, source);}
                    // Booleans travel as plain varints, 0 or 1, so no hint is needed here.
                    bool moveToTarget = source.ReadBoolean();
                    obj.moveToTarget = moveToTarget;
                    break;
				case 4:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSkillAnimationSettings(); pr.NoteObject(obj, source);}
                    bool orientationLocked = source.ReadBoolean();
                    obj.orientationLocked = orientationLocked;
                    break;
				case 5:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSkillAnimationSettings(); pr.NoteObject(obj, source);}
                    // ReadSingle pairs with the Fixed32 encoding that Write uses for impactDelay.
                    float impactDelay = source.ReadSingle();
                    obj.impactDelay = impactDelay;
                    break;
				case 6:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSkillAnimationSettings(); pr.NoteObject(obj, source);}
                    var imageList = obj.image;
                    if (imageList == null) imageList = new List<global::Lorsalio.Server.Image>();
                    // Recording the field number lets the do-while loop collect an unbroken run of
                    // image entries in one pass.
                    imageField = source.FieldNumber;
                    do
                    {
                        var imageTarget = imageList;
                        sti imageToken = pr.StartSubItem(source);
                        var image = ServerSerializer.Read((global::Lorsalio.Server.Image)null, source);
                        pr.EndSubItem(imageToken, source);
                        imageTarget.Add(image);
                    } while (source.TryReadFieldHeader(imageField));
                    break;
				default:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSkillAnimationSettings(); pr.NoteObject(obj, source);}
					source.AppendExtensionData(obj);
					break;
			}
            if(obj == null) {obj = new global::Lorsalio.Server.BattleSkillAnimationSettings(); pr.NoteObject(obj, source);}
			return obj;
		}
		/// <summary>
		/// Writes type always and subType as one entry per element; effectType and level are
		/// omitted when zero. On Read, omitted fields keep whatever value a new BattleSkillInfo
		/// starts with.
		/// </summary>
		static void Write(BattleSkillInfo obj, pw dest)
		{
            if(obj.GetType() != typeof(global::Lorsalio.Server.BattleSkillInfo)) {ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.BattleSkillInfo), obj.GetType());}
            int type = obj.type;
            pw.WriteFieldHeader(1, wt.SignedVariant, dest);
            pw.WriteInt32(type, dest);
            var subTypes = obj.subType;
            if (subTypes != null) {
			List<int> subTypeList = subTypes;
			for (int i= 0, end=subTypeList.Count; i < end; i++)
			{
                int subType = subTypeList[i];
                // This repeated int is written unpacked. The list [3,5] becomes header 2, value 3,
                // then header 2, value 5.
                pw.WriteFieldHeader(2, wt.Variant, dest);
                pw.WriteInt32(subType, dest);
			}}
            int effectType = obj.effectType;
            // Zero is skipped to save the header and value bytes; a reader sees the field as
            // absent.
            if(effectType != 0) 
			{
                pw.WriteFieldHeader(3, wt.Variant, dest);
                pw.WriteInt32(effectType, dest);
			}
            int level = obj.level;
            if(level != 0) 
			{
                pw.WriteFieldHeader(4, wt.Variant, dest);
                pw.WriteInt32(level, dest);
			}
            pw.AppendExtensionData(obj, dest);
		}
		static global::Lorsalio.Server.BattleSkillInfo Read(global::Lorsalio.Server.BattleSkillInfo obj, pr source)
		{
            int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
			{
				case 1:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSkillInfo(); pr.NoteObject(obj, source);}
                    source.Hint(wt.SignedVariant);
                    var type = source.ReadInt32();
                    obj.type = type;
                    break;
				case 2:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSkillInfo(); pr.NoteObject(obj, source);}
                    var subTypeList = obj.subType;
                    if (subTypeList == null) subTypeList = new List<int>();
                    // Readers of a repeated scalar accept both forms. A String wire type means a
                    // packed block, one length-prefixed run of varints; anything else is a single
                    // unpacked value.
                    if (source.WireType == wt.String)
                    {
                        sti packedToken = pr.StartSubItem(source);
                        // HasSubValue stays true while bytes remain in the packed block and sets
                        // the wire type each ReadInt32 expects.
                        while (pr.HasSubValue(wt.Variant, source))
                        {
                            int value = source.ReadInt32();
                            subTypeList.Add(value);
                        }
                        pr.EndSubItem(packedToken, source);
                    }
                    else
                    {
                        // In the unpacked form, consecutive field 2 entries are gathered until a
                        // different header appears.
                        int subTypeField = source.FieldNumber;
                        do
                        {
                            int value = source.ReadInt32();
                            subTypeList.Add(value);
                        } while (source.TryReadFieldHeader(subTypeField));
                    }
                    break;
				case 3:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSkillInfo(); pr.NoteObject(obj, source);}
                    // Written as a plain Variant, so it is read without a zigzag hint.
                    var effectType = source.ReadInt32();
                    obj.effectType = effectType;
                    break;
				case 4:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSkillInfo(); pr.NoteObject(obj, source);}
                    int level = source.ReadInt32();
                    obj.level = level;
                    break;
				default:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSkillInfo(); pr.NoteObject(obj, source);}
					source.AppendExtensionData(obj);
					break;
			}
            if(obj == null) {obj = new global::Lorsalio.Server.BattleSkillInfo(); pr.NoteObject(obj, source);}
			return obj;
		}
		/// <summary>
		/// Writes each squad slot as a nested field 1 message, then playerId and squadHash, each
		/// only when it is not null.
		/// </summary>
		static void Write(BattleSquad obj, pw dest)
		{
            if(obj.GetType() != typeof(global::Lorsalio.Server.BattleSquad)) {ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.BattleSquad), obj.GetType());}
            var cards = obj.cards;
            if (cards != null) {
			List<global::Lorsalio.Server.BattleSquadSlot> cardList = cards;
			for (int i= 0, end=cardList.Count; i < end; i++)
			{
                pw.WriteFieldHeader(1, wt.String, dest);
                sti token = pw.StartSubItem(cardList[i], dest);
                ServerSerializer.Write(cardList[i], dest);
                pw.EndSubItem(token, dest);
			}
			}
            global::System.String playerId = obj.playerId;
            // A null string is omitted, but an empty string is still written as a zero-length
            // entry, so the two differ after a round trip.
            if(playerId != null)
			{
                pw.WriteFieldHeader(2, wt.String, dest);
                pw.WriteString(playerId, dest);
			}
            global::System.String squadHash = obj.squadHash;
            if(squadHash != null)
			{
                pw.WriteFieldHeader(3, wt.String, dest);
                pw.WriteString(squadHash, dest);
			}
            pw.AppendExtensionData(obj, dest);
		}
		static global::Lorsalio.Server.BattleSquad Read(global::Lorsalio.Server.BattleSquad obj, pr source)
		{
            int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
			{
				case 1:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSquad(); pr.NoteObject(obj, source);}
                    var cardList = obj.cards;
                    if (cardList == null) cardList = new List<global::Lorsalio.Server.BattleSquadSlot>();
                    // The same repeated-message loop as for labels, reading BattleSquadSlot
                    // elements through their own Read overload.
                    int cardField = source.FieldNumber;
                    do
                    {
                        var cardTarget = cardList;
                        sti cardToken = pr.StartSubItem(source);
                        var card = ServerSerializer.Read((global::Lorsalio.Server.BattleSquadSlot)null, source);
                        pr.EndSubItem(cardToken, source);
                        cardTarget.Add(card);
                    } while (source.TryReadFieldHeader(cardField));
                    break;
				case 2:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSquad(); pr.NoteObject(obj, source);}
                    // ReadString decodes a length-prefixed UTF-8 string. A repeated field 2
                    // overwrites the earlier value.
                    obj.playerId = source.ReadString();
                    break;
				case 3:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSquad(); pr.NoteObject(obj, source);}
                    obj.squadHash = source.ReadString();
                    break;
				default:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSquad(); pr.NoteObject(obj, source);}
					source.AppendExtensionData(obj);
					break;
			}
            if(obj == null) {obj = new global::Lorsalio.Server.BattleSquad(); pr.NoteObject(obj, source);}
			return obj;
		}
		/// <summary>
		/// Writes fields 1, 2, 5 and 6. Numbers 3 and 4 are never emitted here, so if they arrive
		/// on read they fall into the default case as extension data.
		/// </summary>
		static void Write(BattleSquadSlot obj, pw dest)
		{
            if(obj.GetType() != typeof(global::Lorsalio.Server.BattleSquadSlot)) {ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.BattleSquadSlot), obj.GetType());}
            int squadGridType = obj.squadGridType;
            pw.WriteFieldHeader(1, wt.SignedVariant, dest);
            pw.WriteInt32(squadGridType, dest);
            int cardId = obj.cardId;
            pw.WriteFieldHeader(2, wt.SignedVariant, dest);
            pw.WriteInt32(cardId, dest);
            var skills = obj.skills;
            if (skills != null) {
			List<global::Lorsalio.Server.BattleSkill> skillList = skills;
			for (int i= 0, end=skillList.Count; i < end; i++)
			{
                // Each skill is its own field 5 entry, and the nested bytes come from
                // Write(BattleSkill).
                pw.WriteFieldHeader(5, wt.String, dest);
                sti token = pw.StartSubItem(skillList[i], dest);
                ServerSerializer.Write(skillList[i], dest);
                pw.EndSubItem(token, dest);
			}}
            var stats = obj.stats;
            if (stats != null) {
			List<global::Lorsalio.Server.Stat> statList = stats;
			for (int i= 0, end=statList.Count; i < end; i++)
			{
                // Stats follow the same pattern under field 6, and the nested body comes from
                // Write(Stat).
                pw.WriteFieldHeader(6, wt.String, dest);
                sti token = pw.StartSubItem(statList[i], dest);
                ServerSerializer.Write(statList[i], dest);
                pw.EndSubItem(token, dest);
			}
			}
            pw.AppendExtensionData(obj, dest);
		}
		static global::Lorsalio.Server.BattleSquadSlot Read(global::Lorsalio.Server.BattleSquadSlot obj, pr source)
		{
            int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
			{
				case 1:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSquadSlot(); pr.NoteObject(obj, source);}
                    // The zigzag hint matches the SignedVariant header for squadGridType.
                    source.Hint(wt.SignedVariant);
                    var squadGridType = source.ReadInt32();
                    obj.squadGridType = squadGridType;
                    break;
				case 2:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSquadSlot(); pr.NoteObject(obj, source);}
                    // cardId is zigzag-encoded on write as well, so it needs the same hint.
                    source.Hint(wt.SignedVariant);
                    obj.cardId = source.ReadInt32();
                    break;
				case 5:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSquadSlot(); pr.NoteObject(obj, source);}
                    var skillList = obj.skills;
                    if (skillList == null) skillList = new List<global::Lorsalio.Server.BattleSkill>();
                    // Consecutive field 5 entries are read in one pass; each element starts as
                    // null so that Read(BattleSkill) creates it.
                    int skillField = source.FieldNumber;
                    do
                    {
                        var skillTarget = skillList;
                        sti skillToken = pr.StartSubItem(source);
                        var skill = ServerSerializer.Read((global::Lorsalio.Server.BattleSkill)null, source);
                        pr.EndSubItem(skillToken, source);
                        skillTarget.Add(skill);
                    } while (source.TryReadFieldHeader(skillField));
                    break;
				case 6:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSquadSlot(); pr.NoteObject(obj, source);}
                    var statList = obj.stats;
                    if (statList == null) statList = new List<global::Lorsalio.Server.Stat>();
                    // Works the same way for field 6, delegating each element to Read(Stat).
                    int statField = source.FieldNumber;
                    do
                    {
                        var statTarget = statList;
                        sti statToken = pr.StartSubItem(source);
                        var stat = ServerSerializer.Read((global::Lorsalio.Server.Stat)null, source);
                        pr.EndSubItem(statToken, source);
                        statTarget.Add(stat);
                    } while (source.TryReadFieldHeader(statField));
                    break;
				default:
                    if(obj == null) {obj = new global::Lorsalio.Server.BattleSquadSlot(); pr.NoteObject(obj, source);}
					source.AppendExtensionData(obj);
					break;
			}
            if(obj == null) {obj = new global::Lorsalio.Server.BattleSquadSlot(); pr.NoteObject(obj, source);}
			return obj;
		}
		/// <summary>
		/// The three leading strings and data are written only when they are not null. type sits
		/// between them as field 4 and is always written with zigzag encoding, keeping field
		/// numbers in ascending order.
		/// </summary>
		static void Write(Bookmark obj, pw dest)
		{
            if(obj.GetType() != typeof(global::Lorsalio.Server.Bookmark)) {ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Bookmark), obj.GetType());}
            global::System.String playerId = obj.playerId;
            if(playerId != null)
			{
                pw.WriteFieldHeader(1, wt.String, dest);
                pw.WriteString(playerId, dest);
			}
            global::System.String bookmarkId = obj.bookmarkId;
            if(bookmarkId != null)
			{
                pw.WriteFieldHeader(2, wt.String, dest);
                pw.WriteString(bookmarkId, dest);
			}
            global::System.String bookmarkName = obj.bookmarkName;
            if(bookmarkName != null)
			{
                pw.WriteFieldHeader(3, wt.String, dest);
                pw.WriteString(bookmarkName, dest);
			}
            int type = obj.type;
            pw.WriteFieldHeader(4, wt.SignedVariant, dest);
            pw.WriteInt32(type, dest);
            global::System.String data = obj.data;
            if(data != null)
			{
                pw.WriteFieldHeader(5, wt.String, dest);
                pw.WriteString(data, dest);
			}
            pw.AppendExtensionData(obj, dest);
		}
		static global::Lorsalio.Server.Bookmark Read(global::Lorsalio.Server.Bookmark obj, pr source)
		{
            int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber)
			{
				case 1:
                    if(obj == null) {obj = new global::Lorsalio.Server.Bookmark(); pr.NoteObject(obj, source);}
                    obj.playerId = source.ReadString();
                    break;
				case 2:
                    if(obj == null) {obj = new global::Lorsalio.Server.Bookmark(); pr.NoteObject(obj, source);}
                    obj.bookmarkId = source.ReadString();
                    break;
				case 3:
                    if(obj == null) {obj = new global::Lorsalio.Server.Bookmark(); pr.NoteObject(obj, source);}
                    obj.bookmarkName = source.ReadString();
                    break;
				case 4:
                    if(obj == null) {obj = new global::Lorsalio.Server.Bookmark(); pr.NoteObject(obj, source);}
                    // The hint matches the SignedVariant header Write uses for field 4; the string
                    // fields need none.
                    source.Hint(wt.SignedVariant);
                    var type = source.ReadInt32();
                    obj.type = type;
                    break;
				case 5:
                    if(obj == null) {obj = new global::Lorsalio.Server.Bookmark(); pr.NoteObject(obj, source);}
                    // data is read as a plain length-prefixed string, the same way Write emits it.
                    obj.data = source.ReadString();
                    break;
				default:
                    if(obj == null) {obj = new global::Lorsalio.Server.Bookmark(); pr.NoteObject(obj, source);}
					source.AppendExtensionData(obj);
					break;
			}
            if(obj == null) {obj = new global::Lorsalio.Server.Bookmark(); pr.NoteObject(obj, source);}
			return obj;
		}
		/// <summary>
		/// Writes type, each label as field 2, each image as field 3, and hasExtraData, in that
		/// order.
		/// </summary>
		static void Write(BookmarkDefinition obj, pw dest)
		{
            if(obj.GetType() != typeof(global::Lorsalio.Server.BookmarkDefinition)) {ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.BookmarkDefinition), obj.GetType());}
            int type = obj.type;
            pw.WriteFieldHeader(1, wt.SignedVariant, dest);
            pw.WriteInt32(type, dest);
            var labels = obj.label;
            if (labels != null) {
			List<global::Lorsalio.Server.Label> labelList = labels;
			for (int i= 0, end=labelList.Count; i < end; i++)
			{
                // Each label is written as a separate length-prefixed message through
                // Write(Label).
                pw.WriteFieldHeader(2, wt.String, dest);
                sti token = pw.StartSubItem(labelList[i], dest);
                ServerSerializer.Write(labelList[i], dest);
                pw.EndSubItem(token, dest);
			}}
            var images = obj.image;
            if (images != null) {
			List<global::Lorsalio.Server.Image> imageList = images;
			for (int i= 0, end=imageList.Count; i < end; i++)
			{
                // Images go under field 3 here, unlike field 6 in BattleSkillAnimationSettings, so
                // the number belongs to the containing type.
                pw.WriteFieldHeader(3, wt.String, dest);
                sti token = pw.StartSubItem(imageList[i], dest);
                ServerSerializer.Write(imageList[i], dest);
                pw.EndSubItem(token, dest);
			}}
            bool hasExtraData = obj.hasExtraData;
            // hasExtraData is written even when false, which costs two bytes: the header and a 0
            // varint.
            pw.WriteFieldHeader(4, wt.Variant, dest);
            pw.WriteBoolean(hasExtraData, dest);
            pw.AppendExtensionData(obj, dest);
		}		
    }
}
