using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;

namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Represents a collection of Review Master results.
    /// </summary>
    public interface IRMResultList
    {
        /// <summary>
        /// Gets the number of items in the list.
        /// </summary>
        int Count
        { get; }

        /// <summary>
        /// Gets or sets the <see cref="IRMResult"/> at the specified index.
        /// </summary>
        [DispId(0)]
        IRMResult this[int index]
        { get; set; }

        /// <summary>
        /// Gets the enumerator.
        /// </summary>
        /// <returns></returns>
        [DispId(-4)]
        IEnumerator GetEnumerator();

        /// <summary>
        /// Returns the index of the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        int IndexOf(IRMResult item);
        /// <summary>
        /// Standard list operations; indexes are zero-based and bounded by Count.
        /// </summary>
        void Insert(int index, IRMResult item);
        void RemoveAt(int index);
        void Add(IRMResult item);
        void Clear();
        bool Contains(IRMResult item);
        void CopyTo(IRMResult[] array, int arrayIndex);
    }
}
