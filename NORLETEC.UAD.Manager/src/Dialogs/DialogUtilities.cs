/*
 * Static helpers for the UAD dialogs: they resolve a form field location to its tag data model in
 * an FctMap, build and resolve tag paths, fill and read combo boxes from picklists, and write
 * parsed values back to a report data source. GetTagDataModel returns the first candidate model
 * whose validation processes all pass against the data source, and it stores that data source on
 * the model. ReadRawTagData, WriteRawTagDefaultData, ValidateParseSucceededTag and
 * ShowParseFailureDialog later read through that stored DataSource. The optional "not found"
 * picklist item's index is kept in ComboBox.Tag by SetPicklistOptionalSupport, and
 * SetTextBoxEnabledByComboBoxSelectedValue compares the selected index against it. WriteWrapupData
 * fixes the write order for a finished edit: write the PDF view value, reparse, copy the
 * additional paths, write the additional PDF view paths, then write the PDF view value again. Most
 * methods pass entry and exit messages to Switches.ForDialogUtilities.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using NORLETEC.Framework.Tags;

using NORLETEC.UAD.API;
using NORLETEC.UAD.Strategies;
using NORLETEC.UAD.Managers;
using NORLETEC.UAD.DataModels;

namespace NORLETEC.UAD.Manager.Dialogs
{
    /// <summary>
    /// Stateless static helper class; apart from the imported GetFocus function it declares no
    /// fields, so every method works only on its arguments.
    /// </summary>
    internal static class DialogUtilities
    {
        /// <summary>
        /// Win32 GetFocus returns the handle of the window that has keyboard focus in the calling
        /// thread's message queue, or zero when no window there has focus.
        /// </summary>
        [DllImport( "user32.dll", EntryPoint = "GetFocus", CharSet = CharSet.Auto )]
        private static extern IntPtr GetFocus();

        /// <summary>
        /// Does a pass through to the tag descriptor to get the full tag path.
        /// </summary>
        public static string BuildFullTagDataPath( IFormFieldLocation formFieldLocation )
        {
            Switches.ForDialogUtilities( "DialogUtilities - BuildFullTagDataPath()." );

            // The descriptor takes the form group of the same name (ComparableSales is
            // ComparableSalesGroup).
            Framework.FormGroup formGroup;
            // The result of TryParse is ignored, so when the group text has no matching FormGroup
            // name, formGroup keeps the enum's default value zero and the descriptor is built with
            // that.
            Enum.TryParse( formFieldLocation.TagGroup + "Group", out formGroup );
            TagNameDescriptor tagNameDescriptor = new TagNameDescriptor
            {
                FormName = formFieldLocation.FormName,
                GroupType = formGroup,
                TagName = formFieldLocation.TagName,
            };

            // Only groups that repeat get the comparable number as their iteration; for any other
            // group, GroupIteration stays at the descriptor's own default.
            if ( TagNameDescriptor.FormGroupTypeSupportsIteration( tagNameDescriptor.GroupType ) )
            {
                tagNameDescriptor.GroupIteration = formFieldLocation.ComparableNumber;
            }

            // The descriptor composes the full path from form name, group, tag name and iteration.
            return tagNameDescriptor.FullTagDataPath;
        }

        /// <summary>
        /// Returns the text after the last backslash, for example "Form\\UAD\\Group\\Price" gives
        /// "Price". A path with no backslash, or one ending in a backslash, gives an empty string,
        /// and a null path throws because LastIndexOf is called on it.
        /// </summary>
        public static string GetTagNameFromTagPath( string tagPath )
        {
            Switches.ForDialogUtilities( "DialogUtilities - GetTagNameFromTagPath()." );

            string tagName = string.Empty;

            if ( tagPath.LastIndexOf( "\\" ) < 0 )
            {
                return tagName;
            }

            tagName = tagPath.Substring( tagPath.LastIndexOf( "\\" ) + 1 );

            return tagName;
        }

        /// <summary>
        /// Find the data model for our supplied tag path.  This involves some processing against runtime
        /// data served up by our data source.  We need to determine if all ValidationTags pass our
        /// specified WhenTagName/WhenEqualsValue criteria.  If all of these conditions pass we can confidently
        /// state that we've got the correct TagDataModel.
        /// </summary>
        public static ITagDataModel GetTagDataModel( IReportDataSource dataSource, IFormFieldLocation formFieldLocation, FctMap fctMapObject )
        {
            Switches.ForDialogUtilities( "DialogUtilities - GetTagDataModel()." );

            // These null checks only record which input is null and then go on, so
            // formFieldLocation and fctMapObject are dereferenced right after their checks and a
            // null value there ends in a NullReferenceException.
            if ( null == dataSource )
            {
                Switches.ForDialogUtilities( "DialogUtilities - GetTagDataModel() - dataSource is null." );
            }

            if ( null == formFieldLocation )
            {
                Switches.ForDialogUtilities( "DialogUtilities - GetTagDataModel() - formFieldLocation is null." );
            }

            if ( null == formFieldLocation.FormName )
            {
                Switches.ForDialogUtilities( "DialogUtilities - GetTagDataModel() - formFieldLocation.FormName is null." );
            }

            if ( null == fctMapObject )
            {
                Switches.ForDialogUtilities( "DialogUtilities - GetTagDataModel() - fctMapObject is null." );
            }

            if ( null == fctMapObject.Forms )
            {
                Switches.ForDialogUtilities( "DialogUtilities - GetTagDataModel() - fctMapObject.Forms is null." );
            }

            // The Forms map is indexed by form name, page number and tag name, and the candidates
            // are then filtered again on page, form and group. The query is deferred, so it only
            // runs when the foreach below enumerates it.
            IEnumerable<ITagDataModel> currentTags = ( from currentTagItem in fctMapObject.Forms[ formFieldLocation.FormName ][ formFieldLocation.PageNumber ][ formFieldLocation.TagName ]
                                                       where currentTagItem.PageNumber == formFieldLocation.PageNumber
                                                       && currentTagItem.FormName == formFieldLocation.FormName
                                                       && currentTagItem.Group == formFieldLocation.TagGroup
                                                       select currentTagItem );

            // The descriptor takes the form group of the same name (ComparableSales is
            // ComparableSalesGroup).
            Framework.FormGroup formGroup;
            Enum.TryParse( formFieldLocation.TagGroup + "Group", out formGroup );
            TagNameDescriptor tagNameDescriptor = new TagNameDescriptor
            {
                FormName = formFieldLocation.FormName,
                GroupType = formGroup,
                TagName = formFieldLocation.TagName,
            };

            if ( TagNameDescriptor.FormGroupTypeSupportsIteration( tagNameDescriptor.GroupType ) )
            {
                tagNameDescriptor.GroupIteration = formFieldLocation.ComparableNumber;
            }

            ITagDataModel returnValue = null;


            // Candidates are tried in enumeration order and the first whose validation processes
            // all pass is returned. A candidate with no validation processes passes at once, and
            // when every candidate fails the method returns null.
            foreach ( ITagDataModel currentTagItem in currentTags )
            {
                bool validationTagSuccessful = true;

                foreach ( ITagValidProcess currentItem in currentTagItem.ValidProcessCollection )
                {
                    // The WhenTagname path has its placeholders filled in for this comparable
                    // number. A process whose path resolves to empty is skipped and counts as
                    // passed.
                    string pathToWhenTagName = currentTagItem.ProcessTagPathReplacables( currentItem.WhenTagname, formFieldLocation.ComparableNumber );

                    if ( string.IsNullOrEmpty( pathToWhenTagName ) )
                    {
                        continue;
                    }

                    // A missing value is read as an empty string, so IsValid is always given a
                    // non-null string.
                    string currentValue = dataSource.ReadTagData( pathToWhenTagName ) ?? string.Empty;

                    if ( currentItem.IsValid( currentValue ) )
                    {
                        continue;
                    }

                    // A single failing process rejects the whole candidate and the search moves on
                    // to the next one.
                    validationTagSuccessful = false;

                    break;
                }

                if ( !validationTagSuccessful )
                {
                    continue;
                }

                returnValue = currentTagItem;
                // The chosen model keeps this data source; the raw tag, default data,
                // parse-succeeded and failure dialog helpers all read through
                // tagDataModel.DataSource, so they need a model obtained here or one whose
                // DataSource was set elsewhere.
                returnValue.DataSource = dataSource;

                break;
            }

            Switches.ForDialogUtilities( "DialogUtilities - Exiting GetTagDataModel()." );

            return returnValue;
        }

        /// <summary>
        /// Resolves the main Path of the named parse path, not its picklist "other" path.
        /// </summary>
        public static string GetTagPathByPathName( ITagDataModel tagDataModel, IFormFieldLocation formFieldLocation, string nameOfPath )
        {
            Switches.ForDialogUtilities( "DialogUtilities - GetTagPathByPathName( ITagDataModel tagDataModel, IFormFieldLocation formFieldLocation, string nameOfPath )." );

            string tagPath = GetTagPathByPathName( tagDataModel, formFieldLocation, nameOfPath, false );

            Switches.ForDialogUtilities( "DialogUtilities - Exiting GetTagPathByPathName( ITagDataModel tagDataModel, IFormFieldLocation formFieldLocation, string nameOfPath )." );

            return tagPath;
        }

        /// <summary>
        /// Finds the parse path whose Id equals nameOfPath (an ordinal, case-sensitive comparison)
        /// and returns its path with placeholders filled for the comparable number. A null model,
        /// an empty name or no matching Id gives an empty string.
        /// </summary>
        public static string GetTagPathByPathName( ITagDataModel tagDataModel, IFormFieldLocation formFieldLocation, string nameOfPath, bool useOtherPath )
        {
            Switches.ForDialogUtilities( "DialogUtilities - GetTagPathByPathName( ITagDataModel tagDataModel, IFormFieldLocation formFieldLocation, string nameOfPath, bool useOtherPath )." );

            string returnValue = string.Empty;

            if ( null == tagDataModel || string.IsNullOrEmpty( nameOfPath ) )
            {
                Switches.ForDialogUtilities( "DialogUtilities - Exiting(1) GetTagPathByPathName( ITagDataModel tagDataModel, IFormFieldLocation formFieldLocation, string nameOfPath, bool useOtherPath )." );

                return returnValue;
            }

            // The loop runs over a copy of ParsePaths rather than over the model's own collection.
            Dictionary<string, IParsePathData> parsePathsDictionary = new Dictionary<string, IParsePathData>( tagDataModel.ParsePaths );

            foreach ( KeyValuePair<string, IParsePathData> currentPath in parsePathsDictionary )
            {
                IParsePathData parsePathItem = currentPath.Value;

                // Matching is done on the parse path's Id value, not on the dictionary key it is
                // stored under.
                if ( !parsePathItem.Id.Equals( nameOfPath ) )
                {
                    continue;
                }

                // If useOtherPath is true, we need to return the approppriate path
                // based on wether we're handling picklist item updates.
                string path = useOtherPath ? parsePathItem.PicklistOtherDataPath : parsePathItem.Path;

                returnValue = tagDataModel.ProcessTagPathReplacables( path, formFieldLocation.ComparableNumber );

                break;
            }

            Switches.ForDialogUtilities( "DialogUtilities - Exiting GetTagPathByPathName( ITagDataModel tagDataModel, IFormFieldLocation formFieldLocation, string nameOfPath, bool useOtherPath )." );

            return returnValue;
        }

        public static void SetDropdownSelectedItem( ComboBox comboBoxControl, string data )
        {
            Switches.ForDialogUtilities( "DialogUtilities - SetDropdownSelectedItem( ComboBox comboBoxControl, string data )." );

            SetDropdownSelectedItem( comboBoxControl, data, false );

            Switches.ForDialogUtilities( "DialogUtilities - Exiting SetDropdownSelectedItem( ComboBox comboBoxControl, string data )." );
        }

        public static void SetDropdownSelectedItem( ComboBox comboBoxControl, string data, bool setFirstAsDefault )
        {
            Switches.ForDialogUtilities( "DialogUtilities - SetDropdownSelectedItem( ComboBox comboBoxControl, string data, bool setFirstAsDefault )." );

            // Items that are not DialogListItem are skipped, and the first item whose Tag equals
            // data is selected by both item and index before the method returns.
            for ( int i = 0; i < comboBoxControl.Items.Count; ++i )
            {
                DialogListItem dialogListItem = comboBoxControl.Items[ i ] as DialogListItem;

                if ( null == dialogListItem )
                {
                    continue;
                }

                if ( !dialogListItem.Tag.Equals( data ) )
                {
                    continue;
                }

                comboBoxControl.SelectedItem = comboBoxControl.Items[ i ] as DialogListItem;
                comboBoxControl.SelectedIndex = i;

                Switches.ForDialogUtilities( "DialogUtilities - Exiting(1) SetDropdownSelectedItem( ComboBox comboBoxControl, string data, bool setFirstAsDefault )." );

                return;
            }

            // If we don't have a match in the else clause, but we do have "setFirstAsDefault" set to true
            // we'll make sure to behave correctly, to keep up with what we need to do based on our caller
            // but we don't want to make this a facility for everyone because we might have things where
            // we want to wind up with an empty ComboBox selection.
            if ( setFirstAsDefault && comboBoxControl.Items.Count > 0 )
            {
                // Reached only when no Tag matched; the Count guard keeps an empty list from
                // throwing on Items[0], and without setFirstAsDefault the current selection is
                // left as it was.
                comboBoxControl.SelectedItem = comboBoxControl.Items[ 0 ] as DialogListItem;
                comboBoxControl.SelectedIndex = 0;
            }

            Switches.ForDialogUtilities( "DialogUtilities - Exiting SetDropdownSelectedItem( ComboBox comboBoxControl, string data, bool setFirstAsDefault )." );
        }

        /// <summary>
        /// Gives the Value of the selected DialogListItem, or an empty string when nothing is
        /// selected or the selected item is some other type.
        /// </summary>
        public static string GetDropdownSelectedValue( ComboBox comboBoxControl )
        {
            Switches.ForDialogUtilities( "DialogUtilities - GetDropdownSelectedValue()." );

            // This might happen in situations where people are using the mouse or keyboard to select different
            // options, and scroll past an empty node.  When we do the SelectedIndexChanged is firing for the empty
            // option still, and we wind up with a null.
            if ( null == comboBoxControl.SelectedItem )
            {
                Switches.ForDialogUtilities( "DialogUtilities - Exiting(1) GetDropdownSelectedValue()." );

                return string.Empty;
            }

            DialogListItem selectedItem = comboBoxControl.SelectedItem as DialogListItem;
            string returnValue = selectedItem != null ? selectedItem.Value : string.Empty;

            Switches.ForDialogUtilities( "DialogUtilities - Exiting GetDropdownSelectedValue()." );

            return returnValue;
        }

        public static void SetTextBoxEnabledByComboBoxSelectedValue( ComboBox comboBox, TextBox textBox )
        {
            Switches.ForDialogUtilities( "DialogUtilities - SetTextBoxEnabledByComboBoxSelectedValue()." );

            // ComboBox.Tag holds the boxed index of the optional "not found" item.
            // Int32.Equals(object) is true only for a boxed int with the same value, so a null or
            // non-int Tag always disables the box. Example: two picklist items take indices 0 and
            // 1, the optional item gets index 2, and only selecting index 2 enables the text box.
            textBox.Enabled = ( comboBox.SelectedIndex.Equals( comboBox.Tag ) );

            if ( !textBox.Enabled )
            {
                // Clearing the text when the box is disabled keeps a stale free-text value from
                // staying next to a regular picklist choice.
                textBox.Text = string.Empty;
            }

            Switches.ForDialogUtilities( "DialogUtilities - Exiting SetTextBoxEnabledByComboBoxSelectedValue()." );
        }

        /// <summary>
        /// Appends to the combo box without clearing it, once for each parse path whose picklist
        /// exists and whose resolved path is a substring of the descriptor's full path. Several
        /// matches add several lists and several optional items, and the last optional item's index
        /// ends up in the Tag. formFieldLocation and fctMapObject are not null-checked.
        /// </summary>
        public static void PopulateItemsControlFromPicklist( ITagDataModel tagDataModel, IFormFieldLocation formFieldLocation, FctMap fctMapObject, ITagNameDescriptor tagNameDescriptor, ComboBox itemsControl )
        {
            Switches.ForDialogUtilities( "DialogUtilities - PopulateItemsControlFromPicklist()." );

            if ( null == tagDataModel || null == tagNameDescriptor || null == itemsControl )
            {
                Switches.ForDialogUtilities( "DialogUtilities - Exiting(1) - PopulateItemsControlFromPicklist()." );

                return;
            }

            Dictionary<string, IParsePathData> parsePathsDictionary = new Dictionary<string, IParsePathData>( tagDataModel.ParsePaths );

            foreach ( KeyValuePair<string, IParsePathData> currentPath in parsePathsDictionary )
            {
                IParsePathData parsePathItem = currentPath.Value;
                string pathKey = parsePathItem.PicklistName;
                string path = tagDataModel.ProcessTagPathReplacables( parsePathItem.Path, formFieldLocation.ComparableNumber );

                // Contains is an ordinal, case-sensitive substring test, so a resolved path
                // matches when it occurs anywhere inside the full tag path, not only when the two
                // are equal.
                if ( !fctMapObject.Picklists.ContainsKey( pathKey ) || !tagNameDescriptor.FullTagDataPath.Contains( path ) )
                {
                    continue;
                }

                IPicklistDataModel picklist = fctMapObject.Picklists[ pathKey ];

                SetPicklistValues( itemsControl, picklist );
                SetPicklistOptionalSupport( itemsControl, picklist );
            }

            Switches.ForDialogUtilities( "DialogUtilities - Exiting - PopulateItemsControlFromPicklist()." );
        }

        /// <summary>
        /// Parses the stored value into the model only when the parse type is not "NotParsed"
        /// (compared ignoring case), the raw tag is still empty and the current tag holds a value.
        /// Example: raw tag empty and current tag "123 Main St" leads to ParsePdfView; a raw tag
        /// that already holds text returns first.
        /// </summary>
        public static void ProcessUnparsedTagDataModel( IReportDataSource dataSource, IFormFieldLocation formFieldLocation, ITagDataModel tagDataModel, FctMap fctMapObject )
        {
            Switches.ForDialogUtilities( "DialogUtilities - ProcessUnparsedTagDataModel()." );

            if ( tagDataModel.ParseValue.Type.Equals( "NotParsed", StringComparison.CurrentCultureIgnoreCase ) )
            {
                Switches.ForDialogUtilities( "DialogUtilities - Exiting(1) ProcessUnparsedTagDataModel()." );

                return;
            }

            // The raw value is read through the model's own DataSource, while the current value
            // below is read through the dataSource argument.
            string existingRawTagData = ReadRawTagData( formFieldLocation, tagDataModel );

            // We need to fetch the current value stored with this tag,
            // and pass it along to our data model for parsing.
            string tagValueFromDataSource = dataSource.ReadTagData( tagDataModel.CurrentTagPath( formFieldLocation.ComparableNumber ) ) ?? string.Empty;

            // A non-empty raw tag means the value was already captured, and an empty current value
            // leaves nothing to parse, so either case returns without parsing.
            if ( !string.IsNullOrEmpty( existingRawTagData ) || string.IsNullOrEmpty( tagValueFromDataSource ) )
            {
                Switches.ForDialogUtilities( "DialogUtilities - Exiting(2) ProcessUnparsedTagDataModel()." );

                return;
            }

            // Parsing uses the comparable number for placeholders and the map's picklists for
            // lookups.
            tagDataModel.ParsePdfView( formFieldLocation.ComparableNumber, fctMapObject.Picklists );

            Switches.ForDialogUtilities( "DialogUtilities - Exiting ProcessUnparsedTagDataModel()." );
        }

        /// <summary>
        /// Reads the raw tag through the model's DataSource and turns a missing value into an empty
        /// string.
        /// </summary>
        public static string ReadRawTagData( IFormFieldLocation formFieldLocation, ITagDataModel tagDataModel )
        {
            return tagDataModel.DataSource.ReadTagData( BuildRawTagPath( formFieldLocation, tagDataModel ) ) ?? string.Empty;
        }

        /// <summary>
        /// RawPath with its placeholders filled for the comparable number.
        /// </summary>
        public static string BuildRawTagPath( IFormFieldLocation formFieldLocation, ITagDataModel tagDataModel )
        {
            return tagDataModel.ProcessTagPathReplacables( tagDataModel.RawPath, formFieldLocation.ComparableNumber );
        }

        /// <summary>
        /// Copies the current full-path value into the raw tag only once: when the raw tag is
        /// empty. Example: raw empty and the full path holding "abc" writes "abc" to the raw path,
        /// and a later call finds "abc" and returns. The write goes straight to
        /// DataSource.WriteTagData, so unlike the WriteTagData helper it does not trim the value or
        /// skip an empty path.
        /// </summary>
        public static void WriteRawTagDefaultData( IFormFieldLocation formFieldLocation, ITagDataModel tagDataModel )
        {
            string currentRawTag = ReadRawTagData( formFieldLocation, tagDataModel );

            // We don't want to do anything if this thing already has something in it.
            if ( !string.IsNullOrEmpty( currentRawTag ) )
            {
                return;
            }

            string rawTagPath = BuildRawTagPath( formFieldLocation, tagDataModel );
            // The full path comes from the form field location through the descriptor, not from
            // the model.
            string fullTagPath = BuildFullTagDataPath( formFieldLocation );

            string value = tagDataModel.DataSource.ReadTagData( fullTagPath ) ?? string.Empty;

            tagDataModel.DataSource.WriteTagData( rawTagPath, value );
        }

        /// <summary>
        /// Each picklist entry's inner key becomes the item's Value and Tag and its inner value
        /// becomes the Text; the outer dictionary key is not used, and items are added in the
        /// copy's enumeration order.
        /// </summary>
        private static void SetPicklistValues( ComboBox itemsControl, IPicklistDataModel picklist )
        {
            Switches.ForDialogUtilities( "DialogUtilities - SetPicklistValues()." );

            Dictionary<string, KeyValuePair<string, string>> picklistItemsDictionary = new Dictionary<string, KeyValuePair<string, string>>( picklist.Items );

            foreach ( KeyValuePair<string, string> picklistItem in picklistItemsDictionary.Values )
            {
                itemsControl.Items.Add( new DialogListItem { Value = picklistItem.Key, Text = picklistItem.Value, Tag = picklistItem.Key } );
            }

            Switches.ForDialogUtilities( "DialogUtilities - Exiting SetPicklistValues()." );
        }

        /// <summary>
        /// Only Optional picklists get the extra free-text item. Items.Add returns the new item's
        /// index, and storing it in Tag is what SetTextBoxEnabledByComboBoxSelectedValue compares
        /// against.
        /// </summary>
        private static void SetPicklistOptionalSupport( ComboBox itemsControl, IPicklistDataModel picklist )
        {
            Switches.ForDialogUtilities( "DialogUtilities - SetPicklistOptionalSupport()." );

            if ( !( picklist.Lookup == PicklistLookupContent.Optional ) )
            {
                Switches.ForDialogUtilities( "DialogUtilities - Exiting(1) SetPicklistOptionalSupport()." );

                return;
            }

            int otherIndex = itemsControl.Items.Add( new DialogListItem { Text = picklist.NotFoundResult, Value = picklist.NotFoundResult, Tag = picklist.NotFoundResult } );
            itemsControl.Tag = otherIndex;

            Switches.ForDialogUtilities( "DialogUtilities - Exiting SetPicklistOptionalSupport()." );
        }

        public static void WriteWrapupData( IReportDataSource dataSource, IFormFieldLocation formFieldLocation, ITagDataModel tagDataModel, FctMap fctMapObject )
        {
            Switches.ForDialogUtilities( "DialogUtilities - WriteWrapupData()." );

            // The PDF view value is computed once, before anything is written, so the first
            // base-path write, the additional PDF view paths and the final base-path write all use
            // the same string even if the reparse below changes the model.
            string pdfViewValue = tagDataModel.GetPdfView( formFieldLocation.ComparableNumber, fctMapObject.Picklists );

            // Write our PDF View value to our base path.
            WriteTagData( dataSource, BuildFullTagDataPath( formFieldLocation ), pdfViewValue );

            // Force our data model to parse itself one more time
            tagDataModel.ParsePdfView( formFieldLocation.ComparableNumber, fctMapObject.Picklists );

            // Write out all of our Additonal Data Paths.
            WriteAllAdditonalDataPaths( dataSource, formFieldLocation, tagDataModel );

            // Write out all of our Additonal PdfView Data Paths.
            WriteAllAdditonalPdfViewDataPaths( dataSource, formFieldLocation, tagDataModel, pdfViewValue );

            // we always want to re-write our pdf view value when we're done with parsing to make sure we
            // wind up with the correct data in the case where parsing has failed.
            WriteTagData( dataSource, BuildFullTagDataPath( formFieldLocation ), pdfViewValue );

            Switches.ForDialogUtilities( "DialogUtilities - Exiting WriteWrapupData()." );
        }

        /// <summary>
        /// Every parse path Id is offered to WriteAdditonalDataPath, which acts only on Ids of the
        /// "additional_" form. Then the raw default is written and the parse-succeeded tag is set,
        /// whatever the individual writes did.
        /// </summary>
        public static void WriteAllAdditonalDataPaths( IReportDataSource dataSource, IFormFieldLocation formFieldLocation, ITagDataModel tagDataModel )
        {
            Switches.ForDialogUtilities( "DialogUtilities - WriteAllAdditonalDataPaths()." );

            Dictionary<string, IParsePathData> parsePathsDictionary = new Dictionary<string, IParsePathData>( tagDataModel.ParsePaths );

            foreach ( KeyValuePair<string, IParsePathData> currentPath in parsePathsDictionary )
            {
                string currentDataPathItemID = currentPath.Value.Id;

                // Ids that do not match the additional pattern return inside the call without
                // writing.
                WriteAdditonalDataPath( tagDataModel, formFieldLocation, dataSource, currentDataPathItemID );
            }

            // Since we're going to the Data Source to keep up with this stuff, we can do that once here.
            WriteRawTagDefaultData( formFieldLocation, tagDataModel );

            // Let our data source know we've been through handling the data(regardless of success or failure).
            ReportFileManager.WriteParseSucceededTag( tagDataModel, formFieldLocation.ComparableNumber );

            Switches.ForDialogUtilities( "DialogUtilities - Exiting WriteAllAdditonalDataPaths()." );
        }

        /// <summary>
        /// An Id such as "additional_SalePrice_1" names the parse path "SalePrice" as its source,
        /// and the source's current value is copied to the additional path. The greedy capture
        /// keeps inner underscores, so "additional_A_2_3" gives "A_2". An "additionalPdfView_" Id
        /// does not match, because "additional" must be followed directly by an underscore.
        /// </summary>
        private static void WriteAdditonalDataPath( ITagDataModel tagDataModel, IFormFieldLocation formFieldLocation, IReportDataSource dataSource, string additonalDataPathId )
        {
            Switches.ForDialogUtilities( "DialogUtilities - WriteAdditonalDataPath()." );

            Regex regex = new Regex( "^(additional_)(?<dataPath>.*)(_\\d+)$" );
            Match match = regex.Match( additonalDataPathId );

            // The group name is fixed in the pattern, so the real test is whether the Id matched
            // and produced a capture.
            if ( !( regex.GetGroupNames().Contains( "dataPath" ) ) || 0 == match.Groups[ "dataPath" ].Captures.Count )
            {
                Switches.ForDialogUtilities( "DialogUtilities - Exiting(1) WriteAdditonalDataPath()." );

                return;
            }

            string dataPath = match.Groups[ "dataPath" ].Captures[ 0 ].Value;

            // An Id like "additional__1" matches with an empty capture and is ignored.
            if ( string.IsNullOrEmpty( dataPath ) )
            {
                Switches.ForDialogUtilities( "DialogUtilities - Exiting(2) WriteAdditonalDataPath()." );

                return;
            }

            // Both Ids are resolved with the main Path; when the source Id has no parse path, the
            // source path comes back empty.
            string sourceTagPath = GetTagPathByPathName( tagDataModel, formFieldLocation, dataPath );
            string additonalDataPath = GetTagPathByPathName( tagDataModel, formFieldLocation, additonalDataPathId );

            // We want to always write something to the data source when we're finished regardless of success or failure.
            WriteTagData( dataSource, additonalDataPath, dataSource.ReadTagData( sourceTagPath ) ?? string.Empty );

            Switches.ForDialogUtilities( "DialogUtilities - Exiting WriteAdditonalDataPath()." );
        }

        /// <summary>
        /// The same PDF view value computed in WriteWrapupData is written to every
        /// "additionalPdfView_" path.
        /// </summary>
        public static void WriteAllAdditonalPdfViewDataPaths( IReportDataSource dataSource, IFormFieldLocation formFieldLocation, ITagDataModel tagDataModel, string pdfViewValue )
        {
            Switches.ForDialogUtilities( "DialogUtilities - WriteAllAdditonalPdfViewDataPaths()." );

            Dictionary<string, IParsePathData> parsePathsDictionary = new Dictionary<string, IParsePathData>( tagDataModel.ParsePaths );

            foreach ( KeyValuePair<string, IParsePathData> currentPath in parsePathsDictionary )
            {
                string currentDataPathItemID = currentPath.Value.Id;

                WriteAdditonalPdfViewDataPath( tagDataModel, formFieldLocation, dataSource, currentDataPathItemID, pdfViewValue );
            }

            Switches.ForDialogUtilities( "DialogUtilities - Exiting WriteAllAdditonalPdfViewDataPaths()." );
        }

        private static void WriteAdditonalPdfViewDataPath( ITagDataModel tagDataModel, IFormFieldLocation formFieldLocation, IReportDataSource dataSource, string additonalDataPathId, string pdfViewValue )
        {
            Switches.ForDialogUtilities( "DialogUtilities - WriteAdditonalPdfViewDataPath()." );

            // Only whether the Id fits the pattern matters here, for example
            // "additionalPdfView_Address_1"; the captured name is not used, because the written
            // value is the PDF view value and not another path's value.
            if ( !( GroupInTemplate( "dataPath", "^(additionalPdfView_)(?<dataPath>.*)(_\\d+)$", additonalDataPathId ) ) )
            {
                Switches.ForDialogUtilities( "DialogUtilities - Exiting(1) WriteAdditonalPdfViewDataPath()." );

                return;
            }

            string additonalDataPath = GetTagPathByPathName( tagDataModel, formFieldLocation, additonalDataPathId );

            // We want to always write something to the data source when we're finished regardless of success or failure.
            WriteTagData( dataSource, additonalDataPath, pdfViewValue );

            Switches.ForDialogUtilities( "DialogUtilities - Exiting WriteAdditonalPdfViewDataPath()." );
        }

        /// <summary>
        /// True only when the Id matches the pattern and the named group captured something; a
        /// pattern without that group name gives false.
        /// </summary>
        private static bool GroupInTemplate( string groupName, string regExPattern, string additonalDataPathId )
        {
            Switches.ForDialogUtilities( "DialogUtilities - GroupInTemplate()." );

            bool returnValue = true;
            Regex regex = new Regex( regExPattern );
            Match match = regex.Match( additonalDataPathId );

            if ( !( regex.GetGroupNames().Contains( groupName ) ) || 0 == match.Groups[ groupName ].Captures.Count )
            {
                returnValue = false;
            }

            Switches.ForDialogUtilities( "DialogUtilities - Exiting GroupInTemplate()." );

            return returnValue;
        }

        /// <summary>
        /// True when exactly one argument is true: (true,false) and (false,true) give true, while
        /// (true,true) and (false,false) give false.
        /// </summary>
        public static bool Xor( bool value1, bool value2 )
        {
            return ( ( !value1 || !value2 ) && ( value1 || value2 ) );
        }


        /// <summary>
        /// Scrolls to the first &lt;A&gt; element whose Name attribute equals the anchor, ignoring
        /// case, either as given or with one leading "#" removed; "#top" matches a name of "top" or
        /// "#top". Nothing happens when the page has no document yet or the anchor is empty.
        /// </summary>
        public static void JumpToRequestedWebBrowserAnchor( WebBrowser webBrowser, string anchorName )
        {
            if ( null == webBrowser.Document || string.IsNullOrEmpty( anchorName ) )
            {
                return;
            }

            Switches.ForDialogUtilities( "DialogUtilities - JumpToRequestedWebBrowserAnchor \"{0}\".", anchorName );

            string anchorNameToCompareWith = anchorName;

            if ( anchorNameToCompareWith.StartsWith( "#" ) )
            {
                anchorNameToCompareWith = anchorNameToCompareWith.Substring( "#".Length );
            }

            // Anchors are located through their Name attribute on A elements, not by element id.
            HtmlElementCollection links = webBrowser.Document.GetElementsByTagName( "A" );

            foreach ( HtmlElement currentLink in links )
            {
                string name = currentLink.GetAttribute( "Name" );

                if ( string.IsNullOrEmpty( name ) ||
                     ( ( 0 != string.Compare( name, anchorName, true ) )
                     && ( 0 != string.Compare( name, anchorNameToCompareWith, true ) ) ) )
                {
                    continue;
                }

                // Passing true aligns the element with the top of the visible area, and the loop
                // stops at the first match.
                currentLink.ScrollIntoView( true );

                break;
            }

            Switches.ForDialogUtilities( "DialogUtilities - Exiting JumpToRequestedWebBrowserAnchor()" );
        }

        /// <summary>
        /// as a DataSource guard against crappy code, check things.
        /// </summary>
        public static void WriteTagData( IReportDataSource dataSource, string tagPath, string data )
        {
            // A null data source, null data or an empty path is logged and skipped, while an empty
            // string is still written. Written data is trimmed, so "  12 " is stored as "12".
            if ( null == dataSource )
            {
                Switches.ForDialogUtilities( "DialogUtilities.WriteTagData dataSource is null." );

                return;
            }

            if ( null == data )
            {
                Switches.ForDialogUtilities( "DialogUtilities.WriteTagData attempting to write null to \"{0}\".", tagPath );

                return;
            }

            if ( string.IsNullOrEmpty( tagPath ) )
            {
                Switches.ForDialogUtilities( "DialogUtilities.WriteTagData attempting to write \"{0}\" to an empty tag path.", data );

                return;
            }

            dataSource.WriteTagData( tagPath, data.Trim() );
        }

        /// <summary>
        /// If we create a control in a dialog, and assign focus to it with the .Focus method, when we later query
        /// certain dialogs, we will get that control as .ActiveControl we won't be getting back the control we're
        /// really looking for.  To get around that, we can use the unmanaged GetFocus call to figure out what really
        /// has focus in a case like this.
        /// </summary>
        public static Control GetFocusControl()
        {
            // GetFocus only sees focus in the calling thread's queue, so this should run on the UI
            // thread. Control.FromHandle gives null for a handle that belongs to no WinForms
            // control.
            Control returnValue = null;
            IntPtr hWnd = GetFocus();

            if ( hWnd != IntPtr.Zero )
            {
                returnValue = Control.FromHandle( hWnd );
            }

            return returnValue;
        }

        public static void ShowParseFailureDialog( IWin32Window parent, ITagDataModel tagDataModel, IFormFieldLocation formFieldLocation )
        {
            // The message shows the current tag value read through the model's DataSource, with a
            // missing value shown as empty. ShowDialog blocks until the user closes the form.
            ParseFailureMessageForm parseFailureMessageTemplateForm = new ParseFailureMessageForm(
                string.Format(
                    "Unable to process existing field value.\r\n\"{0}\" does not appear to be UAD formatted data.",
                    tagDataModel.DataSource.ReadTagData( tagDataModel.CurrentTagPath( formFieldLocation.ComparableNumber ) ) ?? string.Empty ),
                "Improperly Formatted UAD Data" );

            // Showing the dialog with its owner keeps the positioning, title and icon correct.
            parseFailureMessageTemplateForm.ShowDialog( parent );
        }

        /// <summary>
        /// Selects the first item whose Text equals the combo box text ignoring case, such as typed
        /// "yes" for an item "Yes". The foreach casts every item to DialogListItem, so an item of
        /// any other type throws InvalidCastException.
        /// </summary>
        public static void SelectItemInComboBox( ComboBox theComboBox )
        {
            Switches.ForDialogUtilities( "DialogUtilities - SelectItemInComboBox()." );

            foreach ( DialogListItem dialogListItem in theComboBox.Items )
            {
                if ( 0 != string.Compare( theComboBox.Text, dialogListItem.Text, true ) )
                {
                    continue;
                }

                theComboBox.SelectedItem = dialogListItem;
                // Putting a zero-length selection at the end of the text leaves the caret after
                // the last character instead of highlighting the text.
                theComboBox.Select( theComboBox.Text.Length, 0 );

                break;
            }

            Switches.ForDialogUtilities( "DialogUtilities - Exiting SelectItemInComboBox()." );
        }

        /// <summary>
        /// Uses the location's comparable number as the replicated section index.
        /// </summary>
        public static bool ValidateParseSucceededTag( ITagDataModel currentTagItem, IFormFieldLocation formFieldLocation )
        {
            return ValidateParseSucceededTag( currentTagItem, formFieldLocation.ComparableNumber );
        }

        /// <summary>
        /// Builds "&lt;parent form&gt;\UAD\&lt;group&gt;\&lt;tag&gt;_PARSED_X&lt;extension&gt;"
        /// from rendered placeholders and returns true only when that tag holds "X", ignoring case.
        /// A tag named "Price.val" is checked as "Price_PARSED_X.val", and an empty tag name
        /// returns false.
        /// </summary>
        public static bool ValidateParseSucceededTag( ITagDataModel currentTagItem, int replicatedSectionIndex )
        {
            // "ParentForm" has no underscore, so it is rendered with iteration -1.
            string parentForm = GetValueForTagPathReplacable( currentTagItem, "ParentForm" );
            // The group name is rendered with the caller's section index, so repeated groups
            // resolve to their own iteration.
            string groupName = GetValueForTagPathReplacable( currentTagItem, currentTagItem.Group.ToString(), replicatedSectionIndex );
            string tagName = BuildParsedValidationTagName( currentTagItem.TagName );

            if ( string.IsNullOrEmpty( tagName ) )
            {
                return false;
            }

            string tagPath = string.Format( "{0}\\UAD\\{1}\\{2}", parentForm, groupName, tagName );
            string tagValue = currentTagItem.DataSource.ReadTagData( tagPath ) ?? string.Empty;

            return tagValue.Equals( "X", StringComparison.CurrentCultureIgnoreCase );
        }

        /// <summary>
        /// Splits a trailing "_&lt;integer&gt;" off as the iteration: "Group_3" renders "Group"
        /// with 3, while "Group_x" and "Group" render unchanged with -1.
        /// </summary>
        private static string GetValueForTagPathReplacable( ITagDataModel currentTagItem, string replacable )
        {
            int groupIteration = -1;
            string cleansedReplacable = replacable;
            string[] replacableBits = replacable.Split( "_".ToCharArray() );

            if ( replacableBits.Length > 1 )
            {
                int currentGroupIteration = -1;

                if ( int.TryParse( replacableBits[ replacableBits.Length - 1 ], out currentGroupIteration ) )
                {
                    groupIteration = currentGroupIteration;
                    cleansedReplacable = cleansedReplacable.Substring( 0, cleansedReplacable.LastIndexOf( "_" ) );
                }
            }

            return GetValueForTagPathReplacable( currentTagItem, cleansedReplacable, groupIteration );
        }

        private static string GetValueForTagPathReplacable( ITagDataModel currentTagItem, string replacable, int replicatedSectionIndex )
        {
            // A new strategy is built for every call from the model's form name and group.
            TagItemReplacableStrategy currentStrategy = new TagItemReplacableStrategy( currentTagItem.FormName, currentTagItem.Group.ToString() );
            return ( currentStrategy.Render( replacable, replicatedSectionIndex ) );
        }

        /// <summary>
        /// Inserts "_PARSED_X" before the last period, or appends it when there is none: "a.b.c"
        /// gives "a.b_PARSED_X.c", "Name" gives "Name_PARSED_X" and ".x" gives "_PARSED_X.x". An
        /// empty name gives an empty string.
        /// </summary>
        private static string BuildParsedValidationTagName( string sourceTagName )
        {
            if ( string.IsNullOrEmpty( sourceTagName ) )
            {
                return string.Empty;
            }

            string returnValue;

            const string parsedValidationSuffix = "_PARSED_X";

            int indexOfLastPeriod = sourceTagName.LastIndexOf( '.' );

            if ( -1 != indexOfLastPeriod )
            {
                string nameBeforeExtension = sourceTagName.Substring( 0, indexOfLastPeriod );
                string extension = sourceTagName.Substring( indexOfLastPeriod );

                returnValue = nameBeforeExtension + parsedValidationSuffix + extension;
            }
            else
            {
                returnValue = sourceTagName + parsedValidationSuffix;
            }

            return returnValue;
        }

        /// <summary>
        /// Uses the same picklist match as PopulateItemsControlFromPicklist, but tests it against
        /// the given full path and returns the items as an array, without the optional item.
        /// Several matching picklists are concatenated, and a null model or empty path gives an
        /// empty array.
        /// </summary>
        public static IDialogListItem[] GetPicklistItems( ITagDataModel tagDataModel, IFormFieldLocation formFieldLocation, FctMap fctMapObject, string fullTagPath )
        {
            List<IDialogListItem> items = new List<IDialogListItem>();

            if ( null == tagDataModel || string.IsNullOrEmpty( fullTagPath ) )
            {
                Switches.ForDialogUtilities( "DialogUtilities - Exiting(1) - GetPicklistItems()." );

                return items.ToArray();
            }

            Dictionary<string, IParsePathData> parsePathsDictionary = new Dictionary<string, IParsePathData>( tagDataModel.ParsePaths );

            foreach ( KeyValuePair<string, IParsePathData> currentPath in parsePathsDictionary )
            {
                IParsePathData parsePathItem = currentPath.Value;
                string pathKey = parsePathItem.PicklistName;
                string path = tagDataModel.ProcessTagPathReplacables( parsePathItem.Path, formFieldLocation.ComparableNumber );

                if ( !fctMapObject.Picklists.ContainsKey( pathKey ) || !fullTagPath.Contains( path ) )
                {
                    continue;
                }

                IPicklistDataModel picklist = fctMapObject.Picklists[ pathKey ];

                Dictionary<string, KeyValuePair<string, string>> picklistItemsDictionary = new Dictionary<string, KeyValuePair<string, string>>( picklist.Items );

                foreach ( KeyValuePair<string, string> picklistItem in picklistItemsDictionary.Values )
                {
                    items.Add( new DialogListItem { Value = picklistItem.Key, Text = picklistItem.Value, Tag = picklistItem.Key } );
                }
            }

            return items.ToArray();
        }

        /// <summary>
        /// Array-based counterpart of SetPicklistOptionalSupport: the returned item uses
        /// NotFoundResult as its Text, Value and Tag. A null model, an empty path or no matching
        /// picklist gives null.
        /// </summary>
        public static IDialogListItem GetOptionPicklistItem( ITagDataModel tagDataModel, IFormFieldLocation formFieldLocation, FctMap fctMapObject, string fullTagPath )
        {
            if ( null == tagDataModel || string.IsNullOrEmpty( fullTagPath ) )
            {
                Switches.ForDialogUtilities( "DialogUtilities - Exiting(1) - GetOptionPicklistItem()." );

                return null;
            }

            Dictionary<string, IParsePathData> parsePathsDictionary = new Dictionary<string, IParsePathData>( tagDataModel.ParsePaths );

            foreach ( KeyValuePair<string, IParsePathData> currentPath in parsePathsDictionary )
            {
                IParsePathData parsePathItem = currentPath.Value;
                string pathKey = parsePathItem.PicklistName;
                string path = tagDataModel.ProcessTagPathReplacables( parsePathItem.Path, formFieldLocation.ComparableNumber );

                if ( !fctMapObject.Picklists.ContainsKey( pathKey ) || !fullTagPath.Contains( path ) )
                {
                    continue;
                }

                IPicklistDataModel picklist = fctMapObject.Picklists[ pathKey ];

                if ( !( picklist.Lookup == PicklistLookupContent.Optional ) )
                {
                    Switches.ForDialogUtilities( "DialogUtilities - Exiting(1) GetOptionPicklistItem()." );

                    return null;
                }

                // A new item is returned for the first matching picklist. A non-Optional
                // match stops the search at once with null.
                return new DialogListItem { Text = picklist.NotFoundResult, Value = picklist.NotFoundResult, Tag = picklist.NotFoundResult };
            }

            return null;
        }
    }       // DialogUtilities class
}           // NORLETEC.UAD.Manager.Dialogs namespace
