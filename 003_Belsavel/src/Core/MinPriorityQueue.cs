  /*
   * Min-heap variant: the comparer keeps each value's natural CompareTo order, so ExtractMin and
   * Peek of the base heap return the smallest value.
   */
  using System;
  using System.Collections;
  using System.Collections.Generic;

namespace Belsavel.Core {

    public class MinPriorityQueue<T> : PriorityQueue<T> where T : IComparable
    {
        public MinPriorityQueue() : base(new MinComparer<T>()) {}

        private class MinComparer<TCompared> : IComparer<TCompared> where TCompared: IComparable
        {
            public int Compare(TCompared x, TCompared y)
            {
                return x.CompareTo(y);
            }
        }
    }
}
