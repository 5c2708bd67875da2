/*
 * Declares the state values reported by IInterProcessConnection.GetState and managed mirrors of
 * the Win32 SECURITY_ATTRIBUTES and SECURITY_DESCRIPTOR structures.
 */
using System;

namespace NORLETEC.Framework.InterProcessComm
{
    #region enumerations
    /// <summary>
    /// States run in lifecycle order from creation through connect, read, write, flush and
    /// disconnect to Closed = 17; NotSet = 0 is the default value.
    /// </summary>
    public enum InterProcessConnectionState
    {
        NotSet = 0,
        Error = 1,
        Creating = 2,
        Created = 3,
        WaitingForClient = 4,
        ConnectedToClient = 5,
        ConnectingToServer = 6,
        ConnectedToServer = 7,
        Reading = 8,
        ReadData = 9,
        Writing = 10,
        WroteData = 11,
        Flushing = 12,
        FlushedData = 13,
        Disconnecting = 14,
        Disconnected = 15,
        Closing = 16,
        Closed = 17
    }
    #endregion

    #region structures

    /// <summary>
    /// Field order follows the Win32 layout, in which nLength holds the structure size in bytes.
    /// </summary>
    public struct SECURITY_ATTRIBUTES
    {
        public int nLength;
        public IntPtr lpSecurityDescriptor;
        /// <summary>
        /// By default a bool field marshals as a 4-byte Win32 BOOL.
        /// </summary>
        public bool bInheritHandle;
    }

    public struct SECURITY_DESCRIPTOR
    {
        /// <summary>
        /// All fields are private, so managed code cannot set them, and the struct serves only as a
        /// block of the right shape.
        /// </summary>
        private byte Revision;      // BYTE
        private byte Sbz1;          // BYTE
        private ushort Control;     // WORD
        private IntPtr Owner;        // PSID
        private IntPtr Group;        // PSID
        private IntPtr Sacl;         // PACL
        private IntPtr Dacl;         // PACL
    }
    #endregion
}
