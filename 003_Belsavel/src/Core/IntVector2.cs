/*
 * Value-type pair of ints in which equality, hashing and the == and != operators all compare both
 * coordinates.
 */
using System;

namespace Belsavel.Core
{
    /// <summary>
    /// Integer 2D vector (grid positions and sizes), compared by value.
    /// </summary>
    [Serializable]
    public struct IntVector2 : IEquatable<IntVector2>
    {
        public int x;
        public int y;

        public static readonly IntVector2 Zero = new IntVector2(0, 0);
        public static readonly IntVector2 One = new IntVector2(1, 1);

        public IntVector2(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public static IntVector2 Of(int x, int y)
        {
            return new IntVector2(x, y);
        }

        public bool Equals(IntVector2 other) { return x == other.x && y == other.y; }
        /// <summary>
        /// A boxed value of any other type, or null, compares unequal.
        /// </summary>
        public override bool Equals(object obj) { return obj is IntVector2 && Equals((IntVector2)obj); }
        /// <summary>
        /// Multiplying x by 397 before the xor keeps swapped pairs apart: (1, 2) gives 397 ^ 2 =
        /// 399, and (2, 1) gives 794 ^ 1 = 795. Overflow wraps in the default unchecked context.
        /// </summary>
        public override int GetHashCode() { return (x * 397) ^ y; }
        public static bool operator ==(IntVector2 a, IntVector2 b) { return a.Equals(b); }
        public static bool operator !=(IntVector2 a, IntVector2 b) { return !a.Equals(b); }
        public override string ToString() { return "(" + x + ", " + y + ")"; }
    }
}
