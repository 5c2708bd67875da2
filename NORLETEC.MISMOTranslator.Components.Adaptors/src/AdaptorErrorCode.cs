namespace NORLETEC.MISMOTranslator.Components.Adaptors
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Common error codes for the XmlMapTranslatorAdaptor2 class and related code
    /// </summary>
    [Guid("736243C5-A1E9-42e0-BBC4-07B36E20E47C")]
    [ComVisible(true)]
    public enum AdaptorErrorCode
    {
        /// <summary>Operation was successful</summary>
        [Description("Operation was successful")]
        Success = 0,

        /// <summary>Unspecific error condition occured within the operation</summary>
        [Description("Unspecific error condition occured within the operation")]
        GeneralFailure = 1,

        /// <summary>An unrecognized argument was passed to a method </summary>
        [Description("An unrecognized argument was passed to a method")]
        InvalidArgument = 2,

        /// <summary>The method was passed an object type that the method does not currently support</summary>
        [Description("The method was passed an object type that the method does not currently support")]
        UnsupportedObjectType = 3,

        /// <summary>The map XML document is not a well-formed XML document</summary>
        [Description("The map XML document is not a well-formed XML document")]
        MalformedXmlMap = 4,

        /// <summary>The map XML document could not be found or loaded</summary>
        [Description("The map XML document could not be found or loaded")]
        XmlMapNotFound = 5,

        /// <summary>The map XML document did not pass the schema validation</summary>
        [Description("The map XML document did not pass the schema validation")]
        MapXmlIsNotValid = 6,

        /// <summary>The element specified in the root attribute is missing</summary>
        [Description("The element specified in the root attribute is missing")]
        MapXmlMissingRootElement = 7,

        /// <summary>The validation schema could not be loaded.</summary>
        [Description("The validation schema could not be loaded.")]
        SchemaLoadFailed = 8,

        /// <summary>The translator object is not in a valid state for this operation</summary>
        [Description("The translator object is not in a valid state for this operation")]
        InvalidObjectState = 9,

        /// <summary>An invalid operation was attempted.</summary>
        [Description("An invalid operation was attempted.")]
        InvalidOperation = 10,

        /// <summary>An error occurred while opening the report file</summary>
        [Description("An error occurred while opening the report file")]
        ErrorOpeningReportFile = 11,

        /// <summary>The action is not licensed for use by this user or PC</summary>
        [Description("The action is not licensed for use by this user or PC")]
        NotLicensed = 12,
    }
}
