/*
 * Encodes and decodes seven server update messages in the protobuf wire format, with one private
 * static Write overload and one Read overload per message type. Each Write first rejects
 * subclasses, then emits its set fields in ascending field-number order, wrapping nested messages
 * in StartSubItem and EndSubItem around another Write overload, and finally emits any unknown
 * fields kept on the object. Each Read loops over field headers and creates the target object
 * lazily, registering it with the reader through NoteObject. It then dispatches on field number
 * and stores unrecognised fields as extension data, so a later Write can output them again. Read
 * and Write must agree on every field number and wire type, so changing one side requires the same
 * change on the other.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace Lorsalio {
    public sealed partial class ServerSerializer : TypeModel {
        #region Write Methods
        /// <summary>
        /// Serialises an UpdateGiftState with added gifts as field 1 and removed entries as field
        /// 2. Example: two added gifts and one removed string produce three records: header 1 with
        /// a length-prefixed gift, header 1 with another gift, then header 2 with the string.
        /// </summary>
        private static void Write(global::Lorsalio.Server.UpdateGiftState obj, global::ProtoBuf.ProtoWriter writer) {
            // The comparison is on the exact type. A derived instance throws through
            // ThrowUnexpectedSubtype instead of being written with only the base fields, which
            // would silently drop whatever the subtype adds.
            if ((object)obj.GetType() != typeof(global::Lorsalio.Server.UpdateGiftState)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.UpdateGiftState), obj.GetType());
            }
            var tmp1 = obj.giftsAdded;
            // A null list writes nothing, and an empty list also writes nothing, so on the wire
            // the two look the same and the reader cannot tell them apart.
            if ((tmp1 != default(global::System.Collections.Generic.List<Lorsalio.Server.Gift>))) {
                var tmp = tmp1;
                foreach (var tmp0 in tmp) {
                    // Each element gets its own header rather than one packed block. Wire type
                    // String means a length-delimited payload, and the sub-item token below
                    // supplies that length.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem reserves the length prefix and EndSubItem fills it in after the
                    // nested Write has run. The two calls must stay paired around exactly one
                    // element.
                    SubItemToken subToken1 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp0, writer);
                    // Overload resolution on the element type selects the Gift writer of this
                    // partial class.
                    Write(tmp0, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subToken1, writer);
                }
            }
            // Removed entries follow all added gifts, so field 1 records always precede field 2
            // records in this writer's output.
            var tmp3 = obj.giftsRemoved;
            if ((tmp3 != default(global::System.Collections.Generic.List<string>))) {
                var tmp2 = tmp3;
                foreach (var tmp4 in tmp2) {
                    // Removed entries are plain strings, so they are written directly as
                    // length-delimited values without a sub-item token.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp4, writer);
                }
            }
            // This runs last, after all known fields, and re-emits unknown fields captured by
            // Read. A message can therefore pass through this model without losing data the model
            // does not understand.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Uses the same layout as the gift update: field 1 carries nested Interstitial messages
        /// and field 2 carries removed strings, each element under its own header.
        /// </summary>
        private static void Write(global::Lorsalio.Server.UpdateInterstitialState obj, global::ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != typeof(global::Lorsalio.Server.UpdateInterstitialState)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.UpdateInterstitialState), obj.GetType());
            }
            var tmp1 = obj.added;
            if ((tmp1 != default(global::System.Collections.Generic.List<Lorsalio.Server.Interstitial>))) {
                var tmp = tmp1;
                foreach (var tmp0 in tmp) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    SubItemToken subToken1 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp0, writer);
                    Write(tmp0, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subToken1, writer);
                }
            }
            // As with gifts, a null or empty removed list contributes no field 2 records at all.
            var tmp3 = obj.removed;
            if ((tmp3 != default(global::System.Collections.Generic.List<string>))) {
                var tmp2 = tmp3;
                foreach (var tmp4 in tmp2) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp4, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Field 1 holds nested Card messages and field 2 holds removed card strings. As above, a
        /// null list and an empty list both produce no output.
        /// </summary>
        private static void Write(global::Lorsalio.Server.UpdateInventoryState obj, global::ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != typeof(global::Lorsalio.Server.UpdateInventoryState)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.UpdateInventoryState), obj.GetType());
            }
            var tmp1 = obj.cardsAdded;
            if ((tmp1 != default(global::System.Collections.Generic.List<Lorsalio.Server.Card>))) {
                var tmp = tmp1;
                foreach (var tmp0 in tmp) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    SubItemToken subToken1 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp0, writer);
                    Write(tmp0, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subToken1, writer);
                }
            }
            // Each removed card string is written under its own field 2 header, in list order.
            var tmp3 = obj.cardsRemoved;
            if ((tmp3 != default(global::System.Collections.Generic.List<string>))) {
                var tmp2 = tmp3;
                foreach (var tmp4 in tmp2) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp4, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Serialises map data with four fields: the id string (1), a nested Coord (2), repeated
        /// ObjectLocation messages (3) and a nested UpdateBaseStates message (4).
        /// </summary>
        private static void Write(global::Lorsalio.Server.UpdateMapData obj, global::ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != typeof(global::Lorsalio.Server.UpdateMapData)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.UpdateMapData), obj.GetType());
            }
            string tmp0 = obj.id;
            // Only a null id is skipped, so an empty string still produces a header and a
            // zero-length value. The playerId in UpdatePlayerResources differs: it also skips the
            // empty string.
            if ((tmp0 != default(global::System.String))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp0, writer);
            }
            Lorsalio.Server.Coord tmp1 = obj.position;
            // The position is compared with the Coord default. When it matches, field 2 is left
            // out entirely, and a reader then keeps whatever position its target already had.
            if ((tmp1 != default(global::Lorsalio.Server.Coord))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                SubItemToken subToken = global::ProtoBuf.ProtoWriter.StartSubItem(tmp1, writer);
                Write(tmp1, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
            }
            // Each ObjectLocation becomes a separate field 3 record with its own length-prefixed
            // body.
            var tmp3 = obj.baseLocations;
            if ((tmp3 != default(global::System.Collections.Generic.List<Lorsalio.Server.ObjectLocation>))) {
                var tmp2 = tmp3;
                foreach (var tmp4 in tmp2) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    SubItemToken subToken1 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp4, writer);
                    Write(tmp4, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subToken1, writer);
                }
            }
            Lorsalio.Server.UpdateBaseStates tmp5 = obj.updateBaseStates;
            // A missing updateBaseStates writes no field 4 at all, so no empty nested message
            // appears on the wire.
            if ((tmp5 != default(global::Lorsalio.Server.UpdateBaseStates))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                SubItemToken subToken2 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp5, writer);
                Write(tmp5, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subToken2, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Writes two optional strings, playerId as field 1 and bio as field 2, each omitted only
        /// when null.
        /// </summary>
        private static void Write(global::Lorsalio.Server.UpdatePlayerBio obj, global::ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != typeof(global::Lorsalio.Server.UpdatePlayerBio)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.UpdatePlayerBio), obj.GetType());
            }
            string tmp0 = obj.playerId;
            if ((tmp0 != default(global::System.String))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp0, writer);
            }
            // An empty bio is still written, as a header followed by a zero length.
            string tmp1 = obj.bio;
            if ((tmp1 != default(global::System.String))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp1, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Has only one repeated field: each Player becomes a separate field 1 record holding a
        /// length-prefixed nested message.
        /// </summary>
        private static void Write(global::Lorsalio.Server.UpdatePlayerData obj, global::ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != typeof(global::Lorsalio.Server.UpdatePlayerData)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.UpdatePlayerData), obj.GetType());
            }
            var tmp1 = obj.players;
            if ((tmp1 != default(global::System.Collections.Generic.List<Lorsalio.Server.Player>))) {
                var tmp = tmp1;
                foreach (var tmp0 in tmp) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    SubItemToken subToken = global::ProtoBuf.ProtoWriter.StartSubItem(tmp0, writer);
                    Write(tmp0, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Mixes one repeated message field with scalar fields that follow different omission
        /// rules, described at each field below.
        /// </summary>
        private static void Write(global::Lorsalio.Server.UpdatePlayerReports obj, global::ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != typeof(global::Lorsalio.Server.UpdatePlayerReports)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.UpdatePlayerReports), obj.GetType());
            }
            // Each Report is written as its own field 1 sub-item, in list order.
            var tmp1 = obj.reports;
            if ((tmp1 != default(global::System.Collections.Generic.List<Lorsalio.Server.Report>))) {
                var tmp = tmp1;
                foreach (var tmp0 in tmp) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    SubItemToken subToken = global::ProtoBuf.ProtoWriter.StartSubItem(tmp0, writer);
                    Write(tmp0, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
                }
            }
            // newCount, totalCount and start are written unconditionally, even when zero, so they
            // always appear on the wire. A zero still costs two bytes: the one-byte header and a
            // single 0 varint.
            int tmp2 = obj.newCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp2, writer);
            int tmp3 = obj.totalCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp3, writer);
            int tmp4 = obj.start;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp4, writer);
            // type is written only when non-zero, and as SignedVariant (zigzag), which keeps small
            // negatives short. For example, -1 encodes as 1 and 1 encodes as 2, each a single
            // byte, whereas a plain varint would spend ten bytes on -1.
            int tmp5 = obj.type;
            if ((tmp5 != default(global::System.Int32))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.SignedVariant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp5, writer);
            }
            bool tmp6 = obj.requested;
            // requested is written only when true. False and absent therefore look identical to
            // the reader, which leaves the target's existing value alone.
            if ((tmp6 != default(global::System.Boolean))) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmp6, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Serialises the repeated ResourceInventoryInfo list as field 1 and the playerId string as
        /// field 2.
        /// </summary>
        private static void Write(global::Lorsalio.Server.UpdatePlayerResources obj, global::ProtoBuf.ProtoWriter writer) {
            if ((object)obj.GetType() != typeof(global::Lorsalio.Server.UpdatePlayerResources)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.UpdatePlayerResources), obj.GetType());
            }
            // A null or empty resources list writes nothing, so field 2 may be the only field in
            // the output.
            var tmp1 = obj.resources;
            if ((tmp1 != default(global::System.Collections.Generic.List<Lorsalio.Server.ResourceInventoryInfo>))) {
                var tmp = tmp1;
                foreach (var tmp0 in tmp) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    SubItemToken subToken = global::ProtoBuf.ProtoWriter.StartSubItem(tmp0, writer);
                    Write(tmp0, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
                }
            }
            string tmp2 = obj.playerId;
            if ((tmp2 != default(global::System.String))) {
                // Unlike the other strings in this set, playerId is skipped when empty as well as
                // when null. A reader therefore never receives an empty playerId from this writer.
                if ((tmp2 != "")) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp2, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        #endregion

        
        #region Read Methods
        /// <summary>
        /// Reads an UpdateGiftState from the current message or sub-item. It merges into obj when
        /// one is passed and otherwise builds a new instance.
        /// </summary>
        private static global::Lorsalio.Server.UpdateGiftState Read(global::Lorsalio.Server.UpdateGiftState obj, global::ProtoBuf.ProtoReader reader) {
            int field;
            // The loop stops when ReadFieldHeader returns zero, which is how the end of the
            // enclosing message or sub-item is signalled.
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        // The target is created only when the first field arrives. NoteObject
                        // registers the new instance with the reader before any field is stored,
                        // and every case below follows the same sequence.
                        if ((obj == default(global::Lorsalio.Server.UpdateGiftState))) {
                            global::Lorsalio.Server.UpdateGiftState tmp = new global::Lorsalio.Server.UpdateGiftState();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        var tmp0 = obj.giftsAdded;
                        if ((tmp0 == default(global::System.Collections.Generic.List<global::Lorsalio.Server.Gift>))) {
                            tmp0 = new global::System.Collections.Generic.List<global::Lorsalio.Server.Gift>();
                        }
                        // The current field number is captured so the do-while can keep consuming
                        // adjacent records with the same number without going back through the
                        // switch.
                        var fieldReader1 = reader.FieldNumber;
                        // A do-while is used because the header of the first element has already
                        // been read. TryReadFieldHeader then consumes the next header only if it
                        // matches. Example: fields 1, 1, 2 are handled as two gifts here, after
                        // which the outer loop reads the still-pending header 2.
                        do {
                            var fieldReader = tmp0;
                            SubItemToken subToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null makes the nested reader build a fresh Gift for each
                            // element rather than filling an earlier one.
                            var tmp1 = Read((global::Lorsalio.Server.Gift)null, reader);
                            // EndSubItem must follow the nested Read so the reader returns to the
                            // outer message just past this element's bytes.
                            global::ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                            // When obj already carries a list, elements are appended to it. A
                            // message that repeats field 1 in separate runs therefore adds to that
                            // list rather than replacing it.
                            fieldReader.Add(tmp1);
                        } while (reader.TryReadFieldHeader(fieldReader1));
                        break;
                    case 2:
                        if ((obj == default(global::Lorsalio.Server.UpdateGiftState))) {
                            global::Lorsalio.Server.UpdateGiftState tmp = new global::Lorsalio.Server.UpdateGiftState();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        var tmp2 = obj.giftsRemoved;
                        if ((tmp2 == default(global::System.Collections.Generic.List<string>))) {
                            tmp2 = new global::System.Collections.Generic.List<string>();
                        }
                        var fieldReader2 = reader.FieldNumber;
                        do {
                            // Each removed entry is read as a string and appended. Consecutive
                            // field 2 records are consumed by the loop condition, just as for
                            // gifts.
                            tmp2.Add(reader.ReadString());
                        } while (reader.TryReadFieldHeader(fieldReader2));
                        break;
                    default:
                        // Unknown field numbers still force the target to exist, because the
                        // extension data must be stored on an object.
                        if ((obj == default(global::Lorsalio.Server.UpdateGiftState))) {
                            global::Lorsalio.Server.UpdateGiftState tmp = new global::Lorsalio.Server.UpdateGiftState();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        // Stores the raw field on obj so the matching Write can output it again
                        // through its own AppendExtensionData call.
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            // An empty payload never enters the switch, so without this block a caller that passed
            // null would get null back. A fresh, noted instance is returned instead.
            if ((obj == default(global::Lorsalio.Server.UpdateGiftState))) {
                global::Lorsalio.Server.UpdateGiftState tmp = new global::Lorsalio.Server.UpdateGiftState();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }
            return obj;
        }
        /// <summary>
        /// Reads an UpdateInterstitialState using the same scheme as the gift reader: runs of
        /// nested Interstitial messages in field 1, runs of removed strings in field 2, and any
        /// other field kept as extension data.
        /// </summary>
        private static global::Lorsalio.Server.UpdateInterstitialState Read(global::Lorsalio.Server.UpdateInterstitialState obj, global::ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        if ((obj == default(global::Lorsalio.Server.UpdateInterstitialState))) {
                            global::Lorsalio.Server.UpdateInterstitialState tmp = new global::Lorsalio.Server.UpdateInterstitialState();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        var tmp0 = obj.added;
                        if ((tmp0 == default(global::System.Collections.Generic.List<global::Lorsalio.Server.Interstitial>))) {
                            tmp0 = new global::System.Collections.Generic.List<global::Lorsalio.Server.Interstitial>();
                        }
                        var fieldReader1 = reader.FieldNumber;
                        do {
                            var fieldReader = tmp0;
                            SubItemToken subToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each Interstitial is read into a new instance, bracketed by the
                            // sub-item calls that confine it to its own length prefix.
                            var tmp1 = Read((global::Lorsalio.Server.Interstitial)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                            fieldReader.Add(tmp1);
                        } while (reader.TryReadFieldHeader(fieldReader1));
                        break;
                    case 2:
                        if ((obj == default(global::Lorsalio.Server.UpdateInterstitialState))) {
                            global::Lorsalio.Server.UpdateInterstitialState tmp = new global::Lorsalio.Server.UpdateInterstitialState();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        var tmp2 = obj.removed;
                        if ((tmp2 == default(global::System.Collections.Generic.List<string>))) {
                            tmp2 = new global::System.Collections.Generic.List<string>();
                        }
                        var fieldReader2 = reader.FieldNumber;
                        do {
                            // The loop condition keeps appending strings while the next header is
                            // again field 2.
                            tmp2.Add(reader.ReadString());
                        } while (reader.TryReadFieldHeader(fieldReader2));
                        break;
                    default:
                        if ((obj == default(global::Lorsalio.Server.UpdateInterstitialState))) {
                            global::Lorsalio.Server.UpdateInterstitialState tmp = new global::Lorsalio.Server.UpdateInterstitialState();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            // Guarantees a non-null result when no fields arrived and no object was supplied.
            if ((obj == default(global::Lorsalio.Server.UpdateInterstitialState))) {
                global::Lorsalio.Server.UpdateInterstitialState tmp = new global::Lorsalio.Server.UpdateInterstitialState();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }
            return obj;
        }
        /// <summary>
        /// Reads an UpdateInventoryState: field 1 yields Card messages, one per length-delimited
        /// record, and field 2 yields removed card strings.
        /// </summary>
        private static global::Lorsalio.Server.UpdateInventoryState Read(global::Lorsalio.Server.UpdateInventoryState obj, global::ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        if ((obj == default(global::Lorsalio.Server.UpdateInventoryState))) {
                            global::Lorsalio.Server.UpdateInventoryState tmp = new global::Lorsalio.Server.UpdateInventoryState();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        var tmp0 = obj.cardsAdded;
                        if ((tmp0 == default(global::System.Collections.Generic.List<global::Lorsalio.Server.Card>))) {
                            tmp0 = new global::System.Collections.Generic.List<global::Lorsalio.Server.Card>();
                        }
                        var fieldReader1 = reader.FieldNumber;
                        do {
                            var fieldReader = tmp0;
                            SubItemToken subToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // The sub-item token limits the Card reader to this element's bytes,
                            // so it stops at the element boundary rather than at the end of the
                            // outer message.
                            var tmp1 = Read((global::Lorsalio.Server.Card)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                            fieldReader.Add(tmp1);
                        } while (reader.TryReadFieldHeader(fieldReader1));
                        break;
                    case 2:
                        if ((obj == default(global::Lorsalio.Server.UpdateInventoryState))) {
                            global::Lorsalio.Server.UpdateInventoryState tmp = new global::Lorsalio.Server.UpdateInventoryState();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        var tmp2 = obj.cardsRemoved;
                        if ((tmp2 == default(global::System.Collections.Generic.List<string>))) {
                            tmp2 = new global::System.Collections.Generic.List<string>();
                        }
                        var fieldReader2 = reader.FieldNumber;
                        do {
                            tmp2.Add(reader.ReadString());
                        } while (reader.TryReadFieldHeader(fieldReader2));
                        break;
                    default:
                        if ((obj == default(global::Lorsalio.Server.UpdateInventoryState))) {
                            global::Lorsalio.Server.UpdateInventoryState tmp = new global::Lorsalio.Server.UpdateInventoryState();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        // Fields this reader does not know are kept on obj, not discarded.
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if ((obj == default(global::Lorsalio.Server.UpdateInventoryState))) {
                global::Lorsalio.Server.UpdateInventoryState tmp = new global::Lorsalio.Server.UpdateInventoryState();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }
            return obj;
        }
        /// <summary>
        /// Reads UpdateMapData into obj. Fields 1, 2 and 4 replace or are filled in place, while
        /// field 3 appends ObjectLocation entries.
        /// </summary>
        private static global::Lorsalio.Server.UpdateMapData Read(global::Lorsalio.Server.UpdateMapData obj, global::ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        if ((obj == default(global::Lorsalio.Server.UpdateMapData))) {
                            global::Lorsalio.Server.UpdateMapData tmp = new global::Lorsalio.Server.UpdateMapData();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        string tmp0 = reader.ReadString();
                        // A null string from the reader is not stored, so the existing id survives
                        // in that case.
                        if ((tmp0 != default(global::System.String))) {
                            obj.id = tmp0;
                        }
                        break;
                    case 2:
                        if ((obj == default(global::Lorsalio.Server.UpdateMapData))) {
                            global::Lorsalio.Server.UpdateMapData tmp = new global::Lorsalio.Server.UpdateMapData();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        // The existing position is handed to the Coord reader as its starting
                        // object. List elements, by contrast, always start from null.
                        Lorsalio.Server.Coord tmp2 = obj.position;
                        // subToken is declared in this switch section but reused by cases 3 and 4.
                        // C# gives all switch sections one scope, and each of those cases assigns
                        // it before use.
                        SubItemToken subToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        Lorsalio.Server.Coord tmp3 = Read(tmp2, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                        Lorsalio.Server.Coord tmp1 = tmp3;
                        // The result is stored only when it differs from the Coord default, so a
                        // nested read that yields the default leaves position untouched.
                        if ((tmp1 != default(global::Lorsalio.Server.Coord))) {
                            obj.position = tmp1;
                        }
                        break;
                    case 3:
                        if ((obj == default(global::Lorsalio.Server.UpdateMapData))) {
                            global::Lorsalio.Server.UpdateMapData tmp = new global::Lorsalio.Server.UpdateMapData();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        var tmp4 = obj.baseLocations;
                        if ((tmp4 == default(global::System.Collections.Generic.List<global::Lorsalio.Server.ObjectLocation>))) {
                            tmp4 = new global::System.Collections.Generic.List<global::Lorsalio.Server.ObjectLocation>();
                        }
                        // Consecutive field 3 records are gathered in one pass. Each
                        // ObjectLocation starts from null and is appended in wire order.
                        var fieldReader1 = reader.FieldNumber;
                        do {
                            var fieldReader = tmp4;
                            subToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var tmp5 = Read((global::Lorsalio.Server.ObjectLocation)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                            fieldReader.Add(tmp5);
                        } while (reader.TryReadFieldHeader(fieldReader1));
                        break;
                    case 4:
                        if ((obj == default(global::Lorsalio.Server.UpdateMapData))) {
                            global::Lorsalio.Server.UpdateMapData tmp = new global::Lorsalio.Server.UpdateMapData();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        // As with position, the existing UpdateBaseStates object is supplied to
                        // its reader, and the returned value is stored only when it is
                        // non-default.
                        Lorsalio.Server.UpdateBaseStates tmp7 = obj.updateBaseStates;
                        subToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        Lorsalio.Server.UpdateBaseStates tmp8 = Read(tmp7, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                        Lorsalio.Server.UpdateBaseStates tmp6 = tmp8;
                        if ((tmp6 != default(global::Lorsalio.Server.UpdateBaseStates))) {
                            obj.updateBaseStates = tmp6;
                        }
                        break;
                    default:
                        if ((obj == default(global::Lorsalio.Server.UpdateMapData))) {
                            global::Lorsalio.Server.UpdateMapData tmp = new global::Lorsalio.Server.UpdateMapData();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if ((obj == default(global::Lorsalio.Server.UpdateMapData))) {
                global::Lorsalio.Server.UpdateMapData tmp = new global::Lorsalio.Server.UpdateMapData();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }
            return obj;
        }
        /// <summary>
        /// Reads UpdatePlayerBio: field 1 sets playerId and field 2 sets bio, each assigned only
        /// for a non-null string. A field that never arrives leaves the current value as it was.
        /// </summary>
        private static global::Lorsalio.Server.UpdatePlayerBio Read(global::Lorsalio.Server.UpdatePlayerBio obj, global::ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        if ((obj == default(global::Lorsalio.Server.UpdatePlayerBio))) {
                            global::Lorsalio.Server.UpdatePlayerBio tmp = new global::Lorsalio.Server.UpdatePlayerBio();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        string tmp0 = reader.ReadString();
                        if ((tmp0 != default(global::System.String))) {
                            obj.playerId = tmp0;
                        }
                        break;
                    case 2:
                        if ((obj == default(global::Lorsalio.Server.UpdatePlayerBio))) {
                            global::Lorsalio.Server.UpdatePlayerBio tmp = new global::Lorsalio.Server.UpdatePlayerBio();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        // bio is handled independently of playerId, so either can arrive alone or
                        // in any order.
                        string tmp2 = reader.ReadString();
                        if ((tmp2 != default(global::System.String))) {
                            obj.bio = tmp2;
                        }
                        break;
                    default:
                        if ((obj == default(global::Lorsalio.Server.UpdatePlayerBio))) {
                            global::Lorsalio.Server.UpdatePlayerBio tmp = new global::Lorsalio.Server.UpdatePlayerBio();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if ((obj == default(global::Lorsalio.Server.UpdatePlayerBio))) {
                global::Lorsalio.Server.UpdatePlayerBio tmp = new global::Lorsalio.Server.UpdatePlayerBio();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }
            return obj;
        }
        /// <summary>
        /// Reads UpdatePlayerData, whose only known field is the repeated Player list under number
        /// 1.
        /// </summary>
        private static global::Lorsalio.Server.UpdatePlayerData Read(global::Lorsalio.Server.UpdatePlayerData obj, global::ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        if ((obj == default(global::Lorsalio.Server.UpdatePlayerData))) {
                            global::Lorsalio.Server.UpdatePlayerData tmp = new global::Lorsalio.Server.UpdatePlayerData();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        var tmp0 = obj.players;
                        if ((tmp0 == default(global::System.Collections.Generic.List<global::Lorsalio.Server.Player>))) {
                            tmp0 = new global::System.Collections.Generic.List<global::Lorsalio.Server.Player>();
                        }
                        var fieldReader1 = reader.FieldNumber;
                        do {
                            var fieldReader = tmp0;
                            SubItemToken subToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each Player record creates a new instance, and the order on the wire
                            // is kept in the list.
                            var tmp1 = Read((global::Lorsalio.Server.Player)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                            fieldReader.Add(tmp1);
                        } while (reader.TryReadFieldHeader(fieldReader1));
                        break;
                    default:
                        if ((obj == default(global::Lorsalio.Server.UpdatePlayerData))) {
                            global::Lorsalio.Server.UpdatePlayerData tmp = new global::Lorsalio.Server.UpdatePlayerData();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if ((obj == default(global::Lorsalio.Server.UpdatePlayerData))) {
                global::Lorsalio.Server.UpdatePlayerData tmp = new global::Lorsalio.Server.UpdatePlayerData();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }
            return obj;
        }
        /// <summary>
        /// Reads UpdatePlayerReports. Unlike the string fields elsewhere, the integer and boolean
        /// fields are assigned whenever their header appears, so an explicit zero sent by the
        /// writer does overwrite an earlier value.
        /// </summary>
        private static global::Lorsalio.Server.UpdatePlayerReports Read(global::Lorsalio.Server.UpdatePlayerReports obj, global::ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        if ((obj == default(global::Lorsalio.Server.UpdatePlayerReports))) {
                            global::Lorsalio.Server.UpdatePlayerReports tmp = new global::Lorsalio.Server.UpdatePlayerReports();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        var tmp0 = obj.reports;
                        if ((tmp0 == default(global::System.Collections.Generic.List<global::Lorsalio.Server.Report>))) {
                            tmp0 = new global::System.Collections.Generic.List<global::Lorsalio.Server.Report>();
                        }
                        var fieldReader1 = reader.FieldNumber;
                        do {
                            var fieldReader = tmp0;
                            SubItemToken subToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var tmp1 = Read((global::Lorsalio.Server.Report)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                            fieldReader.Add(tmp1);
                        } while (reader.TryReadFieldHeader(fieldReader1));
                        break;
                    case 2:
                        if ((obj == default(global::Lorsalio.Server.UpdatePlayerReports))) {
                            global::Lorsalio.Server.UpdatePlayerReports tmp = new global::Lorsalio.Server.UpdatePlayerReports();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        // newCount is read as a plain varint, matching the Variant wire type the
                        // writer uses for it; totalCount and start below follow the same rule.
                        int tmp2 = reader.ReadInt32();
                        obj.newCount = tmp2;
                        break;
                    case 3:
                        if ((obj == default(global::Lorsalio.Server.UpdatePlayerReports))) {
                            global::Lorsalio.Server.UpdatePlayerReports tmp = new global::Lorsalio.Server.UpdatePlayerReports();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        int tmp3 = reader.ReadInt32();
                        obj.totalCount = tmp3;
                        break;
                    case 4:
                        if ((obj == default(global::Lorsalio.Server.UpdatePlayerReports))) {
                            global::Lorsalio.Server.UpdatePlayerReports tmp = new global::Lorsalio.Server.UpdatePlayerReports();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        int tmp4 = reader.ReadInt32();
                        obj.start = tmp4;
                        break;
                    case 5:
                        if ((obj == default(global::Lorsalio.Server.UpdatePlayerReports))) {
                            global::Lorsalio.Server.UpdatePlayerReports tmp = new global::Lorsalio.Server.UpdatePlayerReports();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        // Hint marks the value as zigzag-encoded before ReadInt32, matching the
                        // writer's SignedVariant. Without it, the wire value 1 would be read as 1
                        // instead of -1.
                        reader.Hint(ProtoBuf.WireType.SignedVariant);
                        int tmp5 = reader.ReadInt32();
                        obj.type = tmp5;
                        break;
                    case 6:
                        if ((obj == default(global::Lorsalio.Server.UpdatePlayerReports))) {
                            global::Lorsalio.Server.UpdatePlayerReports tmp = new global::Lorsalio.Server.UpdatePlayerReports();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        // The writer emits field 6 only for true, so for data from that writer
                        // this case always sets requested to true.
                        bool tmp6 = reader.ReadBoolean();
                        obj.requested = tmp6;
                        break;
                    default:
                        if ((obj == default(global::Lorsalio.Server.UpdatePlayerReports))) {
                            global::Lorsalio.Server.UpdatePlayerReports tmp = new global::Lorsalio.Server.UpdatePlayerReports();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if ((obj == default(global::Lorsalio.Server.UpdatePlayerReports))) {
                global::Lorsalio.Server.UpdatePlayerReports tmp = new global::Lorsalio.Server.UpdatePlayerReports();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }
            return obj;
        }
        /// <summary>
        /// Reads UpdatePlayerResources: field 1 gathers ResourceInventoryInfo entries and field 2
        /// sets playerId.
        /// </summary>
        private static global::Lorsalio.Server.UpdatePlayerResources Read(global::Lorsalio.Server.UpdatePlayerResources obj, global::ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        if ((obj == default(global::Lorsalio.Server.UpdatePlayerResources))) {
                            global::Lorsalio.Server.UpdatePlayerResources tmp = new global::Lorsalio.Server.UpdatePlayerResources();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        var tmp0 = obj.resources;
                        if ((tmp0 == default(global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceInventoryInfo>))) {
                            tmp0 = new global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceInventoryInfo>();
                        }
                        var fieldReader1 = reader.FieldNumber;
                        do {
                            var fieldReader = tmp0;
                            SubItemToken subToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each ResourceInventoryInfo is built from null inside its own
                            // sub-item and then appended.
                            var tmp1 = Read((global::Lorsalio.Server.ResourceInventoryInfo)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                            fieldReader.Add(tmp1);
                        } while (reader.TryReadFieldHeader(fieldReader1));
                        break;
                    case 2:
                        if ((obj == default(global::Lorsalio.Server.UpdatePlayerResources))) {
                            global::Lorsalio.Server.UpdatePlayerResources tmp = new global::Lorsalio.Server.UpdatePlayerResources();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        string tmp2 = reader.ReadString();
                        // Only a null result is discarded, so an empty playerId from another
                        // encoder is accepted even though this model's writer never sends one.
                        if ((tmp2 != default(global::System.String))) {
                            obj.playerId = tmp2;
                        }
                        break;
                    default:
                        if ((obj == default(global::Lorsalio.Server.UpdatePlayerResources))) {
                            global::Lorsalio.Server.UpdatePlayerResources tmp = new global::Lorsalio.Server.UpdatePlayerResources();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                            obj = tmp;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            // Same fallback as the other readers: an empty message with no supplied object still
            // returns a new, noted instance.
            if ((obj == default(global::Lorsalio.Server.UpdatePlayerResources))) {
                global::Lorsalio.Server.UpdatePlayerResources tmp = new global::Lorsalio.Server.UpdatePlayerResources();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, reader);
                obj = tmp;
            }
            return obj;
        }
        #endregion
    }
}
