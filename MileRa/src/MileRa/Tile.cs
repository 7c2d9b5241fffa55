/*
 * Client-side model of one map tile: its coordinate, terrain, building, owner, timers, squads and
 * field HP, plus the rules that turn them into map art, icons, sounds and attack or capture
 * checks. Its state is filled in three ways: Refresh copies a full server TileData, RefreshPacked
 * decodes a compact uint, and RefreshDetailedTileInfo adds squads, protection and reign data for a
 * selected tile. Each refresh derives OccupiedBy from PlayerId through
 * CalculateTileRelationshipToLocal, so the owner must be set first. Capturability also depends on
 * neighbouring tiles reached through ParentContainer. Instances can be reused: ReleaseItem resets
 * them and NewItem moves them to a new coordinate.
 */
using System;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.Server;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa {
    /// <summary>
    /// Most of the derived values here read shared globals: PlayerState.me for the local player,
    /// MonoSingleton&lt;MapView&gt; and MonoSingleton&lt;BaseState&gt; for other map and base data,
    /// and GameDefinitions for terrain and entity definitions.
    /// </summary>
    public class Tile : NetworkItem {
        /// <summary>
        /// Leaves the instance in the same state that ReleaseItem produces, ready for NewItem or a
        /// refresh.
        /// </summary>
        public Tile() {
            this.ResetToDefaults();
        }
        /// <summary>
        /// Builds an unowned tile at (x, y) with no terrain and no building, a random height
        /// between 0 and 2, and field HP marked unknown. TerrainSubType and TileBottomSubType are
        /// picked from the coordinate by MapData.CoordToRandom.
        /// </summary>
        public Tile(int x, int y, TileContainer container) {
            this.X = x;
            this.Y = y;
            this.Location = new Vector2(x, y);
            this.PlayerId = null;
            this.Height = UnityEngine.Random.Range(0f, 2f);
            this.Terrain = Terrains.None;
            this.BuildingType = Entities.None;
            this.BuildingLevel = 0;
            this.BuildingSubType = 0;
            this.AlternateVersion = false;
            // The definition for Terrains.None may be null; in that case TerrainSubType stays 0.
            var terrainDef = GameDefinitions.Terrains[this.Terrain];
            this.TerrainSubType = terrainDef != null ? MapData.CoordToRandom(x, y, terrainDef.variants) : 0;
            this.TileBottomSubType = MapData.CoordToRandom(x, y, GameDefinitions.Terrains[Terrains.Base].variants);
            this.OccupiedBy = TileStates.Empty;
            this.IsProtected = false;
            this.IsDemolishingBuilding = false;
            this.IsBeingReleased = false;
            this.ProtectionTimeEnd = 0;
            this.ProtectionPrivacyId = string.Empty;
            this.CaptureTimeEnd = 0;
            this.DespawnTimeEnd = 0;
            this.BuildingTimeEnd = 0;
            this.TeleportTimeEnd = 0;
            this.ReleaseTimeEnd = 0;
            this.ReinforcementSquads = null;
            this.IncomingAttackingSquads = null;
            this.IncomingReinforcingSquads = null;
            this.DegradationLevel = 0;
            this.DegradationTimeEnd = 0;
            this.TeleportingTo = false;
            this.TeleportingFrom = false;
            this.TileBase = null;
            // GenerateFieldHP returns -1 for any FieldHP below 0 and only heals values of 0 or
            // more, counting from LastFieldHPUpdate.
            this.FieldHP = Grid.fieldHPUnknown;
            this.LastFieldHPUpdate = ServerTime.CurrentTime;
            this.ReignCost = 1;
            this.IsLargeBuilding = false;
            this.LargeBuildingCenter = Vector2.zero;
            this.ParentContainer = container;
            // This runs last because DetermineIfCapturable reads OccupiedBy, Terrain,
            // IsLargeBuilding and ParentContainer, which are all assigned above.
            this.CanBeCaptured = DetermineIfCapturable();
            this.CanTeleportTo = false;
            this.CaptureDate = 0;
        }
        /// <summary>
        /// Copies every field except ForceRefresh and CaptureDate. Those keep their defaults, so a
        /// copy never carries a pending forced redraw.
        /// </summary>
        public Tile(Tile copyFrom) {
            this.X = copyFrom.X;
            this.Y = copyFrom.Y;
            this.Location = new Vector2(this.X, this.Y);
            this.Height = copyFrom.Height;
            this.Terrain = copyFrom.Terrain;
            this.TerrainSubType = copyFrom.TerrainSubType;
            this.TileBottomSubType = copyFrom.TileBottomSubType;
            this.BuildingType = copyFrom.BuildingType;
            this.BuildingLevel = copyFrom.BuildingLevel;
            this.BuildingSubType = copyFrom.BuildingSubType;
            this.AlternateVersion = copyFrom.AlternateVersion;
            this.PlayerId = copyFrom.PlayerId;
            this.Busy = copyFrom.Busy;
            this.Valid = copyFrom.Valid;
            this.IsDemolishingBuilding = copyFrom.IsDemolishingBuilding;
            this.IsBeingReleased = copyFrom.IsBeingReleased;
            this.ProtectionPrivacyId = copyFrom.ProtectionPrivacyId;
            // Protection is hidden from its own owner. For example, if copyFrom.IsProtected is
            // true and ProtectionPrivacyId equals the local player's id, the copy's IsProtected is
            // false. When there is no local player, the flag is copied unchanged.
            this.IsProtected = copyFrom.IsProtected && (PlayerState.me == null || copyFrom.ProtectionPrivacyId != PlayerState.me.PlayerId);
            this.ProtectionTimeEnd = copyFrom.ProtectionTimeEnd;
            this.CaptureTimeEnd = copyFrom.CaptureTimeEnd;
            this.DespawnTimeEnd = copyFrom.DespawnTimeEnd;
            this.BuildingTimeEnd = copyFrom.BuildingTimeEnd;
            this.TeleportTimeEnd = copyFrom.TeleportTimeEnd;
            this.ReleaseTimeEnd = copyFrom.ReleaseTimeEnd;
            // The squad lists are new List instances, so adding or removing squads on one tile
            // does not change the other's list. TileBase and ParentContainer are shared
            // references.
            this.ReinforcementSquads = copyFrom.ReinforcementSquads == null ? null : new List<DetailedTileSquad>(copyFrom.ReinforcementSquads);
            this.IncomingAttackingSquads = copyFrom.IncomingAttackingSquads == null ? null : new List<DetailedTileSquad>(copyFrom.IncomingAttackingSquads);
            this.IncomingReinforcingSquads = copyFrom.IncomingReinforcingSquads == null ? null : new List<DetailedTileSquad>(copyFrom.IncomingReinforcingSquads);
            this.DegradationLevel = copyFrom.DegradationLevel;
            this.DegradationTimeEnd = copyFrom.DegradationTimeEnd;
            this.OccupiedBy = copyFrom.OccupiedBy;
            this.OccupationDirty = copyFrom.OccupationDirty;
            this.TeleportingFrom = copyFrom.TeleportingFrom;
            this.TeleportingTo = copyFrom.TeleportingTo;
            this.TileBase = copyFrom.TileBase;
            this.FieldHP = copyFrom.FieldHP;
            this.LastFieldHPUpdate = copyFrom.LastFieldHPUpdate;
            this.ReignCost = copyFrom.ReignCost;
            this.IsLargeBuilding = copyFrom.IsLargeBuilding;
            this.LargeBuildingCenter = copyFrom.LargeBuildingCenter;
            this.CanBeCaptured = copyFrom.CanBeCaptured;
            this.ParentContainer = copyFrom.ParentContainer;
            this.CanTeleportTo = copyFrom.CanTeleportTo;
        }
        /// <summary>
        /// ParentContainer is set before Refresh because Refresh ends with DetermineIfCapturable,
        /// which asks the container for adjacent tiles. The squad lists are nulled here because
        /// Refresh never touches them.
        /// </summary>
        public Tile(TileData tile, MapDataRegion mapRegion, TileContainer container) {
            this.ParentContainer = container;
            this.ReinforcementSquads = null;
            this.IncomingAttackingSquads = null;
            this.IncomingReinforcingSquads = null;
            this.Refresh(tile, mapRegion);
        }

        public int X { get; private set; }
        public int Y { get; private set; }
        public Vector2 Location { get; private set; }
        public float Height { get; set; }
        public int TileBottomSubType { get; set; }
        public Terrains Terrain { get; set; }
        public int TerrainSubType { get; set; }
        public Entities BuildingType { get; set; }
        public int BuildingLevel { get; set; }
        public int BuildingSubType { get; set; }
        public bool AlternateVersion { get; set; }
        public string PlayerId { get; set; }
        public bool Busy { get; set; }
        public bool Valid { get; set; }
        public bool IsBeingReleased { get; set; }
        public bool IsDemolishingBuilding { get; set; }
        public bool IsProtected { get; set; }
        public long ProtectionTimeEnd { get; set; }
        public string ProtectionPrivacyId { get; set; }
        public long CaptureTimeEnd { get; set; }
        public long DespawnTimeEnd { get; set; }
        public long ReleaseTimeEnd { get; set; }
        public long CaptureDate { get; set; }
        public long BuildingTimeEnd { get; set; }
        public long TeleportTimeEnd { get; set; }
        public List<DetailedTileSquad> ReinforcementSquads { get; set; }
        public List<DetailedTileSquad> IncomingAttackingSquads { get; set; }
        public List<DetailedTileSquad> IncomingReinforcingSquads { get; set; }
        public int DegradationLevel { get; set; }
        public long DegradationTimeEnd { get; set; }
        /// <summary>
        /// Recomputed from X and Y on every read, so it always matches the current coordinate.
        /// </summary>
        public int Index { get { return MapData.GridToHash(this.X, this.Y); } }
        public TileStates OccupiedBy { get; set; }
        public bool TeleportingTo { get; set; }
        public bool TeleportingFrom { get; set; }
        /// <summary>
        /// This is the base chosen by TileData.GetFilteredBase. BuildingType, BuildingLevel,
        /// BuildingSubType and AlternateVersion are taken from it by Refresh.
        /// </summary>
        public BaseTileData TileBase { get; private set; }
        public int FieldHP { get; private set; }
        public DateTime LastFieldHPUpdate { get; private set; }
        public int ReignCost { get; private set; }
        public bool IsLargeBuilding { get; private set; }
        public Vector2 LargeBuildingCenter { get; set; }
        /// <summary>
        /// This is a one-shot flag. Either AreTilesDifferent overload reports a difference while it
        /// is set, and clears it on both inputs.
        /// </summary>
        public bool ForceRefresh { get; set; }
        public bool CanBeCaptured { get; private set; }
        public bool CanTeleportTo { get; private set; }

        private bool occupationDirty = false;
        /// <summary>
        /// Setting it to true also raises MapView.TileOccupationDirty when a MapView exists.
        /// Setting it to false only clears this tile's flag.
        /// </summary>
        public bool OccupationDirty {
            get { return occupationDirty; }
            set {
                occupationDirty = value;
                if (value && MonoSingleton<MapView>.Instance != null) {
                    MonoSingleton<MapView>.Instance.TileOccupationDirty = true;
                }
            }
        }

        /// <summary>
        /// These counts return 0 when a list is null. RefreshDetailedTileInfo stores null rather
        /// than an empty list.
        /// </summary>
        public int ReinforcementSquadsCount { get { return this.ReinforcementSquads == null ? 0 : this.ReinforcementSquads.Count; } }
        public int IncomingAttackingSquadsCount { get { return this.IncomingAttackingSquads == null ? 0 : this.IncomingAttackingSquads.Count; } }
        public int IncomingReinforcingSquadsCount { get { return this.IncomingReinforcingSquads == null ? 0 : this.IncomingReinforcingSquads.Count; } }

        /// <summary>
        /// Looked up from the terrain definition on every read.
        /// </summary>
        public int LandLevel { get { return GameDefinitions.Terrains[this.Terrain].landLevel; } }

        public TileContainer ParentContainer { get; set; }

        /// <summary>
        /// Resets the same fields as the coordinate constructor, except that Height and both
        /// subtypes become 0 and CanBeCaptured becomes false. ParentContainer, Busy, Valid,
        /// OccupationDirty, ForceRefresh and CaptureDate are left as they were.
        /// </summary>
        private void ResetToDefaults() {
            this.X = 0;
            this.Y = 0;
            this.Location = Vector2.zero;
            this.PlayerId = null;
            this.Height = 0f;
            this.Terrain = Terrains.None;
            this.BuildingType = Entities.None;
            this.BuildingLevel = 0;
            this.BuildingSubType = 0;
            this.AlternateVersion = false;
            this.TerrainSubType = 0;
            this.TileBottomSubType = 0;
            this.OccupiedBy = TileStates.Empty;
            this.IsProtected = false;
            this.IsDemolishingBuilding = false;
            this.IsBeingReleased = false;
            this.ProtectionTimeEnd = 0;
            this.ProtectionPrivacyId = string.Empty;
            this.CaptureTimeEnd = 0;
            this.DespawnTimeEnd = 0;
            this.BuildingTimeEnd = 0;
            this.TeleportTimeEnd = 0;
            this.ReleaseTimeEnd = 0;
            this.ReinforcementSquads = null;
            this.IncomingAttackingSquads = null;
            this.IncomingReinforcingSquads = null;
            this.DegradationLevel = 0;
            this.DegradationTimeEnd = 0;
            this.TeleportingTo = false;
            this.TeleportingFrom = false;
            this.TileBase = null;
            this.FieldHP = Grid.fieldHPUnknown;
            this.LastFieldHPUpdate = ServerTime.CurrentTime;
            this.ReignCost = 1;
            this.IsLargeBuilding = false;
            this.LargeBuildingCenter = Vector2.zero;
            this.CanBeCaptured = false;
            this.CanTeleportTo = false;
        }
        /// <summary>
        /// Gives a reset tile its coordinate and container. Setting OccupationDirty also flags the
        /// map view. Subtypes are recomputed for whatever Terrain the tile holds at this point.
        /// </summary>
        public void NewItem(int x, int y, TileContainer container) {
            this.X = x;
            this.Y = y;
            this.Location = new Vector2(x, y);
            this.OccupationDirty = true;
            this.ParentContainer = container;
            var terrainDef = GameDefinitions.Terrains[this.Terrain];
            this.TerrainSubType = terrainDef != null ? MapData.CoordToRandom(x, y, terrainDef.variants) : 0;
            this.TileBottomSubType = MapData.CoordToRandom(x, y, GameDefinitions.Terrains[Terrains.Base].variants);
        }
        /// <summary>
        /// Calls the same reset as the parameterless constructor.
        /// </summary>
        public void ReleaseItem() {
            this.ResetToDefaults();
        }

        /// <summary>
        /// X is the remainder of the packed value modulo coordRange. Y is the quotient by
        /// coordMult, modulo coordRange. Both are offsets from the region's minimum corner. For
        /// example, with both constants at 100, the packed value 4213 in a region starting at (10,
        /// 20) gives (23, 62).
        /// </summary>
        public static IntVector2 unpackTilePos(uint packedTile, MapDataRegion mapRegion) {
            return new IntVector2(
                mapRegion.xMin + (int)((packedTile % Grid.coordRange)),
                mapRegion.yMin + (int)(packedTile / Grid.coordMult % Grid.coordRange));
        }
        /// <summary>
        /// Decodes one packed server value. Each field is read by dividing by its multiplier and
        /// taking the remainder modulo its range. Any value at or above teleportFlagMult sets the
        /// teleport flag.
        /// </summary>
        public void RefreshPacked(uint packedTile, MapDataRegion mapRegion) {
            IntVector2 tilePos = unpackTilePos(packedTile, mapRegion);
            int terrainTypeNativeIndex = (int)(packedTile / Grid.terrainIndexMult % Grid.terrainIndexRange);
            int playerIdIndex = (int)(packedTile / Grid.playerIndexMult % Grid.playerIndexRange);
            bool teleport = (int)(packedTile / Grid.teleportFlagMult) > 0 ? true : false;

            // When the packed position matches the current one, every field is reset first, so
            // data from earlier detailed or full refreshes is dropped. When the position differs,
            // fields not assigned below keep their previous values.
            if (this.X == tilePos.x && this.Y == tilePos.y) {
                this.ResetToDefaults();
            }
            this.X = tilePos.x;
            this.Y = tilePos.y;
            this.Location = new Vector2(this.X, this.Y);
            // The packed terrain index is translated through GameDefinitions.terrainRemap, not
            // cast directly to Terrains.
            this.Terrain = (Terrains)GameDefinitions.terrainRemap[terrainTypeNativeIndex];
            // The player index is 1-based and 0 means no owner. For example, index 3 reads
            // playerIdTable[2].
            this.PlayerId = playerIdIndex > 0 ? mapRegion.playerIdTable[playerIdIndex - 1] : null;
            this.OccupationDirty = true;
            // Derived after PlayerId because it depends on it. CanBeCaptured is not recomputed
            // here; RefreshOccupationState does that.
            this.OccupiedBy = Tile.CalculateTileRelationshipToLocal(this.PlayerId);
            var terrainDef = GameDefinitions.Terrains[this.Terrain];
            this.TerrainSubType = terrainDef != null ? MapData.CoordToRandom(X, Y, terrainDef.variants) : 0;
            this.TileBottomSubType = MapData.CoordToRandom(X, Y, GameDefinitions.Terrains[Terrains.Base].variants);
            this.LastFieldHPUpdate = ServerTime.CurrentTime;
            // The packed form carries no HP, so field HP is marked unknown again.
            this.FieldHP = Grid.fieldHPUnknown;
            this.CanTeleportTo = teleport;
        }
        /// <summary>
        /// Uses the same 1-based lookup as RefreshPacked; an index of 0 or less yields null (no
        /// owner).
        /// </summary>
        public static string GetPlayerIdFromTileData(TileData tile, MapDataRegion mapRegion) {
            return tile.playerIdIndex > 0 ? mapRegion.playerIdTable[tile.playerIdIndex - 1] : null;
        }
        /// <summary>
        /// Overwrites the tile with a full server record; a null record is ignored. Squad lists,
        /// ProtectionTimeEnd, DegradationTimeEnd, Height and TileBottomSubType are not changed
        /// here.
        /// </summary>
        public void Refresh(TileData tile, MapDataRegion mapRegion) {
            if (tile == null) { return; }

            // The server's data makes the tile valid (bookmarkable, reinforceable, abandonable).
            this.Valid = true;
            this.X = tile.position.x;
            this.Y = tile.position.y;
            this.Location = new Vector2(this.X, this.Y);
            this.Terrain = (Terrains)tile.terrainType;
            this.PlayerId = Tile.GetPlayerIdFromTileData(tile, mapRegion);
            var terrainDef = GameDefinitions.Terrains[this.Terrain];
            this.TerrainSubType = terrainDef != null ? MapData.CoordToRandom(X, Y, terrainDef.variants) : 0;
            this.IsProtected = tile.isProtected;
            this.ProtectionPrivacyId = tile.protectionPrivacyId;
            this.IsBeingReleased = tile.isBeingReleased;
            this.IsDemolishingBuilding = tile.isDemolishingBuilding;
            // Must follow PlayerId, since the relationship is computed from the owner id.
            this.OccupiedBy = Tile.CalculateTileRelationshipToLocal(this.PlayerId);
            this.OccupationDirty = true;
            this.DegradationLevel = tile.degradationLevel;
            this.ReleaseTimeEnd = tile.releaseTimerEnd;
            this.CaptureDate = tile.captureDate;
            this.TileBase = tile.GetFilteredBase();
            // With no filtered base, the building fields fall back to None, level 0, subtype 0 and
            // no alternate version.
            this.BuildingType = this.TileBase != null ? (Entities)this.TileBase.baseType : Entities.None;
            this.BuildingLevel = this.TileBase != null ? this.TileBase.baseLevel : 0;
            this.BuildingSubType = this.TileBase != null ? this.TileBase.baseSubType : 0;
            this.BuildingTimeEnd = tile.buildingTimeEnd;
            this.AlternateVersion = this.TileBase != null ? this.TileBase.alternateVersion : false;
            this.TeleportingFrom = tile.teleportingFrom;
            this.TeleportingTo = tile.teleportingTo;
            this.TeleportTimeEnd = tile.teleportTimeEnd;
            // When the tile has a base, PlayerState.me must be set at this point. The capture
            // timer comes from the local player's capture task for this base id and is 0 when no
            // task exists.
            var captureTask = this.TileBase != null ? PlayerState.me.GetBaseCaptureTask(this.TileBase.baseId) : null;
            this.CaptureTimeEnd = captureTask != null ? captureTask.endTime : 0;
            this.DespawnTimeEnd = this.TileBase != null ? this.TileBase.despawnTime : 0;
            // Reset to 1 on every full refresh; only RefreshDetailedTileInfo sets the real value.
            this.ReignCost = 1;
            this.IsLargeBuilding = tile.isLargeBuilding;
            this.LargeBuildingCenter = tile.largeBuildingPosition != null ? new Vector2(tile.largeBuildingPosition.x, tile.largeBuildingPosition.y) : Vector2.zero;
            this.FieldHP = tile.fieldHP;
            this.LastFieldHPUpdate = ServerTime.CurrentTime;
            // Runs after OccupiedBy, Terrain, IsLargeBuilding and LargeBuildingCenter are updated,
            // because DetermineIfCapturable reads all four.
            this.CanBeCaptured = DetermineIfCapturable();
            this.CanTeleportTo = tile.canTeleportTo;
        }
        /// <summary>
        /// Merges the extra data sent for a selected tile; detailedData must not be null. Each list
        /// is copied, so later changes to detailedData's lists do not reach the tile.
        /// </summary>
        public void RefreshDetailedTileInfo(DetailedTileData detailedData) {
            //No clean way to do this. So we just do it this way.
            if (detailedData.reinforcements != null && detailedData.reinforcements.Count > 0) {
                // A null or empty list in the server data is stored as null, which the count
                // properties report as 0.
                this.ReinforcementSquads = new List<DetailedTileSquad>(detailedData.reinforcements);
            } else { this.ReinforcementSquads = null; }
            if (detailedData.incomingAttacks != null && detailedData.incomingAttacks.Count > 0) {
                this.IncomingAttackingSquads = new List<DetailedTileSquad>(detailedData.incomingAttacks);
            } else { this.IncomingAttackingSquads = null; }
            if (detailedData.incomingReinforcements != null && detailedData.incomingReinforcements.Count > 0) {
                this.IncomingReinforcingSquads = new List<DetailedTileSquad>(detailedData.incomingReinforcements);
            } else { this.IncomingReinforcingSquads = null; }

            this.ProtectionTimeEnd = detailedData.protectionTimeEnd;
            this.FieldHP = detailedData.fieldHP;
            // FieldHP and its timestamp are updated together, because GenerateFieldHP heals from
            // this moment onward.
            this.LastFieldHPUpdate = ServerTime.CurrentTime;
            this.ReignCost = detailedData.reignCost;
            this.DegradationTimeEnd = detailedData.degradationTimeEnd;
        }
        /// <summary>
        /// Recomputes the relationship and capturability from the stored PlayerId, for use after
        /// player, alliance or vassal data changes without a new tile record.
        /// </summary>
        public void RefreshOccupationState() {
            this.OccupiedBy = Tile.CalculateTileRelationshipToLocal(this.PlayerId);
            this.OccupationDirty = true;
            this.CanBeCaptured = DetermineIfCapturable();
        }
        /// <summary>
        /// Returns null when the tile has no base. Otherwise the result is whatever BaseState holds
        /// for the base id.
        /// </summary>
        public Base GetDetailedBaseData() {
            return this.TileBase != null ? MonoSingleton<BaseState>.Instance.GetBase(this.TileBase.baseId) : null;
        }
        /// <summary>
        /// With no base, level 1 and subtype 1 are passed along with Entities.None, so
        /// GetSimpleTileIcon falls back to the terrain icon.
        /// </summary>
        public Sprite GetSimpleIcon() {
            Entities baseType = Entities.None;
            int baseLevel = 1;
            int baseSubType = 1;
            if (this.TileBase != null) {
                baseType = (Entities)this.TileBase.baseType;
                baseLevel = this.TileBase.baseLevel;
                baseSubType = this.TileBase.baseSubType;
            }
            return Tile.GetSimpleTileIcon(baseType, baseLevel, this.Terrain, baseSubType);
        }
        /// <summary>
        /// Classifies an owner relative to the local player; the rules are checked in order and the
        /// first match wins. It returns Empty when there is no owner, when there is no local
        /// player, or when the owner has no entry in PlayerState.Players. A Subjugator may equal
        /// either an alliance or a player, so both are compared.
        /// </summary>
        public static MileRa.TileStates CalculateTileRelationshipToLocal(string otherPlayerId) {
            if (string.IsNullOrEmpty(otherPlayerId)) { return TileStates.Empty; }

            if (PlayerState.me != null && otherPlayerId == PlayerState.me.PlayerId) { return TileStates.Mine; }

            var localPlayer = PlayerState.me;
            var otherPlayer = PlayerState.Players[otherPlayerId];

            if (localPlayer == null || otherPlayer == null) { return TileStates.Empty; }

            var local_conqueror = localPlayer.Subjugator;
            var other_conqueror = otherPlayer.Subjugator;

            // same team logic
            if (localPlayer.Alliance != null && localPlayer.Alliance.Equals(otherPlayer.Alliance)) {
                // Player is allied.

                // Conqueror is the same on both sides
                if (local_conqueror == other_conqueror) {
                    // This covers same-alliance players with the same conqueror, including both
                    // having none. For example, if both are in alliance A and only the local
                    // player has a subjugator P, the result is FreeAllyWhenVassal. A same-alliance
                    // pair matching none of these three cases falls through to the checks below.
                    return TileStates.AlliedPlayerMatch;
                } else if (local_conqueror != null && other_conqueror == null) {
                    return TileStates.FreeAllyWhenVassal;
                } else if (other_conqueror != null && !other_conqueror.Equals(local_conqueror)) {
                    return TileStates.AlliedPlayerNoMatch;
                }
            }


            // Subjugated logic
            if (local_conqueror != null) {
                // subjugator is alliance
                if (local_conqueror.Equals(otherPlayer.Alliance) ||
                    // subjugator is this player
                    local_conqueror.Equals(otherPlayer)) {
                    // The local player is a vassal of the owner, or of the owner's alliance.
                    return TileStates.MyConqueror;
                }
            }
            // The owner is in a different alliance but serves the same subjugator as the local
            // player.
            if (otherPlayer.Alliance != localPlayer.Alliance && local_conqueror != null && local_conqueror.Equals(other_conqueror)) {
                return TileStates.EnemyPlayerMyConqueror;
            }


            if (other_conqueror != null) {
                // Other Player is vassal and belongs to player alliance.
                if (other_conqueror.Equals(localPlayer.Alliance) ||
                    // Other Player is vassal and belongs to player
                    other_conqueror.Equals(localPlayer)) {
                    // The owner is a vassal of the local player or of the local player's alliance.
                    return TileStates.MyVassal;
                }
            }

            // Any owner that still has a subjugator at this point was not caught above, so it
            // cannot belong to the local alliance. Such an owner always lands in
            // OtherConquerorsVassal.
            if (other_conqueror != null &&
                // Other Player is vassal and does not belong to player alliance.
                (!other_conqueror.Equals(localPlayer.Alliance) ||
                // Other Player is vassal and does not belong to player
                !other_conqueror.Equals(localPlayer))) {
                return TileStates.OtherConquerorsVassal;
            }

            // Fallback logic
            return TileStates.Enemy;
        }
        /// <summary>
        /// Decides whether a redraw is needed by comparing fields that affect drawing. Height and
        /// the despawn, release, protection and teleport timers are not compared. A pending
        /// ForceRefresh on either tile wins and is cleared on both.
        /// </summary>
        public static bool AreTilesDifferent(Tile oldTile, Tile newTile) {
            if (oldTile.ForceRefresh || newTile.ForceRefresh) {
                oldTile.ForceRefresh = false;
                newTile.ForceRefresh = false;
                return true;
            }
            if (oldTile.Terrain != newTile.Terrain ||
                oldTile.BuildingType != newTile.BuildingType ||
                oldTile.DegradationLevel != newTile.DegradationLevel ||
                oldTile.IsProtected != newTile.IsProtected ||
                oldTile.OccupiedBy != newTile.OccupiedBy ||
                oldTile.PlayerId != newTile.PlayerId ||
                oldTile.BuildingLevel != newTile.BuildingLevel ||
                oldTile.BuildingSubType != newTile.BuildingSubType ||
                oldTile.AlternateVersion != newTile.AlternateVersion ||
                oldTile.TeleportingTo != newTile.TeleportingTo ||
                oldTile.TeleportingFrom != newTile.TeleportingFrom ||
                oldTile.IsBeingReleased != newTile.IsBeingReleased ||
                oldTile.IsDemolishingBuilding != newTile.IsDemolishingBuilding ||
                oldTile.BuildingTimeEnd != newTile.BuildingTimeEnd ||
                oldTile.FieldHP != newTile.FieldHP ||
                oldTile.CaptureTimeEnd != newTile.CaptureTimeEnd ||
                oldTile.CanTeleportTo != newTile.CanTeleportTo) {
                    return true;
            }
            // This is true when exactly one of the two tiles has a base.
            if (oldTile.TileBase == null != (newTile.TileBase == null)) {
                return true;
            }
            if (oldTile.TileBase != null && newTile.TileBase != null) {
                // A Treasure base on either side always counts as a change, so such tiles are
                // redrawn on every comparison.
                if (oldTile.TileBase.baseHitPoints != newTile.TileBase.baseHitPoints ||
                    (Entities)oldTile.TileBase.baseType == Entities.Treasure ||
                    (Entities)newTile.TileBase.baseType == Entities.Treasure ||
                    oldTile.TileBase.playerId != newTile.TileBase.playerId) {
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same test against a tile already on screen, using the view's stored values. Building
        /// level, subtype, alternate version and teleporting flags are not compared in this
        /// overload.
        /// </summary>
        public static bool AreTilesDifferent(TileView tileView, Tile tile) {
            if (tileView.Item.ForceRefresh || tile.ForceRefresh) {
                tileView.Item.ForceRefresh = false;
                tile.ForceRefresh = false;
                return true;
            }
            // The view keeps BuildingTimeEnd as a DateTime, so its Ticks are compared with the
            // tile's long value.
            if (tileView.Terrain.Value != tile.Terrain ||
            tileView.Building.Value != tile.BuildingType ||
            tileView.DegradationLevel.Value != tile.DegradationLevel ||
            tileView.IsProtected.Value != tile.IsProtected ||
            tileView.OccupiedBy.Value != tile.OccupiedBy ||
            tileView.OwnerId.Value != tile.PlayerId ||
            (bool)tileView.IsBeingReleased != tile.IsBeingReleased ||
            (bool)tileView.IsDemolishingBuilding != tile.IsDemolishingBuilding ||
            tileView.BuildingTimeEnd.Value.Ticks != tile.BuildingTimeEnd ||
            tileView.Item.FieldHP != tile.FieldHP ||
            tileView.Item.CaptureTimeEnd != tile.CaptureTimeEnd ||
            tileView.Item.CanTeleportTo != tile.CanTeleportTo) {
                return true;
            }
            if (tileView.Item.TileBase == null != (tile.TileBase == null)) {
                return true;
            }
            if (tileView.Item.TileBase != null && tile.TileBase != null) {
                if (tileView.Item.TileBase.baseHitPoints != tile.TileBase.baseHitPoints ||
                    (Entities)tileView.Item.TileBase.baseType == Entities.Treasure ||
                    (Entities)tile.TileBase.baseType == Entities.Treasure ||
                    tileView.Item.TileBase.playerId != tile.TileBase.playerId) {
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Rules in order: the tile is capturable if it is the player's own or a matched ally's. It
        /// is not capturable if its terrain is not traversable, or if it belongs to an enemy large
        /// building whose centre is unknown or is a Monument. Otherwise it is capturable if any
        /// adjacent tile is Mine, AlliedPlayerMatch or MyVassal.
        /// </summary>
        public bool DetermineIfCapturable() {
            if (this.OccupiedBy == TileStates.Mine || this.OccupiedBy == TileStates.AlliedPlayerMatch) { return true; }

            if (!GameDefinitions.Terrains[this.Terrain].traversable) { return false; }

            if (IsLargeBuilding && this.OccupiedBy == TileStates.Enemy) {
                // Needs MapView to exist. The centre coordinate is truncated to int before the
                // lookup.
                var centerTile = MonoSingleton<MapView>.Instance.GetTile((int)LargeBuildingCenter.x, (int)LargeBuildingCenter.y);
                if (centerTile != null && centerTile.Tile != null) {
                    if (centerTile.Tile.BuildingType == Entities.Monument) {
                        return false;
                    }
                } else {
                    return false; //An unexplored Monument can not be captured client side, so we return false here. Server will update client later.
                }
            }

            // Requires ParentContainer to be set. Null entries, such as neighbours not loaded, are
            // skipped.
            var neighbors = this.ParentContainer.GetAdjacentTiles(this.X, this.Y, true);
            for (int i = 0; i < neighbors.Length; i++) {
                if (neighbors[i] == null) { continue; }
                if (neighbors[i].OccupiedBy == TileStates.Mine ||
                    neighbors[i].OccupiedBy == TileStates.AlliedPlayerMatch ||
                    neighbors[i].OccupiedBy == TileStates.MyVassal) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds the pooled art for a tile and returns the ground object. Highlighting marks
        /// teleport targets in teleport mode and capturable tiles otherwise. Capturability is
        /// recomputed here instead of reading CanBeCaptured.
        /// </summary>
        public static GameObject SpawnTile(Tile tileData, Transform parent) {
            var highlightTeleport = MonoSingleton<MapView>.Instance.InTeleportMode ? tileData.CanTeleportTo : tileData.DetermineIfCapturable();

            GameObject groundTile = SpawnBaseTile(tileData, parent, highlightTeleport);
            // Without ground art for the tile the topping goes on the parent, and the null tells
            // the caller to use the parent as the tile's content.
            SpawnTileTopping(tileData, groundTile != null ? groundTile.transform : parent, highlightTeleport);

            return groundTile;
        }
        private static GameObject SpawnBaseTile(Tile tileData, Transform parent, bool highlighted) {
            // The ground art is keyed by a CRC of the Base terrain, the bottom subtype and the
            // degradation level, with no edges.
            return MonoSingleton<TilePool>.Instance.GetMapBase(TerrainValidator.CalculateCRC(Terrains.Base, tileData.TileBottomSubType, tileData.DegradationLevel, MapData.Edges.None), parent, highlighted);
        }
        /// <summary>
        /// A building takes precedence over terrain. With no building, tiles of None, NoneB or a
        /// large building get no topper.
        /// </summary>
        private static void SpawnTileTopping(Tile tileData, Transform parent, bool highlighted) {
            if (tileData.BuildingType != Entities.None) {
                MonoSingleton<TilePool>.Instance.GetMapBuilding(tileData.BuildingType, tileData.BuildingLevel, tileData.BuildingSubType, tileData.AlternateVersion, parent, highlighted);
            } else if (tileData.Terrain != Terrains.None && tileData.Terrain != Terrains.NoneB && !tileData.IsLargeBuilding) {
                var terrainData = GameDefinitions.Terrains[tileData.Terrain];
                // Contiguous terrains pick edge art that matches their neighbours in the
                // container; other terrains use no edges.
                var depth = terrainData.contiguous ? MapData.GetMatchingEdges(tileData, tileData.ParentContainer) : MapData.Edges.None;
                MonoSingleton<TilePool>.Instance.GetMapTopper(tileData.Terrain, tileData.TerrainSubType, tileData.DegradationLevel, depth, parent, highlighted);
            }
        }

        /// <summary>
        /// Resolves an icon sprite for a building, falling back to the terrain icon when no
        /// building icon is found. A crc of 0 means no building icon was found.
        /// </summary>
        public static Sprite GetSimpleTileIcon(Entities baseType, int baseLevel, Terrains tileTerrain, int baseSubType = 1) {
            var sprite = default(Sprite);
            if (baseType != Entities.None) {
                var building = GameDefinitions.Entities[baseType].GetMapBuildingAtLevel(baseLevel, true);
                if (building != null) {
                    int crc = 0;
                    if (baseType != Entities.Horde) {
                        crc = building.Images[ImageTypes.Icon];
                        // Raid bosses mix the subtype into the icon CRC. For example, subtype 3
                        // gives GenerateInt("_3", iconCrc).
                        if (baseType == Entities.RaidBoss) {
                            string subTypeName = "_" + baseSubType;
                            crc = Lorsalio.Utils.CRCUtils.GenerateInt(subTypeName, crc);
                        }
                    } else if (building.Squads.Count > 0) {
                        // Hordes take the icon of the squad whose level equals the base level. The
                        // loop does not stop early, so if several squads match, the last one wins.
                        for (int si = 0; si < building.Squads.Count; si++) {
                            var squad = building.Squads[si];
                            if (squad.level == baseLevel) {
                                crc = squad.image.ToDictionary()[ImageTypes.Icon];
                            }
                        }
                    }
                    if (crc != 0) {
                        sprite = BundleRegistry.LoadAsset<Sprite>(crc, false);
                    }
                }
            }

            var terrainData = GameDefinitions.Terrains[tileTerrain];
            if (sprite == null && terrainData != null) {
                sprite = BundleRegistry.LoadAsset<Sprite>(terrainData.Images[ImageTypes.Icon], false);
            }
            return sprite;
        }

        /// <summary>
        /// Looks up a sound in the same order as the icon: the building at its level first (for a
        /// Horde, the matching squad), then the terrain. It returns false and leaves crc at 0 when
        /// neither has the sound type.
        /// </summary>
        public bool GetSfx(SfxTypes sfxType, out int crc) {
            bool hasCrc = false;
            crc = 0;

            if (this.BuildingType != Entities.None) {
                var building = GameDefinitions.Entities[this.BuildingType].GetMapBuildingAtLevel(this.BuildingLevel, true);
                if (building != null) {
                    if (this.BuildingType != Entities.Horde) {
                        hasCrc = building.Sfx.TryGetValue(sfxType, out crc);
                    } else if (building.Squads.Count > 0) {
                        for (int si = 0; si < building.Squads.Count; si++) {
                            var squad = building.Squads[si];
                            if (squad.level == this.BuildingLevel) {
                                var dictionary = squad.sfx.ToDictionary();
                                hasCrc = dictionary.TryGetValue(sfxType, out crc);
                            }
                        }
                    }
                }
            }

            var terrainData = GameDefinitions.Terrains[Terrain];
            if (!hasCrc && terrainData != null) {
                hasCrc = terrainData.Sfx.TryGetValue(sfxType, out crc);
            }

            return hasCrc;
        }

        /// <summary>
        /// Requires PlayerState.me. The tile is attackable only if its terrain is traversable, no
        /// blocking rule below applies, and either the horde check passes or queryLand is true.
        /// </summary>
        public bool IsAttackable(bool queryLand) {
            var coord = new Vector2(X, Y);
            Base currentBaseData = null;
            if (this.TileBase != null && !String.IsNullOrEmpty(this.TileBase.baseId)) {
                var details = MonoSingleton<BaseState>.Instance.GetBase(this.TileBase.baseId);
                // Uses BaseState's record when it has one, otherwise builds a Base from the tile's
                // own base data.
                currentBaseData = details != null ? details : new Base(this.TileBase, coord);
            }

            bool isPlayerLand = this.PlayerId == PlayerState.me.PlayerId;
            bool isPlayerCity = isPlayerLand && this.BuildingType == Entities.City;
            bool isPlayerAllied = isPlayerLand || AllianceData.IsAllianceMember(PlayerState.me.AllianceId, this.PlayerId);
            bool isPlayerMonument = isPlayerAllied && this.BuildingType == Entities.Monument;
            bool canTraverse = GameDefinitions.Terrains[this.Terrain].traversable;
            // Non-horde tiles always pass. For a horde of UpgradeLevel 5, a player with
            // HordeLevelCompleted 4 passes (4 >= 4), while a player at 3 does not.
            bool isBlockedByHorde = this.BuildingType != Entities.Horde || (this.BuildingType == Entities.Horde && PlayerState.me.HordeLevelCompleted >= currentBaseData.UpgradeLevel - 1);
            // The player's own city is attackable only while the player has a subjugator and the
            // city is not protected.
            bool isCapitolAvailable = isPlayerCity && PlayerState.me.Subjugator != null;
            bool isCapitolUnavailable = isPlayerCity && PlayerState.me.Subjugator == null;
            bool capitolProtected = isCapitolAvailable && this.IsProtected;
            // On an allied monument, only subtype 2 remains attackable.
            bool monumentMinor = isPlayerMonument && this.BuildingSubType != 2;
            bool conqueredByAlly = this.OccupiedBy == TileStates.MyConqueror;
            bool alliedTower = isPlayerAllied && (this.BuildingType == Entities.Tower || this.BuildingType == Entities.DebrisTower);
            // An enemy monument stays off-limits below the MinimumAttackableMonumentLevel setting.
            bool protectedMonument = !isPlayerAllied && this.BuildingType == Entities.Monument && currentBaseData.UpgradeLevel < GameDefinitions.GlobalSettingAsInt(GlobalSettings.MinimumAttackableMonumentLevel);
            bool attackable = !(isCapitolUnavailable || capitolProtected || monumentMinor || conqueredByAlly || alliedTower || protectedMonument);
            return canTraverse && attackable && (isBlockedByHorde || queryLand);
        }

        /// <summary>
        /// Estimates current field HP by healing the last known value up to now. The out parameter
        /// gets the maximum: InitialFieldHP plus the base's boost. An unknown value (below 0)
        /// returns -1.
        /// </summary>
        public int GenerateFieldHP(out int totalFieldHP) {
            totalFieldHP = GameDefinitions.GlobalSettingAsInt(GlobalSettings.InitialFieldHP);
            if (this.TileBase != null) {
                totalFieldHP += this.TileBase.fieldHPBoost;
            }

            if (this.FieldHP > -1) {
                double timeElapsed = (ServerTime.CurrentTime - this.LastFieldHPUpdate).TotalMilliseconds;

                // The heal rate is a fraction of the maximum per hour. A building with its own
                // positive rate overrides the global one and scales by level; for example, level 3
                // with a multiplier of 0.1 gives 1.3 times its rate.
                float healRate = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.FieldHPRecoveryPerHour);
                EntityDefinition entity = this.BuildingType == Entities.None ? null : GameDefinitions.Entities[this.BuildingType];
                if (entity != null && entity.FieldHPRecoveryPerHour > 0f) {
                    float levelMult = 1f + (this.BuildingLevel * entity.FieldHPRecoveryLevelMultipler);
                    healRate = entity.FieldHPRecoveryPerHour * levelMult;
                }

                // Example: with a maximum of 1000 and a rate of 0.5 per hour, 500 HP is healed per
                // hour. One hour after an update at 300 gives 800, and two hours clamp to 1000.
                double hpPerMS = healRate * totalFieldHP / 3600000.0;
                // The healed amount is truncated toward zero before it is added.
                int healedSinceLastUpdate = (int)(timeElapsed * hpPerMS);

                return Mathf.Clamp(this.FieldHP + healedSinceLastUpdate, 0, totalFieldHP);
            } else {
                return -1;
            }
        }
    }
}
