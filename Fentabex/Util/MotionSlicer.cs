using System;
using System.Collections.Generic;

namespace Fentabex.Util
{
    /// <summary>
    /// Splits a motion from one value to another into a number of steps for an animation.
    /// </summary>
    public class MotionSlicer
    {
        /// <summary>Start value.</summary>
        private readonly int from;

        /// <summary>End value.</summary>
        private readonly int to;

        /// <summary>Number of steps.</summary>
        private readonly int count;

        /// <summary>
        /// Creates a slicer.
        /// </summary>
        /// <param name="from">Value before the first step.</param>
        /// <param name="to">Value reached by the last step.</param>
        /// <param name="count">Number of steps.</param>
        public MotionSlicer(int from, int to, int count)
        {
            this.from = from;
            this.to = to;
            this.count = count;
        }

        /// <summary>
        /// Steps along a quarter sine wave: they start fast and slow down towards the end, and the
        /// last one is exactly the end value. With (0, 1, 2) the values are 0.707... and 1.
        /// </summary>
        public IEnumerable<double> Sin()
        {
            for (int i = 1; i <= count; i++)
            {
                double rate = Math.Sin(Math.PI / 2 * i / count);
                // The last step is set exactly so rounding never leaves the motion short.
                if (i == count)
                {
                    rate = 1.0;
                }
                yield return from + (to - from) * rate;
            }
        }
    }
}
