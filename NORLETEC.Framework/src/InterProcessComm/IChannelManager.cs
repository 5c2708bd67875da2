/*
 * Coordinates channels named by PipeName; Initialize takes the request handler that is also
 * exposed as an event, and HandleRequest maps a request string to a reply string.
 */
using System;

namespace NORLETEC.Framework.InterProcessComm
{
    public interface IChannelManager
    {
        String PipeName { get; set; }
        event EventHandler<PipeRequestEventArgs> PipeRequestHandler;
        void Initialize(EventHandler<PipeRequestEventArgs> pipeRequestHandler);
        void Stop();
        String HandleRequest(String request);

        bool Listen { get; set; }
        void WakeUp();
        void RemoveServerChannel(Object param);
    }
}
