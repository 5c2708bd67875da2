/*
 * Exposes report parsing to COM callers through a fixed sequence: check the licence through the
 * PermissionConsumer that SetProvider installs, hand the map file and report to a fresh FctParser,
 * and charge one licence use only after every earlier step succeeds. The path-based parse also
 * runs an optional rule file through TordavikReviewMaster between parsing and charging. A separate
 * per-field path keeps its own cached FctMap, built from DataSource and MapFile. Setting either
 * property discards and rebuilds that cache, and ParsePdfViewForFormFieldLocation builds it on
 * demand if it is still missing. Every public operation reports a ParsePdfViewResult code, with
 * details in LastErrorText.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;
using System.Xml;

using NORLETEC.Framework.FileSystem;
using NORLETEC.Framework.Forms;
using NORLETEC.Framework.Tags;

using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Licensing;
using NORLETEC.UAD.Managers;
using NORLETEC.NORLETECPermissions.Interop;

namespace NORLETEC.UAD.Implementation
{
    /// <summary>
    /// COM-visible entry point. Callers must call SetProvider before any parse, or every parse
    /// stops with LicenseProviderNotSet.
    /// </summary>
    [Guid("0DCA9397-7C19-42ad-AC79-3056044119A7")]
    [ComVisible( true )]
    public class Fct : API.IFct
    {
        /// <summary>
        /// Order matters here: check the licence, parse, run the rule file, then consume one licence
        /// use. A use is charged only after the parse succeeds, so a failed parse costs nothing.
        /// </summary>
        public API.ParsePdfViewResult ParsePdfView(string reportFile)
        {
            Trace.ForFct("NORLETEC.UAD - Fct - ParsePdfView(): " + reportFile);
            // Cleared first so that a message from an earlier call never accompanies this call's
            // result. Each failing step below writes its own text.
            LastErrorText = string.Empty;

            Trace.ForFct("NORLETEC.UAD - Fct - ParsePdfView(): IsLicensed()");
            // Only reads the licence state; no use is consumed until the final step.
            API.ParsePdfViewResult returnValue = this.IsLicensed();
            if ( API.ParsePdfViewResult.Success != returnValue ) {
                Trace.ForFct("NORLETEC.UAD - Fct - Exiting(1) ParsePdfView()");
                return returnValue;
            }

            Trace.ForFct("NORLETEC.UAD - Fct - ParsePdfView(): MapFile=" + this.MapFile);
            // A fresh parser is built on every call, so its map is loaded from MapFile each time
            // and never shares the cached _fctMap. The parser rejects an empty MapFile.
            if (string.IsNullOrEmpty(this.MapFile)) {
                this.LastErrorText = "Map file was not specified.";
                return API.ParsePdfViewResult.MapFileNotSpecified;
            }
            API.IFctParser fctParser = new FctParser() { MapFile = this.MapFile };
            
            Trace.ForFct("NORLETEC.UAD - Fct - ParsePdfView(): fctParser.ParsePdfView");
            API.ParsePdfViewResult result = fctParser.ParsePdfView(reportFile);
            if ( API.ParsePdfViewResult.Success != result ) {
                // The parser's message is copied here because the parser instance is dropped when
                // this method returns.
                this.LastErrorText = fctParser.LastErrorText;
                Trace.ForFct("NORLETEC.UAD - Fct - Exiting(2) ParsePdfView()");
                return result;
            }

            Trace.ForFct("NORLETEC.UAD - Fct - ParsePdfView(): RunReviewMaster()");
            // A missing rule file and a report that fails its rules both come back as Success.
            // Only an Init failure, a RunRules failure or an exception stop the call before the
            // licence charge.
            result = this.RunReviewMaster(reportFile);
            if ( API.ParsePdfViewResult.Success != result ) {
                Trace.ForFct("NORLETEC.UAD - Fct - Exiting(3) ParsePdfView()");
                return result;
            }

            Trace.ForFct("NORLETEC.UAD - Fct - ParsePdfView(): ConsumeLicensed()");
            // The parse has already written its results by this point. A false here returns
            // LicenseConsumptionFailed even though the form data was filled.
            if (!this.Permissions.ConsumeLicense()) {
                this.LastErrorText = "License consumption failed.";
                Trace.ForFct("NORLETEC.UAD - Fct - Exiting(2) ParsePdfView()");
                return API.ParsePdfViewResult.LicenseConsumptionFailed;
            }

            Trace.ForFct("NORLETEC.UAD - Fct - Exiting ParsePdfView()");
            return API.ParsePdfViewResult.Success;
        }

        /// <summary>
        /// Uses the same licence, map and charge sequence as ParsePdfView, but takes the report
        /// from the caller's data source. The parser uses that source directly, without opening or
        /// validating a file, and no rule file is run on this path.
        /// </summary>
        public API.ParsePdfViewResult ParsePdfViewFromDataSource(API.IReportDataSource reportDataSource)
        {
            Trace.ForFct("NORLETEC.UAD - Fct - ParsePdfViewFromDataSource()");
            this.LastErrorText = string.Empty;

            Trace.ForFct("NORLETEC.UAD - Fct - ParsePdfViewFromDataSource(): IsLicensed()");
            API.ParsePdfViewResult returnValue = this.IsLicensed();
            if (API.ParsePdfViewResult.Success != returnValue) {
                Trace.ForFct("NORLETEC.UAD - Fct - Exiting(1) ParsePdfViewFromDataSource()");
                return returnValue;
            }

            Trace.ForFct("NORLETEC.UAD - Fct - ParsePdfViewFromDataSource(): MapFile=" + this.MapFile);
            if (string.IsNullOrEmpty(this.MapFile)) {
                this.LastErrorText = "Map file was not specified.";
                return API.ParsePdfViewResult.MapFileNotSpecified;
            }
            API.IFctParser fctParser = new FctParser() { MapFile = this.MapFile };

            Trace.ForFct("NORLETEC.UAD - Fct - ParsePdfViewFromDataSource(): fctParser.ParsePdfView");
            API.ParsePdfViewResult result = fctParser.ParsePdfView(reportDataSource);
            if (API.ParsePdfViewResult.Success != result) {
                this.LastErrorText = fctParser.LastErrorText;
                Trace.ForFct("NORLETEC.UAD - Fct - Exiting(2) ParsePdfViewFromDataSource()");
                return result;
            }

            Trace.ForFct("NORLETEC.UAD - Fct - ParsePdfViewFromDataSource(): ConsumeLicensed()");
            if ( !this.Permissions.ConsumeLicense() ) {
                this.LastErrorText = "License consumption failed.";
                Trace.ForFct("NORLETEC.UAD - Fct - Exiting(3) ParsePdfViewFromDataSource()");
                return API.ParsePdfViewResult.LicenseConsumptionFailed;
            }

            Trace.ForFct("NORLETEC.UAD - Fct - Exiting ParsePdfViewFromDataSource()");
            return API.ParsePdfViewResult.Success;
        }

        /// <summary>
        /// Setting this, even to the same object, throws away the cached map and rebuilds it if
        /// MapFile is also set. The two whole-report parse methods never read this property.
        /// </summary>
        public API.IReportDataSource DataSource 
        {
            get 
            {
                return this._dataSource;
            }
            set 
            { 
                this._dataSource = value;
                this.ResetFctMapForNewDataSource();
            }
        }

        /// <summary>
        /// Shared by both paths: each new FctParser receives it, and the setter also rebuilds the
        /// cached map. Example: set MapFile while DataSource is still null and no map is built;
        /// setting DataSource afterwards builds it.
        /// </summary>
        public string MapFile 
        {
            get 
            {
                return this._mapFile;
            }
            set 
            {
                this._mapFile = value;
                this.ResetFctMapForNewDataSource();
            }
        }

        /// <summary>
        /// Parses one form field against the cached map instead of a whole report. If the cache is
        /// empty because it was never built or a setter's build failed, it is built here, so the
        /// failure surfaces as a result code.
        /// </summary>
        public API.ParsePdfViewResult ParsePdfViewForFormFieldLocation(API.IFormFieldLocation formFieldLocation)
        {
            Trace.ForFct("NORLETEC.UAD - Fct - ParsePdfViewForFormFieldLocation()");
            // This also erases any message that a failed rebuild in a property setter left behind.
            this.LastErrorText = string.Empty;

            if (null == this._fctMap) {
                API.ParsePdfViewResult result = this.InitializeFctMap(this._dataSource);
                if (API.ParsePdfViewResult.Success != result) {
                    Trace.ForFct("NORLETEC.UAD - Fct - Exiting(2) ParsePdfViewForFormFieldLocation()");
                    return result;
                }
            }

            try {
                // From here on the rebuilt location is used, not the caller's, so matching and
                // parsing see the comparable number already raised by one.
                formFieldLocation = RebuildFormFieldLocation(formFieldLocation);
                API.ITagDataModel dataModel = GetTagDataModel(this._dataSource, formFieldLocation, this._fctMap);
                // If no data model matched, dataModel is null here. The call then throws, and the
                // catch below reports Exception.
                dataModel.ParsePdfView(formFieldLocation.ComparableNumber, this._fctMap.Picklists);
            }
            catch (Exception ex) {
                // A null data model, any exception from the map lookup and a throwing field parse
                // all end here as Exception, with the exception's message in LastErrorText.
                System.Diagnostics.Trace.WriteLine(ex);
                this.LastErrorText = ex.Message;
                Trace.ForFct("NORLETEC.UAD - Fct - Exiting(3) ParsePdfViewForFormFieldLocation()");
                return API.ParsePdfViewResult.Exception;
            }

            Trace.ForFct("NORLETEC.UAD - Fct - Exiting ParsePdfViewForFormFieldLocation()");
            return API.ParsePdfViewResult.Success;
        }

        public void SetProvider(IACIPermissionsProvider provider)
        {
            Trace.ForFct("NORLETEC.UAD - Fct - SetProvider()");
            // Each call replaces the consumer, so the latest provider governs all later licence
            // checks and charges.
            this.Permissions = new PermissionConsumer(provider);
            Trace.ForFct("NORLETEC.UAD - Fct - Exiting SetProvider()");
        }

        /// <summary>
        /// Read only by RunReviewMaster on the path-based parse. Its directory goes to the rules
        /// engine's Init, and its bare file name goes to RunRules.
        /// </summary>
        public string RuleFile 
        {
            get; set; 
        }

        /// <summary>
        /// Only this class writes it. Success paths leave it as it stood at the start of the call,
        /// which is empty for the three parse methods.
        /// </summary>
        public string LastErrorText
        {
            get; private set; 
        }  

        private PermissionConsumer Permissions
        {
            get;
            set;
        }

        /// <summary>
        /// Public and side-effecting: a failure overwrites LastErrorText, while success leaves the
        /// previous text in place. A missing provider is reported before the licence state is read.
        /// </summary>
        public API.ParsePdfViewResult IsLicensed()
        { 
            Trace.ForFct("NORLETEC.UAD - Fct - IsLicensed()");
            if (null == this.Permissions) {
                this.LastErrorText = "License provider was not provided";
                Trace.ForFct("NORLETEC.UAD - Fct - Exiting(1) IsLicensed()");
                return API.ParsePdfViewResult.LicenseProviderNotSet;
            }

            if (!this.Permissions.IsLicensed) {
                this.LastErrorText = "This service was not licensed by the supplied license provider.";
                Trace.ForFct("NORLETEC.UAD - Fct - Exiting(2) IsLicensed()");
                return API.ParsePdfViewResult.NotLicensed;
            }

            Trace.ForFct("NORLETEC.UAD - Fct - Exiting IsLicensed()");
            return API.ParsePdfViewResult.Success;
        }

        /// <summary>
        /// The cached map for in-process callers. It is null until DataSource and MapFile are both
        /// set and the build succeeds, and null again after any build that threw.
        /// </summary>
        [ComVisible(false)]
        public FctMap FctMapObject
        {
            get
            {
                return this._fctMap;
            }
        }

        #region Private Methods

        /// <summary>
        /// Runs the optional rule file against the report file. Missing or unreachable rule files
        /// and reports that fail the rules are only traced. Init and RunRules failures and
        /// exceptions get their own codes.
        /// </summary>
        [ComVisible(false)]
        private API.ParsePdfViewResult RunReviewMaster(string reportFile)
        {
            Trace.ForFct("NORLETEC.UAD - Fct - RunReviewMaster()");
            try {
                if (string.IsNullOrEmpty(this.RuleFile)) {
                    System.Diagnostics.Trace.WriteLine("Rule file was not specified.");
                    return API.ParsePdfViewResult.Success;
                }

                string message;
                // File.Exists also returns false for a path that cannot be reached, so such a rule
                // file is skipped like a missing one.
                if (!System.IO.File.Exists(this.RuleFile)) {
                    message = string.Format("Rule file \"{0}\" does not exist.", this.RuleFile);
                    System.Diagnostics.Trace.WriteLine(message);
                    return API.ParsePdfViewResult.Success;
                }

                // The using block disposes the review master on every return inside it, including
                // the failure returns.
                using (TordavikReviewMaster reviewMaster = new TordavikReviewMaster()) {
                    // Example: RuleFile C:\Rules\std.rul gives the dialect path C:\Rules and the
                    // rule file std.rul.
                    string ruleFile = System.IO.Path.GetFileName(this.RuleFile);
                    string dialectPath = System.IO.Path.GetDirectoryName(this.RuleFile);
                    if (!reviewMaster.Init(dialectPath)) {
                        System.Diagnostics.Trace.WriteLine("Review Master Init failed.");
                        this.LastErrorText = "Review Master Init failed.";
                        return API.ParsePdfViewResult.RulesDidNotInitialize;
                    }

                    // RunRules gets the full report path but only the rule file's name; the file's
                    // directory went to Init.
                    if (!reviewMaster.RunRules(reportFile, ruleFile)) {
                        message = string.Format("Review Master RunRules( \"{0}\", \"{1}\" ) failed.", 
                            reportFile, ruleFile);
                        System.Diagnostics.Trace.WriteLine(message);
                        this.LastErrorText = message;
                        return API.ParsePdfViewResult.RunRulesFailed;
                    }

                    // A failed rule check is not an error for the caller: the description and
                    // error count go only to the trace, and Success follows.
                    if (!reviewMaster.PassFail) {
                        message = string.Format("Report file failed Review Master Rules \"{0}\" with {1} Errors.",
                            reviewMaster.Description, reviewMaster.ErrorCount);
                        System.Diagnostics.Trace.WriteLine(message);
                    }
                }

                return API.ParsePdfViewResult.Success;
            }
            catch (TordavikReviewMasterException ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                this.LastErrorText = ex.Message;
                return API.ParsePdfViewResult.Exception;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                this.LastErrorText = ex.Message;
                return API.ParsePdfViewResult.Exception;
            }
        }

        /// <summary>
        /// Each exception type maps to a result code: a missing file gives MapFileNotFound, bad XML
        /// or a bad operation gives InvalidMapFile, and an argument error gives
        /// MapFileNotSpecified.
        /// </summary>
        [ComVisible(false)]
        private API.ParsePdfViewResult InitializeFctMap(API.IReportDataSource dataSource)
        {
            Trace.ForFct("NORLETEC.UAD - Fct - InitializeFctMap()");
            try
            {
                // The field is assigned only when construction returns. A throwing build therefore
                // leaves the field as it was, which is null whenever
                // ParsePdfViewForFormFieldLocation calls this.
                this._fctMap = new FctMap(this.MapFile, dataSource);
            }
            catch (FileNotFoundException ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                this.LastErrorText = ex.Message;
                Trace.ForFct("NORLETEC.UAD - Fct - Exiting(1) InitializeFctMap()");
                return API.ParsePdfViewResult.MapFileNotFound;
            }
            catch (InvalidOperationException ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                this.LastErrorText = ex.Message;
                Trace.ForFct("NORLETEC.UAD - Fct - Exiting(2) InitializeFctMap()");
                return API.ParsePdfViewResult.InvalidMapFile;
            }
            catch (XmlException ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                this.LastErrorText = ex.Message;
                Trace.ForFct("NORLETEC.UAD - Fct - Exiting(3) InitializeFctMap()");
                return API.ParsePdfViewResult.InvalidMapFile;
            }
            catch (ArgumentException ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                this.LastErrorText = ex.Message;
                Trace.ForFct("NORLETEC.UAD - Fct - Exiting(4) InitializeFctMap()");
                return API.ParsePdfViewResult.MapFileNotSpecified;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                this.LastErrorText = ex.Message;
                Trace.ForFct("NORLETEC.UAD - Fct - Exiting(5) InitializeFctMap()");
                return API.ParsePdfViewResult.Exception;
            }

            Trace.ForFct("NORLETEC.UAD - Fct - Exiting InitializeFctMap()");
            return API.ParsePdfViewResult.Success;
        }

        /// <summary>
        /// Called from both property setters. The cache is cleared before anything else, so a
        /// missing input or a failed build leaves it null, and the next per-field parse retries
        /// through InitializeFctMap.
        /// </summary>
        [ComVisible(false)]
        private void ResetFctMapForNewDataSource()
        {
            Trace.ForFct("NORLETEC.UAD - Fct - ResetFctMapForNewDataSource()");
            try
            {
                this._fctMap = null;

                if (null == this.DataSource)
                {
                    Trace.ForFct("NORLETEC.UAD - Fct - ResetFctMapForNewDataSource() - DataSource is null, FCTMap is still null");
                    return;
                }

                if (string.IsNullOrEmpty(this.MapFile))
                {
                    Trace.ForFct("NORLETEC.UAD - Fct - ResetFctMapForNewDataSource() - MapFile is null or empty, FCTMap is still null");
                    return;
                }

                Trace.ForFct("NORLETEC.UAD - Fct - ResetFctMapForNewDataSource() - FCT Map Initialized!");
                this._fctMap = new FctMap(this.MapFile, this.DataSource);
            }
            catch (Exception ex)
            {
                // The exception is swallowed, so a setter never throws. Its message survives only
                // until the next call that clears LastErrorText.
                Trace.ForFct("NORLETEC.UAD - Fct - ResetFctMapForNewDataSource() - Exception!: {0}", ex.Message);
                System.Diagnostics.Trace.WriteLine(ex);
                this.LastErrorText = ex.Message;
            }

            Trace.ForFct("NORLETEC.UAD - Fct - Exiting ResetFctMapForNewDataSource()");
        }

        /// <summary>
        /// Example: comparable number -1 means the subject property. The group is forced to Subject
        /// and the number becomes 0. An input of 2 becomes 3 and keeps its group.
        /// </summary>
        [ComVisible(false)]
        private static API.IFormFieldLocation RebuildFormFieldLocation(API.IFormFieldLocation formFieldLocation)
        {
            Trace.ForFct("NORLETEC.UAD - Fct - RebuildFormFieldLocation()");
            int comparableNumber = formFieldLocation.ComparableNumber;
            API.TagGroupType tagGroupType = formFieldLocation.TagGroup;
            if (-1 == formFieldLocation.ComparableNumber) {
                tagGroupType = API.TagGroupType.Subject;
            }

            comparableNumber++;
            // A new FormFieldLocation is built and the caller's object is not changed, so the
            // caller's location keeps its original group and number.
            formFieldLocation = new FormFieldLocation(formFieldLocation.FormName, formFieldLocation.PageNumber,
                formFieldLocation.TagName, tagGroupType, comparableNumber);
            Trace.ForFct("NORLETEC.UAD - Fct - Exiting RebuildFormFieldLocation()");

            return formFieldLocation;
        }

        #region Get Tag Data Model

        /// <summary>
        /// Picks the map entry for one form field in three steps. It looks up candidates by form
        /// name, page and tag name, keeps those whose page, form and group match, then takes the
        /// first whose validation processes all accept the report's current data. It returns null
        /// when none qualifies.
        /// </summary>
        [ComVisible(false)]
        private static API.ITagDataModel GetTagDataModel(API.IReportDataSource dataSource, API.IFormFieldLocation formFieldLocation, FctMap fctMapObject)
        {
            Trace.ForFct("NORLETEC.UAD - Fct - GetTagDataModel().");

            if (null == dataSource){
                Trace.ForFct("NORLETEC.UAD - Fct - GetTagDataModel() - dataSource is null.");
            }

            if (null == formFieldLocation) {
                Trace.ForFct("NORLETEC.UAD - Fct - GetTagDataModel() - formFieldLocation is null.");
            }

            if (null == formFieldLocation.FormName) {
                Trace.ForFct("NORLETEC.UAD - Fct - GetTagDataModel() - formFieldLocation.FormName is null.");
            }

            if (null == fctMapObject) {
                Trace.ForFct("NORLETEC.UAD - Fct - GetTagDataModel() - fctMapObject is null.");
            }

            if (null == fctMapObject.Forms) {
                Trace.ForFct("NORLETEC.UAD - Fct - GetTagDataModel() - fctMapObject.Forms is null.");
            }

            // The group filter below compares against the rebuilt TagGroup, so an input comparable
            // number of -1 matches only Subject entries.
            var dataModelCollection = fctMapObject.Forms[formFieldLocation.FormName][formFieldLocation.PageNumber][formFieldLocation.TagName];

            // Narrow the search down to TagDataModels that match the PageNumber, FormName, and Group
            IEnumerable<API.ITagDataModel> collection = from currentTagItem in dataModelCollection
                                                        where currentTagItem.PageNumber == formFieldLocation.PageNumber &&
                                                        currentTagItem.FormName == formFieldLocation.FormName &&
                                                        currentTagItem.Group == formFieldLocation.TagGroup
                                                        select currentTagItem;

            // The descriptor takes the form group of the same name (ComparableSales is
            // ComparableSalesGroup); a tag group with no such form group is Unknown.
            Framework.FormGroup formGroup;
            Enum.TryParse(formFieldLocation.TagGroup + "Group", out formGroup);
            TagNameDescriptor tagNameDescriptor = new TagNameDescriptor
            {
                FormName = formFieldLocation.FormName,
                GroupType = formGroup,
                TagName = formFieldLocation.TagName
            };
            if (TagNameDescriptor.FormGroupTypeSupportsIteration(tagNameDescriptor.GroupType)) {
                tagNameDescriptor.GroupIteration = formFieldLocation.ComparableNumber;
            }

            // If there is more than 1 DataModel with this combination, find the appropriate one 
            // based on the validation process that It is linked to.
            API.ITagDataModel dataModel = null;
            // The collection's order decides ties, because the first model that passes is taken. A
            // model with no validation processes, or whose processes all resolve to empty tag
            // paths, passes at once.
            foreach (API.ITagDataModel datamodelPrime in collection)
            {
                bool matches = true;
                foreach (API.ITagValidProcess validProcessPrime in datamodelPrime.ValidProcessCollection)
                {
                    // The comparable number is substituted into the condition's tag path, so the
                    // same condition reads a different report tag for each comparable. An empty
                    // path skips the condition rather than failing it.
                    string tagPath = datamodelPrime.ProcessTagPathReplacables(validProcessPrime.WhenTagname, formFieldLocation.ComparableNumber);
                    if (!string.IsNullOrEmpty(tagPath))
                    {
                        // Missing tag data is tested as an empty string, so IsValid never receives
                        // null from this call.
                        string tagData = dataSource.ReadTagData(tagPath) ?? string.Empty;
                        if (!validProcessPrime.IsValid(tagData))
                        {
                            matches = false;
                            break;
                        }
                    }
                }

                if (!matches)
                    continue;

                dataModel = datamodelPrime;
                // The chosen model belongs to the cached map, so this data source stays attached
                // to it across later calls.
                dataModel.DataSource = dataSource;
                break;
            }

            Trace.ForFct("NORLETEC.UAD - Fct - Exiting GetTagDataModel().");
            return dataModel;
        }

        #endregion Get Tag Data Model

        #endregion Private Methods

        #region Member Data

        /// <summary>
        /// _fctMap is assigned only by InitializeFctMap and ResetFctMapForNewDataSource. It is
        /// separate from the map each FctParser builds for itself.
        /// </summary>
        string _mapFile = null;
        API.IReportDataSource _dataSource = null;
        FctMap _fctMap = null;

        #endregion Member Data
    }
}
