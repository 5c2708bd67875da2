namespace NORLETEC.MISMOTranslator.Components.Adaptors
{
    using System;
    using System.Runtime.InteropServices;

    using NORLETEC.XmlMap.ComInterfaces;

    /// <summary>
    /// Interface for the XmlDestinationAdaptor
    /// </summary>
    [ComVisible(true)]
    [Guid("B37A2900-36D3-4ae1-8F91-7300B456661D")]
    public interface IXmlDestinationAdaptor
    {
        /// <summary>
        /// Gets or sets the Xml file path of the MISMO document.
        /// </summary>
        /// <value>The MISMO xml file path.</value>
        [ComVisible(true)]
        string XmlFilePath { get; set; }

        /// <summary>
        /// Gets the XML serialized as a string.
        /// </summary>
        /// <value>The XML string.</value>
        [ComVisible(true)]
        string XmlString { get; set; }
    }
}
