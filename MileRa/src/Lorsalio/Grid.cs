/*
 * Converts between integer tile coordinates, chunk indices and Unity world positions for square
 * and staggered hexagonal grids, and provides the inclusive integer Region rectangle the map code
 * uses. Init reads chunk size, map size and terrain index range from the global settings. From
 * them it recomputes the chunk offset, the chained place-value multipliers and the chunk bounds of
 * the map, so it must run before GridToChunk3x3 clips against those bounds. GridToChunk and
 * Region.FromChunk are inverses built on the same 4096 offset. The diamond helpers map a Region's
 * UVs onto a unit square rotated by 45 degrees and back.
 */
using System;
using UnityEngine;
using MileRa;

namespace Lorsalio
{
    public static class Grid
    {
        /// <summary>
        /// Default of 16 tiles per chunk until Init replaces it from settings; safeOffsetChunk is
        /// the same offset counted in chunks (4096 / 16 = 256), and Init recomputes it whenever
        /// chunkSize changes.
        /// </summary>
        private static int chunkSize = 16;
        /// <summary>
        /// Added before integer division so that negative coordinates down to -4096 still floor
        /// instead of truncating toward zero; with 16 per chunk, x = -1 gives 4095 / 16 = 255,
        /// minus 256 = chunk -1. Chunk edges stay at multiples of chunkSize only when chunkSize
        /// divides 4096.
        /// </summary>
        private static int safeOffset = 4096;
        private static int safeOffsetChunk = safeOffset / chunkSize;

        public const float UnitsToPixelsScale = 5.12f;

        public const float HexRadius = 2.56f;
        /// <summary>
        /// About 4.43 and 3.84 units: a column spacing of sqrt(3)/2 and a row spacing of three
        /// quarters, both scaled by UnitsToPixelsScale rather than by HexRadius.
        /// </summary>
        public static readonly float HexSpacingX = UnitsToPixelsScale * (Mathf.Sqrt(3)/ 2 );
        public static readonly float HexSpacingY = UnitsToPixelsScale * (3.0f/ 4);

        public enum TileShape
        {
            Square,
            Hexagonal,
        }

        public static void Init()
        {
            // Every value derived from chunkSize is recomputed here, so the order matters:
            // safeOffsetChunk has to be updated before GridToChunk is called below.
            fieldHPUnknown = GameDefinitions.GlobalSettingAsInt( GlobalSettings.FieldHPUnknown );
            chunkSize = GameDefinitions.GlobalSettingAsInt( GlobalSettings.ChunkSize );
            safeOffsetChunk = safeOffset / chunkSize;

            int maxSize = GameDefinitions.GlobalSettingAsInt( GlobalSettings.MaxSupportedMapSize );
            int halfMax = maxSize / 2;

            terrainIndexRange = GameDefinitions.GlobalSettingAsInt( GlobalSettings.TerrainIndexMax );

            // Each multiplier is the previous multiplier times the range of the field before it,
            // giving mixed-radix place values; with chunkSize 16 and a terrain range of 40:
            // coordRange 48, terrainIndexMult 2304, playerIndexMult 92160, playerIndexRange 2304,
            // teleportFlagMult 212336640.
            coordRange = chunkSize * 3;
            coordMult = coordRange;
            terrainIndexMult = coordMult * coordRange;
            playerIndexMult = terrainIndexMult * terrainIndexRange;
            playerIndexRange = coordRange * coordRange;
            teleportFlagMult = playerIndexMult * playerIndexRange;
            // The map spans -halfMax to halfMax - 1 on both axes; for a max size of 1024 with
            // 16-tile chunks that is tiles -512..511, or chunks -32..31.
            IntVector2 minChunk = GridToChunk( -halfMax, -halfMax );
            IntVector2 maxChunk = GridToChunk( halfMax - 1, halfMax - 1 );
            chunkMapBounds = new Region( minChunk.x, maxChunk.y, minChunk.y, maxChunk.y );
        }

        public static int ChunkSize { get { return chunkSize; }}
        /// <summary>
        /// Floors each coordinate to its chunk index: with chunkSize 16, tiles 0..15 map to 0, 16
        /// maps to 1, and -1..-16 map to -1.
        /// </summary>
        public static IntVector2 GridToChunk( int x, int y )
        {
            return new IntVector2(
                (( x + safeOffset ) / chunkSize) - safeOffsetChunk,
                (( y + safeOffset ) / chunkSize) - safeOffsetChunk
            );
        }

        #region Grid Location Conversions

        // Coordinate (we want this to be the center of the tile)
        public static Vector3 GridReferenceToPosition( int x, int y, TileShape tileShape = TileShape.Square )
        {
            // yOffset is added for hexagonal grids, because they're staggered
            if( tileShape == TileShape.Hexagonal )
            {
                // Even rows shift right by half a column, and negative rows keep the same parity
                // because the low bit survives two's complement; (0,0) lands at (2.22, 0, 0) and
                // (0,1) at (0, 0, 3.84). Grid y becomes world z.
                float yOffset = ( y & 1 ) == 0 ? ( HexSpacingX * 0.5f ) : 0.0f;
                return new Vector3(
                    x * HexSpacingX + yOffset,
                    0,
                    y * HexSpacingY
                );
            }
            else
            {
                // SquareSpacing is 2 * 2.56 * 0.7072, about 3.62 world units per tile on both
                // axes.
                return new Vector3(
                    x * SquareSpacing,
                    0,
                    y * SquareSpacing
                );
            }
        }
        // Coordinate - not really supported, but usable for rendering
        public static Vector3 GridReferenceToPosition( float x, float y, TileShape tileShape = TileShape.Square )
        {
            // yOffset is added for hexagonal grids, because they're staggered
            if( tileShape == TileShape.Hexagonal )
            {
                // Only the stagger uses the rounded row, while z keeps the fractional y; a y of
                // 0.4 is offset as row 0 but placed 0.4 rows up, and the horizontal shift jumps at
                // y = 0.5.
                int rY = Mathf.RoundToInt( y );

                float yOffset = ( rY & 1 )==0 ? ( HexSpacingX * 0.5f ) : 0.0f;
                return new Vector3(
                    x * HexSpacingX + yOffset,
                    0,
                    y * HexSpacingY
                );
            }
            else
            {
                return new Vector3(
                    x * SquareSpacing,
                    0,
                    y * SquareSpacing
                );
            }
        }

        public static void PositionToGridReference( Transform t, ref int gridX, ref int gridY, TileShape tileShape = TileShape.Square )
        {
            // Reads the local x and z, so the result is relative to the parent transform.
            PositionToGridReference( t.localPosition.x, t.localPosition.z, ref gridX, ref gridY, tileShape );
        }

        public static void PositionToGridReference( float x, float y, ref int gridX, ref int gridY, TileShape tileShape = TileShape.Square )
        {
            if( tileShape == TileShape.Hexagonal )
            {
                // Truncation gives only a rough cell, possibly one row or column off and toward
                // zero for negatives; the 3x3 scan below picks whichever neighbouring centre is
                // nearest by squared distance.
                int assumedY = (int)( y / HexSpacingY );
                int assumedX = (int)( x / HexSpacingX );

                // Hex shape means we need to check neighbours to figure out which are valid
                float lastDistSqr = 999999;
                Vector3 realPos = new Vector3( x, 0, y );
                for( int oY = -1; oY <= 1; ++oY )
                {
                    for( int oX = -1; oX <= 1; ++oX )
                    {
                        Vector3 pos = GridReferenceToPosition( assumedX + oX, assumedY + oY, tileShape );
                        float distSqr = ( pos - realPos ).sqrMagnitude;
                        // Strict less-than keeps the first of equally distant centres in scan
                        // order; if no centre is nearer than the 999999 start value, gridX and
                        // gridY keep what the caller passed in.
                        if( distSqr < lastDistSqr )
                        {
                            lastDistSqr = distSqr;
                            gridX = assumedX + oX;
                            gridY = assumedY + oY;
                        }
                    }
                }
            }
            else
            {
                // Rounds half away from zero: with a spacing of about 3.62, x = 5.5 gives 1.52 +
                // 0.5, truncated to 2, and x = -5.5 gives -1.52 - 0.5, truncated to -2.
                gridX = x >= 0 ? (int)( (x / SquareSpacing) + 0.5f ) : (int)( ( x / SquareSpacing ) - 0.5f );
                gridY = y >= 0 ? (int)( (y / SquareSpacing ) + 0.5f ) : (int)( ( y / SquareSpacing ) - 0.5f );
            }
        }

        #endregion Grid Location Conversions

        #region MapLocationHelpers

        /// <summary>
        /// These three vectors place a Region's UV square as a diamond inside a unit square: UV
        /// (0,0) lands at (0.5, 0), (1,0) at (1, 0.5), (0,1) at (0, 0.5) and (1,1) at (0.5, 1).
        /// </summary>
        private static Vector2 diamondOrigin = new Vector2( 0.5f, 0.0f );
        private static Vector2 diamondHorizontal = new UnityEngine.Vector2( 1.0f, 1.0f );
        private static Vector2 diamondVertical = new UnityEngine.Vector2( -1.0f, 1.0f );

        private static float SQRT2 = Mathf.Sqrt(2.0f);

        const float SquareSpacing = ( 2 * HexRadius ) * 0.7072f;

        public static Vector2 MapLocationToSquareUV( Vector2 mapLocation, Region mapRegion, bool allowOverflow = false )
        {
            Vector2 mapRegionUV = mapRegion.ToUVs( mapLocation, allowOverflow );

            Vector2 squareUV = diamondOrigin;
            squareUV += diamondHorizontal * 0.5f * mapRegionUV.x;
            squareUV += diamondVertical * 0.5f * mapRegionUV.y;

            return squareUV;
        }

        public static Vector2 SquareUVToMapLocation( Vector2 squareUV, Region mapRegion, bool allowOverflow = false )
        {
            Vector2 squarePos = new Vector2( squareUV.x - diamondOrigin.x, squareUV.y - diamondOrigin.y );

            // Undoes MapLocationToSquareUV: after the origin is removed, a -45 degree rotation and
            // a sqrt(2) scale turn the diamond axes back into unit axes; (1, 0.5) becomes (0.5,
            // 0.5), then (0.707, 0), then (1, 0).
            Vector2 backQuad = Quaternion.Euler( 0.0f, 0.0f,  -45.0f ) * squarePos * SQRT2;
            return mapRegion.FromUVs( backQuad, allowOverflow );
        }

        /// <summary>
        /// Integer rectangle with inclusive bounds at both ends, so Region(3, 7, 0, 0) is 5 wide
        /// and 1 high. Being a struct, the mutating methods (ExpandToInclude, Grow, Shrink, Shift,
        /// StayWithin, GrowAlign) change only the variable they are called on, not copies held
        /// elsewhere.
        /// </summary>
        public struct Region
        {
            public int xMin, xMax;
            public int yMin, yMax;

            public Region( int _xMin, int _xMax, int _yMin, int _yMax )
            {
                xMin = _xMin;
                xMax = _xMax;
                yMin = _yMin;
                yMax = _yMax;
            }

            public Region( Region other ) : this( other.xMin, other.xMax, other.yMin, other.yMax )
            {
            }

            /// <summary>
            /// Single-cell region at (_x, _y).
            /// </summary>
            public Region( int _x, int _y ) : this( _x, _x, _y, _y )
            {
            }

            public Vector2 Clamp( Vector2 position )
            {
                return Clamp( position.x, position.y );
            }

            public Vector2 Clamp( float x, float y )
            {
                return new Vector2(
                    Mathf.Min( xMax, Mathf.Max( xMin, x ) ),
                    Mathf.Min( yMax, Mathf.Max( yMin, y ) )
                );
            }

            // Convert map coordinates to UVs so we can interpolate them easier
            public Vector2 ToUVs( Vector2 position, bool allowOverflow = false )
            {
                // Divides by the inclusive Width, so xMax maps to (Width - 1) / Width rather than
                // 1; for 0..9, x = 9 gives 0.9. Without allowOverflow the results are clamped to
                // 0..1.
                if( !allowOverflow )
                {
                    return new Vector2(
                        Mathf.Clamp01( ( position.x - xMin ) / Width() ),
                        Mathf.Clamp01( ( position.y - yMin ) / Height() )
                    );
                }
                else
                {
                    return new Vector2(
                        ( position.x - xMin ) / Width(),
                        ( position.y - yMin ) / Height()
                    );
                }
            }

            // Convert a UV back into map coordinates
            public Vector2 FromUVs( Vector2 uv, bool allowOverflow = false )
            {
                // Inverse of ToUVs; a u of 1 gives xMax + 1, one cell past the last one.
                if( !allowOverflow )
                {
                    return new Vector2(
                        xMin + Mathf.Clamp01( uv.x ) * Width(),
                        yMin + Mathf.Clamp01( uv.y ) * Height()
                    );
                }
                else
                {
                    return new Vector2(
                        xMin + uv.x * Width(),
                        yMin + uv.y * Height()
                    );
                }
            }

            public int Width()
            {
                return xMax + 1 - xMin;
            }

            public int Height()
            {
                return yMax + 1 - yMin;
            }

            /// <summary>
            /// Inclusive test: regions that only share an edge row or column count as overlapping.
            /// </summary>
            public bool Overlaps( Region other )
            {
                if( xMin > other.xMax || xMax < other.xMin )
                {
                    return false;
                }

                if( yMin > other.yMax || yMax < other.yMin )
                {
                    return false;
                }

                return true;
            }

            // Returns the intersection of all regions. May not intersect
            public Region IntersectionWith( Region other )
            {
                // When the regions do not overlap, a min ends up above its max, giving a Width or
                // Height of zero or less, so callers needing a real area should check Overlaps
                // first.
                return new Region(
                    Mathf.Max( xMin, other.xMin ),
                    Mathf.Min( xMax, other.xMax ),
                    Mathf.Max( yMin, other.yMin ),
                    Mathf.Min( yMax, other.yMax )
                );
            }

            public void ExpandToInclude( int x, int y )
            {
                xMin = Mathf.Min( xMin, x );
                xMax = Mathf.Max( xMax, x );
                yMin = Mathf.Min( yMin, y );
                yMax = Mathf.Max( yMax, y );
            }

            public void Shrink( int t )
            {
                Grow( -t );
            }

            public void Grow( int t )
            {
                xMin -= t;
                xMax += t;
                yMin -= t;
                yMax += t;
            }

            public void Shift( IntVector2 shift )
            {
                xMax += shift.x;
                xMin += shift.x;
                yMax += shift.y;
                yMin += shift.y;
            }

            /// <summary>
            /// Moves the region by the smallest shift that brings it inside other, or returns false
            /// and leaves it unchanged when it is larger on either axis. Example: x 5..9 inside
            /// 0..7 gives min(0, 7 - 9) + max(0, 0 - 5) = -2, so it becomes 3..7.
            /// </summary>
            public bool StayWithin( Region other )
            {
                if( other.Width() < Width() || other.Height() < Height() )
                {
                    // It can't fit
                    return false;
                }

                IntVector2 offset = new IntVector2(
                    // Step 1: Shift it sideways if it extends beyond the region:
                    Mathf.Min( 0, other.xMax - xMax ) +
                    Mathf.Max( 0, other.xMin - xMin ),

                    // Do the same for Y axis
                    Mathf.Min( 0, other.yMax - yMax ) +
                    Mathf.Max( 0, other.yMin - yMin )
                );

                if( offset != IntVector2.zero )
                {
                    Shift( offset );
                }

                return true;
            }

            // Makes sure the bounds are multiples of alignX/alignY
            public void GrowAlign( int alignX, int alignY )
            {
                // Mins move down and maxes move up until divisible, so the region only grows; xMin
                // -3 with alignX 4 becomes -4, and xMax 5 becomes 8. C# % keeps the dividend's
                // sign, but the != 0 test still stops at a multiple for negatives. An align of
                // zero throws DivideByZeroException.
                while( xMin % alignX != 0 )
                {
                    --xMin;
                }

                while( xMax % alignX != 0 )
                {
                    ++xMax;
                }

                while( yMin % alignY != 0 )
                {
                    --yMin;
                }

                while( yMax % alignY != 0 )
                {
                    ++yMax;
                }
            }

            #region Chunk Related

            /// <summary>
            /// Returns tile coordinates, not chunk indices: the chunk holding (currentX, currentY)
            /// plus its eight neighbours, clipped to chunkMapBounds, expanded to the tiles they
            /// cover. With 16-tile chunks, (20, 5) lies in chunk (1, 0), so chunks 0..2 by -1..1
            /// give tiles 0..47 by -16..31 when the bounds reach that far.
            /// </summary>
            public static Region GridToChunk3x3( int currentX, int currentY )
            {
                IntVector2 gridChunk = Grid.GridToChunk( currentX, currentY );
                Region chunkRegion = new Region( gridChunk.x - 1, gridChunk.x + 1, gridChunk.y - 1, gridChunk.y + 1 );
                chunkRegion = chunkRegion.IntersectionWith( Grid.chunkMapBounds );

                // The corner chunks' tile regions are merged: min keeps the lowest corner, and
                // ExpandToInclude adds the far corner of max.
                Region min = Grid.Region.FromChunk( new IntVector2( chunkRegion.xMin, chunkRegion.yMin ) );
                Region max = Grid.Region.FromChunk( new IntVector2( chunkRegion.xMax, chunkRegion.yMax ) );
                min.ExpandToInclude(max.xMax, max.yMax);

                return min;
            }

            public static Region FromChunk( IntVector2 chunk, bool inclusiveMax = false)
            {
                // Inverse of GridToChunk, because the offsets cancel when chunkSize divides 4096;
                // chunk -1 at size 16 gives 255 * 16 - 4096 = -16, covering tiles -16..-1. With
                // inclusiveMax the region takes one more row and column, reaching the first tile
                // of the next chunk.
                var chunkX = ( chunk.x + Grid.safeOffsetChunk ) * Grid.chunkSize - Grid.safeOffset;
                var chunkY = ( chunk.y + Grid.safeOffsetChunk ) * Grid.chunkSize - Grid.safeOffset;

                return new Region(
                    chunkX,
                    chunkX + Grid.chunkSize - (inclusiveMax ? 0 : 1),
                    chunkY,
                    chunkY + Grid.chunkSize - (inclusiveMax ? 0 : 1)
                );
            }

            #endregion Chunk Related

            public bool Contains( int x, int y )
            {
                return x >= xMin && x <= xMax && y >= yMin && y <= yMax;
            }

            public override string ToString()
            {
                return $"{xMin},{yMin}-{xMax},{yMax} [{Width()}x{Height()}]";
            }

            /// <summary>
            /// Field-by-field comparison; Region does not override Equals or ==.
            /// </summary>
            public bool EqualsRegion( Region other )
            {
                return
                       other.xMin == xMin &&
                       other.xMax == xMax &&
                       other.yMin == yMin &&
                       other.yMax == yMax;
            }
        }
        #endregion MapLocationHelpers
        
        /// <summary>
        /// Type-initializer defaults computed from the initial chunkSize of 16; Init overwrites all
        /// of them, taking terrainIndexRange from settings.
        /// </summary>
        public static int coordRange = ( chunkSize * 3 );
        public static int coordMult = coordRange;
        public static int terrainIndexRange = 40;
        public static int terrainIndexMult = coordMult * coordRange;
        public static int playerIndexMult = terrainIndexMult * terrainIndexRange;
        public static int playerIndexRange = ( chunkSize * 3 ) * ( chunkSize * 3 );
        public static int teleportFlagMult = playerIndexMult * playerIndexRange;

        public static int fieldHPUnknown = -1; // -1 is appropriate default for safety but it will reset before actual game

        /// <summary>
        /// Stays default until Init sets it, and GridToChunk3x3 clips against it.
        /// </summary>
        private static Region chunkMapBounds = new Region();
    }
}
