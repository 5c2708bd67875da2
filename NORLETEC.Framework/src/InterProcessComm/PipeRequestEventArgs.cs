using System;

namespace NORLETEC.Framework.InterProcessComm
{
    /// <summary>
    /// Raised for a request that arrives on a channel manager's pipe.
    /// </summary>
    public class PipeRequestEventArgs : EventArgs
    {
    }
}
