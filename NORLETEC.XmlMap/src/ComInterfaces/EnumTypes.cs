/*
 * Defines the enums that COM clients of the mapping library see: kinds and subtypes of mapped
 * objects, result codes for operations, and output text encodings. Each enum has a fixed Guid, so
 * COM clients see a stable type identity. The numeric values are what cross the COM boundary, so
 * renumbering a member changes what existing callers receive.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace NORLETEC.XmlMap.ComInterfaces
{
    [ComVisible(true)]
    [Guid("94E12866-60AF-4F46-92E2-DF4669DCEBF0")]
    public enum XmlMapObjectSubtype
    {
        Invalid = -1, //invalid is of necessity, it must always be samllest value
        Subject = 0,
        Sales = 1,
        Rental = 2,
        Land = 3,
        Listing = 4,
        /// <summary>
        /// Other is set to 128 rather than 5, so the subtypes are not contiguous: no member has a
        /// value from 5 through 127.
        /// </summary>
        Other = 128
    }

    [ComVisible(true)]
    [Guid("97A43300-C16D-4C96-8A42-A072732B01FE")]
    public enum XmlMapObjectType
    {
        Invalid = -1,
        None = 0,
        Comparable = 1,
        Photo = 2,
        Map = 3,
        Signature = 4,
        Sketch = 5
    }

    [ComVisible(true)]
    [Guid("0B9733AA-5F32-417B-BC23-82DC716CD576")]
    public enum ErrorCode
    {
        /// <summary>
        /// Each Description attribute holds readable text for its code, but
        /// TranslatorResult(ErrorCode) builds its description from the member name through
        /// ToString, for example "MapXmlIsNotValid", not from this text.
        /// </summary>
        [Description("Operation was successful")]
        Success = 0,

        [Description("Unspecific error condition occured within the operation")]
        GeneralFailure = 1,

        [Description("An unrecognized argument was passed to a method")]
        InvalidArgument = 2,

        [Description("The method was passed an object type that the method does not currently support")]
        UnsupportedObjectType = 3,

        [Description("The map XML document is not a well-formed XML document")]
        MalformedXmlMap = 4,

        [Description("The map XML document could not be found or loaded")]
        XmlMapNotFound = 5,

        [Description("The map XML document did not pass the schema validation")]
        MapXmlIsNotValid = 6,

        [Description("The element specified in the root attribute is missing")]
        MapXmlMissingRootElement = 7,

        [Description("The validation schema could not be loaded.")]
        SchemaLoadFailed = 8,

        [Description("The translator object is not in a valid state for this operation")]
        InvalidObjectState = 9,

        [Description("An invalid operation was attempted.  Is the XML Map valid?")]
        InvalidOperation = 10,

        [Description("An error occurred while opening the report file")]
        ErrorOpeningReportFile = 11,

        [Description("The action is not licensed for use by this user or PC")]
        NotLicensed = 12
    }

    [ComVisible(true)]
    [Guid("0DAB22C4-0E3F-487B-8B71-AE6E9D42C42E")]
    public enum XmlEncoding
    {
        /// <summary>
        /// Only Utf8 has an explicit value, and the rest follow it implicitly: Utf16 = 1, Iso88591
        /// = 2 and Win1252 = 3. Inserting a member here shifts every later value.
        /// </summary>
        [Description("UTF-8")]
        Utf8 = 0,

        [Description("UTF-16")]
        Utf16,

        [Description("ISO-8859-1")]
        Iso88591,

        [Description("Windows-1252")]
        Win1252,
    }

}
