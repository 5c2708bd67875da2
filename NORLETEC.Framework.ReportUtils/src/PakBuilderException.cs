using System;

namespace NORLETEC.Framework.ReportUtils
{
    /// <summary>
    /// Thrown when a pak cannot be built into a report.
    /// </summary>
    [Serializable]
    public class PakBuilderException : NORLETECFrameworkException
    {
        public PakBuilderException(string message)
            : base(message)
        {
        }
    }
}
