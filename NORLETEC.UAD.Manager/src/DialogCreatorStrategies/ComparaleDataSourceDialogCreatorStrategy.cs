/*
 * Lists, for eleven form names, the field locations this strategy handles, and builds a
 * ComparableDataSourceForm on request. The constructor replaces the inherited FormFieldLocations
 * list, then one of two helpers appends 15 entries per form name. Each entry is the single tag
 * GS_DATA_SOURCE.1 for one of Comp1 through Comp15, in the ComparableSales tag group. The helpers
 * differ only in the integer given to Comp1–Comp3, 2 versus 3; Comp4–Comp15 use 7 in both. Create
 * wraps its arguments in a new form without looking at the list.
 */
namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
    using System.Collections.Generic;

    using NORLETEC.UAD.API;
    using NORLETEC.UAD.Implementation;
    using NORLETEC.UAD.DataModels;
    using NORLETEC.UAD.Manager.Dialogs;

    /// <summary>
    /// Comparable DataSource Dialog Creator Strategy.
    /// </summary>
    internal class ComparaleDataSourceDialogCreatorStrategy : DialogCreatorStrategy
    {
        /// <summary>
        /// Field locations.
        /// </summary>
        public ComparaleDataSourceDialogCreatorStrategy()
        {
            // The list is assigned before the helper calls because the helpers only append to it.
            // The result is 7 × 15 + 4 × 15 = 165 entries.
            this.FormFieldLocations = new List<IFormFieldLocation>();
            this.AddForm1004Fields("1004_05UAD");
            this.AddForm1004Fields("1004_20UAD");
            this.AddForm1004Fields("1004_20HUAD");
            this.AddForm1004Fields("1004P");
            this.AddForm1004Fields("1004CHASEUAD");
            this.AddForm1004Fields("FRMAC70H_19UAD");
            this.AddForm1004Fields("2055_05UAD");
            // These four names take the variant that records 3, rather than 2, for the first three
            // comparables.
            this.AddForm1073Fields("1073_05AUAD");
            this.AddForm1073Fields("1073_22DUAD");
            this.AddForm1073Fields("1073_22HUAD");
            this.AddForm1073Fields("1075_05AUAD");
        }

        /// <summary>
        /// Adds field locations.
        /// </summary>
        /// <param name="formName">Form Name.</param>
        private void AddForm1004Fields(string formName)
        {
            // There is one entry per comparable, with only the .1 tag. The concessions strategy,
            // by contrast, lists both a .1 and a .2 tag for each comparable. Here Comp1–Comp3
            // carry the integer 2.
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));
            // Comp4–Comp15 carry 7, the same as in AddForm1073Fields.
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));
        }

        /// <summary>
        /// Adds field locations.
        /// </summary>
        /// <param name="formName">Form Name.</param>
        private void AddForm1073Fields(string formName)
        {
            // This is identical to AddForm1004Fields except that Comp1–Comp3 carry 3. For example,
            // it gives (name, 3, GS_DATA_SOURCE.1, ComparableSales, Comp2) here versus (name, 2,
            // ...) there.
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));
            // From Comp4 the integer is 7 through Comp15, which ends at 15 entries per form name.
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATA_SOURCE.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));
        }

        /// <inheritdoc />
        public override UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, FctMap fctMap, bool showGuidance, bool dialogIsEditable)
        {
            // The location is handed to the form without being checked against FormFieldLocations.
            // Each call returns a new form with the same five properties set as in the other
            // strategies' Create, with showGuidance mapped to ShowGuidance and dialogIsEditable to
            // IsEditable.
            var form = new ComparableDataSourceForm
            {
                DataSource = dataSource,
                FormFieldLocation = location,
                FctMapObject = fctMap,
                IsEditable = dialogIsEditable,
                ShowGuidance = showGuidance
            };
            return form;
        }
    }
}
