using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Implements a RuleMessage List object.
    /// </summary>
    [ComVisible(false)]
    public class RMResultList : IList<IRMResult>, IRMResultList
    {
        #region Props

        /// <summary>
        /// This is a thin wrapper that forwards every member to the inner List, so its rules apply.
        /// Index arguments outside 0 through Count minus 1 throw ArgumentOutOfRangeException, and
        /// Insert also accepts Count.
        /// </summary>
        private List<IRMResult> _TheList;
        #endregion

        #region Construtors

        /// <summary>
        /// Constructor
        /// </summary>
        public RMResultList()
        {
            _TheList = new List<IRMResult>();
        }

        #endregion

        #region IList<IRMResult> Members
        /// <summary>
        /// Fetch the index of the item passed
        /// </summary>
        /// <param name="item">the item to find the index</param>
        /// <returns>ibndex</returns>
        public int IndexOf(IRMResult item)
        {
            // Lookups use the item's Equals method, which is reference equality unless IRMResult
            // implementations override it. The method returns -1 when the item is absent.
            return _TheList.IndexOf(item);
        }

        /// <summary>
        /// Insert the item passed at the index passed
        /// </summary>
        /// <param name="index">the index to insert the item</param>
        /// <param name="item">the item being inserted</param>
        public void Insert(int index, IRMResult item)
        {
            _TheList.Insert(index, item);
        }

        /// <summary>
        /// Remove the item at teh index passed
        /// </summary>
        /// <param name="index">the item to remove</param>
        public void RemoveAt(int index)
        {
            _TheList.RemoveAt(index);
        }

        /// <summary>
        /// Fetch the item as an index
        /// </summary>
        /// <param name="index">the index to fetch as an array</param>
        /// <returns></returns>
        public IRMResult this[int index]
        {
            get { return _TheList[index]; }
            set { _TheList[index] = value; }
        }

        #endregion

        #region ICollection<IRMResult> Members
        /// <summary>
        /// add the item passed
        /// </summary>
        /// <param name="item">the item being added</param>
        public void Add(IRMResult item)
        {
            // Duplicates and null entries are accepted.
            _TheList.Add(item);
        }

        /// <summary>
        /// clear out the list
        /// </summary>
        public void Clear()
        {
            _TheList.Clear();
        }

        /// <summary>
        /// determine if the item exists in the list 
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(IRMResult item)
        {
            return _TheList.Contains(item);
        }

        /// <summary>
        /// copy the array passed
        /// </summary>
        /// <param name="array">the array being copied</param>
        /// <param name="arrayIndex">the index being added</param>
        public void CopyTo(IRMResult[] array, int arrayIndex)
        {
            _TheList.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// fetch the count
        /// </summary>
        public int Count
        {
            get { return _TheList.Count; }
        }

        /// <summary>
        /// determine if the list is read-only
        /// </summary>
        public bool IsReadOnly
        {
            // The list is always writable.
            get { return false; }
        }

        /// <summary>
        /// remove the specified item
        /// </summary>
        /// <param name="item">the item being removed</param>
        /// <returns></returns>
        public bool Remove(IRMResult item)
        {
            // Only the first matching entry is removed. The method returns false when nothing
            // matched.
            return _TheList.Remove(item);
        }

        #endregion

        #region IEnumerable<IRMResult> Members

        /// <summary>
        /// get a strongly typed enumerator
        /// </summary>
        /// <returns></returns>
        public IEnumerator<IRMResult> GetEnumerator()
        {
            // Changing the list while this enumerator is in use makes the next MoveNext throw
            // InvalidOperationException.
            return _TheList.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// get enumerator
        /// </summary>
        /// <returns></returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _TheList.GetEnumerator();
        }

        #endregion

        #region IRMResultList Members

        /// <summary>
        /// get a generic enumerator
        /// </summary>
        /// <returns></returns>
        IEnumerator IRMResultList.GetEnumerator()
        {
            // This is an explicit implementation for IRMResultList, and it returns the same
            // enumerator as the other two overloads.
            return _TheList.GetEnumerator();
        }

        #endregion

    }
}
