/*
 * Builds, once per strategy instance, a table of form field locations that tie the Site View
 * dialog to a fixed set of form names, and creates that dialog on request. The constructor calls
 * one of two helpers for each form name. Each helper appends one SITE_VIEW.1 entry and a series of
 * GS_VIEW.1 entries to the inherited FormFieldLocations list. Among the GS_VIEW.1 entries, some
 * are untagged and some are tagged as ComparableSales with a comparable index. Create ignores that
 * table and simply wraps the location, data source and flags it receives into a new SiteViewForm.
 */
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Manager.Dialogs;
using System.Collections.Generic;

namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
    /// <summary>
    /// Class SiteViewDialogCreatorStrategy.
    /// </summary>
    /// <seealso cref="NORLETEC.UAD.Manager.DialogCreatorStrategies.DialogCreatorStrategy" />
    internal class SiteViewDialogCreatorStrategy : DialogCreatorStrategy
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SiteViewDialogCreatorStrategy"/> class.
        /// </summary>
        public SiteViewDialogCreatorStrategy()
        {
            // The helpers below only call Add on FormFieldLocations, so the list is assigned here
            // before any of them runs; moving this line after the helper calls would make the
            // first Add act on whatever value the property held before.
            FormFieldLocations = new List<IFormFieldLocation>();
            // Each of these seven names goes through the 1004 helper, which appends 18 entries per
            // name (1 site view, 1 + 3 for the first grid block, 1 + 12 for the second), giving
            // 126 entries in total.
            AddForm1004Fields("1004_05UAD");
            AddForm1004Fields("1004_20UAD");
            AddForm1004Fields("1004_20HUAD");
            AddForm1004Fields("1004P");
            AddForm1004Fields("1004CHASEUAD");
            AddForm1004Fields("FRMAC70H_19UAD");
            AddForm1004Fields("2055_05UAD");

            // Four names go through the 1073 helper, adding 4 × 18 = 72 entries, for 198 in all.
            // The helper is chosen per name rather than by prefix: 2055_05UAD uses the 1004 helper
            // and 1075_05AUAD uses this one.
            AddForm1073Fields("1073_05AUAD");
            AddForm1073Fields("1073_22DUAD");
            AddForm1073Fields("1073_22HUAD");
            AddForm1073Fields("1075_05AUAD");
        }

        /// <summary>
        /// Adds the FormFieldLocation objects for the 1004 forms
        /// </summary>
        /// <param name="formName"></param>
        private void AddForm1004Fields(string formName)
        {
            //Comparable sales 1, 2 and 3 Grid Site View StaticIds
            FormFieldLocations.Add(new FormFieldLocation(formName, 1, "SITE_VIEW.1"));
            // An untagged GS_VIEW.1 entry is added alongside the three tagged ones. All four share
            // the form name, the number 2 and the static id, so only the tag group and comparable
            // index tell the tagged entries apart.
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_VIEW.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));

            //Comparable sales 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, and 15 Grid Site View StaticIds
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1"));
            // Comparables 4 through 15 each get their own tagged entry with the number 7. Adding a
            // further comparable means adding one more line with the next ComparableIndex value.
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));
        }

        /// <summary>
        /// Adds the FormFieldLocation objects for the 1073 forms
        /// </summary>
        /// <param name="formName"></param>
        private void AddForm1073Fields(string formName)
        {
            //Comparable sales 1, 2 and 3 Grid Site View StaticIds
            FormFieldLocations.Add(new FormFieldLocation(formName, 1, "SITE_VIEW.1"));
            // This block is the only difference from the 1004 helper: the first grid block uses 3
            // here instead of 2. The SITE_VIEW.1 entry and the block for comparables 4–15 are
            // identical in both helpers.
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_VIEW.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));

            //Comparable sales 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, and 15 Grid Site View StaticIds
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1"));
            // As in the 1004 helper, comparables 4–15 each have a tagged entry with the number 7,
            // next to the untagged entry added just above.
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_VIEW.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));
        }

        /// <summary>
        /// Creates the specified location.
        /// </summary>
        /// <param name="location">The location.</param>
        /// <param name="dataSource">The data source.</param>
        /// <param name="fctMap">The FCT map.</param>
        /// <param name="showGuidance">if set to <c>true</c> [show guidance].</param>
        /// <param name="dialogIsEditable">if set to <c>true</c> [dialog is editable].</param>
        /// <returns>UADDialogForm.</returns>
        public override UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, FctMap fctMap, bool showGuidance, bool dialogIsEditable)
        {
            // Each call returns a new SiteViewForm with all five arguments copied into it. The
            // location passed in is stored as given; nothing here checks it against the
            // FormFieldLocations list, and a null argument is passed through unchanged.
            return new SiteViewForm { DataSource = dataSource, FormFieldLocation = location, FctMapObject = fctMap, IsEditable = dialogIsEditable, ShowGuidance = showGuidance };
        }
    }
}
