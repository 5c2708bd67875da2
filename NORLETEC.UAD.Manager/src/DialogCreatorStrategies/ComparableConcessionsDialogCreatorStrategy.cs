/*
 * Lists, for eleven form names, the field locations this strategy handles, and builds a
 * ComparableConcessionsForm on request. The constructor replaces the inherited FormFieldLocations
 * list, then passes each form name to one of two helpers. Each helper appends 30 entries: two
 * tags, GS_SALE_FIN_CONCSSN.1 and .2, for each of Comp1 through Comp15, all in the ComparableSales
 * tag group. The helpers differ only in the integer second argument for Comp1–Comp3, which is 2 in
 * AddForm1004Fields and 3 in AddForm1073Fields; Comp4–Comp15 use 7 in both. Create never reads the
 * list and only wraps its arguments in a new form.
 */
namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
    using System.Collections.Generic;

    using NORLETEC.UAD.API;
    using NORLETEC.UAD.Implementation;
    using NORLETEC.UAD.DataModels;
    using NORLETEC.UAD.Manager.Dialogs;

    /// <summary>
    /// Comparable Concessions Dialog Creator Strategy.
    /// </summary>
    internal class ComparableConcessionsDialogCreatorStrategy : DialogCreatorStrategy
    {
        /// <summary>
        /// Field locations.
        /// </summary>
        public ComparableConcessionsDialogCreatorStrategy()
        {
            // A fresh list is assigned before any helper runs, because the helpers only append to
            // FormFieldLocations. Assigning it after them would discard every entry they added.
            // Because the assignment comes after the base constructor, anything placed there
            // beforehand is replaced, so the list ends up holding exactly the entries added below.
            this.FormFieldLocations = new List<IFormFieldLocation>();
            // Seven form names go through AddForm1004Fields, giving 7 × 30 = 210 entries. No name
            // is passed twice, and within one call each tag and comparable pair is distinct, so no
            // entry is repeated.
            this.AddForm1004Fields("1004_05UAD");
            this.AddForm1004Fields("1004_20UAD");
            this.AddForm1004Fields("1004_20HUAD");
            this.AddForm1004Fields("1004P");
            this.AddForm1004Fields("1004CHASEUAD");
            this.AddForm1004Fields("FRMAC70H_19UAD");
            this.AddForm1004Fields("2055_05UAD");
            // The remaining four names use AddForm1073Fields, adding 4 × 30 = 120 more for 330
            // entries in total. Moving a name from one group to the other changes only the integer
            // recorded for Comp1–Comp3.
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
            // Entries come in pairs, the .1 tag and then the .2 tag for the same comparable, so
            // every comparable from Comp1 to Comp15 is listed with both tags. Here Comp1, Comp2
            // and Comp3 carry the integer 2.
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp1));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp2));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp3));
            // From Comp4 onward the integer is 7 and stays 7 through Comp15. This part is
            // identical to the Comp4–Comp15 entries in AddForm1073Fields, so a change to it likely
            // belongs in both helpers.
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp4));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp5));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp6));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp7));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp8));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp9));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp10));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp11));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp12));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp13));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp14));
            // The last pair completes 15 comparables × 2 tags = 30 entries for the given form
            // name. No comparable beyond Comp15 is registered.
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp15));
        }

        /// <summary>
        /// Adds field locations.
        /// </summary>
        /// <param name="formName">Form Name.</param>
        private void AddForm1073Fields(string formName)
        {
            // This uses the same pair layout as AddForm1004Fields, except that Comp1–Comp3 carry 3
            // instead of 2. For example, a name passed here yields (name, 3,
            // GS_SALE_FIN_CONCSSN.1, ComparableSales, Comp1), where the other helper would yield
            // (name, 2, ...) for the same tag and comparable.
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp1));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp2));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp3));
            // Comp4 through Comp15 use 7, matching the other helper entry for entry.
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp4));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp5));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp6));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp7));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp8));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp9));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp10));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp11));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp12));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp13));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp14));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SALE_FIN_CONCSSN.2", TagGroupType.ComparableSales, ComparableIndex.Comp15));
        }

        /// <inheritdoc />
        public override UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, FctMap fctMap, bool showGuidance, bool dialogIsEditable)
        {
            // The location argument goes straight onto the form and is never checked against
            // FormFieldLocations, so the dialog receives whatever location the caller supplies.
            // The signature lists showGuidance before dialogIsEditable, but each is copied into
            // its own property (ShowGuidance and IsEditable), so take care not to swap them when
            // editing.
            var form = new ComparableConcessionsForm
            {
                DataSource = dataSource,
                FormFieldLocation = location,
                FctMapObject = fctMap,
                IsEditable = dialogIsEditable,
                ShowGuidance = showGuidance
            };
            // Every call returns a new form instance, and the strategy keeps no reference to it.
            return form;
        }
    }
}
