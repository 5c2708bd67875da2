/*
 * Registers the places where the actual age field appears on each supported form, and builds the
 * dialog that edits it. The constructor fills the inherited FormFieldLocations list by running one
 * of two helpers for each form name. The helpers differ only in which page holds the first three
 * comparables (page 2 or page 3). Both put comparables 4 through 15 on page 7. Each helper adds 17
 * entries, so the eleven form names give 187 locations. Create does not read that list: it wraps
 * whatever location and data it is given in a new ActualAgeForm.
 */
using System.Collections.Generic;
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Manager.Dialogs;

namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
    /// <summary>
    /// Dialog Creator Strategy
    /// Holds the information used to open a dialog that edits the Actual Age field
    /// </summary>
    internal class ActualAgeDialogCreatorStrategy : DialogCreatorStrategy
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ActualAgeDialogCreatorStrategy()
        {
            // The helpers only call Add on this list, so it has to be assigned before any of them
            // runs; each instance gets its own new list here, replacing any earlier value.
            FormFieldLocations = new List<IFormFieldLocation>();

            // Seven form names use the page 2 layout; for example "1004P" gets 1 + 3 entries on
            // page 2 and 1 + 12 on page 7, 17 in all.
            AddForm1004Fields("1004_05UAD");
            AddForm1004Fields("1004_20UAD");
            AddForm1004Fields("1004_20HUAD");
            AddForm1004Fields("1004P");
            AddForm1004Fields("1004CHASEUAD");
            AddForm1004Fields("FRMAC70H_19UAD");
            AddForm1004Fields("2055_05UAD");
            // The last four names use the page 3 layout instead; "1075_05AUAD" is grouped here
            // with the 1073 names, so its first comparables are registered on page 3, not page 2.
            AddForm1073Fields("1073_05AUAD");
            AddForm1073Fields("1073_22DUAD");
            AddForm1073Fields("1073_22HUAD");
            AddForm1073Fields("1075_05AUAD");
        }

        /// <summary>
        /// Adds the actual age locations for a form whose first comparables sit on page 2. Every
        /// entry reuses the field name GS_AGE.1, so entries differ only by page number and by the
        /// optional tag group and comparable index.
        /// </summary>
        private void AddForm1004Fields(string formName)
        {
            // This entry has no tag group or comparable index, and it shares page 2 with the
            // per-comparable entries that follow.
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_AGE.1"));
            // Comparables 1 to 3 are registered on page 2, one entry each.
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));

            // Page 7 repeats the pattern for comparables 4 to 15: one ungrouped entry, then twelve
            // comparable entries.
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));
        }

        /// <summary>
        /// Same as AddForm1004Fields, except that the first block is on page 3 instead of page 2.
        /// The page 7 block is identical, so any change to comparables 4 to 15 has to be made in
        /// both helpers.
        /// </summary>
        private void AddForm1073Fields(string formName)
        {
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_AGE.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));

            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_AGE.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));
        }

        /// <summary>
        /// Creates a form to edit the Actual Age field
        /// </summary>
        /// <param name="location">Form Field Location for this dialog</param>
        /// <param name="dataSource">Report Data Source</param>
        /// <param name="fctMap">Fct Map</param>
        /// <param name="showGuidance">Indicates whether the toggle guidance button should be enabled</param>
        /// <param name="dialogIsEditable">Indicates if the dialog is editable</param>
        /// <returns>The form for editing the Actual Age field</returns>
        public override UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, FctMap fctMap, bool showGuidance, bool dialogIsEditable)
        {
            // A new form is built on each call, and only the five passed values are set on it;
            // none of them is checked here, so a null location or data source reaches the form
            // unchanged.
            UADDialogForm form = new ActualAgeForm
            {
                DataSource = dataSource,
                FormFieldLocation = location,
                FctMapObject = fctMap,
                IsEditable = dialogIsEditable,
                ShowGuidance = showGuidance
            };

            // Returned as UADDialogForm, the return type that the overridden Create declares.
            return form;
        }
    }
}
