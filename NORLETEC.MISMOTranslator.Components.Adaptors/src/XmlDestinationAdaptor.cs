namespace NORLETEC.MISMOTranslator.Components.Adaptors
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;

    using NORLETEC.XmlMap.ComInterfaces;

    /// <summary>
    /// The translator's destination: keeps the XML it is handed and, when XmlFilePath is set,
    /// writes it to that file.
    /// </summary>
    [ComVisible(true)]
    [Guid("16D3AEB0-AF99-40B7-873F-A78AF665A0AD")]
    public class XmlDestinationAdaptor : IDestinationAdaptor, IXmlDestinationAdaptor
    {
        public string XmlFilePath { get; set; }

        public string XmlString { get; set; }

        public ErrorCode WriteXml(string xml)
        {
            XmlString = xml;
            if (!string.IsNullOrEmpty(XmlFilePath))
            {
                File.WriteAllText(XmlFilePath, xml);
            }
            return ErrorCode.Success;
        }
    }
}
