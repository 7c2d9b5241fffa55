/*
 * Immutable integer pair used for tile and chunk coordinates, with value equality and a packed
 * hash.
 */
using System;
using UnityEngine;

namespace Lorsalio
{
    public struct IntVector2
    {
        public readonly int x;
        public readonly int y;

        public IntVector2( int nx, int ny )
        {
            x = nx;
            y = ny;
        }

        public static readonly IntVector2 zero = new IntVector2( 0, 0 );

        public static IntVector2 FromVector2( Vector2 vec )
        {
            // The casts truncate toward zero, so (-0.5, 1.9) becomes (0, 1), not (-1, 1).
            return new IntVector2( (int) vec.x, (int) vec.y );
        }

        public override string ToString()
        {
            return string.Format( "[{0},{1}]", x, y );
        }

        public override bool Equals( object obj )
        {
            if( obj.GetType() != GetType() )
            {
                return false;
            }
            IntVector2 other = (IntVector2) obj;
            return other.x == x && other.y == y;
        }

        public override int GetHashCode()
        {
            // Same packing as MapData.GridToHash: x + 4096 in the low 16 bits and y + 4096 shifted
            // above them. Equal vectors always hash equal, and collisions only slow dictionary
            // lookups.
            const int negativeMask = 0x1000;
            return x + negativeMask + ( ( y + negativeMask ) << 16 );
        }

        public static IntVector2 operator +( IntVector2 lhs, IntVector2 rhs )
        {
            return new IntVector2( lhs.x + rhs.x, lhs.y + rhs.y );
        }

        public static bool operator ==( IntVector2 lhs, IntVector2 rhs )
        {
            return rhs.Equals( (object) lhs );
        }

        public static bool operator !=( IntVector2 lhs, IntVector2 rhs )
        {
            return !rhs.Equals( (object) lhs );
        }
    }
}
