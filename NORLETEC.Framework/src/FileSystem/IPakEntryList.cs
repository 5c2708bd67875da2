using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Represents the contents of the report pak's restore.ini file.
    /// </summary>
    public interface IPakEntryList : IList<IPakEntry>
    {
        /// <summary>
        /// Gets a value indicating whether the list of pak entries contains unsaved changes.
        /// </summary>
        /// <value><c>true</c> if dirty; otherwise, <c>false</c>.</value>
        bool Dirty
        {
            // Set by any change to the entries and cleared once the restore.ini contents are
            // saved; read-only to callers.
            get;
        }

        /// <summary>
        /// Gets a value indicating the number of items contained.
        /// </summary>
        new int Count { get; }

        /// <summary>
        /// Gets or sets the <see cref="NORLETEC.Framework.FileSystem.IPakEntry"/> at the specified index.
        /// </summary>
        [DispId(0)]
        new IPakEntry this[int index] { get; set; }

        /// <summary>
        /// Gets the enumerator.
        /// </summary>
        /// <returns></returns>
        [DispId(-4)]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Indexes of the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        new int IndexOf(IPakEntry item);
        /// <summary>
        /// The remaining IList members are redeclared so they also appear on the COM interface;
        /// their meaning matches IList&lt;IPakEntry&gt;.
        /// </summary>
        new void Insert(int index, IPakEntry item);
        new void RemoveAt(int index);
        new void Add(IPakEntry item);
        new void Clear();
        new bool Contains(IPakEntry item);
        new void CopyTo(IPakEntry[] array, int arrayIndex);

        /// <summary>
        /// Determines whether the contents of the restore.ini file contains an entry with the specified moniker.
        /// </summary>
        /// <param name="theMoniker">The moniker.</param>
        /// <returns>
        /// 	<c>true</c> if the specified theMoniker is found; otherwise, <c>false</c>.
        /// </returns>
        bool ContainsEntryByMoniker(string theMoniker);
    }
}
