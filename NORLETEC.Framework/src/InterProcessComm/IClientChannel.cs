using System;
using System.IO;

namespace NORLETEC.Framework.InterProcessComm
{
    /// <summary>
    /// Sends requests to and gets results from the InterProcessChannelManager.
    /// </summary>
    public interface IClientChannel: IDisposable
    {
        /// <summary>
        /// Every overload sends a request and blocks until its reply; Create opens a new channel of
        /// the same kind.
        /// </summary>
        String HandleRequest(String request);
        String HandleRequest(Stream request);
        Object HandleRequest(Object request);
        IClientChannel Create();
    }
}
