using System.Linq;
using System.Xml.Linq;
namespace NORLETEC.MISMOTranslator.Components.Adaptors
{
    /// <summary>
/// Provides readonly access to the COMMON element report data 
/// </summary>
public class CommonElement
{
    private readonly XElement _commonElement;

    /// <summary>
    /// Creates a xml element using the string protion.
    /// </summary>
    /// <param name="commonElement"></param>
    public CommonElement(string commonElement)
    {
        // A null or empty string leaves the element null, and every getter then returns an empty
        // string or false; malformed XML throws here.
        if (!string.IsNullOrEmpty(commonElement))
        {
            _commonElement = XElement.Parse(commonElement);
        }
    }

    /// <summary>
    /// Takes the given xml element and manages it
    /// </summary>
    /// <param name="commonElement"></param>
    public CommonElement(XElement commonElement)
    {
        _commonElement = commonElement;
    }

    /// <summary>
    /// Gets the xml value specified by the given name.
    /// </summary>
    /// <param name="elementName"></param>
    /// <returns></returns>
    private string GetValue(string elementName)
    {
        if (_commonElement != null)
        {
            // Only descendants are searched, never the root itself, and the names are matched
            // without a namespace.
            var element = _commonElement.Descendants().FirstOrDefault(x => x.Name == elementName);
            if (element != null)
            {
                return element.Value;
            }
        }
        return string.Empty;
    }


    /// <summary>
    /// Gets the NORLETEC_TagPath from the common element
    /// </summary>
    public string NORLETECTagPath
    {
        get
        {
            return GetValue("NORLETEC_TagPath");
        }
    }

    /// <summary>
    /// Gets the NORLETEC_TagName from the common element
    /// </summary>
    public string TagName
    {
        get
        {
            return GetValue("NORLETEC_TagName");
        }
    }

    /// <summary>
    /// Gets the UAD_Xpath from the common element
    /// </summary>
    public string UADXPath
    {
        get
        {
            return GetValue("UAD_Xpath");
        }
    }

    /// <summary>
    /// Gets the NORLETEC_TagIsCheckbox from the common element
    /// </summary>
    public bool IsCheckbox
    {
        get
        {
            string value = GetValue("NORLETEC_TagIsCheckbox");
            if(string.IsNullOrEmpty(value))
            {        
                return false;
            }
            // Convert.ToBoolean accepts only "True" or "False" in any case; any other non-empty
            // text throws FormatException.
            return System.Convert.ToBoolean(value);
        }
    }

    /// <summary>
    /// Gets the NORLETEC_Tag from the common element
    /// </summary>
    public string FullTagPath
    {
        get
        {
            return GetValue("NORLETEC_Tag");
        }
    }

    /// <summary>
    /// False when the tag is absent or empty; text other than true or false throws.
    /// </summary>
    public bool IsImage
    {
        get
        {
            string value = GetValue("NORLETEC_TagIsImage");
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            return System.Convert.ToBoolean(value);
        }
    }

    public string NORLETECTagRedirector
    {
        get
        {
            return GetValue("NORLETEC_TagRedirector");
        }
    }

    public string NORLETECImageTitle
    {
        get
        {
            return GetValue("NORLETEC_ImageTitle");
        }
    }
}

}
