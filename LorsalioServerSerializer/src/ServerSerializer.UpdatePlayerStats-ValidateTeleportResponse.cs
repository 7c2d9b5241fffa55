/*
 * Serializes and deserializes a set of server message types with protobuf-net's low-level
 * ProtoWriter and ProtoReader, using one Write and one Read overload per type on this partial
 * TypeModel. Each Write first rejects subclasses, then emits fields in field-number order, leaving
 * out null references and some default values. Nested messages and list elements are wrapped in
 * StartSubItem/EndSubItem length-delimited blocks. Each Read loops over field headers until the
 * reader reports 0, creates its target lazily on the first field and registers it with NoteObject,
 * then stores unknown fields as extension data. The matching Write re-emits that extension data at
 * the end. Nested data moves between overloads through same-named calls that are resolved by
 * argument type.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using Lorsalio;

namespace Lorsalio { 

    public sealed partial class ServerSerializer : TypeModel { 
        /// <summary>
        /// Writes playerId on field 1 and one length-delimited PlayerStat record per list element
        /// on field 2. The header is repeated for every element, so the elements are not packed.
        /// </summary>
        private static void Write(Lorsalio.Server.UpdatePlayerStats obj, ProtoWriter writer) {

            // Only the exact type is accepted; a derived instance goes to ThrowUnexpectedSubtype,
            // because only the fields listed below would be written for it.
            if (obj.GetType() != typeof(Lorsalio.Server.UpdatePlayerStats)) ThrowUnexpectedSubtype(typeof(Lorsalio.Server.UpdatePlayerStats), obj.GetType());

            // playerId
            string playerId = obj.playerId;
            // A null playerId is omitted entirely, so a Read that merges into an existing object
            // leaves its playerId unchanged. An empty string is still written, as a zero-length
            // field 1.
            if(playerId != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                 ProtoWriter.WriteString(playerId, writer);

            }

            // playerStats
            System.Collections.Generic.List<Lorsalio.Server.PlayerStat> playerStats = obj.playerStats;
            if(playerStats != null) {
                    System.Collections.Generic.List<Lorsalio.Server.PlayerStat> vals = playerStats;
                // Each element gets its own field-2 header: a list of three stats yields three
                // field-2 records. An empty list writes nothing, which looks the same on the wire
                // as a null list.
                foreach (Lorsalio.Server.PlayerStat val in vals)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    // StartSubItem opens a length-delimited block and returns a token that
                    // EndSubItem needs to close it. The nested Write must run between the two
                    // calls, and each token must be closed in the order it was opened.
                    SubItemToken token = ProtoWriter.StartSubItem(val, writer);
                    // Overload resolution picks the PlayerStat Write; the element's own fields go
                    // inside the block opened above.
                    Write(val, writer);
                    ProtoWriter.EndSubItem(token, writer);

                }
            }

            // Re-emits any unknown fields that an earlier Read stored on obj. This lets field
            // numbers this code does not handle survive a read-then-write round trip.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads fields until ReadFieldHeader returns 0, which marks the end of the input or of the
        /// enclosing sub-item. obj is either an existing instance to merge into or null. The result
        /// is never null, because an instance is created on the first field or, for an empty
        /// message, after the loop.
        /// </summary>
        private static Lorsalio.Server.UpdatePlayerStats Read(Lorsalio.Server.UpdatePlayerStats obj, ProtoReader reader) {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) {

                switch(field) {          
 
                    case 1:
                        // Creates the instance only once a field is present. NoteObject registers
                        // it with the reader right away, before any nested content for it is read.
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpdatePlayerStats();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        string playerId = reader.ReadString();
                        // If field 1 appears more than once, each read overwrites the previous
                        // value, so the last occurrence wins.
                        if(playerId != null) obj.playerId = playerId;
                        break;

                    case 2:
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpdatePlayerStats();
                            ProtoReader.NoteObject(obj, reader);
                        }

                        System.Collections.Generic.List<Lorsalio.Server.PlayerStat> playerStats = obj.playerStats;
                        // When the target has no list yet, a new one is created here to collect
                        // the elements.
                        if (playerStats == null) {

                            playerStats = new System.Collections.Generic.List<Lorsalio.Server.PlayerStat>();
                        }
                            
                        // Remembers the current field number so the do/while can keep consuming
                        // adjacent records with the same number. TryReadFieldHeader advances only
                        // when the next header matches; otherwise that header is left for the
                        // outer loop.
                        int listField = reader.FieldNumber;
                        do {
                            System.Collections.Generic.List<Lorsalio.Server.PlayerStat> vals = playerStats;
                            SubItemToken listToken = ProtoReader.StartSubItem(reader);                            
                            // Each element is read starting from null inside its own sub-item, so
                            // one PlayerStat never merges into another.
                            Lorsalio.Server.PlayerStat val = Read((Lorsalio.Server.PlayerStat)null, reader);
                            ProtoReader.EndSubItem(listToken, reader);
                            vals.Add(val);

                        } while (reader.TryReadFieldHeader(listField));

                        break;

                    default:
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpdatePlayerStats();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // Unknown field numbers are copied into obj's extension data instead of
                        // being dropped, which pairs with AppendExtensionData in Write.
                        reader.AppendExtensionData(obj);
                        break;
                }

            }
            // Zero fields, as in an empty input, still produce a new, registered instance when the
            // caller passed null.
            if(obj == null) {

                obj = new Lorsalio.Server.UpdatePlayerStats();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Uses the same repeated-sub-message layout as playerStats, but quests are on field 1 and
        /// there is no scalar field.
        /// </summary>
        private static void Write(Lorsalio.Server.UpdateQuestState obj, ProtoWriter writer) {

            if (obj.GetType() != typeof(Lorsalio.Server.UpdateQuestState)) ThrowUnexpectedSubtype(typeof(Lorsalio.Server.UpdateQuestState), obj.GetType());

            // quests
            System.Collections.Generic.List<Lorsalio.Server.Quest> quests = obj.quests;
            if(quests != null) {
                    System.Collections.Generic.List<Lorsalio.Server.Quest> vals = quests;
                foreach (Lorsalio.Server.Quest val in vals)
                {
                    // The Quest list is written one record per element with repeated field-1
                    // headers; a null or empty list produces no bytes apart from extension data.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(val, writer);
                    Write(val, writer);
                    ProtoWriter.EndSubItem(token, writer);

                }
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Field 1 carries repeated Quest sub-messages; every other field number goes to extension
        /// data.
        /// </summary>
        private static Lorsalio.Server.UpdateQuestState Read(Lorsalio.Server.UpdateQuestState obj, ProtoReader reader) {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) {

                switch(field) {          
 
                    case 1:
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpdateQuestState();
                            ProtoReader.NoteObject(obj, reader);
                        }

                        System.Collections.Generic.List<Lorsalio.Server.Quest> quests = obj.quests;
                        if (quests == null) {

                            quests = new System.Collections.Generic.List<Lorsalio.Server.Quest>();
                        }
                            
                        // Keeps field 1 so that a run of consecutive Quest records is read in this
                        // inner loop, without going back through the switch for each one.
                        int listField = reader.FieldNumber;
                        do {
                            System.Collections.Generic.List<Lorsalio.Server.Quest> vals = quests;
                            SubItemToken listToken = ProtoReader.StartSubItem(reader);                            
                            Lorsalio.Server.Quest val = Read((Lorsalio.Server.Quest)null, reader);
                            ProtoReader.EndSubItem(listToken, reader);
                            vals.Add(val);

                        } while (reader.TryReadFieldHeader(listField));

                        break;

                    default:
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpdateQuestState();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }

            }
            if(obj == null) {

                obj = new Lorsalio.Server.UpdateQuestState();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes the squads list on field 1, followed by the reset flag on field 2.
        /// </summary>
        private static void Write(Lorsalio.Server.UpdateSquadStates obj, ProtoWriter writer) {

            if (obj.GetType() != typeof(Lorsalio.Server.UpdateSquadStates)) ThrowUnexpectedSubtype(typeof(Lorsalio.Server.UpdateSquadStates), obj.GetType());

            // squads
            System.Collections.Generic.List<Lorsalio.Server.Squad> squads = obj.squads;
            if(squads != null) {
                    System.Collections.Generic.List<Lorsalio.Server.Squad> vals = squads;
                foreach (Lorsalio.Server.Squad val in vals)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(val, writer);
                    Write(val, writer);
                    ProtoWriter.EndSubItem(token, writer);

                }
            }

            // reset
            bool reset = obj.reset;
            // reset is written only when true, since false is the protobuf default. A new instance
            // read from such data therefore gets false. Merging into an existing instance whose
            // reset is already true keeps it true, because no field 2 arrives to clear it.
            if(reset) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(reset, writer);

            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static Lorsalio.Server.UpdateSquadStates Read(Lorsalio.Server.UpdateSquadStates obj, ProtoReader reader) {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) {

                switch(field) {          
 
                    case 1:
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpdateSquadStates();
                            ProtoReader.NoteObject(obj, reader);
                        }

                        System.Collections.Generic.List<Lorsalio.Server.Squad> squads = obj.squads;
                        if (squads == null) {

                            squads = new System.Collections.Generic.List<Lorsalio.Server.Squad>();
                        }
                            
                        // Same run-reading pattern as the other lists: consecutive field-1 headers
                        // are consumed here one Squad at a time.
                        int listField = reader.FieldNumber;
                        do {
                            System.Collections.Generic.List<Lorsalio.Server.Squad> vals = squads;
                            SubItemToken listToken = ProtoReader.StartSubItem(reader);                            
                            Lorsalio.Server.Squad val = Read((Lorsalio.Server.Squad)null, reader);
                            ProtoReader.EndSubItem(listToken, reader);
                            vals.Add(val);

                        } while (reader.TryReadFieldHeader(listField));

                        break;

                    case 2:
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpdateSquadStates();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // ReadBoolean decodes the varint, and the result is assigned directly;
                        // unlike the reference fields, there is no null case to guard.
                        bool reset = reader.ReadBoolean();
                        obj.reset = reset;
                        break;

                    default:
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpdateSquadStates();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }

            }
            if(obj == null) {

                obj = new Lorsalio.Server.UpdateSquadStates();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes updated bundle definitions as sub-messages on field 1 and removed bundle ids as
        /// integers on field 2.
        /// </summary>
        private static void Write(Lorsalio.Server.UpdateStoreBundles obj, ProtoWriter writer) {

            if (obj.GetType() != typeof(Lorsalio.Server.UpdateStoreBundles)) ThrowUnexpectedSubtype(typeof(Lorsalio.Server.UpdateStoreBundles), obj.GetType());

            // storeBundlesUpdated
            System.Collections.Generic.List<Lorsalio.Server.StoreBundleDefinition> bundlesUpdated = obj.storeBundlesUpdated;
            if(bundlesUpdated != null) {
                    System.Collections.Generic.List<Lorsalio.Server.StoreBundleDefinition> vals = bundlesUpdated;
                foreach (Lorsalio.Server.StoreBundleDefinition val in vals)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(val, writer);
                    Write(val, writer);
                    ProtoWriter.EndSubItem(token, writer);

                }
            }

            // storeBundlesRemoved
            System.Collections.Generic.List<int> bundlesRemoved = obj.storeBundlesRemoved;
            if(bundlesRemoved != null) {
                    System.Collections.Generic.List<int> vals = bundlesRemoved;
                foreach (int val in vals)
                {
                    // Each removed id is a separate field-2 record in SignedVariant (zigzag)
                    // encoding rather than one packed block. Zigzag maps -1 to 1, 1 to 2 and -2 to
                    // 3, so small values of either sign stay one byte. Read accepts both this form
                    // and the packed form.
                    ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
                    ProtoWriter.WriteInt32(val, writer);

                }
            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static Lorsalio.Server.UpdateStoreBundles Read(Lorsalio.Server.UpdateStoreBundles obj, ProtoReader reader) {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) {

                switch(field) {          
 
                    case 1:
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpdateStoreBundles();
                            ProtoReader.NoteObject(obj, reader);
                        }

                        // Field 1 is handled like the other message lists: one
                        // StoreBundleDefinition per length-delimited record.
                        System.Collections.Generic.List<Lorsalio.Server.StoreBundleDefinition> bundlesUpdated = obj.storeBundlesUpdated;
                        if (bundlesUpdated == null) {

                            bundlesUpdated = new System.Collections.Generic.List<Lorsalio.Server.StoreBundleDefinition>();
                        }
                            
                        // Declared in this case section but also used by case 2 below; in C# all
                        // switch sections share one scope.
                        int listField = reader.FieldNumber;
                        do {
                            System.Collections.Generic.List<Lorsalio.Server.StoreBundleDefinition> vals = bundlesUpdated;
                            SubItemToken listToken = ProtoReader.StartSubItem(reader);                            
                            Lorsalio.Server.StoreBundleDefinition val = Read((Lorsalio.Server.StoreBundleDefinition)null, reader);
                            ProtoReader.EndSubItem(listToken, reader);
                            vals.Add(val);

                        } while (reader.TryReadFieldHeader(listField));

                        break;

                    case 2:
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpdateStoreBundles();
                            ProtoReader.NoteObject(obj, reader);
                        }

                        System.Collections.Generic.List<int> bundlesRemoved = obj.storeBundlesRemoved;
                        if (bundlesRemoved == null) {

                            bundlesRemoved = new System.Collections.Generic.List<int>();
                        }
                        // Field 2 can arrive in two shapes. If the wire type is anything but
                        // String, each int has its own header and is read in the do/while. A
                        // String wire type means the values are packed into one length-delimited
                        // block.
                        if (reader.WireType != WireType.String) {

                            
                        // Reuses the variable from the case-1 section; it is assigned here before
                        // any use on this path.
                        listField = reader.FieldNumber;
                        do { 

                            System.Collections.Generic.List<int> vals = bundlesRemoved;
                            // Hint makes the reader decode the varint as zigzag, so the values
                            // come back the same way Write encodes them.
                            reader.Hint(WireType.SignedVariant);
                            vals.Add(reader.ReadInt32());

                        } while (reader.TryReadFieldHeader(listField));
                        }

                        else {

                            // Opens the packed block so the loop below reads only that block's
                            // bytes.
                            SubItemToken token = ProtoReader.StartSubItem(reader);                            
                            // HasSubValue stays true while bytes remain in the packed block. Three
                            // packed ids give three iterations, and EndSubItem then returns the
                            // reader to the enclosing message.
                            while (ProtoReader.HasSubValue(WireType.SignedVariant, reader)) {

                                System.Collections.Generic.List<int> vals = bundlesRemoved;
                                reader.Hint(WireType.SignedVariant);
                                vals.Add(reader.ReadInt32());

                            }
                            ProtoReader.EndSubItem(token, reader);
                        }
                        break;

                    default:
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpdateStoreBundles();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }

            }
            if(obj == null) {

                obj = new Lorsalio.Server.UpdateStoreBundles();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes one optional nested message on field 1; a null tileSquadData leaves the field
        /// out.
        /// </summary>
        private static void Write(Lorsalio.Server.UpdateTileSquadDataForOwnedTiles obj, ProtoWriter writer) {

            if (obj.GetType() != typeof(Lorsalio.Server.UpdateTileSquadDataForOwnedTiles)) ThrowUnexpectedSubtype(typeof(Lorsalio.Server.UpdateTileSquadDataForOwnedTiles), obj.GetType());

            // tileSquadData
            Lorsalio.Server.TileSquadDataForOwnedTiles tileSquadData = obj.tileSquadData;
            if(tileSquadData != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // The nested message is framed like list elements, inside a length-delimited
                // sub-item.
                SubItemToken token = ProtoWriter.StartSubItem(tileSquadData, writer);
                Write(tileSquadData, writer);
                ProtoWriter.EndSubItem(token, writer);

            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static Lorsalio.Server.UpdateTileSquadDataForOwnedTiles Read(Lorsalio.Server.UpdateTileSquadDataForOwnedTiles obj, ProtoReader reader) {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) {

                switch(field) {          
 
                    case 1:
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpdateTileSquadDataForOwnedTiles();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // Passes the current tileSquadData to the nested Read so the new data is
                        // merged into it rather than replacing it. Values missing from the
                        // incoming bytes keep what the existing object held.
                        Lorsalio.Server.TileSquadDataForOwnedTiles existing = obj.tileSquadData;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        Lorsalio.Server.TileSquadDataForOwnedTiles tileSquadData = Read(existing, reader);
                        ProtoReader.EndSubItem(token, reader);
                        // The check keeps a null result from overwriting the value already stored
                        // on obj.
                        if (tileSquadData != null) obj.tileSquadData = tileSquadData;
                        break;

                    default:
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpdateTileSquadDataForOwnedTiles();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }

            }
            if(obj == null) {

                obj = new Lorsalio.Server.UpdateTileSquadDataForOwnedTiles();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Uses the same single nested-message layout as above, with vipState on field 1.
        /// </summary>
        private static void Write(Lorsalio.Server.UpdateVipState obj, ProtoWriter writer) {

            if (obj.GetType() != typeof(Lorsalio.Server.UpdateVipState)) ThrowUnexpectedSubtype(typeof(Lorsalio.Server.UpdateVipState), obj.GetType());

            // vipState
            Lorsalio.Server.VipState vipState = obj.vipState;
            if(vipState != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(vipState, writer);
                Write(vipState, writer);
                ProtoWriter.EndSubItem(token, writer);

            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static Lorsalio.Server.UpdateVipState Read(Lorsalio.Server.UpdateVipState obj, ProtoReader reader) {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) {

                switch(field) {          
 
                    case 1:
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpdateVipState();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // As with tileSquadData, an existing vipState is handed to the nested
                        // Read, so repeated field-1 records merge into one object.
                        Lorsalio.Server.VipState existing = obj.vipState;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        Lorsalio.Server.VipState vipState = Read(existing, reader);
                        ProtoReader.EndSubItem(token, reader);
                        // Only a non-null result replaces the stored vipState.
                        if (vipState != null) obj.vipState = vipState;
                        break;

                    default:
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpdateVipState();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }

            }
            if(obj == null) {

                obj = new Lorsalio.Server.UpdateVipState();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes three optional strings on fields 1 to 3, each only when non-null.
        /// </summary>
        private static void Write(Lorsalio.Server.UpgradeAccount obj, ProtoWriter writer) {

            if (obj.GetType() != typeof(Lorsalio.Server.UpgradeAccount)) ThrowUnexpectedSubtype(typeof(Lorsalio.Server.UpgradeAccount), obj.GetType());

            // email
            string email = obj.email;
            if(email != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                 ProtoWriter.WriteString(email, writer);

            }

            // password
            string password = obj.password;
            // password is written as an ordinary length-delimited UTF-8 string, in the same way as
            // email and username.
            if(password != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                 ProtoWriter.WriteString(password, writer);

            }

            // username
            string username = obj.username;
            if(username != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                 ProtoWriter.WriteString(username, writer);

            }

            ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Fields 1 to 3 are read independently in any order. A field that is absent leaves the
        /// matching property unchanged on a merged instance, or at its default on a new one.
        /// </summary>
        private static Lorsalio.Server.UpgradeAccount Read(Lorsalio.Server.UpgradeAccount obj, ProtoReader reader) {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) {

                switch(field) {          
 
                    case 1:
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpgradeAccount();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        string email = reader.ReadString();
                        if(email != null) obj.email = email;
                        break;

                    case 2:
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpgradeAccount();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        string password = reader.ReadString();
                        if(password != null) obj.password = password;
                        break;

                    case 3:
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpgradeAccount();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        string username = reader.ReadString();
                        if(username != null) obj.username = username;
                        break;

                    default:
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpgradeAccount();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }

            }
            if(obj == null) {

                obj = new Lorsalio.Server.UpgradeAccount();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes status on field 1.
        /// </summary>
        private static void Write(Lorsalio.Server.UpgradeAccountStatus obj, ProtoWriter writer) {

            if (obj.GetType() != typeof(Lorsalio.Server.UpgradeAccountStatus)) ThrowUnexpectedSubtype(typeof(Lorsalio.Server.UpgradeAccountStatus), obj.GetType());

            // status
            int status = obj.status;
            // Unlike the optional fields elsewhere, status is written even when 0. A zero status
            // is emitted as the two bytes 0x08 0x00 (field 1, varint wire type, value 0).
            ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(status, writer);

            ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static Lorsalio.Server.UpgradeAccountStatus Read(Lorsalio.Server.UpgradeAccountStatus obj, ProtoReader reader) {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) {

                switch(field) {          
 
                    case 1:
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpgradeAccountStatus();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // Hint makes the reader zigzag-decode the value to match the SignedVariant
                        // used by Write.
                        reader.Hint(WireType.SignedVariant);
                        int status = reader.ReadInt32();
                        obj.status = status;
                        break;

                    default:
                        if(obj == null) {

                            obj = new Lorsalio.Server.UpgradeAccountStatus();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }

            }
            if(obj == null) {

                obj = new Lorsalio.Server.UpgradeAccountStatus();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes an optional Coord on field 1 and a teleportType on field 2. teleportType is
        /// always written and zigzag-encoded.
        /// </summary>
        private static void Write(Lorsalio.Server.ValidateTeleportRequest obj, ProtoWriter writer) {

            if (obj.GetType() != typeof(Lorsalio.Server.ValidateTeleportRequest)) ThrowUnexpectedSubtype(typeof(Lorsalio.Server.ValidateTeleportRequest), obj.GetType());

            // toLocation
            Lorsalio.Server.Coord toLocation = obj.toLocation;
            if(toLocation != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(toLocation, writer);
                Write(toLocation, writer);
                ProtoWriter.EndSubItem(token, writer);

            }

            // teleportType
            int teleportType = obj.teleportType;
            // teleportType has no default check, so 0 is emitted explicitly, just like nonzero
            // values.
            ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(teleportType, writer);

            ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static Lorsalio.Server.ValidateTeleportRequest Read(Lorsalio.Server.ValidateTeleportRequest obj, ProtoReader reader) {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) {

                switch(field) {          
 
                    case 1:
                        if(obj == null) {

                            obj = new Lorsalio.Server.ValidateTeleportRequest();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // The existing toLocation, if any, is passed down so the nested Coord Read
                        // merges into it.
                        Lorsalio.Server.Coord existing = obj.toLocation;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        Lorsalio.Server.Coord toLocation = Read(existing, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (toLocation != null) obj.toLocation = toLocation;
                        break;

                    case 2:
                        if(obj == null) {

                            obj = new Lorsalio.Server.ValidateTeleportRequest();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // Without this hint a negative teleportType written as zigzag would be
                        // read back as a different number; with it, zigzag 1 decodes to -1.
                        reader.Hint(WireType.SignedVariant);
                        int teleportType = reader.ReadInt32();
                        obj.teleportType = teleportType;
                        break;

                    default:
                        if(obj == null) {

                            obj = new Lorsalio.Server.ValidateTeleportRequest();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }

            }
            if(obj == null) {

                obj = new Lorsalio.Server.ValidateTeleportRequest();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
        /// <summary>
        /// Writes toLocation and teleportType on the same field numbers as ValidateTeleportRequest.
        /// It then adds isValid on field 3, the validation reasons on field 4 and isPreValidation
        /// on field 5.
        /// </summary>
        private static void Write(Lorsalio.Server.ValidateTeleportResponse obj, ProtoWriter writer) {

            if (obj.GetType() != typeof(Lorsalio.Server.ValidateTeleportResponse)) ThrowUnexpectedSubtype(typeof(Lorsalio.Server.ValidateTeleportResponse), obj.GetType());

            // toLocation
            Lorsalio.Server.Coord toLocation = obj.toLocation;
            if(toLocation != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(toLocation, writer);
                Write(toLocation, writer);
                ProtoWriter.EndSubItem(token, writer);

            }

            // teleportType
            int teleportType = obj.teleportType;
            ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, writer);
            ProtoWriter.WriteInt32(teleportType, writer);

            // isValid
            bool isValid = obj.isValid;
            // isValid is written even when false, so the response always states the result
            // explicitly. A false value costs two bytes, 0x18 0x00 (field 3, varint wire type).
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isValid, writer);

            // validationList
            System.Collections.Generic.List<Lorsalio.Server.ValidationReason> validationList = obj.validationList;
            if(validationList != null) {
                    System.Collections.Generic.List<Lorsalio.Server.ValidationReason> vals = validationList;
                // Each ValidationReason is its own field-4 sub-message record; a null or empty
                // list adds nothing.
                foreach (Lorsalio.Server.ValidationReason val in vals)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(val, writer);
                    Write(val, writer);
                    ProtoWriter.EndSubItem(token, writer);

                }
            }

            // isPreValidation
            bool isPreValidation = obj.isPreValidation;
            // isPreValidation is written only when true, so false and absent look the same on the
            // wire.
            if(isPreValidation) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(isPreValidation, writer);

            }

            // Any unknown fields carried on obj are written last, after all known fields.
            ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
