/*
 * One end of an inter-process connection with text and byte read and write calls, a native handle,
 * and a state reported as InterProcessConnectionState.
 */
using System;

namespace NORLETEC.Framework.InterProcessComm
{
    public interface IInterProcessConnection : IDisposable
    {
        int NativeHandle { get; }

        /// <summary>
        /// Waits for a client to connect.
        /// </summary>
        void Connect();

        void Close();
        string Read();
        byte[] ReadBytes();
        void Write(String text);
        void WriteBytes(byte[] bytes);
        InterProcessConnectionState GetState();
    }
}
