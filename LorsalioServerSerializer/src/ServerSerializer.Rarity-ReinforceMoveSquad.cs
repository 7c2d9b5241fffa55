/*
 * Converts several server message types to and from the protocol buffers wire format, using
 * protobuf-net's ProtoWriter and ProtoReader through per-type Write and Read overloads on the
 * serializer model. Each Write first rejects any object whose runtime type is not exactly the
 * expected one. It then emits field headers and values in field-number order, wraps nested
 * messages and list entries in length-prefixed sub-items, and ends by re-emitting stored extension
 * data. Each Read loops over field headers until the reader reports the end, creates its target
 * lazily and registers it with NoteObject, dispatches by field number, and keeps unknown fields as
 * extension data so they survive a round trip. Nested messages recurse into the overload for their
 * type between StartSubItem and EndSubItem, so the field numbers and wire types chosen in a Write
 * must match the hints and reads in the Read for the same type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Lorsalio.Server;

namespace Lorsalio {
    public sealed partial class ServerSerializer : TypeModel
    {

        /// <summary>
        /// Decodes one Rarity and fills the passed instance when one is given, so repeated decoding
        /// merges into the same object; callers must use the return value, because instance may be
        /// null on entry. The loop ends when ReadFieldHeader returns 0, which happens at the end of
        /// the enclosing sub-item or of the stream.
        /// </summary>
        private static Rarity Read(Rarity instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        // The object is created on the first field rather than before the loop, so
                        // an instance supplied by the caller is filled in place. NoteObject
                        // records a newly made object with the reader straight after construction,
                        // before any nested read can run.
                        if (instance == null) { instance = new Rarity(); ProtoReader.NoteObject(instance, source); }
                        // Field 1 is a plain varint, so a negative takes ten bytes. The writer for
                        // this message must also use Variant, or values will decode wrongly.
                        source.Hint(global::ProtoBuf.WireType.Variant);
                        instance.rarity = source.ReadInt32();
                        continue;
                    case 2:
                        if (instance == null) { instance = new Rarity(); ProtoReader.NoteObject(instance, source); }
                        List<Stat> __pbn__stat = instance.stat;
                        if (__pbn__stat == null)
                        {
                            __pbn__stat = new List<Stat>();
                        }
                        // Each repeated stat entry carries its own header with number 2. The
                        // do-while reads the entry the outer loop has already announced, then
                        // TryReadFieldHeader consumes the next header only if it is also field 2.
                        // A run of three stats is therefore read in one pass without going back to
                        // the switch, and a later field-2 run after other fields comes back here.
                        int num = source.FieldNumber;
                        do
                        {
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes, so the nested Read sees ReadFieldHeader return 0 at the
                            // end of this one Stat. EndSubItem then returns the reader to the
                            // enclosing Rarity. Passing null makes every entry a fresh Stat.
                            SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            Stat value = Read((Stat)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            __pbn__stat.Add(value);
                        }
                        while (source.TryReadFieldHeader(num));
                        continue;
                    case 3:
                        if (instance == null) { instance = new Rarity(); ProtoReader.NoteObject(instance, source); }
                        List<Label> __pbn__label = instance.label;
                        if (__pbn__label == null)
                        {
                            __pbn__label = new List<Label>();
                        }
                        int num2 = source.FieldNumber;
                        do
                        {
                            SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Same pattern as the stat entries: each Label is decoded from scratch
                            // inside its own length-prefixed sub-item.
                            Label value2 = Read((Label)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                            __pbn__label.Add(value2);
                        }
                        while (source.TryReadFieldHeader(num2));
                        continue;
                    case 4:
                        if (instance == null) { instance = new Rarity(); ProtoReader.NoteObject(instance, source); }
                        // A float is four raw bytes (Fixed32), so it needs no hint, and every
                        // value, whether negative, zero or NaN, costs the same four bytes after
                        // the header.
                        instance.skillUpgradeMultiplier = source.ReadSingle();
                        continue;
                    case 5:
                        if (instance == null) { instance = new Rarity(); ProtoReader.NoteObject(instance, source); }
                        // SignedVariant makes ReadInt32 undo zigzag encoding. A raw varint of 1
                        // decodes to -1, 3 decodes to -2 and 4 decodes to 2, so small negative
                        // values stay one byte long, unlike field 1.
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.rarityIndex = source.ReadInt32();
                        continue;
                    case 6:
                        if (instance == null) { instance = new Rarity(); ProtoReader.NoteObject(instance, source); }
                        instance.retryBoost = source.ReadSingle();
                        continue;
                    case 7:
                        if (instance == null) { instance = new Rarity(); ProtoReader.NoteObject(instance, source); }
                        instance.acquireCostMultiplier = source.ReadSingle();
                        continue;
                    case 8:
                        if (instance == null) { instance = new Rarity(); ProtoReader.NoteObject(instance, source); }
                        List<float> __pbn__enhanceCostMultiplier = instance.enhanceCostMultiplier;
                        if (__pbn__enhanceCostMultiplier == null)
                        {
                            __pbn__enhanceCostMultiplier = new List<float>();
                        }
                        // Repeated floats may arrive in either of two forms, and both are
                        // accepted. The packed form is one length-delimited field that holds
                        // back-to-back Fixed32 values. The unpacked form puts a separate field-8
                        // header before each value.
                        if (source.WireType == WireType.String)
                        {
                            SubItemToken token3 = ProtoReader.StartSubItem(source);
                            // HasSubValue stays true while bytes remain inside the packed block
                            // and sets the wire type that the next ReadSingle expects. A length
                            // prefix of 12 therefore yields three floats. A length that is not a
                            // multiple of four leaves a partial value at the end.
                            while (ProtoReader.HasSubValue(WireType.Fixed32, source))
                            {
                                __pbn__enhanceCostMultiplier.Add(source.ReadSingle());
                            }
                            ProtoReader.EndSubItem(token3, source);
                        }
                        else
                        {
                            // Unpacked path: the value for the header already read comes first,
                            // then further consecutive field-8 headers are consumed one by one, as
                            // with the message lists above.
                            int num3 = source.FieldNumber;
                            do
                            {
                                __pbn__enhanceCostMultiplier.Add(source.ReadSingle());
                            }
                            while (source.TryReadFieldHeader(num3));
                        }
                        continue;
                    case 9:
                        if (instance == null) { instance = new Rarity(); ProtoReader.NoteObject(instance, source); }
                        // Zigzag decoding as for rarityIndex, so a raw 5 becomes -3.
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.discardValue = source.ReadInt32();
                        continue;
                    default:
                        if (instance == null) { instance = new Rarity(); ProtoReader.NoteObject(instance, source); }
                        // Unknown field numbers are stored in the instance's extension data
                        // instead of being skipped, so that a later Write can append them again
                        // and fields this model does not know are not lost on a round trip.
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            // A message with no fields at all, such as a zero-length sub-item, still yields a new
            // object, so this Read never returns null.
            if (instance == null) { instance = new Rarity(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// Writes a RecordInterstitialView as field 1 (optional string), field 2 (zigzag int) and
        /// field 3 (bool), in that order.
        /// </summary>
        private static void Write(RecordInterstitialView instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted. A subclass would carry members this writer does not
            // know about, so ThrowUnexpectedSubtype raises instead of silently dropping them.
            if (instance.GetType() != typeof(RecordInterstitialView))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(RecordInterstitialView), instance.GetType());
            }
            string __pbn__id = instance.id;
            // A null id is left out entirely; the reader then keeps whatever id the target already
            // holds.
            if (__pbn__id != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(__pbn__id, dest);
            }
            int __pbn__msViewedFor = instance.msViewedFor;
            // msViewedFor is always written, even when it is zero, which costs two bytes. Zigzag
            // turns 1500 into 3000, which fits in a two-byte varint, so the field takes three
            // bytes with its header.
            ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(__pbn__msViewedFor, dest);
            bool __pbn__dismissed = instance.dismissed;
            // A bool goes out as a one-byte varint, 0 or 1, and is always written, so false is
            // sent explicitly.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(__pbn__dismissed, dest);
            // Appended last, so any unknown fields captured by Read come after the known ones.
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Mirror of the Write above: field 1 as a string, field 2 with a zigzag hint and field 3
        /// as a bool, with any other number kept as extension data.
        /// </summary>
        private static RecordInterstitialView Read(RecordInterstitialView instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (instance == null) { instance = new RecordInterstitialView(); ProtoReader.NoteObject(instance, source); }
                        string text = source.ReadString();
                        // The null check means a field that yields no string leaves the current id
                        // in place rather than clearing it.
                        if (text != null)
                        {
                            instance.id = text;
                        }
                        continue;
                    case 2:
                        if (instance == null) { instance = new RecordInterstitialView(); ProtoReader.NoteObject(instance, source); }
                        // The hint must match the SignedVariant that Write uses for this field;
                        // without it, a written -1 (raw 1) would come back as 1.
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.msViewedFor = source.ReadInt32();
                        continue;
                    case 3:
                        if (instance == null) { instance = new RecordInterstitialView(); ProtoReader.NoteObject(instance, source); }
                        instance.dismissed = source.ReadBoolean();
                        continue;
                    default:
                        if (instance == null) { instance = new RecordInterstitialView(); ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            if (instance == null) { instance = new RecordInterstitialView(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// Writes the four bounds of a Region. All four are written even when zero, so an all-zero
        /// region still takes eight bytes, two for each field.
        /// </summary>
        private static void Write(Region instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(Region))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Region), instance.GetType());
            }
            int __pbn__xMin = instance.xMin;
            // Zigzag keeps negative coordinates short: -1 encodes as 1 and -64 as 127, each a
            // single byte.
            ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(__pbn__xMin, dest);
            int __pbn__yMin = instance.yMin;
            ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(__pbn__yMin, dest);
            int __pbn__xMax = instance.xMax;
            ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(__pbn__xMax, dest);
            int __pbn__yMax = instance.yMax;
            ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(__pbn__yMax, dest);
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads the four bounds with zigzag hints that match Write. A bound missing from the input
        /// keeps the value the instance already had, because nothing is reset before the loop.
        /// </summary>
        private static Region Read(Region instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (instance == null) { instance = new Region(); ProtoReader.NoteObject(instance, source); }
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.xMin = source.ReadInt32();
                        continue;
                    case 2:
                        if (instance == null) { instance = new Region(); ProtoReader.NoteObject(instance, source); }
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.yMin = source.ReadInt32();
                        continue;
                    case 3:
                        if (instance == null) { instance = new Region(); ProtoReader.NoteObject(instance, source); }
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.xMax = source.ReadInt32();
                        continue;
                    case 4:
                        if (instance == null) { instance = new Region(); ProtoReader.NoteObject(instance, source); }
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.yMax = source.ReadInt32();
                        continue;
                    default:
                        if (instance == null) { instance = new Region(); ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            if (instance == null) { instance = new Region(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// Writes a RegionRequest: six zigzag ints that are always present, a repeated Chunk list,
        /// an always-present bool and an int that is omitted when zero.
        /// </summary>
        private static void Write(RegionRequest instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(RegionRequest))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(RegionRequest), instance.GetType());
            }
            int __pbn__x = instance.x;
            ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(__pbn__x, dest);
            int __pbn__y = instance.y;
            ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(__pbn__y, dest);
            int __pbn__xMin = instance.xMin;
            ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(__pbn__xMin, dest);
            int __pbn__yMin = instance.yMin;
            ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(__pbn__yMin, dest);
            int __pbn__xMax = instance.xMax;
            ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(__pbn__xMax, dest);
            int __pbn__yMax = instance.yMax;
            ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt32(__pbn__yMax, dest);
            List<Chunk> __pbn__chunkList = instance.chunkList;
            if (__pbn__chunkList != null)
            {
                List<Chunk> list = __pbn__chunkList;
                // Every chunk becomes its own field-7 entry rather than one packed block, since
                // the items are messages. A null list and an empty list both produce no field-7
                // entries at all.
                foreach (Chunk item in list)
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                    // The writer length-prefixes the nested chunk, so the reader can confine the
                    // nested Read to exactly this item.
                    SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            bool __pbn__monitorChunks = instance.monitorChunks;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(__pbn__monitorChunks, dest);
            int __pbn__validateTeleportType = instance.validateTeleportType;
            // Unlike fields 1 to 6, this int is left out when it is zero. A reader that sees no
            // field 9 does not touch validateTeleportType, so a zero round-trips only as whatever
            // the target already holds.
            if (__pbn__validateTeleportType != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(__pbn__validateTeleportType, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads a RegionRequest. Each int uses the same SignedVariant hint as its Write
        /// counterpart, and chunks are gathered with the same repeated-entry loop used for Rarity
        /// stats.
        /// </summary>
        private static RegionRequest Read(RegionRequest instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (instance == null) { instance = new RegionRequest(); ProtoReader.NoteObject(instance, source); }
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.x = source.ReadInt32();
                        continue;
                    case 2:
                        if (instance == null) { instance = new RegionRequest(); ProtoReader.NoteObject(instance, source); }
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.y = source.ReadInt32();
                        continue;
                    case 3:
                        if (instance == null) { instance = new RegionRequest(); ProtoReader.NoteObject(instance, source); }
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.xMin = source.ReadInt32();
                        continue;
                    case 4:
                        if (instance == null) { instance = new RegionRequest(); ProtoReader.NoteObject(instance, source); }
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.yMin = source.ReadInt32();
                        continue;
                    case 5:
                        if (instance == null) { instance = new RegionRequest(); ProtoReader.NoteObject(instance, source); }
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.xMax = source.ReadInt32();
                        continue;
                    case 6:
                        if (instance == null) { instance = new RegionRequest(); ProtoReader.NoteObject(instance, source); }
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.yMax = source.ReadInt32();
                        continue;
                    case 7:
                        if (instance == null) { instance = new RegionRequest(); ProtoReader.NoteObject(instance, source); }
                        List<Chunk> __pbn__chunkList = instance.chunkList;
                        if (__pbn__chunkList == null)
                        {
                            __pbn__chunkList = new List<Chunk>();
                        }
                        // Consecutive field-7 entries are consumed here. Each one is decoded into
                        // a new Chunk inside its own sub-item.
                        int num = source.FieldNumber;
                        do
                        {
                            SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            Chunk value = Read((Chunk)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            __pbn__chunkList.Add(value);
                        }
                        while (source.TryReadFieldHeader(num));
                        continue;
                    case 8:
                        if (instance == null) { instance = new RegionRequest(); ProtoReader.NoteObject(instance, source); }
                        instance.monitorChunks = source.ReadBoolean();
                        continue;
                    case 9:
                        if (instance == null) { instance = new RegionRequest(); ProtoReader.NoteObject(instance, source); }
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        // No special case for zero is needed here; when the field is absent, this
                        // line simply never runs.
                        instance.validateTeleportType = source.ReadInt32();
                        continue;
                    default:
                        if (instance == null) { instance = new RegionRequest(); ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            if (instance == null) { instance = new RegionRequest(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// Writes a RegionResponse: an optional nested map region, a repeated list of ark
        /// movements, an always-present timestamp and a flag that is written only when it is true.
        /// </summary>
        private static void Write(RegionResponse instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(RegionResponse))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(RegionResponse), instance.GetType());
            }
            MapDataRegion __pbn__mapRegion = instance.mapRegion;
            // The nested region is written only when it is set, as a length-prefixed sub-message
            // handled by the MapDataRegion overload.
            if (__pbn__mapRegion != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(__pbn__mapRegion, dest);
                Write(__pbn__mapRegion, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            List<ArkMapMovement> __pbn__arks = instance.arks;
            if (__pbn__arks != null)
            {
                List<ArkMapMovement> list = __pbn__arks;
                foreach (ArkMapMovement item in list)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    SubItemToken token2 = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token2, dest);
                }
            }
            long __pbn__lastUpdate = instance.lastUpdate;
            // A plain varint with no zigzag. Non-negative values stay short (1000 takes two
            // bytes), while a negative value would take ten bytes. Read uses ReadInt64 without a
            // hint to match.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt64(__pbn__lastUpdate, dest);
            bool __pbn__isBroadcast = instance.isBroadcast;
            // false is never written, so a reader sees field 4 only when it is true. An absent
            // field leaves the target's current isBroadcast unchanged.
            if (__pbn__isBroadcast)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(__pbn__isBroadcast, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads a RegionResponse; an instance passed in by the caller is updated in place rather
        /// than replaced.
        /// </summary>
        private static RegionResponse Read(RegionResponse instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (instance == null) { instance = new RegionResponse(); ProtoReader.NoteObject(instance, source); }
                        // The existing mapRegion is handed to the nested Read, so a second field-1
                        // occurrence merges into the same object instead of starting a new one.
                        // This follows the protocol buffers rule that repeated occurrences of a
                        // message field are merged.
                        MapDataRegion mapRegion = instance.mapRegion;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        MapDataRegion mapDataRegion = Read(mapRegion, source);
                        ProtoReader.EndSubItem(token, source);
                        MapDataRegion mapRegion2 = mapDataRegion;
                        // Read only returns null when it is given null and reads nothing, so this
                        // guard keeps an existing region from being cleared.
                        if (mapRegion2 != null)
                        {
                            instance.mapRegion = mapRegion2;
                        }
                        continue;
                    case 2:
                        if (instance == null) { instance = new RegionResponse(); ProtoReader.NoteObject(instance, source); }
                        List<ArkMapMovement> __pbn__arks = instance.arks;
                        if (__pbn__arks == null)
                        {
                            __pbn__arks = new System.Collections.Generic.List<ArkMapMovement>();
                        }
                        // Ark movements use the same repeated-entry loop as the other message
                        // lists: each field-2 entry is a new ArkMapMovement inside its own
                        // sub-item.
                        int num = source.FieldNumber;
                        do
                        {
                            SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            ArkMapMovement value = Read((ArkMapMovement)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                            __pbn__arks.Add(value);
                        }
                        while (source.TryReadFieldHeader(num));
                        continue;
                    case 3:
                        if (instance == null) { instance = new RegionResponse(); ProtoReader.NoteObject(instance, source); }
                        // Read as a plain varint with no hint, matching Write's Variant wire type
                        // for lastUpdate.
                        instance.lastUpdate = source.ReadInt64();
                        continue;
                    case 4:
                        if (instance == null) { instance = new RegionResponse(); ProtoReader.NoteObject(instance, source); }
                        instance.isBroadcast = source.ReadBoolean();
                        continue;
                    default:
                        if (instance == null) { instance = new RegionResponse(); ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            if (instance == null) { instance = new RegionResponse(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// Writes a device registration with an optional string in field 1 and a bool in field 2
        /// that is always present.
        /// </summary>
        private static void Write(RegisterAPNSID instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(RegisterAPNSID))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(RegisterAPNSID), instance.GetType());
            }
            string __pbn__apnsId = instance.apnsId;
            if (__pbn__apnsId != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(__pbn__apnsId, dest);
            }
            bool __pbn__isDevId = instance.isDevId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(__pbn__isDevId, dest);
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads the registration. A null string result keeps the existing apnsId, and field 2 is
        /// read as a varint bool.
        /// </summary>
        private static RegisterAPNSID Read(RegisterAPNSID instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (instance == null) { instance = new RegisterAPNSID(); ProtoReader.NoteObject(instance, source); }
                        string text = source.ReadString();
                        if (text != null)
                        {
                            instance.apnsId = text;
                        }
                        continue;
                    case 2:
                        if (instance == null) { instance = new RegisterAPNSID(); ProtoReader.NoteObject(instance, source); }
                        instance.isDevId = source.ReadBoolean();
                        continue;
                    default:
                        if (instance == null) { instance = new RegisterAPNSID(); ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            if (instance == null) { instance = new RegisterAPNSID(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// Writes only an optional string. When gcmId is null and there is no extension data, the
        /// encoded message is empty, which Read still turns into a new object.
        /// </summary>
        private static void Write(RegisterGCMID instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(RegisterGCMID))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(RegisterGCMID), instance.GetType());
            }
            string __pbn__gcmId = instance.gcmId;
            if (__pbn__gcmId != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(__pbn__gcmId, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads field 1 into gcmId when it is non-null; every other field number goes to extension
        /// data.
        /// </summary>
        private static RegisterGCMID Read(RegisterGCMID instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (instance == null) { instance = new RegisterGCMID(); ProtoReader.NoteObject(instance, source); }
                        string text = source.ReadString();
                        if (text != null)
                        {
                            instance.gcmId = text;
                        }
                        continue;
                    default:
                        if (instance == null) { instance = new RegisterGCMID(); ProtoReader.NoteObject(instance, source); }
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            if (instance == null) { instance = new RegisterGCMID(); ProtoReader.NoteObject(instance, source); }
            return instance;
        }

        /// <summary>
        /// Writes a ReinforceMoveSquad with two optional fields: a squad id string and a
        /// destination Coord as a nested message. If both are null, only extension data, if any, is
        /// emitted.
        /// </summary>
        private static void Write(ReinforceMoveSquad instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(ReinforceMoveSquad))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(ReinforceMoveSquad), instance.GetType());
            }
            string __pbn__squadId = instance.squadId;
            if (__pbn__squadId != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(__pbn__squadId, dest);
            }
            Coord __pbn__destination = instance.destination;
            if (__pbn__destination != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // The destination is length-prefixed under field 2 and encoded by the Coord
                // overload, so its own field layout is decided there.
                SubItemToken token = ProtoWriter.StartSubItem(__pbn__destination, dest);
                Write(__pbn__destination, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
    }
}
