/*
 * Stopwatch whose ElapsedMilliseconds and ElapsedTicks include a fixed start offset; e.g. an
 * offset of 1500 ms after 200 ms of running reports 1700.
 */
using System;
using System.Diagnostics;

namespace Belsavel.Core
{
    /// <summary>
    /// A class that wraps the Stopwatch and adds the option to offset the time.
    /// </summary>
    public class S8Stopwatch : Stopwatch
    {
        public S8Stopwatch()
        {
        }

        public S8Stopwatch(long startOffsetMilliseconds)
        {
            StartOffset = TimeSpan.FromMilliseconds(startOffsetMilliseconds);
        }

        public S8Stopwatch(TimeSpan startOffset)
        {
            StartOffset = startOffset;
        }

        public TimeSpan StartOffset { get; private set; }

        /// <summary>
        /// These hide rather than override the base members, so a caller reading through a
        /// Stopwatch reference, or reading Elapsed, gets times without the offset.
        /// </summary>
        new public long ElapsedMilliseconds
        {
            get
            {
                return base.ElapsedMilliseconds + (long)StartOffset.TotalMilliseconds;
            }
        }

        new public long ElapsedTicks
        {
            get
            {
                // The offset is converted into raw timer ticks using Frequency, the ticks per
                // second.
                return base.ElapsedTicks + (long)(StartOffset.TotalSeconds * Frequency);
            }
        }

        public override string ToString()
        {
            return ElapsedMilliseconds.ToString();
        }
    }
}
