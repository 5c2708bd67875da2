/*
 * A COM-visible manager that ties form field locations to UAD dialogs and tag data. Setting
 * MapFile and DataSource rebuilds the shared FctMap that the map lookups, HasDialog and ShowDialog
 * read. HasDialog and ShowDialog first rebuild the location by shifting the comparable number and
 * remapping the page, then check the map, the item's valid-process conditions and the dialog
 * factory. SetTagDataModel stores a tag data model and location pair that the later tag-model
 * calls read, so it has to run before them. Many calls clear LastErrorText on entry, then catch,
 * trace and record exceptions there instead of throwing.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.Manager.Dialogs;
using NORLETEC.UAD.Manager.Factories;
using NORLETEC.UAD.DataModels;

namespace NORLETEC.UAD.Manager
{
    /// <summary>
    /// COM clients bind to this class through this fixed GUID, so changing it breaks existing
    /// registrations.
    /// </summary>
    [Guid("9027782A-1C17-45a0-BF20-5C57F21CAEF7")]
    [ComVisible(true)]
    public class UadManager : IUADManager, IFormQuery, IManagerDialogHelper
    {
        /// <summary>
        /// The path the FctMap is loaded from; it is paired with _dataSource when the map is
        /// rebuilt.
        /// </summary>
        private string _mapFile;
        private IReportDataSource _dataSource;
        /// <summary>
        /// Stays null until MapFile is non-empty and DataSource is non-null;
        /// ResetFctMapForNewDataSource rebuilds it from scratch whenever either one is set.
        /// </summary>
        private FctMap          _fctMap;
        /// <summary>
        /// _tagDataModel and _formFieldLocation are set together by SetTagDataModel and nulled
        /// together when it fails; the path, processing, wrap-up, PDF view and picklist calls all
        /// read this pair.
        /// </summary>
        private ITagDataModel   _tagDataModel;
        private IFormFieldLocation _formFieldLocation;

        /// <summary>
        /// Holds the message from the most recent failure; many methods reset it to empty on entry,
        /// so it has to be read right after the call of interest.
        /// </summary>
        private string _lastError;
        public string LastErrorText
        {
                get { return _lastError; }
                private set { _lastError = value; }
        }

        #region Constructors
        /// <summary>
        /// Starts with no map, so HasEquivalent throws InvalidOperationException until MapFile and
        /// DataSource are both set.
        /// </summary>
        public UadManager()
        {
            _fctMap = null;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Either setter triggers a map rebuild, so the two can be set in any order; the map only
        /// exists once both hold values.
        /// </summary>
        public IReportDataSource DataSource
        {
            get { return _dataSource; }
            set 
            {
                _dataSource = value;
                ResetFctMapForNewDataSource();
            }
        }

        /// <summary>
        /// Reassigning the same path still reloads the map, because the setter always calls
        /// ResetFctMapForNewDataSource.
        /// </summary>
        public string MapFile
        {
            get { return _mapFile; }
            set
            {
                _mapFile = value;
                ResetFctMapForNewDataSource();
            }
        }
        #endregion

        #region Interface Implementation

        /// <summary>
        /// Converts formName to its alternate name through FormName and reports whether the map
        /// lists that name. An empty name also raises ArgumentNullException. LastErrorText is never
        /// cleared here and is only set when the form is missing.
        /// </summary>
        public bool HasEquivalent(string formName)
        {
            if (string.IsNullOrEmpty(formName))
            {
                throw new ArgumentNullException("formName", "null or empty string parameter encountered");
            }

            // A failed or incomplete map load leaves _fctMap null, and that is reported here as an
            // exception rather than as false.
            if (null == _fctMap)
            {
                throw new InvalidOperationException("FctMap is not initialized");
            }

            var form = new NORLETEC.UAD.Manager.Forms.FormName(formName);

            var alternativeName = form.AlternateName;

            // The same key lookup runs twice, once to set the message and once for the return
            // value.
            if (!_fctMap.Forms.ContainsKey(alternativeName))
            {
                LastErrorText = "Form: " + alternativeName + " is not listed as a supported UAD form.\nYour FCTMap.xml file may be out of date";            
            }

            return _fctMap.Forms.ContainsKey(alternativeName);
        }

        /// <summary>
        /// Returns string.Empty when there is no equivalent; the exceptions HasEquivalent throws
        /// for an empty name or a missing map reach the caller.
        /// </summary>
        public string GetEquivalent(string formName)
        {
            if (!HasEquivalent(formName))
            {
                return string.Empty;
            }

            var form = new NORLETEC.UAD.Manager.Forms.FormName(formName);

            return form.AlternateName;
        }

        /// <summary>
        /// Needs no map; the answer comes entirely from parsing formName.
        /// </summary>
        public bool IsUad(string formName)
        {
            var form = new NORLETEC.UAD.Manager.Forms.FormName(formName);

            return form.IsUad;
        }

        /// <summary>
        /// Returns true only when the rebuilt location has a tag item whose conditions pass and the
        /// dialog factory has a dialog for it. Exceptions inside the try become false with their
        /// message in LastErrorText.
        /// </summary>
        public bool HasDialog(IFormFieldLocation formFieldLocation)
        {
            Switches.ForUadManager("UadManager - HasDialog()");

            // This rebuild runs outside the try, unlike in ShowDialog, so an exception from it
            // reaches the caller instead of becoming false.
            formFieldLocation = RebuildFormFieldLocation(formFieldLocation);
            LastErrorText = string.Empty;

            bool hasDialog = false;
            try
            {
                Switches.ForUadManager("UadManager - HasDialog() - Calling TagItemExists()");
                // The && short-circuits, so DialogExists runs only after a tag item is found;
                // DialogExists clears LastErrorText and writes its own message.
                hasDialog = TagItemExists(formFieldLocation) && DialogExists(formFieldLocation);
                if (!hasDialog)
                {
                    Switches.ForUadManager("UadManager - HasDialog() - LastErrorText \"{0}\".", LastErrorText);
                }
            }
            catch (Exception e)
            {
                Switches.ForUadManager("UadManager - HasDialog() - Exception Caught: {0}", e.Message);
                Trace.WriteLine(e);
                // The exception message replaces whatever TagItemExists or DialogExists had
                // recorded, and hasDialog stays false.
                LastErrorText = e.Message;
            }

            Switches.ForUadManager(string.Format("UadManager - HasDialog() - Normal exit - LastErrorText = \"{0}\".", LastErrorText));
            return hasDialog;
        }

        /// <summary>
        /// Runs the same checks as HasDialog, writes the UAD identifier tag, builds the dialog,
        /// positions it and shows it modally. It maps the outcome to NoTagItemInMap,
        /// DialogNotFound, Failed, Cancelled, Exception or Success.
        /// </summary>
        public ShowDialogResult ShowDialog(IFormFieldLocation formFieldLocation, IDialogHost dialogHost, bool dialogIsEditable)
        {
            Switches.ForUadManager("UadManager - ShowDialog()");

            LastErrorText = string.Empty;
            UADDialogForm worksheet = null;
            DialogResult result;

            try
            {
                // For example, ComparableNumber -1 becomes 0 with the Subject group, and 2 becomes
                // 3; the page is then remapped for the new values.
                formFieldLocation = RebuildFormFieldLocation(formFieldLocation);

                Switches.ForUadManager("UadManager - ShowDialog() - Before TagItemExists");
                // False here also covers an item that exists but whose valid-process conditions
                // all fail; in that case LastErrorText is empty.
                if (!TagItemExists(formFieldLocation))
                {
                    Switches.ForUadManager("UadManager - ShowDialog() - ShowDialogResult.NoTagItemInMap \"{0}\".", LastErrorText);
                    return ShowDialogResult.NoTagItemInMap;
                }

                Switches.ForUadManager("UadManager - ShowDialog() - Before DialogExists");
                if (!DialogExists(formFieldLocation))
                {
                    Switches.ForUadManager("UadManager - ShowDialog() - ShowDialogResult.DialogNotFound \"{0}\".", LastErrorText);
                    return ShowDialogResult.DialogNotFound;
                }

                Switches.ForUadManager("UadManager - ShowDialog() - Before PopulateUadIdentifierTag");
                // The identifier tag is written only after both checks pass, and before the dialog
                // is created or shown, so it is written even if the user cancels.
                PopulateUadIdentifierTag(formFieldLocation);

                Switches.ForUadManager("UadManager - ShowDialog() - Before DialogFactory.Create");

                // Guidance is shown unless GuidanceState is exactly Hide.
                worksheet = DialogFactory.Create(formFieldLocation,
                                     _dataSource
                                    , _fctMap
                                    , (Visibility.Hide != dialogHost.Options.GuidanceState)
                                    , dialogIsEditable
                                                );

                // Manual start position makes the form keep these coordinates; the host anchor
                // becomes the starting point that the AtField mode clamps onto the screen that
                // holds it.
                worksheet.StartPosition = FormStartPosition.Manual;
                worksheet.Left = dialogHost.AnchorX;
                worksheet.Top = dialogHost.AnchorY;

                // The form is passed both as the Control to move and as the IUADDialog that
                // supplies the guidance width. An unknown WindowPosition throws
                // NotImplementedException, which the catch below turns into
                // ShowDialogResult.Exception.
                Switches.ForUadManager("UadManager - ShowDialog() - Before PositionDialog");
                // Tell the dialog where we need it.
                PositionDialog(dialogHost, worksheet, worksheet);

                // ShowDialog blocks until the form closes, and the form's result decides the
                // outcome.
                Switches.ForUadManager("UadManager - ShowDialog() - Before worksheet.ShowDialog()");
                // Turn control over to the dialog.
                result = worksheet.ShowDialog();

                // Any result other than OK or Cancel counts as Failed; OK falls through to
                // Success.
                if (DialogResult.OK != result && DialogResult.Cancel != result)
                {
                    Switches.ForUadManager("UadManager - ShowDialog() - Failed - LastErrorText (before) = \"{0}\".", LastErrorText);
                    LastErrorText = "Dialog did not exit properly.";
                    Switches.ForUadManager("UadManager - ShowDialog() - Failed - LastErrorText = \"{0}\".", LastErrorText);
                    return ShowDialogResult.Failed;
                }

                if (DialogResult.Cancel == result)
                {
                    Switches.ForUadManager("UadManager - ShowDialog() - Cancelled - LastErrorText = \"{0}\".", LastErrorText);
                    return ShowDialogResult.Cancelled;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                LastErrorText = e.Message;
                Switches.ForUadManager("UadManager - ShowDialog() - Exception - LastErrorText = \"{0}\".", LastErrorText);
                return ShowDialogResult.Exception;
            }
            finally
            {
                // Runs on every exit once the form exists, including the early returns and the
                // exception path; before DialogFactory.Create returns, worksheet is still null and
                // nothing is disposed.
                if (null != worksheet)
                {
                    Switches.ForUadManager("UadManager - ShowDialog() - Before worksheet dispose.");
                    worksheet.Dispose();
                }
            }

            Switches.ForUadManager("UadManager - ShowDialog() - Normal exit - LastErrorText = \"{0}\".", LastErrorText);
            return ShowDialogResult.Success;
        }

        /// <summary>
        /// Stores the location exactly as given, without RebuildFormFieldLocation, and builds the
        /// tag data model from it. On failure both fields go back to null, so later calls see no
        /// model.
        /// </summary>
        public void SetTagDataModel(IFormFieldLocation formFieldLocation)
        {
            Switches.ForUadManager("UadManager - SetTagDataModel()");

            LastErrorText = string.Empty;

            _tagDataModel = null;
            // The location is stored before the build so the utility call can read the same field;
            // the catch undoes it.
            _formFieldLocation = formFieldLocation;

            try
            {
                _tagDataModel = DialogUtilities.GetTagDataModel(DataSource, _formFieldLocation, _fctMap);
            }
            catch (Exception e)
            {
                _formFieldLocation = null;
                _tagDataModel = null;

                Trace.WriteLine(e);
                LastErrorText = e.Message;
                Switches.ForUadManager(string.Format("UadManager - SetTagDataModel() - Exception - LastErrorText = \"{0}\".", LastErrorText));
            }

            Switches.ForUadManager("UadManager - Exiting SetTagDataModel()");
        }

        /// <summary>
        /// Looks up a named path for the stored model and location; on any exception it returns
        /// string.Empty and records the message.
        /// </summary>
        public string GetTagPathByPathName(string nameOfPathInMap, bool useOtherPath)
        {
            Switches.ForUadManager("UadManager - GetTagPathByPathName()");

            LastErrorText = string.Empty;
            string tagPath = string.Empty;

            try
            {
                // Before SetTagDataModel succeeds, both stored values here are null.
                tagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, _formFieldLocation, nameOfPathInMap, useOtherPath);

            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                LastErrorText = e.Message;
                Switches.ForUadManager(string.Format("UadManager - GetTagPathByPathName() - Exception - LastErrorText = \"{0}\".", LastErrorText));
            }

            Switches.ForUadManager("UadManager - Exiting GetTagPathByPathName()");
            return tagPath;
        }
        /// <summary>
        /// Runs the Ex variant with the stored location; the Ex variant catches and records its own
        /// exceptions and clears LastErrorText again on entry.
        /// </summary>
        public void ProcessUnparsedTagDataModel()
        {
            Switches.ForUadManager("UadManager - ProcessUnparsedTagDataModel()");

            LastErrorText = string.Empty;

            try
            {
                ProcessUnparsedTagDataModelEx(_formFieldLocation);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                LastErrorText = e.Message;
                Switches.ForUadManager(string.Format("UadManager - ProcessUnparsedTagDataModel() - Exception - LastErrorText = \"{0}\".", LastErrorText));
            }

            Switches.ForUadManager("UadManager - Exiting ProcessUnparsedTagDataModel()");
        }
        /// <summary>
        /// Uses the supplied location together with the stored tag data model and map, so a caller
        /// can process for a location other than the stored one.
        /// </summary>
        public void ProcessUnparsedTagDataModelEx(IFormFieldLocation formFieldLocation)
        {
            Switches.ForUadManager("UadManager - ProcessUnparsedTagDataModelEx()");

            LastErrorText = string.Empty;

            try
            {
                DialogUtilities.ProcessUnparsedTagDataModel(DataSource, formFieldLocation, _tagDataModel, _fctMap);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                LastErrorText = e.Message;
                Switches.ForUadManager(string.Format("UadManager - ProcessUnparsedTagDataModelEx() - Exception - LastErrorText = \"{0}\".", LastErrorText));
            }

            Switches.ForUadManager("UadManager - Exiting ProcessUnparsedTagDataModelEx()");
        }

        /// <summary>
        /// Writes wrap-up data for the stored model and location; failures end up only in
        /// LastErrorText.
        /// </summary>
        public void WriteWrapupData()
        {
            Switches.ForUadManager("UadManager - WriteWrapupData()");

            LastErrorText = string.Empty;

            try
            {
                DialogUtilities.WriteWrapupData(DataSource, _formFieldLocation, _tagDataModel, _fctMap);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                LastErrorText = e.Message;
                Switches.ForUadManager(string.Format("UadManager - WriteWrapupData() - Exception - LastErrorText = \"{0}\".", LastErrorText));
            }

            Switches.ForUadManager("UadManager - Exiting WriteWrapupData()");
        }

        /// <summary>
        /// Unlike the wrap-up call, this one passes no FctMap, only the data source and the stored
        /// pair.
        /// </summary>
        public void WriteAllAdditonalDataPaths()
        {
            Switches.ForUadManager("UadManager - WriteAllAdditonalDataPaths()");

            LastErrorText = string.Empty;

            try
            {
                DialogUtilities.WriteAllAdditonalDataPaths(DataSource, _formFieldLocation, _tagDataModel);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                LastErrorText = e.Message;
                Switches.ForUadManager(string.Format("UadManager - WriteAllAdditonalDataPaths() - Exception - LastErrorText = \"{0}\".", LastErrorText));
            }

            Switches.ForUadManager("UadManager - Exiting WriteAllAdditonalDataPaths()");
        }

        /// <summary>
        /// Needs only the supplied location, not the map or the stored model; it returns
        /// string.Empty on failure.
        /// </summary>
        public string BuildFullTagDataPath(IFormFieldLocation formFieldLocation)
        {
            Switches.ForUadManager("UadManager - BuildFullTagDataPath()");

            LastErrorText = string.Empty;
            string pathToTagData = string.Empty;

            try
            {
                pathToTagData = DialogUtilities.BuildFullTagDataPath(formFieldLocation);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                LastErrorText = e.Message;
                Switches.ForUadManager(string.Format("UadManager - BuildFullTagDataPath() - Exception - LastErrorText = \"{0}\".", LastErrorText));
            }

            Switches.ForUadManager("UadManager - Exiting BuildFullTagDataPath()");
            return pathToTagData;
        }

        /// <summary>
        /// Builds the PDF view text for the supplied location's comparable number, using the map's
        /// picklists. A null stored model or map ends in the catch and gives string.Empty.
        /// </summary>
        public string GetPdfView(IFormFieldLocation formFieldLocation)
        {
            Switches.ForUadManager("UadManager - GetPdfView()");

            LastErrorText = string.Empty;
            string pdfView = string.Empty;

            try
            {
                // ComparableNumber is taken as given here; it is not shifted the way
                // RebuildFormFieldLocation shifts it.
                pdfView = _tagDataModel.GetPdfView(formFieldLocation.ComparableNumber, _fctMap.Picklists);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                LastErrorText = e.Message;
                Switches.ForUadManager(string.Format("UadManager - GetPdfView() - Exception - LastErrorText = \"{0}\".", LastErrorText));
            }

            Switches.ForUadManager("UadManager - Exiting GetPdfView()");
            return pdfView;
        }

        /// <summary>
        /// There is no try/catch here, so exceptions reach the caller and LastErrorText is left
        /// unchanged.
        /// </summary>
        public IDialogListItem[] GetPicklistItems(string fullTagPath)
        {
            return DialogUtilities.GetPicklistItems(_tagDataModel, _formFieldLocation, _fctMap, fullTagPath);
        }

        /// <summary>
        /// Same as GetPicklistItems but returns a single option item; exceptions are not caught.
        /// </summary>
        public IDialogListItem GetOptionPicklistItem(string fullTagPath)
        {
            return DialogUtilities.GetOptionPicklistItem(_tagDataModel, _formFieldLocation, _fctMap, fullTagPath);
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Hidden from COM because it is only an internal step of the DataSource and MapFile
        /// setters.
        /// </summary>
        [ComVisible(false)]
        private void ResetFctMapForNewDataSource()
        {
            Switches.ForUadManager("UadManager - ResetFctMapForNewDataSource()");
            try 
            {
                // Clearing first means a failed load leaves the map null instead of keeping the
                // old one.
                _fctMap = null;

                // With only one of the two inputs set, the method returns quietly and the map
                // stays null.
                if (string.IsNullOrEmpty(MapFile) || null == DataSource)
                {
                    Switches.ForUadManager("UadManager - ResetFctMapForNewDataSource() - FCTMap is still null");
                    return;
                }

                Switches.ForUadManager("UadManager - ResetFctMapForNewDataSource() - FCT Map Initialized!");
                _fctMap = new FctMap(MapFile, DataSource);
            }
            catch (Exception e)
            {
                Switches.ForUadManager("UadManager - ResetFctMapForNewDataSource() - Exception!: {0}", e.Message);
                Trace.WriteLine(e);
                // Only the failure path writes LastErrorText; a successful load leaves the
                // previous message in place.
                LastErrorText = e.Message;
            }

            Switches.ForUadManager("UadManager - Exiting ResetFctMapForNewDataSource()");
        }

        /// <summary>
        /// Checks form, page and tag keys in the map, filters the items by page, form and group,
        /// and then returns true on the first item whose valid-process conditions all pass.
        /// Exceptions are traced and rethrown.
        /// </summary>
        [ComVisible(false)]
        private bool TagItemExists(IFormFieldLocation formFieldLocation)
        {
            Switches.ForUadManager("UadManager - TagItemExists()");

            LastErrorText = string.Empty;
            // TagExistsInMap reads _fctMap directly, so a null map throws here, outside the try;
            // both callers catch it.
            if (!TagExistsInMap(formFieldLocation))
            {
                Switches.ForUadManager("UadManager - TagItemExists() - Tag did not exist in map: {0}", LastErrorText);
                return false;
            }
            
            Switches.ForUadManager("UadManager - TagItemExists() - Before try block");
            try
            {
                // Three nested lookups (form, then page, then tag name) followed by a filter that
                // also requires the item's group to equal the rebuilt location's TagGroup.
                var tags =     _fctMap.Forms[formFieldLocation.FormName]
                                                    [formFieldLocation.PageNumber]
                                                    [formFieldLocation.TagName]
                                            .Where(currentTagItem => (currentTagItem.PageNumber == formFieldLocation.PageNumber
                                                                   && currentTagItem.FormName   == formFieldLocation.FormName
                                                                   && currentTagItem.Group      == formFieldLocation.TagGroup)
                                                  );

                // An empty filter result sets a message that repeats the TagExistsInMap wording
                // for a missing tag, even though the key itself was found.
                var hasTagItems = tags.Count() > 0;
                if (!hasTagItems)
                {
                    LastErrorText = string.Format("No tag items for tag \"{0}\" page {1} form \"{2}\".", formFieldLocation.TagName, formFieldLocation.PageNumber, formFieldLocation.FormName);
                    Switches.ForUadManager("UadManager - TagItemExists(): {0}", LastErrorText);
                    return false;
                }

                // For example, with two items where the first has one process whose data fails and
                // the second has no processes, the second item returns true.
                foreach (var tagItem in tags)
                {
                    var currentTag = (TagItem)tagItem;
                    var foundInvalidProcess = false;
                    // Processes whose path resolves to empty are skipped, so an item with only
                    // such processes passes.
                    foreach (var validProcess in currentTag.ValidProcessCollection)
                    {
                        // Placeholders in the path are filled using the rebuilt comparable number.
                        var validProcessTagPath = currentTag.ProcessTagPathReplacables(validProcess.WhenTagname, formFieldLocation.ComparableNumber);
                        if (string.IsNullOrEmpty(validProcessTagPath))
                        {
                            continue;
                        }

                        // Missing tag data is treated as an empty string before the validity test.
                        var tagData = _dataSource.ReadTagData(validProcessTagPath) ?? string.Empty;
                        if (!validProcess.IsValid(tagData))
                        {
                            foundInvalidProcess = true;
                            break;
                        }
                    }

                    // One failing process rejects only this item; the loop goes on to the next
                    // one.
                    if (!foundInvalidProcess)
                        return true;
                }
            }
            catch (Exception e)
            {
                Switches.ForUadManager("UadManager - TagItemExists() - Exception!: {0}", e.Message);
                Trace.WriteLine(e);
                throw;                
            }

            // Reached when every item has a failing process; LastErrorText stays empty because it
            // was cleared on entry.
            return false;
        }

        /// <summary>
        /// Checks each level separately so the message names the first level that is missing.
        /// </summary>
        [ComVisible(false)]
        private bool TagExistsInMap(IFormFieldLocation formFieldLocation)
        {
            if (!_fctMap.Forms.ContainsKey(formFieldLocation.FormName))
            {
                LastErrorText = string.Format("No tag items for form \"{0}\".", formFieldLocation.FormName);
                return false;
            }

            // Page keys are compared with the page number after PageRemapperFactory has
            // recalculated it.
            if (!_fctMap.Forms[formFieldLocation.FormName].ContainsKey(formFieldLocation.PageNumber))
            {
                LastErrorText = string.Format("No tag items for page {0} form \"{1}\".", formFieldLocation.PageNumber, formFieldLocation.FormName);
                return false;
            }
            
            if (!_fctMap.Forms[formFieldLocation.FormName][formFieldLocation.PageNumber].ContainsKey(formFieldLocation.TagName))
            {
                LastErrorText = string.Format("No tag items for tag \"{0}\" page {1} form \"{2}\".", formFieldLocation.TagName, formFieldLocation.PageNumber, formFieldLocation.FormName);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clears LastErrorText and asks DialogFactory whether any dialog matches the location,
        /// setting a message only when none does.
        /// </summary>
        [ComVisible(false)]
        private bool DialogExists(IFormFieldLocation formFieldLocation)
        {
            LastErrorText = string.Empty;
            var hasDialog = DialogFactory.HasDialog(formFieldLocation);
            if (!hasDialog)
            {
                LastErrorText = string.Format("No dialogs found for tag \"{0}\" page {1} form \"{2}\".", formFieldLocation.TagName, formFieldLocation.PageNumber, formFieldLocation.FormName);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a new location with ComparableNumber shifted up by one, group forced to Subject
        /// when the number was -1, and page recalculated. The caller's object is left unchanged.
        /// </summary>
        [ComVisible(false)]
        private IFormFieldLocation RebuildFormFieldLocation(IFormFieldLocation formFieldLocation)
        {
            int comparableNumber = formFieldLocation.ComparableNumber;
            TagGroupType tagGroup = formFieldLocation.TagGroup;
            // For example, -1 with any group becomes group Subject and number 0; other numbers
            // keep their group.
            if (-1 == formFieldLocation.ComparableNumber)
            {
                tagGroup = TagGroupType.Subject;
            }

            // After this step -1 becomes 0 and 0 becomes 1, and every later lookup uses the
            // shifted number.
            ++comparableNumber;
            var pageNumber = formFieldLocation.PageNumber;
            // Needs _fctMap, so it runs after the map has been loaded; the remapped page drives
            // the key lookups in TagExistsInMap.
            pageNumber = PageRemapperFactory.RecalculatePageNumber(_fctMap, formFieldLocation.FormName, pageNumber, tagGroup, comparableNumber, formFieldLocation.TagName);
            // The rebuilt location keeps FormName and TagName and takes the new page, group and
            // number.
            formFieldLocation = new FormFieldLocation(formFieldLocation.FormName, pageNumber, formFieldLocation.TagName, tagGroup, comparableNumber);
            return formFieldLocation;
        }

        /// <summary>
        /// For a form named F, this writes the fixed identifier text to
        /// \DATA\F\OPTIONS\UAD_IDENTIFIER.1 in the data source.
        /// </summary>
        [ComVisible(false)]
        private void PopulateUadIdentifierTag(IFormFieldLocation formFieldLocation)
        {
            _dataSource.WriteTagData(string.Format("\\DATA\\{0}\\OPTIONS\\UAD_IDENTIFIER.1", formFieldLocation.FormName), "UAD Version 9/2011");
        }

        /// <summary>
        /// Moves the worksheet according to the host's WindowPosition option. The mover's width
        /// ignores the guidance area when guidance is not shown, and AtField starts from the anchor
        /// Left and Top already set by ShowDialog.
        /// </summary>
        [ComVisible(false)]
        private static void PositionDialog(IDialogHost dialogHost
                                         , Control worksheet
                                         , DialogCreatorStrategies.IUADDialog uadDialog
                                  )
        {
            Switches.ForUadManager("UadManager - PositionDialog()");

            // A null worksheet is logged and skipped rather than moved.
            if (null == worksheet)
            {
                Switches.ForUadManager("UadManager - PositionDialog() - worksheet is NULL");
                return;
            }

            // ApplicationCentered centers on the host owner window, ScreenCentered centers on the
            // primary screen, and AtField keeps the anchor but clamps it onto the screen that
            // holds it.
            switch (dialogHost.Options.WindowPosition)
            {
                case Position.ApplicationCentered:
                    WorksheetMover.CenterOnWindow(worksheet, dialogHost, uadDialog);
                    break;

                case Position.ScreenCentered:
                    WorksheetMover.CenterOnScreen(worksheet, dialogHost, uadDialog);
                    break;

                case Position.AtField:
                    WorksheetMover.KeepOnCurrentScreen(worksheet, dialogHost, uadDialog);
                    break;

                // Any other enum value throws; in ShowDialog this becomes
                // ShowDialogResult.Exception and the form is never shown.
                default:
                    throw new NotImplementedException("Invalid Option WindowPosition selected.");
            }
        }
        #endregion
    }
}
