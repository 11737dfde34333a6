using System.Collections.Generic;

namespace Common.Util
{
    /// <summary>
    /// A set of distinct items. Its members may be called from several threads at once.
    /// </summary>
    public class Set<T>
    {
        private readonly HashSet<T> items = new HashSet<T>();

        /// <summary>
        /// Creates an empty set.
        /// </summary>
        public Set()
        {
        }

        /// <summary>
        /// Adds the item; an item already in the set is left as it is.
        /// </summary>
        public void Add(T item)
        {
            lock (this.items)
            {
                this.items.Add(item);
            }
        }

        /// <summary>
        /// Removes every item.
        /// </summary>
        public void Clear()
        {
            lock (this.items)
            {
                this.items.Clear();
            }
        }

        /// <summary>
        /// True when the item is in the set.
        /// </summary>
        public bool Contains(T item)
        {
            lock (this.items)
            {
                return this.items.Contains(item);
            }
        }

        /// <summary>
        /// Removes the item; true when it was in the set.
        /// </summary>
        public bool Remove(T item)
        {
            lock (this.items)
            {
                return this.items.Remove(item);
            }
        }
    }
}
