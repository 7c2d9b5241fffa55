/*
 * Converts store-related server messages to and from protobuf wire format through hand-written
 * static Read and Write overloads on the ServerSerializer type model. It reads
 * StoreBundleDefinition, and both reads and writes StoreBundleLoot, StoreBundlePurchaseResult,
 * StoreItem and StringsRequest. Nested messages are handled by calling the matching overload
 * between StartSubItem and EndSubItem, so a Loot, Label, Image, ResourceAmount or
 * OptionallyLocalisedString is handed to its own Read or Write while the outer call holds the
 * ProtoReader or ProtoWriter. Every Read keeps unrecognised fields as extension data, and every
 * Write appends that data after its known fields, so unknown fields survive a read-then-write
 * cycle.
 */
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable CS0612, CS0618, CS1591, CS3021
namespace Lorsalio
{
    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Builds a StoreBundleDefinition from the reader's current message by dispatching on each
        /// field number from 1 to 22. The instance is created lazily on the first field, or after
        /// the loop if the message is empty, so the method never returns null. A field that appears
        /// more than once overwrites a scalar, and for a list field it adds more items to the list
        /// the branch is working on.
        /// </summary>
        private static global::Lorsalio.Server.StoreBundleDefinition Read(global::Lorsalio.Server.StoreBundleDefinition obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the message or at the end of the enclosing
            // sub-item, which ends the loop.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    // Repeated in every branch because the first field can arrive under any
                    // number. NoteObject registers the new instance with the reader before any of
                    // its fields are filled.
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // The SignedVariant hint makes the following ReadInt32 zigzag-decode the
                    // varint, so the byte 0x03 yields -2 rather than 3. Fields 1, 11, 20, 21 and
                    // 22 are read this way, while fields 14, 15, 16 and 19 are read as plain
                    // varints.
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    // Reusing num as the value holder is harmless because the while condition
                    // assigns the next field header to num before testing it again.
                    num = source.ReadInt32();
                    obj.storeBundleId = num;
                }
                else if (num == 2)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    List<int> tmp = obj.resource;
                    if(tmp == null) tmp = new List<int>();
                    // Accepts both list encodings. A length-delimited header means a packed block
                    // that is read until HasSubValue reports the block is exhausted. Otherwise
                    // each element has its own header, and TryReadFieldHeader consumes the next
                    // header only if it carries the same field number. Packed values here are
                    // zigzag-hinted, unlike the packed lists in fields 3, 4, 9 and 10.
                    if (source.WireType == global::ProtoBuf.WireType.String) { global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source); while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.SignedVariant, source)) { source.Hint(global::ProtoBuf.WireType.SignedVariant); tmp.Add(source.ReadInt32()); } global::ProtoBuf.ProtoReader.EndSubItem(token, source); }
                    else { int fieldNum = source.FieldNumber; do { source.Hint(global::ProtoBuf.WireType.SignedVariant); tmp.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(fieldNum)); }
                }
                else if (num == 3)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    List<int> tmp = obj.resourceCost;
                    if(tmp == null) tmp = new List<int>();
                    // Same packed-or-repeated handling as field 2, but the values are plain
                    // varints with no zigzag hint. As a packed example, the bytes 0x1A 0x03 0x03
                    // 0x8E 0x02 yield the two values 3 and 270, because 0x8E 0x02 is a two-byte
                    // varint.
                    if (source.WireType == global::ProtoBuf.WireType.String) { global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source); while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) { tmp.Add(source.ReadInt32()); } global::ProtoBuf.ProtoReader.EndSubItem(token, source); }
                    else { int fieldNum = source.FieldNumber; do { tmp.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(fieldNum)); }
                }
                else if (num == 4)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    List<int> tmp = obj.discountCost;
                    if(tmp == null) tmp = new List<int>();
                    // Plain-varint int list using the same packed or repeated handling as field 3.
                    if (source.WireType == global::ProtoBuf.WireType.String) { global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source); while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) { tmp.Add(source.ReadInt32()); } global::ProtoBuf.ProtoReader.EndSubItem(token, source); }
                    else { int fieldNum = source.FieldNumber; do { tmp.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(fieldNum)); }
                }
                else if (num == 5)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    List<global::Lorsalio.Server.Label> tmp = obj.label;
                    if(tmp == null) tmp = new List<global::Lorsalio.Server.Label>();
                    // Messages cannot be packed, so each Label arrives under its own
                    // length-delimited header. The field number is captured so the loop can keep
                    // reading adjacent occurrences of the same field.
                    int field = source.FieldNumber;
                    do
                    {
                        // StartSubItem reads the length prefix and limits the reader to that
                        // Label. The nested Read's ReadFieldHeader therefore returns 0 at the
                        // Label's end, and EndSubItem restores the outer limit.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the Label overload construct a fresh item for each
                        // element instead of filling an existing one.
                        global::Lorsalio.Server.Label item = Read((global::Lorsalio.Server.Label)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        tmp.Add(item);
                    }
                    while (source.TryReadFieldHeader(field));
                }
                else if (num == 6)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    List<global::Lorsalio.Server.Image> tmp = obj.image;
                    if(tmp == null) tmp = new List<global::Lorsalio.Server.Image>();
                    // Same per-element sub-message loop as field 5, applied to Image entries.
                    int field = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.Image item = Read((global::Lorsalio.Server.Image)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        tmp.Add(item);
                    }
                    while (source.TryReadFieldHeader(field));
                }
                else if (num == 7)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // productId is assigned only when ReadString returns a non-null value, so an
                    // existing value is not cleared by a null result.
                    string tmp = source.ReadString();
                    if (tmp != null) obj.productId = tmp;
                }
                else if (num == 8)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // Same non-null guard as field 7, applied to discountProductId.
                    string tmp = source.ReadString();
                    if (tmp != null) obj.discountProductId = tmp;
                }
                else if (num == 9)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    List<int> tmp = obj.content;
                    if(tmp == null) tmp = new List<int>();
                    // Packed-or-repeated plain-varint list, handled the same way as field 3.
                    if (source.WireType == global::ProtoBuf.WireType.String) { global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source); while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) { tmp.Add(source.ReadInt32()); } global::ProtoBuf.ProtoReader.EndSubItem(token, source); }
                    else { int fieldNum = source.FieldNumber; do { tmp.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(fieldNum)); }
                }
                else if (num == 10)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    List<int> tmp = obj.quantity;
                    if(tmp == null) tmp = new List<int>();
                    // Packed-or-repeated plain-varint list, handled the same way as field 3.
                    if (source.WireType == global::ProtoBuf.WireType.String) { global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source); while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) { tmp.Add(source.ReadInt32()); } global::ProtoBuf.ProtoReader.EndSubItem(token, source); }
                    else { int fieldNum = source.FieldNumber; do { tmp.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(fieldNum)); }
                }
                else if (num == 11)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // Zigzag-decoded like field 1.
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    num = source.ReadInt32();
                    obj.inventoryEquivalent = num;
                }
                else if (num == 12)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // Read as a 64-bit plain varint with no zigzag hint, so a negative value must
                    // have been written as a ten-byte varint.
                    long tmp = source.ReadInt64();
                    obj.endTime = tmp;
                }
                else if (num == 13)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // A nonzero varint reads as true. The last occurrence wins if the field
                    // repeats.
                    bool tmp = source.ReadBoolean();
                    obj.isPromoted = tmp;
                }
                else if (num == 14)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // Plain varint with no hint. This also applies to fields 15, 16 and 19.
                    num = source.ReadInt32();
                    obj.discountPercent = num;
                }
                else if (num == 15)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    num = source.ReadInt32();
                    obj.secondaryDiscountPercent = num;
                }
                else if (num == 16)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    num = source.ReadInt32();
                    obj.priority = num;
                }
                else if (num == 17)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    bool tmp = source.ReadBoolean();
                    obj.isFeatured = tmp;
                }
                else if (num == 18)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    List<global::Lorsalio.Server.StoreBundleLoot> tmp = obj.loot;
                    if(tmp == null) tmp = new List<global::Lorsalio.Server.StoreBundleLoot>();
                    // StoreBundleLoot entries are read one sub-message each through the
                    // StoreBundleLoot overload below, using the same captured-field-number loop as
                    // Labels.
                    int field = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.StoreBundleLoot item = Read((global::Lorsalio.Server.StoreBundleLoot)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        tmp.Add(item);
                    }
                    while (source.TryReadFieldHeader(field));
                }
                else if (num == 19)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    num = source.ReadInt32();
                    obj.purchaseLimit = num;
                }
                else if (num == 20)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // Zigzag-decoded. This also applies to fields 21 and 22.
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    num = source.ReadInt32();
                    obj.purchaseLimitType = num;
                }
                else if (num == 21)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    num = source.ReadInt32();
                    obj.bulkBundleId = num;
                }
                else if (num == 22)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    num = source.ReadInt32();
                    obj.storeBundleSubType = num;
                }
                else
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // Any field number not matched above, including 0-wire-type oddities the
                    // reader accepts, is stored on the object as extension data instead of being
                    // skipped.
                    source.AppendExtensionData(obj);
                }
            }
            // An empty message never enters a branch, so the object is created here to keep the
            // result non-null.
            if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleDefinition(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            return obj;
        }
        /// <summary>
        /// Writes a StoreBundleLoot as field 1, a nested Loot, followed by field 2, a bool. The
        /// object must be non-null, because GetType is called on it first.
        /// </summary>
        private static void Write(global::Lorsalio.Server.StoreBundleLoot obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Rejects derived types so that a subclass is not silently written with only the base
            // type's fields.
            if(obj.GetType() != typeof(global::Lorsalio.Server.StoreBundleLoot)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.StoreBundleLoot), obj.GetType());
            global::Lorsalio.Server.Loot tmp10 = obj.loot;
            // A null loot writes nothing for field 1, which a reader sees the same as an absent
            // field.
            if (tmp10 != null)
            {
                // The length-delimited header must come before StartSubItem, because EndSubItem
                // fills in the byte length of whatever the nested Write produced in between.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp10, dest);
                Write(tmp10, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }

            bool tmp23 = obj.forAlliance;
            // false is omitted, matching the protobuf default. A reader that sees no field 2
            // leaves forAlliance at its default.
            if(tmp23) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteBoolean(tmp23, dest); }
            // Re-emits unknown fields that were captured by AppendExtensionData during a Read,
            // after all known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Fills a StoreBundleLoot from a sub-message. Field 1 is a nested Loot and field 2 is a
        /// bool, and all other fields are kept as extension data.
        /// </summary>
        private static global::Lorsalio.Server.StoreBundleLoot Read(global::Lorsalio.Server.StoreBundleLoot obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleLoot(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    global::Lorsalio.Server.Loot tmp22;
                    // Any Loot already on the object is handed to the nested Read rather than
                    // null, so a repeated field 1 is passed the earlier value.
                    tmp22 = obj.loot;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    tmp22 = Read(tmp22, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // The loot property is replaced only when the nested Read returns non-null.
                    if (tmp22 != null) obj.loot = tmp22;
                }
                else if (num == 2)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleLoot(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    bool tmp = source.ReadBoolean();
                    obj.forAlliance = tmp;
                }
                else
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleLoot(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                }
            }
            if (obj == null) { obj = new global::Lorsalio.Server.StoreBundleLoot(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            return obj;
        }
        /// <summary>
        /// Writes a StoreBundlePurchaseResult in field order 1 to 5. The bundle id is always
        /// written, the lists are written element by element, and success and failureReason are
        /// written only when true or non-null.
        /// </summary>
        private static void Write(global::Lorsalio.Server.StoreBundlePurchaseResult obj, global::ProtoBuf.ProtoWriter dest)
        {
            if(obj.GetType() != typeof(global::Lorsalio.Server.StoreBundlePurchaseResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.StoreBundlePurchaseResult), obj.GetType());
            int tmp0 = obj.storeBundleId;
            // storeBundleId is written even when it is 0. It is zigzag-encoded, so -1 becomes the
            // single byte 0x01 and 1 becomes 0x02.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
            List<string> tmp5 = obj.cardIds;
            // A null list writes nothing. An empty list also writes nothing because the loop has
            // no elements, so a reader cannot tell the two apart.
            if (tmp5 != null)
            {
                foreach (string obs in tmp5)
                {
                    // Strings cannot be packed, so each card id gets its own field-2 header. With
                    // a tag byte of 0x12, a single id "ab" is written as 0x12 0x02 0x61 0x62.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(obs, dest);
                }
            }

            List<global::Lorsalio.Server.ResourceAmount> tmp60 = obj.resources;
            if (tmp60 != null)
            {
                foreach (global::Lorsalio.Server.ResourceAmount obs in tmp60)
                {
                    // Each ResourceAmount is a separate length-delimited field-3 entry, written by
                    // the ResourceAmount overload inside its own sub-item block.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obs, dest);
                    Write(obs, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }

            global::Lorsalio.Server.OptionallyLocalisedString tmp74;
            {
                bool tmp10 = obj.success;
                // false is left out, so a reader that sees no field 4 keeps success at its
                // default.
                if(tmp10) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteBoolean(tmp10, dest); }
                
                tmp74 = obj.failureReason;
                // failureReason is written only when present. The header, StartSubItem, the nested
                // Write and EndSubItem must stay in this order for the length prefix to be
                // correct.
                if (tmp74 != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp74, dest);
                    Write(tmp74, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Fills a StoreBundlePurchaseResult from the reader. Field 1 is a zigzag int, field 2 is
        /// repeated strings, field 3 is repeated ResourceAmount messages, field 4 is a bool and
        /// field 5 is a nested OptionallyLocalisedString, and all other fields become extension
        /// data.
        /// </summary>
        private static global::Lorsalio.Server.StoreBundlePurchaseResult Read(global::Lorsalio.Server.StoreBundlePurchaseResult obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundlePurchaseResult(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    num = source.ReadInt32();
                    obj.storeBundleId = num;
                }
                else if (num == 2)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundlePurchaseResult(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    List<string> tmp = obj.cardIds;
                    if(tmp == null) tmp = new List<string>();
                    // Only the repeated form is handled here, with one string per header.
                    // Consecutive field-2 entries are gathered by TryReadFieldHeader until a
                    // different field number appears.
                    int field = source.FieldNumber;
                    do
                    {
                        tmp.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(field));
                }
                else if (num == 3)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundlePurchaseResult(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    List<global::Lorsalio.Server.ResourceAmount> tmp = obj.resources;
                    if(tmp == null) tmp = new List<global::Lorsalio.Server.ResourceAmount>();
                    // Each ResourceAmount is read into a new instance, because null is passed to
                    // its overload, and each one is bounded by its own sub-item.
                    int field = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.ResourceAmount item = Read((global::Lorsalio.Server.ResourceAmount)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        tmp.Add(item);
                    }
                    while (source.TryReadFieldHeader(field));
                }
                else if (num == 4)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundlePurchaseResult(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    bool tmp = source.ReadBoolean();
                    obj.success = tmp;
                }
                else if (num == 5)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundlePurchaseResult(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    global::Lorsalio.Server.OptionallyLocalisedString tmp76;
                    // Any existing failureReason is passed to the nested Read. The property is
                    // overwritten only when that Read returns non-null.
                    tmp76 = obj.failureReason;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    tmp76 = Read(tmp76, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (tmp76 != null) obj.failureReason = tmp76;
                }
                else
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreBundlePurchaseResult(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // Unknown fields are kept so that the Write above can emit them again through
                    // AppendExtensionData.
                    source.AppendExtensionData(obj);
                }
            }
            if (obj == null) { obj = new global::Lorsalio.Server.StoreBundlePurchaseResult(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            return obj;
        }
        /// <summary>
        /// Writes a StoreItem. Fields 1, 4 and 5 are always written, even when zero, while the
        /// Label list in field 2 and the Image list in field 3 are written only if non-null, one
        /// length-delimited entry per element.
        /// </summary>
        private static void Write(global::Lorsalio.Server.StoreItem obj, global::ProtoBuf.ProtoWriter dest)
        {
            if(obj.GetType() != typeof(global::Lorsalio.Server.StoreItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.StoreItem), obj.GetType());
            int tmp0 = obj.type;
            // type is zigzag-encoded, and the matching Read applies the same SignedVariant hint.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
            List<global::Lorsalio.Server.Label> tmp790 = obj.label;
            if (tmp790 != null)
            {
                // Each Label is written as its own field-2 sub-message, so the Read side's
                // per-element loop can collect them back into a list.
                foreach (global::Lorsalio.Server.Label obs in tmp790)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obs, dest);
                    Write(obs, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }

            List<global::Lorsalio.Server.Image> tmp80 = obj.image;
            if (tmp80 != null)
            {
                foreach (global::Lorsalio.Server.Image obs in tmp80)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obs, dest);
                    Write(obs, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }

            {
                int tmp8 = obj.currency;
                // currency is zigzag-encoded like type.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.SignedVariant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp8, dest);

                int tmp9 = obj.cost;
                // cost is a plain varint. Under standard protobuf int32 encoding a negative cost
                // takes ten bytes, and the Read side reads it without a zigzag hint to match.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp9, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Rebuilds a StoreItem. The SignedVariant hints on fields 1 and 4 and the plain read on
        /// field 5 mirror the encodings chosen by the Write overload above.
        /// </summary>
        private static global::Lorsalio.Server.StoreItem Read(global::Lorsalio.Server.StoreItem obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreItem(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    num = source.ReadInt32();
                    obj.type = num;
                }
                else if (num == 2)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreItem(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // Labels are read as repeated length-delimited sub-messages, mirroring the
                    // per-element field-2 entries written above.
                    List<global::Lorsalio.Server.Label> tmp = obj.label;
                    if(tmp == null) tmp = new List<global::Lorsalio.Server.Label>();
                    int field = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.Label item = Read((global::Lorsalio.Server.Label)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        tmp.Add(item);
                    }
                    while (source.TryReadFieldHeader(field));
                }
                else if (num == 3)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreItem(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    List<global::Lorsalio.Server.Image> tmp = obj.image;
                    if(tmp == null) tmp = new List<global::Lorsalio.Server.Image>();
                    int field = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Lorsalio.Server.Image item = Read((global::Lorsalio.Server.Image)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        tmp.Add(item);
                    }
                    while (source.TryReadFieldHeader(field));
                }
                else if(num == 4)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreItem(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    num = source.ReadInt32();
                    obj.currency = num;
                }
                else if (num == 5)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreItem(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // Read without a hint, matching the plain Variant wire type used when cost is
                    // written.
                    num = source.ReadInt32();
                    obj.cost = num;
                }
                else
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StoreItem(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    // Any field other than 1 to 5 is preserved as extension data.
                    source.AppendExtensionData(obj);
                }
            }
            if (obj == null) { obj = new global::Lorsalio.Server.StoreItem(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            return obj;
        }
        /// <summary>
        /// Writes a StringsRequest. Its only known field is language, which is always written
        /// zigzag-encoded even when 0, followed by any extension data. A language of 3, for
        /// example, is written as the bytes 0x08 0x06.
        /// </summary>
        private static void Write(global::Lorsalio.Server.StringsRequest obj, global::ProtoBuf.ProtoWriter dest)
        {
            if(obj.GetType() != typeof(global::Lorsalio.Server.StringsRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.StringsRequest), obj.GetType());
            int tmp0 = obj.language;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads a StringsRequest. Field 1 is zigzag-decoded into language, and every other field
        /// is kept as extension data, so an unfamiliar field is carried through rather than
        /// rejected.
        /// </summary>
        private static global::Lorsalio.Server.StringsRequest Read(global::Lorsalio.Server.StringsRequest obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StringsRequest(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    num = source.ReadInt32();
                    obj.language = num;
                }
                else
                {
                    if (obj == null) { obj = new global::Lorsalio.Server.StringsRequest(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                    source.AppendExtensionData(obj);
                }
            }
            // An empty StringsRequest message still yields an instance, with language left at its
            // default.
            if (obj == null) { obj = new global::Lorsalio.Server.StringsRequest(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
            return obj;
        }
    }
}
#pragma warning restore CS0612, CS0618, CS1591, CS3021
