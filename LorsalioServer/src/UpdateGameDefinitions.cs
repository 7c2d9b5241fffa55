/*
 * Gathers the game's definition tables into one protobuf message: a hash string plus 57 repeated
 * fields, each a List of one definition type under its own tag. Every list is allocated with the
 * instance and only filled in place, either by callers before WriteToStream or by
 * Dispatch.Serializer during ReadFromStream. WriteToStream hands the whole object to
 * Dispatch.Serializer, ReadFromStream asks it for a new UpdateGameDefinitions, and GetPacketId
 * exposes the PacketId constant. Fields the class does not declare are kept in extensionObject.
 */
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace Lorsalio.Server {
  /// <summary>
  /// Serializable serves .NET's own serializers and is separate from the ProtoContract that
  /// protobuf-net reads. On the wire only the numeric tags count, so renaming C# properties alone
  /// does not change the bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateGameDefinitions")]
  public class UpdateGameDefinitions : global::ProtoBuf.IExtensible, Lorsalio.Websocket.IProtocolBufferData, Lorsalio.Websocket.IStreamableData
  {
    /// <summary>
    /// protobuf-net creates the instance through this parameterless constructor before filling it.
    /// Every list initializer has therefore run, and no list property is ever null.
    /// </summary>
    public UpdateGameDefinitions() {}
    
    /// <summary>
    /// A const is copied into every caller's code at compile time, so changing this number means
    /// rebuilding anything that reads PacketId. GetPacketId returns the same value at run time.
    /// </summary>
    public const int PacketId = 196889093;
    private string _hash = "";
    /// <summary>
    /// The initializer and DefaultValue agree, which lets the serializer skip a hash equal to the
    /// default and still read an absent field back as the same value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hash", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string hash
    {
      get { return _hash; }
      // The hash is an ordinary field. Nothing in this class computes it from the lists or checks
      // it against them, so whoever fills the lists must keep it matched.
      set { _hash = value; }
    }
      
    /// <summary>
    /// Readonly pins this List instance for the object's lifetime. With no setter to swap in a new
    /// list, replacing the terrain set means Clear, then Add.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TerrainDefinition> _terrain = new global::System.Collections.Generic.List<TerrainDefinition>();
    /// <summary>
    /// DataFormat.Default on a list of message types writes each element as its own
    /// length-delimited record under the tag. For example, three terrain entries put tag 2 on the
    /// wire three times, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"terrain", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TerrainDefinition> terrain
    {
      // The getter hands out the live list, so any change a caller makes is what the next
      // WriteToStream serializes.
      get { return _terrain; }
    }
      
    /// <summary>
    /// Repeated fields merge by appending. If tag 3 appears in several places in one stream, all
    /// its entries are collected into this one list in the order read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PartDefinition> _parts = new global::System.Collections.Generic.List<PartDefinition>();
    [global::ProtoBuf.ProtoMember(3, Name=@"parts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PartDefinition> parts
    {
      get { return _parts; }
    }
      
    /// <summary>
    /// The class keeps no index or lookup over any list. Finding an entry by a key means scanning
    /// the list or building a map after ReadFromStream returns.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CommanderDefinition> _commanders = new global::System.Collections.Generic.List<CommanderDefinition>();
    [global::ProtoBuf.ProtoMember(4, Name=@"commanders", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommanderDefinition> commanders
    {
      get { return _commanders; }
    }
      
    private readonly global::System.Collections.Generic.List<MonsterDefinition> _monsters = new global::System.Collections.Generic.List<MonsterDefinition>();
    [global::ProtoBuf.ProtoMember(5, Name=@"monsters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MonsterDefinition> monsters
    {
      get { return _monsters; }
    }
      
    /// <summary>
    /// The lists accept duplicates. The same entry added twice is written twice and comes back as
    /// two separate objects.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Rarity> _rarities = new global::System.Collections.Generic.List<Rarity>();
    [global::ProtoBuf.ProtoMember(6, Name=@"rarities", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Rarity> rarities
    {
      get { return _rarities; }
    }
      
    /// <summary>
    /// globalSettings here and allianceSettings at tag 15 share the Settings element type. Only the
    /// tag decides which list a decoded entry lands in, so sender and receiver must agree on both
    /// numbers.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Settings> _globalSettings = new global::System.Collections.Generic.List<Settings>();
    [global::ProtoBuf.ProtoMember(7, Name=@"globalSettings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Settings> globalSettings
    {
      get { return _globalSettings; }
    }
      
    private readonly global::System.Collections.Generic.List<TileStates> _tileStates = new global::System.Collections.Generic.List<TileStates>();
    [global::ProtoBuf.ProtoMember(8, Name=@"tileStates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TileStates> tileStates
    {
      get { return _tileStates; }
    }
      
    /// <summary>
    /// WriteToStream serializes every list each time. The class has no way to send only changed
    /// tables, so the message grows with every entry held in any list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ResourceDefinition> _resources = new global::System.Collections.Generic.List<ResourceDefinition>();
    [global::ProtoBuf.ProtoMember(9, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ResourceDefinition> resources
    {
      get { return _resources; }
    }
      
    /// <summary>
    /// protobuf-net writes fields in tag order, not in the order properties are declared, so moving
    /// a property within the source leaves the bytes unchanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ResourceSpeedupDefinition> _resourceSpeedups = new global::System.Collections.Generic.List<ResourceSpeedupDefinition>();
    [global::ProtoBuf.ProtoMember(10, Name=@"resourceSpeedups", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ResourceSpeedupDefinition> resourceSpeedups
    {
      get { return _resourceSpeedups; }
    }
      
    private readonly global::System.Collections.Generic.List<ResourceEffectDefinition> _resourceEffects = new global::System.Collections.Generic.List<ResourceEffectDefinition>();
    [global::ProtoBuf.ProtoMember(11, Name=@"resourceEffects", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ResourceEffectDefinition> resourceEffects
    {
      get { return _resourceEffects; }
    }
      
    private readonly global::System.Collections.Generic.List<ResearchCategoryDefinition> _researchCategories = new global::System.Collections.Generic.List<ResearchCategoryDefinition>();
    [global::ProtoBuf.ProtoMember(12, Name=@"researchCategories", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ResearchCategoryDefinition> researchCategories
    {
      get { return _researchCategories; }
    }
      
    private readonly global::System.Collections.Generic.List<AllianceMemberLevelDefinition> _allianceMemberLevels = new global::System.Collections.Generic.List<AllianceMemberLevelDefinition>();
    [global::ProtoBuf.ProtoMember(13, Name=@"allianceMemberLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceMemberLevelDefinition> allianceMemberLevels
    {
      get { return _allianceMemberLevels; }
    }
      
    private readonly global::System.Collections.Generic.List<AllianceRecruitStatusDefinition> _allianceRecruitStatuses = new global::System.Collections.Generic.List<AllianceRecruitStatusDefinition>();
    [global::ProtoBuf.ProtoMember(14, Name=@"allianceRecruitStatuses", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceRecruitStatusDefinition> allianceRecruitStatuses
    {
      get { return _allianceRecruitStatuses; }
    }
      
    private readonly global::System.Collections.Generic.List<Settings> _allianceSettings = new global::System.Collections.Generic.List<Settings>();
    [global::ProtoBuf.ProtoMember(15, Name=@"allianceSettings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Settings> allianceSettings
    {
      get { return _allianceSettings; }
    }
      
    private readonly global::System.Collections.Generic.List<ReportDefinition> _reports = new global::System.Collections.Generic.List<ReportDefinition>();
    [global::ProtoBuf.ProtoMember(16, Name=@"reports", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ReportDefinition> reports
    {
      get { return _reports; }
    }
      
    /// <summary>
    /// Clearing a list before writing removes its field from the message entirely. A reader then
    /// gets an empty list, exactly as if the sender had never filled it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<StoreItem> _storeItems = new global::System.Collections.Generic.List<StoreItem>();
    [global::ProtoBuf.ProtoMember(17, Name=@"storeItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<StoreItem> storeItems
    {
      get { return _storeItems; }
    }
      
    private readonly global::System.Collections.Generic.List<TroopProductionCost> _troopProductionCosts = new global::System.Collections.Generic.List<TroopProductionCost>();
    [global::ProtoBuf.ProtoMember(18, Name=@"troopProductionCosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TroopProductionCost> troopProductionCosts
    {
      get { return _troopProductionCosts; }
    }
      
    private readonly global::System.Collections.Generic.List<SquadStateDefinition> _squadStates = new global::System.Collections.Generic.List<SquadStateDefinition>();
    [global::ProtoBuf.ProtoMember(19, Name=@"squadStates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SquadStateDefinition> squadStates
    {
      get { return _squadStates; }
    }
      
    private readonly global::System.Collections.Generic.List<AllianceJoinPrerequisiteDefinition> _allianceJoinPrerequisites = new global::System.Collections.Generic.List<AllianceJoinPrerequisiteDefinition>();
    [global::ProtoBuf.ProtoMember(20, Name=@"allianceJoinPrerequisites", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceJoinPrerequisiteDefinition> allianceJoinPrerequisites
    {
      get { return _allianceJoinPrerequisites; }
    }
      
    private readonly global::System.Collections.Generic.List<BattleSkillAnimationSettings> _battleSkillAnimationSettings = new global::System.Collections.Generic.List<BattleSkillAnimationSettings>();
    [global::ProtoBuf.ProtoMember(21, Name=@"battleSkillAnimationSettings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleSkillAnimationSettings> battleSkillAnimationSettings
    {
      get { return _battleSkillAnimationSettings; }
    }
      
    /// <summary>
    /// The Name in ProtoMember follows the property name rather than the element type and matters
    /// only for schema output. Decoding relies on tag 22 alone.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BookmarkDefinition> _bookmarkTypes = new global::System.Collections.Generic.List<BookmarkDefinition>();
    [global::ProtoBuf.ProtoMember(22, Name=@"bookmarkTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BookmarkDefinition> bookmarkTypes
    {
      get { return _bookmarkTypes; }
    }
      
    private readonly global::System.Collections.Generic.List<ArkLevelDefinition> _arkLevels = new global::System.Collections.Generic.List<ArkLevelDefinition>();
    [global::ProtoBuf.ProtoMember(23, Name=@"arkLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ArkLevelDefinition> arkLevels
    {
      get { return _arkLevels; }
    }
      
    private readonly global::System.Collections.Generic.List<ArkStateDefinition> _arkStates = new global::System.Collections.Generic.List<ArkStateDefinition>();
    [global::ProtoBuf.ProtoMember(24, Name=@"arkStates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ArkStateDefinition> arkStates
    {
      get { return _arkStates; }
    }
      
    private readonly global::System.Collections.Generic.List<MonsterTypeDefinition> _monsterTypes = new global::System.Collections.Generic.List<MonsterTypeDefinition>();
    [global::ProtoBuf.ProtoMember(25, Name=@"monsterTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MonsterTypeDefinition> monsterTypes
    {
      get { return _monsterTypes; }
    }
      
    private readonly global::System.Collections.Generic.List<LanguageDefinition> _languages = new global::System.Collections.Generic.List<LanguageDefinition>();
    [global::ProtoBuf.ProtoMember(26, Name=@"languages", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LanguageDefinition> languages
    {
      get { return _languages; }
    }
      
    /// <summary>
    /// Tag 28 follows tag 26 directly, and 27 is not assigned in this class. Any member added later
    /// needs a number unused at both ends, because a reused tag would be decoded into whatever
    /// field holds it here.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MonumentTierDefinition> _monumentTiers = new global::System.Collections.Generic.List<MonumentTierDefinition>();
    [global::ProtoBuf.ProtoMember(28, Name=@"monumentTiers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MonumentTierDefinition> monumentTiers
    {
      get { return _monumentTiers; }
    }
      
    private readonly global::System.Collections.Generic.List<EntityClassDefinition> _entityClasses = new global::System.Collections.Generic.List<EntityClassDefinition>();
    [global::ProtoBuf.ProtoMember(29, Name=@"entityClasses", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EntityClassDefinition> entityClasses
    {
      get { return _entityClasses; }
    }
      
    private readonly global::System.Collections.Generic.List<QuestDefinition> _quests = new global::System.Collections.Generic.List<QuestDefinition>();
    [global::ProtoBuf.ProtoMember(30, Name=@"quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QuestDefinition> quests
    {
      get { return _quests; }
    }
      
    private readonly global::System.Collections.Generic.List<QuestCategoryDefinition> _questCategories = new global::System.Collections.Generic.List<QuestCategoryDefinition>();
    [global::ProtoBuf.ProtoMember(31, Name=@"questCategories", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QuestCategoryDefinition> questCategories
    {
      get { return _questCategories; }
    }
      
    private readonly global::System.Collections.Generic.List<EntityPreExistingDefinition> _entityPreExisting = new global::System.Collections.Generic.List<EntityPreExistingDefinition>();
    [global::ProtoBuf.ProtoMember(32, Name=@"entityPreExisting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EntityPreExistingDefinition> entityPreExisting
    {
      get { return _entityPreExisting; }
    }
      
    private readonly global::System.Collections.Generic.List<NotificationDefinition> _notificationTypes = new global::System.Collections.Generic.List<NotificationDefinition>();
    [global::ProtoBuf.ProtoMember(33, Name=@"notificationTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NotificationDefinition> notificationTypes
    {
      get { return _notificationTypes; }
    }
      
    /// <summary>
    /// ReadFromStream decodes every list in full before it returns. It offers no way to stop after
    /// some tables or to skip one of them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EntityDefinition> _entities = new global::System.Collections.Generic.List<EntityDefinition>();
    [global::ProtoBuf.ProtoMember(34, Name=@"entities", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EntityDefinition> entities
    {
      get { return _entities; }
    }
      
    private readonly global::System.Collections.Generic.List<VipLevelDefinition> _vipLevels = new global::System.Collections.Generic.List<VipLevelDefinition>();
    [global::ProtoBuf.ProtoMember(35, Name=@"vipLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<VipLevelDefinition> vipLevels
    {
      get { return _vipLevels; }
    }
      
    private readonly global::System.Collections.Generic.List<HeroLevelDefinition> _heroLevels = new global::System.Collections.Generic.List<HeroLevelDefinition>();
    [global::ProtoBuf.ProtoMember(36, Name=@"heroLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroLevelDefinition> heroLevels
    {
      get { return _heroLevels; }
    }
      
    private readonly global::System.Collections.Generic.List<HeroAvatarDefinition> _heroAvatars = new global::System.Collections.Generic.List<HeroAvatarDefinition>();
    [global::ProtoBuf.ProtoMember(37, Name=@"heroAvatars", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroAvatarDefinition> heroAvatars
    {
      get { return _heroAvatars; }
    }
      
    private readonly global::System.Collections.Generic.List<HeroStateDefinition> _heroStates = new global::System.Collections.Generic.List<HeroStateDefinition>();
    [global::ProtoBuf.ProtoMember(38, Name=@"heroStates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroStateDefinition> heroStates
    {
      get { return _heroStates; }
    }
      
    private readonly global::System.Collections.Generic.List<AuctionSortTypeDefinition> _auctionSortTypes = new global::System.Collections.Generic.List<AuctionSortTypeDefinition>();
    [global::ProtoBuf.ProtoMember(39, Name=@"auctionSortTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AuctionSortTypeDefinition> auctionSortTypes
    {
      get { return _auctionSortTypes; }
    }
      
    private readonly global::System.Collections.Generic.List<EntityTagDefinition> _entityTags = new global::System.Collections.Generic.List<EntityTagDefinition>();
    [global::ProtoBuf.ProtoMember(40, Name=@"entityTags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EntityTagDefinition> entityTags
    {
      get { return _entityTags; }
    }
      
    /// <summary>
    /// Each table has its own tag. A receiver that declares only some of these properties still
    /// decodes those, and keeps the rest as unknown fields in extensionObject.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NotificationCategory> _notificationCategories = new global::System.Collections.Generic.List<NotificationCategory>();
    [global::ProtoBuf.ProtoMember(41, Name=@"notificationCategories", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NotificationCategory> notificationCategories
    {
      get { return _notificationCategories; }
    }
      
    private readonly global::System.Collections.Generic.List<EnumIndexRemap> _terrainIndexRemap = new global::System.Collections.Generic.List<EnumIndexRemap>();
    [global::ProtoBuf.ProtoMember(42, Name=@"terrainIndexRemap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EnumIndexRemap> terrainIndexRemap
    {
      get { return _terrainIndexRemap; }
    }
      
    private readonly global::System.Collections.Generic.List<FTUETutorialDefinition> _ftueTutorials = new global::System.Collections.Generic.List<FTUETutorialDefinition>();
    [global::ProtoBuf.ProtoMember(43, Name=@"ftueTutorials", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FTUETutorialDefinition> ftueTutorials
    {
      get { return _ftueTutorials; }
    }
      
    private readonly global::System.Collections.Generic.List<BattleReportTypeDefinition> _battleReportTypes = new global::System.Collections.Generic.List<BattleReportTypeDefinition>();
    [global::ProtoBuf.ProtoMember(44, Name=@"battleReportTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleReportTypeDefinition> battleReportTypes
    {
      get { return _battleReportTypes; }
    }
      
    private readonly global::System.Collections.Generic.List<BattleReportContextTypeDefinition> _battleReportContextTypes = new global::System.Collections.Generic.List<BattleReportContextTypeDefinition>();
    [global::ProtoBuf.ProtoMember(45, Name=@"battleReportContextTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleReportContextTypeDefinition> battleReportContextTypes
    {
      get { return _battleReportContextTypes; }
    }
      
    private readonly global::System.Collections.Generic.List<BaseSubTypes> _baseSubTypes = new global::System.Collections.Generic.List<BaseSubTypes>();
    [global::ProtoBuf.ProtoMember(46, Name=@"baseSubTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BaseSubTypes> baseSubTypes
    {
      get { return _baseSubTypes; }
    }
      
    private readonly global::System.Collections.Generic.List<SkillTypeDefinition> _skillTypes = new global::System.Collections.Generic.List<SkillTypeDefinition>();
    [global::ProtoBuf.ProtoMember(47, Name=@"skillTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SkillTypeDefinition> skillTypes
    {
      get { return _skillTypes; }
    }
      
    private readonly global::System.Collections.Generic.List<ColourMap> _skillColourStates = new global::System.Collections.Generic.List<ColourMap>();
    [global::ProtoBuf.ProtoMember(48, Name=@"skillColourStates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ColourMap> skillColourStates
    {
      get { return _skillColourStates; }
    }
      
    private readonly global::System.Collections.Generic.List<StatDefinition> _stats = new global::System.Collections.Generic.List<StatDefinition>();
    [global::ProtoBuf.ProtoMember(49, Name=@"stats", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<StatDefinition> stats
    {
      get { return _stats; }
    }
      
    private readonly global::System.Collections.Generic.List<ResourceClassDefinition> _resourceClasses = new global::System.Collections.Generic.List<ResourceClassDefinition>();
    [global::ProtoBuf.ProtoMember(50, Name=@"resourceClasses", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ResourceClassDefinition> resourceClasses
    {
      get { return _resourceClasses; }
    }
      
    private readonly global::System.Collections.Generic.List<SkillLevelEffectDefinition> _skillLevelEffects = new global::System.Collections.Generic.List<SkillLevelEffectDefinition>();
    [global::ProtoBuf.ProtoMember(51, Name=@"skillLevelEffects", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SkillLevelEffectDefinition> skillLevelEffects
    {
      get { return _skillLevelEffects; }
    }
      
    private readonly global::System.Collections.Generic.List<QuestSetDefinition> _questSets = new global::System.Collections.Generic.List<QuestSetDefinition>();
    [global::ProtoBuf.ProtoMember(52, Name=@"questSets", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QuestSetDefinition> questSets
    {
      get { return _questSets; }
    }
      
    private readonly global::System.Collections.Generic.List<QuestRewardTierDefinition> _questRewardTiers = new global::System.Collections.Generic.List<QuestRewardTierDefinition>();
    [global::ProtoBuf.ProtoMember(53, Name=@"questRewardTiers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QuestRewardTierDefinition> questRewardTiers
    {
      get { return _questRewardTiers; }
    }
      
    private readonly global::System.Collections.Generic.List<BuffLimitationDefinition> _buffLimitations = new global::System.Collections.Generic.List<BuffLimitationDefinition>();
    [global::ProtoBuf.ProtoMember(54, Name=@"buffLimitations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuffLimitationDefinition> buffLimitations
    {
      get { return _buffLimitations; }
    }
      
    private readonly global::System.Collections.Generic.List<EquipmentSlotDefinition> _equipmentSlots = new global::System.Collections.Generic.List<EquipmentSlotDefinition>();
    [global::ProtoBuf.ProtoMember(55, Name=@"equipmentSlots", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EquipmentSlotDefinition> equipmentSlots
    {
      get { return _equipmentSlots; }
    }
      
    private readonly global::System.Collections.Generic.List<CraftingRecipeDefinition> _craftingRecipes = new global::System.Collections.Generic.List<CraftingRecipeDefinition>();
    [global::ProtoBuf.ProtoMember(56, Name=@"craftingRecipes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CraftingRecipeDefinition> craftingRecipes
    {
      get { return _craftingRecipes; }
    }
      
    private readonly global::System.Collections.Generic.List<CraftingRecipeLevelDefinition> _craftingRecipeLevels = new global::System.Collections.Generic.List<CraftingRecipeLevelDefinition>();
    [global::ProtoBuf.ProtoMember(57, Name=@"craftingRecipeLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CraftingRecipeLevelDefinition> craftingRecipeLevels
    {
      get { return _craftingRecipeLevels; }
    }
      
    /// <summary>
    /// Holds InterstitialDefinition messages, each decoded with that class's own tags. Its required
    /// type and dialog values therefore arrive inside each list element.
    /// </summary>
    private readonly global::System.Collections.Generic.List<InterstitialDefinition> _interstitialTypes = new global::System.Collections.Generic.List<InterstitialDefinition>();
    [global::ProtoBuf.ProtoMember(58, Name=@"interstitialTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<InterstitialDefinition> interstitialTypes
    {
      get { return _interstitialTypes; }
    }
      
    /// <summary>
    /// Tag 59 is the highest number used here, so a new member takes a number that is still free.
    /// The elements are HeroEquipmentDefinition messages.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HeroEquipmentDefinition> _heroEquipment = new global::System.Collections.Generic.List<HeroEquipmentDefinition>();
    [global::ProtoBuf.ProtoMember(59, Name=@"heroEquipment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroEquipmentDefinition> heroEquipment
    {
      get { return _heroEquipment; }
    }
      
    /// <summary>
    /// Starts null. protobuf-net creates it only when an unknown field must be stored or a caller
    /// asks with createIfMissing true, and it keeps those fields so they are written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it is reachable only through an IExtensible reference. The ref
    /// lets the helper create the extension and store it in extensionObject on first use.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    

    /// <summary>
    /// Returns the same PacketId constant as the static field, for callers that hold an instance
    /// rather than the type name.
    /// </summary>
    public int GetPacketId() { return PacketId; }

    /// <summary>
    /// Passes the whole object to Dispatch.Serializer. This method writes no packet id itself, so
    /// any framing, such as the id from GetPacketId, is left to the caller.
    /// </summary>
    public void WriteToStream(System.IO.Stream stream) {
      Dispatch.Serializer.Serialize(stream, this);
    }

    /// <summary>
    /// Static because no instance exists before reading. The type argument tells
    /// Dispatch.Serializer which contract to decode.
    /// </summary>
    public static UpdateGameDefinitions ReadFromStream(System.IO.Stream stream) {
      // The as cast returns null instead of throwing when the decoded object is not an
      // UpdateGameDefinitions, so the caller must handle a null result.
      return Dispatch.Serializer.Deserialize(stream, null, typeof(UpdateGameDefinitions)) as UpdateGameDefinitions;
    }
  }
}
