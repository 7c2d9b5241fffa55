using ProtoBuf.Meta;
namespace Lorsalio
{
public sealed partial class ServerSerializer : TypeModel
{
    static Lorsalio.Server.Prerequisite Read(Lorsalio.Server.Prerequisite instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Prerequisite()), source);}
                    source.Hint(ProtoBuf.WireType.SignedVariant);
                    int value;
                    value = source.ReadInt32();
                    instance . prerequisiteType = value;
                }
                break;
                case 2:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Prerequisite()), source);}
                    source.Hint(ProtoBuf.WireType.SignedVariant);
                    int value;
                    value = source.ReadInt32();
                    instance . entityType = value;
                }
                break;
                case 3:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Prerequisite()), source);}
                    source.Hint(ProtoBuf.WireType.SignedVariant);
                    int value;
                    value = source.ReadInt32();
                    instance . resource = value;
                }
                break;
                case 4:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Prerequisite()), source);}
                    int value;
                    value = source.ReadInt32();
                    instance . level = value;
                }
                break;
                case 5:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Prerequisite()), source);}
                    int value;
                    value = source.ReadInt32();
                    instance . count = value;
                }
                break;
                case 6:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Prerequisite()), source);}
                    source.Hint(ProtoBuf.WireType.SignedVariant);
                    int value;
                    value = source.ReadInt32();
                    instance . questId = value;
                }
                break;
                case 7:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Prerequisite()), source);}
                    source.Hint(ProtoBuf.WireType.SignedVariant);
                    int value;
                    value = source.ReadInt32();
                    instance . skillType = value;
                }
                break;
                case 8:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Prerequisite()), source);}
                    source.Hint(ProtoBuf.WireType.SignedVariant);
                    int value;
                    value = source.ReadInt32();
                    instance . commanderId = value;
                }
                break;
                case 9:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Prerequisite()), source);}
                    source.Hint(ProtoBuf.WireType.SignedVariant);
                    int value;
                    value = source.ReadInt32();
                    instance . monsterId = value;
                }
                break;
                case 10:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Prerequisite()), source);}
                    string value;
                    value = source.ReadString();
                    if (value != null) instance . campaignId = value;
                }
                break;
                case 11:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Prerequisite()), source);}
                    source.Hint(ProtoBuf.WireType.SignedVariant);
                    int value;
                    value = source.ReadInt32();
                    instance . statType = value;
                }
                break;
                case 12:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Prerequisite()), source);}
                    source.Hint(ProtoBuf.WireType.SignedVariant);
                    int value;
                    value = source.ReadInt32();
                    instance . entityTag = value;
                }
                break;
                default:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Prerequisite()), source);}
                    source.AppendExtensionData(instance);}
                    break;
            }
        }
        if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Prerequisite()), source);}
        return instance;
    }
    static void Write(Lorsalio.Server.PreValidateTeleportRequest instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(Lorsalio.Server.PreValidateTeleportRequest))
        {
            ThrowUnexpectedSubtype(typeof(Lorsalio.Server.PreValidateTeleportRequest), instance.GetType());
        }
        int value;
        value = instance . teleportType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    static Lorsalio.Server.PreValidateTeleportRequest Read(Lorsalio.Server.PreValidateTeleportRequest instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.PreValidateTeleportRequest()), source);}
                    source.Hint(ProtoBuf.WireType.SignedVariant);
                    int value;
                    value = source.ReadInt32();
                    instance . teleportType = value;
                }
                break;
                default:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.PreValidateTeleportRequest()), source);}
                    source.AppendExtensionData(instance);}
                    break;
            }
        }
        if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.PreValidateTeleportRequest()), source);}
        return instance;
    }
    static void Write(Lorsalio.Server.ProduceMonsters instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(Lorsalio.Server.ProduceMonsters))
        {
            ThrowUnexpectedSubtype(typeof(Lorsalio.Server.ProduceMonsters), instance.GetType());
        }
        string nstring;
        nstring = instance . id;
        if (nstring != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(nstring, dest);
        }
        int value;
        value = instance . count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        int nint32;
        nint32 = instance . convertedCount;
        if (nint32 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(nint32, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    static Lorsalio.Server.ProduceMonsters Read(Lorsalio.Server.ProduceMonsters instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.ProduceMonsters()), source);}
                    string value;
                    value = source.ReadString();
                    if (value != null) instance . id = value;
                }
                break;
                case 2:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.ProduceMonsters()), source);}
                    int value;
                    value = source.ReadInt32();
                    instance . count = value;
                }
                break;
                case 3:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.ProduceMonsters()), source);}
                    int value;
                    value = source.ReadInt32();
                    instance . convertedCount = value;
                }
                break;
                default:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.ProduceMonsters()), source);}
                    source.AppendExtensionData(instance);}
                    break;
            }
        }
        if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.ProduceMonsters()), source);}
        return instance;
    }
    static void Write(Lorsalio.Server.Quest instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(Lorsalio.Server.Quest))
        {
            ThrowUnexpectedSubtype(typeof(Lorsalio.Server.Quest), instance.GetType());
        }
        int value;
        value = instance . questId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        bool nbool;
        nbool = instance . completed;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(nbool, dest);
        bool nbool0;
        nbool0 = instance . claimed;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(nbool0, dest);
        bool nbool1;
        nbool1 = instance . recommended;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(nbool1, dest);
        int nint32;
        nint32 = instance . target;
        if (nint32 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(nint32, dest);
        }
        int nint320;
        nint320 = instance . progress;
        if (nint320 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(nint320, dest);
        }
        int nint321;
        nint321 = instance . castleLevel;
        if (nint321 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(nint321, dest);
        }
        string nstring;
        nstring = instance . _id;
        if (nstring != null && nstring != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(nstring, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    static Lorsalio.Server.Quest Read(Lorsalio.Server.Quest instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Quest()), source);}
                    source.Hint(ProtoBuf.WireType.SignedVariant);
                    int value;
                    value = source.ReadInt32();
                    instance . questId = value;
                }
                break;
                case 2:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Quest()), source);}
                    bool value;
                    value = source.ReadBoolean();
                    instance . completed = value;
                }
                break;
                case 3:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Quest()), source);}
                    bool value;
                    value = source.ReadBoolean();
                    instance . claimed = value;
                }
                break;
                case 4:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Quest()), source);}
                    bool value;
                    value = source.ReadBoolean();
                    instance . recommended = value;
                }
                break;
                case 5:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Quest()), source);}
                    int value;
                    value = source.ReadInt32();
                    instance . target = value;
                }
                break;
                case 6:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Quest()), source);}
                    int value;
                    value = source.ReadInt32();
                    instance . progress = value;
                }
                break;
                case 7:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Quest()), source);}
                    int value;
                    value = source.ReadInt32();
                    instance . castleLevel = value;
                }
                break;
                case 8:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Quest()), source);}
                    string value;
                    value = source.ReadString();
                    if (value != null) instance . _id = value;
                }
                break;
                default:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Quest()), source);}
                    source.AppendExtensionData(instance);}
                    break;
            }
        }
        if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.Quest()), source);}
        return instance;
    }
    static void Write(Lorsalio.Server.QuestCategoryDefinition instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(Lorsalio.Server.QuestCategoryDefinition))
        {
            ThrowUnexpectedSubtype(typeof(Lorsalio.Server.QuestCategoryDefinition), instance.GetType());
        }
        int value;
        value = instance . questCategories;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        System.Collections.Generic.List<Lorsalio.Server.Image> list;
        list = instance . image;
        if (list != null)
        {
            foreach (Lorsalio.Server.Image next in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(next, dest);
                Write(next, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        System.Collections.Generic.List<Lorsalio.Server.Label> list0;
        list0 = instance . label;
        if (list0 != null)
        {
            foreach (Lorsalio.Server.Label next0 in list0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(next0, dest);
                Write(next0, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    static Lorsalio.Server.QuestCategoryDefinition Read(Lorsalio.Server.QuestCategoryDefinition instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.QuestCategoryDefinition()), source);}
                    source.Hint(ProtoBuf.WireType.SignedVariant);
                    int value;
                    value = source.ReadInt32();
                    instance . questCategories = value;
                }
                break;
                case 2:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.QuestCategoryDefinition()), source);}
                    System.Collections.Generic.List<Lorsalio.Server.Image> list;
                    list = instance . image;
                    if (list == null) list = new System.Collections.Generic.List<Lorsalio.Server.Image>();
                    int count;
                    count = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        Lorsalio.Server.Image item = Read((Lorsalio.Server.Image) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while (source.TryReadFieldHeader(count));
                }
                break;
                case 3:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.QuestCategoryDefinition()), source);}
                    System.Collections.Generic.List<Lorsalio.Server.Label> list0;
                    list0 = instance . label;
                    if (list0 == null) list0 = new System.Collections.Generic.List<Lorsalio.Server.Label>();
                    int count0;
                    count0 = source.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        Lorsalio.Server.Label item = Read((Lorsalio.Server.Label) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list0.Add(item);
                    } while (source.TryReadFieldHeader(count0));
                }
                break;
                default:
                {
                    if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.QuestCategoryDefinition()), source);}
                    source.AppendExtensionData(instance);}
                    break;
            }
        }
        if (instance == null) {ProtoBuf.ProtoReader.NoteObject((instance = new Lorsalio.Server.QuestCategoryDefinition()), source);}
        return instance;
    }
    static void Write(Lorsalio.Server.QuestDefinition instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(Lorsalio.Server.QuestDefinition))
        {
            ThrowUnexpectedSubtype(typeof(Lorsalio.Server.QuestDefinition), instance.GetType());
        }
        int value;
        value = instance . questId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        System.Collections.Generic.List<Lorsalio.Server.Label> list;
        list = instance . label;
        if (list != null)
        {
            foreach (Lorsalio.Server.Label next in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(next, dest);
                Write(next, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        int value0;
        value0 = instance . category;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value0, dest);
        int value1;
        value1 = instance . categoryIcon;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value1, dest);
        int value2;
        value2 = instance . priority;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
        bool nbool;
        nbool = instance . isNarrative;
        if (nbool != default(bool))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(nbool, dest);
        }
        System.Collections.Generic.List<Lorsalio.Server.QuestRewardDefinition> list0;
        list0 = instance . rewards;
        if (list0 != null)
        {
            foreach (Lorsalio.Server.QuestRewardDefinition next0 in list0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(next0, dest);
                Write(next0, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
            }
        }
        System.Collections.Generic.List<Lorsalio.Server.Prerequisite> list1;
        list1 = instance . prerequisite;
        if (list1 != null)
        {
            foreach (Lorsalio.Server.Prerequisite next1 in list1)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(next1, dest);
                Write(next1, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token1, dest);
            }
        }
        Lorsalio.Server.Prerequisite value3;
        value3 = instance . condition;
        if ((object)value3 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value3, dest);
            Write(value3, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        bool nbool0;
        nbool0 = instance . isSpecial;
        if (nbool0 != default(bool))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(nbool0, dest);
        }
        int nint32;
        nint32 = instance . @set;
        if (nint32 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(nint32, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
}
