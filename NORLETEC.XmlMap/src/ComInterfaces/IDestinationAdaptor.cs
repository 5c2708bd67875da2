/*
 * COM contract for a sink that takes translated XML text and returns an ErrorCode.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.XmlMap.ComInterfaces
{
    [ComVisible(true)]
    [Guid("53810E4A-5CCA-4069-894F-168FA3FF46CA")]
    public interface IDestinationAdaptor
    {
        ErrorCode WriteXml(string xml);

    }
}
