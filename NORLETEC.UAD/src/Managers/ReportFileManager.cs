/*
 * Turns the forms named in an FCT map into written UAD tag data. ProcessTagItems loads each form
 * through GetForm, which caches loaded forms in a static dictionary, resets the form's UAD
 * storage, and then walks each page's fields. Every field is matched to its FCT tag items after
 * page remapping, and each matching item is parsed through ParsePdfView; comparable-group items
 * are first resolved to a comparable number. WriteParseSucceededTag and
 * WriteParseValidationTagData record a per-tag flag under the form's UAD branch, set to X when a
 * parse counts as valid and to empty otherwise.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using NORLETEC.Framework;
using NORLETEC.Framework.Forms;
using NORLETEC.Framework.Tags;
using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.Manager;
using NORLETEC.UAD.Strategies;

namespace NORLETEC.UAD.Managers
{
    [ComVisible(false)]
    public static class ReportFileManager
    {
        #region Process Tag Items
        /// <summary>
        /// Forms that are not in the PAK or that fail to load are skipped without error. An
        /// exception from any one tag's parsing escapes and ends the run, leaving later forms
        /// unprocessed.
        /// </summary>
        public static void ProcessTagItems(IReportDataSource dataSource, FctMap fctMap, IFormFileManager formFileManager)
        {
            Trace.ForReportFileManager("ReportFileManager().ProcessTagItems()");

            // Loop for each form in the fctmap list.
            var formList = new List<string>(fctMap.Forms.Keys);
            foreach (var currentForm in formList)
            {
                var formData = GetForm(dataSource, currentForm, formFileManager);

                if (null == formData)
                    continue;

                // Process files.
                Trace.ForReportFileManager("ReportFileManager().ProcessTagItems(): CurrentForm=" + currentForm);

                // Reset the Uad data for this form.
                Trace.ForReportFileManager("ReportFileManager().ProcessTagItems(): ResetUadDataForForm()");
                // The reset happens before any page is processed, so values written by earlier
                // runs for this form are gone before new tags are parsed.
                ResetUadDataForForm(formData, dataSource);

                // Process fields for each page of form.
                for (var currentPage = 1; currentPage <= formData.Pages.Count; ++currentPage)
                {
                    Trace.ForReportFileManager("ReportFileManager().ProcessTagItems(): GetFieldFormPage=" + currentPage);

                    // Pages are counted from 1 for the FCT lookup, but GetFieldsForPage takes a
                    // zero-based index, hence the minus one. A three-page form queries indices 0,
                    // 1 and 2 while reporting pages 1, 2 and 3.
                    var pageFields = formData.GetFieldsForPage(currentPage - 1);

                    Trace.ForReportFileManager("ReportFileManager().ProcessTagItems(): ProcessFormPageTagItems=" + currentPage);
                    ProcessFormPageTagItems(currentForm, currentPage, pageFields, fctMap, dataSource);
                }
            }
            Trace.ForReportFileManager("ReportFileManager().ProcessTagItems(): Done");
        }

        #endregion

        #region Form Lookup

        /// <summary>
        /// Cache of forms by id, shared by every caller for the life of the process. It is created
        /// on first use, and within this class entries are only ever added. Failed loads are not
        /// stored, so a form that threw is retried on the next call.
        /// </summary>
        private static Dictionary<string, IForm> _loadedForms;

        /// <summary>
        /// Returns null when the data source reports the form missing from the PAK, which is
        /// checked on every call even for cached forms. It also returns null when GetFormByFormId
        /// throws, and in that case the exception is only traced.
        /// </summary>
        public static IForm GetForm(IReportDataSource dataSource, string formId, IFormFileManager formFileManager)
        {
            Trace.ForReportFileManager("ReportFileManager().GetForm() - formId '{0}'.", formId);

            // Check to see if this form exists in the PAK file.
            if ( ! dataSource.HasFormInPak(formId))
                return null;

            // If _loadedForm hasn't been instantiate create an empty one.
            if (_loadedForms == null) {
                _loadedForms = new Dictionary<string, IForm>();
            }

            IForm result;

            // Check to see if the form is already in the loaded forms list.
            if (_loadedForms.ContainsKey(formId))
            {
                result = _loadedForms[formId];
            } 
            else 
            {
                // Form hasn't been loaded... so we need to load it.
                try
                {
                    Trace.ForReportFileManager("ReportFileManager().GetForm() - Attempting to open form '{0}'.", formId);
                    result = formFileManager.GetFormByFormId(formId);
                }
                catch (Exception exception)
                {
                    // Since the form has been verified as existing in the PAK file and being
                    // included in the FormCT map, this should be impossible if things are alright.
                    Trace.ForReportFileManager("ReportFileManager().GetForm() - Form {0} could not be loaded!.", formId);
                    System.Diagnostics.Trace.WriteLine(exception);
                    result = null;
                }

                if (null != result) {
                    _loadedForms.Add(formId, result);
                }
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Scans only fields whose tag name decodes to formGroup and reports the smallest and
        /// largest GroupIteration among them; with iterations 3, 1 and 2 the outputs are 1 and 3.
        /// When no field belongs to the group, both outputs stay -1.
        /// </summary>
        public static void GetFirstAndLastCompNumbers(IEnumerable<IField> pageFields, FormGroup formGroup, out int firstCompNumber, out int lastCompNumber)
        {
            var firstCompNumberResult = -1;
            var lastCompNumberResult  = -1;

            foreach(var currentField in pageFields)
            {
                var tagNameDescriptor = new TagNameDescriptor(currentField.TagName);

                if (tagNameDescriptor.GroupType != formGroup)
                    continue;

                if (firstCompNumberResult == -1 
                    || firstCompNumberResult > tagNameDescriptor.GroupIteration)
                {
                    firstCompNumberResult = tagNameDescriptor.GroupIteration;
                }

                if (lastCompNumberResult < tagNameDescriptor.GroupIteration)
                    lastCompNumberResult = tagNameDescriptor.GroupIteration;
            }

            firstCompNumber = firstCompNumberResult;
            lastCompNumber  = lastCompNumberResult;
        }

        #region Utils

        /// <summary>
        /// Removes the form's whole UAD branch first, then writes the identifier under OPTIONS,
        /// which lies outside that branch, and the assembly description inside it. Writing before
        /// the removal would lose the assembly tag.
        /// </summary>
        private static void ResetUadDataForForm(string formId, IReportDataSource dataSource)
        {
            // Clear existing storage data.
            dataSource.RemoveDataStorage(string.Format("\\DATA\\{0}\\UAD", formId));

            // Set Version Identifier.
            dataSource.WriteTagData(string.Format("\\DATA\\{0}\\OPTIONS\\UAD_IDENTIFIER.1", formId), "UAD Version 9/2011");

            // Set Version of UAD Binary
            dataSource.WriteTagData(string.Format("\\DATA\\{0}\\UAD\\UAD_ASSEMBLY.1", formId), AssemblyInfo);
        }

        private static string AssemblyInfo {
            get {
                Assembly currentAssembly = Assembly.GetExecutingAssembly();
                AssemblyName assemblyName = currentAssembly.GetName();
                return String.Format("Name: \"{0}\"  Version: \"{1}.{2}.{3}.{4}\"", assemblyName.Name, assemblyName.Version.Major, assemblyName.Version.Minor, assemblyName.Version.Build, assemblyName.Version.Revision);
            }
        }

        private static void ResetUadDataForForm(IForm formData, IReportDataSource dataSource)
        {
            ResetUadDataForForm(formData.FormId, dataSource);
        }

        /// <summary>
        /// For each field, the page number is first remapped through PageRemapperFactory using the
        /// field's group and comparable number. The FCT is then queried with the remapped page, and
        /// fields it does not list are skipped. Each tag item is given the data source before it is
        /// processed, so later reads and writes through currentTagItem.DataSource use it.
        /// </summary>
        private static void ProcessFormPageTagItems(string currentFormName, int pageNumber, IField[] pageFields, FctMap fctMap, IReportDataSource dataSource)
        {
            Trace.ForReportFileManager("ReportFileManager().ProcessFormPageTagItems(): page="+pageNumber);

            // For each form field in the form files.
            foreach (var currentField in pageFields)
            {
                Trace.ForReportFileManager("ReportFileManager().ProcessFormPageTagItems(): page=" + pageNumber + ": field=" + currentField.TagName);

                var currentFieldLocation = new FormFieldLocation(currentFormName, pageNumber, currentField.TagName);
                var newPageNumber = PageRemapperFactory.RecalculatePageNumber(fctMap, currentFormName, pageNumber, currentFieldLocation.TagGroup, currentFieldLocation.ComparableNumber, currentFieldLocation.TagName);

                // Check to see if FCT has information about this field... some page/fieldname combinations existin the FCT but have no tags associated to them.
                if (!fctMap.HasFormPageField(currentFormName, newPageNumber, currentFieldLocation.TagName))
                    continue;

                // Loop through each tag item in the current form field.
                foreach (TagItem currentTagItem in fctMap.Forms[currentFormName][newPageNumber][currentFieldLocation.TagName])
                {
                    currentTagItem.DataSource = dataSource;

                    // Items of the comparable groups repeat once per comparable.
                    if (currentTagItem.Group == TagGroupType.ComparableSales || currentTagItem.Group == TagGroupType.ComparableListing
                        || currentTagItem.Group == TagGroupType.ComparableLand || currentTagItem.Group == TagGroupType.ComparableRental)
                    {
                        // Find out which sales page is being iterated over.
                        var iCompNumber = GetFieldCompNumber(currentField, currentTagItem);

                        // Check for unresolved comp.
                        if (0 < iCompNumber)
                        {
                            Trace.ForReportFileManager(string.Format("ReportFileManager().ProcessFormPageTagItems(): page={0}; CompSale={1}; field={2}", pageNumber, iCompNumber, currentField.TagName));

                            // Was unable to come up with a solution that wouldn't mean finding the errant sales grid page between each pass.
                            ProcessIndividualTagItem(currentFormName, newPageNumber, iCompNumber, pageFields, currentTagItem, fctMap);
                        }
                    }
                    else if (currentField.TagName.Equals(currentTagItem.CurrentTagPath(0), StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Subject, Location, or Site data.
                        Trace.ForReportFileManager(string.Format("ReportFileManager().ProcessFormPageTagItems(): page={0}; Subject; field={1}", pageNumber, currentField.TagName));
                        // Non-comparable items are processed only when the field's name equals the
                        // item's path for index 0, and -1 is passed as the comparable number.
                        // Fields that match neither branch are ignored.
                        ProcessIndividualTagItem(currentFormName, newPageNumber, -1, pageFields, currentTagItem, fctMap);
                    }
                }
            }
        }

        /// <summary>
        /// Finds which comparable a field belongs to by comparing its tag name, case-insensitively,
        /// with the item's path for indices 1 through 99 and returning the first hit; a field equal
        /// to the path for index 4 yields 4. No hit returns -1, which the caller treats as
        /// unresolved and skips.
        /// </summary>
        private static int GetFieldCompNumber(IField field, TagItem tagItem)
        {
            for (var i = 1; i < 100; i++)
            {
                if (field.TagName.Equals(tagItem.CurrentTagPath(i), StringComparison.CurrentCultureIgnoreCase))
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Items whose parse type is NotParsed are skipped. Items of type NotParsedButValid only
        /// get their validation flag set to X, and ParsePdfView does not run for them. Otherwise
        /// the resolved tag path must be among the page's fields or InvalidOperationException is
        /// thrown. Any exception from ParsePdfView is traced with form, group and tag name and then
        /// rethrown unchanged.
        /// </summary>
        private static void ProcessIndividualTagItem(string currentFormName, int pageNumber, int iCompNumber, IField[] pageFields, ITagDataModel currentTagItem, FctMap fctMap)
        {
            if (currentTagItem.ParseValue.Type.Equals("NotParsed", StringComparison.CurrentCultureIgnoreCase))
                return;

            if (currentTagItem.ParseValue.Type.Equals("NotParsedButValid", StringComparison.CurrentCultureIgnoreCase)) {
                WriteParseValidationTagData(currentTagItem, iCompNumber, "X");
                return;
            }

            if ( ! pageFields.Contains(currentTagItem.CurrentTagPath(iCompNumber)))
                throw new InvalidOperationException(string.Format("Form {0} does not contain tag {1} on page {2}!", currentFormName, currentTagItem.CurrentTagPath(iCompNumber), pageNumber));

            try
            {
                Trace.ForReportFileManager("ReportFileManager().ProcessIndividualTagItem(): tag=" + currentTagItem.CurrentTagPath(iCompNumber));
                currentTagItem.ParsePdfView(iCompNumber, fctMap.Picklists);
            }
            catch (Exception exception)
            {
                string traceMessage = string.Format("ReportFileManager().ProcessIndividualTagItem() - ParsePdfView() for Form [{0}] Section [{1}] Tag [{2}] threw an exception.", GetValueForTagPathReplacable(currentTagItem, "ParentForm"), currentTagItem.Group, currentTagItem.TagName);
                System.Diagnostics.Trace.WriteLine(exception, traceMessage);

                throw;
            }
        }

        /// <summary>
        /// Writes X as the flag only when the item reports ParseSucceeded and every required path
        /// that cannot be blank has data. In all other cases it writes an empty string, clearing
        /// any X left earlier. An item with an empty tag name writes nothing.
        /// </summary>
        public static void WriteParseSucceededTag(ITagDataModel currentTagItem, int replicatedSectionIndex)
        {
            Trace.ForReportFileManager("ReportFileManager().WriteParseSucceededTag()");

            if (string.IsNullOrEmpty(currentTagItem.TagName)) {
                Trace.ForReportFileManager("ReportFileManager().WriteParseSucceededTag() - Tag Name for current tag item is empty.");
                return;
            }

            // Build list of paths which are required for the tag to have a valid Parse Result.
            // We need to cache this list because many tags can share the same parsePaths; and it would
            // wreak havoc if anything were to change part way through the process.
            var tagsNeedingData = RequiredForValidParseTagList(currentTagItem, replicatedSectionIndex);

            var parseResult = string.Empty;

            if (currentTagItem.ParseSucceeded == true 
                && AllRequiredForValidParseTagsHaveData(currentTagItem, tagsNeedingData))
            {
                parseResult = "X";
            }

            WriteParseValidationTagData(currentTagItem, replicatedSectionIndex, parseResult);

            Trace.ForReportFileManager("ReportFileManager().WriteParseSucceededTag() - Exiting.");
        }

        /// <summary>
        /// Builds the flag path from the ParentForm value, then UAD, then the section rendered from
        /// the item's group and replicatedSectionIndex, then the flag name; for a tag PRICE.1 the
        /// last segment is PRICE_PARSED_X.1. An empty source tag name means nothing is written.
        /// </summary>
        private static void WriteParseValidationTagData(ITagDataModel currentTagItem, int replicatedSectionIndex, string data)
        {
            Trace.ForReportFileManager("ReportFileManager().WriteParseValidationTagData()");

            var tagName = BuildParsedValidationTagName(currentTagItem.TagName);
            if (string.IsNullOrEmpty(tagName)) {
                Trace.ForReportFileManager("ReportFileManager().WriteParseValidationTagData() - Parse Succeeded Tag Name is empty.");
                return;
            }

            // Create and replace the tag path variables.
            var parentForm = GetValueForTagPathReplacable(currentTagItem, "ParentForm");
            var parentSection = GetValueForTagPathReplacable(currentTagItem, currentTagItem.Group.ToString(), replicatedSectionIndex);
            Trace.ForReportFileManager("ReportFileManager().WriteParseValidationTagData() - [{0}\\{1}\\{2}]", parentForm, parentSection, currentTagItem.TagName);

            var tagPath = string.Format("{0}\\UAD\\{1}\\{2}", parentForm, parentSection, tagName);

            Trace.ForReportFileManager("ReportFileManager().WriteParseValidationTagData() - Writing [{0}] = [{1}].", tagPath, data);

            // Set state of whether or not this parsing was successful.
            currentTagItem.DataSource.WriteTagData(tagPath, data);

            Trace.ForReportFileManager("ReportFileManager().WriteParseValidationTagData() - Exiting.");
        }

        /// <summary>
        /// Inserts _PARSED_X before the last dot so any suffix after it is kept: A.B.2 becomes
        /// A.B_PARSED_X.2, while a name with no dot, such as PRICE, becomes PRICE_PARSED_X.
        /// </summary>
        private static string BuildParsedValidationTagName(string sourceTagName)
        {
            if (string.IsNullOrEmpty(sourceTagName))
                return string.Empty;

            string validationTagName;

            // if the last occurrence of '.' is found, insert before it.
            var index = sourceTagName.LastIndexOf('.');
            if (-1 != index) {
                var leftHalf = sourceTagName.Substring(0, index);
                var rightHalf = sourceTagName.Substring(index);

                validationTagName = leftHalf + "_PARSED_X" + rightHalf;
            } else {
                // else output it with '_PARSED_X' thrown at the end.
                validationTagName = sourceTagName + "_PARSED_X";
            }

            return validationTagName;
        }

        /// <summary>
        /// Splits a trailing underscore-number off the replacable name and uses it as the section
        /// index: Section_2 renders Section with index 2. ParentForm, or a name whose last part is
        /// not an integer such as A_B, renders unchanged with index -1.
        /// </summary>
        private static string GetValueForTagPathReplacable(ITagDataModel currentTagItem, string replacable)
        {
            var replicatedSectionIndex = -1;

            var tagPath = replacable;

            var parts = replacable.Split("_".ToCharArray());
            if (parts.Length > 1) {
                int x;
                if (int.TryParse(parts[parts.Length - 1], out x)) {
                    replicatedSectionIndex = x;
                    tagPath = tagPath.Substring(0, tagPath.LastIndexOf("_"));
                }
            }

            return GetValueForTagPathReplacable(currentTagItem, tagPath, replicatedSectionIndex);
        }

        /// <summary>
        /// Each call builds a new TagItemReplacableStrategy from the item's form name and group to
        /// do the rendering.
        /// </summary>
        private static string GetValueForTagPathReplacable(ITagDataModel currentTagItem, string replacable, int replicatedSectionIndex)
        {
            var strategy = new TagItemReplacableStrategy(currentTagItem.FormName, currentTagItem.Group.ToString());
            return strategy.Render(replacable, replicatedSectionIndex);
        }

        /// <summary>
        /// Maps each required parse path, after its replacables are resolved for the section index
        /// and the result is upper-cased, to its BlankCanBeValid flag. Upper-casing makes paths
        /// that differ only in case count as duplicates, and the flag of the first such path is
        /// kept. A path whose resolution throws is traced and left out, so it does not block a
        /// valid result.
        /// </summary>
        private static Dictionary<string, bool> RequiredForValidParseTagList(ITagDataModel currentTagItem, int replicatedSectionIndex)
        {
            var requiredTagPaths = new Dictionary<string, bool>();

            foreach (var currentParsePath in currentTagItem.ParsePaths.Values)
            {
                if ( ! currentParsePath.RequiredForValidParse)
                    continue;

                try {
                    var tagPath = currentTagItem
                                    .ProcessTagPathReplacables(currentParsePath.Path, replicatedSectionIndex)
                                    .ToUpper();

                    if (requiredTagPaths.ContainsKey(tagPath)) {
                        Trace.ForReportFileManager("ReportFileManager().RequiredForValidParseTagList() - Form [{0}] Section [{1}] contains duplicate RequiredForValidParse path [{2}].", GetValueForTagPathReplacable(currentTagItem, "ParentForm"), currentTagItem.Group, tagPath);
                        continue;
                    }
                    requiredTagPaths.Add(tagPath, currentParsePath.BlankCanBeValid);

                } catch (Exception exception) {
                    System.Diagnostics.Trace.WriteLine(exception);
                }
            }

            return requiredTagPaths;
        }

        /// <summary>
        /// An empty list returns false, so an item with no required paths never gets the X flag.
        /// Paths flagged BlankCanBeValid are not read at all, and every other path must read back
        /// non-empty, with null counting as empty.
        /// </summary>
        private static bool AllRequiredForValidParseTagsHaveData(ITagDataModel currentTagItem, Dictionary<string, bool> requiredTagList)
        {
            // Make sure there are some TagPaths in the list.
            if (0 == requiredTagList.Count())
                return false;

            // Check to see that each tagPath has data.
            foreach(var tagPath in requiredTagList.Keys) {
                var blankCanBeValid = requiredTagList[tagPath];
                if (blankCanBeValid) {
                    continue;
                }

                var tagData = currentTagItem.DataSource.ReadTagData(tagPath) ?? string.Empty;
                if (string.IsNullOrEmpty(tagData)) {
                    return false;
                }
            }

            return true;
        }
        #endregion
    }
}
