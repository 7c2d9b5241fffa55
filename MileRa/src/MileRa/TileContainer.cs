using System.Collections.Generic;
using Lorsalio;
using Lorsalio.Server;
using UnityEngine;

namespace MileRa
{
    /// <summary>
    /// Tiles keyed by MapData.GridToHash of their coordinates. Tile objects are reused through a
    /// pool: a removed tile is reset and handed out again for the next cell, so a caller must not
    /// keep a Tile after its cell was removed or the container cleared.
    /// </summary>
    public class TileContainer
    {
        private readonly Dictionary<int, Tile> tiles;
        private readonly GenericPool<Tile> tilePool;

        private Grid.Region mapBounds;
        private bool hasMapBounds = false;

        /// <param name="capacity">Number of cells the container is sized for up front.</param>
        /// <param name="poolSize">Tiles made ahead of use, and the number added whenever the pool runs dry.</param>
        public TileContainer(int capacity, int poolSize)
        {
            tiles = new Dictionary<int, Tile>(capacity);
            tilePool = new GenericPool<Tile>(poolSize, poolSize);
        }

        public int TileCount { get { return tiles.Count; } }

        /// <summary>
        /// Once set, AddTile(x, y) makes no blank tiles outside these bounds. Tiles sent by the
        /// server are always stored.
        /// </summary>
        public Grid.Region MapBounds
        {
            get { return mapBounds; }
            set
            {
                mapBounds = value;
                hasMapBounds = true;
            }
        }

        #region Lookup

        public Tile GetTile(int x, int y)
        {
            Tile tile;
            tiles.TryGetValue(MapData.GridToHash(x, y), out tile);
            return tile;
        }

        public Tile GetTile(Coord position)
        {
            return GetTile(position.x, position.y);
        }

        public Tile GetTile(Vector2 location)
        {
            return GetTile((int)location.x, (int)location.y);
        }

        /// <summary>
        /// With includeDiagonals the eight neighbours come in the ring order of MapData.EdgeOffsets;
        /// without, the four straight ones in the same order (EdgeOffsets pairs 0, 2, 4 and 6).
        /// Cells holding no tile are null entries.
        /// </summary>
        public Tile[] GetAdjacentTiles(int x, int y, bool includeDiagonals)
        {
            int step = includeDiagonals ? 1 : 2;
            int count = MapData.EdgeOffsets.Length / 2 / step;
            Tile[] adjacent = new Tile[count];

            for (int i = 0; i < count; i++)
            {
                int offset = i * step * 2;
                adjacent[i] = GetTile(x + MapData.EdgeOffsets[offset], y + MapData.EdgeOffsets[offset + 1]);
            }

            return adjacent;
        }

        public void CopyContentsToList(List<Tile> list)
        {
            list.AddRange(tiles.Values);
        }

        #endregion Lookup

        #region Adding and removing

        /// <summary>
        /// Adds a blank tile for the cell if it holds none yet; an existing tile is left as it is.
        /// Returns null for a cell outside MapBounds.
        /// </summary>
        public Tile AddTile(int x, int y)
        {
            int key = MapData.GridToHash(x, y);
            Tile tile;
            if (tiles.TryGetValue(key, out tile))
            {
                return tile;
            }

            if (hasMapBounds && !mapBounds.Contains(x, y))
            {
                return null;
            }

            tile = tilePool.AllocateItem();
            tile.NewItem(x, y, this);
            tiles.Add(key, tile);
            return tile;
        }

        /// <summary>
        /// Full tile data refreshes the tile already held for its cell, or a new one.
        /// </summary>
        public Tile AddTile(TileData tileData, MapDataRegion mapRegion)
        {
            Tile tile = TakeTile(tileData.position.x, tileData.position.y);
            tile.Refresh(tileData, mapRegion);
            return tile;
        }

        public Tile AddPackedTile(uint packedTile, MapDataRegion mapRegion)
        {
            IntVector2 position = Tile.unpackTilePos(packedTile, mapRegion);
            Tile tile = TakeTile(position.x, position.y);
            tile.RefreshPacked(packedTile, mapRegion);
            return tile;
        }

        /// <summary>
        /// Marks the eight neighbours of a tile for a forced view refresh, since their borders and
        /// capturability depend on it.
        /// </summary>
        public void ForceRefreshNeighbours(Tile tile)
        {
            if (tile == null)
            {
                return;
            }

            Tile[] neighbours = GetAdjacentTiles(tile.X, tile.Y, true);
            for (int i = 0; i < neighbours.Length; i++)
            {
                if (neighbours[i] != null)
                {
                    neighbours[i].ForceRefresh = true;
                }
            }
        }

        /// <summary>
        /// Recomputes the relationship to the local player of every tile that has an owner, after
        /// player data (alliances, vassals) changed.
        /// </summary>
        public void RefreshPlayerOccupiedTiles()
        {
            foreach (Tile tile in tiles.Values)
            {
                if (tile.PlayerId != null)
                {
                    tile.RefreshOccupationState();
                }
            }
        }

        public void Remove(int key)
        {
            Tile tile;
            if (tiles.TryGetValue(key, out tile))
            {
                tiles.Remove(key);
                tile.ReleaseItem();
                tilePool.ReleaseItem(tile);
            }
        }

        public void Remove(Coord position)
        {
            Remove(MapData.GridToHash(position.x, position.y));
        }

        public void Clear()
        {
            foreach (Tile tile in tiles.Values)
            {
                tile.ReleaseItem();
                tilePool.ReleaseItem(tile);
            }
            tiles.Clear();
        }

        /// <summary>
        /// The tile already held for the cell, or a pooled one placed there.
        /// </summary>
        private Tile TakeTile(int x, int y)
        {
            int key = MapData.GridToHash(x, y);
            Tile tile;
            if (!tiles.TryGetValue(key, out tile))
            {
                tile = tilePool.AllocateItem();
                tile.NewItem(x, y, this);
                tiles.Add(key, tile);
            }
            return tile;
        }

        #endregion Adding and removing
    }
}
