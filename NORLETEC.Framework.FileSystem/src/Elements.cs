using System;

namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Different item types that could be enumerated, either streams or storages.
    /// Only Storages, Streams, or both could be enumerated.  Storages are stream
    /// groups, and streams are specific blocks of data within a structured storage
    /// file.  By default, Storages and streams are both enumerated when enumerating
    /// a structured storage.
    /// </summary>
    [Flags]
    public enum Elements
    {
        /// <summary>
        /// These values are distinct bits, so both can be combined. Storage | Stream equals 3 and
        /// selects both kinds of element.
        /// </summary>
        Storage = 1,
        Stream = 2
    }
}
