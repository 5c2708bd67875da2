/*
 * Keeps an ordered, in-memory list of pak entries behind IPakEntryList and tracks whether it has
 * changed. Add, Insert, RemoveAt, the indexer setter, Clear and Remove all set the dirty flag,
 * while reads and lookups leave it alone. The flag is cleared only when a caller assigns Dirty, so
 * code that persists the list is expected to reset it afterwards.
 */
using System;
using System.Collections.Generic;

namespace NORLETEC.Framework.FileSystem
{
    public class PakEntryList : IPakEntryList
    {
        private List<IPakEntry> _TheList;
        /// <summary>
        /// Set by the mutating members and never cleared internally; a freshly built list starts
        /// clean.
        /// </summary>
        private bool _Dirty;

        /// <summary>
        /// The config file argument must be non-null; the list itself always starts empty and
        /// clean.
        /// </summary>
        public PakEntryList(ConfigIniFile configIniFile)
        {
            if (configIniFile == null)
            {
                throw new ArgumentNullException();
            }
            _TheList = new List<IPakEntry>();
            _Dirty = false;
        }

        public bool Dirty
        {
            get
            {
                return _Dirty;
            }
            set
            {
                _Dirty = value;
            }
        }

        /// <summary>
        /// Case-insensitive linear scan by moniker: with entries "Alpha" and "beta", asking for
        /// "BETA" returns true. A null or empty moniker throws ArgumentException rather than
        /// returning false.
        /// </summary>
        public bool ContainsEntryByMoniker(string theMoniker)
        {
            if (String.IsNullOrEmpty(theMoniker))
            {
                throw new ArgumentException();
            }

            foreach (IPakEntry pakEntry in _TheList)
            {
                if (0 == String.Compare(pakEntry.Moniker, theMoniker, true))
                {
                    return true;
                }
            }
            return false;
        }

        #region IList<IPakEntry> Members

        public int IndexOf(IPakEntry item)
        {
            return _TheList.IndexOf(item);
        }

        public void Insert(int index, IPakEntry item)
        {
            _TheList.Insert(index, item);
            _Dirty = true;
        }

        public void RemoveAt(int index)
        {
            _TheList.RemoveAt(index);
            _Dirty = true;
        }

        public IPakEntry this[int index]
        {
            get
            {
                return _TheList[index];
            }
            set
            {
                _TheList[index] = value;
                _Dirty = true;
            }
        }

        #endregion

        #region ICollection<IPakEntry> Members

        public void Add(IPakEntry item)
        {
            _TheList.Add(item);
            _Dirty = true;
        }

        public void Clear()
        {
            _TheList.Clear();
            _Dirty = true;
        }

        public bool Contains(IPakEntry item)
        {
            return _TheList.Contains(item);
        }

        public void CopyTo(IPakEntry[] array, int arrayIndex)
        {
            if (_TheList != null)
            {
                _TheList.CopyTo(array, arrayIndex);
            }
        }

        public int Count
        {
            get
            {
                int cntr = 0;
                if (_TheList != null)
                {
                    cntr = _TheList.Count;
                }
                return cntr;
            }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(IPakEntry item)
        {
            // The flag is raised before the removal, whatever its outcome, so removing an absent
            // item still marks the list dirty while returning false.
            _Dirty = true;
            return _TheList.Remove(item);
        }

        #endregion

        #region IEnumerable<IPakEntry> Members

        public IEnumerator<IPakEntry> GetEnumerator()
        {
            return _TheList.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Both non-generic enumerator forms, the IEnumerable one and the one declared on
        /// IPakEntryList, hand out the underlying List enumerator, so changing the list during
        /// enumeration fails the way List&lt;T&gt; does.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _TheList.GetEnumerator();
        }

        System.Collections.IEnumerator IPakEntryList.GetEnumerator()
        {
            return _TheList.GetEnumerator();
        }

        #endregion
    }
}
