using System;
using Lorsalio.Server;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Lorsalio
{
    public sealed partial class ServerSerializer : TypeModel
    {
        /// <summary>
        /// This message type has no known fields, so every field read goes into extension data.
        /// </summary>
        private static global::Lorsalio.Server.RequestTileSquadDataForOwnedTiles Read(global::Lorsalio.Server.RequestTileSquadDataForOwnedTiles a, global::ProtoBuf.ProtoReader b)
        {
            int c;
            while ((c = b.ReadFieldHeader()) > 0)
            {
                if (a == null)
                    global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestTileSquadDataForOwnedTiles(), b);
                b.AppendExtensionData(a);
            }
            // An empty message still yields a new instance, never null, so callers can rely on a
            // non-null result.
            if (a == null)
                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestTileSquadDataForOwnedTiles(), b);
            return a;
        }

        private static void Write(Lorsalio.Server.RequestVipRewardsCollect a, global::ProtoBuf.ProtoWriter b)
        {
            // Only the exact type is accepted. A subclass would carry members this layout cannot
            // write, so it throws instead of silently dropping them.
            if (a.GetType() != typeof(global::Lorsalio.Server.RequestVipRewardsCollect))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestVipRewardsCollect), a.GetType());
            int c;
            {
                // This field is written even when it is zero, unlike the optional fields below. A
                // reader therefore always sees field 1 present.
                c = a.upToLevel;
                // SignedVariant means zigzag encoding, so small negatives stay short. For example,
                // -1 is sent as 1 and 1 is sent as 2. The reader must hint the same wire type.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, b);
                global::ProtoBuf.ProtoWriter.WriteInt32(c, b);
            }
            // Unknown fields kept from an earlier read are written last, after the known fields,
            // so they survive a read-then-write round trip.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        private static global::Lorsalio.Server.RequestVipRewardsCollect Read(global::Lorsalio.Server.RequestVipRewardsCollect a, global::ProtoBuf.ProtoReader b)
        {
            int c;
            // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the
            // loop.
            while ((c = b.ReadFieldHeader()) > 0)
            {
                switch (c)
                {
                    case 1:
                        {
                            // The instance is created lazily, on the first field, and registered
                            // through NoteObject before its fields are filled in.
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestVipRewardsCollect(), b);
                            // The Hint is needed to decode zigzag. Without it, -1 would read back
                            // as 1 and 1 as 2.
                            b.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int d;
                            d = b.ReadInt32();
                            a.upToLevel = d;
                        }
                        // `continue` goes to the next field header, while `break` in the default
                        // case only leaves the switch.
                        continue;
                    default:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestVipRewardsCollect(), b);
                            // An unrecognised field number is stored rather than skipped, so it
                            // can be written back unchanged.
                            b.AppendExtensionData(a);
                        }
                        break;
                }
            }
            if (a == null)
                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestVipRewardsCollect(), b);
            return a;
        }

        private static void Write(Lorsalio.Server.RequestVipTimeExtension a, global::ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(global::Lorsalio.Server.RequestVipTimeExtension))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestVipTimeExtension), a.GetType());
            global::Lorsalio.Server.VipTimeExtension c;
            {
                var oval = a.extension;
                // A null extension is left out entirely. On read it stays null unless field 1 is
                // present.
                if (oval != null)
                {
                    c = oval;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                    // StartSubItem and EndSubItem wrap the nested message in a length prefix. Each
                    // call must be paired with the token it returned.
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(c, b);
                        Write((Lorsalio.Server.VipTimeExtension)c, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        private static global::Lorsalio.Server.RequestVipTimeExtension Read(global::Lorsalio.Server.RequestVipTimeExtension a, global::ProtoBuf.ProtoReader b)
        {
            int c;
            while ((c = b.ReadFieldHeader()) > 0)
            {
                switch (c)
                {
                    case 1:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestVipTimeExtension(), b);
                            // The existing value is passed in, so a repeated field 1 merges into
                            // the current object instead of replacing it.
                            var oval = a.extension;
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(b);
                            var nval = Read(oval, b);
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, b);
                            Lorsalio.Server.VipTimeExtension newItem = (Lorsalio.Server.VipTimeExtension)nval;
                            // A null result leaves the previous value in place.
                            if (newItem != null) a.extension = newItem;
                        }
                        continue;
                    default:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestVipTimeExtension(), b);
                            b.AppendExtensionData(a);
                        }
                        break;
                }
            }
            if (a == null)
                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestVipTimeExtension(), b);
            return a;
        }

        private static void Write(Lorsalio.Server.RequestVipXpIncrease a, global::ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(global::Lorsalio.Server.RequestVipXpIncrease))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestVipXpIncrease), a.GetType());
            global::Lorsalio.Server.VipXpIncrease c;
            {
                // A null increase is omitted, matching the read side, which keeps whatever value
                // was already there.
                var oval = a.increase;
                if (oval != null)
                {
                    c = oval;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(c, b);
                        Write((Lorsalio.Server.VipXpIncrease)c, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        private static global::Lorsalio.Server.RequestVipXpIncrease Read(global::Lorsalio.Server.RequestVipXpIncrease a, global::ProtoBuf.ProtoReader b)
        {
            int c;
            while ((c = b.ReadFieldHeader()) > 0)
            {
                switch (c)
                {
                    case 1:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestVipXpIncrease(), b);
                            // The current value is handed to Read, so repeated occurrences of
                            // field 1 are merged together.
                            var oval = a.increase;
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(b);
                            var nval = Read(oval, b);
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, b);
                            Lorsalio.Server.VipXpIncrease newItem = (Lorsalio.Server.VipXpIncrease)nval;
                            if (newItem != null) a.increase = newItem;
                        }
                        continue;
                    default:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestVipXpIncrease(), b);
                            b.AppendExtensionData(a);
                        }
                        break;
                }
            }
            if (a == null)
                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.RequestVipXpIncrease(), b);
            return a;
        }

        private static void Write(Lorsalio.Server.ResearchCategoryDefinition a, global::ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(global::Lorsalio.Server.ResearchCategoryDefinition))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ResearchCategoryDefinition), a.GetType());
            int c;
            {
                c = a.type;
                // Zero is not written. A reader that finds field 1 absent leaves type at its
                // default of zero, so the round trip still holds.
                if (c != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
                    global::ProtoBuf.ProtoWriter.WriteInt32(c, b);
                }
            }
            {
                var lvalue = a.label;
                // A null list writes nothing, and an empty list also writes nothing. Both read
                // back as no entries.
                if (lvalue != null)
                {
                    var list = (global::System.Collections.Generic.List<global::Lorsalio.Server.Label>)lvalue;
                    foreach (Lorsalio.Server.Label loopItem in list)
                    {
                        // Each element gets its own header and length prefix, so the list is sent
                        // unpacked as repeated field 2.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(loopItem, b);
                        Write((Lorsalio.Server.Label)loopItem, b);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                    }
                }
            }
            int d;
            {
                d = a.sortOrder;
                // sortOrder uses zigzag (SignedVariant), so a small negative value takes one
                // byte on the wire.
                if (d != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, b);
                    global::ProtoBuf.ProtoWriter.WriteInt32(d, b);
                }
            }
            {
                var lvalue = a.image;
                if (lvalue != null)
                {
                    var list = (global::System.Collections.Generic.List<global::Lorsalio.Server.Image>)lvalue;
                    foreach (Lorsalio.Server.Image loopItem in list)
                    {
                        // Images are sent the same way as labels, one length-prefixed entry per
                        // element under field 4.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(loopItem, b);
                        Write((Lorsalio.Server.Image)loopItem, b);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                    }
                }
            }
            bool e;
            {
                e = a.heroResearch;
                // Only true is written. A missing field 5 reads back as false.
                if (e != default(bool))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(e, b);
                }
            }
            {
                var lvalue = a.prerequisites;
                if (lvalue != null)
                {
                    var list = (global::System.Collections.Generic.List<global::Lorsalio.Server.Prerequisite>)lvalue;
                    foreach (Lorsalio.Server.Prerequisite loopItem in list)
                    {
                        // Prerequisites are repeated under field 6, with each element
                        // length-prefixed.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, b);
                        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(loopItem, b);
                        Write((Lorsalio.Server.Prerequisite)loopItem, b);
                        global::ProtoBuf.ProtoWriter.EndSubItem(tok, b);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        private static global::Lorsalio.Server.ResearchCategoryDefinition Read(global::Lorsalio.Server.ResearchCategoryDefinition a, global::ProtoBuf.ProtoReader b)
        {
            int c;
            while ((c = b.ReadFieldHeader()) > 0)
            {
                switch (c)
                {
                    case 1:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResearchCategoryDefinition(), b);
                            // The reader must not hint SignedVariant here because the writer
                            // sends type as a plain varint.
                            b.Hint(global::ProtoBuf.WireType.Variant);
                            int d;
                            d = b.ReadInt32();
                            a.type = d;
                        }
                        continue;
                    case 2:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResearchCategoryDefinition(), b);
                            var lvalue = a.label;
                            if (lvalue == null)
                                lvalue = new global::System.Collections.Generic.List<global::Lorsalio.Server.Label>();
                            // The field number is captured so the loop below can keep reading
                            // while the next header repeats it.
                            var loopVariable = b.FieldNumber;
                            do
                            {
                                var list = (global::System.Collections.Generic.List<global::Lorsalio.Server.Label>)lvalue;
                                var tok = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                // Each element is read into a fresh object, not merged with any
                                // existing one, and then appended to the list.
                                var loopItem = Read(default(Lorsalio.Server.Label), b);
                                global::ProtoBuf.ProtoReader.EndSubItem(tok, b);
                                list.Add(loopItem);
                            } while (b.TryReadFieldHeader(loopVariable));
                        }
                        continue;
                    case 3:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResearchCategoryDefinition(), b);
                            // The zigzag hint matches the writer's SignedVariant. Without it
                            // sortOrder would be corrupted.
                            int d;
                            b.Hint(global::ProtoBuf.WireType.SignedVariant);
                            d = b.ReadInt32();
                            a.sortOrder = d;
                        }
                        continue;
                    case 4:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResearchCategoryDefinition(), b);
                            var lvalue = a.image;
                            if (lvalue == null)
                                lvalue = new global::System.Collections.Generic.List<global::Lorsalio.Server.Image>();
                            // Elements in a consecutive run of field 4 are all collected in a
                            // single pass of the loop.
                            var loopVariable = b.FieldNumber;
                            do
                            {
                                var list = (global::System.Collections.Generic.List<global::Lorsalio.Server.Image>)lvalue;
                                var tok = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                var loopItem = Read(default(Lorsalio.Server.Image), b);
                                global::ProtoBuf.ProtoReader.EndSubItem(tok, b);
                                list.Add(loopItem);
                            } while (b.TryReadFieldHeader(loopVariable));
                        }
                        continue;
                    case 5:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResearchCategoryDefinition(), b);
                            bool d;
                            // Any nonzero varint decodes as true.
                            d = b.ReadBoolean();
                            a.heroResearch = d;
                        }
                        continue;
                    case 6:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResearchCategoryDefinition(), b);
                            var lvalue = a.prerequisites;
                            if (lvalue == null)
                                lvalue = new global::System.Collections.Generic.List<global::Lorsalio.Server.Prerequisite>();
                            // A consecutive run of field 6 entries is read here as one batch.
                            var loopVariable = b.FieldNumber;
                            do
                            {
                                var list = (global::System.Collections.Generic.List<global::Lorsalio.Server.Prerequisite>)lvalue;
                                var tok = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                var loopItem = Read(default(Lorsalio.Server.Prerequisite), b);
                                global::ProtoBuf.ProtoReader.EndSubItem(tok, b);
                                list.Add(loopItem);
                            } while (b.TryReadFieldHeader(loopVariable));
                        }
                        continue;
                    default:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResearchCategoryDefinition(), b);
                            b.AppendExtensionData(a);
                        }
                        break;
                }
            }
            if (a == null)
                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResearchCategoryDefinition(), b);
            return a;
        }

        private static void Write(Lorsalio.Server.ResendVerification a, global::ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(global::Lorsalio.Server.ResendVerification))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ResendVerification), a.GetType());
            int c;
            {
                // resend is always written, zero included, in zigzag form under field 1.
                c = a.resend;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, b);
                global::ProtoBuf.ProtoWriter.WriteInt32(c, b);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        private static global::Lorsalio.Server.ResendVerification Read(global::Lorsalio.Server.ResendVerification a, global::ProtoBuf.ProtoReader b)
        {
            int c;
            while ((c = b.ReadFieldHeader()) > 0)
            {
                switch (c)
                {
                    case 1:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResendVerification(), b);
                            // This must match the writer's SignedVariant, or negative values would
                            // decode wrongly.
                            b.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int d;
                            d = b.ReadInt32();
                            a.resend = d;
                        }
                        continue;
                    default:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResendVerification(), b);
                            b.AppendExtensionData(a);
                        }
                        break;
                }
            }
            if (a == null)
                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResendVerification(), b);
            return a;
        }

        private static void Write(Lorsalio.Server.ResendVerificationStatus a, global::ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(global::Lorsalio.Server.ResendVerificationStatus))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ResendVerificationStatus), a.GetType());
            int c;
            {
                // status is always written, even when zero, so field 1 is always present on the
                // wire.
                c = a.status;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, b);
                global::ProtoBuf.ProtoWriter.WriteInt32(c, b);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        private static global::Lorsalio.Server.ResendVerificationStatus Read(global::Lorsalio.Server.ResendVerificationStatus a, global::ProtoBuf.ProtoReader b)
        {
            int c;
            while ((c = b.ReadFieldHeader()) > 0)
            {
                switch (c)
                {
                    case 1:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResendVerificationStatus(), b);
                            // The zigzag hint pairs with the writer's SignedVariant for status.
                            b.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int d;
                            d = b.ReadInt32();
                            a.status = d;
                        }
                        continue;
                    default:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResendVerificationStatus(), b);
                            b.AppendExtensionData(a);
                        }
                        break;
                }
            }
            if (a == null)
                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResendVerificationStatus(), b);
            return a;
        }

        private static void Write(Lorsalio.Server.ResetStatPoints a, global::ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(global::Lorsalio.Server.ResetStatPoints))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ResetStatPoints), a.GetType());
            string c;
            {
                c = a.cardId;
                // A null cardId is omitted. An empty string is still written, as a zero-length
                // field.
                if (c != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.ProtoWriter.WriteString(c, b);
                }
            }
            bool d;
            {
                d = a.spendPremium;
                // spendPremium is sent only when true.
                if (d != default(bool))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(d, b);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        private static global::Lorsalio.Server.ResetStatPoints Read(global::Lorsalio.Server.ResetStatPoints a, global::ProtoBuf.ProtoReader b)
        {
            int c;
            while ((c = b.ReadFieldHeader()) > 0)
            {
                switch (c)
                {
                    case 1:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResetStatPoints(), b);
                            string d;
                            d = b.ReadString();
                            // A null string does not overwrite cardId, so any value already
                            // present on a merged instance is kept.
                            if (d != null)
                                a.cardId = d;
                        }
                        continue;
                    case 2:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResetStatPoints(), b);
                            bool d;
                            d = b.ReadBoolean();
                            a.spendPremium = d;
                        }
                        continue;
                    default:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResetStatPoints(), b);
                            b.AppendExtensionData(a);
                        }
                        break;
                }
            }
            if (a == null)
                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResetStatPoints(), b);
            return a;
        }

        private static void Write(Lorsalio.Server.ResourceAmount a, global::ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(global::Lorsalio.Server.ResourceAmount))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ResourceAmount), a.GetType());
            int c;
            {
                c = a.type;
                // A type of zero is omitted and reads back as zero.
                if (c != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, b);
                    global::ProtoBuf.ProtoWriter.WriteInt32(c, b);
                }
            }
            long d;
            {
                d = a.amount;
                // amount uses a plain Variant, 64 bits wide. For example, 300 takes two bytes, and
                // any negative amount takes ten.
                if (d != default(long))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
                    // WriteInt64 is used because amount is a long. Reading it with ReadInt32 would
                    // fail or truncate values above the int range.
                    global::ProtoBuf.ProtoWriter.WriteInt64(d, b);
                }
            }
            int e;
            {
                e = a.level;
                // level is a plain Variant without zigzag, and it is omitted when zero.
                if (e != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
                    global::ProtoBuf.ProtoWriter.WriteInt32(e, b);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        private static global::Lorsalio.Server.ResourceAmount Read(global::Lorsalio.Server.ResourceAmount a, global::ProtoBuf.ProtoReader b)
        {
            int c;
            while ((c = b.ReadFieldHeader()) > 0)
            {
                switch (c)
                {
                    case 1:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResourceAmount(), b);
                            // type is zigzag-encoded, so it is hinted here, unlike amount and
                            // level below.
                            b.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int d;
                            d = b.ReadInt32();
                            a.type = d;
                        }
                        continue;
                    case 2:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResourceAmount(), b);
                            long d;
                            // ReadInt64 is used to match the writer's 64-bit field 2.
                            d = b.ReadInt64();
                            a.amount = d;
                        }
                        continue;
                    case 3:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResourceAmount(), b);
                            int d;
                            // No hint is given because level is written as a plain Variant.
                            d = b.ReadInt32();
                            a.level = d;
                        }
                        continue;
                    default:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResourceAmount(), b);
                            b.AppendExtensionData(a);
                        }
                        break;
                }
            }
            if (a == null)
                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResourceAmount(), b);
            return a;
        }

        private static void Write(Lorsalio.Server.ResourceClassDefinition a, global::ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(global::Lorsalio.Server.ResourceClassDefinition))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ResourceClassDefinition), a.GetType());
            int c;
            {
                c = a.type;
                // A zero type is not written and is restored as the default on read.
                if (c != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, b);
                    global::ProtoBuf.ProtoWriter.WriteInt32(c, b);
                }
            }
            bool d;
            {
                d = a.consumable;
                // consumable is sent only when true, and its absence means false.
                if (d != default(bool))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(d, b);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }

        private static global::Lorsalio.Server.ResourceClassDefinition Read(global::Lorsalio.Server.ResourceClassDefinition a, global::ProtoBuf.ProtoReader b)
        {
            int c;
            while ((c = b.ReadFieldHeader()) > 0)
            {
                switch (c)
                {
                    case 1:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResourceClassDefinition(), b);
                            // The SignedVariant hint pairs with the zigzag encoding used when type
                            // is written.
                            b.Hint(global::ProtoBuf.WireType.SignedVariant);
                            int d;
                            d = b.ReadInt32();
                            a.type = d;
                        }
                        continue;
                    case 2:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResourceClassDefinition(), b);
                            bool d;
                            d = b.ReadBoolean();
                            a.consumable = d;
                        }
                        continue;
                    default:
                        {
                            if (a == null)
                                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResourceClassDefinition(), b);
                            // Fields beyond 1 and 2 are kept as extension data for re-emission.
                            b.AppendExtensionData(a);
                        }
                        break;
                }
            }
            // An input with no fields at all still returns a new ResourceClassDefinition, never
            // null.
            if (a == null)
                global::ProtoBuf.ProtoReader.NoteObject(a = new global::Lorsalio.Server.ResourceClassDefinition(), b);
            return a;
        }
    }
}
