// Stands in for the game server's answers about the world map, squads, battles, reports, bookmarks, teleport, bases and the ark.
// The world is the data file's "map" part (the land around the player's city, other players' bases
// and monster nests); each account's own bases (UpdateBaseStates) and land lie over it. A march
// takes the part's marchSecondsPerTile for each tile of its way, and a recalled one turns back from
// where it has got to; a nest fight is the battle the part's nestBattle describes, fought by the
// squad sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Lorsalio.Server;

namespace MileRa.StandIn
{
    /// <summary>
    /// The data file's "map" part: the world, the other players on it, the player's land, other
    /// players' marches (each a movement with its squad, under way from when the account first
    /// looks), the player's battles (each log holds its report) and further reports.
    /// </summary>
    public class MapPart
    {
        public int Terrain { get; set; }
        public List<Player> Players { get; } = new List<Player>();
        public List<WorldTile> Tiles { get; } = new List<WorldTile>();
        public List<Coord> Land { get; } = new List<Coord>();
        public List<EnemySquadDetails> Marches { get; } = new List<EnemySquadDetails>();
        public List<BattleLog> Battles { get; } = new List<BattleLog>();
        public List<Report> Reports { get; } = new List<Report>();
        public int MarchSecondsPerTile { get; set; }
        public BattleLog NestBattle { get; set; }
    }

    /// <summary>
    /// A tile of the world that is not plain land, and its owner's player id.
    /// </summary>
    public class WorldTile
    {
        public string Owner { get; set; }
        public TileData Tile { get; set; }
    }

    public partial class GameSession
    {
        const int NoPrivacy = -438855695;
        static readonly int Docked = Hash("Docked"), Idle = Hash("Idle"), Deploying = Hash("Deploying"), Returning = Hash("Returning"), Reinforcing = Hash("Reinforcing");
        static readonly int Attack = Hash("Attack"), Reinforce = Hash("Reinforce"), Return = Hash("Return");
        static readonly int BattleLogReport = Hash("BattleLog"), LandNotBuiltOn = Hash("LandNotBuiltOn"), LandNotOwnedOtherPlayer = Hash("LandNotOwnedOtherPlayer");
        static readonly int AllianceTeleport = Hash("AllianceTeleport"), PlayerInAlliance = Hash("PlayerInAlliance"), TeleportItemRequired = Hash("TeleportItemRequired");

        /// <summary>
        /// Each account's copy of the map part, changed by its requests.
        /// </summary>
        static readonly ConditionalWeakTable<Account, MapPart> worlds = new ConditionalWeakTable<Account, MapPart>();

        /// <summary>
        /// The snapshots taken on these servers, by hash; any player may open one.
        /// </summary>
        static readonly ConditionalWeakTable<StandInServers, Dictionary<string, object>> snapshots = new ConditionalWeakTable<StandInServers, Dictionary<string, object>>();

        /// <summary>
        /// The other players whose data this session has sent with the land they own.
        /// </summary>
        readonly HashSet<string> ownersSent = new HashSet<string>();

        MapPart World
        {
            get { return worlds.GetValue(Account, NewWorld); }
        }

        MapPart NewWorld(Account account)
        {
            MapPart world = Servers.Data.Part<MapPart>("map", account.PlayerId, account.Username);
            foreach (SquadMovement movement in world.Marches.Select(m => m.movement))
            {
                movement.task.startTime = Now();
                movement.task.endTime = Now() + MarchMilliseconds(world, movement.task.startLocation, movement.task.endLocation);
            }
            return world;
        }

        /// <summary>
        /// Answers the request when it is one of this group's; false leaves it to the others.
        /// </summary>
        bool Map(int messageId, object data)
        {
            if (data is RegionRequest)
            {
                var request = (RegionRequest)data;
                MapDataRegion region = MapRegion(request.xMin, request.yMin, request.xMax, request.yMax, request.validateTeleportType != 0);
                var owners = new UpdatePlayerData();
                owners.players.AddRange(World.Players.Where(p => region.playerIdTable.Contains(p.playerId) && ownersSent.Add(p.playerId)));
                if (owners.players.Count > 0)
                    Send(owners);
                Send(new RegionResponse { mapRegion = region, lastUpdate = Now() });
            }
            else if (data is RequestDetailedTileInfo)
            {
                var request = (RequestDetailedTileInfo)data;
                var info = new UpdateDetailedTileInfo { xMin = request.xMin, yMin = request.yMin, xMax = request.xMax, yMax = request.yMax };
                foreach (TileData tile in MapRegion(request.xMin, request.yMin, request.xMax, request.yMax, false).fullTiles)
                    info.tiles.Add(DetailedTile(tile));
                Send(info);
            }
            else if (data is MapOverviewRequest)
            {
                var response = new MapOverviewResponse { messageId = messageId };
                foreach (Chunk chunk in ((MapOverviewRequest)data).chunkList)
                    response.chunkData.Add(Ownership(chunk));
                Send(response);
            }
            else if (data is TileListRequest)
            {
                var request = (TileListRequest)data;
                Region bounds = Me().mapBounds;
                MapDataRegion all = MapRegion(bounds.xMin, bounds.yMin, bounds.xMax, bounds.yMax, false);
                var response = new TileListResponse { city = request.city, ownedTiles = request.ownedTiles, objectives = request.objectives, mapRegion = new MapDataRegion { xMin = all.xMin, yMin = all.yMin, xMax = all.xMax, yMax = all.yMax } };
                response.mapRegion.playerIdTable.AddRange(all.playerIdTable);
                Coord city = OwnCity().location;
                response.mapRegion.fullTiles.AddRange(all.fullTiles.Where(t =>
                    (request.city && t.position.x == city.x && t.position.y == city.y)
                    || (request.ownedTiles && t.playerIdIndex > 0 && all.playerIdTable[t.playerIdIndex - 1] == Account.PlayerId)
                    || (request.objectives && t.bases.Any(b => b.playerId != Account.PlayerId))));
                Send(response);
            }
            else if (data is ConfigureSquads)
            {
                var update = new UpdateSquadStates();
                foreach (SquadConfiguration configuration in ((ConfigureSquads)data).squads)
                {
                    Squad squad = OwnSquad(configuration.squadId);
                    squad.name = configuration.name;
                    squad.cards.Clear();
                    squad.cards.AddRange(configuration.cards);
                    update.squads.Add(squad);
                }
                Send(update);
                // The cards that joined or left a squad carry their new squad (an arena squad shares its cards
                // and holds none).
                var moved = new UpdateInventoryState();
                foreach (Card card in State<UpdateInventoryState>().cardsAdded)
                {
                    string squadId = State<UpdateSquadStates>().squads.Find(s => !s.isSpecialArenaSquad && s.cards.Exists(c => c.inventoryId == card.id))?.squadId ?? "";
                    if (card.squadId != squadId)
                    {
                        card.squadId = squadId;
                        moved.cardsAdded.Add(card);
                    }
                }
                if (moved.cardsAdded.Count > 0)
                    Send(moved);
            }
            else if (data is AttackMoveSquad)
            {
                var request = (AttackMoveSquad)data;
                March(OwnSquad(request.squadId), Attack, Deploying, request.destination);
            }
            else if (data is ReinforceMoveSquad)
            {
                var request = (ReinforceMoveSquad)data;
                March(OwnSquad(request.squadId), Reinforce, Reinforcing, request.destination);
            }
            else if (data is SquadCancelAction)
            {
                Squad squad = OwnSquad(((SquadCancelAction)data).squadId);
                if (squad.state != Deploying && squad.state != Reinforcing)
                    throw new AckStatusException((int)StatusCode.InvalidRequest, "Squad is not on its way");
                squad.location = Underway(squad.task);
                March(squad, Return, Returning, OwnBase(squad.baseId).location);
            }
            else if (data is SquadQuickReturn)
            {
                Squad squad = OwnSquad(((SquadQuickReturn)data).squadId);
                if (squad.state != Returning)
                    throw new AckStatusException((int)StatusCode.InvalidRequest, "Squad is not returning");
                StoreItem quickReturn = State<UpdateGameDefinitions>().storeItems.First(i => i.type == Hash("QuickReturn"));
                Spend(new[] { new ResourceAmount { type = quickReturn.currency, amount = quickReturn.cost } });
                Home(squad, OwnBase(squad.baseId).location);
                var update = new UpdateSquadStates();
                update.squads.Add(squad);
                Send(update);
            }
            else if (data is RequestSquadMovements)
            {
                var movements = new SquadMovements();
                movements.movements.AddRange(World.Marches.Select(m => m.movement));
                Send(movements);
            }
            else if (data is RequestOtherPlayerData && World.Players.Any(p => p.playerId == ((RequestOtherPlayerData)data).playerId))
            {
                var update = new UpdatePlayerData();
                update.players.Add(World.Players.First(p => p.playerId == ((RequestOtherPlayerData)data).playerId));
                Send(update);
            }
            else if (data is RequestOtherPlayerDataMultiple && ((RequestOtherPlayerDataMultiple)data).playerIds.All(id => World.Players.Any(p => p.playerId == id)))
            {
                var update = new UpdatePlayerData();
                update.players.AddRange(World.Players.Where(p => ((RequestOtherPlayerDataMultiple)data).playerIds.Contains(p.playerId)));
                Send(update);
            }
            else if (data is RequestEnemySquadDetails)
            {
                string squadId = ((RequestEnemySquadDetails)data).squadId;
                EnemySquadDetails details = World.Marches.Find(m => m.movement.id == squadId);
                if (details == null)
                    throw new AckStatusException((int)StatusCode.InvalidRequest, "No such march");
                Send(details);
            }
            else if (data is BattleMonsterNestSquad)
            {
                NestBattle(OwnSquad(((BattleMonsterNestSquad)data).squadId), ((BattleMonsterNestSquad)data).monsterNestCityTile);
            }
            else if (data is RequestPlayerReports)
            {
                var request = (RequestPlayerReports)data;
                List<Report> reports = AllReports().Where(r => r.type == request.reportType && Matches(r, request)).ToList();
                var update = new UpdatePlayerReports { start = request.start, type = request.reportType, totalCount = reports.Count, newCount = AllReports().Count(r => !r.read), requested = true };
                update.reports.AddRange(reports.Skip(request.start).Take(request.count));
                Send(update);
            }
            else if (data is NotifyPlayerReportsChecked)
            {
                foreach (Report report in AllReports())
                    report.read = true;
            }
            else if (data is RequestBattleLog)
            {
                Send(Battle(((RequestBattleLog)data).battleLogId));
            }
            else if (data is RequestMapTileReports)
            {
                const int pageSize = 10;
                var request = (RequestMapTileReports)data;
                List<Report> reports = AllReports().Where(r => r.battleLogReport != null && r.battleLogReport.mapLocation != null
                    && r.battleLogReport.mapLocation.x == request.location.x && r.battleLogReport.mapLocation.y == request.location.y).ToList();
                var answer = new MapTileReports { location = request.location, pageTotal = (reports.Count + pageSize - 1) / pageSize };
                answer.reports.AddRange(reports.Skip(request.page * pageSize).Take(pageSize));
                Send(answer);
            }
            else if (data is RequestAddBookmark)
            {
                var request = (RequestAddBookmark)data;
                var bookmark = new Bookmark { playerId = Account.PlayerId, bookmarkId = Guid.NewGuid().ToString("N"), bookmarkName = request.bookmarkName, type = request.type, data = request.data };
                State<UpdateBookmarkState>().bookmarks.Add(bookmark);
                var update = new UpdateBookmarkState();
                update.bookmarks.Add(bookmark);
                Send(update);
            }
            else if (data is SetBookmarkName)
            {
                var request = (SetBookmarkName)data;
                Bookmark bookmark = OwnBookmark(request.bookmarkId);
                bookmark.bookmarkName = request.bookmarkName;
                var update = new UpdateBookmarkState();
                update.bookmarks.Add(bookmark);
                Send(update);
            }
            else if (data is RequestRemoveBookmark)
            {
                Bookmark bookmark = OwnBookmark(((RequestRemoveBookmark)data).bookmarkId);
                State<UpdateBookmarkState>().bookmarks.Remove(bookmark);
                var update = new UpdateBookmarkState();
                update.removedBookmarks.Add(bookmark.bookmarkId);
                Send(update);
            }
            else if (data is SnapshotBattleLog)
            {
                var request = (SnapshotBattleLog)data;
                BattleLog battle = World.Battles.Find(b => b.report.reportId == request.reportId && b.logHash == request.battleLogHash);
                if (battle == null)
                    throw new AckStatusException((int)StatusCode.InvalidRequest, "No such battle log");
                Send(new SnapshotBattleLogResult { logSnapshotHash = Snapshot(battle, battle.logHash) });
            }
            else if (data is RequestBattleLogSnapshot)
            {
                Send(new RequestBattleLogSnapshotResult { battleLog = Snapshot<BattleLog>(((RequestBattleLogSnapshot)data).snapshotHash) });
            }
            else if (data is SnapshotSquad)
            {
                Send(new SnapshotSquadResult { squadSnapshotHash = Snapshot(BattleSquad(OwnSquad(((SnapshotSquad)data).squadId)), Guid.NewGuid().ToString("N")) });
            }
            else if (data is RequestSquadSnapshot)
            {
                Send(new RequestSquadSnapshotResult { battleSquad = Snapshot<BattleSquad>(((RequestSquadSnapshot)data).snapshotHash) });
            }
            else if (data is SnapshotCard)
            {
                Card card = State<UpdateInventoryState>().cardsAdded.Find(c => !string.IsNullOrEmpty(c.cardHash) && c.cardHash == ((SnapshotCard)data).cardHash);
                if (card == null)
                    throw new AckStatusException((int)StatusCode.InvalidRequest, "No such card");
                Send(new SnapshotCardResult { cardSnapshotHash = Snapshot(card, card.cardHash) });
            }
            else if (data is RequestCardSnapshot)
            {
                var request = (RequestCardSnapshot)data;
                Card card = Snapshot<Card>(request.snapshotHash);
                Send(new RequestCardSnapshotResult { battleCard = BattleSlot(0, card), cardType = card.cardType });
            }
            else if (data is SnapshotRegion)
            {
                var request = (SnapshotRegion)data;
                Send(new SnapshotRegionResult { regionSnapshotHash = Snapshot(MapRegion(request.xMin, request.yMin, request.xMax, request.yMax, false), Guid.NewGuid().ToString("N")) });
            }
            else if (data is RequestRegionSnapshot)
            {
                Send(new RequestRegionSnapshotResult { mapRegion = Snapshot<MapDataRegion>(((RequestRegionSnapshot)data).snapshotHash) });
            }
            else if (data is ValidateTeleportRequest)
            {
                var request = (ValidateTeleportRequest)data;
                Send(Validate(request.toLocation, request.teleportType));
            }
            else if (data is PreValidateTeleportRequest)
            {
                Send(PreValidate(((PreValidateTeleportRequest)data).teleportType));
            }
            else if (data is InitiateTeleport)
            {
                var request = (InitiateTeleport)data;
                if (!Validate(request.toLocation, request.teleportType).isValid)
                    throw new AckStatusException((int)StatusCode.InvalidRequest, "Teleport target is not valid");
                Spend(Rune(request.teleportType));
                Base city = OwnCity();
                MapChunksDirty dirty = Dirty(city.location, request.toLocation);
                city.location = new Coord { x = request.toLocation.x, y = request.toLocation.y };
                Me().cityLocation = city.location;
                var squads = new UpdateSquadStates();
                foreach (Squad squad in State<UpdateSquadStates>().squads.Where(s => s.baseId == city.baseId && s.state == Idle))
                {
                    squad.location = new FloatCoord { x = city.location.x, y = city.location.y };
                    squads.squads.Add(squad);
                }
                var update = new UpdateBaseStates();
                update.bases.Add(city);
                var player = new UpdatePlayerData();
                player.players.Add(Me());
                Send(update);
                Send(player);
                Send(squads);
                Send(dirty);
            }
            else if (data is RequestBuildBase)
            {
                var request = (RequestBuildBase)data;
                EntityUpgradeDefinition level = State<UpdateGameDefinitions>().entities.Last(e => e.type == request.baseType).upgrades.First(u => u.level == 1);
                Spend(level.cost);
                List<Base> bases = State<UpdateBaseStates>().bases;
                int number = bases.Count + 1;
                while (bases.Any(b => b.baseId == "base-" + number))
                    number++;
                long start = Now();
                var built = new Base { baseId = "base-" + number, playerId = Account.PlayerId, baseType = request.baseType, scaffoldingType = request.baseType, location = request.position, upgradeLevel = 1,
                    task = new Task { startLocation = new FloatCoord { x = request.position.x, y = request.position.y }, endLocation = request.position, startTime = start, endTime = start + level.duration * 1000L, taskId = Guid.NewGuid().ToString("N") } };
                bases.Add(built);
                var update = new UpdateBaseStates();
                update.bases.Add(built);
                Send(update);
                Send(Dirty(built.location));
            }
            else if (data is RequestDemolishBase)
            {
                Base demolished = OwnBase(((RequestDemolishBase)data).baseId);
                State<UpdateBaseStates>().bases.Remove(demolished);
                var deleted = new DeleteBases();
                deleted.baseIds.Add(demolished.baseId);
                Send(deleted);
                Send(Dirty(demolished.location));
            }
            else if (data is InitiateReleaseLand)
            {
                Coord location = ((InitiateReleaseLand)data).location;
                if (World.Land.RemoveAll(c => c.x == location.x && c.y == location.y) == 0)
                    throw new AckStatusException((int)StatusCode.InvalidRequest, "Not the player's land");
                Send(new RegionResponse { mapRegion = MapRegion(location.x, location.y, location.x, location.y, false), lastUpdate = Now(), isBroadcast = true });
            }
            else if (data is RequestDeployArk)
            {
                var request = (RequestDeployArk)data;
                Base ark = OwnBase(request.arkId);
                Coord from = ark.location;
                long start = Now();
                ark.task = new Task { startLocation = new FloatCoord { x = from.x, y = from.y }, endLocation = request.location, startTime = start, endTime = start + MarchMilliseconds(World, new FloatCoord { x = from.x, y = from.y }, request.location), taskId = Guid.NewGuid().ToString("N") };
                ark.state = request.location.x == OwnCity().location.x && request.location.y == OwnCity().location.y ? Returning : Deploying;
                ark.location = request.location;
                var deployments = new UpdateArkDeployment();
                deployments.deployments.Add(new ArkDeploymentInfo { arkId = ark.baseId, startLocation = ark.task.startLocation, endLocation = request.location, state = ark.state, endTime = ark.task.endTime });
                var update = new UpdateBaseStates();
                update.bases.Add(ark);
                Send(deployments);
                Send(update);
                Send(Dirty(from, request.location));
            }
            else
            {
                return false;
            }
            return true;
        }

        static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        /// <summary>
        /// The client's enum values: the CRC-32 register of the upper-case name, as CRCUtils.GenerateInt.
        /// </summary>
        static int Hash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (char c in name.ToUpperInvariant())
            {
                crc ^= (byte)c;
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return (int)crc;
        }

        Player Me()
        {
            return State<UpdatePlayerData>().players.First(p => p.isMe);
        }

        Base OwnCity()
        {
            return State<UpdateBaseStates>().bases.First(b => b.baseType == Hash("City"));
        }

        Base OwnBase(string baseId)
        {
            Base found = State<UpdateBaseStates>().bases.Find(b => b.baseId == baseId);
            if (found == null)
                throw new AckStatusException((int)StatusCode.InvalidRequest, "No such base");
            return found;
        }

        Squad OwnSquad(string squadId)
        {
            Squad found = State<UpdateSquadStates>().squads.Find(s => s.squadId == squadId);
            if (found == null)
                throw new AckStatusException((int)StatusCode.InvalidRequest, "No such squad");
            // A squad whose way home has run its time is home.
            if (found.state == Returning && found.task.endTime <= Now())
                Home(found, found.task.endLocation);
            return found;
        }

        static void Home(Squad squad, Coord home)
        {
            squad.state = Idle;
            squad.task = new Task();
            squad.location = new FloatCoord { x = home.x, y = home.y };
        }

        Bookmark OwnBookmark(string bookmarkId)
        {
            Bookmark found = State<UpdateBookmarkState>().bookmarks.Find(b => b.bookmarkId == bookmarkId);
            if (found == null)
                throw new AckStatusException((int)StatusCode.InvalidRequest, "No such bookmark");
            return found;
        }

        /// <summary>
        /// The cells of the region within the player's map bounds: the world's tile or plain land,
        /// with the account's own land and bases (but for docked arks) over it. With teleportValidity a cell nobody holds
        /// is marked as a teleport target.
        /// </summary>
        MapDataRegion MapRegion(int xMin, int yMin, int xMax, int yMax, bool teleportValidity)
        {
            Region bounds = Me().mapBounds;
            var region = new MapDataRegion { xMin = xMin, yMin = yMin, xMax = xMax, yMax = yMax };
            for (int x = Math.Max(xMin, bounds.xMin); x <= Math.Min(xMax, bounds.xMax); x++)
            {
                for (int y = Math.Max(yMin, bounds.yMin); y <= Math.Min(yMax, bounds.yMax); y++)
                {
                    WorldTile listed = World.Tiles.Find(t => t.Tile.position.x == x && t.Tile.position.y == y);
                    var tile = new TileData { position = new Coord { x = x, y = y }, terrainType = listed != null ? listed.Tile.terrainType : World.Terrain, fieldHP = listed != null ? listed.Tile.fieldHP : 0 };
                    string owner = listed != null ? listed.Owner : null;
                    if (listed != null)
                        tile.bases.AddRange(listed.Tile.bases);
                    if (World.Land.Any(c => c.x == x && c.y == y))
                        owner = Account.PlayerId;
                    foreach (Base own in State<UpdateBaseStates>().bases.Where(b => b.location.x == x && b.location.y == y && b.state != Docked))
                    {
                        owner = Account.PlayerId;
                        tile.bases.Add(new BaseTileData { baseId = own.baseId, baseType = own.baseType, baseLevel = own.upgradeLevel, playerId = own.playerId, privacyType = NoPrivacy, baseHitPoints = own.hitPoints, maxBaseHitPoints = own.maxHitPoints });
                    }
                    if (owner != null)
                    {
                        if (!region.playerIdTable.Contains(owner))
                            region.playerIdTable.Add(owner);
                        tile.playerIdIndex = region.playerIdTable.IndexOf(owner) + 1;
                    }
                    tile.canTeleportTo = teleportValidity && owner == null && tile.bases.Count == 0;
                    region.fullTiles.Add(tile);
                }
            }
            return region;
        }

        /// <summary>
        /// The squads on their way to the tile or stationed there.
        /// </summary>
        DetailedTileData DetailedTile(TileData tile)
        {
            var detailed = new DetailedTileData { position = tile.position, fieldHP = tile.fieldHP, reignCost = 1 };
            foreach (Squad squad in State<UpdateSquadStates>().squads.Where(s => s.task != null && s.task.endLocation != null && s.task.endLocation.x == tile.position.x && s.task.endLocation.y == tile.position.y))
            {
                var onTile = new DetailedTileSquad { squadId = squad.squadId, arrivalTime = squad.task.endTime, playerId = Account.PlayerId, playerName = Me().name, fromTile = new Coord { x = (int)squad.task.startLocation.x, y = (int)squad.task.startLocation.y }, toTile = tile.position };
                (squad.state == Reinforcing ? detailed.incomingReinforcements : squad.state == Deploying ? detailed.incomingAttacks : detailed.reinforcements).Add(onTile);
            }
            foreach (SquadMovement movement in World.Marches.Select(m => m.movement).Where(m => m.task.endLocation.x == tile.position.x && m.task.endLocation.y == tile.position.y))
                detailed.incomingAttacks.Add(new DetailedTileSquad { squadId = movement.id, arrivalTime = movement.task.endTime, playerId = movement.playerId, fromTile = new Coord { x = (int)movement.task.startLocation.x, y = (int)movement.task.startLocation.y }, toTile = tile.position });
            return detailed;
        }

        /// <summary>
        /// The chunk's ownership, run-length coded as MapOverviewCache reads it: an even entry skips
        /// that many halves of free tiles, an odd one holds the kind (bits 1-3) and the repeats less
        /// one (bits 4 on). Tiles go row by row.
        /// </summary>
        MapChunkOverview Ownership(Chunk chunk)
        {
            int size = ChunkSize();
            MapDataRegion region = MapRegion(chunk.x * size, chunk.y * size, chunk.x * size + size - 1, chunk.y * size + size - 1, false);
            var overview = new MapChunkOverview { x = chunk.x, y = chunk.y };
            int runKind = 0, runLength = 0;
            for (int index = 0; index <= size * size; index++)
            {
                int kind = -1;
                if (index < size * size)
                {
                    TileData tile = region.fullTiles.Find(t => t.position.x == chunk.x * size + index % size && t.position.y == chunk.y * size + index / size);
                    string owner = tile != null && tile.playerIdIndex > 0 ? region.playerIdTable[tile.playerIdIndex - 1] : null;
                    kind = owner == null ? 0 : owner == Account.PlayerId ? 2 : 1;
                }
                if (kind == runKind && runLength > 0)
                {
                    runLength++;
                    continue;
                }
                if (runLength > 0)
                    overview.data.Add(runKind == 0 ? runLength << 1 : 1 | (runKind << 1) | ((runLength - 1) << 4));
                runKind = kind;
                runLength = 1;
            }
            return overview;
        }

        int ChunkSize()
        {
            Settings setting = State<UpdateGameDefinitions>().globalSettings.Find(s => s.type == Hash("ChunkSize"));
            return int.Parse(setting.value);
        }

        /// <summary>
        /// The chunks of the locations, which the client monitoring them asks for again.
        /// </summary>
        MapChunksDirty Dirty(params Coord[] locations)
        {
            var dirty = new MapChunksDirty();
            foreach (Coord location in locations)
            {
                var chunk = new Coord { x = (int)Math.Floor(location.x / (double)ChunkSize()), y = (int)Math.Floor(location.y / (double)ChunkSize()) };
                if (!dirty.chunks.Any(c => c.x == chunk.x && c.y == chunk.y))
                    dirty.chunks.Add(chunk);
            }
            return dirty;
        }

        static long MarchMilliseconds(MapPart world, FloatCoord from, Coord to)
        {
            double tiles = Math.Sqrt((to.x - from.x) * (to.x - from.x) + (to.y - from.y) * (to.y - from.y));
            return (long)(tiles * world.MarchSecondsPerTile * 1000);
        }

        /// <summary>
        /// Where a march has got to: as far along its way as its time has run.
        /// </summary>
        static FloatCoord Underway(Task task)
        {
            double done = task.endTime > task.startTime ? Math.Min(1, (Now() - task.startTime) / (double)(task.endTime - task.startTime)) : 1;
            return new FloatCoord { x = (float)(task.startLocation.x + (task.endLocation.x - task.startLocation.x) * done), y = (float)(task.startLocation.y + (task.endLocation.y - task.startLocation.y) * done) };
        }

        /// <summary>
        /// Sends the squad from where it is to the destination: its task, state and the movement
        /// other players see.
        /// </summary>
        void March(Squad squad, int taskType, int state, Coord destination)
        {
            if (state != Returning && squad.state != Idle)
                throw new AckStatusException((int)StatusCode.InvalidRequest, "Squad is busy");
            long start = Now();
            squad.task = new Task { type = taskType, startLocation = new FloatCoord { x = squad.location.x, y = squad.location.y }, endLocation = destination, startTime = start, endTime = start + MarchMilliseconds(World, squad.location, destination), taskId = Guid.NewGuid().ToString("N") };
            squad.state = state;
            var update = new UpdateSquadStates();
            update.squads.Add(squad);
            var movements = new SquadMovements();
            movements.movements.Add(new SquadMovement { id = squad.squadId, playerId = Account.PlayerId, task = squad.task });
            Send(update);
            foreach (Account player in Servers.Players)
                SendTo(player, movements);
        }

        BattleSquad BattleSquad(Squad squad)
        {
            var battleSquad = new BattleSquad { playerId = Account.PlayerId, squadHash = Guid.NewGuid().ToString("N") };
            foreach (SquadSlot slot in squad.cards)
            {
                Card card = State<UpdateInventoryState>().cardsAdded.Find(c => c.id == slot.inventoryId);
                if (card != null)
                    battleSquad.cards.Add(BattleSlot(slot.squadGridType, card));
            }
            return battleSquad;
        }

        static BattleSquadSlot BattleSlot(int squadGridType, Card card)
        {
            var slot = new BattleSquadSlot { squadGridType = squadGridType, cardId = card.cardId };
            slot.stats.AddRange(card.stats);
            return slot;
        }

        /// <summary>
        /// The nest battle of the map part, fought by this squad at this city tile, and its report
        /// pushed as the newest.
        /// </summary>
        void NestBattle(Squad squad, int cityTile)
        {
            if (squad.state != Idle)
                throw new AckStatusException((int)StatusCode.InvalidRequest, "Squad is busy");
            BattleLog battle = Servers.Data.Part<MapPart>("map", Account.PlayerId, Account.Username).NestBattle;
            battle.id = Guid.NewGuid().ToString("N");
            battle.logHash = Guid.NewGuid().ToString("N");
            battle.attacker = BattleSquad(squad);
            battle.report.reportId = Guid.NewGuid().ToString("N");
            battle.report.timeStamp = Now();
            battle.report.battleLogReport.battleLogId = battle.id;
            battle.report.battleLogReport.cityEntity = cityTile;
            battle.report.battleLogReport.attackerSquadId = squad.squadId;
            World.Battles.Insert(0, battle);
            var update = new UpdatePlayerReports { type = BattleLogReport, totalCount = AllReports().Count(r => r.type == BattleLogReport), newCount = AllReports().Count(r => !r.read) };
            update.reports.Add(battle.report);
            Send(update);
        }

        List<Report> AllReports()
        {
            return World.Battles.Select(b => b.report).Concat(World.Reports).ToList();
        }

        /// <summary>
        /// The request's filters: a battle report of the chosen kind, for the player or the alliance,
        /// naming the player and at the location asked for.
        /// </summary>
        bool Matches(Report report, RequestPlayerReports request)
        {
            BattleLogReport battle = report.battleLogReport;
            if (battle == null || request.reportType != BattleLogReport)
                return true;
            return (request.battleReportType == 0 || request.battleReportType == Hash("All")
                    || (request.battleReportType == Hash("Attacker") && battle.attackerPlayerId == Account.PlayerId)
                    || (request.battleReportType == Hash("Defender") && battle.defenderPlayerId == Account.PlayerId)
                    || request.battleReportType == battle.battleType)
                && request.battleReportContextType != Hash("Alliance")
                && (string.IsNullOrEmpty(request.battleReportPlayerName) || battle.attackerName == request.battleReportPlayerName || battle.defenderName == request.battleReportPlayerName)
                && (request.battleReportLocation == null || (battle.mapLocation != null && battle.mapLocation.x == request.battleReportLocation.x && battle.mapLocation.y == request.battleReportLocation.y));
        }

        BattleLog Battle(string battleLogId)
        {
            BattleLog battle = World.Battles.Find(b => b.id == battleLogId);
            if (battle == null)
                throw new AckStatusException((int)StatusCode.InvalidRequest, "No such battle log");
            return battle;
        }

        /// <summary>
        /// Keeps what was taken under its hash: a card's and a battle log's own hash (the client
        /// bookmarks those), a new one for a squad or a region.
        /// </summary>
        string Snapshot(object taken, string hash)
        {
            snapshots.GetValue(Servers, s => new Dictionary<string, object>())[hash] = taken;
            return hash;
        }

        T Snapshot<T>(string hash) where T : class
        {
            object taken;
            snapshots.GetValue(Servers, s => new Dictionary<string, object>()).TryGetValue(hash ?? "", out taken);
            if (!(taken is T))
                throw new AckStatusException((int)StatusCode.InvalidRequest, "No such snapshot");
            return (T)taken;
        }

        /// <summary>
        /// The reasons a teleport to the location is judged by: no base is built there and no other
        /// player holds it.
        /// </summary>
        ValidateTeleportResponse Validate(Coord location, int teleportType)
        {
            MapDataRegion region = MapRegion(location.x, location.y, location.x, location.y, false);
            TileData tile = region.fullTiles.FirstOrDefault();
            string owner = tile != null && tile.playerIdIndex > 0 ? region.playerIdTable[tile.playerIdIndex - 1] : null;
            var response = new ValidateTeleportResponse { toLocation = location, teleportType = teleportType };
            response.validationList.Add(new ValidationReason { ruleType = LandNotBuiltOn, isSatisfied = tile != null && tile.bases.Count == 0, reason = new OptionallyLocalisedString { content = "TELEPORT_RULE_LAND_NOT_BUILT_ON", inStringTable = true } });
            response.validationList.Add(new ValidationReason { ruleType = LandNotOwnedOtherPlayer, isSatisfied = tile != null && (owner == null || owner == Account.PlayerId), reason = new OptionallyLocalisedString { content = "TELEPORT_RULE_LAND_NOT_OWNED_OTHER_PLAYER", inStringTable = true } });
            response.isValid = response.validationList.All(r => r.isSatisfied);
            return response;
        }

        /// <summary>
        /// The reasons a teleport of the type is judged by before its target is chosen: the account
        /// holds the type's rune (the one the client's invalid-teleport dialog names) and, for an
        /// alliance teleport, is in an alliance.
        /// </summary>
        ValidateTeleportResponse PreValidate(int teleportType)
        {
            var response = new ValidateTeleportResponse { teleportType = teleportType, isPreValidation = true };
            ResourceAmount[] rune = Rune(teleportType);
            if (rune.Length > 0)
                response.validationList.Add(new ValidationReason { ruleType = TeleportItemRequired, isSatisfied = CanAfford(rune), reason = new OptionallyLocalisedString { content = "TELEPORT_RULE_TELEPORT_ITEM_REQUIRED", inStringTable = true } });
            if (teleportType == AllianceTeleport)
                response.validationList.Add(new ValidationReason { ruleType = PlayerInAlliance, isSatisfied = AllianceOf(Account.PlayerId) != null, reason = new OptionallyLocalisedString { content = "TELEPORT_RULE_PLAYER_IN_ALLIANCE", inStringTable = true } });
            response.isValid = response.validationList.All(r => r.isSatisfied);
            return response;
        }

        /// <summary>
        /// The rune a teleport of the type takes (one of its type's rune; none for a type without one).
        /// </summary>
        static ResourceAmount[] Rune(int teleportType)
        {
            string teleport = new[] { "AllianceTeleport", "AdvancedTeleport", "MonumentTeleport" }.FirstOrDefault(t => Hash(t) == teleportType);
            return teleport == null ? new ResourceAmount[0] : new[] { new ResourceAmount { type = Hash(teleport + "Rune"), amount = 1 } };
        }
    }
}
