/*
 * Presents one map base to bound UI. Refresh copies the base's troop, hitpoint, ownership, ark,
 * image, label and loot data into Bindable fields, and the event handlers call Refresh again when
 * base, squad or card-inventory updates concern this base. While the view is enabled, a coroutine
 * re-estimates hitpoints every second without a full refresh, and OnDisable removes both the event
 * subscriptions and that coroutine. Images come from the entity definition and then from the map
 * building at the current upgrade level. Every sprite id passes through the PopulateImages
 * override, which substitutes the default sprite when no asset exists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using Lorsalio.Server;
using Lorsalio.Utils;
using System;

namespace MileRa
{
    public class BaseView : ItemView<Base>
    {
        /// <summary>
        /// Not set within this class; ShowDetails passes it, possibly null, to the build dialog.
        /// </summary>
        public Tile MapTile { get; set; }
        /// <summary>
        /// True only for ark bases, because Refresh copies it from Item.IsArk; Rename checks it
        /// before sending any request.
        /// </summary>
        public Bindable<bool> CanRename = new Bindable<bool>();
        public readonly Bindable<Vector2> Location = new Bindable<Vector2>();

        public readonly Bindable<int> UpgradeLevel = new Bindable<int>();
        public readonly Bindable<int> Hitpoints = new Bindable<int>();
        public readonly Bindable<List<Squad>> Squads = new Bindable<List<Squad>>(new List<Squad>());
        public readonly Bindable<int> MaxTroops = new Bindable<int>();
        public readonly Bindable<int> MaxSquads = new Bindable<int>();
        public readonly Bindable<int> MaxHitpoints = new Bindable<int>();
        public readonly Bindable<float> HitpointRecoveryPerHour = new Bindable<float>();

        public readonly Bindable<int> CurrentTroops = new Bindable<int>();
        public readonly Bindable<int> TroopsInProduction = new Bindable<int>();
        public readonly Bindable<int> TotalTroops = new Bindable<int>();

        public readonly Bindable<string> Name = new Bindable<string>(string.Empty);
        public readonly Bindable<TimeSpan> InitialBuildTime = new Bindable<TimeSpan>();

        public readonly Bindable<int> CurrentCount = new Bindable<int>();
        public readonly Bindable<int> MaxCount = new Bindable<int>();

        public readonly Bindable<Entities> Type = new Bindable<Entities>();
        public readonly Bindable<int> SubType = new Bindable<int>(0);

        public readonly Bindable<bool> CanDeploy = new Bindable<bool>();
        public readonly Bindable<Privacy> PrivacyType = new Bindable<Privacy>();

        public readonly Bindable<List<ResourceAmount>> Loot = new Bindable<List<ResourceAmount>>(new List<ResourceAmount>());
        /// <summary>
        /// Loot for the current upgrade level, grouped by event type. RefreshLoot keeps each
        /// existing list object and refills it.
        /// </summary>
        public readonly DictionaryWithNew<LootEventTypes, List<ResourceAmount>> LootPerEvent = new DictionaryWithNew<LootEventTypes, List<ResourceAmount>>();

        /// <summary>
        /// True when the local BaseState holds a base with this base's server id.
        /// </summary>
        public readonly Bindable<bool> BelongsToLocalPlayer = new Bindable<bool>(false);
        public readonly Bindable<bool> ShowHPBar = new Bindable<bool>();
        public readonly Bindable<int> AdditionalReignCost = new Bindable<int>();
        public readonly Bindable<string> PlayerId = new Bindable<string>();
        public readonly Bindable<TileStates> BaseRelationship = new Bindable<TileStates>();

        public readonly Bindable<bool> AttackToRevealRaidBoss = new Bindable<bool>();

        public readonly Bindable<bool> IsArk = new Bindable<bool>();
        public readonly Bindable<ArkStates> ArkState = new Bindable<ArkStates>();

        /// <summary>
        /// Handle of the TimedUpdate coroutine, kept so OnDisable can stop it; null while no timer
        /// is running.
        /// </summary>
        private Coroutine refreshHitPoints;
        /// <summary>
        /// Sprite id computed once from the asset name. It is the banner for scaffold bases that
        /// have no map building at their level.
        /// </summary>
        private readonly int ScaffoldBannerCRC = Lorsalio.Utils.CRCUtils.GenerateInt("banner_construction");

        /// <summary>
        /// One cached wait object is reused on every loop of TimedUpdate, so the coroutine does not
        /// allocate a new one each second.
        /// </summary>
        private WaitForSeconds hitPointRefreshRate = new WaitForSeconds(1);

        /// <summary>
        /// Inspector switch; when false, OnEnable starts no timer and hitpoints change only on a
        /// full Refresh.
        /// </summary>
        [SerializeField]
        private bool ShouldUpdateHitPoints = true;

        public override void Refresh()
        {
            base.Refresh();

            // With no base, only Squads is reset to an empty list; every other bindable keeps its
            // last value.
            if (Item == null)
            {
                Squads.Value = new List<Squad>();
                return;
            }

            // Troops present are returned and queued troops come back through the out parameter;
            // 12 present and 3 in production give a TotalTroops of 15.
            int troopsInProduction;
            int currentTroops = Item.GetTroopCountWithProduction(out troopsInProduction);
            CurrentTroops.Value = currentTroops;
            TroopsInProduction.Value = troopsInProduction;
            TotalTroops.Value = currentTroops + troopsInProduction;

            MaxTroops.Value = Item.GetMaxTroops();
            CanRename.Value = Item.IsArk;
            Location.Value = Item.Location;
            UpgradeLevel.Value = Item.UpgradeLevel;
            PlayerId.Value = Item.PlayerId;
            Hitpoints.Value = Mathf.FloorToInt(Item.GetEstimatedHitpoints());
            MaxHitpoints.Value = Item.GetMaxHitpoints();
            // The bar shows only for values from 0 up to one below the maximum: 40 of 100 shows
            // it, while 100 of 100 or -1 hides it.
            ShowHPBar.Value = Hitpoints.Value > -1 && Hitpoints.Value < MaxHitpoints.Value;
            Name.Value = Item.GetName();
            HitpointRecoveryPerHour.Value = Item.GetHitpointRecoveryPerHour();
            // Seconds become a TimeSpan, so 90 becomes 1 minute 30 seconds.
            InitialBuildTime.Value = new TimeSpan(0, 0, Item.InitialBuildTimeSeconds);

            Squads.Value = MonoSingleton<SquadState>.Instance.GetSquadsInBase(Item.ServerId);
            MaxSquads.Value = Squads.Value.Count;

            MaxCount.Value = Item.Definition.MaxInstances;
            CurrentCount.Value = MonoSingleton<BaseState>.Instance.GetAmountOfBaseType(Item.Type);
            Type.Value = Item.Type;
            SubType.Value = Item.SubType;

            // Runs before the ark and map-building blocks below, so the labels and images those
            // blocks populate are applied after the definition's defaults.
            RefreshImagesAndLabels();

            CanDeploy.Value = Item.CanDeploy();
            PrivacyType.Value = Item.PrivacyType;

            // Ownership is decided by presence in the local BaseState, not by comparing PlayerId.
            BelongsToLocalPlayer.Value = MonoSingleton<BaseState>.Instance.GetBase(Item.ServerId) != null;

            AttackToRevealRaidBoss.Value = Item.Type == Entities.RaidBoss && Item.SubType == 0;
            BaseRelationship.Value = Item.Relationship;

            IsArk.Value = Item.IsArk;
            // Ark labels come from the definition for the current ark state and are populated
            // after the general labels.
            if (Item.IsArk)
            {
                ArkState.Value = Item.ArkState;
                PopulateLabels(GameDefinitions.ArkStateDefinitions[Item.ArkState].Labels);
            }

            // Reign cost is read only from a map building at exactly the current level; when the
            // definition has no map buildings at all, it is reset to 0.
            if (Item.Definition.MapBuildings != null && Item.Definition.MapBuildings.Count > 0)
            {
                if (Item.Definition.MapBuildings.ContainsKey(UpgradeLevel.Value))
                {
                    AdditionalReignCost.Value = Item.Definition.MapBuildings[UpgradeLevel.Value].ReignCost;
                }

                EntityDefinition.MapBuilding MapBuilding = Item.Definition.GetMapBuildingAtLevel(UpgradeLevel.Value, true);
                if (MapBuilding != null)
                {
                    PopulateImages(MapBuilding.Images);
                }
            }
            else
            {
                AdditionalReignCost.Value = 0;
            }

            // RefreshLoot reads Type.Value, so it must run after Type is set above.
            RefreshLoot();
        }

        public void Rename(string newName)
        {
            // A request is sent only for an ark base, a non-empty name and a name different from
            // the current one; otherwise no request is sent.
            if (CanRename && !string.IsNullOrEmpty(newName) && Item.GetName() != newName)
            {
                RequestRenameBase rename = new RequestRenameBase();
                rename.baseId = Item.ServerId;
                rename.name = newName;

                GameServer4X.Send(rename);
            }
            else
            {
                // Name keeps its value and is only marked changed.
                Name.MarkChanged();
            }
        }

        public void ShowDetails()
        {
            MapBaseBuildDialogParameters buildDialog = new MapBaseBuildDialogParameters(Item, MapTile);
            Lorsalio.UI.DialogSystem.Instance.ShowPage(new Lorsalio.UI.GuiPageData(Lorsalio.UI.GuiPageIdentifier.s_dialog_map_base_build, buildDialog));
        }

        /// <summary>
        /// Per-second update used by TimedUpdate: it re-estimates hitpoints and the bar flag
        /// against the MaxHitpoints from the last full Refresh.
        /// </summary>
        public void RefreshHitPoints()
        {
            if (Item != null)
            {
                Hitpoints.Value = Mathf.FloorToInt(Item.GetEstimatedHitpoints());
                ShowHPBar.Value = Hitpoints.Value > -1 && Hitpoints.Value < MaxHitpoints.Value;
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Static events: each subscription added here is removed in OnDisable.
            BaseState._onUpdateBaseStates += BaseStateUpdated;
            SquadState._onUpdateSquadStates += SquadStateUpdated;
            CardInventoryState._onUpdateInventoryState += CardStateUpdated;

            if (ShouldUpdateHitPoints)
            {
                // Started on each enable and stopped in OnDisable.
                refreshHitPoints = StartCoroutine(TimedUpdate());
            }
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            BaseState._onUpdateBaseStates -= BaseStateUpdated;
            SquadState._onUpdateSquadStates -= SquadStateUpdated;
            CardInventoryState._onUpdateInventoryState -= CardStateUpdated;

            if (refreshHitPoints != null)
            {
                StopCoroutine(refreshHitPoints);
                refreshHitPoints = null;
            }
        }

        /// <summary>
        /// Loops until OnDisable stops it; the first hitpoint refresh happens immediately, then one
        /// follows each second.
        /// </summary>
        private IEnumerator TimedUpdate()
        {
            while (true)
            {
                RefreshHitPoints();
                yield return hitPointRefreshRate;
            }
        }

        /// <summary>
        /// Definition images and labels are applied first. A map building at exactly the current
        /// upgrade level then overrides them with any non-empty collections, after
        /// overrideWithSquadImagesAndLabels is applied for this level and subtype. Scaffolds
        /// without such a building get the construction banner.
        /// </summary>
        private void RefreshImagesAndLabels()
        {
            PopulateImages(Item.Definition.Images);
            PopulateLabels(Item.Definition.Labels);

            if (Item.Definition.MapBuildings != null && Item.Definition.MapBuildings.ContainsKey(Item.UpgradeLevel))
            {
                EntityDefinition.MapBuilding upgradeMapBuilding = Item.Definition.MapBuildings[Item.UpgradeLevel];
                upgradeMapBuilding.overrideWithSquadImagesAndLabels(Item.UpgradeLevel, Item.SubType);

                if (upgradeMapBuilding.Images.Count > 0)
                {
                    PopulateImages(upgradeMapBuilding.Images);
                }

                if (upgradeMapBuilding.Labels.Count > 0)
                {
                    PopulateLabels(upgradeMapBuilding.Labels);
                }
            }
            else if (Item.Type == Entities.Scaffold)
            {
                Images[ImageTypes.Banner].Value = Lorsalio.BundleRegistry.LoadAsset<Sprite>(ScaffoldBannerCRC);
            }
        }

        private void RefreshLoot()
        {
            // Built fresh each refresh; the LootPerEvent lists are emptied first so they are
            // refilled rather than grown.
            foreach (List<ResourceAmount> eventLoot in LootPerEvent.Values)
            {
                eventLoot.Clear();
            }
            List<ResourceAmount> Loot = new List<ResourceAmount>();
            // Only entries at the current upgrade level count. The same ResourceAmount object goes
            // into both the flat list and its event's list.
            foreach (EntityLoot lootData in Item.Definition.Loot)
            {
                if (lootData.entityLevel == Item.UpgradeLevel)
                {
                    ResourceAmount lootResourceAmount = new ResourceAmount(lootData.loot.resourceAmount, lootData.loot.lootImportance);
                    // Monuments never list breakdown loot.
                    if (Type.Value == Entities.Monument && lootData.lootEventType == (int)LootEventTypes.Breakdown)
                    {
                        continue;
                    }

                    if (Type.Value == Entities.Horde)
                    {
                        // Hordes hide arkified-defeat loot once the local player's
                        // HordeLevelCompleted reaches this base's level. They keep only loot with
                        // subtype 0 or their own subtype, so a subtype-2 horde keeps entries of
                        // subtype 0 and 2 but skips subtype 3.
                        if (lootData.lootEventType == (int)LootEventTypes.ArkifiedHordeDefeat &&
                            PlayerState.me.HordeLevelCompleted >= Item.UpgradeLevel)
                        {
                            continue;
                        }

                        if (lootData.subType != 0 && lootData.subType != Item.SubType)
                        {
                            continue;
                        }
                    }

                    Loot.Add(lootResourceAmount);

                    if (LootPerEvent[(LootEventTypes)lootData.lootEventType] == null)
                    {
                        LootPerEvent[(LootEventTypes)lootData.lootEventType] = new List<ResourceAmount>();
                    }
                    LootPerEvent[(LootEventTypes)lootData.lootEventType].Add(lootResourceAmount);
                }
            }

            // this.Loot is the bindable field; the local list built above shadows it.
            this.Loot.Value = Loot;
        }

        private void BaseStateUpdated(UpdateBaseStates update)
        {
            // Only updates containing this base's server id trigger work; Item is then replaced by
            // the instance now held in BaseState before refreshing.
            if (Item != null && update.bases.Exists(b => b.baseId == Item.ServerId))
            {
                Item = MonoSingleton<BaseState>.Instance.GetBase(Item.ServerId);
                Refresh();
            }
        }

        private void SquadStateUpdated(UpdateSquadStates update)
        {
            // Refreshes when any changed squad belongs to this base, which also reloads Squads.
            if (Item != null && update.squads.Exists(s => s.baseId == Item.ServerId))
            {
                Refresh();
            }
        }

        public void CardStateUpdated(UpdateInventoryState update)
        {
            if (Item == null || Item.OwnedSquadIds == null || update.cardsAdded == null)
            {
                return;
            }

            // One matching added card is enough; the break limits this to a single Refresh per
            // update.
            for (var i = 0; i < update.cardsAdded.Count; i++)
            {
                if (Item.OwnedSquadIds.Contains(update.cardsAdded[i].squadId))
                {
                    Refresh();
                    break;
                }
            }
        }

        /// <summary>
        /// Each sprite id is checked against the bundle registry and replaced by DefaultSprite when
        /// no asset exists.
        /// </summary>
        protected override void PopulateImages(Dictionary<ImageTypes, int> images)
        {
            int defaultSprite = Lorsalio.Utils.CRCUtils.DefaultSprite;
            if (images.ContainsKey(ImageTypes.Banner))
            {
                // Copied so the suffixed ids are not written into the passed dictionary, which the
                // callers here take from a definition.
                Dictionary<ImageTypes, int> tempImages = new Dictionary<ImageTypes, int>(images);
                string SubTypePostFix = string.Empty;

                // Monster bases contain alot of duplicate sprites, use the additional suffix to to ensure we are using the correct monster sprites
                if (Item.Type == Entities.RaidBoss)
                {
                    // For raid bosses, every id in the set, not only the banner, becomes
                    // GenerateInt of the suffix and the old id; subtype 3 gives the suffix "_3".
                    // This suffixing happens only when the set contains a banner.
                    SubTypePostFix = string.Format("_{0}", Item.SubType);
                    foreach (KeyValuePair<ImageTypes, int> kvp in images)
                    {
                        tempImages[kvp.Key] = Lorsalio.Utils.CRCUtils.GenerateInt(SubTypePostFix, tempImages[kvp.Key]);
                    }
                }

                BindingUtils.PopulateCRCs(Images, tempImages, (int crc) => { return Lorsalio.BundleRegistry.AssetExists<Sprite>(crc) ? crc : defaultSprite; });
            }
            else
            {
                BindingUtils.PopulateCRCs(Images, images, (int crc) => { return Lorsalio.BundleRegistry.AssetExists<Sprite>(crc) ? crc : defaultSprite; });
            }
        }
    }
}
