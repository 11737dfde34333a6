using System;
using System.Collections.Generic;

namespace Common.Util
{
    /// <summary>
    /// A priority queue (binary heap). <see cref="Top"/> and <see cref="Pop"/> give the greatest
    /// item by <see cref="Comparer{T}.Default"/>, i.e. by the item's IComparable CompareTo.
    /// Its members may be called from several threads at once.
    /// </summary>
    public class PriorityQueue<T>
    {
        private readonly List<T> heap = new List<T>();

        private readonly IComparer<T> comparer = Comparer<T>.Default;

        /// <summary>
        /// Creates an empty queue.
        /// </summary>
        public PriorityQueue()
        {
        }

        /// <summary>
        /// Number of items in the queue.
        /// </summary>
        public int Count
        {
            get
            {
                lock (this.heap)
                {
                    return this.heap.Count;
                }
            }
        }

        /// <summary>
        /// The greatest item, left in the queue; the default of T when the queue is empty.
        /// </summary>
        public T Top
        {
            get
            {
                lock (this.heap)
                {
                    return this.heap.Count == 0 ? default(T) : this.heap[0];
                }
            }
        }

        /// <summary>
        /// Adds an item.
        /// </summary>
        public void Push(T item)
        {
            lock (this.heap)
            {
                this.heap.Add(item);
                int child = this.heap.Count - 1;
                while (child > 0)
                {
                    int parent = (child - 1) / 2;
                    if (this.comparer.Compare(this.heap[child], this.heap[parent]) <= 0)
                    {
                        break;
                    }
                    this.Exchange(child, parent);
                    child = parent;
                }
            }
        }

        /// <summary>
        /// Removes and returns the greatest item. Throws <see cref="InvalidOperationException"/>
        /// when the queue is empty.
        /// </summary>
        public T Pop()
        {
            lock (this.heap)
            {
                if (this.heap.Count == 0)
                {
                    throw new InvalidOperationException("キューが空です。");
                }
                T result = this.heap[0];
                int last = this.heap.Count - 1;
                this.heap[0] = this.heap[last];
                this.heap.RemoveAt(last);

                int parent = 0;
                while (true)
                {
                    int largest = parent;
                    int left = parent * 2 + 1;
                    int right = left + 1;
                    if (left < this.heap.Count && this.comparer.Compare(this.heap[left], this.heap[largest]) > 0)
                    {
                        largest = left;
                    }
                    if (right < this.heap.Count && this.comparer.Compare(this.heap[right], this.heap[largest]) > 0)
                    {
                        largest = right;
                    }
                    if (largest == parent)
                    {
                        break;
                    }
                    this.Exchange(parent, largest);
                    parent = largest;
                }
                return result;
            }
        }

        private void Exchange(int a, int b)
        {
            T tmp = this.heap[a];
            this.heap[a] = this.heap[b];
            this.heap[b] = tmp;
        }
    }
}
