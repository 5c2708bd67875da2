/*
 * Loads a field map from a map file against a report's data source, then passes that map, the data
 * source and a new FormFileManager to ReportFileManager.ProcessTagItems. A report comes either as
 * a file path, which this class opens as a RapidReportDataSource and validates, or as a
 * caller-supplied data source used as it is. Every parse rebuilds _fctMap, so an instance holds
 * only the map of its latest parse. Failures become ParsePdfViewResult codes, with the message in
 * LastErrorText.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;

using NORLETEC.Framework.FileSystem;
using NORLETEC.Framework.Forms;
using NORLETEC.Framework.Tags;

using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Managers;
using NORLETEC.UAD.API;

namespace NORLETEC.UAD.Implementation {
    public class FctParser : API.IFctParser
    {
        public FctParser()
        {
            this.LastErrorText = string.Empty;
        }

        public string MapFile
        {
            get 
            {
                return this._mapFile;
            }
            set 
            {
                // Null and empty are rejected at assignment with an ArgumentException, so an
                // object initializer that passes one throws before any parse. The getter stays
                // null on a parser whose MapFile was never set.
                if (string.IsNullOrEmpty(value))
                {
                    throw new ArgumentException("MapFile is not valid.", "value");
                }

                this._mapFile = value;                   
            }
        }

        /// <summary>
        /// Starts empty and is written only on failure paths, so a later successful call on the
        /// same instance does not clear it.
        /// </summary>
        public string LastErrorText
        {
            get; private set;
        }

        public API.ParsePdfViewResult ParsePdfView(string reportFile)
        {
            Trace.ForFct("NORLETEC.UAD - FctParser - ParsePdfView(): " + reportFile);
            try
            {
                // The data source is disposed when this block exits, whether by success, early
                // return or exception. It is opened before the path is validated.
                using (var rapidReportDataSource = new RapidReportDataSource(reportFile))
                {
                    Trace.ForFct("NORLETEC.UAD - FctParser - ParsePdfView(): InitializeFctMap");
                    API.ParsePdfViewResult result = this.InitializeFctMap(rapidReportDataSource);
                    if (API.ParsePdfViewResult.Success != result) {
                        return result;
                    }

                    Trace.ForFct("NORLETEC.UAD - FctParser - ParsePdfView(): ValidateReportFile");
                    // Validation comes after the map is built from the opened file, so for a
                    // report that opens, a map error is reported before a read-only error.
                    API.ParsePdfViewResult validationResult = this.ValidateReportFile(reportFile);
                    if (API.ParsePdfViewResult.Success != validationResult) {
                        return validationResult;
                    }

                    Trace.ForFct("NORLETEC.UAD - FctParser - ParsePdfView(): ProcessTagItems");
                    API.ParsePdfViewResult processResult = this.ProcessTagItems(rapidReportDataSource);
                    if (API.ParsePdfViewResult.Success != processResult) {
                        return processResult;
                    }
                }
            }
            catch (NORLETECCompoundFileException ex) {
                System.Diagnostics.Trace.WriteLine(ex);
                this.LastErrorText = ex.Message;
                return API.ParsePdfViewResult.UnableToOpenReportFile; 
            }
            catch ( Exception ex ) {
                System.Diagnostics.Trace.WriteLine(ex);
                this.LastErrorText = ex.Message;
                return API.ParsePdfViewResult.Exception;
            }

            return API.ParsePdfViewResult.Success;
        }

        /// <summary>
        /// No file validation happens here, and this method neither opens nor disposes the caller's
        /// data source.
        /// </summary>
        public API.ParsePdfViewResult ParsePdfView(API.IReportDataSource reportDataSource)
        {
            Trace.ForFct("NORLETEC.UAD - FctParser - ParsePdfView(reportDataSource)");
            try 
            {
                Trace.ForFct("NORLETEC.UAD - FctParser - ParsePdfView(reportDataSource): InitializeFctMap");
                API.ParsePdfViewResult result = this.InitializeFctMap(reportDataSource);
                if (API.ParsePdfViewResult.Success != result) {
                    return result;
                }

                Trace.ForFct("NORLETEC.UAD - FctParser - ParsePdfView(reportDataSource): ProcessTagItems");
                API.ParsePdfViewResult processResult = this.ProcessTagItems(reportDataSource);
                if (API.ParsePdfViewResult.Success != processResult) {
                    return processResult;
                }
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine(ex);
                this.LastErrorText = ex.Message;
                return API.ParsePdfViewResult.Exception;
            }

            return API.ParsePdfViewResult.Success;
        }

        #region Private Methods

        /// <summary>
        /// All three catches behave alike: each one traces the exception, keeps its message and
        /// returns Exception.
        /// </summary>
        private API.ParsePdfViewResult ProcessTagItems(API.IReportDataSource rapidReportDataSource)
        {
            try {
                ReportFileManager.ProcessTagItems(rapidReportDataSource, this._fctMap, new FormFileManager());
            }
            catch (ArgumentException ex) {
                System.Diagnostics.Trace.WriteLine(ex);
                this.LastErrorText = ex.Message;
                return API.ParsePdfViewResult.Exception;
            }
            catch (InvalidOperationException ex) {
                System.Diagnostics.Trace.WriteLine(ex);
                this.LastErrorText = ex.Message;
                return API.ParsePdfViewResult.Exception;
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine(ex);
                this.LastErrorText = ex.Message;
                return API.ParsePdfViewResult.Exception;
            }
            return API.ParsePdfViewResult.Success;
        }

        private API.ParsePdfViewResult InitializeFctMap(API.IReportDataSource dataSource)
        {
            try {
                // _fctMap is replaced only when construction returns, so a failing build leaves
                // the previous map in place. ProcessTagItems is not reached in that case, because
                // both callers stop on the error code.
                this._fctMap = new FctMap(this.MapFile, dataSource);
            }
            catch (FileNotFoundException ex) {
                System.Diagnostics.Trace.WriteLine(ex);
                this.LastErrorText = ex.Message;
                return API.ParsePdfViewResult.MapFileNotFound;
            }
            catch (InvalidOperationException ex) {
                System.Diagnostics.Trace.WriteLine(ex);
                this.LastErrorText = ex.Message;
                return API.ParsePdfViewResult.InvalidMapFile;
            }
            catch (XmlException ex) {
                System.Diagnostics.Trace.WriteLine(ex);
                this.LastErrorText = ex.Message;
                return API.ParsePdfViewResult.InvalidMapFile;
            }
            catch (ArgumentException ex) {
                System.Diagnostics.Trace.WriteLine(ex);
                this.LastErrorText = ex.Message;
                return API.ParsePdfViewResult.MapFileNotSpecified;
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine(ex);
                this.LastErrorText = ex.Message;
                return API.ParsePdfViewResult.Exception;
            }

            return API.ParsePdfViewResult.Success;
        }

        private API.ParsePdfViewResult ValidateReportFile(string reportFile)
        {
            if (string.IsNullOrEmpty(reportFile)) {
                System.Diagnostics.Trace.WriteLine("Report file was not specified.");
                this.LastErrorText = "Report file was not specified.";
                return API.ParsePdfViewResult.ReportFileNotSpecified;
            }

            string message;
            // File.Exists also returns false for a path that cannot be reached, and that case is
            // reported as ReportFileNotFound too.
            if (!System.IO.File.Exists(reportFile)) {
                message = string.Format("Report file \"{0}\" does not exist.", reportFile);
                System.Diagnostics.Trace.WriteLine(message);
                this.LastErrorText = message;
                return API.ParsePdfViewResult.ReportFileNotFound;
            }

            System.IO.FileAttributes fileAttributes =  System.IO.File.GetAttributes(reportFile);
            // Masks the ReadOnly bit out of the attribute flags. Example: ReadOnly | Archive
            // masked with ReadOnly leaves ReadOnly, so the file is rejected; Archive alone leaves
            // 0 and passes.
            if (System.IO.FileAttributes.ReadOnly == (fileAttributes & System.IO.FileAttributes.ReadOnly)) {
                message = string.Format("Report file \"{0}\" is ReadOnly.", reportFile);
                System.Diagnostics.Trace.WriteLine(message);
                this.LastErrorText = message;
                return API.ParsePdfViewResult.UnableToOpenReportFile;
            }

            return API.ParsePdfViewResult.Success;
        }

        #endregion Private Methods

        #region Member Data

        FctMap _fctMap = null;
        string _mapFile = null;

        #endregion Member Data
    }
}
