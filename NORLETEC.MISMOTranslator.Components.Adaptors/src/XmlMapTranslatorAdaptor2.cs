/*
 * Exposes a COM-visible import adaptor that forwards each property and translate call to an inner
 * IXmlMapTranslatorAdaptor. Both translate methods wrap the inner call in a try block. A returned
 * translator result is converted to an AdaptorResult, and its error code is mapped name for name
 * through ConvertErrorCode. A thrown exception is classified into an AdaptorErrorCode by
 * ProcessException, so COM callers get a result object instead of an exception.
 */
using System;
using System.Runtime.InteropServices;
using NORLETEC.MISMOTranslator.Components.Adaptors.Options;

namespace NORLETEC.MISMOTranslator.Components.Adaptors 
{
    [ComVisible(true)]
    [Guid("710991C1-E886-4c52-9831-79AAE83588CB")]
    public class XmlMapTranslatorAdaptor2 : IXmlMapTranslatorAdaptor2
    {
        /// <summary>
        /// A default inner adaptor is created here. It can be replaced through the
        /// XmlMapTranslatorAdaptor property, and every member then forwards to the new instance.
        /// </summary>
        public XmlMapTranslatorAdaptor2()
        {
            XmlMapTranslatorAdaptor = new XmlMapTranslatorAdaptor();
        }

        /// <summary>
        /// The pass-through properties do not catch exceptions, so a null inner adaptor throws from
        /// these accessors. The translate methods convert such a failure into a GeneralFailure
        /// result instead.
        /// </summary>
        public string Xml
        {
            get { return XmlMapTranslatorAdaptor.Xml; }
            set { XmlMapTranslatorAdaptor.Xml = value; }
        }

        public string AddendumText
        {
            get { return XmlMapTranslatorAdaptor.AddendumText; }
            set { XmlMapTranslatorAdaptor.AddendumText = value; }
        }

        public DataImportMethod DataImportMethod
        {
            get { return XmlMapTranslatorAdaptor.DataImportMethod; }
            set { XmlMapTranslatorAdaptor.DataImportMethod = value; }
        }

        /// <summary>
        /// Determines if text case should be changed upon import.
        /// </summary>
        /// <value>The text case format.</value>
        public TextCaseFormat TextCaseFormat
        {
            get { return XmlMapTranslatorAdaptor.TextCaseFormat; }
            set { XmlMapTranslatorAdaptor.TextCaseFormat = value; }
        }

        /// <summary>
        /// Gets or sets the core instance of the xmlmap translator adaptor.
        /// </summary>
        /// <value>The core instance of the xmlmap translator adaptor.</value>
        [ComVisible(false)]
        public IXmlMapTranslatorAdaptor XmlMapTranslatorAdaptor { get; set; }

        /// <summary>
        /// Translates the file.
        /// </summary>
        /// <param name="filePath">The file path. CLR name: filePath</param>
        /// <param name="xmlMap">The XML map. CLR name: xmlMap</param>
        /// <returns>
        /// Returns the status of the operation. See value returned for values corresponding to status of the import operation.
        /// </returns>
        public IAdaptorResult TranslateFile(string filePath, string xmlMap)
        {
            // The initial value is always replaced, either by the converted result or by the
            // exception classification.
            IAdaptorResult result = new AdaptorResult(AdaptorErrorCode.GeneralFailure);
            try
            {
                result = ConvertResult(XmlMapTranslatorAdaptor.TranslateFile(filePath, xmlMap));
            }
            catch (Exception ex)
            {
                result = ProcessException(ex);
            }
            return result;
        }

        /// <summary>
        /// Translates the XML file.
        /// </summary>
        /// <param name="xmlSourceFilePath">The xml source file path. CLR name: xmlSourceFilePath</param>
        /// <param name="reportFilePath">The report file path. CLR name: reportFilePath</param>
        /// <param name="xmlMapFilePath">The XML map file path. CLR name: xmlMapFilePath</param>
        /// <returns>
        /// Returns the status of the operation. See value returned for values corresponding to status of the import operation.
        /// </returns>
        public IAdaptorResult TranslateXmlFile(string xmlSourceFilePath, string reportFilePath, string xmlMapFilePath)
        {
            IAdaptorResult result = new AdaptorResult(AdaptorErrorCode.GeneralFailure);
            try
            {
                result = ConvertResult(XmlMapTranslatorAdaptor.TranslateXmlFile(xmlSourceFilePath, reportFilePath,
                                                                                xmlMapFilePath));
            }
            catch (Exception ex)
            {
                result = ProcessException(ex);
            }
            return result;
        }

        /// <summary>
        /// The inner result's description is passed through unchanged. Only the error code is
        /// translated.
        /// </summary>
        private IAdaptorResult ConvertResult(NORLETEC.XmlMap.ComInterfaces.ITranslatorResult translatorResult)
        {
            return new AdaptorResult(ConvertErrorCode(translatorResult.ResultCode), translatorResult.Description);
        }

        /// <summary>
        /// Matching uses the exact runtime type, not inheritance. For example,
        /// ArgumentOutOfRangeException matches none of the branches and stays GeneralFailure with
        /// its message.
        /// </summary>
        private IAdaptorResult ProcessException(Exception exception)
        {
            IAdaptorResult result = new AdaptorResult(AdaptorErrorCode.GeneralFailure, exception.Message);

            if (exception.GetType() == typeof (Framework.FileSystem.LicenseException))
            {
                result.Update(AdaptorErrorCode.NotLicensed, exception.Message);
            }
            else if (exception.GetType() == typeof (InvalidOperationException))
            {
                // When an inner exception exists, its classification replaces the InvalidOperation
                // result entirely. For example, an InvalidOperationException wrapping a
                // LicenseException yields NotLicensed with the inner message.
                result = new AdaptorResult(AdaptorErrorCode.InvalidOperation, exception.Message);
                if (exception.InnerException != null)
                {
                    result = ProcessException(exception.InnerException);
                }
            }
            else if (exception.GetType() == typeof (Framework.FileSystem.NORLETECReportFileException) ||
                     exception.GetType() == typeof (Framework.FileSystem.NORLETECCompoundFileException) ||
                     exception.GetType() == typeof (Framework.FileSystem.FileSystemException))
            {
                result.Update(AdaptorErrorCode.ErrorOpeningReportFile, exception.Message);
            }
            else if (exception.GetType() == typeof (ArgumentNullException) ||
                     exception.GetType() == typeof (ArgumentException))
            {
                result.Update(AdaptorErrorCode.InvalidArgument, exception.Message);
            }
            else if (exception.GetType() == typeof (Exception))
            {
                // Only a plain System.Exception is unwrapped here. The recursion goes down to the
                // innermost classified exception. For example, an Exception wrapping an
                // ArgumentNullException yields InvalidArgument.
                result = new AdaptorResult(AdaptorErrorCode.GeneralFailure, exception.Message);
                if (exception.InnerException != null)
                {
                    result = ProcessException(exception.InnerException);
                }
            }

            return result;
        }

        /// <summary>
        /// The Success initial value is overwritten on every path through the switch.
        /// </summary>
        private AdaptorErrorCode ConvertErrorCode(NORLETEC.XmlMap.ComInterfaces.ErrorCode resultCode)
        {
            AdaptorErrorCode errorCode = AdaptorErrorCode.Success;
            switch (resultCode)
            {
                case XmlMap.ComInterfaces.ErrorCode.Success:
                    errorCode = AdaptorErrorCode.Success;
                    break;

                case XmlMap.ComInterfaces.ErrorCode.InvalidArgument:
                    errorCode = AdaptorErrorCode.InvalidArgument;
                    break;

                case XmlMap.ComInterfaces.ErrorCode.UnsupportedObjectType:
                    errorCode = AdaptorErrorCode.UnsupportedObjectType;
                    break;

                case XmlMap.ComInterfaces.ErrorCode.MalformedXmlMap:
                    errorCode = AdaptorErrorCode.MalformedXmlMap;
                    break;

                case XmlMap.ComInterfaces.ErrorCode.XmlMapNotFound:
                    errorCode = AdaptorErrorCode.XmlMapNotFound;
                    break;

                // This is distinct from MalformedXmlMap above, which maps to
                // MalformedXmlMap; the two must stay separate cases.
                case XmlMap.ComInterfaces.ErrorCode.MapXmlIsNotValid:
                    errorCode = AdaptorErrorCode.MapXmlIsNotValid;
                    break;

                case XmlMap.ComInterfaces.ErrorCode.MapXmlMissingRootElement:
                    errorCode = AdaptorErrorCode.MapXmlMissingRootElement;
                    break;

                case XmlMap.ComInterfaces.ErrorCode.SchemaLoadFailed:
                    errorCode = AdaptorErrorCode.SchemaLoadFailed;
                    break;

                case XmlMap.ComInterfaces.ErrorCode.InvalidObjectState:
                    errorCode = AdaptorErrorCode.InvalidObjectState;
                    break;

                case XmlMap.ComInterfaces.ErrorCode.InvalidOperation:
                    errorCode = AdaptorErrorCode.InvalidOperation;
                    break;

                case XmlMap.ComInterfaces.ErrorCode.ErrorOpeningReportFile:
                    errorCode = AdaptorErrorCode.ErrorOpeningReportFile;
                    break;

                case XmlMap.ComInterfaces.ErrorCode.NotLicensed:
                    errorCode = AdaptorErrorCode.NotLicensed;
                    break;

                // Any inner code not listed above, including values added to the inner enum later,
                // becomes GeneralFailure.
                default:
                    errorCode = AdaptorErrorCode.GeneralFailure;
                    break;
            }
            return errorCode;
        }
    }
}
