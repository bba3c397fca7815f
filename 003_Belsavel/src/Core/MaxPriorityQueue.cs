/*
 * Max-heap variant: the comparer reverses CompareTo, so the base heap, which keeps the
 * lowest-comparing element at its root, yields the largest value first.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Belsavel.Core {
    public class MaxPriorityQueue<T> : PriorityQueue<T> where T : IComparable
    {
        public MaxPriorityQueue() : base(new MaxComparer<T>()) {}
        
        private class MaxComparer<TCompared> : IComparer<TCompared> where TCompared : IComparable
        {
            public int Compare(TCompared x, TCompared y)
            {
                return y.CompareTo(x);
            }
        }
    }
}
