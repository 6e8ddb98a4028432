/*
 * Exposes a HashSet as an ICollection by forwarding each member to the private backing set, so
 * element order is not kept and equality follows the default comparer.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Thrift.Collections
{
    public class THashSet<T> : ICollection<T>
    {

        /// <summary>
        /// Backing store for this set.
        /// </summary>
        private HashSet<T> set = new HashSet<T>();

        #region ICollection<T> Members

        public int Count
        {
            get { return set.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(T item)
        {
            // HashSet.Add's result is dropped, so adding a duplicate does nothing and Count stays
            // the same.
            set.Add(item);
        }

        public void Clear()
        {
            set.Clear();
        }

        public bool Contains(T item)
        {
            return set.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            set.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// The public non-generic enumerator and the explicit generic one both return the backing
        /// set's enumerator.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return set.GetEnumerator();
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return set.GetEnumerator();
        }

        public bool Remove(T item)
        {
            return set.Remove(item);
        }

        #endregion
    }
}
