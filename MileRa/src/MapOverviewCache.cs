/*
 * Keeps a single shared cache of map ownership chunks, decoded from server overview responses into
 * per-tile ownership kinds and point-filtered textures. A caller asks for a region, which is
 * expanded into the grid chunks covering it plus a one-tile border. If every one of those chunks
 * is cached, the callback runs at once; otherwise a request goes to the server. Responses arrive
 * through the server event, are decoded into the cache and recorded by message id. The send's
 * acknowledgement handler then finds that record and runs the callback from the cache. The chunk
 * set and result list are static or per-instance collections reused across calls.
 */
using Lorsalio;
using System;
using System.Collections.Generic;
using UnityEngine;
using static Lorsalio.Grid;
using Lorsalio.Server;
using Lorsalio.Utils;
using MileRa;
using Region = Lorsalio.Grid.Region;
using Color = UnityEngine.Color;
using TileStates = MileRa.TileStates;

public class MapOverviewCache
{
    private static MapOverviewCache cache;
    /// <summary>
    /// Creates the instance and subscribes to overview responses only on the first call; later
    /// calls do nothing, so the handler is never added twice.
    /// </summary>
    public static void Initialise()
    {
        if (cache == null)
        {
            cache = new MapOverviewCache();
            GameServer4X._mapOverviewResponse += OnMapOverviewResponse;
        }
    }

    /// <summary>
    /// Responses recorded by message id between their arrival and the acknowledgement of the
    /// matching send; an entry is removed once its acknowledgement has been handled.
    /// </summary>
    private static Dictionary<int, MapOverviewResponse> pendingResponses = new Dictionary<int, MapOverviewResponse>();

    /// <summary>
    /// Returns true when every covering chunk is already cached and the callback has run
    /// synchronously. False means a request was sent and the callback may run later, after the
    /// server replies.
    /// </summary>
    public static bool GetOwnershipForRegion(Region viewableRegion, MapOverviewChunkCallback callback)
    {
        if(cache == null)
        {
            Initialise();
        }

        if (cache.HasRegion(viewableRegion))
        {
            callback(cache.GetChunksForRegion(viewableRegion));
            return true;
        }
        else
        {
            RequestChunks(viewableRegion, callback);
            return false;
        }
    }

    /// <summary>
    /// Destroys every cached texture before emptying the cache and reports whether anything was
    /// cached; it also returns false when no instance exists yet.
    /// </summary>
    public static bool Clear()
    {
        if(cache != null && cache.chunkCache != null)
        {
            bool hadDataBefore = cache.chunkCache.Keys.Count > 0;
            foreach (var chunk in cache.chunkCache.Values)
            {
                UnityEngine.Object.Destroy(chunk.GetTexture());
            }
            cache.chunkCache.Clear();
            return hadDataBefore;
        }
        
        return false;
    }

    /// <summary>
    /// Decoded chunks keyed by MapData.GridToHash of their chunk coordinates; each entry's texture
    /// is destroyed by this cache when replaced or cleared.
    /// </summary>
    private Dictionary<int, OwnershipChunk> chunkCache = new Dictionary<int, OwnershipChunk>();

    static private Region lastRegionToChunks = new Region();
    /// <summary>
    /// Memo of the last region's covering chunks. RegionToChunks returns this dictionary's live
    /// Values collection, so its contents change on the next call with a different region.
    /// </summary>
    static private Dictionary<int, Chunk> lastRegionToChunksOutput = new Dictionary<int, Chunk>();
    static private IEnumerable<Chunk> RegionToChunks(Region viewableRegion)
    {
        if (cache == null)
        {
            Initialise();
        }

        // Same region as last time: the earlier chunk set is reused instead of rebuilt.
        if(lastRegionToChunks.EqualsRegion(viewableRegion))
        {
            return lastRegionToChunksOutput.Values;
        }

        // Build chunks
        lastRegionToChunks = viewableRegion;
        lastRegionToChunksOutput.Clear();

        // Get the chunks covering the region, with a one tile border
        int startX = viewableRegion.xMin;
        int startY = viewableRegion.yMin;
        // Steps start one tile outside the region and advance by chunk size, so chunks that only
        // touch the border are included. For example, with a region 20 wide and chunk size 16, x
        // takes -1, 15 and 31, the last held at 20, which covers up to 20.
        for (int y = -1; y < viewableRegion.Height() + Grid.ChunkSize; y += Grid.ChunkSize)
        {
            for (int x = -1; x < viewableRegion.Width() + Grid.ChunkSize; x += Grid.ChunkSize)
            {
                AddChunk(startX + Math.Min(x, viewableRegion.Width()), startY + Math.Min(y, viewableRegion.Height()));
            }
        }

        // Return
        return lastRegionToChunksOutput.Values;
    }

    /// <summary>
    /// Converts a tile position to chunk coordinates and skips any with a negative coordinate. It
    /// keeps one entry per chunk, since clamped steps near the far edge can land in a chunk already
    /// added.
    /// </summary>
    static private void AddChunk(int xOffset, int yOffset)
    {
        var chunkData = Grid.GridToChunk(xOffset, yOffset);
        if (chunkData.x < 0 || chunkData.y < 0)
        {
            return;
        }

        var chunk = new Chunk()
        {
            x = chunkData.x,
            y = chunkData.y,
            lastUpdate = 0
        };

        if (!lastRegionToChunksOutput.ContainsKey(MapData.GridToHash(chunk)))
        {
            lastRegionToChunksOutput[MapData.GridToHash(chunk)] = chunk;
        }
    }

    private static void RequestChunks(Region region, MapOverviewChunkCallback callback)
    {
        IEnumerable<Chunk> chunkList = RegionToChunks(region);

        MapOverviewRequest request = new MapOverviewRequest();
        request.chunkList.AddRange(chunkList);

        // The acknowledgement handler runs the callback only if OnMapOverviewResponse already
        // recorded a response for this message id and the status is success. It reads the chunks
        // from the cache, not from the response.
        GameServer4X.Send(request, (int messageId, int status) =>
        {
            MapOverviewResponse response = null;
            pendingResponses.TryGetValue(messageId, out response);

            if (response != null)
            {
                pendingResponses.Remove(messageId);
                if (status == Lorsalio.Websocket.Ack.STATUS_SUCCESS)
                {
                    if(callback != null)
                        callback(cache.GetChunksForRegion(region));
                }
            }
        }, true);
    }
    /// <summary>
    /// Decodes the chunks into the cache first, then records the response so the acknowledgement
    /// handler can find it; a message id of 0 is not recorded.
    /// </summary>
    private static void OnMapOverviewResponse(MapOverviewResponse response)
    {
        if (cache != null)
        {
            cache.UpdateChunks(response.chunkData);
        }

        // Add the response to the pending responses
        // -> The ack handler uses it to know that the request was answered
        if (response.messageId != 0)
        {
            pendingResponses[response.messageId] = response;
        }
    }

    /// <summary>
    /// Returns false at the first covering chunk that is not cached; an empty chunk set counts as
    /// fully cached.
    /// </summary>
    public bool HasRegion(Region region)
    {
        IEnumerable<Chunk> chunks = RegionToChunks(region);
        foreach (var chunk in chunks)
        {
            if (!chunkCache.ContainsKey(MapData.GridToHash(chunk)))
            {
                return false;
            }
        }

        // If we get this far, every chunk is cached
        return true;
    }
    List<OwnershipChunk> cacheResult = new List<OwnershipChunk>();
    /// <summary>
    /// Fills and returns one shared list, so the result is overwritten by the next call; chunks
    /// missing from the cache are left out rather than reported.
    /// </summary>
    public ICollection<OwnershipChunk> GetChunksForRegion(Region region)
    {
        cacheResult.Clear();
        IEnumerable<Chunk> chunks = RegionToChunks(region);

        int index = 0;
        foreach(var chunk in chunks)
        {
            index = MapData.GridToHash(chunk);
            if (chunkCache.ContainsKey(index))
            {
                cacheResult.Add(chunkCache[index]);
            }
        }

        return cacheResult;
    }
    public void UpdateChunks(IEnumerable<MapChunkOverview> newChunks)
    {
        int index = 0;
        foreach (var chunk in newChunks)
        {
            index = MapData.GridToHash(chunk);
            OwnershipChunk oldChunk;
            // Destroys the replaced chunk's texture so it doesn't stay alive after the new chunk
            // takes its slot.
            if (chunkCache.TryGetValue(index, out oldChunk))
            {
                UnityEngine.Object.Destroy(oldChunk.GetTexture());
            }
            chunkCache[index] = ProcessChunk(chunk);
        }
    }

    /// <summary>
    /// Decodes the run-length entries described below into a new chunk; tiles no run reaches stay
    /// Free from the constructor. For example, entry 6 (binary 110) skips 3 tiles. Entry 35 (binary
    /// 100011) sets kind (35&gt;&gt;1)&amp;7 = 1, Enemy, on 1 + (35&gt;&gt;4) = 3 tiles.
    /// </summary>
    private OwnershipChunk ProcessChunk(MapChunkOverview chunk)
    {
        OwnershipChunk ownership = new OwnershipChunk(chunk.x, chunk.y, Grid.ChunkSize);
        if (chunk.data.Count > 0)
        {
            int tileIndex = 0;
            for (int i = 0; i < chunk.data.Count; i++)
            {
                int entry = chunk.data[i];
                if ((entry & 1) == 0)
                {
                    // Run of free tiles
                    tileIndex += entry >> 1;
                }
                else
                {
                    int kind = (entry >> 1) & 7;
                    int repeats = 1 + (entry >> 4);
                    ownership.Set(tileIndex, tileIndex + repeats, kind);
                    tileIndex += repeats;
                }
            }
        }

        return ownership;
    }

    // Chunk Data Format (one entry per run of tiles):
    // -> bit 0 is 0:
    // the remaining bits are the number of free tiles to skip
    // -> bit 0 is 1:
    // bits 1-3 give the OwnershipKind of the run,
    // the remaining bits give the number of repeats minus one
    public struct OwnershipChunk
    {
        // Each element is the OwnershipKind of a tile
        private OwnershipKind[][] data;

        /// <summary>
        /// As a struct with array and texture fields, copies of an OwnershipChunk share the same
        /// tile arrays and texture.
        /// </summary>
        private int chunkX;
        private int chunkY;

        private Texture2D texture;

        public enum OwnershipKind
        {
            Free,
            Enemy,
            Self,
            Allied,
            Subjugator,
            Vassal,
            Unused1,
            Unused2,
        };

        /// <summary>
        /// Allocates a square tile grid and texture, then paints every tile as Free so each pixel
        /// has a colour before any run is applied.
        /// </summary>
        public OwnershipChunk(int x, int y, int chunkSize)
        {
            data = new OwnershipKind[chunkSize][];
            for (int i = 0; i < data.Length; i++)
                data[i] = new OwnershipKind[chunkSize];

            chunkX = x;
            chunkY = y;
            texture = new Texture2D(chunkSize, chunkSize);
            texture.filterMode = FilterMode.Point;

            Set(0, chunkSize * chunkSize, (int)OwnershipKind.Free);
        }

        static readonly Color Blank = new Color(0, 0, 0, 0);

        // Lookup for each ownership kind
        static Color[] colourLookup;
        /// <summary>
        /// Each Free tile gets a fresh random colour: black with alpha between 0.1 and 0.4. Other
        /// kinds use a table built once and shared by all chunks, and indices outside it give
        /// Blank.
        /// </summary>
        private Color GetColour(OwnershipKind kind)
        {
            if(kind == OwnershipKind.Free)
            {
                return UnityEngine.Random.ColorHSV(0f, 0f, 0f, 0f, 0f, 0f, 0.1f, 0.4f);
            }

            // Initialise
            if(colourLookup == null)
            {
                // Sized to every enum value; kinds not set below keep the default, fully
                // transparent colour.
                colourLookup = new Color[Enum.GetValues(typeof(OwnershipKind)).Length];
                SetColour(OwnershipKind.Free, TileStates.Empty);
                SetColour(OwnershipKind.Enemy, TileStates.Enemy);
                SetColour(OwnershipKind.Self, TileStates.Mine);
                SetColour(OwnershipKind.Allied, TileStates.AlliedPlayerNoMatch);
                SetColour(OwnershipKind.Subjugator, TileStates.MyConqueror);
                SetColour(OwnershipKind.Vassal, TileStates.MyVassal);
            }

            int index = (int)kind;

            return index >= 0 && index < colourLookup.Length ? colourLookup[index] : Blank;
        }

        /// <summary>
        /// TileStates.Empty maps to Blank; other states take their colour from TileStateDefinition.
        /// </summary>
        private void SetColour(OwnershipKind kind, TileStates tileState)
        {
            if (tileState == TileStates.Empty)
            {
                colourLookup[(int)kind] = Blank;
            }
            else
            {
                colourLookup[(int)kind] = TileStateDefinition.GetColour(tileState);
            }
        }

        /// <summary>
        /// Sets tiles from startIndex up to, but not including, endIndex.
        /// </summary>
        public void Set(int startIndex, int endIndex, int value)
        {
            for(int i = startIndex; i < endIndex; i++)
            {
                Set(i, value);
            }
        }

        /// <summary>
        /// Indices run along x first: with chunk size 16, index 17 gives xx 1, yy 1. Out-of-range
        /// indices are ignored. Each call also sets the pixel, which reaches the GPU only when
        /// GetTexture applies it.
        /// </summary>
        public void Set(int index, int value)
        {
            if (index >= 0 && index < (data.Length * data.Length) && data != null)
            {
                int xx = (index % data.Length);
                int yy = (index / data.Length);


                data[xx][yy] = (OwnershipKind)value;

                if (texture != null)
                {
                    texture.SetPixel(xx, yy, GetColour(data[xx][yy]));
                }
            }
        }

        /// <summary>
        /// Applies pending pixel changes before returning, so callers see current colours.
        /// </summary>
        public Texture2D GetTexture()
        {
            texture.Apply();
            return texture;
        }

        public Region GetRegion()
        {
            return Region.FromChunk(new IntVector2(chunkX, chunkY), true);
        }

        public override string ToString()
        {
            return $"{chunkX},{chunkY} x{Grid.ChunkSize}";
        }
    }

    /// <summary>
    /// Receives the cached chunks for the requested region; the collection is the shared list from
    /// GetChunksForRegion.
    /// </summary>
    public delegate void MapOverviewChunkCallback(ICollection<OwnershipChunk> chunks);
}
