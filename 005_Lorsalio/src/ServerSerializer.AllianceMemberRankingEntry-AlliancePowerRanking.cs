#pragma warning disable CS0108, CS1591, CS3021, IDE0079, IDE1006, RCS1036, RCS1057, RCS1085, RCS1192
using pb = global::ProtoBuf;
namespace Lorsalio
{
    public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
    {
        private static global::Lorsalio.Server.AllianceMemberRankingEntry Read(global::Lorsalio.Server.AllianceMemberRankingEntry __pb__this, global::ProtoBuf.ProtoReader __pb__reader)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends
            // the loop. Field numbers are the wire contract and must not be renumbered.
            while ((num = __pb__reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // Every case repeats this lazy creation because fields may come in any
                        // order, so no single case can be relied on to run first.
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMemberRankingEntry(), __pb__reader);
                        // rank and rankTotal are read as Int32. This must match the writer's
                        // Variant encoding of these fields.
                        __pb__this.rank = (int)__pb__reader.ReadInt32();
                        continue;
                    case 2:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMemberRankingEntry(), __pb__reader);
                        var playerId = __pb__reader.ReadString();
                        // ReadString is not expected to give null for a field that is present. The
                        // guard only makes sure an existing value is never cleared to null by a
                        // read.
                        if (playerId != null) __pb__this.playerId = playerId;
                        continue;
                    case 3:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMemberRankingEntry(), __pb__reader);
                        var playerName = __pb__reader.ReadString();
                        if (playerName != null) __pb__this.playerName = playerName;
                        continue;
                    case 4:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMemberRankingEntry(), __pb__reader);
                        __pb__this.playerOnline = (bool)__pb__reader.ReadBoolean();
                        continue;
                    case 5:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMemberRankingEntry(), __pb__reader);
                        // The current value is passed into Read, so a repeated field 5 merges into
                        // the existing object rather than replacing it. A null result leaves the
                        // property as it was.
                        var power = __pb__this.power;
                        var tokenPower = pb::ProtoReader.StartSubItem(__pb__reader);
                        var serializerPower = Read(power, __pb__reader);
                        pb::ProtoReader.EndSubItem(tokenPower, __pb__reader);
                        if (serializerPower != null) __pb__this.power = serializerPower;
                        continue;
                    case 6:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMemberRankingEntry(), __pb__reader);
                        // The points fields are 64-bit on the wire. A value read as Int64 is
                        // stored without narrowing.
                        __pb__this.pointsWar = (long)__pb__reader.ReadInt64();
                        continue;
                    case 7:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMemberRankingEntry(), __pb__reader);
                        __pb__this.pointsConquest = (long)__pb__reader.ReadInt64();
                        continue;
                    case 8:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMemberRankingEntry(), __pb__reader);
                        __pb__this.pointsSupport = (long)__pb__reader.ReadInt64();
                        continue;
                    case 9:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMemberRankingEntry(), __pb__reader);
                        __pb__this.rankTotal = (int)__pb__reader.ReadInt32();
                        continue;
                    default:
                        {
                            if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMemberRankingEntry(), __pb__reader);
                            // Field numbers not handled above are kept as extension data instead
                            // of being dropped, so data from a newer sender is not lost when the
                            // message is written again.
                            __pb__reader.AppendExtensionData(__pb__this);
                            continue;
                        }
                }
            }
            // The instance is created lazily on the first field, but also here, so an empty
            // message of zero length still returns an object and never null. NoteObject registers
            // the new instance with the reader before any field is set.
            if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMemberRankingEntry(), __pb__reader);
            return __pb__this;
        }
        private static void Write(global::Lorsalio.Server.AllianceMemberRequestDefinition __pb__this, pb::ProtoWriter __pb__writer)
        {
            // Only the exact declared type is accepted. A derived instance throws here, because
            // this model writes no subtype information and the reader could only rebuild the base
            // type.
            if (__pb__this.GetType() != typeof(global::Lorsalio.Server.AllianceMemberRequestDefinition))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AllianceMemberRequestDefinition), __pb__this.GetType());
            }
            #pragma warning disable CS0612
            // A null player writes nothing for field 1. On read the property then keeps whatever
            // the target already held, or its default for a new instance.
            if (__pb__this.player != null)
            {
                // A nested message is written as a length-delimited field. StartSubItem and
                // EndSubItem must always be paired around the inner Write so the length prefix
                // matches the bytes written.
                pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, __pb__writer);
                var tokenplayer = pb::ProtoWriter.StartSubItem(__pb__this.player, __pb__writer);
                Write(__pb__this.player, __pb__writer);
                pb::ProtoWriter.EndSubItem(tokenplayer, __pb__writer);
            }
            // memberLevel is always written, even when it is 0. As a plain Variant, a negative
            // level costs ten bytes on the wire.
            pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, __pb__writer);
            pb::ProtoWriter.WriteInt32(__pb__this.memberLevel, __pb__writer);
            // Both null and empty text are skipped, so a reader cannot tell "" apart from an
            // absent field. It sees whatever default the target holds.
            if (__pb__this.requestText != null && __pb__this.requestText != "")
            {
                pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.String, __pb__writer);
                pb::ProtoWriter.WriteString(__pb__this.requestText, __pb__writer);
            }
            // A zero time and a false invitation are left out, so on read they stay at the
            // target's current value instead of being reset.
            if (__pb__this.timeOfRequest != default(long))
            {
                pb::ProtoWriter.WriteFieldHeader(4, pb::WireType.Variant, __pb__writer);
                pb::ProtoWriter.WriteInt64(__pb__this.timeOfRequest, __pb__writer);
            }
            if (__pb__this.invitation != default(bool))
            {
                pb::ProtoWriter.WriteFieldHeader(5, pb::WireType.Variant, __pb__writer);
                pb::ProtoWriter.WriteBoolean(__pb__this.invitation, __pb__writer);
            }
            if (__pb__this.invitedById != null && __pb__this.invitedById != "")
            {
                pb::ProtoWriter.WriteFieldHeader(6, pb::WireType.String, __pb__writer);
                pb::ProtoWriter.WriteString(__pb__this.invitedById, __pb__writer);
            }
            if (__pb__this.invitedByName != null && __pb__this.invitedByName != "")
            {
                pb::ProtoWriter.WriteFieldHeader(7, pb::WireType.String, __pb__writer);
                pb::ProtoWriter.WriteString(__pb__this.invitedByName, __pb__writer);
            }
            #pragma warning restore CS0612
            // Unknown fields kept from an earlier read are written back last, after all known
            // fields, so they survive a read-then-write round trip.
            pb::ProtoWriter.AppendExtensionData(__pb__this, __pb__writer);
        }
        private static global::Lorsalio.Server.AllianceMemberRequestDefinition Read(global::Lorsalio.Server.AllianceMemberRequestDefinition __pb__this, global::ProtoBuf.ProtoReader __pb__reader)
        {
            int num;
            while ((num = __pb__reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMemberRequestDefinition(), __pb__reader);
                        var player = __pb__this.player;
                        var tokenplayer = pb::ProtoReader.StartSubItem(__pb__reader);
                        var serializerplayer = Read(player, __pb__reader);
                        pb::ProtoReader.EndSubItem(tokenplayer, __pb__reader);
                        if (serializerplayer != null) __pb__this.player = serializerplayer;
                        continue;
                    case 2:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMemberRequestDefinition(), __pb__reader);
                        __pb__this.memberLevel = (int)__pb__reader.ReadInt32();
                        continue;
                    case 3:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMemberRequestDefinition(), __pb__reader);
                        var requestText = __pb__reader.ReadString();
                        if (requestText != null) __pb__this.requestText = requestText;
                        continue;
                    case 4:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMemberRequestDefinition(), __pb__reader);
                        __pb__this.timeOfRequest = (long)__pb__reader.ReadInt64();
                        continue;
                    case 5:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMemberRequestDefinition(), __pb__reader);
                        __pb__this.invitation = (bool)__pb__reader.ReadBoolean();
                        continue;
                    case 6:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMemberRequestDefinition(), __pb__reader);
                        var invitedById = __pb__reader.ReadString();
                        if (invitedById != null) __pb__this.invitedById = invitedById;
                        continue;
                    case 7:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMemberRequestDefinition(), __pb__reader);
                        var invitedByName = __pb__reader.ReadString();
                        if (invitedByName != null) __pb__this.invitedByName = invitedByName;
                        continue;
                    default:
                        {
                            if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMemberRequestDefinition(), __pb__reader);
                            __pb__reader.AppendExtensionData(__pb__this);
                            continue;
                        }
                }
            }
            if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMemberRequestDefinition(), __pb__reader);
            return __pb__this;
        }
        private static void Write(global::Lorsalio.Server.AllianceMergeRequestDefinition __pb__this, pb::ProtoWriter __pb__writer)
        {
            // Same exact-type rule as the other writers: a subclass instance throws instead of
            // being written as its base.
            if (__pb__this.GetType() != typeof(global::Lorsalio.Server.AllianceMergeRequestDefinition))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AllianceMergeRequestDefinition), __pb__this.GetType());
            }
            #pragma warning disable CS0612
            // A null alliance omits field 1 entirely. The other side then has no alliance unless
            // its target already had one.
            if (__pb__this.alliance != null)
            {
                pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, __pb__writer);
                var tokenalliance = pb::ProtoWriter.StartSubItem(__pb__this.alliance, __pb__writer);
                Write(__pb__this.alliance, __pb__writer);
                pb::ProtoWriter.EndSubItem(tokenalliance, __pb__writer);
            }
            // The request time is always written for a merge request, even when it is 0. That is
            // unlike the member request, which skips a zero time.
            pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, __pb__writer);
            pb::ProtoWriter.WriteInt64(__pb__this.timeOfRequest, __pb__writer);
            #pragma warning restore CS0612
            pb::ProtoWriter.AppendExtensionData(__pb__this, __pb__writer);
        }
        private static global::Lorsalio.Server.AllianceMergeRequestDefinition Read(global::Lorsalio.Server.AllianceMergeRequestDefinition __pb__this, global::ProtoBuf.ProtoReader __pb__reader)
        {
            int num;
            while ((num = __pb__reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMergeRequestDefinition(), __pb__reader);
                        var alliance = __pb__this.alliance;
                        var tokenalliance = pb::ProtoReader.StartSubItem(__pb__reader);
                        var serializeralliance = Read(alliance, __pb__reader);
                        pb::ProtoReader.EndSubItem(tokenalliance, __pb__reader);
                        if (serializeralliance != null) __pb__this.alliance = serializeralliance;
                        continue;
                    case 2:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMergeRequestDefinition(), __pb__reader);
                        __pb__this.timeOfRequest = (long)__pb__reader.ReadInt64();
                        continue;
                    default:
                        {
                            if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMergeRequestDefinition(), __pb__reader);
                            __pb__reader.AppendExtensionData(__pb__this);
                            continue;
                        }
                }
            }
            if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMergeRequestDefinition(), __pb__reader);
            return __pb__this;
        }
        private static void Write(global::Lorsalio.Server.AllianceMonumentUpdate __pb__this, pb::ProtoWriter __pb__writer)
        {
            if (__pb__this.GetType() != typeof(global::Lorsalio.Server.AllianceMonumentUpdate))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AllianceMonumentUpdate), __pb__this.GetType());
            }
            #pragma warning disable CS0612
            // Here only null strings are skipped. An empty monumentId or createdByPlayerId is
            // still written, as a zero-length field.
            if (__pb__this.monumentId != null)
            {
                pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, __pb__writer);
                pb::ProtoWriter.WriteString(__pb__this.monumentId, __pb__writer);
            }
            if (__pb__this.createdByPlayerId != null)
            {
                pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.String, __pb__writer);
                pb::ProtoWriter.WriteString(__pb__this.createdByPlayerId, __pb__writer);
            }
            if (__pb__this.location != null)
            {
                pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.String, __pb__writer);
                var tokenlocation = pb::ProtoWriter.StartSubItem(__pb__this.location, __pb__writer);
                Write(__pb__this.location, __pb__writer);
                pb::ProtoWriter.EndSubItem(tokenlocation, __pb__writer);
            }
            // A null list and an empty list both produce no field-4 entries, so the reader cannot
            // tell them apart.
            if (__pb__this.resourceTotals != null)
            {
                var __pb__currentCustomList = __pb__this.resourceTotals;
                // Each element gets its own field header and length prefix. The order of the list
                // is the order on the wire.
                for (int i = 0; i < __pb__currentCustomList.Count; i++)
                {
                    pb::ProtoWriter.WriteFieldHeader(4, pb::WireType.String, __pb__writer);
                    var tokenresourceTotals = pb::ProtoWriter.StartSubItem(__pb__currentCustomList[i], __pb__writer);
                    Write(__pb__currentCustomList[i], __pb__writer);
                    pb::ProtoWriter.EndSubItem(tokenresourceTotals, __pb__writer);
                }
            }
            // monumentState is the only field here sent as a zigzag-encoded SignedVariant, so
            // small negative states stay short: -1 becomes 1, 1 becomes 2, -2 becomes 3. The
            // reader must give the matching Hint before ReadInt32, or a negative value comes back
            // as a large positive one.
            pb::ProtoWriter.WriteFieldHeader(5, pb::WireType.SignedVariant, __pb__writer);
            pb::ProtoWriter.WriteInt32(__pb__this.monumentState, __pb__writer);
            // level, tokens and guardianSouls are always written, including zeros, as plain
            // Variants.
            pb::ProtoWriter.WriteFieldHeader(6, pb::WireType.Variant, __pb__writer);
            pb::ProtoWriter.WriteInt32(__pb__this.level, __pb__writer);
            pb::ProtoWriter.WriteFieldHeader(7, pb::WireType.Variant, __pb__writer);
            pb::ProtoWriter.WriteInt32(__pb__this.tokens, __pb__writer);
            pb::ProtoWriter.WriteFieldHeader(8, pb::WireType.Variant, __pb__writer);
            pb::ProtoWriter.WriteInt32(__pb__this.guardianSouls, __pb__writer);
            // teleporting is written as a nested message only when non-null.
            if (__pb__this.teleporting != null)
            {
                pb::ProtoWriter.WriteFieldHeader(9, pb::WireType.String, __pb__writer);
                var tokenteleporting = pb::ProtoWriter.StartSubItem(__pb__this.teleporting, __pb__writer);
                Write(__pb__this.teleporting, __pb__writer);
                pb::ProtoWriter.EndSubItem(tokenteleporting, __pb__writer);
            }
            #pragma warning restore CS0612
            pb::ProtoWriter.AppendExtensionData(__pb__this, __pb__writer);
        }
        private static global::Lorsalio.Server.AllianceMonumentUpdate Read(global::Lorsalio.Server.AllianceMonumentUpdate __pb__this, global::ProtoBuf.ProtoReader __pb__reader)
        {
            int num;
            while ((num = __pb__reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMonumentUpdate(), __pb__reader);
                        var monumentId = __pb__reader.ReadString();
                        if (monumentId != null) __pb__this.monumentId = monumentId;
                        continue;
                    case 2:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMonumentUpdate(), __pb__reader);
                        var createdByPlayerId = __pb__reader.ReadString();
                        if (createdByPlayerId != null) __pb__this.createdByPlayerId = createdByPlayerId;
                        continue;
                    case 3:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMonumentUpdate(), __pb__reader);
                        var location = __pb__this.location;
                        var tokenlocation = pb::ProtoReader.StartSubItem(__pb__reader);
                        var serializerlocation = Read(location, __pb__reader);
                        pb::ProtoReader.EndSubItem(tokenlocation, __pb__reader);
                        if (serializerlocation != null) __pb__this.location = serializerlocation;
                        continue;
                    case 4:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMonumentUpdate(), __pb__reader);
                        // A missing list is replaced by a new one so elements have somewhere to
                        // go. An existing list is appended to, not cleared.
                        var resourceTotalsList = __pb__this.resourceTotals;
                        if (resourceTotalsList == null)
                            resourceTotalsList = new global::System.Collections.Generic.List<global::Lorsalio.Server.ResourceAmount>();
                        // The field number is captured before the loop because TryReadFieldHeader
                        // compares against it to keep consuming consecutive elements.
                        int fieldNumberresourceTotalsList = __pb__reader.FieldNumber;
                        // A repeated message field arrives as one field-4 header per element. The
                        // do/while reads the first element under the header already consumed, then
                        // keeps going while the next header is also field 4. Elements split by
                        // other fields are picked up again by a later case 4.
                        do
                        {
                            var tokenresourceTotals = pb::ProtoReader.StartSubItem(__pb__reader);
                            // Each element is read into a fresh instance (null is passed), so list
                            // items never merge into one another. A zero-length element still
                            // yields a non-null object, because Read creates the instance after
                            // its loop.
                            var serializerresourceTotals = Read((global::Lorsalio.Server.ResourceAmount)null, __pb__reader);
                            pb::ProtoReader.EndSubItem(tokenresourceTotals, __pb__reader);
                            resourceTotalsList.Add(serializerresourceTotals);
                        }
                        while (__pb__reader.TryReadFieldHeader(fieldNumberresourceTotalsList));
                        continue;
                    case 5:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMonumentUpdate(), __pb__reader);
                        // This Hint has to match the SignedVariant header used when writing field
                        // 5. Without it the zigzag value is read as a plain varint, so a written
                        // -1 would read as 1.
                        __pb__reader.Hint(global::ProtoBuf.WireType.SignedVariant);
                        __pb__this.monumentState = (int)__pb__reader.ReadInt32();
                        continue;
                    case 6:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMonumentUpdate(), __pb__reader);
                        __pb__this.level = (int)__pb__reader.ReadInt32();
                        continue;
                    case 7:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMonumentUpdate(), __pb__reader);
                        __pb__this.tokens = (int)__pb__reader.ReadInt32();
                        continue;
                    case 8:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMonumentUpdate(), __pb__reader);
                        __pb__this.guardianSouls = (int)__pb__reader.ReadInt32();
                        continue;
                    case 9:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMonumentUpdate(), __pb__reader);
                        var teleporting = __pb__this.teleporting;
                        var tokenteleporting = pb::ProtoReader.StartSubItem(__pb__reader);
                        var serializerteleporting = Read(teleporting, __pb__reader);
                        pb::ProtoReader.EndSubItem(tokenteleporting, __pb__reader);
                        if (serializerteleporting != null) __pb__this.teleporting = serializerteleporting;
                        continue;
                    default:
                        {
                            if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMonumentUpdate(), __pb__reader);
                            __pb__reader.AppendExtensionData(__pb__this);
                            continue;
                        }
                }
            }
            if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AllianceMonumentUpdate(), __pb__reader);
            return __pb__this;
        }
        /// <summary>
        /// All three power totals are always written, so a zero total is sent explicitly and
        /// overwrites the target's value on read.
        /// </summary>
        private static void Write(global::Lorsalio.Server.AlliancePower __pb__this, pb::ProtoWriter __pb__writer)
        {
            if (__pb__this.GetType() != typeof(global::Lorsalio.Server.AlliancePower))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AlliancePower), __pb__this.GetType());
            }
            #pragma warning disable CS0612
            pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, __pb__writer);
            pb::ProtoWriter.WriteInt64(__pb__this.total, __pb__writer);
            pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, __pb__writer);
            pb::ProtoWriter.WriteInt64(__pb__this.dominion, __pb__writer);
            pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.Variant, __pb__writer);
            pb::ProtoWriter.WriteInt64(__pb__this.combined, __pb__writer);
            #pragma warning restore CS0612
            pb::ProtoWriter.AppendExtensionData(__pb__this, __pb__writer);
        }
        private static global::Lorsalio.Server.AlliancePower Read(global::Lorsalio.Server.AlliancePower __pb__this, global::ProtoBuf.ProtoReader __pb__reader)
        {
            int num;
            while ((num = __pb__reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AlliancePower(), __pb__reader);
                        // The totals are read as Int64 to match WriteInt64 above. A value written
                        // by an older 32-bit writer still fits.
                        __pb__this.total = (long)__pb__reader.ReadInt64();
                        continue;
                    case 2:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AlliancePower(), __pb__reader);
                        __pb__this.dominion = (long)__pb__reader.ReadInt64();
                        continue;
                    case 3:
                        if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AlliancePower(), __pb__reader);
                        __pb__this.combined = (long)__pb__reader.ReadInt64();
                        continue;
                    default:
                        {
                            if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AlliancePower(), __pb__reader);
                            __pb__reader.AppendExtensionData(__pb__this);
                            continue;
                        }
                }
            }
            if (__pb__this == null) pb::ProtoReader.NoteObject(__pb__this = new global::Lorsalio.Server.AlliancePower(), __pb__reader);
            return __pb__this;
        }
        private static void Write(global::Lorsalio.Server.AlliancePowerRanking __pb__this, pb::ProtoWriter __pb__writer)
        {
            if (__pb__this.GetType() != typeof(global::Lorsalio.Server.AlliancePowerRanking))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.AlliancePowerRanking), __pb__this.GetType());
            }
            #pragma warning disable CS0612
            // countTotal, rank and range fields are always written, so zero is a real value on the
            // wire rather than an absent field.
            pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, __pb__writer);
            pb::ProtoWriter.WriteInt32(__pb__this.countTotal, __pb__writer);
            // The specific alliance id is skipped only when null. An empty string is still sent.
            if (__pb__this.specificAllianceId != null)
            {
                pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.String, __pb__writer);
                pb::ProtoWriter.WriteString(__pb__this.specificAllianceId, __pb__writer);
            }
            // specificAllianceRank is written even when no specificAllianceId was sent, so a
            // reader has to look at the id, not the rank, to tell whether a specific alliance was
            // given.
            pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.Variant, __pb__writer);
            pb::ProtoWriter.WriteInt32(__pb__this.specificAllianceRank, __pb__writer);
            pb::ProtoWriter.WriteFieldHeader(4, pb::WireType.Variant, __pb__writer);
            pb::ProtoWriter.WriteInt32(__pb__this.rankStart, __pb__writer);
            pb::ProtoWriter.WriteFieldHeader(5, pb::WireType.Variant, __pb__writer);
            pb::ProtoWriter.WriteInt32(__pb__this.rankCount, __pb__writer);
            pb::ProtoWriter.WriteFieldHeader(6, pb::WireType.Variant, __pb__writer);
            pb::ProtoWriter.WriteInt32(__pb__this.sortCriterion, __pb__writer);
            // A null entries list writes no field 7, and neither does an empty list.
            if (__pb__this.entries != null)
            {
                var __pb__currentCustomList = __pb__this.entries;
                for (int i = 0; i < __pb__currentCustomList.Count; i++)
                {
                    // Entries keep the list order on the wire, which a reader will rebuild in the
                    // same order.
                    pb::ProtoWriter.WriteFieldHeader(7, pb::WireType.String, __pb__writer);
                    var tokenentries = pb::ProtoWriter.StartSubItem(__pb__currentCustomList[i], __pb__writer);
                    Write(__pb__currentCustomList[i], __pb__writer);
                    pb::ProtoWriter.EndSubItem(tokenentries, __pb__writer);
                }
            }
            // lastUpdated is written after the entries. Readers match fields by number, so this
            // position carries no meaning for decoding.
            pb::ProtoWriter.WriteFieldHeader(8, pb::WireType.Variant, __pb__writer);
            pb::ProtoWriter.WriteInt64(__pb__this.lastUpdated, __pb__writer);
            #pragma warning restore CS0612
            // Preserved unknown fields go last here too, after field 8.
            pb::ProtoWriter.AppendExtensionData(__pb__this, __pb__writer);
        }
    }
}

#pragma warning restore CS0108, CS1591, CS3021, IDE0079, IDE1006, RCS1036, RCS1057, RCS1085, RCS1192
