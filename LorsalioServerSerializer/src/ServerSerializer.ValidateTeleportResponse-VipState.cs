/*
 * Encodes and decodes several server message types in the protocol buffers wire format, using
 * protobuf-net's low-level ProtoWriter and ProtoReader. Each Write emits its known fields in
 * ascending field-number order and wraps nested messages between StartSubItem and EndSubItem so
 * that they get a length prefix. It then ends by re-emitting any stored unknown fields. Each Read
 * loops over field headers until the current message ends, creates its instance on the first
 * field, and hands nested messages to the Read overload picked by the argument's static type. A
 * field's wire type in Read must agree with Write: zigzag ints are hinted as SignedVariant, and
 * plain Variant ints are read unhinted.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using Lorsalio.Server;
using System.Diagnostics.CodeAnalysis;

namespace Lorsalio
{
    public sealed partial class ServerSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Decodes a ValidateTeleportResponse, merging into the given instance when one is passed.
        /// Fields may arrive in any order, and an unknown field number falls through to the
        /// extension store.
        /// </summary>
        private static Lorsalio.Server.ValidateTeleportResponse Read(Lorsalio.Server.ValidateTeleportResponse value, ProtoBuf.ProtoReader source)
        {
            // field holds the number from the latest header. ReadFieldHeader returns 0 once the
            // current message or sub-item has no more bytes, which ends the loop.
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                // Known fields end with continue and the default ends with break. Nothing follows
                // the switch inside the loop, so both lead straight to the next header.
                switch (field)
                {
                    case 1:
                        // The object is created lazily and registered with NoteObject before its
                        // fields are read, so reference tracking sees it before any nested reads.
                        // This pattern repeats in every case.
                        if (value == null) { value = new Lorsalio.Server.ValidateTeleportResponse(); ProtoReader.NoteObject(value, source); }
                        // StartSubItem reads the length prefix of field 1 and limits the reader to
                        // that many bytes. The token must be handed back to EndSubItem, which
                        // returns the reader to the outer message's bounds.
                        ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        // The current toLocation is passed in so the nested read merges into it.
                        // It is only replaced when the read returns an object.
                        Lorsalio.Server.Coord tmp = value.toLocation;
                        // Resolves to the Coord overload because tmp is typed as Coord, and reads
                        // only up to the sub-item limit set above.
                        Coord toLocation = Read(tmp, source);
                        ProtoReader.EndSubItem(token, source);
                        if (toLocation != null) value.toLocation = toLocation;
                        continue;
                    case 2:
                        if (value == null) { value = new Lorsalio.Server.ValidateTeleportResponse(); ProtoReader.NoteObject(value, source); }
                        // Hint switches the reader to zigzag decoding. It must match the
                        // SignedVariant wire type the writer uses, or values decode wrongly; for
                        // example, zigzag 1 means -1.
                        source.Hint(WireType.SignedVariant);
                        // The hint affects only this one read, so every SignedVariant field must
                        // set it again, as the later cases do. For example, a wire value of 4
                        // decodes to 2, and 3 decodes to -2.
                        value.teleportType = source.ReadInt32();
                        continue;
                    case 3:
                        if (value == null) { value = new Lorsalio.Server.ValidateTeleportResponse(); ProtoReader.NoteObject(value, source); }
                        // If field 3 is absent from the input, isValid keeps whatever the instance
                        // already holds, so a merge keeps the old flag.
                        value.isValid = source.ReadBoolean();
                        continue;
                    case 4:
                        if (value == null) { value = new Lorsalio.Server.ValidateTeleportResponse(); ProtoReader.NoteObject(value, source); }
                        // When validationList already holds entries, as on a merge, new elements
                        // are appended after them rather than replacing them.
                        List<Lorsalio.Server.ValidationReason> subList = value.validationList;
                        if (subList == null)
                        {
                            subList = new List<Lorsalio.Server.ValidationReason>();
                        }
                        // The repeated field is written as one header per element. This loop
                        // consumes consecutive entries with the same number. A later, non-adjacent
                        // entry re-enters this case and continues the list.
                        int read = source.FieldNumber;
                        // read keeps field number 4 so that the loop condition can test the next
                        // header against it. The first element's header was already consumed by
                        // the outer ReadFieldHeader, so the do-while reads that element before any
                        // test. TryReadFieldHeader consumes the next header only when its number
                        // equals read; otherwise it leaves the header for the outer loop. Example:
                        // headers 4, 4, 5 give two elements, and then case 5 runs.
                        do
                        {
                            {
                                List<Lorsalio.Server.ValidationReason> _item1 = subList;
                                // Each element carries its own length prefix, so StartSubItem and
                                // EndSubItem bracket exactly one ValidationReason per iteration.
                                ProtoBuf.SubItemToken token_ = ProtoReader.StartSubItem(source);
                                // Each element is read fresh from null rather than merged, so
                                // every entry on the wire becomes its own element.
                                Lorsalio.Server.ValidationReason _item = Read((Lorsalio.Server.ValidationReason)null, source);
                                ProtoReader.EndSubItem(token_, source);
                                // The ValidationReason Read always returns an instance, so an
                                // element with an empty body is added as a default
                                // ValidationReason rather than as null.
                                _item1.Add(_item);
                            }
                        }
                        while (source.TryReadFieldHeader(read));
                        continue;
                    case 5:
                        if (value == null) { value = new Lorsalio.Server.ValidateTeleportResponse(); ProtoReader.NoteObject(value, source); }
                        value.isPreValidation = source.ReadBoolean();
                        continue;
                    default:
                        // An unknown field still forces an instance to exist, because its bytes
                        // need an object to be stored on.
                        if (value == null) { value = new Lorsalio.Server.ValidateTeleportResponse(); ProtoReader.NoteObject(value, source); }
                        // Unknown fields are kept on the instance, so the matching Write can
                        // re-emit them through AppendExtensionData.
                        source.AppendExtensionData(value);
                        break;
                }
            }
            // An empty message has no fields, so this still yields a default instance. The method
            // never returns null.
            if (value == null) { value = new Lorsalio.Server.ValidateTeleportResponse(); ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Encodes a ValidationReason. Fields go in ascending number order; zero or null fields are
        /// omitted unless noted.
        /// </summary>
        private static void Write(Lorsalio.Server.ValidationReason value, ProtoBuf.ProtoWriter dest)
        {

            // The encoding is built for this exact type. A subclass would lose its extra members,
            // so it is rejected with an exception.
            if (value.GetType() != typeof(Lorsalio.Server.ValidationReason)) TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.ValidationReason), value.GetType());
            // A null reason omits field 1 entirely. Reading such a message leaves reason at
            // whatever the constructor or a merged instance holds.
            Lorsalio.Server.OptionallyLocalisedString subItem = value.reason;
            if (subItem != null)
            {
                // The tag byte is (field << 3) | wire type. Field 1 as length-delimited gives 1 <<
                // 3 | 2 = 0x0A.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // StartSubItem begins the length-delimited body. Its length is settled only when
                // EndSubItem receives the same token, so the nested Write must sit between the two
                // calls.
                ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(subItem, dest);
                // The call resolves to the OptionallyLocalisedString overload by subItem's static
                // type.
                Write(subItem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            // isSatisfied is always written, even when false, so the reader receives an explicit
            // value rather than relying on its default.
            bool isSatisfied = value.isSatisfied;
            // Field 2 as a varint gives the tag 2 << 3 | 0 = 0x10, followed by one byte: 0x01 for
            // true or 0x00 for false.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(isSatisfied, dest);
            int ruleType = value.ruleType;
            // A zero ruleType is skipped. On read the field stays at the instance's default, so a
            // zero round-trips only if that default is also zero.
            if (ruleType != default(int))
            {
                // SignedVariant uses zigzag encoding, so small negatives stay short. For example,
                // -1 becomes 1, one byte, instead of ten.
                ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
                // For example, ruleType 3 is written as zigzag 6 after the tag 3 << 3 | 0 = 0x18.
                // SignedVariant travels on the wire as an ordinary varint wire type.
                ProtoWriter.WriteInt32(ruleType, dest);
            }
            // Stored unknown fields are appended after all the known ones, so they come out at the
            // end whatever their original position in the input.
            ProtoWriter.AppendExtensionData(value, dest);

        }

        /// <summary>
        /// Decodes a ValidationReason, merging into value when it is not null.
        /// </summary>
        private static Lorsalio.Server.ValidationReason Read(Lorsalio.Server.ValidationReason value, ProtoBuf.ProtoReader source)
        {
            int field;
            // When value is not null, only the fields present on the wire are overwritten; absent
            // fields keep their current values.
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    // The braces give token and tmp their own scope. In C# all switch sections
                    // share one scope, so without the braces these names could clash with names in
                    // other sections.
                    case 1:
                        {
                            if (value == null) { value = new Lorsalio.Server.ValidationReason(); ProtoReader.NoteObject(value, source); }
                            ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                            Lorsalio.Server.OptionallyLocalisedString tmp = value.reason;
                            // The existing reason is passed in, so a repeated field 1 merges into
                            // it rather than starting over.
                            OptionallyLocalisedString reason = Read(tmp, source);
                            ProtoReader.EndSubItem(token, source);
                            // A null result leaves the existing reason in place instead of
                            // clearing it.
                            if (reason != null) value.reason = reason;
                            continue;
                        }
                    case 2:
                        if (value == null) { value = new Lorsalio.Server.ValidationReason(); ProtoReader.NoteObject(value, source); }
                        // Write always emits field 2, so on a round trip isSatisfied is always
                        // overwritten, false included.
                        value.isSatisfied = source.ReadBoolean();
                        continue;
                    case 3:
                        if (value == null) { value = new Lorsalio.Server.ValidationReason(); ProtoReader.NoteObject(value, source); }
                        // This matches the SignedVariant encoding of field 3 in Write. Without the
                        // hint, a wire value of 6 would read as 6 rather than 3.
                        source.Hint(WireType.SignedVariant);
                        value.ruleType = source.ReadInt32();
                        continue;
                    default:
                        if (value == null) { value = new Lorsalio.Server.ValidationReason(); ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            // A zero-length body leaves value null until this point. This is how the list loop in
            // the ValidateTeleportResponse Read gets an element even from an empty entry.
            if (value == null) { value = new Lorsalio.Server.ValidationReason(); ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Encodes a Vassal. Null strings are omitted; an empty string is still written, as a zero
        /// length.
        /// </summary>
        private static void Write(Lorsalio.Server.Vassal value, ProtoBuf.ProtoWriter dest)
        {

            if (value.GetType() != typeof(Lorsalio.Server.Vassal)) TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.Vassal), value.GetType());
            string vassalId = value.vassalId;
            if (vassalId != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // WriteString emits the UTF-8 byte length and then the bytes, after the tag 1 << 3
                // | 2 = 0x0A. An empty id is written as the two bytes 0x0A 0x00.
                ProtoWriter.WriteString(vassalId, dest);
            }
            string vassalName = value.vassalName;
            if (vassalName != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // Field 2 uses the tag 0x12, and vassalName follows the same null-versus-empty
                // rule as vassalId.
                ProtoWriter.WriteString(vassalName, dest);
            }
            bool isPlayer = value.isPlayer;
            // isPlayer is always written, even when false.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            // The tag is 3 << 3 | 0 = 0x18, so a false isPlayer costs two bytes: 0x18 0x00.
            ProtoWriter.WriteBoolean(isPlayer, dest);
            ProtoWriter.AppendExtensionData(value, dest);

        }

        /// <summary>
        /// Decodes a Vassal, merging into value when it is not null. A field absent from the input
        /// keeps the value already in the instance.
        /// </summary>
        private static Lorsalio.Server.Vassal Read(Lorsalio.Server.Vassal value, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            // read is declared inside braces so that case 2 can declare its own
                            // read without clashing in the shared switch scope.
                            string read;
                            if (value == null) { value = new Lorsalio.Server.Vassal(); ProtoReader.NoteObject(value, source); }
                            // A zero-length string field reads as an empty string. That passes the
                            // null check and replaces the old id.
                            read = source.ReadString();
                            // The null check keeps an existing id when the reader yields no
                            // string.
                            if (read != null) value.vassalId = read;
                            continue;
                        }
                    case 2:
                        {
                            string read;
                            if (value == null) { value = new Lorsalio.Server.Vassal(); ProtoReader.NoteObject(value, source); }
                            read = source.ReadString();
                            if (read != null) value.vassalName = read;
                            continue;
                        }
                    case 3:
                        if (value == null) { value = new Lorsalio.Server.Vassal(); ProtoReader.NoteObject(value, source); }
                        // The Write above always sends field 3, so a Vassal decoded from its
                        // output always has isPlayer taken from the wire.
                        value.isPlayer = source.ReadBoolean();
                        continue;
                    default:
                        if (value == null) { value = new Lorsalio.Server.Vassal(); ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value == null) { value = new Lorsalio.Server.Vassal(); ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Encodes a VipLevelDefinition. level is always written, so level 0 stays explicit on the
        /// wire. The other scalars are omitted when zero.
        /// </summary>
        private static void Write(Lorsalio.Server.VipLevelDefinition value, ProtoBuf.ProtoWriter dest)
        {

            if (value.GetType() != typeof(Lorsalio.Server.VipLevelDefinition)) TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.VipLevelDefinition), value.GetType());
            int level =value.level;
            // SignedVariant goes on the wire with an ordinary varint tag, 1 << 3 | 0 = 0x08,
            // followed by the zigzag value. For example, level 5 is 0x0A and level -1 is 0x01.
            ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(level, dest);
            int xp = value.xp;
            // A zero xp is left out, as are zero dailyXp, loginChainMaxDays and timeAdded below. A
            // reader then leaves each of these at whatever the instance already holds.
            if (xp != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(xp, dest);
            }
            int dailyXp = value.dailyXp;
            if (dailyXp != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(dailyXp, dest);
            }
            float loginChainMultiplier = value.loginChainMultiplier;
            // -0.0f compares equal to 0, so it is skipped like zero. NaN compares unequal, so it
            // is written.
            if (loginChainMultiplier != default(float))
            {
                // Fixed32 always takes four bytes plus the tag, whatever the value.
                ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
                // WriteSingle writes the float's IEEE 754 bits as four bytes after the tag 4 << 3
                // | 5 = 0x25.
                ProtoWriter.WriteSingle(loginChainMultiplier, dest);
            }
            float loginChainMaxMultiplier = value.loginChainMaxMultiplier;
            if (loginChainMaxMultiplier != default(float))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
                // Field 5 uses the tag 5 << 3 | 5 = 0x2D with the same four-byte layout.
                ProtoWriter.WriteSingle(loginChainMaxMultiplier, dest);
            }
            int loginChainMaxDays = value.loginChainMaxDays;
            if (loginChainMaxDays != default(int))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, dest);
                // For example, loginChainMaxDays 30 becomes zigzag 60, the single byte 0x3C, after
                // the tag 0x30.
                ProtoWriter.WriteInt32(loginChainMaxDays, dest);
            }
            int timeAdded = value.timeAdded;
            if (timeAdded != default(int))
            {
                ProtoWriter.WriteFieldHeader(7, WireType.SignedVariant, dest);
                // A zigzag 32-bit value takes at most five bytes. For example, int.MinValue
                // becomes 4294967295.
                ProtoWriter.WriteInt32(timeAdded, dest);
            }
            List<Lorsalio.Server.EffectDefinition> effects = value.effects;
            // A null list writes nothing. An empty list also writes nothing, so both read back the
            // same way.
            if (effects != null)
            {
                {
                    List<Lorsalio.Server.EffectDefinition> val = effects;
                    // The elements are not packed. Each one is a separate field-8 entry, so a list
                    // of three produces three tags, each with its own length prefix.
                    foreach (Lorsalio.Server.EffectDefinition subItem in val)
                    {
                        // Each element gets its own header. Field 8 length-delimited gives 8 << 3
                        // | 2 = 0x42.
                        ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(subItem, dest);
                        // The call resolves to the EffectDefinition overload by subItem's static
                        // type and writes the element's body inside the sub-item.
                        Write(subItem, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
            List<Lorsalio.Server.EffectDefinition> rewards = value.rewards;
            if (rewards != null)
            {
                {
                    List<Lorsalio.Server.EffectDefinition> val = rewards;
                    foreach (Lorsalio.Server.EffectDefinition subItem in val)
                    {
                        // rewards uses field 9, with the tag 9 << 3 | 2 = 0x4A, and the same
                        // per-element layout as effects.
                        ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(subItem, dest);
                        Write(subItem, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
            List<Lorsalio.Server.Image> image = value.image;
            if (image != null)
            {
                {
                    List<Lorsalio.Server.Image> val = image;
                    foreach (Lorsalio.Server.Image subItem in val)
                    {
                        // image uses field 10, with the tag 10 << 3 | 2 = 0x52.
                        ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
                        ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(subItem, dest);
                        Write(subItem, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
            // Re-emits unknown fields kept from an earlier read.
            ProtoWriter.AppendExtensionData(value, dest);

        }

        /// <summary>
        /// Decodes a VipLevelDefinition. Repeated fields 8 to 10 follow the same per-element loop
        /// as the other lists.
        /// </summary>
        private static Lorsalio.Server.VipLevelDefinition Read(Lorsalio.Server.VipLevelDefinition value, ProtoBuf.ProtoReader source)
        {
            int field;
            // Fields may repeat. A later scalar with the same number overwrites the earlier one,
            // because each case simply assigns.
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (value == null) { value = new Lorsalio.Server.VipLevelDefinition(); ProtoReader.NoteObject(value, source); }
                        source.Hint(WireType.SignedVariant);
                        // Write always emits field 1, so a decoded level comes from the wire even
                        // when it is 0.
                        value.level = source.ReadInt32();
                        continue;
                    case 2:
                        if (value == null) { value = new Lorsalio.Server.VipLevelDefinition(); ProtoReader.NoteObject(value, source); }
                        source.Hint(WireType.SignedVariant);
                        value.xp = source.ReadInt32();
                        continue;
                    case 3:
                        if (value == null) { value = new Lorsalio.Server.VipLevelDefinition(); ProtoReader.NoteObject(value, source); }
                        source.Hint(WireType.SignedVariant);
                        value.dailyXp = source.ReadInt32();
                        continue;
                    case 4:
                        if (value == null) { value = new Lorsalio.Server.VipLevelDefinition(); ProtoReader.NoteObject(value, source); }
                        // No hint is needed here, because the Fixed32 header tells the reader to
                        // take exactly four bytes.
                        value.loginChainMultiplier = source.ReadSingle();
                        continue;
                    case 5:
                        if (value == null) { value = new Lorsalio.Server.VipLevelDefinition(); ProtoReader.NoteObject(value, source); }
                        value.loginChainMaxMultiplier = source.ReadSingle();
                        continue;
                    case 6:
                        if (value == null) { value = new Lorsalio.Server.VipLevelDefinition(); ProtoReader.NoteObject(value, source); }
                        source.Hint(WireType.SignedVariant);
                        value.loginChainMaxDays = source.ReadInt32();
                        continue;
                    case 7:
                        if (value == null) { value = new Lorsalio.Server.VipLevelDefinition(); ProtoReader.NoteObject(value, source); }
                        source.Hint(WireType.SignedVariant);
                        value.timeAdded = source.ReadInt32();
                        continue;
                    case 8:
                        // If the instance already holds an effects list, the new elements are
                        // appended after its current entries.
                        if (value == null) { value = new Lorsalio.Server.VipLevelDefinition(); ProtoReader.NoteObject(value, source); }
                        List<Lorsalio.Server.EffectDefinition> subList = value.effects;
                        if (subList == null)
                        {
                            subList = new List<Lorsalio.Server.EffectDefinition>();
                        }
                        // read, read2 and read3 need distinct names because all switch sections
                        // share one variable scope in C#.
                        int read = source.FieldNumber;
                        do
                        {
                            {
                                List<Lorsalio.Server.EffectDefinition> _item1 = subList;
                                ProtoBuf.SubItemToken token_ = ProtoReader.StartSubItem(source);
                                // Each element starts from null, so the EffectDefinition overload
                                // builds a new object for every entry.
                                Lorsalio.Server.EffectDefinition _item = Read((Lorsalio.Server.EffectDefinition)null, source);
                                ProtoReader.EndSubItem(token_, source);
                                _item1.Add(_item);
                            }
                        }
                        while (source.TryReadFieldHeader(read));
                        continue;
                    case 9:
                        if (value == null) { value = new Lorsalio.Server.VipLevelDefinition(); ProtoReader.NoteObject(value, source); }
                        // rewards follows the same loop as effects, keyed on field 9. Interleaved
                        // headers 8 and 9 simply switch between the two cases.
                        List<Lorsalio.Server.EffectDefinition> subList2 = value.rewards;
                        if (subList2 == null)
                        {
                            subList2 = new List<Lorsalio.Server.EffectDefinition>();
                        }
                        int read2 = source.FieldNumber;
                        do
                        {
                            {
                                List<Lorsalio.Server.EffectDefinition> _item3 = subList2;
                                ProtoBuf.SubItemToken token_2 = ProtoReader.StartSubItem(source);
                                Lorsalio.Server.EffectDefinition _item2 = Read((Lorsalio.Server.EffectDefinition)null, source);
                                ProtoReader.EndSubItem(token_2, source);
                                _item3.Add(_item2);
                            }
                        }
                        while (source.TryReadFieldHeader(read2));
                        continue;
                    case 10:
                        if (value == null) { value = new Lorsalio.Server.VipLevelDefinition(); ProtoReader.NoteObject(value, source); }
                        // Each element goes through the Image overload, and the loop stops at the
                        // first header whose number is not 10.
                        List<Lorsalio.Server.Image> subList3 = value.image;
                        if (subList3 == null)
                        {
                            subList3 = new List<Lorsalio.Server.Image>();
                        }
                        int read3 = source.FieldNumber;
                        do
                        {
                            {
                                List<Lorsalio.Server.Image> _item5 = subList3;
                                ProtoBuf.SubItemToken token_3 = ProtoReader.StartSubItem(source);
                                Lorsalio.Server.Image _item4 = Read((Lorsalio.Server.Image)null, source);
                                ProtoReader.EndSubItem(token_3, source);
                                _item5.Add(_item4);
                            }
                        }
                        while (source.TryReadFieldHeader(read3));
                        continue;
                    default:
                        if (value == null) { value = new Lorsalio.Server.VipLevelDefinition(); ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value == null) { value = new Lorsalio.Server.VipLevelDefinition(); ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Encodes a VIPLevelUpInterstitialData. Both levels are always written.
        /// </summary>
        private static void Write(Lorsalio.Server.VIPLevelUpInterstitialData value, ProtoBuf.ProtoWriter dest)
        {

            if (value.GetType() != typeof(Lorsalio.Server.VIPLevelUpInterstitialData)) TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.VIPLevelUpInterstitialData), value.GetType());
            int newLevel = value.newLevel;
            // Plain Variant without zigzag: a non-negative level costs one byte up to 127. A
            // negative level is sign-extended to ten bytes.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(newLevel, dest);
            int oldLevel = value.oldLevel;
            // oldLevel is also always written with plain Variant, using the tag 2 << 3 | 0 = 0x10.
            // A level of 0 costs two bytes, 0x10 0x00.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(oldLevel, dest);
            ProtoWriter.AppendExtensionData(value, dest);

        }

        /// <summary>
        /// Decodes a VIPLevelUpInterstitialData. The Write above always emits both fields, so each
        /// decoded level is taken from the wire.
        /// </summary>
        private static Lorsalio.Server.VIPLevelUpInterstitialData Read(Lorsalio.Server.VIPLevelUpInterstitialData value, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (value == null) { value = new Lorsalio.Server.VIPLevelUpInterstitialData(); ProtoReader.NoteObject(value, source); }
                        // No Hint here, because the writer uses plain Variant. Adding a zigzag
                        // hint would misread every value.
                        value.newLevel = source.ReadInt32();
                        continue;
                    case 2:
                        if (value == null) { value = new Lorsalio.Server.VIPLevelUpInterstitialData(); ProtoReader.NoteObject(value, source); }
                        // This read is also unhinted, to match the plain Variant used for
                        // oldLevel; a wire value of 3 reads as 3.
                        value.oldLevel = source.ReadInt32();
                        continue;
                    default:
                        if (value == null) { value = new Lorsalio.Server.VIPLevelUpInterstitialData(); ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value == null) { value = new Lorsalio.Server.VIPLevelUpInterstitialData(); ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Encodes a VipState. xp is always written; every other field is omitted at its default.
        /// </summary>
        private static void Write(Lorsalio.Server.VipState value, ProtoBuf.ProtoWriter dest)
        {

            if (value.GetType() != typeof(Lorsalio.Server.VipState)) TypeModel.ThrowUnexpectedSubtype(typeof(Lorsalio.Server.VipState), value.GetType());
            // Zero dates are not written, so a date of 0 and an absent date read back the same.
            long lastLoginDate = value.lastLoginDate;
            if (lastLoginDate != default(long))
            {
                // The dates use plain Variant. A negative long would take ten bytes, and the
                // reader below must stay unhinted to match.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                // For example, lastLoginDate 300 is written as the varint bytes 0xAC 0x02 after
                // the tag 0x08: first the low seven bits with a continuation bit, then the rest.
                ProtoWriter.WriteInt64(lastLoginDate, dest);
            }
            long endDate = value.endDate;
            if (endDate != default(long))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                // endDate uses the tag 2 << 3 | 0 = 0x10, and startDate below uses 0x18.
                ProtoWriter.WriteInt64(endDate, dest);
            }
            long startDate = value.startDate;
            if (startDate != default(long))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt64(startDate, dest);
            }
            int xp = value.xp;
            // Unlike the other ints, xp is written even when zero, so a zero xp is explicit on the
            // wire.
            ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
            // Field 4 uses the tag 0x20. For example, xp 5 zigzags to 10, giving 0x20 0x0A, and xp
            // 0 gives 0x20 0x00.
            ProtoWriter.WriteInt32(xp, dest);
            int xpLevel = value.xpLevel;
            if (xpLevel != default(int))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, dest);
                // For example, xpLevel -3 zigzags to 5, a single byte, after the tag 5 << 3 | 0 =
                // 0x28.
                ProtoWriter.WriteInt32(xpLevel, dest);
            }
            int loginChainLevel = value.loginChainLevel;
            if (loginChainLevel != default(int))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(loginChainLevel, dest);
            }
            int loginChainProtection = value.loginChainProtection;
            if (loginChainProtection != default(int))
            {
                ProtoWriter.WriteFieldHeader(7, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(loginChainProtection, dest);
            }
            float effectStrength = value.effectStrength;
            if (effectStrength != default(float))
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, dest);
                // effectStrength is written as four fixed bytes after the tag 8 << 3 | 5 = 0x45.
                ProtoWriter.WriteSingle(effectStrength, dest);
            }
            int rewardLevelAvailable = value.rewardLevelAvailable;
            if (rewardLevelAvailable != default(int))
            {
                ProtoWriter.WriteFieldHeader(9, WireType.SignedVariant, dest);
                // Fields 9 and 10 use the tags 0x48 and 0x50 with the same zigzag encoding.
                ProtoWriter.WriteInt32(rewardLevelAvailable, dest);
            }
            int rewardLevelCollected = value.rewardLevelCollected;
            if (rewardLevelCollected != default(int))
            {
                ProtoWriter.WriteFieldHeader(10, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(rewardLevelCollected, dest);
            }
            bool isVip = value.isVip;
            // A false flag is not written. On read it keeps the instance's current value.
            if (isVip != default(bool))
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
                // A true flag goes out as 0x58 0x01, and isNewLevel below uses the tag 0x60.
                ProtoWriter.WriteBoolean(isVip, dest);
            }
            bool isNewLevel = value.isNewLevel;
            if (isNewLevel != default(bool))
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(isNewLevel, dest);
            }
            ProtoWriter.AppendExtensionData(value, dest);

        }

        /// <summary>
        /// Decodes a VipState. Date fields are read without a hint to match their plain Variant
        /// encoding, while ints use zigzag.
        /// </summary>
        private static Lorsalio.Server.VipState Read(Lorsalio.Server.VipState value, ProtoBuf.ProtoReader source)
        {
            int field;
            // Cases 1 to 12 mirror Write, and any other field number is kept as extension data.
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            long read;
                            if (value == null) { value = new Lorsalio.Server.VipState(); ProtoReader.NoteObject(value, source); }
                            // This read is unhinted, so the varint is taken as a plain
                            // two's-complement long; for example, the bytes 0xAC 0x02 give 300.
                            read = source.ReadInt64();
                            // Unlike the string fields, there is no null case here, so the value
                            // is assigned directly.
                            value.lastLoginDate = read;
                            continue;
                        }
                    case 2:
                        {
                            long read;
                            if (value == null) { value = new Lorsalio.Server.VipState(); ProtoReader.NoteObject(value, source); }
                            read = source.ReadInt64();
                            // endDate is read the same way, unhinted, to match its plain Variant
                            // encoding.
                            value.endDate = read;
                            continue;
                        }
                    case 3:
                        {
                            long read;
                            if (value == null) { value = new Lorsalio.Server.VipState(); ProtoReader.NoteObject(value, source); }
                            read = source.ReadInt64();
                            value.startDate = read;
                            continue;
                        }
                    case 4:
                        if (value == null) { value = new Lorsalio.Server.VipState(); ProtoReader.NoteObject(value, source); }
                        source.Hint(WireType.SignedVariant);
                        // Write always emits xp, so xp is always overwritten on decode, 0
                        // included.
                        value.xp = source.ReadInt32();
                        continue;
                    case 5:
                        if (value == null) { value = new Lorsalio.Server.VipState(); ProtoReader.NoteObject(value, source); }
                        source.Hint(WireType.SignedVariant);
                        value.xpLevel = source.ReadInt32();
                        continue;
                    case 6:
                        if (value == null) { value = new Lorsalio.Server.VipState(); ProtoReader.NoteObject(value, source); }
                        source.Hint(WireType.SignedVariant);
                        value.loginChainLevel = source.ReadInt32();
                        continue;
                    case 7:
                        if (value == null) { value = new Lorsalio.Server.VipState(); ProtoReader.NoteObject(value, source); }
                        source.Hint(WireType.SignedVariant);
                        value.loginChainProtection = source.ReadInt32();
                        continue;
                    case 8:
                        if (value == null) { value = new Lorsalio.Server.VipState(); ProtoReader.NoteObject(value, source); }
                        // Reads four fixed bytes as an IEEE 754 single.
                        value.effectStrength = source.ReadSingle();
                        continue;
                    case 9:
                        if (value == null) { value = new Lorsalio.Server.VipState(); ProtoReader.NoteObject(value, source); }
                        source.Hint(WireType.SignedVariant);
                        value.rewardLevelAvailable = source.ReadInt32();
                        continue;
                    case 10:
                        if (value == null) { value = new Lorsalio.Server.VipState(); ProtoReader.NoteObject(value, source); }
                        source.Hint(WireType.SignedVariant);
                        value.rewardLevelCollected = source.ReadInt32();
                        continue;
                    case 11:
                        if (value == null) { value = new Lorsalio.Server.VipState(); ProtoReader.NoteObject(value, source); }
                        value.isVip = source.ReadBoolean();
                        continue;
                    case 12:
                        if (value == null) { value = new Lorsalio.Server.VipState(); ProtoReader.NoteObject(value, source); }
                        value.isNewLevel = source.ReadBoolean();
                        continue;
                    default:
                        if (value == null) { value = new Lorsalio.Server.VipState(); ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            // A zero-length VipState yields an instance with every field at its constructor value.
            if (value == null) { value = new Lorsalio.Server.VipState(); ProtoReader.NoteObject(value, source); }
            return value;
        }
    }
}
