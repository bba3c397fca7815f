using System;

namespace Belsavel.InputHandling {
    //! Convenience definition for the directions of a swipe. Bit values support OR'ing actions. E.g.: do something on
    //! left-right swipes, regardless which way.
    [Flags]
    public enum SwipeDirection {
        /// <summary>
        /// This is zero, so testing it with HasFlag is always true. Compare for equality instead.
        /// </summary>
        None = (int)(0),
        /// <summary>
        /// Each direction takes its own bit, so Left | Right gives 12 and means any horizontal
        /// swipe.
        /// </summary>
        Up = (int)(1 << 0),
        Down = (int)(1 << 1),
        Left = (int)(1 << 2),
        Right = (int)(1 << 3),
    }
}
