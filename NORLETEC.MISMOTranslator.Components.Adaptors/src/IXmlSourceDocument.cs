namespace NORLETEC.MISMOTranslator.Components.Adaptors
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;

    /// <summary>
    /// The interface of an adaptor for an XML document source.
    /// </summary>
    [ComVisible(false)]
    public interface IXmlSourceDocument
    {
        /// <summary>
        /// Gets or sets the MISMO XML file path.
        /// </summary>
        /// <value>The MISMO XML file path.</value>
        string MismoXmlFilePath { get; set; }

        /// <summary>
        /// Gets the list of forms that contain data that will be mapped.
        /// </summary>
        /// <value>The list of forms that contain data.</value>
        List<string> ListOfFormsThatContainData { get; }
        
        /// <summary>
        /// Gets the list of forms.
        /// </summary>
        /// <value>The list of forms.</value>
        List<string> ListOfForms { get; }

        /// <summary>
        /// Gets the rapid file form.
        /// </summary>
        string GetRapidFileForm();

        /// <summary>
        /// Gets the value specified by the mismo XPath.
        /// </summary>
        /// <param name="mismoXPath">The path.</param>
        /// <returns>The value of the node at the XPath indicated</returns>
        string GetXPathValue(string mismoXPath);

        /// <summary>
        /// Gets the values specified by the mismo XPath as a list.
        /// </summary>
        /// <param name="mismoXPath">The path.</param>
        /// <param name="values">Out parameter that returns the list of values.</param>
        /// <returns>The value of the node at the XPath indicated</returns>
        string GetXPathValue(string mismoXPath, out List<string> values);

        /// <summary>
        /// Populates the form map.
        /// </summary>
        /// <param name="mapDocument">The map document.</param>
        void PopulateFormMap(XContainer mapDocument);

        /// <summary>
        /// Validates that the MISMO XML document is the right version to be processed by the XML translator.
        /// </summary>
        /// <param name="mapDocument">The map document.</param>
        /// <returns>A value indicating whether the XML version is is compatible with the translator</returns>
        bool ValidateVersion(XContainer mapDocument);
    }
}
