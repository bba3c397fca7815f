/*
 * Binary heap stored in an array from index 1, with slot 0 unused, so a node at i has its parent
 * at i/2 and its children at 2i and 2i+1; e.g. node 5 has parent 2, whose children are 4 and 5.
 * The root is always the element that compares lowest under the given comparer. Add sifts a new
 * element up, ExtractMin moves the last element to the root and sifts it down, and the array
 * doubles when full.
 */
using System.Collections.Generic;

namespace Belsavel.Core
{
    public class PriorityQueue<T>
    {
        private const int kInitialCapacity = 4;
        private const int kExpandRatio = 2;

        /// <summary>
        /// Index of the last used slot, which equals the element count; zero means empty.
        /// </summary>
        private int _lastIndex;
        private T[] _data;
        private IComparer<T> _comparer;

        public PriorityQueue(IComparer<T> comparer)
        {
            // Length is capacity plus one to hold the unused slot 0; doubling then gives lengths
            // 5, 10, 20, so capacities 4, 9, 19.
            _data = new T[kInitialCapacity + 1];
            _comparer = comparer;
        }

        public void Add(T element)
        {
            if (_lastIndex == _data.Length - 1)
            {
                IncreaseCapacity();
            }

            _lastIndex++;
            _data[_lastIndex] = element;

            for (int current = _lastIndex; current > 1;)
            {
                T currentElement = _data[current];
                int parentIndex = GetParentIndex(current);

                // Moving up stops only when the element compares greater than its parent, so equal
                // elements still swap upward.
                if (_comparer.Compare(currentElement, _data[parentIndex]) > 0)
                {
                    break;
                }

                Swap(current, parentIndex);

                current = parentIndex;
            }
        }

        /// removes and retrieves lowest rank elements (for max priority queue)
        public T ExtractMin()
        {
            if (IsEmpty())
            {
                // An empty queue returns default(T), which cannot be told apart from a stored
                // default value.
                return default(T);
            }

            T root = _data[1];
            Swap(1, _lastIndex);
            _lastIndex--;

            for (int current = 1; current < _lastIndex;)
            {
                int child = GetSmallestChildIndex(current);
                if (child == -1)
                {
                    break;
                }

                if (_comparer.Compare(_data[child], _data[current]) > 0)
                {
                    break;
                }

                Swap(current, child);

                current = child;
            }

            return root;
        }

        public T Peek()
        {
            if (IsEmpty())
            {
                return default(T);
            }
            return _data[1];
        }

        public bool IsEmpty()
        {
            return _lastIndex == 0;
        }

		#region Helper Functions
        
        private int GetParentIndex(int index)
        {
            return index/2;
        }

        private int GetLeftChildIndex(int index)
        {
            int leftChildIndex = index*2;
            if (leftChildIndex > _lastIndex)
            {
                return -1;
            }

            return leftChildIndex;
        }

        private int GetRightChildIndex(int index)
        {
            int rightChildIndex = index*2 + 1;
            if (rightChildIndex > _lastIndex)
            {
                return -1;
            }

            return rightChildIndex;
        }

        private int GetSmallestChildIndex(int index)
        {
            int leftChildIndex = GetLeftChildIndex(index);
            int rightChildIndex = GetRightChildIndex(index);

            if (leftChildIndex == -1)
            {
                return rightChildIndex;
            }

            if (rightChildIndex == -1)
            {
                return leftChildIndex;
            }

            // On equal children the left one wins; a missing left child means the right one is
            // missing too, so -1 is returned.
            if (_comparer.Compare(_data[leftChildIndex], _data[rightChildIndex]) > 0)
            {
                return rightChildIndex;
            }

            return leftChildIndex;
        }

        private void Swap(int a, int b)
        {
            T temp = _data[a];
            _data[a] = _data[b];
            _data[b] = temp;
        }

        private void IncreaseCapacity()
        {
            T[] newArray = new T[_data.Length * kExpandRatio];
            _data.CopyTo(newArray, 0);
            _data = newArray;
        }
		#endregion
    }
}
