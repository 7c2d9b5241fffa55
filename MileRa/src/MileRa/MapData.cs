/*
 * Singleton store for the tiles around the player's view, backed by one TileContainer and
 * per-chunk timestamps. RequestCurrentMapView asks the server for the 3x3 chunks around a position
 * when the chunk changes or a request is forced, and records those chunks as monitored. Replies
 * arrive through the GameServer4X events subscribed in Start, where LoadRegionResponse adds tiles,
 * stamps monitored chunks and raises onTilesChanged. Dirty-chunk notices trigger per-chunk
 * re-requests. Once the tile count passes a threshold, Update evicts one chunk per frame, the one
 * requested longest ago, removing its tiles by GridToHash keys.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Websocket;

namespace MileRa
{
    public class MapData : ServerStateBase<MapData>
    {
        #region UI Events

        public delegate void OnTilesChangedHandler( MapData tileData, Grid.Region region );
        public static event OnTilesChangedHandler onTilesChanged; // This change is only tile updates
        public static event OnTilesChangedHandler onTilesChangedDetailed; // This change includes refreshed data

        // Called when the user requests a chunk - even if we are not in attached to a chunk (e.g. base reports)
        public static event Action onUserTriggeredMapRequest;
        // Called when a chunk response is received
        public static event Action onMapResponse;

        #endregion

        #region Static terrain index data

        /// <summary>
        /// Bit i corresponds to the offset pair at index i in EdgeOffsets, as GetMatchingEdges sets
        /// it: North is (+1, 0), NorthEast (+1, -1), East (0, -1), and so on round to NorthWest at
        /// (+1, +1).
        /// </summary>
        public enum Edges
        {
            None = (0),
            North = (1 << 0),
            NorthEast = (1 << 1),
            East = (1 << 2),
            SouthEast = (1 << 3),
            South = (1 << 4),
            SouthWest = (1 << 5),
            West = (1 << 6),
            NorthWest = (1 << 7),
        }

        /// <summary>
        /// Flat list of (dx, dy) pairs read two at a time; its order must match the bit order of
        /// Edges.
        /// </summary>
        public static readonly int[] EdgeOffsets = new[]
        {
            1, 0,
            1, -1,
            0, -1,
            -1, -1,
            -1, 0,
            -1, 1,
            0, 1,
            1, 1,
        };

        #endregion Static terrain index data

        private TileContainer mainContainer;

        /// <summary>
        /// Per-chunk request and update times keyed by GridToHash of the chunk index; entries are
        /// created when chunks are requested and removed by EvictOldestChunk.
        /// </summary>
        private Dictionary<int, LoadedChunk> loadedChunks;
        /// <summary>
        /// Used as a set, since every value is 1, holding the chunks sent in the last 3x3 view
        /// request; UpdatedChunks stamps only chunks found here.
        /// </summary>
        private Dictionary<int, int> monitoredChunks;
        
        const int gridHashOffset = 4096;

        /// <summary>
        /// Update evicts one chunk per frame while the container holds more than this many tiles.
        /// </summary>
        private const int tilesInMemoryThreshold = 6102;

        public static int TileCount { get { return MainTileContainer.TileCount; } }
        public static int ChunkCount { get { return MonoSingleton<MapData>.Instance.loadedChunks.Count; } }

        #region Position Handling

        public static int FlagForceRequest = 1;
        /// <summary>
        /// Sentinel chunk, so the first view request, and the first after ResetState, counts as a
        /// chunk change for any position outside chunk (9999, 9999).
        /// </summary>
        static IntVector2 currentChunk = new IntVector2( 9999, 9999 );

        public static void RequestCurrentMapView( int requestFlags, int currentX, int currentY, bool requestTeleportValidity = false )
        {
            MonoSingleton<MapData>.Instance.RequestMapChunks3x3Internal( requestFlags, currentX, currentY, requestTeleportValidity );
        }

        public static void RequestRegionMapData( Grid.Region region, bool requestTeleportValidity = false )
        {
            MonoSingleton<MapData>.Instance.RequestMapRegionInternal( region, requestTeleportValidity );
        }
        #endregion Position Handling

        public static TileContainer MainTileContainer { get { return MonoSingleton<MapData>.Instance.mainContainer; } }

        private void Start()
        {
            mainContainer = new TileContainer( 8192, 1024 );

            loadedChunks = new Dictionary<int, LoadedChunk>();
            monitoredChunks = new Dictionary<int, int>();

            GameServer4X._regionResponse += LoadRegionResponse;
            GameServer4X._mapChunksDirty += OnMapChunksDirty;
            GameServer4X._onUpdateDetailedTileInfo += LoadDetailedTileInfo;
        }

        private void Update()
        {
            // Only one chunk is evicted per frame; if that does not bring the count under the
            // threshold, the following frames keep evicting.
            if( mainContainer.TileCount > tilesInMemoryThreshold )
            {
                EvictOldestChunk();
            }
        }

        protected override void ResetState()
        {
            foreach( KeyValuePair<int, LoadedChunk> chunk in loadedChunks )
            {
                EvictChunkTiles( chunk.Key );
            }

            mainContainer.Clear();
            loadedChunks.Clear();

            currentChunk = new IntVector2( 9999, 9999 );
        }

        #region Server Interaction

        /// <summary>
        /// Adds packed tiles before full tiles, refreshing each tile's neighbours as it arrives,
        /// then stamps the monitored chunks and notifies listeners. The notified region is one tile
        /// larger on every side because the edge flags of bordering tiles (see GetMatchingEdges)
        /// depend on tiles inside it. Broadcast responses are also forwarded to the overview data
        /// and the base report view.
        /// </summary>
        private void LoadRegionResponse( RegionResponse regionResponse )
        {
            // Load basic tiles first
            List<int> packedTiles = regionResponse.mapRegion.packedTiles;
            for( int i = 0; i < packedTiles.Count; ++i )
            {
                var t = mainContainer.AddPackedTile( (uint) packedTiles[i], regionResponse.mapRegion );

                // Force refresh neighbours if any new tiles have arrived
                mainContainer.ForceRefreshNeighbours( t );
            }

            // Load detailed tiles second
            List<TileData> fullTiles = regionResponse.mapRegion.fullTiles;
            for( int i = 0; i < fullTiles.Count; ++i )
            {
                var t = mainContainer.AddTile( fullTiles[i], regionResponse.mapRegion );

                // Force refresh neighbours if any new tiles have arrived
                mainContainer.ForceRefreshNeighbours( t );
            }

            // Handle updated chunk data
            UpdatedChunks( regionResponse );

            // Request to refresh the map preview
            Grid.Region updatedRegion = new Grid.Region(
                regionResponse.mapRegion.xMin - 1,
                regionResponse.mapRegion.xMax + 1,
                regionResponse.mapRegion.yMin - 1,
                regionResponse.mapRegion.yMax + 1
            );

            if( onMapResponse != null )
            {
                onMapResponse();
            }

            if( onTilesChanged != null )
            {
                onTilesChanged( this, updatedRegion );
            }

            if( regionResponse.isBroadcast )
            {
                MonoSingleton<MapOverviewData>.Instance.OnTilesUpdatedBroadcast( regionResponse.mapRegion.fullTiles, regionResponse.mapRegion );
                BaseReportView.OnTilesUpdatedBroadcast( regionResponse.mapRegion.fullTiles, regionResponse.mapRegion );
            }
        }

        /// <summary>
        /// Walks the response rectangle and stamps each monitored chunk it covers with the
        /// response's lastUpdate, creating the bookkeeping entry when needed and raising
        /// lastRequested to now. Width and height here are xMax - xMin, and the loops stop before
        /// xMax and yMax.
        /// </summary>
        private void UpdatedChunks( RegionResponse regionResponse )
        {
            int chunkSize = Grid.ChunkSize;

            IntVector2 lastChunk = new IntVector2( -gridHashOffset, -gridHashOffset );
            int width = regionResponse.mapRegion.xMax - regionResponse.mapRegion.xMin;
            int height = regionResponse.mapRegion.yMax - regionResponse.mapRegion.yMin;

            // A whole-chunk stride is used only when the span is a multiple of chunkSize,
            // otherwise every tile is visited; with size 16, 0..48 steps x = 0, 16, 32, while
            // 0..47 has width 47 and steps by 1.
            int xStep = ( width % chunkSize == 0 ) ? chunkSize : 1;
            int yStep = ( height % chunkSize == 0 ) ? chunkSize : 1;

            for( int x = regionResponse.mapRegion.xMin; x < regionResponse.mapRegion.xMax; x += xStep )
            {
                for( int y = regionResponse.mapRegion.yMin; y < regionResponse.mapRegion.yMax; y += yStep )
                {
                    IntVector2 currChunk = Grid.GridToChunk( x, y );
                    // Only consecutive repeats are skipped, so a chunk can be visited again on the
                    // next x; the repeat just rewrites the same stamps.
                    if( currChunk != lastChunk ) // chunks come in order, so check for uniqueness just once per chunk
                    {
                        lastChunk = currChunk;
                        var chunkKey = GridToHash( lastChunk );

                        if( monitoredChunks.ContainsKey( chunkKey ) )
                        {
                            LoadedChunk chunk = null;
                            if( !loadedChunks.TryGetValue( chunkKey, out chunk ) )
                            {
                                chunk = new LoadedChunk();
                                loadedChunks.Add( chunkKey, chunk );
                            }
                            chunk.lastUpdated = regionResponse.lastUpdate;

                            // lastRequested is never moved backward, so chunks seen in a response
                            // count as fresh for EvictOldestChunk.
                            if( chunk.lastRequested < ServerTime.CurrentTimeMS )
                            {
                                chunk.lastRequested = ServerTime.CurrentTimeMS;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends one request per dirty chunk, covering that chunk's tiles and carrying its stored
        /// lastUpdated, which is 0 for a chunk with a new entry. The chunk's lastRequested is set
        /// to now. monitorChunks is false here, unlike the 3x3 view request.
        /// </summary>
        public void OnMapChunksDirty( MapChunksDirty dirty )
        {
            for( int i = 0; i < dirty.chunks.Count; ++i )
            {
                IntVector2 chunk = new IntVector2( dirty.chunks[i].x, dirty.chunks[i].y );

                Grid.Region chunkRegion = Grid.Region.FromChunk( chunk );
                RegionRequest regionRequest = new RegionRequest();
                regionRequest.x = chunkRegion.xMin;
                regionRequest.y = chunkRegion.yMin;
                regionRequest.xMin = chunkRegion.xMin;
                regionRequest.yMin = chunkRegion.yMin;
                regionRequest.xMax = chunkRegion.xMax;
                regionRequest.yMax = chunkRegion.yMax;

                var chunkKey = GridToHash( chunk );

                var chunkOverview = new Chunk
                {
                    x = chunk.x,
                    y = chunk.y
                };

                LoadedChunk loadedChunk = null;
                if( !loadedChunks.TryGetValue( chunkKey, out loadedChunk ) )
                {
                    loadedChunk = new LoadedChunk();
                    loadedChunks.Add( chunkKey, loadedChunk );
                }

                chunkOverview.lastUpdate = loadedChunk.lastUpdated;
                loadedChunk.lastRequested = ServerTime.CurrentTimeMS;

                regionRequest.chunkList.Add( chunkOverview );
                regionRequest.monitorChunks = false;

                GameServer4X.Send( regionRequest );
            }
        }

        /// <summary>
        /// Linear scan for the smallest lastRequested, where ties keep the first entry in
        /// dictionary enumeration order; an empty dictionary returns without doing anything. Tiles
        /// are removed before the entry itself.
        /// </summary>
        public void EvictOldestChunk()
        {
            KeyValuePair<int, LoadedChunk> oldest = new KeyValuePair<int, LoadedChunk>();
            bool first = true;
            foreach( KeyValuePair<int, LoadedChunk> chunk in loadedChunks )
            {
                if( first || chunk.Value.lastRequested < oldest.Value.lastRequested )
                {
                    first = false;
                    oldest = chunk;
                }
            }

            if( first )
            {
                // No more chunks left
                return;
            }

            EvictChunkTiles( oldest.Key );
            loadedChunks.Remove( oldest.Key );
        }

        /// <summary>
        /// Removes every tile position in the chunk's inclusive region, chunkSize squared keys,
        /// each packed with GridToHash.
        /// </summary>
        public void EvictChunkTiles( int chunkKey )
        {
            IntVector2 chunk = HashToGrid( chunkKey );
            Grid.Region region = Grid.Region.FromChunk( chunk );

            for( int y = region.yMin; y <= region.yMax; ++y )
            {
                for( int x = region.xMin; x <= region.xMax; ++x )
                {
                    var key = GridToHash( x, y );
                    mainContainer.Remove( key );
                }
            }
        }

        /// <summary>
        /// Only tiles already in the main container are refreshed, and updates for other positions
        /// are dropped. Listeners get the message's own bounds, not grown.
        /// </summary>
        private void LoadDetailedTileInfo( UpdateDetailedTileInfo detailedInfo )
        {
            foreach( DetailedTileData tileInfo in detailedInfo.tiles )
            {
                Tile tile = mainContainer.GetTile( tileInfo.position.x, tileInfo.position.y );
                if( tile != null )
                {
                    tile.RefreshDetailedTileInfo( tileInfo );
                }
            }

            Grid.Region updatedRegion = new Grid.Region( detailedInfo.xMin, detailedInfo.xMax, detailedInfo.yMin, detailedInfo.yMax );
            if( onTilesChangedDetailed != null )
            {
                onTilesChangedDetailed( this, updatedRegion );
            }
        }
        
        /// <summary>
        /// chunkRegion below is in tile coordinates. Nothing is sent unless FlagForceRequest is set
        /// or the position has moved into another chunk.
        /// </summary>
        private void RequestMapChunks3x3Internal( int requestFlags, int currentX, int currentY, bool requestTeleportValidity = false )
        {
            IntVector2 newChunk = Grid.GridToChunk( currentX, currentY );

            bool changed = false;
            Dictionary<int, Chunk> chunkRequests = new Dictionary<int, Chunk>();

            Grid.Region chunkRegion = Grid.Region.GridToChunk3x3( currentX, currentY );
            
            if( ( requestFlags & FlagForceRequest ) != 0 || currentChunk.x != newChunk.x || currentChunk.y != newChunk.y )
            {
                changed = true;
                currentChunk = newChunk;

                long now = ServerTime.CurrentTimeMS;

                // Visits every tile of the region, up to 48x48 at the default chunk size, to
                // collect its distinct chunks, at most nine and fewer at the map edge. Each chunk
                // gets a bookkeeping entry and a fresh lastRequested, and every tile position is
                // added to the container before any reply arrives.
                for( int x = chunkRegion.xMin; x <= chunkRegion.xMax; ++x )
                {
                    for( int y = chunkRegion.yMin; y <= chunkRegion.yMax; ++y )
                    {
                        IntVector2 chunk = Grid.GridToChunk( x, y );
                        var chunkKey = GridToHash( chunk );

                        if( !chunkRequests.ContainsKey( chunkKey ) )
                        {
                            var chunkInfo = new Chunk
                            {
                                x = chunk.x,
                                y = chunk.y
                            };

                            LoadedChunk loadedChunk = null;
                            if( !loadedChunks.TryGetValue( chunkKey, out loadedChunk ) )
                            {
                                loadedChunk = new LoadedChunk();
                                loadedChunks.Add( chunkKey, loadedChunk );
                            }
                            chunkInfo.lastUpdate = loadedChunk.lastUpdated;

                            chunkRequests[chunkKey] = chunkInfo;

                            loadedChunk.lastRequested = now;
                        }

                        mainContainer.AddTile( x, y );
                    }
                }
            }

            if( changed )
            {
                // validateTeleportType is a fixed nonzero value when requestTeleportValidity is
                // set and 0 otherwise.
                var regionRequest = new RegionRequest
                {
                    x = currentX,
                    y = currentY,
                    xMin = chunkRegion.xMin,
                    yMin = chunkRegion.yMin,
                    xMax = chunkRegion.xMax,
                    yMax = chunkRegion.yMax,
                    validateTeleportType = requestTeleportValidity ? -118613262 : 0
                };

                // The monitored set is replaced, not merged, so only the chunks in this request
                // are stamped by later responses.
                monitoredChunks.Clear();

                foreach( KeyValuePair<int, Chunk> pair in chunkRequests )
                {
                    var chunkKey = GridToHash( pair.Value.x, pair.Value.y );
                    monitoredChunks.Add( chunkKey, 1 );
                    regionRequest.chunkList.Add( pair.Value );
                }

                regionRequest.monitorChunks = true;

                GameServer4X.Send( regionRequest );

                if( onUserTriggeredMapRequest != null )
                {
                    onUserTriggeredMapRequest();
                }
            }
        }

        /// <summary>
        /// One-off request for an arbitrary region, with no chunk list, no bookkeeping and no
        /// change to the monitored set or currentChunk.
        /// </summary>
        private void RequestMapRegionInternal( Grid.Region region, bool requestTeleportValidity = false )
        {
            var regionRequest = new RegionRequest
            {
                x = region.xMin,
                y = region.yMin,
                xMin = region.xMin,
                yMin = region.yMin,
                xMax = region.xMax,
                yMax = region.yMax,

                monitorChunks = false,

                validateTeleportType = requestTeleportValidity ? -118613262 : 0
            };

            GameServer4X.Send( regionRequest );
        }

        #endregion Server Interaction

        #region Coordinate Hashing (Packed)

        /// <summary>
        /// Packs x + 4096 into the low 16 bits and y + 4096 above them; (-1, 2) gives 4095 + (4098
        /// &lt;&lt; 16) = 268570623. HashToGrid reverses it for x from -4096 to 61439 and y from
        /// -4096 to 28671; outside those ranges the fields overlap or the sign bit is set.
        /// </summary>
        public static int GridToHash( int x, int y )
        {
            return x + gridHashOffset + ( ( y + gridHashOffset ) << 16 );
        }

        public static int GridToHash( IntVector2 position )
        {
            return GridToHash( position.x, position.y );
        }

        public static int GridToHash( Chunk chunk )
        {
            return GridToHash( chunk.x, chunk.y );
        }

        public static int GridToHash( MapChunkOverview chunk )
        {
            return GridToHash( chunk.x, chunk.y );
        }

        public static IntVector2 HashToGrid( int index )
        {
            int hashX = index & 0xFFFF;
            int hashY = index >> 16;

            return new IntVector2( hashX - gridHashOffset, hashY - gridHashOffset );
        }

        #endregion Coordinate Hashing (Packed)

        #region Stateless Helper Functions

        public static Vector2 CoordToLocation( Coord coord )
        {
            return new Vector2( coord.x, coord.y );
        }

        /// <summary>
        /// Cheap deterministic variant picker: (10, -3) with range 4 gives (3 + 3) % 4 = 2. The sum
        /// is at most 9, so with a range above 10 the larger values never appear, and a range of 0
        /// throws.
        /// </summary>
        public static int CoordToRandom( int x, int y, int range )
        {
            return ( Mathf.Abs( x % 7 ) + Mathf.Abs( y % 4 ) ) % range;
        }

        /// <summary>
        /// Keeps a diagonal bit only when both orthogonal bits beside it are set; North | NorthEast
        /// without East reduces to North.
        /// </summary>
        public static Edges SimplifyEdges( Edges edges )
        {
            Edges newEdges = edges;

            // Input is edges.
            if( ( edges & Edges.North ) == 0 )
            {
                // No north - set NW and NE to none
                newEdges &= ~Edges.NorthWest;
                newEdges &= ~Edges.NorthEast;
            }

            if( ( edges & Edges.South ) == 0 )
            {
                // No south  - set SW and SE to none
                newEdges &= ~Edges.SouthWest;
                newEdges &= ~Edges.SouthEast;
            }

            if( ( edges & Edges.West ) == 0 )
            {
                // No west - set NW and SW to none
                newEdges &= ~Edges.NorthWest;
                newEdges &= ~Edges.SouthWest;
            }

            if( ( edges & Edges.East ) == 0 )
            {
                // No east - set NE and SE to none
                newEdges &= ~Edges.NorthEast;
                newEdges &= ~Edges.SouthEast;
            }

            return newEdges;
        }

        /// <summary>
        /// Sets bit i when the neighbour at EdgeOffsets pair i exists in the container and has the
        /// same Terrain; a null tile yields None, and neighbours not loaded count as non-matching.
        /// </summary>
        public static Edges GetMatchingEdges( Tile tile, TileContainer container )
        {
            Edges edges = Edges.None;
            int iterations = MapData.EdgeOffsets.Length / 2;

            if( tile != null )
            {
                for( int i = 0; i < iterations; ++i )
                {
                    int offX = EdgeOffsets[i * 2];
                    int offY = EdgeOffsets[( i * 2 ) + 1];

                    Tile neighbour = container.GetTile( tile.X + offX, tile.Y + offY );

                    if( neighbour != null && neighbour.Terrain == tile.Terrain )
                    {
                        edges |= (Edges) ( 1 << i );
                    }
                }
            }

            return edges;
        }
        #endregion Stateless Helper Functions

        /// <summary>
        /// lastRequested holds ServerTime.CurrentTimeMS values and decides eviction order;
        /// lastUpdated copies the server's lastUpdate from responses and is sent back in chunk
        /// requests.
        /// </summary>
        class LoadedChunk
        {
            public long lastRequested;
            public long lastUpdated;
        }
    }
}
