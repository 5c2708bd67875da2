/*
 * Translates between Rapid report files and MISMO XML on top of the XmlMap Translator.
 * TranslateFile checks the license, loads the map, and reads a ReportFile through a
 * ReportFileSourceAdaptor into an XmlDestinationAdaptor. It leaves the resulting XML and addendum
 * text on the instance. TranslateXmlFile runs the other direction through XmlFileSourceAdaptor,
 * using the DataImportMethod and TextCaseFormat set on this instance, so set those before calling
 * it. Both methods clear LastError on entry, append exception details to it through LogException,
 * and rethrow each caught exception wrapped in an InvalidOperationException.
 */
namespace NORLETEC.MISMOTranslator.Components.Adaptors
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Xml.Schema;

    using NORLETEC.Framework.FileSystem;
    using NORLETEC.Framework.ReportUtils;
    using NORLETEC.MISMOTranslator.Components.Adaptors.Options;
    using NORLETEC.XmlMap;
    using NORLETEC.XmlMap.ComInterfaces;

    /// <summary>
    /// The adaptor for the XML map translator.
    /// 
    /// This class is obsolete; XmlMapTranslatorAdaptor2 is the supported class.
    /// </summary>
    [ComVisible(true)]
    [Guid("C7334154-53F5-4327-936D-0DCD165A31EA")]
    [Obsolete("This class is obsolete; use XmlMapTranslatorAdaptor2 instead")]
    public class XmlMapTranslatorAdaptor : IXmlMapTranslatorAdaptor
    {
        /// <summary>
        /// Written only when Translate reports success, so after a failed TranslateFile it still
        /// holds the XML from an earlier successful call.
        /// </summary>
        public string Xml { get; set; }

        /// <summary>
        /// Copied from the source adaptor after every Translate call, whether or not the
        /// translation succeeded.
        /// </summary>
        public string AddendumText { get; set; }

        public DataImportMethod DataImportMethod { get; set; }

        public TextCaseFormat TextCaseFormat { get; set; }

        /// <summary>
        /// Defaults mean no import method is chosen and text case is left unchanged until a caller
        /// sets these before TranslateXmlFile.
        /// </summary>
        public XmlMapTranslatorAdaptor()
        {
            this.DataImportMethod = DataImportMethod.None;
            this.TextCaseFormat = TextCaseFormat.NoChange;
        }

        /// <summary>
        /// Translates a file.
        /// </summary>
        /// <param name="filePath">The report file path.</param>
        /// <param name="xmlMap">The xml translator.</param>
        /// <returns>An ITranslatorResult object</returns>
        public ITranslatorResult TranslateFile(string filePath, string xmlMap)
        {
            // Cleared first so the error text from this call starts empty; the catch blocks below
            // append to it rather than replace it.
            this.LastError = string.Empty;

            // The null checks sit outside the try, so ArgumentNullException reaches the caller
            // unwrapped. Empty strings are not rejected here.
            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }

            if (xmlMap == null)
            {
                throw new ArgumentNullException("xmlMap");
            }

            ITranslatorResult result = null;

            try
            {
                // Runs before any file is opened; a LicenseException from here is caught by the
                // first catch below.
                LicenseUtilities.Validate();
                
                NORLETEC.XmlMap.Translator translator = new NORLETEC.XmlMap.Translator();
                translator.Encoding = NORLETEC.XmlMap.ComInterfaces.XmlEncoding.Utf8;

                // Each stage overwrites result, so the returned object describes the last stage
                // reached. If the map fails to load, the caller gets the LoadMap result and the
                // report file is never opened.
                result = translator.LoadMap(xmlMap);

                if (result.ResultCode == ErrorCode.Success)
                {
                    // The using block disposes the report file even if Translate throws; the
                    // explicit Close below only runs on the normal path.
                    using (ReportFile reportFile = new ReportFile(filePath))
                    {
                        ISourceAdaptor source = new ReportFileSourceAdaptor(reportFile);
                        XmlDestinationAdaptor destinationAdaptor = new XmlDestinationAdaptor();
                        result = translator.Translate(source, destinationAdaptor);

                        if (result.ResultCode == ErrorCode.Success)
                        {
                            this.Xml = destinationAdaptor.XmlString;
                        }

                        AddendumText = source.AddendumText;

                        reportFile.Close();
                    }
                }

                // Covers a failure from either LoadMap or Translate, copying the translator's own
                // description into LastError.
                if (result.ResultCode != ErrorCode.Success)
                {
                    this.LastError = result.Description;
                }
            }
            catch (NORLETEC.Framework.FileSystem.LicenseException ex)
            {
                // The prefix goes in first and LogException then adds a newline and the exception
                // details. The result reads as "...threw a LicenseException:" followed by a new
                // line and the formatted exception.
                this.LastError += "Method: TranslateFile(): threw a LicenseException:";
                this.LogException(ex);
                throw new InvalidOperationException("Method: TranslateFile(): threw a LicenseException:", ex);
            }
            catch (NORLETEC.Framework.FileSystem.NORLETECReportFileException ex)
            {
                this.LastError += "Method: TranslateFile(): threw an NORLETECReportFileException:";
                this.LogException(ex);
                throw new InvalidOperationException("Method: TranslateFile(): threw an NORLETECReportFileException:", ex);
            }
            catch (NORLETEC.Framework.FileSystem.NORLETECCompoundFileException ex)
            {
                this.LastError += "Method: TranslateFile(): threw an NORLETECCompoundFileException:";
                this.LogException(ex);
                throw new InvalidOperationException("Method: TranslateFile(): threw an NORLETECCompoundFileException:", ex);
            }
            catch (NORLETEC.Framework.FileSystem.FileSystemException ex)
            {
                this.LastError += "Method: TranslateFile(): threw a FileSystemException:";
                this.LogException(ex);
                throw new InvalidOperationException("Method: TranslateFile(): threw a FileSystemException:", ex);
            }
            catch (Exception ex)
            {
                this.LastError += "Method: TranslateFile(): threw an Exception:";
                this.LogException(ex);
                throw new InvalidOperationException("Method: TranslateFile(): threw an Exception:", ex);
            }

            return result;
        }

        /// <summary>
        /// Translates an XML Source file and writes an output file.
        /// </summary>
        /// <param name="xmlSourceFilePath">The XML file path.</param>
        /// <param name="reportFilePath">The report file path.</param>
        /// <param name="xmlMapFilePath">The XML map file path.</param>
        /// <returns>An ITranslatorResult object</returns>
        public ITranslatorResult TranslateXmlFile(string xmlSourceFilePath, string reportFilePath, string xmlMapFilePath)
        {
            this.LastError = string.Empty;

            if (xmlSourceFilePath == null)
            {
                throw new ArgumentNullException("XmlSourceFilePath");
            }

            if (xmlMapFilePath == null)
            {
                throw new ArgumentNullException("xmlMapFilePath");
            }

            // Starts as GeneralFailure, so when ConvertXmlToRapidFile returns false the caller
            // gets a failure result without a specific description. reportFilePath is passed on
            // without a null check.
            var translatorResult = new TranslatorResult(ErrorCode.GeneralFailure);

            try
            {
                XmlFileSourceAdaptor xmlAdaptor = new XmlFileSourceAdaptor();
                // The instance settings are copied onto the adaptor before conversion, so later
                // changes to this object do not affect a conversion already running.
                xmlAdaptor.DataImportMethod = this.DataImportMethod;
                xmlAdaptor.TextCaseFormat = this.TextCaseFormat;

                if (xmlAdaptor.ConvertXmlToRapidFile(xmlSourceFilePath, xmlMapFilePath, reportFilePath))
                {
                    translatorResult.Update(ErrorCode.Success, "NORLETEC File created.");                    
                }

                return translatorResult;
            }
            catch (NORLETEC.Framework.FileSystem.LicenseException ex)
            {
                this.LastError += "Method: TranslateFile(): threw a LicenseException:";
                this.LogException(ex);
                throw new InvalidOperationException("Method: TranslateXmlFile(): threw a LicenseException:", ex);
            }
            catch (NORLETEC.Framework.FileSystem.FileSystemException ex)
            {
                this.LastError += "Method: TranslateFile(): threw a FileSystemException:";
                this.LogException(ex);
                throw new InvalidOperationException("Method: TranslateFile(): threw a FileSystemException:", ex);
            }
            catch (Exception ex)
            {
                this.LastError += "Method: TranslateFile(): threw an Exception:";
                this.LogException(ex);
                throw new InvalidOperationException("Method: TranslateFile(): threw an Exception:", ex);
            }
        }

        /// <summary>
        /// Gets the last error message.
        /// </summary>
        /// <value>The last error.</value>
        public string LastError { get; private set; }

        /// <summary>
        /// Adds a newline separator only when LastError already has text, then appends the
        /// formatted details. The raw exception is also written to Trace listeners.
        /// </summary>
        private void LogException(Exception ex)
        {
            if (this.LastError == null)
            {
                this.LastError = string.Empty;
            }

            if (!string.IsNullOrEmpty(this.LastError))
            {
                this.LastError += Environment.NewLine;
            }

            this.LastError += ExceptionMessage(ex);

            Trace.WriteLine(ex);
        }

        /// <summary>
        /// Builds a multi-line report of the exception's source, message, target method, stack
        /// trace and Data. The 1024 capacity is only an initial size; the builder grows as needed.
        /// </summary>
        private static string ExceptionMessage(Exception ex)
        {
            var sb = new StringBuilder(1024);

            sb.Append("Exception in:  ");
            sb.Append(ex.Source);
            sb.Append(Environment.NewLine);

            sb.Append("Message:  ");
            sb.Append(ex.Message);
            sb.Append(Environment.NewLine);

            sb.Append("Target site name:  ");
            sb.Append(ex.TargetSite.Name);
            sb.Append(Environment.NewLine);

            sb.Append("Stack Trace:  ");
            sb.Append(Environment.NewLine);
            sb.Append(ex.StackTrace);
            sb.Append(Environment.NewLine);

            sb.Append("Data:  ");
            sb.Append(Environment.NewLine);
            sb.Append(ex.Data);
            sb.Append(Environment.NewLine);

            // Only the first inner exception is formatted; anything nested deeper is not included
            // in the text.
            if (ex.InnerException != null)
            {
                sb.Append("   Exception in:  ");
                sb.Append(ex.InnerException.Source);
                sb.Append(Environment.NewLine);

                sb.Append("   Message:  ");
                sb.Append(ex.InnerException.Message);
                sb.Append(Environment.NewLine);

                sb.Append("   Target site name:  ");
                sb.Append(ex.InnerException.TargetSite.Name);
                sb.Append(Environment.NewLine);

                sb.Append("   Stack Trace:  ");
                sb.Append(Environment.NewLine);
                sb.Append(ex.InnerException.StackTrace);
                sb.Append(Environment.NewLine);

                sb.Append("   Data:  ");
                sb.Append(Environment.NewLine);
                sb.Append(ex.InnerException.Data);
                sb.Append(Environment.NewLine);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Gets the assembly path.
        /// </summary>
        [ComVisible(false)]
        public static string AssemblyPath
        {
            get
            {
                // CodeBase is a URI string, such as a file: URI, rather than a plain path.
                string codeBase = Assembly.GetExecutingAssembly().CodeBase;
                UriBuilder uri = new UriBuilder(codeBase);
                // UriBuilder.Path keeps percent-escapes, so unescaping turns "%20" back into a
                // space before the path is split.
                string path = Uri.UnescapeDataString(uri.Path);
                // Drops the assembly file name and returns only its containing folder.
                return Path.GetDirectoryName(path);
            }
        }
    }
}
