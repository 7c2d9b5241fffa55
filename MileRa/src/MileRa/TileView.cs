/*
 * Mirrors a networked Tile (Item) into bindable values that UI bindings read. Refresh copies
 * fields from Item and turns unix end times into DateTime values paired with validity flags. It
 * also derives distance, incoming attack splits, field HP, effects, loot, labels and images.
 * Depending on inspector flags, it can respawn the tile visuals from the pool and recompute
 * whether the local player has linkable land next to the tile. Refresh caches the tile container
 * that the adjacency scan reads, so that scan depends on Refresh having run. LateUpdate re-derives
 * field HP between refreshes, and CheckMonumentBuildValidity updates its flag only when a caller
 * invokes it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Lorsalio.Server;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;
using Random = UnityEngine.Random;

namespace MileRa
{
    public class TileView : NetworkItemView<Tile>
    {
        /// <summary>
        /// Parent for the spawned tile visuals. CleanTile hands its children back to TilePool. When
        /// it is null, InstantiateTile spawns nothing but still clears IsDirty.
        /// </summary>
        [SerializeField] private Transform tileVisualAnchor;
        /// <summary>
        /// When set, Refresh recomputes adjacency and respawns the visuals whenever the tile is
        /// dirty or alwaysReinstantiate is on.
        /// </summary>
        [SerializeField] private bool spawnTile;
        [SerializeField] private bool refreshAdjacency;
        /// <summary>
        /// Copied into the emission enabled flag of every particle system in a freshly spawned
        /// tile.
        /// </summary>
        [SerializeField] private bool includeTileParticles;
        /// <summary>
        /// Enables the periodic field HP recomputation in LateUpdate.
        /// </summary>
        [SerializeField] private bool predictHPRegeneration;
        [SerializeField] private bool alwaysReinstantiate;
        /// <summary>
        /// The object layer name goes through LayerMask.NameToLayer and is applied recursively to
        /// the spawned tile. The renderer layer name is assigned as the sorting layer of every
        /// child renderer.
        /// </summary>
        [SerializeField] private string tileObjectLayerName = String.Empty;
        [SerializeField] private string tileRendererLayerName = String.Empty;
        /// <summary>
        /// Seconds of accumulated frame time between HP recomputations in LateUpdate.
        /// </summary>
        [SerializeField] private float HPRegenerationTickRate = 1.0f;

        public GameObject Highlight { get; set; }
        public readonly Bindable<Vector2> Location = new Bindable<Vector2>(Vector2.zero);
        public readonly Bindable<float> Distance = new Bindable<float>(0);
        public readonly Bindable<int> BaseVariant = new Bindable<int>(0);
        public readonly Bindable<Terrains> Terrain = new Bindable<Terrains>(Terrains.None);
        public readonly Bindable<int> TerrainVariant = new Bindable<int>(0);

        public readonly Bindable<Entities> Building = new Bindable<Entities>(Entities.None);
        public readonly Bindable<int> BuildingVariant = new Bindable<int>(0);
        public readonly Bindable<int> BuildingSubType = new Bindable<int>(0);

        public readonly Bindable<string> OwnerId = new Bindable<string>();
        public readonly Bindable<bool> IsProtected = new Bindable<bool>();
        public readonly Bindable<bool> IsBeingReleased = new Bindable<bool>();
        public readonly Bindable<bool> IsDemolishingBuilding = new Bindable<bool>();

        /// <summary>
        /// Each timer is an end time plus a validity flag. Refresh sets most flags when the raw end
        /// value is positive, but the teleport flag also requires a future end time and an active
        /// teleport.
        /// </summary>
        public readonly Bindable<DateTime> BuildingTimeEnd = new Bindable<DateTime>();
        public readonly Bindable<bool> BuildingTimerValid = new Bindable<bool>();

        public readonly Bindable<DateTime> TeleportTimeEnd = new Bindable<DateTime>();
        public readonly Bindable<bool> TeleportTimerValid = new Bindable<bool>();

        public readonly Bindable<DateTime> ProtectionTimeEnd = new Bindable<DateTime>();
        public readonly Bindable<bool> ProtectionTimerValid = new Bindable<bool>();

        public readonly Bindable<DateTime> CaptureTimeEnd = new Bindable<DateTime>();
        public readonly Bindable<bool> CaptureTimerValid = new Bindable<bool>();

        public readonly Bindable<DateTime> DespawnTimeEnd = new Bindable<DateTime>();
        public readonly Bindable<bool> DespawnTimerValid = new Bindable<bool>();

        public readonly Bindable<DateTime> ReleaseTimeEnd = new Bindable<DateTime>();
        public readonly Bindable<bool> ReleaseTimerValid = new Bindable<bool>();

        public readonly Bindable<int> DegradationLevel = new Bindable<int>(0);
        public readonly Bindable<DateTime> DegradationTimeEnd = new Bindable<DateTime>();
        /// <summary>
        /// Refresh replaces these lists with new instances each time rather than editing the
        /// existing ones.
        /// </summary>
        public readonly Bindable<List<EffectDefinition>> Effects = new Bindable<List<EffectDefinition>>(new List<EffectDefinition>());
        public readonly Bindable<List<ResourceAmount>> Loot = new Bindable<List<ResourceAmount>>(new List<ResourceAmount>());

        public readonly Bindable<TileStates> OccupiedBy = new Bindable<TileStates>(TileStates.Empty);
        /// <summary>
        /// True when Tile.AreTilesDifferent reports this view differs from the incoming item.
        /// InstantiateTile sets it back to false.
        /// </summary>
        public readonly Bindable<bool> IsDirty = new Bindable<bool>();
        public readonly Bindable<int> ReinforcementCount = new Bindable<int>();
        public readonly Bindable<int> IncomingReinforcementCount = new Bindable<int>();
        public readonly Bindable<int> IncomingFriendlyAttackCount = new Bindable<int>();
        public readonly Bindable<int> IncomingEnemyAttackCount = new Bindable<int>();
        public readonly Bindable<int> LandLevel = new Bindable<int>();
        public readonly Bindable<int> FieldHP = new Bindable<int>();
        public readonly Bindable<int> TotalFieldHP = new Bindable<int>();
        public readonly Bindable<int> ReignCost = new Bindable<int>();
        public readonly Bindable<bool> IsLargeBuilding = new Bindable<bool>();
        public readonly Bindable<bool> ShowHPBar = new Bindable<bool>();

        public readonly Bindable<bool> AdjacentToLinkableLand = new Bindable<bool>();
        public readonly Bindable<bool> ViableMonumentBuildTarget = new Bindable<bool>();
        public readonly Bindable<bool> CanTeleportTo = new Bindable<bool>();

        /// <summary>
        /// Receives the building's labels, with Strings.NONE as the default, but only when the tile
        /// has a building.
        /// </summary>
        public readonly DictionaryWithNew<LabelTypes, Bindable<string>> AltLabels =
            new DictionaryWithNew<LabelTypes, Bindable<string>>();

        /// <summary>
        /// Gates ShowHPBar. A change made through EnableHPBar shows up only at the next Refresh or
        /// LateUpdate recomputation.
        /// </summary>
        private bool hpBarActive = true;
        /// <summary>
        /// Frame time summed since the last HP recomputation in LateUpdate.
        /// </summary>
        private float deltaTimeTracker;
        /// <summary>
        /// Cached from MapData.MainTileContainer in Refresh and read by
        /// RefreshLocalPlayerAdjacency.
        /// </summary>
        private TileContainer tileContainer;

        public override void Refresh()
        {
            base.Refresh();
            // With no item, the method returns early and every bindable keeps its previous value.
            if (Item == null)
            {
                return;
            }

            tileContainer = MapData.MainTileContainer;
            // Runs before any field is overwritten, so the comparison is between the view's
            // previous values and the new item.
            IsDirty.Value = Tile.AreTilesDifferent(this, Item);

            Location.Value = new Vector2(Item.X, Item.Y);
            BaseVariant.Value = Item.TileBottomSubType;
            Terrain.Value = Item.Terrain;
            TerrainVariant.Value = Item.TerrainSubType;
            Building.Value = Item.BuildingType;

            BuildingVariant.Value = Item.BuildingLevel;
            OwnerId.Value = Item.PlayerId;
            IsProtected.Value = Item.IsProtected;
            IsBeingReleased.Value = Item.IsBeingReleased;
            IsDemolishingBuilding.Value = Item.IsDemolishingBuilding;
            BuildingSubType.Value = Item.BuildingSubType;

            // A raw end time of 0 or less still converts, but the paired flag marks that timer as
            // not valid.
            BuildingTimeEnd.Value = TimeUtils.FromUnixTime(Item.BuildingTimeEnd);
            BuildingTimerValid.Value = Item.BuildingTimeEnd > 0;

            TeleportTimeEnd.Value = TimeUtils.FromUnixTime(Item.TeleportTimeEnd);
            // The raw value is compared against server time in milliseconds. An end time that has
            // already passed, or a tile that is neither the source nor the target of a teleport,
            // gives false.
            TeleportTimerValid.Value = (Item.TeleportTimeEnd > ServerTime.CurrentTimeMS && (Item.TeleportingTo || Item.TeleportingFrom));

            ProtectionTimeEnd.Value = TimeUtils.FromUnixTime(Item.ProtectionTimeEnd);
            ProtectionTimerValid.Value = Item.ProtectionTimeEnd > 0;

            CaptureTimeEnd.Value = TimeUtils.FromUnixTime(Item.CaptureTimeEnd);
            CaptureTimerValid.Value = Item.CaptureTimeEnd > 0;

            DespawnTimeEnd.Value = TimeUtils.FromUnixTime(Item.DespawnTimeEnd);
            DespawnTimerValid.Value = Item.DespawnTimeEnd > 0;

            ReleaseTimeEnd.Value = TimeUtils.FromUnixTime(Item.ReleaseTimeEnd);
            ReleaseTimerValid.Value = Item.ReleaseTimeEnd > 0;

            DegradationLevel.Value = Item.DegradationLevel;
            DegradationTimeEnd.Value = TimeUtils.FromUnixTime(Item.DegradationTimeEnd);
            OccupiedBy.Value = Item.OccupiedBy;

            CanTeleportTo.Value = Item.CanTeleportTo;
            ReignCost.Value = Item.ReignCost;

            // Euclidean distance from the player's city to this tile, or 0 when there is no city.
            // For example, a city at (3,4) and a tile at (0,0) give 5.
            Distance.Value = MonoSingleton<BaseState>.Instance.City != null
                ? (MonoSingleton<BaseState>.Instance.City.Location - (Vector2)Location).magnitude : 0;

            IsLargeBuilding.Value = Item.IsLargeBuilding;

            ReinforcementCount.Value = Item.ReinforcementSquadsCount;
            IncomingReinforcementCount.Value = Item.IncomingReinforcingSquadsCount;

            int incomingAttackingCount = Item.IncomingAttackingSquadsCount;

            if (incomingAttackingCount > 0)
            {
                // A squad counts as friendly when it has a non-empty alliance id equal to the
                // local player's, or when the local player owns it. The empty check keeps two
                // players without an alliance from matching each other.
                IncomingFriendlyAttackCount.Value = Item.IncomingAttackingSquads.FindAll(squad =>
                    (!string.IsNullOrEmpty(squad.allianceId) && squad.allianceId == PlayerState.me.AllianceId)
                    || squad.playerId == PlayerState.me.PlayerId).Count;
            }
            else
            {
                IncomingFriendlyAttackCount.Value = 0;
            }

            // Enemy attacks are the total minus the friendly count just set. For example, 5
            // incoming attacks with 2 friendly give 3 enemy.
            IncomingEnemyAttackCount.Value = incomingAttackingCount - IncomingFriendlyAttackCount;

            // Looked up with the terrain value assigned above, and reused for effects, land level,
            // labels and images.
            TerrainDefinition thisTerrain = GameDefinitions.Terrains[Terrain.Value];

            int totalFieldHP;
            // GenerateFieldHP returns the current HP and writes the maximum into totalFieldHP.
            FieldHP.Value = Item.GenerateFieldHP(out totalFieldHP);
            TotalFieldHP.Value = totalFieldHP;
            // The bar shows only for a damaged tile with HP of 0 or more while the bar is enabled.
            // For example, 40 of 100 shows it, and 100 of 100 hides it.
            ShowHPBar.Value = FieldHP.Value < TotalFieldHP.Value && FieldHP.Value > -1 && hpBarActive;

            RefreshTileEffects(thisTerrain);
            RefreshLoot();
            LandLevel.Value = thisTerrain.landLevel;

            // Terrain labels fill the main labels. A building, when present, fills AltLabels
            // separately.
            PopulateLabels(thisTerrain.Labels);
            if (Item.BuildingType != Entities.None)
            {
                BindingUtils.PopulateStringsWithDefault(AltLabels,
                    GameDefinitions.Entities[Item.BuildingType].Labels, Strings.NONE);
            }

            PopulateImages(thisTerrain.Images);

            if (spawnTile)
            {
                RefreshLocalPlayerAdjacency();
                // A tile that is not dirty keeps its current visuals unless alwaysReinstantiate
                // forces a respawn.
                if (IsDirty.Value || alwaysReinstantiate)
                {
                    InstantiateTile();
                }
            }

            if (refreshAdjacency)
            {
                RefreshLocalPlayerAdjacency();
            }
        }

        public void GoToTile()
        {
            // Moves the map view to this tile's coordinates.
            MapView.ViewCoordinates(Location.Value);
        }

        public void EnableHPBar(bool barVisibility)
        {
            hpBarActive = barVisibility;
        }

        private void RefreshTileEffects(TerrainDefinition terrainDef)
        {
            // Global settings are percentages divided by 100. For example, a setting of 25 becomes
            // 0.25.
            Dictionary<Resources, float> resourceBonus = new Dictionary<Resources, float>();
            float resourceBaseBonusPercent = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.ResourceBaseResourceBonusPercent) / 100;
            resourceBonus[Resources.Wood] = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.ResourceBaseGatheringWoodBonus) / 100;
            resourceBonus[Resources.Iron] = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.ResourceBaseGatheringIronBonus) / 100;
            resourceBonus[Resources.Stone] = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.ResourceBaseGatheringStoneBonus) / 100;

            bool buildingIsResourceBase = (Building.Value == Entities.ResourceBase);
            bool buildingIsCity = (Building.Value == Entities.City);

            List<EffectDefinition> tileEffects = new List<EffectDefinition>();
            // When the terrain has no level entry at the current degradation index, Effects
            // becomes an empty list.
            if (terrainDef.Levels.Count > DegradationLevel.Value)
            {
                foreach (EffectDefinition effect in terrainDef.Levels[DegradationLevel.Value].Effects)
                {
                    // This sets the flag on the effect instance held by the terrain definition
                    // itself, not on a copy.
                    effect.ReducedStrength = (DegradationLevel.Value > 0);

                    int adjustedDelta = 0;
                    if (buildingIsResourceBase && resourceBonus.ContainsKey(effect.ResourceType) && OwnerId == PlayerState.me.PlayerId)
                    {
                        // For a resource base owned by the local player and a wood, iron or stone
                        // effect, the delta is scaled by the base bonus plus the type bonus and
                        // then floored. For example, delta 100 with bonuses 0.10 and 0.15 gives
                        // 25.
                        adjustedDelta = Mathf.FloorToInt(effect.Delta * (resourceBaseBonusPercent + resourceBonus[effect.ResourceType]));
                    }
                    else if (buildingIsCity)
                    {
                        // On a city, the delta is negated.
                        adjustedDelta = -effect.Delta;
                    }

                    // A result of 0 keeps the original effect. That covers effects no case applied
                    // to, and scaled values that floor to 0, such as delta 3 times 0.25.
                    if (adjustedDelta != 0)
                    {
                        tileEffects.Add(new EffectDefinition(effect, adjustedDelta));
                    }
                    else
                    {
                        tileEffects.Add(effect);
                    }
                }
            }
            Effects.Value = tileEffects;
        }

        private void RefreshLoot()
        {
            Loot.Value = GetLootForTerrainType(Terrain.Value);
        }

        /// <summary>
        /// Builds a new list with one ResourceAmount per loot entry of the terrain, sorted by
        /// ResourceAmount's own ordering.
        /// </summary>
        public static List<ResourceAmount> GetLootForTerrainType(Terrains terrain)
        {
            var terrainDef = GameDefinitions.Terrains[terrain];
            var lootAmounts = new List<ResourceAmount>();
            foreach (var loot in terrainDef.Loot)
            {
                var amount = new ResourceAmount(loot.resourceAmount, loot.lootImportance);
                lootAmounts.Add(amount);
            }
            lootAmounts.Sort();
            return lootAmounts;
        }

        private void CleanTile()
        {
            if (tileVisualAnchor != null)
            {
                // Each child is detached from the anchor and then handed to TilePool.Dispose.
                foreach (Transform existingTile in tileVisualAnchor.transform)
                {
                    existingTile.SetParent(null);
                    MonoSingleton<TilePool>.Instance.Dispose(existingTile);
                }
            }
        }

        private void InstantiateTile()
        {
            // Clearing the old visuals first keeps the anchor holding only the newly spawned tile.
            CleanTile();

            if (tileVisualAnchor != null)
            {
                GameObject newTileParent = Tile.SpawnTile(Item, tileVisualAnchor);
                newTileParent.SetLayerRecursively(LayerMask.NameToLayer(tileObjectLayerName));

                // Passing true includes inactive children, so renderers that are hidden now are
                // prepared as well.
                Renderer[] renderers = newTileParent.GetComponentsInChildren<Renderer>(true);
                for (int i = 0; i < renderers.Length; i++)
                {
                    renderers[i].sortingLayerName = tileRendererLayerName;

                    //Due to pooling some tiles do not get correctly reset, and when competing for the same Z space end up flickering
                    //Correcting the transforms Z value of each renderer ensures there is no flicker.
                    {
                        renderers[i].transform.localPosition = new Vector3
                        (
                            renderers[i].transform.localPosition.x,
                            renderers[i].transform.localPosition.y,
                            0.0f
                        );
                    }
                }

                // Also includes inactive children. Only the emission module is toggled; the
                // particle systems stay present.
                ParticleSystem[] particleSystems = newTileParent.GetComponentsInChildren<ParticleSystem>(true);
                for (int i = 0; i < particleSystems.Length; i++)
                {
                    ParticleSystem.EmissionModule module = particleSystems[i].emission;
                    module.enabled = includeTileParticles;
                }
            }

            IsDirty.Value = false;
        }

        public void CheckMonumentBuildValidity()
        {
            Player owningPlayer = PlayerState.GetPlayer(OwnerId);
            string owningAllianceID = owningPlayer?.AllianceId;
            string myAllianceID = PlayerState.me.AllianceId;
            // The tile is rejected when its owner is unknown, when the local player has no
            // alliance, or when the owner's alliance differs from the local player's.
            if (owningPlayer == null || myAllianceID == null || owningAllianceID != myAllianceID)
            {
                ViableMonumentBuildTarget.Value = false;
                return;
            }
            else
            {
                Tile[] neighbourTiles = MapData.MainTileContainer.GetAdjacentTiles((int)Location.Value.x, (int)Location.Value.y, true);
                // Every neighbour must belong to a known player in the owner's alliance and hold a
                // building that Base.IsValidToBuildMonumentOver accepts. The first failure sets
                // false. An empty neighbour array leaves the result true.
                for (int i = 0; i < neighbourTiles.Length; i++)
                {
                    Player neighbourTilePlayer = PlayerState.GetPlayer(neighbourTiles[i].PlayerId);
                    Entities neighbourBuilding = neighbourTiles[i].BuildingType;
                    bool isMonumentInProgress = !Base.IsValidToBuildMonumentOver(neighbourBuilding);
                    if (neighbourTilePlayer == null || neighbourTilePlayer.AllianceId != owningAllianceID || isMonumentInProgress)
                    {
                        ViableMonumentBuildTarget.Value = false;
                        return;
                    }
                }
                ViableMonumentBuildTarget.Value = true;
                return;
            }
        }

        private void RefreshLocalPlayerAdjacency()
        {
            var me = PlayerState.me;
            // Without a local player, the method returns and AdjacentToLinkableLand keeps its
            // previous value.
            if (me == null)
            {
                return;
            }

            AllianceData alliance = me.Alliance;
            bool iAmASubject = me.Subjugator != null;
            // In an alliance, vassals come from the alliance definition. Otherwise they come from
            // the player's own list.
            List<Vassal> lordsVassals = alliance != null
                ? alliance.AllianceDefinition.vassals
                : me.Vassals;

            AdjacentToLinkableLand.Value = true;

            // The scan covers only the border of a square around the tile. That is the 8
            // surrounding tiles for a normal tile, or the 16 tiles of the 5x5 border for a large
            // building.
            int offset = IsLargeBuilding ? 2 : 1;
            bool areNeighborsLinkableForVision = false;

            for (int neighborX = (int)Location.Value.x - offset; neighborX <= (int)Location.Value.x + offset; neighborX++)
            {
                for (int neighborY = (int)Location.Value.y - offset; neighborY <= (int)Location.Value.y + offset; neighborY++)
                {
                    if (neighborX == (int)Location.Value.x - offset
                        || neighborX == (int)Location.Value.x + offset
                        || neighborY == (int)Location.Value.y - offset
                        || neighborY == (int)Location.Value.y + offset)
                    {
                        Tile foundTile = tileContainer.GetTile(neighborX, neighborY);
                        if (foundTile == null)
                        {
                            // A missing neighbour is logged and skipped. It does not change the
                            // result.
                            HLOutput.LogError("Error when attempting to calculate adjacency rules for local player against this tile. Neighbour data was not found.", this, "LogError");
                        }
                        else
                        {
                            // Unowned neighbours can never link.
                            if (String.IsNullOrEmpty(foundTile.PlayerId))
                            {
                                continue;
                            }

                            // A player with a subjugator links only through their own tiles.
                            // Others also link through alliance members and through vassals
                            // matched by player id or alliance id.
                            if (iAmASubject)
                            {
                                if (foundTile.PlayerId == me.PlayerId)
                                {
                                    areNeighborsLinkableForVision = true;
                                    // The break leaves only the inner loop, so later columns are
                                    // still scanned. Nothing there resets the flag to false,
                                    // though.
                                    break;
                                }
                            }
                            else
                            {
                                if (foundTile.PlayerId == me.PlayerId)
                                {
                                    areNeighborsLinkableForVision = true;
                                    break;
                                }

                                if (alliance != null)
                                {
                                    AllianceMemberDefinition member = alliance.GetMember(foundTile.PlayerId);
                                    if (member != null)
                                    {
                                        areNeighborsLinkableForVision = true;
                                        break;
                                    }
                                }

                                if (lordsVassals.Count > 0)
                                {
                                    Player foundPlayer = PlayerState.GetPlayer(foundTile.PlayerId);
                                    string foundAllianceId = foundPlayer?.AllianceId;

                                    Vassal vassalForFoundTile = lordsVassals.Find(
                                        vassal => vassal.vassalId == foundTile.PlayerId
                                        || vassal.vassalId == foundAllianceId);
                                    if (vassalForFoundTile != null)
                                    {
                                        areNeighborsLinkableForVision = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            AdjacentToLinkableLand.Value = areNeighborsLinkableForVision;
        }

        private void LateUpdate()
        {
            // The prediction runs only while the tile is below full HP, and it stops once a
            // recomputation reaches the total.
            if (Item != null && predictHPRegeneration && FieldHP.Value < TotalFieldHP.Value)
            {
                deltaTimeTracker += Time.deltaTime;
                if (deltaTimeTracker >= HPRegenerationTickRate)
                {
                    // The tracker resets to 0, so any leftover time is dropped. For example, with
                    // a rate of 1.0 and frames of 0.4 seconds, the recomputation happens on the
                    // third frame, at 1.2.
                    deltaTimeTracker = 0;
                    int totalFieldHP;
                    FieldHP.Value = Item.GenerateFieldHP(out totalFieldHP);
                    TotalFieldHP.Value = totalFieldHP;
                    ShowHPBar.Value = FieldHP.Value < TotalFieldHP.Value && FieldHP.Value > -1 && hpBarActive;
                }
            }
        }
    }
}
